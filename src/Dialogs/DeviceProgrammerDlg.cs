/*
 * Walks the user through three steps: pick a device type, choose a code file, then upload it
 * through Globals.dolphinIf. The radio buttons set selectedDevice and Next moves to the file step.
 * Start reads the whole file into memory, switches selectedDevice to a V2 target when the file
 * extension calls for it, and calls programDevice. Progress and results arrive through the
 * ProgrammingUpdateMessage event, which the constructor subscribes to. processProgrammingMessage
 * acts on them only while programming is true, and each non-OK status it handles ends the session.
 */
using System;
using System.Windows.Forms;
using DolphinInterface;
using System.IO;

namespace Dolphin50.Dialogs
{
	public partial class DeviceProgrammerDlg : Form
	{
		#region Member Variables

		/// <summary>
		/// Set by the radio button handlers and possibly replaced in startBtn_Click by a V2 target.
		/// If no button is checked, it keeps the field's default value.
		/// </summary>
		private TargetDevice selectedDevice;
		/// <summary>
		/// Gates processProgrammingMessage, so messages that arrive outside an active upload are
		/// ignored.
		/// </summary>
		private bool programming;

		#endregion

		#region Windows Form Designer generated code

		public DeviceProgrammerDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Every UI change after Start is driven by this event, through
			// processProgrammingMessage.
			Globals.dolphinIf.ProgrammingUpdateMessage += new DolphinInterface.ProgrammingMessageHandler( this.processProgrammingMessage );
			programming = false;
		}
		#endregion

		#region Form Event Handlers

		/// <summary>
		/// CheckedChanged fires for both the button being checked and the one being cleared. The
		/// Checked test keeps only the newly checked button's device.
		/// </summary>
		private void baseRB_CheckedChanged(object sender, System.EventArgs e)
		{
			if ( baseRB.Checked )
			{
				selectedDevice = TargetDevice.BASE;
			}
		}

		private void starterRB_CheckedChanged(object sender, System.EventArgs e)
		{
			if ( starterRB.Checked )
			{
				selectedDevice = TargetDevice.STARTER;
			}
		}

		private void timersRB_CheckedChanged(object sender, System.EventArgs e)
		{
			if ( timersRB.Checked )
			{
				selectedDevice = TargetDevice.TIMERS;
			}
		}

		private void scoreboardRB_CheckedChanged(object sender, EventArgs e)
		{
			if (scoreboardRB.Checked)
			{
				selectedDevice = TargetDevice.SCOREBOARD;
			}
		}

		/// <summary>
		/// Hiding the radio buttons fixes the device choice from this point on.
		/// </summary>
		private void nextBtn_Click(object sender, System.EventArgs e)
		{
			baseRB.Hide();
			starterRB.Hide();
			timersRB.Hide();
			scoreboardRB.Hide();
			nextBtn.Hide();

			statusLbl.Text = "Specify Source File";
			browseBtn.Show();
			sourceFileTB.Show();
			startBtn.Show();
		}

		private void browseBtn_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog fileDialog = new OpenFileDialog();
			fileDialog.Title = "Select Code File";
			fileDialog.InitialDirectory = @"c:\";
			// FilterIndex below is 1-based, so 2 selects each device's V1 pattern first. For
			// example, a base unit opens showing *.DBC files.
			if ( selectedDevice == TargetDevice.BASE )
			{
				fileDialog.Filter = "Dolphin Base Code V2 (*.DB2)|*.DB2| Dolphin Base Code V1(*.DBC) | *.DBC";
			}
			else if ( selectedDevice == TargetDevice.STARTER )
			{
				fileDialog.Filter = "Dolphin Starter Code V2 (*.DS2)|*.DS2|Dolphin Starter Code V1 (*.DSC)|*.DSC";
			}
			else if ( selectedDevice == TargetDevice.TIMERS )
			{
				fileDialog.Filter = "Dolphin Timer Code V2 (*.DT2)|*.DT2|Dolphin Timer Code V1 (*.DTC)|*.DTC";
			}
			else if (selectedDevice == TargetDevice.SCOREBOARD)
			{
				fileDialog.Filter = "Dolphin Scoreboard Code V2 (*.DD2)|*.DD2|Dolphin Scoreboard Code V1(*.DDC)|*.DDC";
			}
			fileDialog.FilterIndex = 2 ;
			fileDialog.RestoreDirectory = true ;

