/*
 * Shows a name label and, when their values are above zero, two painted gauges: a level bar and a
 * battery icon. Setting level or battLevel stores the value and invalidates the control, so
 * LevelControl_Paint redraws from the stored fields. A value of zero or below hides that gauge.
 */
namespace Dolphin50.Controls
{
  using System.Drawing;
  using System.Windows.Forms;

  public partial class LevelControl : UserControl
  {
    private string nameProp;
    private int levelProp;
    private int battLevelProp;

    /// <summary>
    /// Updates the label as soon as it is set; no repaint is needed because the label draws itself.
    /// </summary>
    public string name
    {
      get { return nameProp; }
      set
      {
        nameProp = value;
        this.nameLbl.Text = nameProp;
      }
    }

    public int level
    {
      get { return levelProp; }
      set
      {
        levelProp = value;
        this.Invalidate();
      }
    }

    public int battLevel
    {
      get { return battLevelProp; }
      set
      {
        battLevelProp = value;
        this.Invalidate();
      }
    }
    public LevelControl()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Has the same effect as the name setter.
    /// </summary>
    public void setName(string name)
    {
      nameProp = name;
      this.nameLbl.Text = nameProp;
    }

    private void LevelControl_Paint(object sender, PaintEventArgs e)
    {
      Font font = new Font(FontFamily.GenericSansSerif, 8);
      RectangleF nameRect = new RectangleF(90, 5, 260, e.ClipRectangle.Height - 10);
      StringFormat sf = new StringFormat();
      sf.Alignment = StringAlignment.Center;
      sf.LineAlignment = StringAlignment.Center;
      SolidBrush wellBrush = new SolidBrush(Color.FromArgb(0, 0, 60));

      // The well is 73 px wide from x=68. The fill starts at x=69 and is level*0.72 wide, so 100
      // gives 72 px and ends at x=141, filling the well exactly. For example, 50 gives 36 px.
      if (levelProp > 0)
      {
        e.Graphics.FillRectangle(Brushes.White, 65, 5, 79, 21);
        e.Graphics.FillRectangle(wellBrush, 68, 8, 73, 15);
        // The bar is red below 90 and green from 90 upward.
        if (levelProp < 90)
        {
          e.Graphics.FillRectangle(Brushes.Red, 69, 9, (int)(levelProp * .72), 13);
        }
        else
        {
          e.Graphics.FillRectangle(Brushes.Green, 69, 9, (int)(levelProp * .72), 13);
        }
      }

      // The frame and well come first, then a 4 px nub at x=188 on the right. The fill is
      // battLevel*0.25 wide, so 100 gives 25 px inside the 27 px well. It is red below 25, yellow
      // from 25 to 49 and green from 50.
      if (battLevelProp > 0)
      {
        e.Graphics.FillRectangle(Brushes.White, 155, 5, 33, 21);
        e.Graphics.FillRectangle(wellBrush, 158, 8, 27, 15);
        e.Graphics.FillRectangle(Brushes.White, 188, 9, 4, 13);
        if (battLevelProp < 25)
        {
          e.Graphics.FillRectangle(Brushes.Red, 159, 9, (int)(battLevelProp * .25), 13);
        }
        else if (battLevelProp < 50)
        {
          e.Graphics.FillRectangle(Brushes.Yellow, 159, 9, (int)(battLevelProp * .25), 13);
        }
        else
        {
          e.Graphics.FillRectangle(Brushes.Green, 159, 9, (int)(battLevelProp * .25), 13);
        }
      }
      wellBrush.Dispose();
      sf.Dispose();
      font.Dispose();
    }
  }
}
