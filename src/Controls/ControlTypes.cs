using System;

namespace Dolphin50.Controls
{
    public enum TimerState
    {
        RESET,
        RUNNING,
        STOPPED
    }

    public enum DirectionBtnDirection
    {
        UP,
        DOWN,
        LEFT,
        RIGHT
    }

    /// <summary>
    /// What a timer box reports to its lane: time is the last split once all splits are in.
    /// </summary>
    public class TimerStatus
    {
        public bool visible;
        public bool active;
        public bool empty;
        public bool completeSplits;
        public TimerState state;
        public int time;
    }

    /// <summary>
    /// A control that can be shown as selected and clicked from code.
    /// </summary>
    public interface ISelectableControl
    {
        void setSelected(bool sel);
        void sendClickedEvent();
    }

    public delegate void ControlClicked(object sender, EventArgs e);
    public delegate void LaneFinalTimeUpdated(int lane);
    public delegate void TimeClicked(int lane);
    public delegate void EventUpdated(int eventIndex);
    public delegate void LogRaceButtonPressed(int eventIndex, int heat);
    public delegate void TimerStopped(int lane, TimerDesignation timerLetter);
    public delegate void TimerSetEmpty(int lane, TimerDesignation timerLetter);
    public delegate void TimerRestarted(int lane, TimerDesignation timerLetter);
    public delegate void TimerReset(int lane, TimerDesignation timerLetter);
    public delegate void TopBtnClicked();
    public delegate void PageUpBtnClicked();
    public delegate void UpBtnClicked();
    public delegate void DownBtnClicked();
    public delegate void PageDownBtnClicked();
    public delegate void BottomBtnClicked();
}
