/*
 * Collects a duration that is typed digit by digit on the on-screen keypad or the keyboard, and
 * exposes it in returnValue as hundredths of a second, with -1 meaning cancelled or empty. Each
 * entered digit is pushed onto a stack. After every change, updateDisplay rebuilds both the label
 * text and returnValue from the whole stack. A press on a button or key paints that button's
 * border panel red, and the release or click paints it back to DimGray. Because KeyPreview is set,
 * the form's key handlers run even while a button has focus.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Dolphin50.Dialogs
{
	public partial class EditTimeDlg: Form
	{
		public EditTimeDlg()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The form has no system border, so this draws a 3-pixel DimGray frame just inside its
		/// edges.
		/// </summary>
		private void EditTimeDlg_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Pen p = new Pen(Brushes.DimGray, 3);

			g.DrawLine(p, 1, 1, Width - 2, 1);
			g.DrawLine(p, Width - 2, 1, Width - 2, Height - 2);
			g.DrawLine(p, Width - 2, Height - 2, 1, Height - 2);
			g.DrawLine(p, 1, Height - 2, 1, 1);
			p.Dispose();
		}

		/// <summary>
		/// The top of the stack is the most recently typed digit, so ElementAt(0) is the rightmost
		/// (hundredths) digit and older digits shift left. At most eight digits are kept, one for
		/// each case in updateDisplay.
		/// </summary>
		Stack<int> digits = new Stack<int>();
		/// <summary>
		/// The caller reads this after the dialog closes. It is in hundredths of a second, and it
		/// is -1 when nothing was entered or the dialog was cancelled.
		/// </summary>
		public int returnValue = -1;
		/// <summary>
		/// The loop walks from the newest digit outward. Each case rewrites the whole text for the
		/// length reached so far, so the last case wins. returnValue instead accumulates each digit
		/// times its place weight: 1, 10, 100, 1000, 6000 per minute, 60000, 360000 per hour and
		/// 3600000. For example, typing 1,2,3,4,5 shows "1:23.45" and gives 5+40+300+2000+6000 =
		/// 8345.
		/// </summary>
		private void updateDisplay()
		{
			// With an empty stack the loop never runs, so this -1 and "00.00" are what remain.
			returnValue = -1;
			string newText = "00.00";
			for (int i = 0; i < digits.Count; i++)
			{
				switch (i)
				{
					case 0:
						newText = "00.0" + digits.ElementAt(0).ToString();
						// This is an assignment rather than +=, so it discards the -1 starting
						// value.
						returnValue = digits.ElementAt(0);
						break;
					case 1:
						newText = "00." + digits.ElementAt(1).ToString() +
						digits.ElementAt(0).ToString();
						returnValue += digits.ElementAt(1) * 10;
						break;
					case 2:
						newText = "0" + digits.ElementAt(2).ToString() + "." +
						digits.ElementAt(1).ToString() +
						digits.ElementAt(0).ToString();
						returnValue += digits.ElementAt(2) * 100;
						break;
					case 3:
						newText = digits.ElementAt(3).ToString() + digits.ElementAt(2).ToString() +
						"." + digits.ElementAt(1).ToString() +
						digits.ElementAt(0).ToString();
						returnValue += digits.ElementAt(3) * 1000;
						break;
					case 4:
						// From five digits on, a colon separates minutes; from seven on, a second
						// colon separates hours.
						newText = digits.ElementAt(4).ToString() +
						":" + digits.ElementAt(3).ToString() +
						digits.ElementAt(2).ToString() + "." +
						digits.ElementAt(1).ToString() +
						digits.ElementAt(0).ToString();
						returnValue += digits.ElementAt(4) * 6000;
						break;
					case 5:
						newText = digits.ElementAt(5).ToString() +
						digits.ElementAt(4).ToString() +
						":" + digits.ElementAt(3).ToString() +
						digits.ElementAt(2).ToString() + "." +
						digits.ElementAt(1).ToString() +
						digits.ElementAt(0).ToString();
						returnValue += digits.ElementAt(5) * 60000;
						break;
					case 6:
						newText = digits.ElementAt(6) +
						":" + digits.ElementAt(5) +
						digits.ElementAt(4) +
						":" + digits.ElementAt(3) +
						digits.ElementAt(2) +
						"." + digits.ElementAt(1) +
						digits.ElementAt(0);
						returnValue += digits.ElementAt(6) * 360000;
						break;
					case 7:
						newText = digits.ElementAt(7).ToString() +
						digits.ElementAt(6).ToString() +
						":" + digits.ElementAt(5) +
						digits.ElementAt(4) +
						":" + digits.ElementAt(3) +
						digits.ElementAt(2) +
						"." + digits.ElementAt(1) +
						digits.ElementAt(0);
						returnValue += digits.ElementAt(7) * 3600000;
						break;
				}
			}
			timeLbl.Text = newText;
		}

		/// <summary>
		/// Digits are applied on key release, while KeyDown only shows the red highlight, so a held
		/// key adds a single digit when it is let go.
		/// </summary>
		private void EditTimeDlg_KeyUp(object sender, KeyEventArgs e)
		{
			// Marking every key handled keeps it from reaching the focused button.
			e.Handled = true;
			switch (e.KeyCode)
			{
				case Keys.D0:
					if (digits.Count < 8) { digits.Push(0); }
					zeroBtnBorder.BackColor = Color.DimGray;
					break;
				case Keys.D1:
					if (digits.Count < 8) { digits.Push(1); }
					oneBtnBorder.BackColor = Color.DimGray;
					break;
				case Keys.D2:
					if (digits.Count < 8) { digits.Push(2); }
					twoBtnBorder.BackColor = Color.DimGray;
					break;
				case Keys.D3:
					if (digits.Count < 8) { digits.Push(3); }
					threeBtnBorder.BackColor = Color.DimGray;
					break;
				case Keys.D4:
					if (digits.Count < 8) { digits.Push(4); }
					fourBtnBorder.BackColor = Color.DimGray;
					break;
				case Keys.D5:
					if (digits.Count < 8) { digits.Push(5); }
					fiveBtnBorder.BackColor = Color.DimGray;
					break;
				case Keys.D6:
					if (digits.Count < 8) { digits.Push(6); }
					sixBtnBorder.BackColor = Color.DimGray;
					break;
				case Keys.D7:
					if (digits.Count < 8) { digits.Push(7); }
					sevenBtnBorder.BackColor = Color.DimGray;
					break;
				case Keys.D8:
					if (digits.Count < 8) { digits.Push(8); }
					eightBtnBorder.BackColor = Color.DimGray;
					break;
				case Keys.D9:
					if (digits.Count < 8) { digits.Push(9); }
					nineBtnBorder.BackColor = Color.DimGray;
					break;
				case Keys.Space:
					if (digits.Count > 0) { digits.Clear(); updateDisplay(); }
					clearBtnBorder.BackColor = Color.DimGray;
					break;
				case Keys.Back:
				case Keys.Delete:
					// The label is refreshed by the updateDisplay call after the switch, not here.
					if (digits.Count > 0) { digits.Pop(); }
					deleteBtnBorder.BackColor = Color.DimGray;
					break;
				case Keys.Escape:
					// The early return skips the trailing updateDisplay. That call would otherwise
					// recompute returnValue from the stack and undo this -1.
					returnValue = -1;
					Close();
					return;
				case Keys.Return:
					// Breaking rather than returning lets the trailing updateDisplay run, so the
					// value matches the shown digits.
					Close();
					break;
			}
			// This runs for every key except Escape, including unrelated ones, and recomputes the
			// text and returnValue from the stack.
			updateDisplay();
		}

		/// <summary>
		/// The digit click handlers mirror KeyUp. Each pushes only while fewer than eight digits
		/// are held, refreshes the display, and restores the border that its MouseDown handler
		/// turned red.
		/// </summary>
		private void oneBtn_Click(object sender, EventArgs e)
		{
			if (digits.Count < 8)
			{
				digits.Push(1);
				updateDisplay();
			}
			oneBtnBorder.BackColor = Color.DimGray;
		}

		private void twoBtn_Click(object sender, EventArgs e)
		{
			if (digits.Count < 8)
			{
				digits.Push(2);
				updateDisplay();
			}
			twoBtnBorder.BackColor = Color.DimGray;
		}

		private void threeBtn_Click(object sender, EventArgs e)
		{
			if (digits.Count < 8)
			{
				digits.Push(3);
				updateDisplay();
			}
			threeBtnBorder.BackColor = Color.DimGray;
		}

		private void fourBtn_Click(object sender, EventArgs e)
		{
			if (digits.Count < 8)
			{
				digits.Push(4);
				updateDisplay();
			}
			fourBtnBorder.BackColor = Color.DimGray;
		}

		private void fiveBtn_Click(object sender, EventArgs e)
		{
			if (digits.Count < 8)
			{
				digits.Push(5);
				updateDisplay();
			}
			fiveBtnBorder.BackColor = Color.DimGray;
		}

		private void sixBtn_Click(object sender, EventArgs e)
		{
			if (digits.Count < 8)
			{
				digits.Push(6);
				updateDisplay();
			}
			sixBtnBorder.BackColor = Color.DimGray;
		}

		private void sevenBtn_Click(object sender, EventArgs e)
		{
			if (digits.Count < 8)
			{
				digits.Push(7);
				updateDisplay();
			}
			sevenBtnBorder.BackColor = Color.DimGray;
		}

		private void eightBtn_Click(object sender, EventArgs e)
		{
			if (digits.Count < 8)
			{
				digits.Push(8);
				updateDisplay();
			}
			eightBtnBorder.BackColor = Color.DimGray;
		}

		private void nineBtn_Click(object sender, EventArgs e)
		{
			if (digits.Count < 8)
			{
				digits.Push(9);
				updateDisplay();
			}
			nineBtnBorder.BackColor = Color.DimGray;
		}

		private void zeroBtn_Click(object sender, EventArgs e)
		{
			if (digits.Count < 8)
			{
				digits.Push(0);
				updateDisplay();
			}
			zeroBtnBorder.BackColor = Color.DimGray;
		}

		private void clearBtn_Click(object sender, EventArgs e)
		{
			// Clearing an already empty stack is skipped, since the display would not change.
			if (digits.Count > 0) { digits.Clear(); updateDisplay(); }
			clearBtnBorder.BackColor = Color.DimGray;
		}

		private void deleteBtn_Click(object sender, EventArgs e)
		{
			if (digits.Count > 0) { digits.Pop(); updateDisplay(); }
			deleteBtnBorder.BackColor = Color.DimGray;
		}

		/// <summary>
		/// This forces -1 whatever digits are on screen, so the caller sees the dialog as
		/// cancelled.
		/// </summary>
		private void cancelBtn_Click(object sender, EventArgs e)
		{
			returnValue = -1;
			Close();
		}

		/// <summary>
		/// Done keeps the returnValue last computed by updateDisplay, which is -1 if no digit was
		/// entered.
		/// </summary>
		private void doneBtn_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Each button's border turns red while it is pressed. The matching Click handler restores
		/// DimGray, except for Cancel and Done, which close the form instead.
		/// </summary>
		private void oneBtn_MouseDown(object sender, MouseEventArgs e)
		{ oneBtnBorder.BackColor = Color.Red; }
		private void twoBtn_MouseDown(object sender, MouseEventArgs e)
		{ twoBtnBorder.BackColor = Color.Red; }
		private void threeBtn_MouseDown(object sender, MouseEventArgs e)
		{ threeBtnBorder.BackColor = Color.Red; }
		private void fourBtn_MouseDown(object sender, MouseEventArgs e)
		{ fourBtnBorder.BackColor = Color.Red; }
		private void fiveBtn_MouseDown(object sender, MouseEventArgs e)
		{ fiveBtnBorder.BackColor = Color.Red; }
		private void sixBtn_MouseDown(object sender, MouseEventArgs e)
		{ sixBtnBorder.BackColor = Color.Red; }
		private void sevenBtn_MouseDown(object sender, MouseEventArgs e)
		{ sevenBtnBorder.BackColor = Color.Red; }
		private void eightBtn_MouseDown(object sender, MouseEventArgs e)
		{ eightBtnBorder.BackColor = Color.Red; }
		private void nineBtn_MouseDown(object sender, MouseEventArgs e)
		{ nineBtnBorder.BackColor = Color.Red; }
		private void zeroBtn_MouseDown(object sender, MouseEventArgs e)
		{ zeroBtnBorder.BackColor = Color.Red; }
		private void clearBtn_MouseDown(object sender, MouseEventArgs e)
		{ clearBtnBorder.BackColor = Color.Red; }
		private void deleteBtn_MouseDown(object sender, MouseEventArgs e)
		{ deleteBtnBorder.BackColor = Color.Red; }
		private void cancelBtn_MouseDown(object sender, MouseEventArgs e)
		{ cancelBtnBorder.BackColor = Color.Red; }
		private void doneBtn_MouseDown(object sender, MouseEventArgs e)
		{ doneBtnBorder.BackColor = Color.Red; }

		/// <summary>
		/// This handler only highlights the border of the button that matches the key. KeyUp later
		/// restores the colour and applies the digit, clear or delete.
		/// </summary>
		private void EditTimeDlg_KeyDown(object sender, KeyEventArgs e)
		{
			e.Handled = true;
			switch (e.KeyCode)
			{
				case Keys.D0: zeroBtnBorder.BackColor = Color.Red; break;
				case Keys.D1: oneBtnBorder.BackColor = Color.Red; break;
				case Keys.D2: twoBtnBorder.BackColor = Color.Red; break;
				case Keys.D3: threeBtnBorder.BackColor = Color.Red; break;
				case Keys.D4: fourBtnBorder.BackColor = Color.Red; break;
				case Keys.D5: fiveBtnBorder.BackColor = Color.Red; break;
				case Keys.D6: sixBtnBorder.BackColor = Color.Red; break;
				case Keys.D7: sevenBtnBorder.BackColor = Color.Red; break;
				case Keys.D8: eightBtnBorder.BackColor = Color.Red; break;
				case Keys.D9: nineBtnBorder.BackColor = Color.Red; break;
				case Keys.Space: clearBtnBorder.BackColor = Color.Red; break;
				case Keys.Back:
				case Keys.Delete:
					deleteBtnBorder.BackColor = Color.Red;
					break;
			}
		}
	}
}
