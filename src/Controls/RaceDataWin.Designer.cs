namespace Dolphin50.Controls
{
    partial class RaceDataWin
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.headerPanel = new System.Windows.Forms.Panel();
            this.emptyLbl = new System.Windows.Forms.Label();
            this.dqLbl = new System.Windows.Forms.Label();
            this.timeLbl = new System.Windows.Forms.Label();
            this.placeLbl = new System.Windows.Forms.Label();
            this.laneLbl = new System.Windows.Forms.Label();
            this.raceInfoPanel = new System.Windows.Forms.Panel();
            this.logAB = new Dolphin50.Controls.ActionButton();
            this.eventNameLbl = new System.Windows.Forms.Label();
            this.nextHeatBtn = new Dolphin50.Controls.DirectionButton();
            this.prevHeatBtn = new Dolphin50.Controls.DirectionButton();
            this.nextEventBtn = new Dolphin50.Controls.DirectionButton();
            this.prevEventBtn = new Dolphin50.Controls.DirectionButton();
            this.heatLbl = new System.Windows.Forms.Label();
            this.eventLbl = new System.Windows.Forms.Label();
            this.headerPanel.SuspendLayout();
            this.raceInfoPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.SpringGreen;
            this.headerPanel.Controls.Add(this.emptyLbl);
            this.headerPanel.Controls.Add(this.dqLbl);
            this.headerPanel.Controls.Add(this.timeLbl);
            this.headerPanel.Controls.Add(this.placeLbl);
            this.headerPanel.Controls.Add(this.laneLbl);
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(900, 50);
            this.headerPanel.TabIndex = 0;
            // 
            // emptyLbl
            // 
            this.emptyLbl.Font = global::Dolphin50.Globals.font138Bold;
            this.emptyLbl.ForeColor = System.Drawing.Color.Black;
            this.emptyLbl.Location = new System.Drawing.Point(315, 0);
            this.emptyLbl.Name = "emptyLbl";
            this.emptyLbl.Size = new System.Drawing.Size(85, 50);
            this.emptyLbl.TabIndex = 11;
            this.emptyLbl.Text = "Empty";
            this.emptyLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dqLbl
            // 
            this.dqLbl.Font = global::Dolphin50.Globals.font138Bold;
            this.dqLbl.ForeColor = System.Drawing.Color.Black;
            this.dqLbl.Location = new System.Drawing.Point(420, 0);
            this.dqLbl.Name = "dqLbl";
            this.dqLbl.Size = new System.Drawing.Size(60, 50);
            this.dqLbl.TabIndex = 10;
            this.dqLbl.Text = "DQ";
            this.dqLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timeLbl
            // 
            this.timeLbl.Font = global::Dolphin50.Globals.font138Bold;
            this.timeLbl.ForeColor = System.Drawing.Color.Black;
            this.timeLbl.Location = new System.Drawing.Point(175, 0);
            this.timeLbl.Name = "timeLbl";
            this.timeLbl.Size = new System.Drawing.Size(120, 50);
            this.timeLbl.TabIndex = 9;
            this.timeLbl.Text = "Time";
            this.timeLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // placeLbl
            // 
            this.placeLbl.Font = global::Dolphin50.Globals.font138Bold;
            this.placeLbl.ForeColor = System.Drawing.Color.Black;
            this.placeLbl.Location = new System.Drawing.Point(80, 0);
            this.placeLbl.Name = "placeLbl";
            this.placeLbl.Size = new System.Drawing.Size(80, 50);
            this.placeLbl.TabIndex = 1;
            this.placeLbl.Text = "Place";
            this.placeLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // laneLbl
            // 
            this.laneLbl.Font = global::Dolphin50.Globals.font138Bold;
            this.laneLbl.ForeColor = System.Drawing.Color.Black;
            this.laneLbl.Location = new System.Drawing.Point(5, 0);
            this.laneLbl.Name = "laneLbl";
            this.laneLbl.Size = new System.Drawing.Size(75, 50);
            this.laneLbl.TabIndex = 0;
            this.laneLbl.Text = "Lane";
            this.laneLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // raceInfoPanel
            // 
            this.raceInfoPanel.BackColor = System.Drawing.Color.Navy;
            this.raceInfoPanel.Controls.Add(this.logAB);
            this.raceInfoPanel.Controls.Add(this.eventNameLbl);
            this.raceInfoPanel.Controls.Add(this.nextHeatBtn);
            this.raceInfoPanel.Controls.Add(this.prevHeatBtn);
            this.raceInfoPanel.Controls.Add(this.nextEventBtn);
            this.raceInfoPanel.Controls.Add(this.prevEventBtn);
            this.raceInfoPanel.Controls.Add(this.heatLbl);
            this.raceInfoPanel.Controls.Add(this.eventLbl);
            this.raceInfoPanel.Location = new System.Drawing.Point(501, 50);
            this.raceInfoPanel.Name = "raceInfoPanel";
            this.raceInfoPanel.Size = new System.Drawing.Size(400, 450);
            this.raceInfoPanel.TabIndex = 1;
            // 
            // logAB
            // 
            this.logAB.BackColor = System.Drawing.Color.Gray;
            this.logAB.Font = global::Dolphin50.Globals.font138Bold;
            this.logAB.ForeColor = System.Drawing.Color.Black;
            this.logAB.Location = new System.Drawing.Point(130, 247);
            this.logAB.Name = "logAB";
            this.logAB.Size = new System.Drawing.Size(140, 40);
            this.logAB.TabIndex = 24;
            this.logAB.Click += new System.EventHandler(this.logAB_Click);
            // 
            // eventNameLbl
            // 
            this.eventNameLbl.Font = global::Dolphin50.Globals.font138Bold;
            this.eventNameLbl.ForeColor = System.Drawing.Color.White;
            this.eventNameLbl.Location = new System.Drawing.Point(24, 69);
            this.eventNameLbl.Name = "eventNameLbl";
            this.eventNameLbl.Size = new System.Drawing.Size(356, 33);
            this.eventNameLbl.TabIndex = 23;
            this.eventNameLbl.Text = "Event Name";
            this.eventNameLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nextHeatBtn
            // 
            this.nextHeatBtn.BackColor = System.Drawing.Color.Gray;
            this.nextHeatBtn.Location = new System.Drawing.Point(56, 109);
            this.nextHeatBtn.Name = "nextHeatBtn";
            this.nextHeatBtn.Size = new System.Drawing.Size(31, 31);
            this.nextHeatBtn.TabIndex = 22;
            this.nextHeatBtn.Click += new System.EventHandler(this.nextHeatBtn_Click);
            // 
            // prevHeatBtn
            // 
            this.prevHeatBtn.BackColor = System.Drawing.Color.Gray;
            this.prevHeatBtn.Location = new System.Drawing.Point(19, 109);
            this.prevHeatBtn.Name = "prevHeatBtn";
            this.prevHeatBtn.Size = new System.Drawing.Size(31, 31);
            this.prevHeatBtn.TabIndex = 21;
            this.prevHeatBtn.Click += new System.EventHandler(this.prevHeatBtn_Click);
            // 
            // nextEventBtn
            // 
            this.nextEventBtn.BackColor = System.Drawing.Color.Gray;
            this.nextEventBtn.Location = new System.Drawing.Point(56, 32);
            this.nextEventBtn.Name = "nextEventBtn";
            this.nextEventBtn.Size = new System.Drawing.Size(31, 31);
            this.nextEventBtn.TabIndex = 20;
            this.nextEventBtn.Click += new System.EventHandler(this.nextEventBtn_Click);
            // 
            // prevEventBtn
            // 
            this.prevEventBtn.BackColor = System.Drawing.Color.Gray;
            this.prevEventBtn.Location = new System.Drawing.Point(19, 32);
            this.prevEventBtn.Name = "prevEventBtn";
            this.prevEventBtn.Size = new System.Drawing.Size(31, 31);
            this.prevEventBtn.TabIndex = 19;
            this.prevEventBtn.Click += new System.EventHandler(this.prevEventBtn_Click);
            // 
            // heatLbl
            // 
            this.heatLbl.Font = global::Dolphin50.Globals.font138Bold;
            this.heatLbl.ForeColor = System.Drawing.Color.White;
            this.heatLbl.Location = new System.Drawing.Point(96, 111);
            this.heatLbl.Name = "heatLbl";
            this.heatLbl.Size = new System.Drawing.Size(139, 33);
            this.heatLbl.TabIndex = 18;
            this.heatLbl.Text = "Heat:";
            // 
            // eventLbl
            // 
            this.eventLbl.Font = global::Dolphin50.Globals.font138Bold;
            this.eventLbl.ForeColor = System.Drawing.Color.White;
            this.eventLbl.Location = new System.Drawing.Point(96, 33);
            this.eventLbl.Name = "eventLbl";
            this.eventLbl.Size = new System.Drawing.Size(237, 33);
            this.eventLbl.TabIndex = 17;
            this.eventLbl.Text = "Event:";
            // 
            // RaceDataWin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.raceInfoPanel);
            this.Controls.Add(this.headerPanel);
            this.DoubleBuffered = true;
            this.Location = new System.Drawing.Point(0, 130);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "RaceDataWin";
            this.Size = new System.Drawing.Size(900, 500);
            this.headerPanel.ResumeLayout(false);
            this.raceInfoPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Label placeLbl;
        private System.Windows.Forms.Label laneLbl;
        private System.Windows.Forms.Label dqLbl;
        private System.Windows.Forms.Label timeLbl;
        private System.Windows.Forms.Label emptyLbl;
        private System.Windows.Forms.Panel raceInfoPanel;
        private System.Windows.Forms.Label heatLbl;
        private System.Windows.Forms.Label eventLbl;
        private DirectionButton nextEventBtn;
        private DirectionButton prevEventBtn;
        private System.Windows.Forms.Label eventNameLbl;
        private DirectionButton nextHeatBtn;
        private DirectionButton prevHeatBtn;
        private ActionButton logAB;
        public event LogRaceButtonPressed logRaceButtonPressed;
    }
}
