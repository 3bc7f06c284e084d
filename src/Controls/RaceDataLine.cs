namespace Dolphin50.Controls {
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Linq;
	using System.Timers;
	using System.Windows.Forms;

	/// <summary>
	/// Represents a single line in the race data user control.
	/// </summary>
	/// <seealso cref="UserControl" />
	public class RaceDataLine : UserControl {
		/// <summary>
		/// The entry identifier.
		/// </summary>
		public Guid? entryID = null;
		/// <summary>
		/// The lane number.
		/// </summary>
		public int laneNumber = 0;
		/// <summary>
		/// The place value.
		/// </summary>
		public int place = 0;
		/// <summary>
		/// The final time in hundredths of a second.
		/// </summary>
		public int finalTime = 0;
		/// <summary>
		/// The dq flag.
		/// </summary>
		public bool dq = false;
		/// <summary>
		/// The lane empty flag.
		/// </summary>
		public bool laneEmpty = false;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Occurs when the final time on a lane is updated.
		/// </summary>
		public event LaneFinalTimeUpdated laneFinalTimeUpdated;

		/// <summary>
		/// Occurs when the time on a lane is clicked.
		/// </summary>
		public event TimeClicked timeClicked;


		/// <summary>
		/// Initializes a new instance of the <see cref="RaceDataLine"/> class.
		/// </summary>
		/// <param name="lane">The lane.</param>
		public RaceDataLine(int lane) {
			// InitializeComponent must run first, because setLaneDisplayNumber writes to laneLbl,
			// which it creates.
			InitializeComponent();
			this.laneNumber = lane;
			setLaneDisplayNumber();
		} // end of constructor

		/// <summary>
		/// Adjusts the columns.
		/// </summary>
		public void adjustColumns() {
			//  Adjust columns if needed

			if (Settings.showDqColumn && Settings.showEmptyColumn) {
				// There are four fixed layouts, one for each combination of the DQ and empty-lane
				// settings. A hidden panel keeps its old location; only its visibility changes.
				dqPnl.Visible = true;
				emptyPnl.Visible = true;
				placeLbl.Location = new Point(80, 0);
				timeLbl.Location = new Point(175, 0);
				emptyPnl.Location = new Point(343, 7);
				dqPnl.Location = new Point(435, 7);
			} else if (Settings.showDqColumn && !Settings.showEmptyColumn) {
				dqPnl.Visible = true;
				emptyPnl.Visible = false;
				placeLbl.Location = new Point(80, 0);
				timeLbl.Location = new Point(230, 0);
				dqPnl.Location = new Point(435, 7);
			} else if (!Settings.showDqColumn && Settings.showEmptyColumn) {
				dqPnl.Visible = false;
				emptyPnl.Visible = true;
				placeLbl.Location = new Point(80, 0);
				timeLbl.Location = new Point(217, 0);
				emptyPnl.Location = new Point(422, 7);
			} else {
				dqPnl.Visible = false;
				emptyPnl.Visible = false;
				// With both mark columns hidden, place and time move right to spread across the
				// 500-pixel row.
				placeLbl.Location = new Point(180, 0);
				timeLbl.Location = new Point(360, 0);
			}
		} // end of adjustColumns

		/// <summary>
		/// Sets the lane display number.
		/// </summary>
		public void setLaneDisplayNumber() {
			// laneNumber is 1-based. With StartWithLaneZero the label shows one less, so lane 1
			// reads "0" and lane 8 reads "7".
			if (Globals.StartWithLaneZero) {
				laneLbl.Text = (laneNumber - 1).ToString();
			} else {
				laneLbl.Text = laneNumber.ToString();
			}
		} // end of setLaneDisplayNumber

		/// <summary>
		/// Sets the final time.
		/// </summary>
		/// <param name="time">The time.</param>
		public void setFinalTime(int time) {
			finalTime = time;
			// Unlike LaneLine.setFinalTime, this always rewrites the label, even when the time has
			// not changed.
			timeLbl.Text = Utils.convertTimeToString(finalTime, true);
		} // end of setFinalTime

		/// <summary>
		/// Clears the place.
		/// </summary>
		public void clearPlace() {
			place = 0;
			placeLbl.Text = "";
		} // end of clearPlace

		/// <summary>
		/// Clears the data from the line.
		/// </summary>
		public void clearAll() {
			// finalTime is left as it was; clearLane also sets it to 0.
			placeLbl.Text = "";
			place = 0;
			timeLbl.Text = "";
			dq = false;
			laneEmpty = false;
			Refresh();
		} // end of clearAll

		/// <summary>
		/// Clears the lane.
		/// </summary>
		public void clearLane() {
			// place ends at -1 here, not 0 as in clearPlace and clearAll, so a later setPlace(0)
			// still writes the label.
			place = -1;
			finalTime = 0;
			placeLbl.Text = "";
			place = -1;
			timeLbl.Text = "";
			finalTime = 0;
			dq = false;
			laneEmpty = false;
			Refresh();
		} // end of clearLane

		/// <summary>
		/// Gets the final time in hundredths of a second.
		/// </summary>
		public int getFinalTime() {
			return finalTime;
		} // end of getFinalTime
		
		/// <summary>
		/// Sets the place.
		/// </summary>
		/// <param name="newPlace">The new place.</param>
		public void setPlace(int newPlace) {
			// Skips redundant label writes, so after clearPlace (place 0) a call to setPlace(0)
			// leaves the label empty.
			if (newPlace != place) {
				place = newPlace;
				placeLbl.Text = Utils.getPlaceString(place);
			}
		} // end of setPlace

		/// <summary>
		/// Sets the dq flag.
		/// </summary>
		/// <param name="dqValue">if set to <c>true</c> [dq value].</param>
		public void setDqValue(bool dqValue) {
			// Invalidate only queues a repaint of this panel. Unlike a click, it neither refreshes
			// the row nor raises laneFinalTimeUpdated.
			dq = dqValue;
			dqPnl.Invalidate();
		} // end of setDqValue

		/// <summary>
		/// Sets the lane empty flag.
		/// </summary>
		/// <param name="emptyValue">if set to <c>true</c> [empty value].</param>
		public void setEmptyValue(bool emptyValue) {
			laneEmpty = emptyValue;
			emptyPnl.Invalidate();
		} // end of setEmptyValue

		/// <summary>
		/// Handles the Paint event of the dqPnl control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
		private void dqPnl_Paint(object sender, PaintEventArgs e) {
			// Fills a 22-pixel square with a 4-pixel margin inside the 30-pixel panel (4 + 22 + 4
			// = 30). An unmarked panel shows only its DimGray background.
			if (dq) {
				Graphics g = e.Graphics;
				SolidBrush b = new SolidBrush(Color.Black);
				g.FillRectangle(b, 4, 4, 22, 22);
				b.Dispose();
			}
		} // end of dqPnl_Paint

		/// <summary>
		/// Handles the MouseClick event of the dqPnl control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
		private void dqPnl_MouseClick(object sender, MouseEventArgs e) {
			// The flag is toggled first so the data row receives the new value. If entryID is null
			// or no row has a matching laneEntryID, FirstOrDefault returns null and only the
			// display and the event change.
			dq = !dq;
			DataRow row = Data.dataSet.Tables["LaneEntriesTable"].AsEnumerable().FirstOrDefault(x => x.Field<Guid>("laneEntryID") == entryID);
			if (row != null) {
				row["DqColumn"] = dq;
			}
			// Repaint before raising the event, so the mark is already drawn when listeners
			// recompute.
			Refresh();
			// laneFinalTimeUpdated is invoked directly, so a handler must be subscribed before the
			// panel can be clicked.
			laneFinalTimeUpdated.Invoke(laneNumber);
		} // end of dqPnl_MouseClick

		/// <summary>
		/// Handles the Click event of the emptyPnl control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void emptyPnl_Click(object sender, EventArgs e) {
			// Same order as the DQ toggle: flip, write emptyColumn to the matching
			// LaneEntriesTable row if one exists, repaint, then notify.
			laneEmpty = !laneEmpty;
			DataRow row = Data.dataSet.Tables["LaneEntriesTable"].AsEnumerable().FirstOrDefault(x => x.Field<Guid>("laneEntryID") == entryID);
			if (row != null) {
				row["emptyColumn"] = laneEmpty;
			}
			Refresh();
			laneFinalTimeUpdated.Invoke(laneNumber);
		} // end of emptyPnl_Click

		/// <summary>
		/// Handles the Paint event of the emptyPnl control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
		private void emptyPnl_Paint(object sender, PaintEventArgs e) {
			if (laneEmpty) {
				Graphics g = e.Graphics;
				SolidBrush b = new SolidBrush(Color.Black);
				g.FillRectangle(b, 4, 4, 22, 22);
				b.Dispose();
			}
		} // end of emptyPnl_Paint

		/// <summary>
		/// Handles the Click event of the timeLbl control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void timeLbl_Click(object sender, EventArgs e) {
			// Passes the stored 1-based lane number, not the displayed one. timeClicked must have
			// a subscriber.
			timeClicked.Invoke(laneNumber);
		} // end of timeLbl_Click

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">
		/// <see langword="true" /> if managed resources should be disposed;
		/// otherwise, <see langword="false" />.
		/// </param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}

			base.Dispose(disposing);
		} // end of Dispose

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify the contents
		/// of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.laneLbl = new System.Windows.Forms.Label();
			this.placeLbl = new System.Windows.Forms.Label();
			this.timeLbl = new System.Windows.Forms.Label();
			this.dqPnl = new System.Windows.Forms.Panel();
			this.emptyPnl = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// laneLbl
			// 
			this.laneLbl.Font = Globals.font138Bold;
			this.laneLbl.ForeColor = System.Drawing.Color.White;
			this.laneLbl.Location = new System.Drawing.Point(5, 0);
			this.laneLbl.Name = "laneLbl";
			this.laneLbl.Size = new System.Drawing.Size(75, 45);
			this.laneLbl.TabIndex = 7;
			this.laneLbl.Text = "Lane";
			this.laneLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// placeLbl
			// 
			this.placeLbl.Font = Globals.font138Bold;
			this.placeLbl.ForeColor = System.Drawing.Color.White;
			this.placeLbl.Location = new System.Drawing.Point(80, 0);
			this.placeLbl.Name = "placeLbl";
			this.placeLbl.Size = new System.Drawing.Size(80, 45);
			this.placeLbl.TabIndex = 8;
			this.placeLbl.Text = "7";
			this.placeLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// timeLbl
			// 
			this.timeLbl.Font = Globals.font138Bold;
			this.timeLbl.ForeColor = System.Drawing.Color.White;
			this.timeLbl.Location = new System.Drawing.Point(175, 2);
			this.timeLbl.Name = "timeLbl";
			this.timeLbl.Size = new System.Drawing.Size(120, 45);
			this.timeLbl.TabIndex = 10;
			this.timeLbl.Text = "00:00:00.00";
			this.timeLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.timeLbl.Click += new System.EventHandler(this.timeLbl_Click);
			// 
			// dqPnl
			// 
			this.dqPnl.BackColor = System.Drawing.Color.DimGray;
			this.dqPnl.Location = new System.Drawing.Point(435, 7);
			this.dqPnl.Name = "dqPnl";
			this.dqPnl.Size = new System.Drawing.Size(30, 30);
			this.dqPnl.TabIndex = 11;
			this.dqPnl.Paint += new System.Windows.Forms.PaintEventHandler(this.dqPnl_Paint);
			this.dqPnl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dqPnl_MouseClick);
			// 
			// emptyPnl
			// 
			this.emptyPnl.BackColor = System.Drawing.Color.DimGray;
			this.emptyPnl.Location = new System.Drawing.Point(343, 7);
			this.emptyPnl.Name = "emptyPnl";
			this.emptyPnl.Size = new System.Drawing.Size(30, 30);
			this.emptyPnl.TabIndex = 15;
			this.emptyPnl.Click += new System.EventHandler(this.emptyPnl_Click);
			this.emptyPnl.Paint += new System.Windows.Forms.PaintEventHandler(this.emptyPnl_Paint);
			// 
			// RaceDataLine
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.MediumTurquoise;
			this.Controls.Add(this.emptyPnl);
			this.Controls.Add(this.dqPnl);
			this.Controls.Add(this.timeLbl);
			this.Controls.Add(this.placeLbl);
			this.Controls.Add(this.laneLbl);
			this.DoubleBuffered = true;
			this.Name = "RaceDataLine";
			this.Size = new System.Drawing.Size(500, 45);
			this.ResumeLayout(false);

		} // end of InitializeComponent
		#endregion

		private System.Windows.Forms.Label laneLbl;
		private System.Windows.Forms.Label placeLbl;
		private System.Windows.Forms.Label timeLbl;
		private System.Windows.Forms.Panel dqPnl;
		private System.Windows.Forms.Panel emptyPnl;

	} // end of RaceDataLine

} // end of namespace
