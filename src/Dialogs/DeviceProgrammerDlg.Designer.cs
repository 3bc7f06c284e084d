namespace Dolphin50.Dialogs
{
    partial class DeviceProgrammerDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceProgrammerDlg));
            this.cancelBtn = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.startBtn = new System.Windows.Forms.Button();
            this.browseBtn = new System.Windows.Forms.Button();
            this.sourceFileTB = new System.Windows.Forms.TextBox();
            this.nextBtn = new System.Windows.Forms.Button();
            this.quitBtn = new System.Windows.Forms.Button();
            this.timersRB = new System.Windows.Forms.RadioButton();
            this.starterRB = new System.Windows.Forms.RadioButton();
            this.baseRB = new System.Windows.Forms.RadioButton();
            this.statusLbl = new System.Windows.Forms.Label();
            this.scoreboardRB = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(289, 364);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(100, 28);
            this.cancelBtn.TabIndex = 37;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Visible = false;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(23, 274);
            this.progressBar.Margin = new System.Windows.Forms.Padding(4);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(499, 28);
            this.progressBar.TabIndex = 36;
            this.progressBar.Visible = false;
            // 
            // startBtn
            // 
            this.startBtn.Location = new System.Drawing.Point(21, 364);
            this.startBtn.Margin = new System.Windows.Forms.Padding(4);
            this.startBtn.Name = "startBtn";
            this.startBtn.Size = new System.Drawing.Size(100, 28);
            this.startBtn.TabIndex = 35;
            this.startBtn.Text = "Start";
            this.startBtn.UseVisualStyleBackColor = true;
            this.startBtn.Visible = false;
            this.startBtn.Click += new System.EventHandler(this.startBtn_Click);
            // 
            // browseBtn
            // 
            this.browseBtn.Location = new System.Drawing.Point(227, 215);
            this.browseBtn.Margin = new System.Windows.Forms.Padding(4);
            this.browseBtn.Name = "browseBtn";
            this.browseBtn.Size = new System.Drawing.Size(100, 28);
            this.browseBtn.TabIndex = 34;
            this.browseBtn.Text = "Browse";
            this.browseBtn.UseVisualStyleBackColor = true;
            this.browseBtn.Visible = false;
            this.browseBtn.Click += new System.EventHandler(this.browseBtn_Click);
            // 
            // sourceFileTB
            // 
            this.sourceFileTB.Enabled = false;
            this.sourceFileTB.Location = new System.Drawing.Point(21, 171);
            this.sourceFileTB.Margin = new System.Windows.Forms.Padding(4);
            this.sourceFileTB.Name = "sourceFileTB";
            this.sourceFileTB.Size = new System.Drawing.Size(499, 22);
            this.sourceFileTB.TabIndex = 33;
            this.sourceFileTB.Visible = false;
            // 
            // nextBtn
            // 
            this.nextBtn.Location = new System.Drawing.Point(160, 364);
            this.nextBtn.Margin = new System.Windows.Forms.Padding(4);
            this.nextBtn.Name = "nextBtn";
            this.nextBtn.Size = new System.Drawing.Size(100, 28);
            this.nextBtn.TabIndex = 32;
            this.nextBtn.Text = "Next";
            this.nextBtn.UseVisualStyleBackColor = true;
            this.nextBtn.Click += new System.EventHandler(this.nextBtn_Click);
            // 
            // quitBtn
            // 
            this.quitBtn.Location = new System.Drawing.Point(422, 364);
            this.quitBtn.Margin = new System.Windows.Forms.Padding(4);
            this.quitBtn.Name = "quitBtn";
            this.quitBtn.Size = new System.Drawing.Size(100, 28);
            this.quitBtn.TabIndex = 31;
            this.quitBtn.Text = "Quit";
            this.quitBtn.UseVisualStyleBackColor = true;
            this.quitBtn.Click += new System.EventHandler(this.quitBtn_Click);
            // 
            // timersRB
            // 
            this.timersRB.AutoSize = true;
            this.timersRB.Location = new System.Drawing.Point(205, 213);
            this.timersRB.Margin = new System.Windows.Forms.Padding(4);
            this.timersRB.Name = "timersRB";
            this.timersRB.Size = new System.Drawing.Size(72, 21);
            this.timersRB.TabIndex = 30;
            this.timersRB.TabStop = true;
            this.timersRB.Text = "Timers";
            this.timersRB.UseVisualStyleBackColor = true;
            this.timersRB.CheckedChanged += new System.EventHandler(this.timersRB_CheckedChanged);
            // 
            // starterRB
            // 
            this.starterRB.AutoSize = true;
            this.starterRB.Location = new System.Drawing.Point(205, 162);
            this.starterRB.Margin = new System.Windows.Forms.Padding(4);
            this.starterRB.Name = "starterRB";
            this.starterRB.Size = new System.Drawing.Size(101, 21);
            this.starterRB.TabIndex = 28;
            this.starterRB.TabStop = true;
            this.starterRB.Text = "Starter Unit";
            this.starterRB.UseVisualStyleBackColor = true;
            this.starterRB.CheckedChanged += new System.EventHandler(this.starterRB_CheckedChanged);
            // 
            // baseRB
            // 
            this.baseRB.AutoSize = true;
            this.baseRB.Location = new System.Drawing.Point(205, 113);
            this.baseRB.Margin = new System.Windows.Forms.Padding(4);
            this.baseRB.Name = "baseRB";
            this.baseRB.Size = new System.Drawing.Size(90, 21);
            this.baseRB.TabIndex = 27;
            this.baseRB.TabStop = true;
            this.baseRB.Text = "Base Unit";
            this.baseRB.UseVisualStyleBackColor = true;
            this.baseRB.CheckedChanged += new System.EventHandler(this.baseRB_CheckedChanged);
            // 
            // statusLbl
            // 
            this.statusLbl.Font = Globals.font1575Reg;
            this.statusLbl.Location = new System.Drawing.Point(16, 37);
            this.statusLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.statusLbl.Name = "statusLbl";
            this.statusLbl.Size = new System.Drawing.Size(508, 65);
            this.statusLbl.TabIndex = 26;
            this.statusLbl.Text = "Select Device to Program";
            this.statusLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // scoreboardRB
            // 
            this.scoreboardRB.AutoSize = true;
            this.scoreboardRB.Location = new System.Drawing.Point(205, 265);
            this.scoreboardRB.Margin = new System.Windows.Forms.Padding(4);
            this.scoreboardRB.Name = "scoreboardRB";
            this.scoreboardRB.Size = new System.Drawing.Size(103, 21);
            this.scoreboardRB.TabIndex = 38;
            this.scoreboardRB.TabStop = true;
            this.scoreboardRB.Text = "Scoreboard";
            this.scoreboardRB.UseVisualStyleBackColor = true;
            this.scoreboardRB.CheckedChanged += new System.EventHandler(this.scoreboardRB_CheckedChanged);
            // 
            // DeviceProgrammerDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 428);
            this.Controls.Add(this.scoreboardRB);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.startBtn);
            this.Controls.Add(this.browseBtn);
            this.Controls.Add(this.sourceFileTB);
            this.Controls.Add(this.nextBtn);
            this.Controls.Add(this.quitBtn);
            this.Controls.Add(this.timersRB);
            this.Controls.Add(this.starterRB);
            this.Controls.Add(this.baseRB);
            this.Controls.Add(this.statusLbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceProgrammerDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Program Device";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button startBtn;
        private System.Windows.Forms.Button browseBtn;
        private System.Windows.Forms.TextBox sourceFileTB;
        private System.Windows.Forms.Button nextBtn;
        private System.Windows.Forms.Button quitBtn;
        private System.Windows.Forms.RadioButton timersRB;
        private System.Windows.Forms.RadioButton starterRB;
        private System.Windows.Forms.RadioButton baseRB;
        private System.Windows.Forms.Label statusLbl;
        private System.Windows.Forms.RadioButton scoreboardRB;
    }
}
