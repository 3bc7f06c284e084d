/*
 * Draws a small square button with a white chevron pointing up, down, left or right on a black
 * square inset in the gray control. setDirection stores the direction and repaints, and the
 * default is LEFT. The background turns red while the mouse is down and returns to gray on
 * release, with no selected state.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dolphin50.Controls
{
    public class DirectionButton : UserControl
    {
        private IContainer components = null;

        private DirectionBtnDirection directionBtnDirection = DirectionBtnDirection.LEFT;

        public DirectionButton()
        {
            InitializeComponent();
        }

        public void setDirection(DirectionBtnDirection direction)
        {
            directionBtnDirection = direction;
            Refresh();
        }

        private void DirectionButton_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            SolidBrush solidBrush = new SolidBrush(Color.Black);
            // The square has a fixed size and does not follow Width or Height; it spans 4 to 26 on
            // both axes, which suits the 31x31 size set in InitializeComponent.
            graphics.FillRectangle(solidBrush, 4, 4, 22, 22);
            Pen pen = new Pen(Brushes.White, 3f);
            switch (directionBtnDirection)
            {
                case DirectionBtnDirection.UP:
                    // Each chevron is two 3-pixel lines joined at the tip; for UP the tip is
                    // (15,10) and the arms end at (23,20) and (7,20), centered on x=15 inside the
                    // square.
                    graphics.DrawLine(pen, 15, 10, 23, 20);
                    graphics.DrawLine(pen, 15, 10, 7, 20);
                    break;
                case DirectionBtnDirection.DOWN:
                    graphics.DrawLine(pen, 15, 20, 23, 10);
                    graphics.DrawLine(pen, 15, 20, 7, 10);
                    break;
                case DirectionBtnDirection.LEFT:
                    // For LEFT the tip is at (10,15) and the arms end at (20,8) and (20,22); RIGHT
                    // mirrors this with its tip at (20,15).
                    graphics.DrawLine(pen, 10, 15, 20, 8);
                    graphics.DrawLine(pen, 10, 15, 20, 22);
                    break;
                case DirectionBtnDirection.RIGHT:
                    graphics.DrawLine(pen, 10, 8, 20, 15);
                    graphics.DrawLine(pen, 10, 22, 20, 15);
                    break;
            }
            solidBrush.Dispose();
            pen.Dispose();
        }

        private void DirectionButton_MouseDown(object sender, MouseEventArgs e)
        {
            BackColor = Color.Red;
        }

        private void DirectionButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Release always returns to gray, whatever the last setDirection call was.
            BackColor = Color.Gray;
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
            SuspendLayout();
            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Gray;
            Name = "DirectionButton";
            Size = new Size(31, 31);
            Paint += new PaintEventHandler(DirectionButton_Paint);
            MouseDown += new MouseEventHandler(DirectionButton_MouseDown);
            MouseUp += new MouseEventHandler(DirectionButton_MouseUp);
            ResumeLayout(false);
        }
    }
}
