using System;
using System.Drawing;
using System.Windows.Forms;

using SOLRINIX.Initializer;

namespace SOLRINIX.Bases.Controls
{
    public partial class BaseForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.PictureBox titleClose;
        private System.Windows.Forms.PictureBox titleIcon;
        private System.Windows.Forms.Label titleName;
        private System.Windows.Forms.ToolTip ttpAttention;
        public System.Windows.Forms.Panel titleControl;
        private System.Windows.Forms.PictureBox titleMin;
        private System.Windows.Forms.PictureBox titleMax;
        public System.Windows.Forms.Panel pnlDrawing;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.titleControl = new System.Windows.Forms.Panel();
            this.titleName = new System.Windows.Forms.Label();
            this.titleMin = new System.Windows.Forms.PictureBox();
            this.titleIcon = new System.Windows.Forms.PictureBox();
            this.titleMax = new System.Windows.Forms.PictureBox();
            this.titleClose = new System.Windows.Forms.PictureBox();
            this.ttpAttention = new System.Windows.Forms.ToolTip(this.components);
            this.pnlDrawing = new System.Windows.Forms.Panel();
            this.titleControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleClose)).BeginInit();
            this.SuspendLayout();
            // 
            // titleControl
            // 
            this.titleControl.BackColor = System.Drawing.SystemColors.Highlight;
            this.titleControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.titleControl.Controls.Add(this.titleName);
            this.titleControl.Controls.Add(this.titleMin);
            this.titleControl.Controls.Add(this.titleIcon);
            this.titleControl.Controls.Add(this.titleMax);
            this.titleControl.Controls.Add(this.titleClose);
            this.titleControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleControl.Location = new System.Drawing.Point(0, 0);
            this.titleControl.Name = "titleControl";
            this.titleControl.Padding = new System.Windows.Forms.Padding(3);
            this.titleControl.Size = new System.Drawing.Size(900, 28);
            this.titleControl.TabIndex = 0;
            // 
            // titleName
            // 
            this.titleName.BackColor = System.Drawing.SystemColors.GrayText;
            this.titleName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleName.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.titleName.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.titleName.Location = new System.Drawing.Point(27, 3);
            this.titleName.Name = "titleName";
            this.titleName.Size = new System.Drawing.Size(796, 20);
            this.titleName.TabIndex = 0;
            this.titleName.Text = "TitleName";
            this.titleName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.titleName.DoubleClick += new System.EventHandler(this.titleControl_DoubleClick);
            this.titleName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.titleControl_MouseDown);
            this.titleName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.titleControl_MouseMove);
            this.titleName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.titleControl_MouseUp);
            // 
            // titleMin
            // 
            this.titleMin.BackColor = System.Drawing.SystemColors.GrayText;
            this.titleMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.titleMin.Dock = System.Windows.Forms.DockStyle.Right;
            this.titleMin.Image = SOLRINIX.Bases.Controls.Properties.Resources.min;
            this.titleMin.Location = new System.Drawing.Point(823, 3);
            this.titleMin.Name = "titleMin";
            this.titleMin.Size = new System.Drawing.Size(24, 20);
            this.titleMin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.titleMin.TabIndex = 12;
            this.titleMin.TabStop = false;
            this.titleMin.Click += new System.EventHandler(this.titleMin_Click);
            this.titleMin.MouseEnter += new System.EventHandler(this.titleButton_MouseEnter);
            this.titleMin.MouseLeave += new System.EventHandler(this.titleButton_MouseLeave);
            // 
            // titleIcon
            // 
            this.titleIcon.BackColor = System.Drawing.SystemColors.GrayText;
            this.titleIcon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.titleIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.titleIcon.Location = new System.Drawing.Point(3, 3);
            this.titleIcon.Name = "titleIcon";
            this.titleIcon.Size = new System.Drawing.Size(24, 20);
            this.titleIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.titleIcon.TabIndex = 11;
            this.titleIcon.TabStop = false;
            // 
            // titleMax
            // 
            this.titleMax.BackColor = System.Drawing.SystemColors.GrayText;
            this.titleMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.titleMax.Dock = System.Windows.Forms.DockStyle.Right;
            this.titleMax.Image = SOLRINIX.Bases.Controls.Properties.Resources.max;
            this.titleMax.Location = new System.Drawing.Point(847, 3);
            this.titleMax.Name = "titleMax";
            this.titleMax.Size = new System.Drawing.Size(24, 20);
            this.titleMax.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.titleMax.TabIndex = 13;
            this.titleMax.TabStop = false;
            this.titleMax.Click += new System.EventHandler(this.titleMax_Click);
            this.titleMax.MouseEnter += new System.EventHandler(this.titleButton_MouseEnter);
            this.titleMax.MouseLeave += new System.EventHandler(this.titleButton_MouseLeave);
            // 
            // titleClose
            // 
            this.titleClose.BackColor = System.Drawing.SystemColors.GrayText;
            this.titleClose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.titleClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.titleClose.Image = SOLRINIX.Bases.Controls.Properties.Resources.close;
            this.titleClose.Location = new System.Drawing.Point(871, 3);
            this.titleClose.Name = "titleClose";
            this.titleClose.Size = new System.Drawing.Size(24, 20);
            this.titleClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.titleClose.TabIndex = 10;
            this.titleClose.TabStop = false;
            this.titleClose.Click += new System.EventHandler(this.titleClose_Click);
            this.titleClose.MouseEnter += new System.EventHandler(this.titleButton_MouseEnter);
            this.titleClose.MouseLeave += new System.EventHandler(this.titleButton_MouseLeave);
            // 
            // pnlDrawing
            // 
            this.pnlDrawing.BackColor = System.Drawing.Color.Transparent;
            this.pnlDrawing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDrawing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDrawing.Location = new System.Drawing.Point(0, 28);
            this.pnlDrawing.Name = "pnlDrawing";
            this.pnlDrawing.Size = new System.Drawing.Size(900, 652);
            this.pnlDrawing.TabIndex = 1;
            // 
            // BaseForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(900, 680);
            this.Controls.Add(this.pnlDrawing);
            this.Controls.Add(this.titleControl);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "test";
            this.Load += new System.EventHandler(this.ControlLoad);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PassOnKeys);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BaseForm_KeyPress);
            this.titleControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.titleMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleClose)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
