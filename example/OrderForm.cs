/*
 * Builds an order-editing form by setting its operation state, caption and size, then placing two
 * text boxes and a save button on the inherited drawing panel, and waits for Load before handing
 * that panel to LoadBackground.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SOLRINIX.Bases.Controls;
using SOLRINIX.Initializer;

namespace BaseFormExample
{
    /// <summary>
    /// A form of a program that uses the library: the caption shows "Order-Edit", Enter moves
    /// between the boxes and Escape closes it.
    /// </summary>
    public class OrderForm : BaseForm
    {
        public OrderForm()
        {
            this.OperState = ActionType.Edit;
            this.Text = "Order";
            this.Size = new Size(480, 240);

            TextBox txtCustomer = new TextBox();
            txtCustomer.Location = new Point(20, 20);
            txtCustomer.Width = 200;
            TextBox txtAmount = new TextBox();
            txtAmount.Location = new Point(20, 60);
            txtAmount.Width = 200;
            Button btnSave = new Button();
            btnSave.Location = new Point(20, 100);
            btnSave.Text = "Save";

            // The controls go on pnlDrawing, not on the form itself, which is the same panel
            // passed to LoadBackground at load.
            this.pnlDrawing.Controls.Add(txtCustomer);
            this.pnlDrawing.Controls.Add(txtAmount);
            this.pnlDrawing.Controls.Add(btnSave);

            this.Load += new EventHandler(this.OrderForm_Load);
        }

        private void OrderForm_Load(object sender, EventArgs e)
        {
            // ImageLayout.Stretch is the layout that scales an image to fill its control.
            this.LoadBackground(this.pnlDrawing, ImageLayout.Stretch);
        }
    }
}
