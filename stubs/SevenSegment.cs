// Stand-in for the seven-segment display control that RunTimeDisplay lays out; no package
// registry serves it. Written from RunTimeDisplay's use: it draws one digit of Value as seven
// segments, with an optional decimal point and colon.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dolphin50.Controls
{
    public class SevenSegment : Control
    {
        // Segment bits: a (top) 0, b (upper right) 1, c (lower right) 2, d (bottom) 3,
        // e (lower left) 4, f (upper left) 5, g (middle) 6.
        private static readonly int[] digitPatterns = { 0x3F, 0x06, 0x5B, 0x4F, 0x66, 0x6D, 0x7D, 0x07, 0x7F, 0x6F };

        private string value;
        private int customPattern;
        private Color colorLight = Color.Red;
        private Color colorDark = Color.DimGray;
        private Color colorBackground = Color.Black;
        private int elementWidth = 10;
        private float italicFactor;
        private bool decimalShow, decimalOn, colonShow, colonOn;

        public SevenSegment()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// The digit shown, "0" to "9"; "" shows nothing, and null shows CustomPattern.
        /// </summary>
        public string Value { get { return value; } set { this.value = value; Invalidate(); } }
        public int CustomPattern { get { return customPattern; } set { customPattern = value; Invalidate(); } }
        public Color ColorLight { get { return colorLight; } set { colorLight = value; Invalidate(); } }
        public Color ColorDark { get { return colorDark; } set { colorDark = value; Invalidate(); } }
        public Color ColorBackground { get { return colorBackground; } set { colorBackground = value; Invalidate(); } }
        public int ElementWidth { get { return elementWidth; } set { elementWidth = value; Invalidate(); } }
        public float ItalicFactor { get { return italicFactor; } set { italicFactor = value; Invalidate(); } }
        public bool DecimalShow { get { return decimalShow; } set { decimalShow = value; Invalidate(); } }
        public bool DecimalOn { get { return decimalOn; } set { decimalOn = value; Invalidate(); } }
        public bool ColonShow { get { return colonShow; } set { colonShow = value; Invalidate(); } }
        public bool ColonOn { get { return colonOn; } set { colonOn = value; Invalidate(); } }

        private int litSegments()
        {
            if (value == null)
                return customPattern;
            if (value.Length == 1 && value[0] >= '0' && value[0] <= '9')
                return digitPatterns[value[0] - '0'];
            return 0;
        }

        protected override void OnPaddingChanged(System.EventArgs e)
        {
            base.OnPaddingChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Clear(colorBackground);

            Rectangle area = new Rectangle(Padding.Left, Padding.Top,
                Width - Padding.Horizontal, Height - Padding.Vertical);
            // The digit is laid out on a grid 50 wide and 100 high, in which ElementWidth is the
            // thickness of a segment; the decimal point and the colon take a column at the right.
            float t = elementWidth;
            float dotColumn = (decimalShow || colonShow) ? t + 3 : 0;
            float left = t / 2f;
            float right = 50 - t / 2f;
            float top = t / 2f;
            float bottom = 100 - t / 2f;
            float middle = 50;

            // Points on the grid are slanted (a point moves right by ItalicFactor for each unit it
            // stands above the bottom), then scaled into the area inside the padding.
            Matrix transform = new Matrix();
            transform.Translate(area.Left, area.Top);
            transform.Scale(area.Width / (50 + dotColumn), area.Height / 100f);
            transform.Translate(italicFactor * 100, 0);
            transform.Shear(-italicFactor, 0);
            g.Transform = transform;

            int lit = litSegments();
            PointF[][] segments =
            {
                horizontal(left, right, top, t),
                vertical(right, top, middle, t),
                vertical(right, middle, bottom, t),
                horizontal(left, right, bottom, t),
                vertical(left, middle, bottom, t),
                vertical(left, top, middle, t),
                horizontal(left, right, middle, t)
            };
            using (Brush light = new SolidBrush(colorLight), dark = new SolidBrush(colorDark))
            {
                for (int i = 0; i < segments.Length; i++)
                    g.FillPolygon((lit & (1 << i)) != 0 ? light : dark, segments[i]);

                float dotLeft = 53;
                if (decimalShow)
                    g.FillRectangle(decimalOn ? light : dark, dotLeft, 100 - t, t, t);
                if (colonShow)
                {
                    g.FillRectangle(colonOn ? light : dark, dotLeft, (top + middle) / 2 - t / 2f, t, t);
                    g.FillRectangle(colonOn ? light : dark, dotLeft, (middle + bottom) / 2 - t / 2f, t, t);
                }
            }
        }

        // A bar with pointed ends from x1 to x2 at height y, t thick, a pixel short at each end.
        private static PointF[] horizontal(float x1, float x2, float y, float t)
        {
            float h = t / 2f;
            x1 += 1;
            x2 -= 1;
            return new[] { new PointF(x1, y), new PointF(x1 + h, y - h), new PointF(x2 - h, y - h),
                new PointF(x2, y), new PointF(x2 - h, y + h), new PointF(x1 + h, y + h) };
        }

        private static PointF[] vertical(float x, float y1, float y2, float t)
        {
            float h = t / 2f;
            y1 += 1;
            y2 -= 1;
            return new[] { new PointF(x, y1), new PointF(x + h, y1 + h), new PointF(x + h, y2 - h),
                new PointF(x, y2), new PointF(x - h, y2 - h), new PointF(x - h, y1 + h) };
        }
    }
}
