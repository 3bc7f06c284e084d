/*
 * Shows a small fixed-size dialog with one text box and OK and Cancel buttons. AcceptButton and
 * CancelButton tie the Enter and Escape keys to those buttons. The caller reads the result after
 * ShowDialog returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dolphin50.Dialogs
{
    /// <summary>
    /// Asks for a line of text. OK closes with DialogResult.OK and the text in eventNameString;
    /// Cancel closes with DialogResult.Cancel.
    /// </summary>
    public class EditEventNameDlg : Form
    {
        private IContainer components;

        private TextBox nameTB;
        private Button okBtn;
        private Button cancelBtn;

        /// <summary>
        /// This stays empty after Cancel, so read it only when ShowDialog returns DialogResult.OK.
        /// </summary>
        public string eventNameString = "";

        public EditEventNameDlg()
        {
            InitializeComponent();
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            eventNameString = nameTB.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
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
            nameTB = new TextBox();
            okBtn = new Button();
            cancelBtn = new Button();
            SuspendLayout();
            nameTB.Font = Globals.font138Reg;
            nameTB.Location = new Point(20, 25);
            nameTB.Name = "nameTB";
            nameTB.Size = new Size(400, 30);
            nameTB.TabIndex = 0;
            okBtn.Font = Globals.font12Reg;
            okBtn.Location = new Point(120, 85);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(80, 35);
            okBtn.TabIndex = 1;
            okBtn.Text = "OK";
            okBtn.UseVisualStyleBackColor = true;
            okBtn.Click += new EventHandler(okBtn_Click);
            cancelBtn.Font = Globals.font12Reg;
            cancelBtn.Location = new Point(240, 85);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new Size(80, 35);
            cancelBtn.TabIndex = 2;
            cancelBtn.Text = "Cancel";
            cancelBtn.UseVisualStyleBackColor = true;
            cancelBtn.Click += new EventHandler(cancelBtn_Click);
            AcceptButton = okBtn;
            CancelButton = cancelBtn;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Navy;
            ClientSize = new Size(440, 140);
            Controls.Add(nameTB);
            Controls.Add(okBtn);
            Controls.Add(cancelBtn);
            Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditEventNameDlg";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Edit";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
