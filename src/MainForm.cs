/*
 * Runs the main window, which routes base-station messages to five windows and keeps the current
 * event and heat in Globals. The constructor labels the buttons, subscribes to Race Data and
 * Events, and shows Live. Load then opens DolphinIf and subscribes to its timer, starter and base
 * messages. The header buttons either switch the one visible window or step the event or heat, and
 * each step goes through currentEventChanged to update the labels and the base.
 */
namespace Dolphin50
{
  using Dolphin50.Controls;
  using Dolphin50.Dialogs;
  using DolphinInterface;
  using System;
  using System.Data;
  using System.Drawing;
  using System.Linq;
  using System.Windows.Forms;

  /// <summary>
  /// The main window: a header with the window buttons, the current event and heat and the race
  /// clock, over the one window shown.
  /// </summary>
  public class MainForm : Form
  {
    private Panel headerPanel;
    private ActionButton liveBtn;
    private ActionButton raceDataBtn;
    private ActionButton signalsBtn;
    private ActionButton logBtn;
    private ActionButton eventsBtn;
    private DirectionButton prevEventBtn;
    private DirectionButton nextEventBtn;
    private DirectionButton prevHeatBtn;
    private DirectionButton nextHeatBtn;
    private Label eventLbl;
    private Label heatLbl;
    private RunTimeDisplay runTimeDisplay;
    private LiveWin liveWin;
    private RaceDataWin raceDataWin;
    private SignalsWin signalsWin;
    private ViewLogWin viewLogWin;
    private EventsWin eventsWin;

    public MainForm()
    {
      InitializeComponent();
      liveBtn.buttonText = "Live";
      raceDataBtn.buttonText = "Race Data";
      signalsBtn.buttonText = "Signals";
      logBtn.buttonText = "Log";
      eventsBtn.buttonText = "Events";
      prevEventBtn.setDirection(DirectionBtnDirection.LEFT);
      nextEventBtn.setDirection(DirectionBtnDirection.RIGHT);
      prevHeatBtn.setDirection(DirectionBtnDirection.LEFT);
      nextHeatBtn.setDirection(DirectionBtnDirection.RIGHT);
      raceDataWin.logRaceButtonPressed += new LogRaceButtonPressed(logRace);
      eventsWin.eventUpdated += new EventUpdated(eventUpdated);
      // showWindow leaves exactly one of the five windows visible and marks only its button as
      // selected.
      showWindow(liveWin, liveBtn);
    }

    /// <summary>
    /// Opens the base station once the window has a handle, since its messages are passed to
    /// this window's thread. Without a base the program cannot run.
    /// </summary>
    private void MainForm_Load(object sender, EventArgs e)
    {
      Globals.dolphinIf = new DolphinIf(this);
      if (!Globals.dolphinIf.connected)
      {
        NoBaseDlg noBaseDlg = new NoBaseDlg();
        noBaseDlg.ShowDialog();
        noBaseDlg.Dispose();
        // Closing the form passed to Application.Run ends the program, and returning early skips
        // the subscriptions.
        Close();
        return;
      }
      Globals.dolphinIf.TimerMessageArrived += new TimerMessageHandler(processTimerMessage);
      Globals.dolphinIf.StarterMessageArrived += new StarterMessageHandler(processStarterMessage);
      Globals.dolphinIf.BaseMessageArrived += new BaseMessageHandler(processBaseMessage);
      // This needs Globals.dolphinIf, which is why it runs here after the connection rather than
      // in the constructor.
      currentEventChanged();
    }

    private void showWindow(UserControl window, ActionButton button)
    {
      // A window and its button are matched by identity in two separate lists, so a new window
      // must be added to both.
      foreach (UserControl win in new UserControl[] { liveWin, raceDataWin, signalsWin, viewLogWin, eventsWin })
      {
        win.Visible = (win == window);
      }
      foreach (ActionButton btn in new ActionButton[] { liveBtn, raceDataBtn, signalsBtn, logBtn, eventsBtn })
      {
        btn.setSelected(btn == button);
      }
    }

    private void processTimerMessage(TimerMessage message)
    {
      liveWin.processTimerMessage(message);
      // Timer numbers 1, 2 and 3 are timers A, B and C.
      signalsWin.setSignalAndBatteryLevel((TimerDesignation)(message.timerNumber - 1), message.lane, message.signal, message.battery);
    }

    private void processStarterMessage(StarterMessage message)
    {
      signalsWin.setStarterLevel(message.signal, message.battery);
      runTimeDisplay.setTime(message.timeInHundredths);
    }

