namespace Dolphin50.Controls
{
	partial class VertScrollbar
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
			this.downBtn = new NoSelectButton();
			this.pageDownBtn = new NoSelectButton();
			this.bottomBtn = new NoSelectButton();
			this.upBtn = new NoSelectButton();
			this.pageUpBtn = new NoSelectButton();
			this.topBtn = new NoSelectButton();
			this.SuspendLayout();
			// 
			// downBtn
			// 
			this.downBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.downBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.downBtn.ForeColor = System.Drawing.Color.White;
			this.downBtn.Image = global::Dolphin50.Properties.Resources.DownBtn;
			this.downBtn.Location = new System.Drawing.Point(0, 296);
			this.downBtn.Name = "downBtn";
			this.downBtn.Size = new System.Drawing.Size(50, 50);
			this.downBtn.TabIndex = 5;
			this.downBtn.UseVisualStyleBackColor = true;
			this.downBtn.Click += new System.EventHandler(this.downBtn_Click);
			// 
			// pageDownBtn
			// 
			this.pageDownBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.pageDownBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.pageDownBtn.ForeColor = System.Drawing.Color.White;
			this.pageDownBtn.Image = global::Dolphin50.Properties.Resources.PageDownBtn;
			this.pageDownBtn.Location = new System.Drawing.Point(0, 348);
			this.pageDownBtn.Name = "pageDownBtn";
			this.pageDownBtn.Size = new System.Drawing.Size(50, 50);
			this.pageDownBtn.TabIndex = 4;
			this.pageDownBtn.UseVisualStyleBackColor = true;
			this.pageDownBtn.Click += new System.EventHandler(this.pageDownBtn_Click);
			// 
			// bottomBtn
			// 
			this.bottomBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.bottomBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bottomBtn.ForeColor = System.Drawing.Color.White;
			this.bottomBtn.Image = global::Dolphin50.Properties.Resources.BottomBtn;
			this.bottomBtn.Location = new System.Drawing.Point(0, 400);
			this.bottomBtn.Name = "bottomBtn";
			this.bottomBtn.Size = new System.Drawing.Size(50, 50);
			this.bottomBtn.TabIndex = 3;
			this.bottomBtn.UseVisualStyleBackColor = true;
			this.bottomBtn.Click += new System.EventHandler(this.bottomBtn_Click);
			// 
			// upBtn
			// 
			this.upBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.upBtn.ForeColor = System.Drawing.Color.White;
			this.upBtn.Image = global::Dolphin50.Properties.Resources.UpBtn;
			this.upBtn.Location = new System.Drawing.Point(0, 104);
			this.upBtn.Name = "upBtn";
			this.upBtn.Size = new System.Drawing.Size(50, 50);
			this.upBtn.TabIndex = 2;
			this.upBtn.UseVisualStyleBackColor = true;
			this.upBtn.Click += new System.EventHandler(this.upBtn_Click);
			// 
			// pageUpBtn
			// 
			this.pageUpBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.pageUpBtn.ForeColor = System.Drawing.Color.White;
			this.pageUpBtn.Image = global::Dolphin50.Properties.Resources.PageUpBtn;
			this.pageUpBtn.Location = new System.Drawing.Point(0, 52);
			this.pageUpBtn.Name = "pageUpBtn";
			this.pageUpBtn.Size = new System.Drawing.Size(50, 50);
			this.pageUpBtn.TabIndex = 1;
			this.pageUpBtn.UseVisualStyleBackColor = true;
			this.pageUpBtn.Click += new System.EventHandler(this.pageUpBtn_Click);
			// 
			// topBtn
			// 
			this.topBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.topBtn.ForeColor = System.Drawing.Color.White;
			this.topBtn.Image = global::Dolphin50.Properties.Resources.TopBtn;
			this.topBtn.Location = new System.Drawing.Point(0, 0);
			this.topBtn.Name = "topBtn";
			this.topBtn.Size = new System.Drawing.Size(50, 50);
			this.topBtn.TabIndex = 0;
			this.topBtn.UseVisualStyleBackColor = true;
			this.topBtn.Click += new System.EventHandler(this.topBtn_Click);
			// 
			// VertScrollbar
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(this.downBtn);
			this.Controls.Add(this.pageDownBtn);
			this.Controls.Add(this.bottomBtn);
			this.Controls.Add(this.upBtn);
			this.Controls.Add(this.pageUpBtn);
			this.Controls.Add(this.topBtn);
			this.Name = "VertScrollbar";
			this.Size = new System.Drawing.Size(50, 450);
			this.ResumeLayout(false);

		}

		#endregion

		private NoSelectButton topBtn;
		private NoSelectButton pageUpBtn;
		private NoSelectButton bottomBtn;
		private NoSelectButton pageDownBtn;
		private NoSelectButton downBtn;
		private NoSelectButton upBtn;
	}
}
