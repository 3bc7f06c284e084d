using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DolphinInterface;

namespace Dolphin50.Controls
{
	public partial class TimerBox : UserControl
	{
		public int laneNumber;
		public TimerDesignation timerLetter;
		public TimerState timerState = TimerState.RESET;
		public bool empty;
		public bool active;
		public List<int> splitTimes = new List<int>();
		public int timeoutCounter;
		public int splitDisplayCounter;


		public TimerBox()
		{
			InitializeComponent();

			DoubleBuffered = true;

			// set back color with alpha component
			BackColor = Color.FromArgb(10, 255, 255, 255);
		}


		public void clearText()
		{
			timeLbl.Text = "";
		}

		public void clearBox()
		{
			timeLbl.Text = "";
			Visible = false;
			active = false;
			splitTimes.Clear();
			timerState = TimerState.RESET;
			timeoutCounter = 0;
			splitDisplayCounter = -1;
		}


		public TimerStatus getStatus()
		{
			TimerStatus status = new TimerStatus
			{
				visible = Visible,
				active = active,
				state = timerState,
				empty = empty
			};

			// A time is reported only once every split has arrived and the lane is not empty;
			// otherwise it is 0.
			if (splitTimes.Count == Globals.currentNumberOfSplits && !empty)
			{
				status.time = splitTimes.Last();
				status.completeSplits = true;
			}
			else
			{
				status.time = 0;
				status.completeSplits = false;
			}

			return status;
		}


		public void processTimerMessage(TimerMessage message)
		{
			// set the timer on
			if (message.signal > 0)
			{
				// A signal restarts the countdown at 15 ticks. With no further signal the red
				// warning shows from 12 and the box hides at 0.
				timeoutCounter = 15;
				// Restore the normal tint, because the timeout warning may have left it red.
				BackColor = Color.FromArgb(10, 255, 255, 255);

				if (!active)
				{
					Visible = true;
					active = true;
				}
			}

			// An empty lane reporting an error while stopped is treated as off, so it stays empty.
			if (empty && (message.error == true) && (message.state == MessageState.Stop))
			{
				message.off = true;
			}

			bool emptyFlag = false, startFlag = false;

			// if the timer is off, the lane is empty
			if (message.off == true)
			{
				if (!empty)
				{
					empty = true;
					emptyFlag = true;
				}
			}
			else
			{
				empty = false;
			}

			// store split
			bool hasNewSplit = false;
			// A gap in split numbers rebuilds the list with zeros. Example: 1 stored split and
			// splitCount 4 gives [0, 0, 0, time].
			if ((message.splitCount > splitTimes.Count) && !message.error)
			{
				// calculate needed empty splits
				if (message.splitCount == (splitTimes.Count + 1))
				{
					// simply add the new split
					splitTimes.Add(message.timeInHundredths);
					hasNewSplit = true;
				}
				else
				{
					// remove all splits
					splitTimes.Clear();

					// fill all splits prior to new split with 0
					for (int neededSplits = 0; neededSplits < (message.splitCount - 1); neededSplits++)
					{
						splitTimes.Add(0);
					}

					// add the split
					splitTimes.Add(message.timeInHundredths);
					hasNewSplit = true;
				}

				// show empty or the split time
				if (empty)
				{
					timeLbl.Text = "Empty";
				}
				else
				{
					timeLbl.Text = Utils.convertTimeToString(splitTimes.Last(), true);
				}
			}

			// adjust timer based on new timer state
			switch (message.state)
			{
				// Config and unknown states return here, so no empty or restart event is raised
				// for this message.
				case MessageState.Config:
					// nothing to do
					return;
				case MessageState.Reset:
					// clear timer text
					timeLbl.Text = "";

					// The reset event fires only on the change into RESET, not on repeated Reset
					// messages.
					if (timerState != TimerState.RESET)
					{
						timerReset(laneNumber, timerLetter);
					}
					timerState = TimerState.RESET;
					Refresh();
					break;
				case MessageState.Run:
					// show the split time for a few seconds after a new split is recorded
					if (hasNewSplit)
					{
						splitDisplayCounter = 3; // 1.5 seconds
					}

					if (timerState != TimerState.RUNNING)
					{
						// if we just started, clear the splitTimes
						// reversed or disqualified lanes will send a run message before resetting
						// as such we do not record the time running a reversed timer
						if (timerState == TimerState.RESET)
						{
							splitTimes.Clear();
							timeLbl.Text = "";
							empty = false;
						}
						// if we are resuming, remove the last split
						else if (timerState == TimerState.STOPPED)
						{
							if (splitTimes.Count > 0)
							{
								// The stop time was stored as a split, so resuming drops it and
								// the next split re-adds that position.
								splitTimes.RemoveAt(splitTimes.Count - 1);
							}
							timeLbl.Text = "";
							startFlag = true;
						}
						timerState = TimerState.RUNNING;
						Refresh();
					}

					break;
				case MessageState.Stop:
					if (timerState != TimerState.STOPPED)
					{
						// Cancel the split countdown so the stop time stays on screen.
						splitDisplayCounter = -1;
						timerState = TimerState.STOPPED;
						timerStopped(laneNumber, timerLetter);
						Refresh();
					}
					break;
				default:
					return;
			}

			// if we are emptying this lane, flag it
			if (emptyFlag)
			{
				timerSetEmpty(laneNumber, timerLetter);
			}

			// if we are restarting, flag it
			if (startFlag)
			{
				timerRestarted(laneNumber, timerLetter);
			}
		}


		public void displayTimerTick()
		{
			// if we're counting timeout, update the counter
			if (timeoutCounter > 0)
			{
				timeoutCounter--;
			}

			// if the timer is close to timing out, display warning
			if (timeoutCounter < 13 && timeoutCounter > 0)
			{
				BackColor = Color.FromArgb(30, 255, 0, 0);
			}
			// if timeout is 0, remove the timer
			else if (timeoutCounter == 0)
			{
				BackColor = Color.FromArgb(10, 255, 255, 255);
				Visible = false;
				active = false;
				splitTimes.Clear();
				timerState = TimerState.RESET;
				// Set to -1 so this hide runs once; only a new signal shows the box again.
				timeoutCounter = -1;
				splitDisplayCounter = -1;
			}

			// if we are counting split display, update the counter
			if (splitDisplayCounter > 0)
			{
				splitDisplayCounter--;
			}
			// if the counter is 0, clear the split display
			if (splitDisplayCounter == 0)
			{
				// Keep the "Empty" text; only a split time is cleared.
				if (!empty)
				{
					timeLbl.Text = "";
				}
				
				splitDisplayCounter = -1;
			}
		}



		public event TimerStopped timerStopped;
		public event TimerSetEmpty timerSetEmpty;
		public event TimerRestarted timerRestarted;
		public event TimerReset timerReset;



		#region Painting

		private void TimerBox_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;

			// draw outer rectangle
			var brush = new SolidBrush(Color.Black);
			// Black strip holding the lights: red on top, yellow in the middle, green at the
			// bottom. The label starts at x 20.
			g.FillRectangle(brush, 2, 2, 16, 37);
			brush.Dispose();

			// draw the circle
			switch (timerState)
			{
				case TimerState.STOPPED:
					g.FillEllipse(Brushes.Red, 5, 6, 10, 10);
					break;
				case TimerState.RESET:
					g.FillEllipse(Brushes.Yellow, 5, 16, 10, 10);
					break;
				case TimerState.RUNNING:
					g.FillEllipse(Brushes.Green, 5, 26, 10, 10);
					break;
			}
		}

		#endregion
	}
}