    private void processBaseMessage(BaseMessage message)
    {
      // A Reset after a run or a stop ends the race: it is stored for the current event and heat
      // and, when it has a time, shown in Race Data; then the lanes are readied for the next one.
      if (message.state == MessageState.Reset &&
          (Globals.systemState == MessageState.Run || Globals.systemState == MessageState.Stop))
      {
        if (!liveWin.enterRaceInLaneEntriesTable())
        {
          Globals.displayEventIndex = Globals.currentEventIndex;
          Globals.displayHeat = Globals.currentHeat;
          raceDataWin.displayRace();
        }
        liveWin.clearTimes();
      }

      Globals.BaseFirmwareVersion = message.baseFirmwareRevision;
      Globals.BaseChannel = message.channel;
      // The state is stored only after the check above, so the check compares against the previous
      // state: Run followed by Reset ends the race once, and a second Reset finds Reset stored and
      // does nothing.
      Globals.systemState = message.state;
      // Lane labels are rebuilt only when this setting changes, not on every base message.
      if (message.startLaneZero != Globals.StartWithLaneZero)
      {
        Globals.StartWithLaneZero = message.startLaneZero;
        liveWin.setLaneNumbers();
        raceDataWin.setLaneNumbers();
        signalsWin.updateLaneNumbers();
      }
    }

    /// <summary>
    /// Shows the current event and heat and tells the base about them and the event's splits.
    /// The splits go nowhere until a base message has given the channel.
    /// </summary>
    private void currentEventChanged()
    {
      DataRow eventRow = Data.dataSet.Tables["EventsTable"].AsEnumerable().First(x => x.Field<int>("eventIndex") == Globals.currentEventIndex);
      // For example, event 5 with no number shows "Event: (5)", and with the number "12A" it shows
      // "Event: 12A".
      if (eventRow.Field<string>("eventNumber") == "")
        eventLbl.Text = "Event: (" + Globals.currentEventIndex + ")";
      else
        eventLbl.Text = "Event: " + eventRow.Field<string>("eventNumber");
      heatLbl.Text = "Heat: " + Globals.currentHeat;
      Globals.currentNumberOfSplits = eventRow.Field<int>("eventNumberOfSplits");

      Globals.dolphinIf.setCurrentEvent(Globals.currentEventIndex);
      Globals.dolphinIf.setCurrentHeat(Globals.currentHeat);
      Globals.dolphinIf.changeChannelandSplits((byte)Globals.BaseChannel, (byte)Globals.currentNumberOfSplits, Globals.StartWithLaneZero);
    }

    private void eventUpdated(int eventIndex)
    {
      // Only an edit to the current event is sent on to the labels and the base, but Race Data
      // redraws after any edit.
      if (eventIndex == Globals.currentEventIndex)
        currentEventChanged();
      raceDataWin.displayRace();
    }

    private void logRace(int eventIndex, int heat)
    {
      viewLogWin.addRace(raceDataWin.getRaceLogText());
    }

    private void liveBtn_Click(object sender, EventArgs e)
    {
      showWindow(liveWin, liveBtn);
    }

    private void raceDataBtn_Click(object sender, EventArgs e)
    {
      showWindow(raceDataWin, raceDataBtn);
    }

    private void signalsBtn_Click(object sender, EventArgs e)
    {
      showWindow(signalsWin, signalsBtn);
    }

    private void logBtn_Click(object sender, EventArgs e)
    {
      showWindow(viewLogWin, logBtn);
    }

    private void eventsBtn_Click(object sender, EventArgs e)
    {
      showWindow(eventsWin, eventsBtn);
    }

    // Events run from 1 to 999 and heats from 1 to 99; another event starts at heat 1.
    private void prevEventBtn_Click(object sender, EventArgs e)
    {
      if (Globals.currentEventIndex > 1)
      {
        Globals.currentEventIndex--;
        Globals.currentHeat = 1;
        currentEventChanged();
      }
    }

    private void nextEventBtn_Click(object sender, EventArgs e)
    {
      if (Globals.currentEventIndex < 999)
      {
        Globals.currentEventIndex++;
        Globals.currentHeat = 1;
        currentEventChanged();
      }
    }

    private void prevHeatBtn_Click(object sender, EventArgs e)
    {
      if (Globals.currentHeat > 1)
      {
        Globals.currentHeat--;
        currentEventChanged();
      }
    }

    private void nextHeatBtn_Click(object sender, EventArgs e)
    {
      // The limit of 99 is fixed and does not depend on the event's eventNumberOfHeats.
      if (Globals.currentHeat < 99)
      {
        Globals.currentHeat++;
        currentEventChanged();
      }
    }

