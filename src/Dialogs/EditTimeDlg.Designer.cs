namespace Dolphin50.Dialogs
{
	partial class EditTimeDlg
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

		private void InitializeComponent()
		{
			this.timeLbl = new System.Windows.Forms.Label();
			this.oneBtnBorder = new System.Windows.Forms.Panel();
			this.oneBtn = new NoSelectButton();
			this.twoBtnBorder = new System.Windows.Forms.Panel();
			this.twoBtn = new NoSelectButton();
			this.threeBtnBorder = new System.Windows.Forms.Panel();
			this.threeBtn = new NoSelectButton();
			this.sixBtnBorder = new System.Windows.Forms.Panel();
			this.sixBtn = new NoSelectButton();
			this.fiveBtnBorder = new System.Windows.Forms.Panel();
			this.fiveBtn = new NoSelectButton();
			this.fourBtnBorder = new System.Windows.Forms.Panel();
			this.fourBtn = new NoSelectButton();
			this.nineBtnBorder = new System.Windows.Forms.Panel();
			this.nineBtn = new NoSelectButton();
			this.eightBtnBorder = new System.Windows.Forms.Panel();
			this.eightBtn = new NoSelectButton();
			this.sevenBtnBorder = new System.Windows.Forms.Panel();
			this.sevenBtn = new NoSelectButton();
			this.deleteBtnBorder = new System.Windows.Forms.Panel();
			this.deleteBtn = new NoSelectButton();
			this.zeroBtnBorder = new System.Windows.Forms.Panel();
			this.zeroBtn = new NoSelectButton();
			this.doneBtnBorder = new System.Windows.Forms.Panel();
			this.doneBtn = new NoSelectButton();
			this.cancelBtnBorder = new System.Windows.Forms.Panel();
			this.cancelBtn = new NoSelectButton();
			this.clearBtnBorder = new System.Windows.Forms.Panel();
			this.clearBtn = new NoSelectButton();
			this.oneBtnBorder.SuspendLayout();
			this.twoBtnBorder.SuspendLayout();
			this.threeBtnBorder.SuspendLayout();
			this.sixBtnBorder.SuspendLayout();
			this.fiveBtnBorder.SuspendLayout();
			this.fourBtnBorder.SuspendLayout();
			this.nineBtnBorder.SuspendLayout();
			this.eightBtnBorder.SuspendLayout();
			this.sevenBtnBorder.SuspendLayout();
			this.deleteBtnBorder.SuspendLayout();
			this.zeroBtnBorder.SuspendLayout();
			this.doneBtnBorder.SuspendLayout();
			this.cancelBtnBorder.SuspendLayout();
			this.clearBtnBorder.SuspendLayout();
			this.SuspendLayout();
			// 
			// timeLbl
			// 
			this.timeLbl.BackColor = System.Drawing.Color.White;
			this.timeLbl.Font = Globals.font138Bold;
			this.timeLbl.Location = new System.Drawing.Point(105, 23);
			this.timeLbl.Name = "timeLbl";
			this.timeLbl.Size = new System.Drawing.Size(140, 45);
			this.timeLbl.TabIndex = 0;
			this.timeLbl.Text = "00.00";
			this.timeLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// oneBtnBorder
			// 
			this.oneBtnBorder.BackColor = System.Drawing.Color.DimGray;
			this.oneBtnBorder.Controls.Add(this.oneBtn);
			this.oneBtnBorder.Location = new System.Drawing.Point(35, 95);
			this.oneBtnBorder.Name = "oneBtnBorder";
			this.oneBtnBorder.Size = new System.Drawing.Size(70, 70);
			this.oneBtnBorder.TabIndex = 15;
			// 
			// oneBtn
			// 
			this.oneBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.oneBtn.BackColor = System.Drawing.Color.Black;
			this.oneBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.oneBtn.Font = Globals.font138Bold;
			this.oneBtn.ForeColor = System.Drawing.Color.White;
			this.oneBtn.Location = new System.Drawing.Point(5, 5);
			this.oneBtn.Name = "oneBtn";
			this.oneBtn.Size = new System.Drawing.Size(60, 60);
			this.oneBtn.TabIndex = 7;
			this.oneBtn.TabStop = false;
			this.oneBtn.Text = "1";
			this.oneBtn.UseVisualStyleBackColor = false;
			this.oneBtn.Click += new System.EventHandler(this.oneBtn_Click);
			this.oneBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oneBtn_MouseDown);
			// 
			// twoBtnBorder
			// 
			this.twoBtnBorder.BackColor = System.Drawing.Color.DimGray;
			this.twoBtnBorder.Controls.Add(this.twoBtn);
			this.twoBtnBorder.Location = new System.Drawing.Point(140, 95);
			this.twoBtnBorder.Name = "twoBtnBorder";
			this.twoBtnBorder.Size = new System.Drawing.Size(70, 70);
			this.twoBtnBorder.TabIndex = 16;
			// 
			// twoBtn
			// 
			this.twoBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.twoBtn.BackColor = System.Drawing.Color.Black;
			this.twoBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.twoBtn.Font = Globals.font138Bold;
			this.twoBtn.ForeColor = System.Drawing.Color.White;
			this.twoBtn.Location = new System.Drawing.Point(5, 5);
			this.twoBtn.Name = "twoBtn";
			this.twoBtn.Size = new System.Drawing.Size(60, 60);
			this.twoBtn.TabIndex = 7;
			this.twoBtn.TabStop = false;
			this.twoBtn.Text = "2";
			this.twoBtn.UseVisualStyleBackColor = false;
			this.twoBtn.Click += new System.EventHandler(this.twoBtn_Click);
			this.twoBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.twoBtn_MouseDown);
			// 
			// threeBtnBorder
			// 
			this.threeBtnBorder.BackColor = System.Drawing.Color.DimGray;
			this.threeBtnBorder.Controls.Add(this.threeBtn);
			this.threeBtnBorder.Location = new System.Drawing.Point(245, 95);
			this.threeBtnBorder.Name = "threeBtnBorder";
			this.threeBtnBorder.Size = new System.Drawing.Size(70, 70);
			this.threeBtnBorder.TabIndex = 17;
			// 
			// threeBtn
			// 
			this.threeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.threeBtn.BackColor = System.Drawing.Color.Black;
			this.threeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.threeBtn.Font = Globals.font138Bold;
			this.threeBtn.ForeColor = System.Drawing.Color.White;
			this.threeBtn.Location = new System.Drawing.Point(5, 5);
			this.threeBtn.Name = "threeBtn";
			this.threeBtn.Size = new System.Drawing.Size(60, 60);
			this.threeBtn.TabIndex = 7;
			this.threeBtn.TabStop = false;
			this.threeBtn.Text = "3";
			this.threeBtn.UseVisualStyleBackColor = false;
			this.threeBtn.Click += new System.EventHandler(this.threeBtn_Click);
			this.threeBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.threeBtn_MouseDown);
			// 
			// sixBtnBorder
			// 
			this.sixBtnBorder.BackColor = System.Drawing.Color.DimGray;
			this.sixBtnBorder.Controls.Add(this.sixBtn);
			this.sixBtnBorder.Location = new System.Drawing.Point(245, 200);
			this.sixBtnBorder.Name = "sixBtnBorder";
			this.sixBtnBorder.Size = new System.Drawing.Size(70, 70);
			this.sixBtnBorder.TabIndex = 20;
			// 
			// sixBtn
			// 
			this.sixBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.sixBtn.BackColor = System.Drawing.Color.Black;
			this.sixBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.sixBtn.Font = Globals.font138Bold;
			this.sixBtn.ForeColor = System.Drawing.Color.White;
			this.sixBtn.Location = new System.Drawing.Point(5, 5);
			this.sixBtn.Name = "sixBtn";
			this.sixBtn.Size = new System.Drawing.Size(60, 60);
			this.sixBtn.TabIndex = 7;
			this.sixBtn.TabStop = false;
			this.sixBtn.Text = "6";
			this.sixBtn.UseVisualStyleBackColor = false;
			this.sixBtn.Click += new System.EventHandler(this.sixBtn_Click);
			this.sixBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sixBtn_MouseDown);
			// 
			// fiveBtnBorder
			// 
			this.fiveBtnBorder.BackColor = System.Drawing.Color.DimGray;
			this.fiveBtnBorder.Controls.Add(this.fiveBtn);
			this.fiveBtnBorder.Location = new System.Drawing.Point(140, 200);
			this.fiveBtnBorder.Name = "fiveBtnBorder";
			this.fiveBtnBorder.Size = new System.Drawing.Size(70, 70);
			this.fiveBtnBorder.TabIndex = 19;
			// 
			// fiveBtn
			// 
			this.fiveBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.fiveBtn.BackColor = System.Drawing.Color.Black;
			this.fiveBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.fiveBtn.Font = Globals.font138Bold;
			this.fiveBtn.ForeColor = System.Drawing.Color.White;
			this.fiveBtn.Location = new System.Drawing.Point(5, 5);
			this.fiveBtn.Name = "fiveBtn";
			this.fiveBtn.Size = new System.Drawing.Size(60, 60);
			this.fiveBtn.TabIndex = 7;
			this.fiveBtn.TabStop = false;
			this.fiveBtn.Text = "5";
			this.fiveBtn.UseVisualStyleBackColor = false;
			this.fiveBtn.Click += new System.EventHandler(this.fiveBtn_Click);
			this.fiveBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fiveBtn_MouseDown);
			// 
			// fourBtnBorder
			// 
			this.fourBtnBorder.BackColor = System.Drawing.Color.DimGray;
			this.fourBtnBorder.Controls.Add(this.fourBtn);
			this.fourBtnBorder.Location = new System.Drawing.Point(35, 200);
			this.fourBtnBorder.Name = "fourBtnBorder";
			this.fourBtnBorder.Size = new System.Drawing.Size(70, 70);
			this.fourBtnBorder.TabIndex = 18;
			// 
			// fourBtn
			// 
			this.fourBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.fourBtn.BackColor = System.Drawing.Color.Black;
			this.fourBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.fourBtn.Font = Globals.font138Bold;
			this.fourBtn.ForeColor = System.Drawing.Color.White;
			this.fourBtn.Location = new System.Drawing.Point(5, 5);
			this.fourBtn.Name = "fourBtn";
			this.fourBtn.Size = new System.Drawing.Size(60, 60);
			this.fourBtn.TabIndex = 7;
			this.fourBtn.TabStop = false;
			this.fourBtn.Text = "4";
			this.fourBtn.UseVisualStyleBackColor = false;
			this.fourBtn.Click += new System.EventHandler(this.fourBtn_Click);
			this.fourBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fourBtn_MouseDown);
			// 
			// nineBtnBorder
			// 
			this.nineBtnBorder.BackColor = System.Drawing.Color.DimGray;
			this.nineBtnBorder.Controls.Add(this.nineBtn);
			this.nineBtnBorder.Location = new System.Drawing.Point(245, 305);
			this.nineBtnBorder.Name = "nineBtnBorder";
			this.nineBtnBorder.Size = new System.Drawing.Size(70, 70);
			this.nineBtnBorder.TabIndex = 23;
			// 
			// nineBtn
			// 
			this.nineBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nineBtn.BackColor = System.Drawing.Color.Black;
			this.nineBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.nineBtn.Font = Globals.font138Bold;
			this.nineBtn.ForeColor = System.Drawing.Color.White;
			this.nineBtn.Location = new System.Drawing.Point(5, 5);
			this.nineBtn.Name = "nineBtn";
			this.nineBtn.Size = new System.Drawing.Size(60, 60);
			this.nineBtn.TabIndex = 7;
			this.nineBtn.TabStop = false;
			this.nineBtn.Text = "9";
			this.nineBtn.UseVisualStyleBackColor = false;
			this.nineBtn.Click += new System.EventHandler(this.nineBtn_Click);
			this.nineBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nineBtn_MouseDown);
			// 
			// eightBtnBorder
			// 
			this.eightBtnBorder.BackColor = System.Drawing.Color.DimGray;
			this.eightBtnBorder.Controls.Add(this.eightBtn);
			this.eightBtnBorder.Location = new System.Drawing.Point(140, 305);
			this.eightBtnBorder.Name = "eightBtnBorder";
			this.eightBtnBorder.Size = new System.Drawing.Size(70, 70);
			this.eightBtnBorder.TabIndex = 22;
			// 
			// eightBtn
			// 
			this.eightBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.eightBtn.BackColor = System.Drawing.Color.Black;
			this.eightBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.eightBtn.Font = Globals.font138Bold;
			this.eightBtn.ForeColor = System.Drawing.Color.White;
			this.eightBtn.Location = new System.Drawing.Point(5, 5);
			this.eightBtn.Name = "eightBtn";
			this.eightBtn.Size = new System.Drawing.Size(60, 60);
			this.eightBtn.TabIndex = 7;
			this.eightBtn.TabStop = false;
			this.eightBtn.Text = "8";
			this.eightBtn.UseVisualStyleBackColor = false;
			this.eightBtn.Click += new System.EventHandler(this.eightBtn_Click);
			this.eightBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.eightBtn_MouseDown);
			// 
			// sevenBtnBorder
			// 
			this.sevenBtnBorder.BackColor = System.Drawing.Color.DimGray;
			this.sevenBtnBorder.Controls.Add(this.sevenBtn);
			this.sevenBtnBorder.Location = new System.Drawing.Point(35, 305);
			this.sevenBtnBorder.Name = "sevenBtnBorder";
			this.sevenBtnBorder.Size = new System.Drawing.Size(70, 70);
			this.sevenBtnBorder.TabIndex = 21;
			// 
			// sevenBtn
			// 
			this.sevenBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.sevenBtn.BackColor = System.Drawing.Color.Black;
			this.sevenBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.sevenBtn.Font = Globals.font138Bold;
			this.sevenBtn.ForeColor = System.Drawing.Color.White;
			this.sevenBtn.Location = new System.Drawing.Point(5, 5);
			this.sevenBtn.Name = "sevenBtn";
			this.sevenBtn.Size = new System.Drawing.Size(60, 60);
			this.sevenBtn.TabIndex = 7;
			this.sevenBtn.TabStop = false;
			this.sevenBtn.Text = "7";
			this.sevenBtn.UseVisualStyleBackColor = false;
			this.sevenBtn.Click += new System.EventHandler(this.sevenBtn_Click);
			this.sevenBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sevenBtn_MouseDown);
			// 
			// deleteBtnBorder
			// 
			this.deleteBtnBorder.BackColor = System.Drawing.Color.DimGray;
			this.deleteBtnBorder.Controls.Add(this.deleteBtn);
			this.deleteBtnBorder.Location = new System.Drawing.Point(230, 410);
			this.deleteBtnBorder.Name = "deleteBtnBorder";
			this.deleteBtnBorder.Size = new System.Drawing.Size(100, 70);
			this.deleteBtnBorder.TabIndex = 25;
			// 
			// deleteBtn
			// 
			this.deleteBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.deleteBtn.BackColor = System.Drawing.Color.Black;
			this.deleteBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.deleteBtn.Font = Globals.font138Bold;
			this.deleteBtn.ForeColor = System.Drawing.Color.White;
			this.deleteBtn.Location = new System.Drawing.Point(5, 5);
			this.deleteBtn.Name = "deleteBtn";
			this.deleteBtn.Size = new System.Drawing.Size(90, 60);
			this.deleteBtn.TabIndex = 7;
			this.deleteBtn.TabStop = false;
			this.deleteBtn.Text = "Del";
			this.deleteBtn.UseVisualStyleBackColor = false;
			this.deleteBtn.Click += new System.EventHandler(this.deleteBtn_Click);
			this.deleteBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.deleteBtn_MouseDown);
			// 
			// zeroBtnBorder
			// 
			this.zeroBtnBorder.BackColor = System.Drawing.Color.DimGray;
			this.zeroBtnBorder.Controls.Add(this.zeroBtn);
			this.zeroBtnBorder.Location = new System.Drawing.Point(140, 410);
			this.zeroBtnBorder.Name = "zeroBtnBorder";
			this.zeroBtnBorder.Size = new System.Drawing.Size(70, 70);
			this.zeroBtnBorder.TabIndex = 24;
			// 
			// zeroBtn
			// 
			this.zeroBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.zeroBtn.BackColor = System.Drawing.Color.Black;
			this.zeroBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.zeroBtn.Font = Globals.font138Bold;
			this.zeroBtn.ForeColor = System.Drawing.Color.White;
			this.zeroBtn.Location = new System.Drawing.Point(5, 5);
			this.zeroBtn.Name = "zeroBtn";
			this.zeroBtn.Size = new System.Drawing.Size(60, 60);
			this.zeroBtn.TabIndex = 7;
			this.zeroBtn.TabStop = false;
			this.zeroBtn.Text = "0";
			this.zeroBtn.UseVisualStyleBackColor = false;
			this.zeroBtn.Click += new System.EventHandler(this.zeroBtn_Click);
			this.zeroBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.zeroBtn_MouseDown);
			// 
			// doneBtnBorder
			// 
			this.doneBtnBorder.BackColor = System.Drawing.Color.DimGray;
			this.doneBtnBorder.Controls.Add(this.doneBtn);
			this.doneBtnBorder.Location = new System.Drawing.Point(195, 515);
			this.doneBtnBorder.Name = "doneBtnBorder";
			this.doneBtnBorder.Size = new System.Drawing.Size(135, 70);
			this.doneBtnBorder.TabIndex = 26;
			// 
			// doneBtn
			// 
			this.doneBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.doneBtn.BackColor = System.Drawing.Color.Black;
			this.doneBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.doneBtn.Font = Globals.font138Bold;
			this.doneBtn.ForeColor = System.Drawing.Color.White;
			this.doneBtn.Location = new System.Drawing.Point(5, 5);
			this.doneBtn.Name = "doneBtn";
			this.doneBtn.Size = new System.Drawing.Size(125, 60);
			this.doneBtn.TabIndex = 7;
			this.doneBtn.TabStop = false;
			this.doneBtn.Text = "Done";
			this.doneBtn.UseVisualStyleBackColor = false;
			this.doneBtn.Click += new System.EventHandler(this.doneBtn_Click);
			this.doneBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.doneBtn_MouseDown);
			// 
			// cancelBtnBorder
			// 
			this.cancelBtnBorder.BackColor = System.Drawing.Color.DimGray;
			this.cancelBtnBorder.Controls.Add(this.cancelBtn);
			this.cancelBtnBorder.Location = new System.Drawing.Point(20, 515);
			this.cancelBtnBorder.Name = "cancelBtnBorder";
			this.cancelBtnBorder.Size = new System.Drawing.Size(135, 70);
			this.cancelBtnBorder.TabIndex = 27;
			// 
			// cancelBtn
			// 
			this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelBtn.BackColor = System.Drawing.Color.Black;
			this.cancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cancelBtn.Font = Globals.font138Bold;
			this.cancelBtn.ForeColor = System.Drawing.Color.White;
			this.cancelBtn.Location = new System.Drawing.Point(5, 5);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.Size = new System.Drawing.Size(125, 60);
			this.cancelBtn.TabIndex = 7;
			this.cancelBtn.TabStop = false;
			this.cancelBtn.Text = "Cancel";
			this.cancelBtn.UseVisualStyleBackColor = false;
			this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
			this.cancelBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cancelBtn_MouseDown);
			// 
			// clearBtnBorder
			// 
			this.clearBtnBorder.BackColor = System.Drawing.Color.DimGray;
			this.clearBtnBorder.Controls.Add(this.clearBtn);
			this.clearBtnBorder.Location = new System.Drawing.Point(20, 410);
			this.clearBtnBorder.Name = "clearBtnBorder";
			this.clearBtnBorder.Size = new System.Drawing.Size(100, 70);
			this.clearBtnBorder.TabIndex = 28;
			// 
			// clearBtn
			// 
			this.clearBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.clearBtn.BackColor = System.Drawing.Color.Black;
			this.clearBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.clearBtn.Font = Globals.font138Bold;
			this.clearBtn.ForeColor = System.Drawing.Color.White;
			this.clearBtn.Location = new System.Drawing.Point(5, 5);
			this.clearBtn.Name = "clearBtn";
			this.clearBtn.Size = new System.Drawing.Size(90, 60);
			this.clearBtn.TabIndex = 7;
			this.clearBtn.TabStop = false;
			this.clearBtn.Text = "Clear";
			this.clearBtn.UseVisualStyleBackColor = false;
			this.clearBtn.Click += new System.EventHandler(this.clearBtn_Click);
			this.clearBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clearBtn_MouseDown);
			// 
			// EditTimeDlg
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(350, 607);
			this.ControlBox = false;
			this.Controls.Add(this.clearBtnBorder);
			this.Controls.Add(this.cancelBtnBorder);
			this.Controls.Add(this.doneBtnBorder);
			this.Controls.Add(this.deleteBtnBorder);
			this.Controls.Add(this.zeroBtnBorder);
			this.Controls.Add(this.nineBtnBorder);
			this.Controls.Add(this.eightBtnBorder);
			this.Controls.Add(this.sevenBtnBorder);
			this.Controls.Add(this.sixBtnBorder);
			this.Controls.Add(this.fiveBtnBorder);
			this.Controls.Add(this.fourBtnBorder);
			this.Controls.Add(this.threeBtnBorder);
			this.Controls.Add(this.twoBtnBorder);
			this.Controls.Add(this.oneBtnBorder);
			this.Controls.Add(this.timeLbl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditTimeDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit Time";
			this.TopMost = true;
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.EditTimeDlg_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditTimeDlg_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.EditTimeDlg_KeyUp);
			this.oneBtnBorder.ResumeLayout(false);
			this.twoBtnBorder.ResumeLayout(false);
			this.threeBtnBorder.ResumeLayout(false);
			this.sixBtnBorder.ResumeLayout(false);
			this.fiveBtnBorder.ResumeLayout(false);
			this.fourBtnBorder.ResumeLayout(false);
			this.nineBtnBorder.ResumeLayout(false);
			this.eightBtnBorder.ResumeLayout(false);
			this.sevenBtnBorder.ResumeLayout(false);
			this.deleteBtnBorder.ResumeLayout(false);
			this.zeroBtnBorder.ResumeLayout(false);
			this.doneBtnBorder.ResumeLayout(false);
			this.cancelBtnBorder.ResumeLayout(false);
			this.clearBtnBorder.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label timeLbl;
		private System.Windows.Forms.Panel oneBtnBorder;
		private NoSelectButton oneBtn;
		private System.Windows.Forms.Panel twoBtnBorder;
		private NoSelectButton twoBtn;
		private System.Windows.Forms.Panel threeBtnBorder;
		private NoSelectButton threeBtn;
		private System.Windows.Forms.Panel sixBtnBorder;
		private NoSelectButton sixBtn;
		private System.Windows.Forms.Panel fiveBtnBorder;
		private NoSelectButton fiveBtn;
		private System.Windows.Forms.Panel fourBtnBorder;
		private NoSelectButton fourBtn;
		private System.Windows.Forms.Panel nineBtnBorder;
		private NoSelectButton nineBtn;
		private System.Windows.Forms.Panel eightBtnBorder;
		private NoSelectButton eightBtn;
		private System.Windows.Forms.Panel sevenBtnBorder;
		private NoSelectButton sevenBtn;
		private System.Windows.Forms.Panel deleteBtnBorder;
		private NoSelectButton deleteBtn;
		private System.Windows.Forms.Panel zeroBtnBorder;
		private NoSelectButton zeroBtn;
		private System.Windows.Forms.Panel doneBtnBorder;
		private NoSelectButton doneBtn;
		private System.Windows.Forms.Panel cancelBtnBorder;
		private NoSelectButton cancelBtn;
		private System.Windows.Forms.Panel clearBtnBorder;
		private NoSelectButton clearBtn;
	}
}