			if (fileDialog.ShowDialog() == DialogResult.OK )
			{
				sourceFileTB.Text = fileDialog.FileName;
			}
		}

		private void startBtn_Click(object sender, System.EventArgs e)
		{
			string fileName = sourceFileTB.Text ;
			FileStream fs;
			// Only an empty path is refused here. A missing file raises FileNotFoundException,
			// which derives from IOException, so the catch handles it too.
			if (fileName == "")
			{
				MessageBox.Show("Please specify a file!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error) ;
				return ;
			}
			else
			{
				try
				{
					fs = new FileStream(fileName, FileMode.Open) ;
				}
				catch (IOException)
				{
					MessageBox.Show("Can't Open File!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error) ;
					return ;
				}
			}

			BinaryReader br = new BinaryReader(fs);
			long fileSize = new FileInfo( fileName ).Length ;
			// The file length from FileInfo is cast to int and the whole file is read into one
			// array in a single call.
			byte[] fileData = br.ReadBytes( (int) fileSize );
			fs.Close();
			fs.Dispose();
			br.Close();

			browseBtn.Hide();
			sourceFileTB.Hide();
			startBtn.Hide();
			if ( selectedDevice == TargetDevice.BASE )
			{
				statusLbl.Text = "Uploading Dolphin Base Code" + "\n" + "Do Not Interrupt";
			}
			else if ( selectedDevice == TargetDevice.STARTER )
			{
				statusLbl.Text = "Uploading Dolphin Starter Code" + "\n" + "Do Not Interrupt";
			}
			else if ( selectedDevice == TargetDevice.TIMERS )
			{
				statusLbl.Text = "Uploading Dolphin Timer Code" + "\n" + "Do Not Interrupt";
			}
			else if(selectedDevice == TargetDevice.SCOREBOARD)
			{
				statusLbl.Text = "Uploading Dolphin Scoreboard Code" + "\n" + "Do Not Interrupt";
			}

			if ( fileName.EndsWith( "DB2", StringComparison.OrdinalIgnoreCase ) )
			{
				// A V2 extension, in either case as the file filter matches it, switches to a V2
				// target; anything else keeps the V1 target set by the radio button.
				selectedDevice = TargetDevice.BASE2 ;
			}
			if ( fileName.EndsWith( "DS2", StringComparison.OrdinalIgnoreCase ) )
			{
				selectedDevice = TargetDevice.STARTER2 ;
			}
			if ( fileName.EndsWith( "DT2", StringComparison.OrdinalIgnoreCase ) )
			{
				selectedDevice = TargetDevice.TIMERS2 ;
			}
			if (fileName.EndsWith("DD2", StringComparison.OrdinalIgnoreCase))
			{
				selectedDevice = TargetDevice.SCOREBOARD2;
			}

			// Progress starts at zero. Cancel replaces Quit for as long as the upload runs.
			progressBar.Value = 0;
			progressBar.Show();
			quitBtn.Hide();
			cancelBtn.Show();

			// Must be true before programDevice is called. Otherwise processProgrammingMessage
			// would drop both the event updates and the refusal passed to it below.
			programming = true;
			// A file that is refused never starts the upload, so its status is shown here.
			ProgrammingMessage refusal = new ProgrammingMessage();
			// Only a non-OK return is routed through the message handler. An OK return leaves the
			// UI to the event updates.
			refusal.status = Globals.dolphinIf.programDevice( fileData, selectedDevice );
			if ( refusal.status != ProgrammingStatus.OK )
				processProgrammingMessage( refusal );
		}

		private void cancelBtn_Click(object sender, System.EventArgs e)
		{
			// The UI does not change here. It changes when the interface reports
			// PROGRAMMING_CANCELLED back through the event.
			Globals.dolphinIf.cancelProgramming() ;
	
		}

		private void quitBtn_Click(object sender, System.EventArgs e)
		{
			this.Close() ;
		}
		#endregion


		/// <summary>
		/// OK only moves the progress bar. Every other handled status hides the bar and Cancel,
		/// shows Quit and clears programming, so any later messages are ignored. A status with no
		/// case leaves the UI unchanged.
		/// </summary>
		private void processProgrammingMessage( ProgrammingMessage message )
		{
			if ( !programming )
				return;
			switch ( message.status )
			{
				case ProgrammingStatus.BAD_FILE_BAD_DATA :
					progressBar.Hide();
					statusLbl.Text = "Error!" + "\n" + "Bad File";
					quitBtn.Show();
					cancelBtn.Hide();
					programming = false ;
					break ;
				case ProgrammingStatus.BAD_FILE_WRONG_DEVICE_TYPE :
					progressBar.Hide();
					statusLbl.Text = "Error!" + "\n" + "Wrong Device Type";
					quitBtn.Show();
					cancelBtn.Hide();
					programming = false ;
					break ;
				case ProgrammingStatus.BAD_FILE_WRONG_SIZE :
					progressBar.Hide();
					statusLbl.Text = "Error!" + "\n" + "File is Wrong Size";
					quitBtn.Show();
					cancelBtn.Hide();
					programming = false ;
					break ;
				case ProgrammingStatus.BASE_NOT_RESPONDING :
					progressBar.Hide();
					statusLbl.Text = "Error!" + "\n" + "Base is not Responding";
					quitBtn.Show();
					cancelBtn.Hide();
					programming = false ;
					break ;
				case ProgrammingStatus.COMMUNICATION_ERROR :
					progressBar.Hide();
					statusLbl.Text = "Error!" + "\n" + "Communication Error";
					quitBtn.Show();
					cancelBtn.Hide();
					programming = false ;
					break ;
				case ProgrammingStatus.COMMUNICATION_ERROR_BLOCK_ERROR :
					progressBar.Hide();
					statusLbl.Text = "Error!" + "\n" + "Communication Block Error";
					quitBtn.Show();
					cancelBtn.Hide();
					programming = false ;
					break ;
				case ProgrammingStatus.NO_BASE_DETECTED :
					progressBar.Hide();
					statusLbl.Text = "Error!" + "\n" + "No Base Detected";
					quitBtn.Show();
					cancelBtn.Hide();
					programming = false ;
					break ;
				case ProgrammingStatus.OK :
					// ProgressBar.Value throws ArgumentOutOfRangeException when the value is
					// outside Minimum..Maximum, which is 0..100 unless changed.
					progressBar.Value = message.progress;
					break ;
				case ProgrammingStatus.PROGRAMMING_CANCELLED :
					progressBar.Hide();
					statusLbl.Text = "Programming Canceled";
					quitBtn.Show();
					cancelBtn.Hide();
					programming = false ;
					break ;
				case ProgrammingStatus.SYSTEM_NOT_IN_RESET :
					progressBar.Hide();
					statusLbl.Text = "Error!" + "\n" + "System Not In Reset";
					quitBtn.Show();
					cancelBtn.Hide();
					programming = false ;
					break ;
				case ProgrammingStatus.FINISHED :
					progressBar.Hide();
					// Reaching FINISHED ends the session the same way the errors do. Only the text
					// differs.
					statusLbl.Text = "Programming Finished" + "\n" + "Reset all devices";
					quitBtn.Show();
					cancelBtn.Hide();
					programming = false ;
					break ;
			}
		}
	}
}
