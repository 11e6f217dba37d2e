/*
 * Provides a borderless base window that draws its own title bar and rebuilds the usual caption
 * behaviour: dragging, double-click maximize, edge snapping, picture buttons for minimize,
 * maximize and close, and a caption that carries a mode suffix such as Add or Edit. The border
 * style, icon and box properties hide the Form versions and only toggle parts of the custom title
 * bar, while the native border stays None. On Load, ControlLoad runs InitForm, which applies icons
 * and colors from IniSettings, calls the ChangeLanguage hook, then walks the control tree to push
 * the application font and button colors down to each child. Derived forms plug in by overriding
 * Cancel, OK, ChangeLanguage, ChangeFont and ControlLoad.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using SOLRINIX.Initializer;

namespace SOLRINIX.Bases.Controls
{
    [DefaultEvent("FormLoad")]
    public partial class BaseForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// InitializeComponent runs first and, through this class's own properties, sets the custom
        /// style to None and hides the min and max pictures. The lines below then switch to Sizable
        /// and turn both buttons on. The Sizable branch only re-applies buttons that are already
        /// on, so the explicit MinimizeBox and MaximizeBox assignments are what make them visible.
        /// </summary>
        public BaseForm()
        {
            InitializeComponent();

            // Caps the form at the primary screen's working area, so a maximized borderless window
            // stops at those bounds; the double-click handler sets the same cap again before it
            // maximizes.
            this.MaximumSize = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);

            // Removes the native frame. Nothing else in this class sets the native border, so it
            // stays None and the next line only drives the custom title bar.
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;

            MinimizeBox = true;
            MaximizeBox = true;

            SetStyles();
        }

        private void SetStyles()
        {
            // User painting with double buffering, done entirely in WM_PAINT, draws the form off
            // screen in one pass, and ResizeRedraw repaints the whole client area on every resize;
            // UpdateStyles applies the new bits to a handle that already exists.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw
            | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer
            | ControlStyles.OptimizedDoubleBuffer, true);

            this.DoubleBuffered = true;

            this.UpdateStyles();
            this.AutoScaleMode = AutoScaleMode.Inherit;
        }

        private bool mShowIcon = true;
        private bool mMinimizeBox = true;
        private bool mMaximizeBox = true;
        /// <summary>
        /// When true, the caption's double-click maximize, restore-on-drag and top-edge maximize
        /// are all skipped. Only the FormBorderStyle setter changes it.
        /// </summary>
        private bool mStopResize = true;
        /// <summary>
        /// Suffix appended to the caption. It is recomputed only by the OperState setter and read
        /// by the Text setter, ChangeFont and ControlLoad.
        /// </summary>
        private string mOperStateString = "";

        private ActionType mOperState = ActionType.Non;
        private RightsType mRightsType = RightsType.Operator;

        /// <summary>
        /// Custom style that drives the title bar, separate from the native border.
        /// </summary>
        private FormBorderStyle mFormBorderStyle = FormBorderStyle.Sizable;

        /// <summary>
        /// Set by a press of any mouse button on the caption label and cleared on release;
        /// MouseMove also requires the left button.
        /// </summary>
        private bool beginMove = false;//初始指针位置是否在控制按钮上
        private int currentXPosition = 0;//鼠标的X坐标
        private int currentYPosition = 0;//鼠标的Y坐标
        private Point restorePosition = new Point();//控件的坐标

        [Browsable(true)]
        public override string Text
        {
            get
            {
                // Any exception from reading base.Text yields an empty string, so callers of the
                // getter, including the setter's tooltip line, never see it throw.
                try
                {
                    return base.Text;
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                base.Text = value;

                // The suffix is whatever OperState held when Text is set. Setting OperState alone
                // does not redraw the caption, so set it before Text, Load or Refresh.
                titleName.Text = value + mOperStateString;
                // Text reads back through the getter, so the tooltip shows the plain text without
                // the mode suffix.
                ttpAttention.SetToolTip(titleName, Text);
            }
        }

        /// <summary>
        /// Hides Form.Icon and forwards both ways to it; the caption picture is set separately from
        /// IniSettings.TitleIcon in InitForm.
        /// </summary>
        public Icon Icon
        {
            get { return base.Icon; }
            set { base.Icon = value; }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public bool ShowIcon
        {
            get
            {
                return mShowIcon;
            }
            set
            {
                mShowIcon = value;
                // Only the caption picture is toggled, not the native icon. Under either
                // tool-window style the value is forced back to false, so ShowIcon reads false
                // even right after being set to true.
                titleIcon.Visible = mShowIcon;

                if (mFormBorderStyle == System.Windows.Forms.FormBorderStyle.FixedToolWindow
                || mFormBorderStyle == System.Windows.Forms.FormBorderStyle.SizableToolWindow)
                {
                    mShowIcon = false;
                    titleIcon.Visible = mShowIcon;
                }
            }
        }

        [Browsable(true)]
        [Description("自定义窗体右上角是否有最小化框")]
        [DefaultValue(true)]
        public bool MinimizeBox
        {
            get
            {
                return mMinimizeBox;
            }
            set
            {
                mMinimizeBox = value;
                titleMin.Visible = mMinimizeBox;

                // Same rule as ShowIcon: tool-window styles force the minimize picture off,
                // whatever value was assigned.
                if (mFormBorderStyle == System.Windows.Forms.FormBorderStyle.FixedToolWindow
                || mFormBorderStyle == System.Windows.Forms.FormBorderStyle.SizableToolWindow)
                {
                    mMinimizeBox = false;
                    titleMin.Visible = mMinimizeBox;
                }
            }
        }

        [Browsable(true)]
        [Description("自定义窗体右上角是否有最大化框")]
        [DefaultValue(true)]
        public bool MaximizeBox
        {
            get
            {
                return mMaximizeBox;
            }
            set
            {
                mMaximizeBox = value;
                titleMax.Visible = mMaximizeBox;

                // Tool-window styles force the maximize picture off here as well.
                if (mFormBorderStyle == System.Windows.Forms.FormBorderStyle.FixedToolWindow
                || mFormBorderStyle == System.Windows.Forms.FormBorderStyle.SizableToolWindow)
                {
                    mMaximizeBox = false;
                    titleMax.Visible = mMaximizeBox;
                }
            }
        }

        /// <summary>
        /// 按钮动作类型
        /// </summary>
        [Browsable(true)]
        [Category("Behavior")]
        [Description("按钮动作类型")]
        [DefaultValue(ActionType.Non)]
        public ActionType OperState
        {
            get
            {
                return mOperState;
            }
            set
            {
                this.mOperState = value;

                // The suffix depends on IniSettings.AppsLanguage at the moment this setter runs,
                // so a later language change keeps the old suffix until OperState is set again.
                // Chinese uses fixed words; any other language uses a dash plus the enum name, so
                // Edit gives "-Edit" and a caption "Orders" becomes "Orders-Edit". Non and any
                // value not listed give an empty suffix.
                switch (IniSettings.AppsLanguage)
                {
                    case LngType.Chinese:
                        {
                            switch (mOperState)
                            {
                                case ActionType.Add:
                                    mOperStateString = "-添加"; break;
                                case ActionType.Edit:
                                    mOperStateString = "-修改"; break;
                                case ActionType.Delete:
                                    mOperStateString = "-删除"; break;
                                case ActionType.Audit:
                                    mOperStateString = "-审核"; break;
                                case ActionType.Check:
                                    mOperStateString = "-复核"; break;
                                case ActionType.Look:
                                    mOperStateString = "-查看"; break;
                                default:
                                    mOperStateString = ""; break;
                            }
                            return;
                        }
                    default:
                        {
                            switch (mOperState)
                            {
                                case ActionType.Add:
                                    mOperStateString = "-" + this.OperState.ToString(); break;
                                case ActionType.Edit:
                                    mOperStateString = "-" + this.OperState.ToString(); break;
                                case ActionType.Delete:
                                    mOperStateString = "-" + this.OperState.ToString(); break;
                                case ActionType.Audit:
                                    mOperStateString = "-" + this.OperState.ToString(); break;
                                case ActionType.Check:
                                    mOperStateString = "-" + this.OperState.ToString(); break;
                                case ActionType.Look:
                                    mOperStateString = "-" + this.OperState.ToString(); break;
                                default:
                                    mOperStateString = ""; break;
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// 操作权限类型
        /// </summary>
        [Browsable(true)]
        [Category("Behavior")]
        [Description("操作权限类型")]
        [DefaultValue(RightsType.Operator)]
        public RightsType RightsType
        {
            get
            {
                return mRightsType;
            }
            set
            {
                this.mRightsType = value;
            }
        }

        public virtual void ChangeFont(Control ctl)
        {
            // Rewrites the caption from the text and the mode suffix, so it survives Refresh.
            this.titleName.Text = ctl.Text + this.mOperStateString;
            // The root takes the application font here, and ChangeControlFont then copies each
            // parent's font to its children, so the font cascades down the whole tree.
            ctl.Font = IniSettings.AppsFont;
            this.ChangeControlFont(ctl);
        }

        private void ChangeControlFont(Control ctl)
        {
            if (ctl.Controls.Count > 0)
            {
                foreach (Control nextCtl in ctl.Controls)
                {
                    // Depth-first: each child takes its parent's font before its own children are
                    // visited. The caption panel and label are skipped along with their subtrees,
                    // so the title text and caption pictures keep their designer fonts. A control
                    // whose Tag reads LOCKFONT is skipped too, subtree included, and is not
                    // whitened either.
                    if (nextCtl.Name != "titleControl" && nextCtl.Name != "titleName")
                    {
                        if (nextCtl.Tag != null && nextCtl.Tag.ToString() == "LOCKFONT")
                        {
                            continue;
                        }
                        nextCtl.Font = ctl.Font;
                        this.ChangeControlFont(nextCtl);

                        // ChangeFont runs from both InitForm and Refresh; SetBtnStyle drops the
                        // handlers it added before, so each button keeps one of each.
                        SetBtnStyle(nextCtl);
                    }

                    // Uses exact type comparison, so classes derived from these strips are not
                    // whitened.
                    if (nextCtl.GetType() == typeof(MenuStrip)
                    || nextCtl.GetType() == typeof(ToolStripMenuItem)
                    || nextCtl.GetType() == typeof(StatusStrip)
                    || nextCtl.GetType() == typeof(ToolStripStatusLabel)
                    )
                    {
                        nextCtl.BackColor = Color.White;
                    }
                }
            }
        }

        public override void Refresh()
        {
            base.Refresh();

            // Gives each top-level control the form's current font first; ChangeFont then resets
            // the form to the application font and cascades it again.
            foreach (Control ctl in this.Controls)
            {
                ctl.Font = this.Font;
                ctl.Refresh();
            }

            this.ChangeFont(this);
            // Docking lays out controls from the back of the z-order first, so sending the title
            // panel to the back lets it claim the top strip before pnlDrawing fills the rest.
            this.titleControl.SendToBack();
        }

        #region 默认函数区域
        [Browsable(true)]
        [Description("自定义窗体边框")]
        [DefaultValue(FormBorderStyle.Sizable)]
        public FormBorderStyle FormBorderStyle
        {
            get
            {
                return this.mFormBorderStyle;
            }
            set
            {
                // Stored before the switch because the ShowIcon and box setters called below read
                // it to decide whether to force themselves off.
                this.mFormBorderStyle = value;

                // None hides the title bar and every other style shows it; mStopResize is true for
                // each fixed style and false for both sizable ones. Sizable re-runs the box
                // setters only for buttons that are already on. FixedSingle turns both buttons
                // off, Fixed3D and FixedDialog leave them as they are, and the tool-window styles
                // drop the icon and both buttons.
                switch (mFormBorderStyle)
                {
                    case System.Windows.Forms.FormBorderStyle.None:
                        titleControl.Visible = false;
                        mStopResize = true;
                        break;
                    case System.Windows.Forms.FormBorderStyle.Sizable:
                        titleControl.Visible = true;
                        mStopResize = false;
                        if (MinimizeBox == true)
                            MinimizeBox = true;
                        if (MaximizeBox == true)
                            MaximizeBox = true;
                        break;
                    case System.Windows.Forms.FormBorderStyle.FixedSingle:
                        titleControl.Visible = true;
                        mStopResize = true;
                        if (MinimizeBox == true)
                            MinimizeBox = false;
                        if (MaximizeBox == true)
                            MaximizeBox = false;
                        break;
                    case System.Windows.Forms.FormBorderStyle.Fixed3D:
                    case System.Windows.Forms.FormBorderStyle.FixedDialog:
                        titleControl.Visible = true;
                        mStopResize = true;
                        break;
                    case System.Windows.Forms.FormBorderStyle.SizableToolWindow:
                        titleControl.Visible = true;
                        mStopResize = false;
                        if (ShowIcon == true) ShowIcon = false;
                        if (MinimizeBox == true) MinimizeBox = false;
                        if (MaximizeBox == true) MaximizeBox = false;
                        break;
                    case System.Windows.Forms.FormBorderStyle.FixedToolWindow:
                        titleControl.Visible = true;
                        mStopResize = true;
                        if (ShowIcon == true) ShowIcon = false;
                        if (MinimizeBox == true) MinimizeBox = false;
                        if (MaximizeBox == true) MaximizeBox = false;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Virtual hook reached from the close picture and the Escape key; an override that skips
        /// base keeps the form open.
        /// </summary>
        public virtual void Cancel(object sender, EventArgs e)
        {
            this.Close();
        }

        public virtual void OK(object sender, EventArgs e)
        { }

        /// <summary>
        /// InitForm calls this before ChangeFont, so text set here, including Text, is what
        /// ChangeFont copies into the caption.
        /// </summary>
        public virtual void ChangeLanguage()
        { }

        public virtual void PassOnKeys(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so the form sees keys before the focused control.
            // Enter becomes a Tab that moves focus to the next control, and Escape runs Cancel.
            // The event is not marked handled, so the focused control still receives the key.
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{TAB}");
            }

            if (e.KeyCode == Keys.Escape)
            {
                Cancel(sender, e);
            }
        }

        private void BaseForm_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// 设定窗体或指定控件的背景图片
        /// </summary>
        /// <param name="ctl">指定控件</param>
        /// <param name="imageLayout">背景图排列方式类型</param>
        public void LoadBackground(Control ctl, ImageLayout imageLayout)
        {
            // Looks for background.png in an Image folder under the startup path. When the file is
            // missing, both the image and the layout of the control stay as they were.
            string imagePath = System.IO.Path.Combine(Application.StartupPath, "Image", "background.png");
            if (System.IO.File.Exists(imagePath))
            {
                //使用fromFile方法(静态方法用类直接调用)建立一个图片对象然后.Clone()生成这个对象的一个副本使生成的窗体背景图片不被锁定
                using (Image original = Image.FromFile(imagePath))
                {
                    ctl.BackgroundImage = (Image)original.Clone();
                }
                ctl.BackgroundImageLayout = imageLayout;
            }
        }

        #endregion

        private void InitForm()
        {
            try
            {
                // Any exception while fetching or assigning the logo falls back to an icon made
                // from a blank 128 by 128 bitmap.
                this.Icon = IniSettings.LogoIcon;
            }
            catch
            {
                using (Bitmap blank = new Bitmap(128, 128))
                {
                    this.Icon = Icon.FromHandle(blank.GetHicon());
                }
            }

            try
            {
                // ToBitmap throws if TitleIcon is null, and the catch then shows a blank 128 by
                // 128 bitmap instead.
                this.titleIcon.Image = IniSettings.TitleIcon.ToBitmap();
            }
            catch
            {
                this.titleIcon.Image = new Bitmap(128, 128);
            }

            this.BackColor = IniSettings.AppsColor;
            this.titleControl.BackColor = IniSettings.TitleBackColor;

            this.ChangeLanguage();
            // The order is colors, then the language hook, then fonts and the caption, then the
            // z-order step that keeps the title panel docked above pnlDrawing.
            this.ChangeFont(this);
            this.titleControl.SendToBack();
        }

        #region 页面加载、关闭事件
        /// <summary>
        /// 控件加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ControlLoad(object sender, EventArgs e)
        {
            // Wired to Load in the designer. An override that skips base never runs InitForm, so
            // icons, colors and fonts keep their designer values.
            this.InitForm();
            // Follows InitForm, so the caption has the suffix even where a derived ChangeFont
            // sets it otherwise.
            this.titleName.Text = this.Text + this.mOperStateString;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCP = base.CreateParams;
                // Reads base.CreateParams first so the usual style bits are kept, then ORs in one
                // more bit each time the window handle is created.
                myCP.Style = myCP.Style | 0x20000;
                return myCP;
            }
        }

        /// <summary>
        /// 鼠标按键按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void titleControl_MouseDown(object sender, MouseEventArgs e)
        {
            // 获得鼠标左键按下的状态
            beginMove = true;

            // 获得鼠标当前坐标
            currentXPosition = Control.MousePosition.X;
            // Both values are screen coordinates, which do not shift when the form moves under the
            // cursor, so later moves measure the true distance the cursor has travelled.
            currentYPosition = Control.MousePosition.Y;
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void titleControl_MouseMove(object sender, MouseEventArgs e)
        {
            // 如果开始移动为真、鼠标左键按下为真
            if (beginMove && e.Button == MouseButtons.Left)
            {
                // 获得当前坐标并赋值给控件的Left和Top属性
                this.Left = this.Left + (Control.MousePosition.X - currentXPosition);
                // Each move adds only the change since the previous event. A cursor going from
                // (400,300) to (410,295) shifts the form 10 right and 5 up, and the next event
                // measures from (410,295).
                this.Top = this.Top + (Control.MousePosition.Y - currentYPosition);

                // 获得新的坐标
                currentXPosition = Control.MousePosition.X;
                currentYPosition = Control.MousePosition.Y;

                // 如果窗体时全屏，则将窗体还原为未全屏的样子并且左上角坐标为鼠标所在坐标
                if (!mStopResize && this.WindowState == FormWindowState.Maximized)
                {
                    // Only resizable styles restore on drag. The form is then placed with the
                    // cursor at its horizontal centre, so with a restored width of 900 and the
                    // cursor at x 1000, Left becomes 550. Top puts the form e.Y pixels above the
                    // cursor, e.Y being the cursor's offset inside the caption label.
                    this.WindowState = FormWindowState.Normal;

                    // 让窗体再次显示，如果窗体是激活状态或显示状态下不会显示，所以强制让其进行响应，以显示窗体
                    Application.DoEvents();

                    // 设置窗体横坐标为鼠标的横坐标并显示进窗体的一半
                    this.Left = Control.MousePosition.X - this.Width / 2;

                    // 显示窗体的y坐标为鼠标的y坐标
                    this.Top = Control.MousePosition.Y - e.Y;
                }
            }
        }

        /// <summary>
        /// 鼠标按键弹起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void titleControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Screens are treated as one strip that starts at x 0 and is as wide as the sum of
            // their working areas. With two 1920-wide screens the right edge is 3840, so a release
            // at x 3835 or more sets Left to 3840 minus the form width.
            int sumWidth = 0;
            foreach (Screen screen in Screen.AllScreens)
            {
                sumWidth += screen.WorkingArea.Width;
            }

            // 鼠标按键弹起状态
            beginMove = false;

            // 如果窗体为未全屏状态
            if (this.WindowState == FormWindowState.Normal)
            {
                // 移动横坐标，鼠标左边距在5个象素内窗体边缘左移到桌面边缘
                if (Control.MousePosition.X <= 5)
                    this.Left = 0;

                // 移动纵坐标、纵坐标在5个象素内时窗体还原最大化
                if (Control.MousePosition.Y <= 5)
                {
                    this.Top = 0; // 移动到最顶上
                    // Resizable styles also maximize on a top-edge release, and the state check
                    // below then skips the clamping.
                    if (!mStopResize)
                        this.WindowState = FormWindowState.Maximized;
                }

                // 移动横坐标，当鼠标横坐标到右侧边距的距离小于5个象素时窗体的右侧弄到桌面最右侧
                if (Cursor.Position.X >= sumWidth - 5)
                    this.Left = sumWidth - this.Width;

                // 移动窗体纵坐标，鼠标纵坐标到桌面下边界小于5各像素时将窗体沿着下边界向上移动到下边界停止
                if (Control.MousePosition.Y >= Screen.GetWorkingArea(this).Height - 5)
                    this.Top = Screen.GetWorkingArea(this).Height - this.Height;

                // A maximize from the top snap ends the handler here, before any clamping.
                if (this.WindowState != FormWindowState.Normal)
                    return;

                // Keeps a normal window inside the combined strip and within the height of its
                // current screen's working area. With a 1040-pixel area and a 680-pixel form, Top
                // is held between 0 and 360.
                if (this.Left < 0)
                    this.Left = 0;

                if (this.Top < 0)
                    this.Top = 0;

                if (this.Left > sumWidth - this.Width)
                    this.Left = sumWidth - this.Width;

                if (this.Top > Screen.GetWorkingArea(this).Height - this.Height)
                    this.Top = Screen.GetWorkingArea(this).Height - this.Height;
            }
        }

        /// <summary>
        /// 鼠标双击窗体事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void titleControl_DoubleClick(object sender, EventArgs e)
        {
            // Fixed and tool-window styles ignore a double-click, just as they skip the top-edge
            // maximize and restore-on-drag.
            if (mStopResize)
                return;

            // 如果窗口为全屏，通过控件的Location属性将控件返回到未处于全屏的坐标 
            if (this.WindowState == FormWindowState.Maximized)
            {
                // restorePosition is set only by the double-click branch below. After maximizing
                // by the max button or a top snap, it still holds the last double-click value, or
                // (0,0) if there was none.
                this.Location = restorePosition;
                this.WindowState = FormWindowState.Normal;
                titleMax.Image = SOLRINIX.Bases.Controls.Properties.Resources.max;
            }
            // 反之窗体为未全屏时，将窗口大方并返回全屏
            else
            {
                this.MaximumSize = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                // Saves the normal position just before maximizing, so the next double-click
                // restore returns the form there.
                restorePosition = this.Location;
                this.WindowState = FormWindowState.Maximized;
                // The maximize picture shows resd while the form is maximized and max otherwise,
                // the same pairing titleMax_Click uses.
                titleMax.Image = SOLRINIX.Bases.Controls.Properties.Resources.resd;
            }
        }

        private void titleMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void titleMax_Click(object sender, EventArgs e)
        {
            // Toggles maximize for any border style and swaps the picture the same way the
            // double-click does, but it never writes restorePosition.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                titleMax.Image = SOLRINIX.Bases.Controls.Properties.Resources.max;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
                titleMax.Image = SOLRINIX.Bases.Controls.Properties.Resources.resd;
            }
        }

        private void titleClose_Click(object sender, EventArgs e)
        {
            // Goes through the virtual Cancel, so an override changes what the close picture does.
            Cancel(sender, e);
        }

        private void titleButton_MouseEnter(object sender, EventArgs e)
        {
            ((PictureBox)sender).BackColor = Color.Transparent;
        }

        /// <summary>
        /// GrayText matches the designer's back color for these pictures, so leaving restores their
        /// look. The cast means only PictureBox senders may be wired to this handler.
        /// </summary>
        private void titleButton_MouseLeave(object sender, EventArgs e)
        {
            ((PictureBox)sender).BackColor = SystemColors.GrayText;
        }

        public static void SetBtnStyle(Control ctl)
        {
            // Compares type names, so only classes named exactly Button are styled; a class
            // derived from Button under another name is left alone.
            if (ctl.GetType().Name != typeof(Button).Name)
            {
                return;
            }

            Button btn = (Button)ctl;
            btn.ForeColor = IniSettings.ButtonForeColor;
            btn.BackColor = IniSettings.ButtonBackColor;

            // Removing first keeps one handler of each kind when the style is set again.
            btn.MouseEnter -= new EventHandler(btn_MouseEnter);
            btn.MouseLeave -= new EventHandler(btn_MouseLeave);
            btn.MouseDown -= new MouseEventHandler(btn_MouseDown);
            btn.MouseUp -= new MouseEventHandler(btn_MouseUp);
            btn.EnabledChanged -= new EventHandler(btn_EnabledChanged);

            // The handlers are static, so a delegate made here equals one made on an earlier call,
            // and the removal above matches it on every call and for every form.
            btn.MouseEnter += new EventHandler(btn_MouseEnter);
            btn.MouseLeave += new EventHandler(btn_MouseLeave);

            btn.MouseDown += new MouseEventHandler(btn_MouseDown);
            btn.MouseUp += new MouseEventHandler(btn_MouseUp);
            btn.EnabledChanged += new EventHandler(btn_EnabledChanged);
        }

        /// <summary>
        /// Disabling restores the normal colors, so a button disabled while hovered or pressed does
        /// not stay inverted; enabling changes nothing.
        /// </summary>
        private static void btn_EnabledChanged(object sender, EventArgs e)
        {
            if (!((Button)sender).Enabled)
            {
                ((Button)sender).ForeColor = IniSettings.ButtonForeColor;
                ((Button)sender).BackColor = IniSettings.ButtonBackColor;
            }
        }

        /// <summary>
        /// Release switches back to the hover colors, since the cursor is normally still over the
        /// button; MouseLeave then brings back the normal pair.
        /// </summary>
        private static void btn_MouseUp(object sender, MouseEventArgs e)
        {
            ((Button)sender).ForeColor = IniSettings.ButtonBackColor;
            ((Button)sender).BackColor = IniSettings.ButtonForeColor;
        }

        /// <summary>
        /// Pressed look: the back color comes from ButtonDownColor, with text drawn in
        /// ButtonBackColor.
        /// </summary>
        private static void btn_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).ForeColor = IniSettings.ButtonBackColor;
            ((Button)sender).BackColor = IniSettings.ButtonDownColor;
        }

        /// <summary>
        /// Hover swaps the normal fore and back colors that SetBtnStyle applied.
        /// </summary>
        private static void btn_MouseEnter(object sender, EventArgs e)
        {
            ((Button)sender).ForeColor = IniSettings.ButtonBackColor;
            ((Button)sender).BackColor = IniSettings.ButtonForeColor;
        }

        /// <summary>
        /// Restores the same pair that SetBtnStyle applies, so leaving returns the button to its
        /// base look.
        /// </summary>
        private static void btn_MouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).ForeColor = IniSettings.ButtonForeColor;
            ((Button)sender).BackColor = IniSettings.ButtonBackColor;
        }
        #endregion
    }
}
