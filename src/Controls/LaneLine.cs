namespace Dolphin50.Controls {
	using DataModels;
	using global::DolphinInterface;
	using Properties;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Timers;
	using System.Windows.Forms;

	/// <summary>
	/// Represents a single row in the <see cref="LiveWin"/> lane list.
	/// </summary>
	/// <seealso cref="UserControl" />
	public class LaneLine : UserControl {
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
		/// The splits display timer.
		/// </summary>
		public System.Timers.Timer splitDisplayTimer;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Occurs when the final time on a lane is updated.
		/// </summary>
		public event LaneFinalTimeUpdated laneFinalTimeUpdated;
		

		/// <summary>
		/// Initializes a new instance of the <see cref="LaneLine"/> class.
		/// </summary>
		/// <param name="lane">The lane.</param>
		public LaneLine(int lane) {
			// InitializeComponent must run first, because it creates the timer boxes and labels
			// wired up below.
			InitializeComponent();
			laneNumber = lane;

			// assign lane and timerletter to timerboxes, register event triggers
			timerABox.laneNumber = laneNumber;
			// Every event of every box goes to timer_event, which re-reads all three boxes. Which
			// box fired does not change the result.
			timerABox.timerLetter = TimerDesignation.TimerA;
			timerABox.timerStopped += new TimerStopped(timer_event);
			timerABox.timerSetEmpty += new TimerSetEmpty(timer_event);
			timerABox.timerRestarted += new TimerRestarted(timer_event);
			timerABox.timerReset += new TimerReset(timer_event);

			timerBBox.laneNumber = laneNumber;
			timerBBox.timerLetter = TimerDesignation.TimerB;
			timerBBox.timerStopped += new TimerStopped(timer_event);
			timerBBox.timerSetEmpty += new TimerSetEmpty(timer_event);
			timerBBox.timerRestarted += new TimerRestarted(timer_event);
			timerBBox.timerReset += new TimerReset(timer_event);
			

			timerCBox.laneNumber = laneNumber;
			timerCBox.timerLetter = TimerDesignation.TimerC;
			timerCBox.timerStopped += new TimerStopped(timer_event);
			timerCBox.timerSetEmpty += new TimerSetEmpty(timer_event);
			timerCBox.timerRestarted += new TimerRestarted(timer_event);
			timerCBox.timerReset += new TimerReset(timer_event);

			setLaneDisplayNumber();

			// One-shot 5-second timer (AutoReset false). Each Start produces a single Elapsed,
			// which blanks the row's display.
			splitDisplayTimer = new System.Timers.Timer(5000);
			splitDisplayTimer.Elapsed += new ElapsedEventHandler(splitDisplayTimer_Elapsed);
			splitDisplayTimer.AutoReset = false;
		} // end of constructor

		/// <summary>
		/// Sets the lane display number.
		/// </summary>
		public void setLaneDisplayNumber() {
			if (Globals.StartWithLaneZero) {
				laneLbl.Text = (laneNumber - 1).ToString();
			} else {
				laneLbl.Text = laneNumber.ToString();
			}
		} // end of setLaneDisplayNumber

		/// <summary>
		/// Adjusts the columns.
		/// </summary>
		public void adjustColumns() {
			// Adjust columns if needed
			if (Settings.showDqColumn && Settings.showEmptyColumn) {
				dqPnl.Visible = true;
				emptyPnl.Visible = true;
				// There are four fixed layouts, one per combination of the DQ and empty-lane
				// settings. The timer boxes spread wider as columns are hidden, and a hidden panel
				// keeps its old location.
				timerABox.Location = new Point(170, 0);
				timerBBox.Location = new Point(320, 0);
				timerCBox.Location = new Point(470, 0);
				timeLbl.Location = new Point(620, 0);
				emptyPnl.Location = new Point(777, 7);
				dqPnl.Location = new Point(855, 7);
			} else if (Settings.showDqColumn && !Settings.showEmptyColumn) {
				dqPnl.Visible = true;
				emptyPnl.Visible = false;
				timerABox.Location = new Point(180, 0);
				timerBBox.Location = new Point(350, 0);
				timerCBox.Location = new Point(520, 0);
				timeLbl.Location = new Point(690, 0);
				dqPnl.Location = new Point(855, 7);
			} else if (!Settings.showDqColumn && Settings.showEmptyColumn) {
				dqPnl.Visible = false;
				emptyPnl.Visible = true;
				timerABox.Location = new Point(175, 0);
				timerBBox.Location = new Point(340, 0);
				timerCBox.Location = new Point(505, 0);
				timeLbl.Location = new Point(670, 0);
				emptyPnl.Location = new Point(842, 7);
			} else {
				dqPnl.Visible = false;
				emptyPnl.Visible = false;
				timerABox.Location = new Point(202, 0);
				timerBBox.Location = new Point(395, 0);
				timerCBox.Location = new Point(587, 0);
				timeLbl.Location = new Point(780, 0);
			}
		} // end of adjustColumns

		/// <summary>
		/// Clears the place from the lane.
		/// </summary>
		public void clearPlace() {
			place = 0;
			placeLbl.Text = "";
		} // end of clearPlace

		/// <summary>
		/// Gets the lane final time.
		/// </summary>
		/// <param name="laneTime">The lane time.</param>
		public void getLaneTime(LaneTime laneTime) {
			// Get the current status of each timerbox
			TimerStatus aStatus = timerABox.getStatus();
			TimerStatus bStatus = timerBBox.getStatus();
			TimerStatus cStatus = timerCBox.getStatus();

			// A box qualifies here when it is active, not RUNNING, and has all splits in. Any
			// state other than RUNNING is accepted, whereas timer_event requires STOPPED.
			bool aGood = false;
			bool bGood = false;
			bool cGood = false;

			// check to see if timerbox is not stopped or if splits are not done
			if (aStatus.active && (aStatus.state != TimerState.RUNNING) && (aStatus.completeSplits)) {
				aGood = true;
			}
			if (bStatus.active && (bStatus.state != TimerState.RUNNING) && (bStatus.completeSplits)) {
				bGood = true;
			}
			if (cStatus.active && (cStatus.state != TimerState.RUNNING) && (cStatus.completeSplits)) {
				cGood = true;
			}

			// With no qualifying box, finalTime is 0 and no splits are added to laneTime.
			if (!aGood && !bGood && !cGood) {
				// no timerboxes contain a valid time to use
				laneTime.finalTime = 0;
				return;
			} 

			// add all of each timerbox's split times to the laneTime
			for (int s = 1; s <= Globals.currentNumberOfSplits; s++) {
				// Splits count from 1 in this loop but splitTimes is 0-based, so each qualifying
				// box must hold at least Globals.currentNumberOfSplits entries. A box that does
				// not qualify leaves its slot in SplitTime unset.
				SplitTime splitTime = new SplitTime();
				if (aGood) {
					splitTime.timerATime = timerABox.splitTimes[s - 1];
				}
				if (bGood) {
					splitTime.timerBTime = timerBBox.splitTimes[s - 1];
				}
				if (cGood) {
					splitTime.timerCTime = timerCBox.splitTimes[s - 1];
				}
				laneTime.addSplit(splitTime);
			}

			// calculate the final times for every split and overall
			laneTime.calcFinalTimes();
		} // end of getLaneTime

		/// <summary>
		/// Handles the timer_event event for all timer boxes in a lane.
		/// </summary>
		/// <param name="lane">The lane.</param>
		/// <param name="timerLetter">The timer letter.</param>
		private void timer_event(int lane, TimerDesignation timerLetter) {
			// Get the status of each timerbox
			TimerStatus aStatus = timerABox.getStatus();
			TimerStatus bStatus = timerBBox.getStatus();
			TimerStatus cStatus = timerCBox.getStatus();

			// Return out of the function if no timerboxes are active
			if (!aStatus.active && !bStatus.active && !cStatus.active) {
				// With no active box, the label, finalTime and listeners are all left untouched.
				return;
			} 

			// Return out of the function if any timebox is in a RUNNING state and not empty
			if (((aStatus.active && aStatus.state == TimerState.RUNNING && !aStatus.empty) || (bStatus.active && bStatus.state == TimerState.RUNNING && !bStatus.empty) || (cStatus.active && cStatus.state == TimerState.RUNNING && !cStatus.empty))) {
				// While any active, non-empty box is still running, the lane has no final time
				// yet. The label is blanked, finalTime becomes -1 and listeners are told.
				timeLbl.Text = "";
				finalTime = -1;
				laneFinalTimeUpdated.Invoke(laneNumber);
				return;
			} else {
				// check to see if timerbox is stopped and that splits are populated
				bool aGood = false;
				bool bGood = false;
				bool cGood = false;
				// Only active boxes that are STOPPED with complete splits count toward the final
				// time.
				if (aStatus.active && (aStatus.state == TimerState.STOPPED) && (aStatus.completeSplits)) {
					aGood = true;
				}
				if (bStatus.active && (bStatus.state == TimerState.STOPPED) && (bStatus.completeSplits)) {
					bGood = true;
				}
				if (cStatus.active && (cStatus.state == TimerState.STOPPED) && (cStatus.completeSplits)) {
					cGood = true;
				}

				// With no eligible box, the label and finalTime are cleared, and listeners are
				// still notified below.
				if ((!aGood) && (!bGood) && (!cGood)) {
					// no timerboxes are eligible to generate a time
					timeLbl.Text = "";
					finalTime = 0;
				} else if ((aGood) && (!bGood) && (!cGood)) {
					// only use the time of the A timer
					timeLbl.Text = Utils.convertTimeToString(aStatus.time, true);
					finalTime = aStatus.time;
				} else if ((!aGood) && (bGood) && (!cGood)) {
					// only use the time of the B timer
					timeLbl.Text = Utils.convertTimeToString(bStatus.time, true);
					finalTime = bStatus.time;
				} else if ((!aGood) && (!bGood) && (cGood)) {
					// only use the time of the C timer
					timeLbl.Text = Utils.convertTimeToString(cStatus.time, true);
					finalTime = cStatus.time;
				} else if ((aGood) && (bGood) && (!cGood)) {
					// use the average of the A and B timers
					int sum = aStatus.time + bStatus.time;
					// With two timers, the mean is rounded half up in whole hundredths. For
					// example, 61230 + 61235 = 122465, and (122465 + 1) / 2 = 61233 rather than
					// 61232.
					finalTime = (sum + 1) / 2; // + 1 for rounding
					timeLbl.Text = Utils.convertTimeToString(finalTime, true);
				} else if ((aGood) && (!bGood) && (cGood)) {
					// use the average of the A and C timers
					int sum = aStatus.time + cStatus.time;
					finalTime = (sum + 1) / 2; // + 1 for rounding
					timeLbl.Text = Utils.convertTimeToString(finalTime, true);
				} else if ((!aGood) && (bGood) && (cGood)) {
					// use the average of the B and C timers
					int sum = bStatus.time + cStatus.time;
					finalTime = (sum + 1) / 2; // + 1 for rounding
					timeLbl.Text = Utils.convertTimeToString(finalTime, true);
				} else if ((aStatus.time >= bStatus.time && aStatus.time <= cStatus.time) || (aStatus.time <= bStatus.time && aStatus.time >= cStatus.time)) {
					// use the middle time of A, B, and C timers
					timeLbl.Text = Utils.convertTimeToString(aStatus.time, true);
					// With three timers, the median is used. A is tested first, then B, inclusive
					// of equal times, so ties resolve to A, then B. For example, with A 60100, B
					// 60300 and C 60200, neither A nor B lies between the other two, so C is used.
					finalTime = aStatus.time;
				} else if ((bStatus.time >= aStatus.time && bStatus.time <= cStatus.time) || (bStatus.time <= aStatus.time && bStatus.time >= cStatus.time)) {
					// use the middle time of A, B, and C timers
					timeLbl.Text = Utils.convertTimeToString(bStatus.time, true);
					finalTime = bStatus.time;
				} else {
					// use the middle time of A, B, and C timers
					timeLbl.Text = Utils.convertTimeToString(cStatus.time, true);
					finalTime = cStatus.time;
				}
				// Raised for every outcome past the running check, including when no box was
				// eligible.
				laneFinalTimeUpdated.Invoke(laneNumber);
			}
		} // end of timer_event
		
		/// <summary>
		/// Handles the timer elapsed event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void splitDisplayTimer_Elapsed(object sender, EventArgs e) {
			// Invoke back onto the main thread so that we can display results
			this.Invoke(
				(MethodInvoker)delegate {
					// Leaves place at -1 and finalTime at 0 with all text blank, so a later
					// setFinalTime(0) keeps the time label blank.
					place = -1;
					finalTime = 0;
					placeLbl.Text = "";
					timerABox.clearText();
					timerBBox.clearText();
					timerCBox.clearText();
					timeLbl.Text = "";
				});
		} // end of splitDisplayTimer_Elapsed

		/// <summary>
		/// Clears all info from the lane.
		/// </summary>
		public void clearAll() {
			placeLbl.Text = "";
			place = 0;
			finalTime = 0;
			// Resets each box with clearBox, whereas the split-display timeout only calls
			// clearText.
			timerABox.clearBox();
			timerBBox.clearBox();
			timerCBox.clearBox();
			timeLbl.Text = "";
			dq = false;
			laneEmpty = false;
			Refresh();
		} // end of clearAll

		public void processTimeoutTimerTick() {
			// Forwards one tick to each box. Timer messages go only to the box of their own letter
			// through the three methods below.
			timerABox.displayTimerTick();
			timerBBox.displayTimerTick();
			timerCBox.displayTimerTick();
		} // end of processTimeoutTimerTick

		public void processTimerATime(TimerMessage message) {
			timerABox.processTimerMessage(message);
		} // end of processTimerATime

		public void processTimerBTime(TimerMessage message) {
			timerBBox.processTimerMessage(message);
		} // end of processTimerBTime

		public void processTimerCTime(TimerMessage message) {
			timerCBox.processTimerMessage(message);
		} // end of processTimerCTime

		/// <summary>
		/// Sets the final time.
		/// </summary>
		/// <param name="time">The time.</param>
		public void setFinalTime(int time) {
			// The change check skips redundant writes: after clearAll or the split timeout
			// (finalTime 0), setFinalTime(0) leaves the label blank.
			if (finalTime != time) {
				finalTime = time;
				timeLbl.Text = Utils.convertTimeToString(time, true);
			}
		} // end of setFinalTime

		/// <summary>
		/// Sets the place.
		/// </summary>
		/// <param name="newPlace">The new place.</param>
		public void setPlace(int newPlace) {
			if (newPlace != place) {
				place = newPlace;
				placeLbl.Text = Utils.getPlaceString(place);
			}
		} // end of setPlace

		/// <summary>
		/// Gets the final time.
		/// </summary>
		/// <returns></returns>
		public int getFinalTime() {
			return finalTime;
		} // end of getFinalTime

		/// <summary>
		/// Handles the Paint event of the dqPanel control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
		private void dqPnl_Paint(object sender, PaintEventArgs e) {
			// Draws a black square inside a 2-pixel DimGray border (2 + 26 + 2 = 30), then the
			// check icon over the full 30-pixel panel when marked.
			Graphics g = e.Graphics;
			SolidBrush b = new SolidBrush(Color.Black);
			g.FillRectangle(b, 2, 2, 26, 26);
			b.Dispose();
			if (dq) {
				Image image = Resources.check_icon;
				e.Graphics.DrawImage(image, 0, 0, 30, 30);
			}
		} // end of dqPnl_Paint

		/// <summary>
		/// Handles the MouseClick event of the dqPanel control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
		private void dqPnl_MouseClick(object sender, MouseEventArgs e) {
			// Repaints before notifying, so listeners see the mark already drawn.
			// laneFinalTimeUpdated must have a subscriber.
			dq = !dq;
			Refresh();
			laneFinalTimeUpdated.Invoke(laneNumber);
		} // end of dqPnl_MouseClick

		private void emptyPnl_Click(object sender, EventArgs e) {
			// Same order as the DQ toggle: flip, repaint, then notify.
			laneEmpty = !laneEmpty;
			Refresh();
			laneFinalTimeUpdated.Invoke(laneNumber);
		}

		private void emptyPnl_Paint(object sender, PaintEventArgs e) {
			Graphics g = e.Graphics;
			SolidBrush b = new SolidBrush(Color.Black);
			g.FillRectangle(b, 2, 2, 26, 26);
			b.Dispose();
			if (laneEmpty) {
				Image image = Resources.check_icon;
				e.Graphics.DrawImage(image, 0, 0, 30, 30);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">
		/// [<see langword="true" />] if managed resources should be disposed; otherwise, [<see langword="false" />].
		/// </param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			if (disposing) {
				splitDisplayTimer.Dispose();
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
			this.timerABox = new Dolphin50.Controls.TimerBox();
			this.timerBBox = new Dolphin50.Controls.TimerBox();
			this.timerCBox = new Dolphin50.Controls.TimerBox();
			this.dqPnl = new System.Windows.Forms.Panel();
			this.emptyPnl = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// laneLbl
			// 
			this.laneLbl.Font = Globals.font138Bold;
			this.laneLbl.ForeColor = System.Drawing.Color.White;
			this.laneLbl.Location = new System.Drawing.Point(0, 0);
			this.laneLbl.Name = "laneLbl";
			this.laneLbl.Size = new System.Drawing.Size(72, 45);
			this.laneLbl.TabIndex = 7;
			this.laneLbl.Text = "Lane";
			this.laneLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// placeLbl
			// 
			this.placeLbl.Font = Globals.font138Bold;
			this.placeLbl.ForeColor = System.Drawing.Color.White;
			this.placeLbl.Location = new System.Drawing.Point(72, 0);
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
			this.timeLbl.Location = new System.Drawing.Point(620, 2);
			this.timeLbl.Name = "timeLbl";
			this.timeLbl.Size = new System.Drawing.Size(120, 45);
			this.timeLbl.TabIndex = 10;
			this.timeLbl.Text = "00:00:00.00";
			this.timeLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// timerABox
			// 
			this.timerABox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.timerABox.ForeColor = System.Drawing.Color.White;
			this.timerABox.Location = new System.Drawing.Point(170, 1);
			this.timerABox.Name = "timerABox";
			this.timerABox.Size = new System.Drawing.Size(140, 43);
			this.timerABox.TabIndex = 12;
			// 
			// timerBBox
			// 
			this.timerBBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.timerBBox.ForeColor = System.Drawing.Color.White;
			this.timerBBox.Location = new System.Drawing.Point(320, 1);
			this.timerBBox.Name = "timerBBox";
			this.timerBBox.Size = new System.Drawing.Size(140, 43);
			this.timerBBox.TabIndex = 13;
			// 
			// timerCBox
			// 
			this.timerCBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.timerCBox.ForeColor = System.Drawing.Color.White;
			this.timerCBox.Location = new System.Drawing.Point(470, 1);
			this.timerCBox.Name = "timerCBox";
			this.timerCBox.Size = new System.Drawing.Size(140, 43);
			this.timerCBox.TabIndex = 14;
			// 
			// dqPnl
			// 
			this.dqPnl.BackColor = System.Drawing.Color.DimGray;
			this.dqPnl.Location = new System.Drawing.Point(855, 7);
			this.dqPnl.Name = "dqPnl";
			this.dqPnl.Size = new System.Drawing.Size(30, 30);
			this.dqPnl.TabIndex = 11;
			this.dqPnl.Paint += new System.Windows.Forms.PaintEventHandler(this.dqPnl_Paint);
			this.dqPnl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dqPnl_MouseClick);
			// 
			// emptyPnl
			// 
			this.emptyPnl.BackColor = System.Drawing.Color.DimGray;
			this.emptyPnl.Location = new System.Drawing.Point(777, 7);
			this.emptyPnl.Name = "emptyPnl";
			this.emptyPnl.Size = new System.Drawing.Size(30, 30);
			this.emptyPnl.TabIndex = 15;
			this.emptyPnl.Click += new System.EventHandler(this.emptyPnl_Click);
			this.emptyPnl.Paint += new System.Windows.Forms.PaintEventHandler(this.emptyPnl_Paint);
			// 
			// LaneLine
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.MediumTurquoise;
			this.Controls.Add(this.emptyPnl);
			this.Controls.Add(this.timerCBox);
			this.Controls.Add(this.timerBBox);
			this.Controls.Add(this.timerABox);
			this.Controls.Add(this.dqPnl);
			this.Controls.Add(this.timeLbl);
			this.Controls.Add(this.placeLbl);
			this.Controls.Add(this.laneLbl);
			this.Name = "LaneLine";
			this.Size = new System.Drawing.Size(900, 45);
			this.ResumeLayout(false);

		} // end of InitializeComponent

        #endregion

		private System.Windows.Forms.Label laneLbl;
		private System.Windows.Forms.Label placeLbl;
		private TimerBox timerABox;
		private TimerBox timerBBox;
		private TimerBox timerCBox;
		private System.Windows.Forms.Label timeLbl;
		private System.Windows.Forms.Panel dqPnl;
		private System.Windows.Forms.Panel emptyPnl;

    } // end of LaneLine

} // end of namespace
