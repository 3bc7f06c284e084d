/*
 * A Windows Forms panel that shows signal and battery readings for one starter unit and three
 * banks (A, B, C) of ten lane timers each, each device drawn by its own LevelControl. Callers push
 * readings in through setStarterLevel and setSignalAndBatteryLevel, which write battLevel and
 * level onto the matching control. isBatteryLow later reads those same battLevel values back.
 * updateLaneNumbers relabels the thirty lane controls from Globals.StartWithLaneZero; the
 * constructor runs it once, so callers must call it again if that setting changes. The program
 * button opens a device-programming dialog and then ends the process.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Dolphin50.Controls
{
	public class SignalsWin : UserControl
	{
		System.ComponentModel.IContainer components;

		/// <summary>
		/// Each bank box holds ten lane controls spaced 40 pixels apart, slot 1 at the top (y 45)
		/// down to slot 10 (y 405).
		/// </summary>
		GroupBox aTimersGB;
		GroupBox bTimersGB;
		GroupBox cTimersGB;
		GroupBox starterGB;
		/// <summary>
		/// The only control inside starterGB, centred vertically in that box.
		/// </summary>
		LevelControl starterLC;
		/// <summary>
		/// Field names carry the bank letter and a slot from 1 to 10; that slot is what
		/// setSignalAndBatteryLevel's lane argument selects, not the displayed label, which may
		/// start at 0.
		/// </summary>
		LevelControl tA10LC;
		LevelControl tA9LC;
		LevelControl tA8LC;
		LevelControl tA7LC;
		LevelControl tA6LC;
		LevelControl tA5LC;
		LevelControl tA4LC;
		LevelControl tA3LC;
		LevelControl tA2LC;
		LevelControl tA1LC;
		LevelControl tB10LC;
		LevelControl tB9LC;
		LevelControl tB8LC;
		LevelControl tB7LC;
		LevelControl tB6LC;
		LevelControl tB5LC;
		LevelControl tB4LC;
		LevelControl tB3LC;
		LevelControl tB2LC;
		LevelControl tB1LC;
		LevelControl tC10LC;
		LevelControl tC9LC;
		LevelControl tC8LC;
		LevelControl tC7LC;
		LevelControl tC6LC;
		LevelControl tC5LC;
		LevelControl tC4LC;
		LevelControl tC3LC;
		LevelControl tC2LC;
		LevelControl tC1LC;
		ActionButton programBtn;

		public SignalsWin()
		{
			// Must run first, because the lines below dereference the controls it creates.
			InitializeComponent();
			programBtn.buttonText = "Program Devices";
			starterLC.setName("Starter");
			updateLaneNumbers();
		}

		/// <summary>
		/// Slot n is labelled "Lane n-1" when lanes count from zero, otherwise "Lane n"; for
		/// example tA10LC shows "Lane 9" or "Lane 10". Only the text changes, so callers still
		/// address lanes by slot.
		/// </summary>
		public void updateLaneNumbers()
		{
			if (Globals.StartWithLaneZero)
			{
				tA1LC.setName("Lane 0");
				tA2LC.setName("Lane 1");
				tA3LC.setName("Lane 2");
				tA4LC.setName("Lane 3");
				tA5LC.setName("Lane 4");
				tA6LC.setName("Lane 5");
				tA7LC.setName("Lane 6");
				tA8LC.setName("Lane 7");
				tA9LC.setName("Lane 8");
				tA10LC.setName("Lane 9");

				tB1LC.setName("Lane 0");
				tB2LC.setName("Lane 1");
				tB3LC.setName("Lane 2");
				tB4LC.setName("Lane 3");
				tB5LC.setName("Lane 4");
				tB6LC.setName("Lane 5");
				tB7LC.setName("Lane 6");
				tB8LC.setName("Lane 7");
				tB9LC.setName("Lane 8");
				tB10LC.setName("Lane 9");

				tC1LC.setName("Lane 0");
				tC2LC.setName("Lane 1");
				tC3LC.setName("Lane 2");
				tC4LC.setName("Lane 3");
				tC5LC.setName("Lane 4");
				tC6LC.setName("Lane 5");
				tC7LC.setName("Lane 6");
				tC8LC.setName("Lane 7");
				tC9LC.setName("Lane 8");
				tC10LC.setName("Lane 9");
			}
			else
			{
				tA1LC.setName("Lane 1");
				tA2LC.setName("Lane 2");
				tA3LC.setName("Lane 3");
				tA4LC.setName("Lane 4");
				tA5LC.setName("Lane 5");
				tA6LC.setName("Lane 6");
				tA7LC.setName("Lane 7");
				tA8LC.setName("Lane 8");
				tA9LC.setName("Lane 9");
				tA10LC.setName("Lane 10");

				tB1LC.setName("Lane 1");
				tB2LC.setName("Lane 2");
				tB3LC.setName("Lane 3");
				tB4LC.setName("Lane 4");
				tB5LC.setName("Lane 5");
				tB6LC.setName("Lane 6");
				tB7LC.setName("Lane 7");
				tB8LC.setName("Lane 8");
				tB9LC.setName("Lane 9");
				tB10LC.setName("Lane 10");

				tC1LC.setName("Lane 1");
				tC2LC.setName("Lane 2");
				tC3LC.setName("Lane 3");
				tC4LC.setName("Lane 4");
				tC5LC.setName("Lane 5");
				tC6LC.setName("Lane 6");
				tC7LC.setName("Lane 7");
				tC8LC.setName("Lane 8");
				tC9LC.setName("Lane 9");
				tC10LC.setName("Lane 10");
			}
		}

		/// <summary>
		/// Checks the starter, then banks A, B and C in slot order, and returns on the first
		/// battLevel from 1 to 24. For example 24 gives true, and 25 or 0 give false. A level of 0
		/// never counts as low, and both setters force battery to 0 when signal is 0, so a device
		/// with no signal is never reported.
		/// </summary>
		public bool isBatteryLow()
		{
			if (starterLC.battLevel > 0 && starterLC.battLevel < 25)
				return true;

			if (tA1LC.battLevel > 0 && tA1LC.battLevel < 25)
				return true;
			if (tA2LC.battLevel > 0 && tA2LC.battLevel < 25)
				return true;
			if (tA3LC.battLevel > 0 && tA3LC.battLevel < 25)
				return true;
			if (tA4LC.battLevel > 0 && tA4LC.battLevel < 25)
				return true;
			if (tA5LC.battLevel > 0 && tA5LC.battLevel < 25)
				return true;
			if (tA6LC.battLevel > 0 && tA6LC.battLevel < 25)
				return true;
			if (tA7LC.battLevel > 0 && tA7LC.battLevel < 25)
				return true;
			if (tA8LC.battLevel > 0 && tA8LC.battLevel < 25)
				return true;
			if (tA9LC.battLevel > 0 && tA9LC.battLevel < 25)
				return true;
			if (tA10LC.battLevel > 0 && tA10LC.battLevel < 25)
				return true;

			if (tB1LC.battLevel > 0 && tB1LC.battLevel < 25)
				return true;
			if (tB2LC.battLevel > 0 && tB2LC.battLevel < 25)
				return true;
			if (tB3LC.battLevel > 0 && tB3LC.battLevel < 25)
				return true;
			if (tB4LC.battLevel > 0 && tB4LC.battLevel < 25)
				return true;
			if (tB5LC.battLevel > 0 && tB5LC.battLevel < 25)
				return true;
			if (tB6LC.battLevel > 0 && tB6LC.battLevel < 25)
				return true;
			if (tB7LC.battLevel > 0 && tB7LC.battLevel < 25)
				return true;
			if (tB8LC.battLevel > 0 && tB8LC.battLevel < 25)
				return true;
			if (tB9LC.battLevel > 0 && tB9LC.battLevel < 25)
				return true;
			if (tB10LC.battLevel > 0 && tB10LC.battLevel < 25)
				return true;

			if (tC1LC.battLevel > 0 && tC1LC.battLevel < 25)
				return true;
			if (tC2LC.battLevel > 0 && tC2LC.battLevel < 25)
				return true;
			if (tC3LC.battLevel > 0 && tC3LC.battLevel < 25)
				return true;
			if (tC4LC.battLevel > 0 && tC4LC.battLevel < 25)
				return true;
			if (tC5LC.battLevel > 0 && tC5LC.battLevel < 25)
				return true;
			if (tC6LC.battLevel > 0 && tC6LC.battLevel < 25)
				return true;
			if (tC7LC.battLevel > 0 && tC7LC.battLevel < 25)
				return true;
			if (tC8LC.battLevel > 0 && tC8LC.battLevel < 25)
				return true;
			if (tC9LC.battLevel > 0 && tC9LC.battLevel < 25)
				return true;
			if (tC10LC.battLevel > 0 && tC10LC.battLevel < 25)
				return true;

			return false;
		}

		/// <summary>
		/// Writes battLevel before level, the same order setSignalAndBatteryLevel uses.
		/// </summary>
		public void setStarterLevel(int signalLevel, int batteryLevel)
		{
			// A zero signal discards the reported battery value so the gauge and isBatteryLow
			// treat the device as absent.
			if (signalLevel == 0)
				batteryLevel = 0;
			starterLC.battLevel = batteryLevel;
			starterLC.level = signalLevel;
		}

		/// <summary>
		/// The designation picks the bank and lane 1 to 10 picks the slot; any other lane leaves
		/// every control unchanged. Example: TimerB, lane 3, signal 0, battery 80 sets tB3LC to
		/// battLevel 0 and level 0.
		/// </summary>
		public void setSignalAndBatteryLevel(TimerDesignation timerLetter, int lane, int signalLevel, int batteryLevel)
		{
			if (signalLevel == 0)
				batteryLevel = 0;
			if (timerLetter == TimerDesignation.TimerA)
			{
				switch (lane)
				{
					case 1:
						tA1LC.battLevel = batteryLevel;
						tA1LC.level = signalLevel;
						break;
					case 2:
						tA2LC.battLevel = batteryLevel;
						tA2LC.level = signalLevel;
						break;
					case 3:
						tA3LC.battLevel = batteryLevel;
						tA3LC.level = signalLevel;
						break;
					case 4:
						tA4LC.battLevel = batteryLevel;
						tA4LC.level = signalLevel;
						break;
					case 5:
						tA5LC.battLevel = batteryLevel;
						tA5LC.level = signalLevel;
						break;
					case 6:
						tA6LC.battLevel = batteryLevel;
						tA6LC.level = signalLevel;
						break;
					case 7:
						tA7LC.battLevel = batteryLevel;
						tA7LC.level = signalLevel;
						break;
					case 8:
						tA8LC.battLevel = batteryLevel;
						tA8LC.level = signalLevel;
						break;
					case 9:
						tA9LC.battLevel = batteryLevel;
						tA9LC.level = signalLevel;
						break;
					case 10:
						tA10LC.battLevel = batteryLevel;
						tA10LC.level = signalLevel;
						break;
				}
			}
			// Separate ifs rather than else-if; each compares against a different designation, so
			// one call updates at most one control.
			if (timerLetter == TimerDesignation.TimerB)
			{
				switch (lane)
				{
					case 1:
						tB1LC.battLevel = batteryLevel;
						tB1LC.level = signalLevel;
						break;
					case 2:
						tB2LC.battLevel = batteryLevel;
						tB2LC.level = signalLevel;
						break;
					case 3:
						tB3LC.battLevel = batteryLevel;
						tB3LC.level = signalLevel;
						break;
					case 4:
						tB4LC.battLevel = batteryLevel;
						tB4LC.level = signalLevel;
						break;
					case 5:
						tB5LC.battLevel = batteryLevel;
						tB5LC.level = signalLevel;
						break;
					case 6:
						tB6LC.battLevel = batteryLevel;
						tB6LC.level = signalLevel;
						break;
					case 7:
						tB7LC.battLevel = batteryLevel;
						tB7LC.level = signalLevel;
						break;
					case 8:
						tB8LC.battLevel = batteryLevel;
						tB8LC.level = signalLevel;
						break;
					case 9:
						tB9LC.battLevel = batteryLevel;
						tB9LC.level = signalLevel;
						break;
					case 10:
						tB10LC.battLevel = batteryLevel;
						tB10LC.level = signalLevel;
						break;
				}
			}
			if (timerLetter == TimerDesignation.TimerC)
			{
				switch (lane)
				{
					case 1:
						tC1LC.battLevel = batteryLevel;
						tC1LC.level = signalLevel;
						break;
					case 2:
						tC2LC.battLevel = batteryLevel;
						tC2LC.level = signalLevel;
						break;
					case 3:
						tC3LC.battLevel = batteryLevel;
						tC3LC.level = signalLevel;
						break;
					case 4:
						tC4LC.battLevel = batteryLevel;
						tC4LC.level = signalLevel;
						break;
					case 5:
						tC5LC.battLevel = batteryLevel;
						tC5LC.level = signalLevel;
						break;
					case 6:
						tC6LC.battLevel = batteryLevel;
						tC6LC.level = signalLevel;
						break;
					case 7:
						tC7LC.battLevel = batteryLevel;
						tC7LC.level = signalLevel;
						break;
					case 8:
						tC8LC.battLevel = batteryLevel;
						tC8LC.level = signalLevel;
						break;
					case 9:
						tC9LC.battLevel = batteryLevel;
						tC9LC.level = signalLevel;
						break;
					case 10:
						tC10LC.battLevel = batteryLevel;
						tC10LC.level = signalLevel;
						break;
				}
			}
		}

		/// <summary>
		/// The dialog is modal, so disposal waits until it closes. Environment.Exit(0) then ends
		/// the whole process whatever happened in the dialog, so nothing after this handler runs.
		/// </summary>
		private void programBtn_Click(object sender, EventArgs e)
		{
			Dialogs.DeviceProgrammerDlg dlg = new Dialogs.DeviceProgrammerDlg();
			dlg.ShowDialog();
			dlg.Dispose();
			Environment.Exit(0);
		}

		/// <summary>
		/// Disposes the component container when there is one; the child controls in Controls are
		/// released by base.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Places the starter box at x 20 and banks A, B and C at x 240, 460 and 680. Lane tab
		/// indexes run 1 to 30 in bank-then-slot order. Layout is suspended on every box and the
		/// panel until all children are added, then resumed without a forced layout pass.
		/// </summary>
		void InitializeComponent()
		{
			this.aTimersGB = new System.Windows.Forms.GroupBox();
			this.tA10LC = new Dolphin50.Controls.LevelControl();
			this.tA9LC = new Dolphin50.Controls.LevelControl();
			this.tA8LC = new Dolphin50.Controls.LevelControl();
			this.tA7LC = new Dolphin50.Controls.LevelControl();
			this.tA6LC = new Dolphin50.Controls.LevelControl();
			this.tA5LC = new Dolphin50.Controls.LevelControl();
			this.tA4LC = new Dolphin50.Controls.LevelControl();
			this.tA3LC = new Dolphin50.Controls.LevelControl();
			this.tA2LC = new Dolphin50.Controls.LevelControl();
			this.tA1LC = new Dolphin50.Controls.LevelControl();
			this.bTimersGB = new System.Windows.Forms.GroupBox();
			this.tB10LC = new Dolphin50.Controls.LevelControl();
			this.tB9LC = new Dolphin50.Controls.LevelControl();
			this.tB8LC = new Dolphin50.Controls.LevelControl();
			this.tB7LC = new Dolphin50.Controls.LevelControl();
			this.tB6LC = new Dolphin50.Controls.LevelControl();
			this.tB5LC = new Dolphin50.Controls.LevelControl();
			this.tB4LC = new Dolphin50.Controls.LevelControl();
			this.tB3LC = new Dolphin50.Controls.LevelControl();
			this.tB2LC = new Dolphin50.Controls.LevelControl();
			this.tB1LC = new Dolphin50.Controls.LevelControl();
			this.cTimersGB = new System.Windows.Forms.GroupBox();
			this.tC10LC = new Dolphin50.Controls.LevelControl();
			this.tC9LC = new Dolphin50.Controls.LevelControl();
			this.tC8LC = new Dolphin50.Controls.LevelControl();
			this.tC7LC = new Dolphin50.Controls.LevelControl();
			this.tC6LC = new Dolphin50.Controls.LevelControl();
			this.tC5LC = new Dolphin50.Controls.LevelControl();
			this.tC4LC = new Dolphin50.Controls.LevelControl();
			this.tC3LC = new Dolphin50.Controls.LevelControl();
			this.tC2LC = new Dolphin50.Controls.LevelControl();
			this.tC1LC = new Dolphin50.Controls.LevelControl();
			this.starterGB = new System.Windows.Forms.GroupBox();
			this.starterLC = new Dolphin50.Controls.LevelControl();
			this.programBtn = new ActionButton();
			this.aTimersGB.SuspendLayout();
			this.bTimersGB.SuspendLayout();
			this.cTimersGB.SuspendLayout();
			this.starterGB.SuspendLayout();
			this.SuspendLayout();
			// 
			// aTimersGB
			// 
			this.aTimersGB.Controls.Add(tA10LC);
			this.aTimersGB.Controls.Add(tA9LC);
			this.aTimersGB.Controls.Add(tA8LC);
			this.aTimersGB.Controls.Add(tA7LC);
			this.aTimersGB.Controls.Add(tA6LC);
			this.aTimersGB.Controls.Add(tA5LC);
			this.aTimersGB.Controls.Add(tA4LC);
			this.aTimersGB.Controls.Add(tA3LC);
			this.aTimersGB.Controls.Add(tA2LC);
			this.aTimersGB.Controls.Add(tA1LC);
			this.aTimersGB.Font = global::Dolphin50.Globals.font12Reg;
			this.aTimersGB.ForeColor = System.Drawing.Color.White;
			this.aTimersGB.Location = new System.Drawing.Point(240, 19);
			this.aTimersGB.Name = "aTimersGB";
			this.aTimersGB.Size = new System.Drawing.Size(202, 460);
			this.aTimersGB.TabIndex = 11;
			this.aTimersGB.TabStop = false;
			this.aTimersGB.Text = "A Timers";
			// 
			// tA10LC
			// 
			this.tA10LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tA10LC.battLevel = 0;
			this.tA10LC.level = 0;
			this.tA10LC.Location = new System.Drawing.Point(2, 405);
			this.tA10LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tA10LC.name = null;
			this.tA10LC.Name = "tA10LC";
			this.tA10LC.Size = new System.Drawing.Size(198, 33);
			this.tA10LC.TabIndex = 10;
			// 
			// tA9LC
			// 
			this.tA9LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tA9LC.battLevel = 0;
			this.tA9LC.level = 0;
			this.tA9LC.Location = new System.Drawing.Point(2, 365);
			this.tA9LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tA9LC.name = null;
			this.tA9LC.Name = "tA9LC";
			this.tA9LC.Size = new System.Drawing.Size(198, 33);
			this.tA9LC.TabIndex = 9;
			// 
			// tA8LC
			// 
			this.tA8LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tA8LC.battLevel = 0;
			this.tA8LC.level = 0;
			this.tA8LC.Location = new System.Drawing.Point(2, 325);
			this.tA8LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tA8LC.name = null;
			this.tA8LC.Name = "tA8LC";
			this.tA8LC.Size = new System.Drawing.Size(198, 33);
			this.tA8LC.TabIndex = 8;
			// 
			// tA7LC
			// 
			this.tA7LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tA7LC.battLevel = 0;
			this.tA7LC.level = 0;
			this.tA7LC.Location = new System.Drawing.Point(2, 285);
			this.tA7LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tA7LC.name = null;
			this.tA7LC.Name = "tA7LC";
			this.tA7LC.Size = new System.Drawing.Size(198, 33);
			this.tA7LC.TabIndex = 7;
			// 
			// tA6LC
			// 
			this.tA6LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tA6LC.battLevel = 0;
			this.tA6LC.level = 0;
			this.tA6LC.Location = new System.Drawing.Point(2, 245);
			this.tA6LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tA6LC.name = null;
			this.tA6LC.Name = "tA6LC";
			this.tA6LC.Size = new System.Drawing.Size(198, 33);
			this.tA6LC.TabIndex = 6;
			// 
			// tA5LC
			// 
			this.tA5LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tA5LC.battLevel = 0;
			this.tA5LC.level = 0;
			this.tA5LC.Location = new System.Drawing.Point(2, 205);
			this.tA5LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tA5LC.name = null;
			this.tA5LC.Name = "tA5LC";
			this.tA5LC.Size = new System.Drawing.Size(198, 33);
			this.tA5LC.TabIndex = 5;
			// 
			// tA4LC
			// 
			this.tA4LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tA4LC.battLevel = 0;
			this.tA4LC.level = 0;
			this.tA4LC.Location = new System.Drawing.Point(2, 165);
			this.tA4LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tA4LC.name = null;
			this.tA4LC.Name = "tA4LC";
			this.tA4LC.Size = new System.Drawing.Size(198, 33);
			this.tA4LC.TabIndex = 4;
			// 
			// tA3LC
			// 
			this.tA3LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tA3LC.battLevel = 0;
			this.tA3LC.level = 0;
			this.tA3LC.Location = new System.Drawing.Point(2, 125);
			this.tA3LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tA3LC.name = null;
			this.tA3LC.Name = "tA3LC";
			this.tA3LC.Size = new System.Drawing.Size(198, 33);
			this.tA3LC.TabIndex = 3;
			// 
			// tA2LC
			// 
			this.tA2LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tA2LC.battLevel = 0;
			this.tA2LC.level = 0;
			this.tA2LC.Location = new System.Drawing.Point(2, 85);
			this.tA2LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tA2LC.name = null;
			this.tA2LC.Name = "tA2LC";
			this.tA2LC.Size = new System.Drawing.Size(198, 33);
			this.tA2LC.TabIndex = 2;
			// 
			// tA1LC
			// 
			this.tA1LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tA1LC.battLevel = 0;
			this.tA1LC.level = 0;
			this.tA1LC.Location = new System.Drawing.Point(2, 45);
			this.tA1LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tA1LC.name = null;
			this.tA1LC.Name = "tA1LC";
			this.tA1LC.Size = new System.Drawing.Size(198, 33);
			this.tA1LC.TabIndex = 1;
			// 
			// bTimersGB
			// 
			this.bTimersGB.Controls.Add(tB10LC);
			this.bTimersGB.Controls.Add(tB9LC);
			this.bTimersGB.Controls.Add(tB8LC);
			this.bTimersGB.Controls.Add(tB7LC);
			this.bTimersGB.Controls.Add(tB6LC);
			this.bTimersGB.Controls.Add(tB5LC);
			this.bTimersGB.Controls.Add(tB4LC);
			this.bTimersGB.Controls.Add(tB3LC);
			this.bTimersGB.Controls.Add(tB2LC);
			this.bTimersGB.Controls.Add(tB1LC);
			this.bTimersGB.Font = global::Dolphin50.Globals.font12Reg;
			this.bTimersGB.ForeColor = System.Drawing.Color.White;
			this.bTimersGB.Location = new System.Drawing.Point(460, 20);
			this.bTimersGB.Name = "bTimersGB";
			this.bTimersGB.Size = new System.Drawing.Size(202, 460);
			this.bTimersGB.TabIndex = 12;
			this.bTimersGB.TabStop = false;
			this.bTimersGB.Text = "B Timers";
			// 
			// tB10LC
			// 
			this.tB10LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tB10LC.battLevel = 0;
			this.tB10LC.level = 0;
			this.tB10LC.Location = new System.Drawing.Point(2, 405);
			this.tB10LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tB10LC.name = null;
			this.tB10LC.Name = "tB10LC";
			this.tB10LC.Size = new System.Drawing.Size(198, 33);
			this.tB10LC.TabIndex = 20;
			// 
			// tB9LC
			// 
			this.tB9LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tB9LC.battLevel = 0;
			this.tB9LC.level = 0;
			this.tB9LC.Location = new System.Drawing.Point(2, 365);
			this.tB9LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tB9LC.name = null;
			this.tB9LC.Name = "tB9LC";
			this.tB9LC.Size = new System.Drawing.Size(198, 33);
			this.tB9LC.TabIndex = 19;
			// 
			// tB8LC
			// 
			this.tB8LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tB8LC.battLevel = 0;
			this.tB8LC.level = 0;
			this.tB8LC.Location = new System.Drawing.Point(2, 325);
			this.tB8LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tB8LC.name = null;
			this.tB8LC.Name = "tB8LC";
			this.tB8LC.Size = new System.Drawing.Size(198, 33);
			this.tB8LC.TabIndex = 18;
			// 
			// tB7LC
			// 
			this.tB7LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tB7LC.battLevel = 0;
			this.tB7LC.level = 0;
			this.tB7LC.Location = new System.Drawing.Point(2, 285);
			this.tB7LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tB7LC.name = null;
			this.tB7LC.Name = "tB7LC";
			this.tB7LC.Size = new System.Drawing.Size(198, 33);
			this.tB7LC.TabIndex = 17;
			// 
			// tB6LC
			// 
			this.tB6LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tB6LC.battLevel = 0;
			this.tB6LC.level = 0;
			this.tB6LC.Location = new System.Drawing.Point(2, 245);
			this.tB6LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tB6LC.name = null;
			this.tB6LC.Name = "tB6LC";
			this.tB6LC.Size = new System.Drawing.Size(198, 33);
			this.tB6LC.TabIndex = 16;
			// 
			// tB5LC
			// 
			this.tB5LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tB5LC.battLevel = 0;
			this.tB5LC.level = 0;
			this.tB5LC.Location = new System.Drawing.Point(2, 205);
			this.tB5LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tB5LC.name = null;
			this.tB5LC.Name = "tB5LC";
			this.tB5LC.Size = new System.Drawing.Size(198, 33);
			this.tB5LC.TabIndex = 15;
			// 
			// tB4LC
			// 
			this.tB4LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tB4LC.battLevel = 0;
			this.tB4LC.level = 0;
			this.tB4LC.Location = new System.Drawing.Point(2, 165);
			this.tB4LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tB4LC.name = null;
			this.tB4LC.Name = "tB4LC";
			this.tB4LC.Size = new System.Drawing.Size(198, 33);
			this.tB4LC.TabIndex = 14;
			// 
			// tB3LC
			// 
			this.tB3LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tB3LC.battLevel = 0;
			this.tB3LC.level = 0;
			this.tB3LC.Location = new System.Drawing.Point(2, 125);
			this.tB3LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tB3LC.name = null;
			this.tB3LC.Name = "tB3LC";
			this.tB3LC.Size = new System.Drawing.Size(198, 33);
			this.tB3LC.TabIndex = 13;
			// 
			// tB2LC
			// 
			this.tB2LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tB2LC.battLevel = 0;
			this.tB2LC.level = 0;
			this.tB2LC.Location = new System.Drawing.Point(2, 85);
			this.tB2LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tB2LC.name = null;
			this.tB2LC.Name = "tB2LC";
			this.tB2LC.Size = new System.Drawing.Size(198, 33);
			this.tB2LC.TabIndex = 12;
			// 
			// tB1LC
			// 
			this.tB1LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tB1LC.battLevel = 0;
			this.tB1LC.level = 0;
			this.tB1LC.Location = new System.Drawing.Point(2, 45);
			this.tB1LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tB1LC.name = null;
			this.tB1LC.Name = "tB1LC";
			this.tB1LC.Size = new System.Drawing.Size(198, 33);
			this.tB1LC.TabIndex = 11;
			// 
			// cTimersGB
			// 
			this.cTimersGB.Controls.Add(tC10LC);
			this.cTimersGB.Controls.Add(tC9LC);
			this.cTimersGB.Controls.Add(tC8LC);
			this.cTimersGB.Controls.Add(tC7LC);
			this.cTimersGB.Controls.Add(tC6LC);
			this.cTimersGB.Controls.Add(tC5LC);
			this.cTimersGB.Controls.Add(tC4LC);
			this.cTimersGB.Controls.Add(tC3LC);
			this.cTimersGB.Controls.Add(tC2LC);
			this.cTimersGB.Controls.Add(tC1LC);
			this.cTimersGB.Font = global::Dolphin50.Globals.font12Reg;
			this.cTimersGB.ForeColor = System.Drawing.Color.White;
			this.cTimersGB.Location = new System.Drawing.Point(680, 20);
			this.cTimersGB.Name = "cTimersGB";
			this.cTimersGB.Size = new System.Drawing.Size(202, 460);
			this.cTimersGB.TabIndex = 13;
			this.cTimersGB.TabStop = false;
			this.cTimersGB.Text = "C Timers";
			// 
			// tC10LC
			// 
			this.tC10LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tC10LC.battLevel = 0;
			this.tC10LC.level = 0;
			this.tC10LC.Location = new System.Drawing.Point(2, 405);
			this.tC10LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tC10LC.name = null;
			this.tC10LC.Name = "tC10LC";
			this.tC10LC.Size = new System.Drawing.Size(198, 33);
			this.tC10LC.TabIndex = 30;
			// 
			// tC9LC
			// 
			this.tC9LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tC9LC.battLevel = 0;
			this.tC9LC.level = 0;
			this.tC9LC.Location = new System.Drawing.Point(2, 365);
			this.tC9LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tC9LC.name = null;
			this.tC9LC.Name = "tC9LC";
			this.tC9LC.Size = new System.Drawing.Size(198, 33);
			this.tC9LC.TabIndex = 29;
			// 
			// tC8LC
			// 
			this.tC8LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tC8LC.battLevel = 0;
			this.tC8LC.level = 0;
			this.tC8LC.Location = new System.Drawing.Point(2, 325);
			this.tC8LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tC8LC.name = null;
			this.tC8LC.Name = "tC8LC";
			this.tC8LC.Size = new System.Drawing.Size(198, 33);
			this.tC8LC.TabIndex = 28;
			// 
			// tC7LC
			// 
			this.tC7LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tC7LC.battLevel = 0;
			this.tC7LC.level = 0;
			this.tC7LC.Location = new System.Drawing.Point(2, 285);
			this.tC7LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tC7LC.name = null;
			this.tC7LC.Name = "tC7LC";
			this.tC7LC.Size = new System.Drawing.Size(198, 33);
			this.tC7LC.TabIndex = 27;
			// 
			// tC6LC
			// 
			this.tC6LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tC6LC.battLevel = 0;
			this.tC6LC.level = 0;
			this.tC6LC.Location = new System.Drawing.Point(2, 245);
			this.tC6LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tC6LC.name = null;
			this.tC6LC.Name = "tC6LC";
			this.tC6LC.Size = new System.Drawing.Size(198, 33);
			this.tC6LC.TabIndex = 26;
			// 
			// tC5LC
			// 
			this.tC5LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tC5LC.battLevel = 0;
			this.tC5LC.level = 0;
			this.tC5LC.Location = new System.Drawing.Point(2, 205);
			this.tC5LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tC5LC.name = null;
			this.tC5LC.Name = "tC5LC";
			this.tC5LC.Size = new System.Drawing.Size(198, 33);
			this.tC5LC.TabIndex = 25;
			// 
			// tC4LC
			// 
			this.tC4LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tC4LC.battLevel = 0;
			this.tC4LC.level = 0;
			this.tC4LC.Location = new System.Drawing.Point(2, 165);
			this.tC4LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tC4LC.name = null;
			this.tC4LC.Name = "tC4LC";
			this.tC4LC.Size = new System.Drawing.Size(198, 33);
			this.tC4LC.TabIndex = 24;
			// 
			// tC3LC
			// 
			this.tC3LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tC3LC.battLevel = 0;
			this.tC3LC.level = 0;
			this.tC3LC.Location = new System.Drawing.Point(2, 125);
			this.tC3LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tC3LC.name = null;
			this.tC3LC.Name = "tC3LC";
			this.tC3LC.Size = new System.Drawing.Size(198, 33);
			this.tC3LC.TabIndex = 23;
			// 
			// tC2LC
			// 
			this.tC2LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tC2LC.battLevel = 0;
			this.tC2LC.level = 0;
			this.tC2LC.Location = new System.Drawing.Point(2, 85);
			this.tC2LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tC2LC.name = null;
			this.tC2LC.Name = "tC2LC";
			this.tC2LC.Size = new System.Drawing.Size(198, 33);
			this.tC2LC.TabIndex = 22;
			// 
			// tC1LC
			// 
			this.tC1LC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.tC1LC.battLevel = 0;
			this.tC1LC.level = 0;
			this.tC1LC.Location = new System.Drawing.Point(2, 45);
			this.tC1LC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tC1LC.name = null;
			this.tC1LC.Name = "tC1LC";
			this.tC1LC.Size = new System.Drawing.Size(198, 33);
			this.tC1LC.TabIndex = 21;
			// 
			// starterGB
			// 
			this.starterGB.Controls.Add(this.starterLC);
			this.starterGB.Font = global::Dolphin50.Globals.font12Reg;
			this.starterGB.ForeColor = System.Drawing.Color.White;
			this.starterGB.Location = new System.Drawing.Point(20, 20);
			this.starterGB.Name = "starterGB";
			this.starterGB.Size = new System.Drawing.Size(202, 357);
			this.starterGB.TabIndex = 14;
			this.starterGB.TabStop = false;
			this.starterGB.Text = "Starter";
			// 
			// starterLC
			// 
			this.starterLC.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.starterLC.battLevel = 0;
			this.starterLC.level = 0;
			this.starterLC.Location = new System.Drawing.Point(2, 172);
			this.starterLC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.starterLC.name = null;
			this.starterLC.Name = "starterLC";
			this.starterLC.Size = new System.Drawing.Size(198, 33);
			this.starterLC.TabIndex = 0;
			// 
			// programBtn
			// 
			this.programBtn.BackColor = System.Drawing.Color.Gray;
			this.programBtn.Location = new System.Drawing.Point(30, 422);
			this.programBtn.Name = "programBtn";
			this.programBtn.Size = new System.Drawing.Size(175, 35);
			this.programBtn.TabIndex = 15;
			this.programBtn.TabStop = false;
			this.programBtn.Click += new System.EventHandler(this.programBtn_Click);
			// 
			// SignalsWin
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
			this.Controls.Add(this.programBtn);
			this.Controls.Add(this.starterGB);
			this.Controls.Add(this.cTimersGB);
			this.Controls.Add(this.bTimersGB);
			this.Controls.Add(this.aTimersGB);
			this.DoubleBuffered = true;
			this.Location = new System.Drawing.Point(0, 130);
			this.Name = "SignalsWin";
			this.Size = new System.Drawing.Size(900, 500);
			this.aTimersGB.ResumeLayout(false);
			this.bTimersGB.ResumeLayout(false);
			this.cTimersGB.ResumeLayout(false);
			this.starterGB.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
