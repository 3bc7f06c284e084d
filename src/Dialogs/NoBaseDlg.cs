/*
 * Shows a fixed message that the base unit must be connected to the USB port. The Close button
 * carries DialogResult.Cancel and also calls Close, so the form closes whether it is shown modally
 * or not.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dolphin50.Dialogs
{
    public class NoBaseDlg : Form
    {
        private IContainer components;

        private Button closeBtn;
        private Label messageLbl;

        public NoBaseDlg()
        {
            InitializeComponent();
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(NoBaseDlg));
            closeBtn = new Button();
            messageLbl = new Label();
            SuspendLayout();
            closeBtn.DialogResult = DialogResult.Cancel;
            closeBtn.Font = Globals.font12Reg;
            closeBtn.Location = new Point(248, 217);
            closeBtn.Margin = new Padding(2);
            closeBtn.Name = "closeBtn";
            closeBtn.Size = new Size(80, 35);
            closeBtn.TabIndex = 12;
            closeBtn.Text = "Close";
            closeBtn.UseVisualStyleBackColor = true;
            closeBtn.Click += new EventHandler(closeBtn_Click);
            messageLbl.Font = Globals.font138Reg;
            messageLbl.ForeColor = Color.White;
            messageLbl.Location = new Point(11, 43);
            messageLbl.Margin = new Padding(2, 0, 2, 0);
            messageLbl.Name = "messageLbl";
            messageLbl.Size = new Size(553, 144);
            messageLbl.TabIndex = 13;
            messageLbl.Text = "The Dolphin Wireless Timing System base unit must be connected to the USB port in order for this Application to run!";
            messageLbl.TextAlign = ContentAlignment.MiddleCenter;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Navy;
            ClientSize = new Size(575, 309);
            Controls.Add(messageLbl);
            Controls.Add(closeBtn);
            Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NoBaseDlg";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Dolphin Wireless Timing System Base Unit Not Detected";
            ResumeLayout(false);
        }
    }
}
