namespace Dolphin50.Controls
{
  using System.Windows.Forms;
  using Dolphin50.Classes;

  public partial class LiveWin
  {
    private System.ComponentModel.IContainer components = null;
    private Panel headerPanel;
    private Label placeLbl;
    private Label laneLbl;
    private Label timerCLbl;
    private Label timerBLbl;
    private Label timerALbl;
    private Label dqLbl;
    private Label timeLbl;
    private Label emptyLbl;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      if (disposing)
      {
        timeoutTimer.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.headerPanel = new Panel();
      this.emptyLbl = new Label();
      this.dqLbl = new Label();
      this.timeLbl = new Label();
      this.timerCLbl = new Label();
      this.timerBLbl = new Label();
      this.timerALbl = new Label();
      this.placeLbl = new Label();
      this.laneLbl = new Label();
      this.headerPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // headerPanel
      // 
      this.headerPanel.BackColor = System.Drawing.Color.SpringGreen;
      this.headerPanel.Controls.Add(this.emptyLbl);
      this.headerPanel.Controls.Add(this.dqLbl);
      this.headerPanel.Controls.Add(this.timeLbl);
      this.headerPanel.Controls.Add(this.timerCLbl);
      this.headerPanel.Controls.Add(this.timerBLbl);
      this.headerPanel.Controls.Add(this.timerALbl);
      this.headerPanel.Controls.Add(this.placeLbl);
      this.headerPanel.Controls.Add(this.laneLbl);
      this.headerPanel.Location = new System.Drawing.Point(0, 0);
      this.headerPanel.Name = "headerPanel";
      this.headerPanel.Size = new System.Drawing.Size(900, 50);
      this.headerPanel.TabIndex = 0;
      // 
      // emptyLbl
      // 
      this.emptyLbl.Font = Globals.font138Bold;
      this.emptyLbl.ForeColor = System.Drawing.Color.Black;
      this.emptyLbl.Location = new System.Drawing.Point(750, 0);
      this.emptyLbl.Name = "emptyLbl";
      this.emptyLbl.Size = new System.Drawing.Size(85, 50);
      this.emptyLbl.TabIndex = 11;
      this.emptyLbl.Text = "Empty";
      this.emptyLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // dqLbl
      // 
      this.dqLbl.Font = Globals.font138Bold;
      this.dqLbl.ForeColor = System.Drawing.Color.Black;
      this.dqLbl.Location = new System.Drawing.Point(840, 0);
      this.dqLbl.Name = "dqLbl";
      this.dqLbl.Size = new System.Drawing.Size(60, 50);
      this.dqLbl.TabIndex = 10;
      this.dqLbl.Text = "DQ";
      this.dqLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // timeLbl
      // 
      this.timeLbl.Font = Globals.font138Bold;
      this.timeLbl.ForeColor = System.Drawing.Color.Black;
      this.timeLbl.Location = new System.Drawing.Point(620, 0);
      this.timeLbl.Name = "timeLbl";
      this.timeLbl.Size = new System.Drawing.Size(120, 50);
      this.timeLbl.TabIndex = 9;
      this.timeLbl.Text = "Time";
      this.timeLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // timerCLbl
      // 
      this.timerCLbl.Font = Globals.font138Bold;
      this.timerCLbl.ForeColor = System.Drawing.Color.Black;
      this.timerCLbl.Location = new System.Drawing.Point(470, 0);
      this.timerCLbl.Name = "timerCLbl";
      this.timerCLbl.Size = new System.Drawing.Size(140, 50);
      this.timerCLbl.TabIndex = 8;
      this.timerCLbl.Text = "Timer C";
      this.timerCLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // timerBLbl
      // 
      this.timerBLbl.Font = Globals.font138Bold;
      this.timerBLbl.ForeColor = System.Drawing.Color.Black;
      this.timerBLbl.Location = new System.Drawing.Point(320, 0);
      this.timerBLbl.Name = "timerBLbl";
      this.timerBLbl.Size = new System.Drawing.Size(140, 50);
      this.timerBLbl.TabIndex = 7;
      this.timerBLbl.Text = "Timer B";
      this.timerBLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // timerALbl
      // 
      this.timerALbl.Font = Globals.font138Bold;
      this.timerALbl.ForeColor = System.Drawing.Color.Black;
      this.timerALbl.Location = new System.Drawing.Point(170, 0);
      this.timerALbl.Name = "timerALbl";
      this.timerALbl.Size = new System.Drawing.Size(140, 50);
      this.timerALbl.TabIndex = 6;
      this.timerALbl.Text = "Timer A";
      this.timerALbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // placeLbl
      // 
      this.placeLbl.Font = Globals.font138Bold;
      this.placeLbl.ForeColor = System.Drawing.Color.Black;
      this.placeLbl.Location = new System.Drawing.Point(72, 0);
      this.placeLbl.Name = "placeLbl";
      this.placeLbl.Size = new System.Drawing.Size(80, 50);
      this.placeLbl.TabIndex = 1;
      this.placeLbl.Text = "Place";
      this.placeLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // laneLbl
      // 
      this.laneLbl.Font = Globals.font138Bold;
      this.laneLbl.ForeColor = System.Drawing.Color.Black;
      this.laneLbl.Location = new System.Drawing.Point(0, 0);
      this.laneLbl.Name = "laneLbl";
      this.laneLbl.Size = new System.Drawing.Size(72, 50);
      this.laneLbl.TabIndex = 0;
      this.laneLbl.Text = "Lane";
      this.laneLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // LiveWin
      // 
      this.AutoScaleMode = AutoScaleMode.None;
      this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
      this.Controls.Add(this.headerPanel);
      this.DoubleBuffered = true;
      this.Location = new System.Drawing.Point(0, 130);
      this.Margin = new Padding(0);
      this.Name = "LiveWin";
      this.Size = new System.Drawing.Size(900, 500);
      this.headerPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
