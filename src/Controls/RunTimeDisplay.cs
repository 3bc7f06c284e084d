/*
 * Shows a running time on six seven-segment digits laid out right to left, with colon dots painted
 * between the digit pairs. setTime converts an integer time to a string through Utils, copies
 * chosen characters into the digit controls and records whether hours are absent. It then calls
 * Refresh so the Paint handler redraws the dots, reading that flag to decide whether the left
 * colon appears.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Dolphin50.Controls
{
    public class RunTimeDisplay : UserControl
    {
        // Local member variables
        private bool hideHours = false;

        //
        //*****************************************************************
        // Constructor.
        //

        public RunTimeDisplay()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Zero all the digits
            digit1.Value = "0";
            digit2.Value = "0";
            digit3.Value = "0";
            digit4.Value = "0";
            digit5.Value = "0";
            digit6.Value = "0";
        }

        //
        //*****************************************************************
        // Clean up any resources being used.
        //

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        //
        //*****************************************************************
        // Required designer variable.
        //

        private System.ComponentModel.IContainer components;

        //
        //*****************************************************************
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        //

        private SevenSegment digit6;
        private SevenSegment digit5;
        private SevenSegment digit3;
        private SevenSegment digit4;
        private SevenSegment digit1;
        private SevenSegment digit2;
        private void InitializeComponent()
        {
            this.digit1 = new SevenSegment();
            this.digit2 = new SevenSegment();
            this.digit3 = new SevenSegment();
            this.digit4 = new SevenSegment();
            this.digit5 = new SevenSegment();
            this.digit6 = new SevenSegment();
            this.SuspendLayout();

            //
            // digit1
            //
            this.digit1.ColonOn = false;
            this.digit1.ColonShow = false;
            this.digit1.ColorBackground = Color.Black;
            this.digit1.ColorDark = Color.Black;
            this.digit1.ColorLight = Color.Red;
            this.digit1.CustomPattern = 0;
            this.digit1.DecimalOn = false;
            this.digit1.DecimalShow = true;
            this.digit1.ElementWidth = 10;
            this.digit1.ItalicFactor = 0f;
            this.digit1.Location = new Point(193, 3);
            this.digit1.Name = "digit1";
            this.digit1.Padding = new Padding(4);
            this.digit1.Size = new Size(30, 50);
            this.digit1.TabIndex = 5;
            this.digit1.TabStop = false;
            this.digit1.Value = null;

            //
            // digit2
            //
            this.digit2.ColonOn = false;
            this.digit2.ColonShow = false;
            this.digit2.ColorBackground = Color.Black;
            this.digit2.ColorDark = Color.Black;
            this.digit2.ColorLight = Color.Red;
            this.digit2.CustomPattern = 0;
            this.digit2.DecimalOn = false;
            this.digit2.DecimalShow = true;
            this.digit2.ElementWidth = 10;
            this.digit2.ItalicFactor = 0f;
            this.digit2.Location = new Point(160, 3);
            this.digit2.Name = "digit2";
            this.digit2.Padding = new Padding(4);
            this.digit2.Size = new Size(30, 50);
            this.digit2.TabIndex = 4;
            this.digit2.TabStop = false;
            this.digit2.Value = null;

            //
            // digit3
            //
            this.digit3.ColonOn = false;
            this.digit3.ColonShow = false;
            this.digit3.ColorBackground = Color.Black;
            this.digit3.ColorDark = Color.Black;
            this.digit3.ColorLight = Color.Red;
            this.digit3.CustomPattern = 0;
            this.digit3.DecimalOn = false;
            this.digit3.DecimalShow = true;
            this.digit3.ElementWidth = 10;
            this.digit3.ItalicFactor = 0f;
            this.digit3.Location = new Point(113, 3);
            this.digit3.Name = "digit3";
            this.digit3.Padding = new Padding(4);
            this.digit3.Size = new Size(30, 50);
            this.digit3.TabIndex = 3;
            this.digit3.TabStop = false;
            this.digit3.Value = null;

            //
            // digit4
            //
            this.digit4.ColonOn = false;
            this.digit4.ColonShow = false;
            this.digit4.ColorBackground = Color.Black;
            this.digit4.ColorDark = Color.Black;
            this.digit4.ColorLight = Color.Red;
            this.digit4.CustomPattern = 0;
            this.digit4.DecimalOn = false;
            this.digit4.DecimalShow = true;
            this.digit4.ElementWidth = 10;
            this.digit4.ItalicFactor = 0f;
            this.digit4.Location = new Point(80, 3);
            this.digit4.Name = "digit4";
            this.digit4.Padding = new Padding(4);
            this.digit4.Size = new Size(30, 50);
            this.digit4.TabIndex = 2;
            this.digit4.TabStop = false;
            this.digit4.Value = null;

            //
            // digit5
            //
            this.digit5.ColonOn = false;
            this.digit5.ColonShow = false;
            this.digit5.ColorBackground = Color.Black;
            this.digit5.ColorDark = Color.Black;
            this.digit5.ColorLight = Color.Red;
            this.digit5.CustomPattern = 0;
            this.digit5.DecimalOn = false;
            this.digit5.DecimalShow = true;
            this.digit5.ElementWidth = 10;
            this.digit5.ItalicFactor = 0f;
            this.digit5.Location = new Point(36, 3);
            this.digit5.Name = "digit5";
            this.digit5.Padding = new Padding(4);
            this.digit5.Size = new Size(30, 50);
            this.digit5.TabIndex = 1;
            this.digit5.TabStop = false;
            this.digit5.Value = null;

            //
            // digit6
            //
            this.digit6.ColonOn = false;
            this.digit6.ColonShow = false;
            this.digit6.ColorBackground = Color.Black;
            this.digit6.ColorDark = Color.Black;
            this.digit6.ColorLight = Color.Red;
            this.digit6.CustomPattern = 0;
            this.digit6.DecimalOn = false;
            this.digit6.DecimalShow = true;
            this.digit6.ElementWidth = 10;
            this.digit6.ItalicFactor = 0f;
            this.digit6.Location = new Point(3, 3);
            this.digit6.Name = "digit6";
            this.digit6.Padding = new Padding(4);
            this.digit6.Size = new Size(30, 50);
            this.digit6.TabIndex = 0;
            this.digit6.TabStop = false;
            this.digit6.Value = null;

            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Black;
            this.Controls.Add(this.digit1);
            this.Controls.Add(this.digit2);
            this.Controls.Add(this.digit3);
            this.Controls.Add(this.digit4);
            this.Controls.Add(this.digit5);
            this.Controls.Add(this.digit6);
            this.DoubleBuffered = true;
            this.Name = "RunTimeDisplay";
            this.Size = new Size(226, 56);
            this.Paint += new PaintEventHandler(RunTimeDisplay_Paint);
            this.ResumeLayout(false);
        }

        //
        //*****************************************************************
        // Paint the entire control.
        //

        private void RunTimeDisplay_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            SolidBrush brush = new SolidBrush(Color.Red);
            // These dots at x 150 fill the gap between digit3, which ends at x 143, and digit2,
            // which starts at x 160.
            g.FillRectangle(brush, 150, 17, 4, 4);
            g.FillRectangle(brush, 150, 37, 4, 4);

            if (!hideHours)
            {
                // These dots sit between digit5 and digit4, which separates the hour digits from
                // the minute digits.
                g.FillRectangle(brush, 71, 17, 4, 4);
                g.FillRectangle(brush, 71, 37, 4, 4);
            }
            brush.Dispose();
        }

        //
        //*****************************************************************
        // Set the value on the display.
        //

        public void setTime(int time)
        {
            // Break the integer time value apart into the six digits.
            string digits = Utils.convertTimeToString(time, false);

            // Check for empty string
            if (digits == "")
            {
                // An empty result hides the whole control instead of showing blank digits.
                this.Visible = false;
                return;
            } else
            {
                this.Visible = true;
            }

            // Each branch reads characters from the end of the string and skips every third one;
            // for eight characters, positions 2 and 5 are skipped. A length that no branch matches
            // leaves the digits and hideHours unchanged, but the control is still refreshed.
            if (digits.Length == 2)
            {
                digit1.Value = digits[1].ToString();
                digit2.Value = digits[0].ToString();
                digit3.Value = "0";
                digit4.Value = "0";
                digit5.Value = "";
                digit6.Value = "";
                hideHours = true;
            }

            if (digits.Length == 5)
            {
                digit1.Value = digits[4].ToString();
                digit2.Value = digits[3].ToString();
                digit3.Value = digits[1].ToString();
                digit4.Value = digits[0].ToString();
                digit5.Value = "";
                digit6.Value = "";
                hideHours = true;
            }

            if (digits.Length == 7)
            {
                digit1.Value = digits[6].ToString();
                digit2.Value = digits[5].ToString();
                digit3.Value = digits[3].ToString();
                digit4.Value = digits[2].ToString();
                digit5.Value = digits[0].ToString();
                digit6.Value = "";
                hideHours = false;
            }

            if (digits.Length == 8)
            {
                digit1.Value = digits[7].ToString();
                digit2.Value = digits[6].ToString();
                digit3.Value = digits[4].ToString();
                digit4.Value = digits[3].ToString();
                digit5.Value = digits[1].ToString();
                digit6.Value = digits[0].ToString();
                hideHours = false;
            }

            // Refresh repaints at once, so the Paint handler sees the new hideHours value.
            this.Refresh();
        }
    }
}