    /// <summary>
    /// No window gets a location here. EventsWin places itself at y 130, directly below the
    /// 130-pixel header, and its 500-pixel height fills the 630-pixel client area.
    /// </summary>
    private void InitializeComponent()
    {
      this.headerPanel = new Panel();
      this.liveBtn = new ActionButton();
      this.raceDataBtn = new ActionButton();
      this.signalsBtn = new ActionButton();
      this.logBtn = new ActionButton();
      this.eventsBtn = new ActionButton();
      this.prevEventBtn = new DirectionButton();
      this.nextEventBtn = new DirectionButton();
      this.prevHeatBtn = new DirectionButton();
      this.nextHeatBtn = new DirectionButton();
      this.eventLbl = new Label();
      this.heatLbl = new Label();
      this.runTimeDisplay = new RunTimeDisplay();
      this.liveWin = new LiveWin();
      this.raceDataWin = new RaceDataWin();
      this.signalsWin = new SignalsWin();
      this.viewLogWin = new ViewLogWin();
      this.eventsWin = new EventsWin();
      this.headerPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // headerPanel
      // 
      this.headerPanel.BackColor = Color.Navy;
      this.headerPanel.Controls.Add(this.liveBtn);
      this.headerPanel.Controls.Add(this.raceDataBtn);
      this.headerPanel.Controls.Add(this.signalsBtn);
      this.headerPanel.Controls.Add(this.logBtn);
      this.headerPanel.Controls.Add(this.eventsBtn);
      this.headerPanel.Controls.Add(this.prevEventBtn);
      this.headerPanel.Controls.Add(this.nextEventBtn);
      this.headerPanel.Controls.Add(this.eventLbl);
      this.headerPanel.Controls.Add(this.prevHeatBtn);
      this.headerPanel.Controls.Add(this.nextHeatBtn);
      this.headerPanel.Controls.Add(this.heatLbl);
      this.headerPanel.Controls.Add(this.runTimeDisplay);
      this.headerPanel.Location = new Point(0, 0);
      this.headerPanel.Name = "headerPanel";
      this.headerPanel.Size = new Size(900, 130);
      // 
      // window buttons
      // 
      this.liveBtn.Location = new Point(10, 12);
      this.liveBtn.Name = "liveBtn";
      this.liveBtn.Size = new Size(110, 40);
      this.liveBtn.Click += new EventHandler(this.liveBtn_Click);
      this.raceDataBtn.Location = new Point(130, 12);
      this.raceDataBtn.Name = "raceDataBtn";
      this.raceDataBtn.Size = new Size(130, 40);
      this.raceDataBtn.Click += new EventHandler(this.raceDataBtn_Click);
      this.signalsBtn.Location = new Point(270, 12);
      this.signalsBtn.Name = "signalsBtn";
      this.signalsBtn.Size = new Size(110, 40);
      this.signalsBtn.Click += new EventHandler(this.signalsBtn_Click);
      this.logBtn.Location = new Point(390, 12);
      this.logBtn.Name = "logBtn";
      this.logBtn.Size = new Size(110, 40);
      this.logBtn.Click += new EventHandler(this.logBtn_Click);
      this.eventsBtn.Location = new Point(510, 12);
      this.eventsBtn.Name = "eventsBtn";
      this.eventsBtn.Size = new Size(110, 40);
      this.eventsBtn.Click += new EventHandler(this.eventsBtn_Click);
      // 
      // current event and heat
      // 
      this.prevEventBtn.Location = new Point(10, 80);
      this.prevEventBtn.Name = "prevEventBtn";
      this.prevEventBtn.Click += new EventHandler(this.prevEventBtn_Click);
      this.nextEventBtn.Location = new Point(46, 80);
      this.nextEventBtn.Name = "nextEventBtn";
      this.nextEventBtn.Click += new EventHandler(this.nextEventBtn_Click);
      this.eventLbl.Font = Globals.font138Bold;
      this.eventLbl.ForeColor = Color.White;
      this.eventLbl.Location = new Point(85, 78);
      this.eventLbl.Name = "eventLbl";
      this.eventLbl.Size = new Size(230, 35);
      this.eventLbl.Text = "Event:";
      this.eventLbl.TextAlign = ContentAlignment.MiddleLeft;
      this.prevHeatBtn.Location = new Point(330, 80);
      this.prevHeatBtn.Name = "prevHeatBtn";
      this.prevHeatBtn.Click += new EventHandler(this.prevHeatBtn_Click);
      this.nextHeatBtn.Location = new Point(366, 80);
      this.nextHeatBtn.Name = "nextHeatBtn";
      this.nextHeatBtn.Click += new EventHandler(this.nextHeatBtn_Click);
      this.heatLbl.Font = Globals.font138Bold;
      this.heatLbl.ForeColor = Color.White;
      this.heatLbl.Location = new Point(405, 78);
      this.heatLbl.Name = "heatLbl";
      this.heatLbl.Size = new Size(150, 35);
      this.heatLbl.Text = "Heat:";
      this.heatLbl.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // runTimeDisplay
      // 
      this.runTimeDisplay.Location = new Point(660, 12);
      this.runTimeDisplay.Name = "runTimeDisplay";
      // 
      // windows, each placed under the header by its own layout
      // 
      this.liveWin.Name = "liveWin";
      this.raceDataWin.Name = "raceDataWin";
      this.signalsWin.Name = "signalsWin";
      this.viewLogWin.Name = "viewLogWin";
      this.eventsWin.Name = "eventsWin";
      // 
      // MainForm
      // 
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = Color.FromArgb(0, 0, 60);
      this.ClientSize = new Size(900, 630);
      this.Controls.Add(this.headerPanel);
      this.Controls.Add(this.liveWin);
      this.Controls.Add(this.raceDataWin);
      this.Controls.Add(this.signalsWin);
      this.Controls.Add(this.viewLogWin);
      this.Controls.Add(this.eventsWin);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.Name = "MainForm";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Race Timing";
      this.Load += new EventHandler(this.MainForm_Load);
      this.headerPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
