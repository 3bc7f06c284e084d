namespace Dolphin50.Controls
{
  using System.Windows.Forms;
  using Dolphin50.Classes;

  public partial class LevelControl
  {
    private System.ComponentModel.IContainer components = null;
    private Label nameLbl;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.nameLbl = new Label();
      this.SuspendLayout();
      // 
      // nameLbl
      // 
      this.nameLbl.BackColor = System.Drawing.Color.Transparent;
      this.nameLbl.Font = Globals.font12Reg;
      this.nameLbl.ForeColor = System.Drawing.Color.White;
      this.nameLbl.Location = new System.Drawing.Point(0, 5);
      this.nameLbl.Margin = new Padding(2, 0, 2, 0);
      this.nameLbl.Name = "nameLbl";
      this.nameLbl.Size = new System.Drawing.Size(67, 21);
      this.nameLbl.TabIndex = 15;
      this.nameLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // LevelControl
      // 
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
      this.Controls.Add(this.nameLbl);
      this.DoubleBuffered = true;
      this.Margin = new Padding(4);
      this.Name = "LevelControl";
      this.Size = new System.Drawing.Size(200, 33);
      this.Paint += new PaintEventHandler(this.LevelControl_Paint);
      this.ResumeLayout(false);
    }
  }
}
