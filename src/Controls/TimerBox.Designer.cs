namespace Dolphin50.Controls
{
	partial class TimerBox
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.timeLbl = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// timeLbl
			// 
			this.timeLbl.BackColor = System.Drawing.Color.Transparent;
			this.timeLbl.Font = Globals.font138Bold;
			this.timeLbl.ForeColor = System.Drawing.Color.White;
			this.timeLbl.Location = new System.Drawing.Point(20, 2);
			this.timeLbl.Margin = new System.Windows.Forms.Padding(0);
			this.timeLbl.Name = "timeLbl";
			this.timeLbl.Size = new System.Drawing.Size(118, 38);
			this.timeLbl.TabIndex = 0;
			this.timeLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TimerBox
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.timeLbl);
			this.Name = "TimerBox";
			this.Size = new System.Drawing.Size(140, 43);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.TimerBox_Paint);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label timeLbl;
	}
}
