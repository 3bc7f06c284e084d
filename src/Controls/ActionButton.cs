/*
 * Draws an owner-painted button whose text sits centered in white on a black inset rectangle. The
 * control's BackColor shows as a frame around that rectangle and signals state: green when
 * selected, red when active or pressed, gray otherwise. setSelected and setActive store their flag
 * and recolor at once, while mouse-up recomputes the color from both flags. setActive works only
 * when canBeActive is true, and sendClickedEvent lets callers raise controlClicked with this
 * button as sender.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dolphin50.Controls
{
    public class ActionButton : UserControl, ISelectableControl
    {
        private bool selected;

        public bool active;

        public bool canBeActive;

        private IContainer components = null;

        public string buttonText = "";

        public int selectionIndex = -1;

        public event ControlClicked controlClicked;

        public ActionButton()
        {
            InitializeComponent();
        }

        public void setDirection(DirectionBtnDirection direction)
        {
            Refresh();
        }

        public void setSelected(bool sel)
        {
            // The color reflects the latest call, so setSelected(false) paints gray even while
            // active is still true; the next mouse-up puts red back.
            selected = sel;
            if (selected)
            {
                BackColor = Color.SpringGreen;
            }
            else
            {
                BackColor = Color.Gray;
            }
            Refresh();
        }

        public void setActive(bool value)
        {
            // When canBeActive is false the call is ignored entirely: neither the flag nor the
            // color changes.
            if (canBeActive)
            {
                active = value;
                if (active)
                {
                    BackColor = Color.Red;
                }
                else
                {
                    BackColor = Color.Gray;
                }
                Refresh();
            }
        }

        public void sendClickedEvent()
        {
            // A handler must be subscribed before this is called, because the event is invoked
            // without a null check; the event args passed are null.
            controlClicked(this, null);
        }

        private void ActionButton_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            SolidBrush solidBrush = new SolidBrush(Color.Black);
            // The fill leaves 4 pixels on the left and top and 5 on the right and bottom, so at
            // the default 70x34 size it covers 61x25 from (4,4) and the rest shows BackColor as
            // the frame.
            graphics.FillRectangle(solidBrush, 4, 4, Width - 9, Height - 9);
            // The text area is one pixel wider and taller than the fill, 62x26 at the default
            // size, and centers the text both ways.
            RectangleF layoutRectangle = new RectangleF(4f, 4f, Width - 8, Height - 8);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            graphics.DrawString(buttonText, Globals.font138Bold, Brushes.White, layoutRectangle, stringFormat);
            stringFormat.Dispose();
            solidBrush.Dispose();
        }

        private void ActionButton_MouseDown(object sender, MouseEventArgs e)
        {
            BackColor = Color.Red;
        }

        private void ActionButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Active is checked before selected so an active button stays red after release.
            if (active)
            {
                BackColor = Color.Red;
            }
            else if (selected)
            {
                BackColor = Color.SpringGreen;
            }
            else
            {
                BackColor = Color.Gray;
            }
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
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Gray;
            Name = "ActionButton";
            Size = new Size(70, 34);
            Paint += new PaintEventHandler(ActionButton_Paint);
            MouseDown += new MouseEventHandler(ActionButton_MouseDown);
            MouseUp += new MouseEventHandler(ActionButton_MouseUp);
            ResumeLayout(false);
        }
    }
}
