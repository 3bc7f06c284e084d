/*
 * Turns clicks on six buttons into six public events, one per button, so whichever control
 * subscribes does the scrolling; this class keeps no scroll position of its own.
 */
using System;
using System.Windows.Forms;

namespace Dolphin50.Controls
{
	public partial class VertScrollbar : UserControl
	{
		public VertScrollbar()
		{
			InitializeComponent();
		}


		#region Events

		private void topBtn_Click(object sender, EventArgs e)
		{
			topBtnClicked();
		}

		private void pageUpBtn_Click(object sender, EventArgs e)
		{
			pageUpBtnClicked();
		}

		private void upBtn_Click(object sender, EventArgs e)
		{
			upBtnClicked();
		}

		private void downBtn_Click(object sender, EventArgs e)
		{
			downBtnClicked();
		}

		private void pageDownBtn_Click(object sender, EventArgs e)
		{
			pageDownBtnClicked();
		}

		private void bottomBtn_Click(object sender, EventArgs e)
		{
			bottomBtnClicked();
		}


		/// <summary>
		/// Each event is raised directly from its button's click handler with no null check, so a
		/// handler must be attached before that button is clicked.
		/// </summary>
		public event TopBtnClicked topBtnClicked;
		public event PageUpBtnClicked pageUpBtnClicked;
		public event UpBtnClicked upBtnClicked;
		public event DownBtnClicked downBtnClicked;
		public event PageDownBtnClicked pageDownBtnClicked;
		public event BottomBtnClicked bottomBtnClicked;

		#endregion
	}
}
