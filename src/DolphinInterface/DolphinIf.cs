/*
 * Drives a serial link to a timing base station over an FTDI USB device. A background read thread
 * reassembles checksummed frames, answers each valid 11-byte base frame with one piece of
 * configuration in rotation, and turns base, timer and starter frames into message objects raised
 * as events on the main window's thread. The public setters only store values, which reach the
 * base through those rotating replies. Firmware upload runs on its own thread: programDevice
 * checks the file and starts program(), which sends each command and waits for the echo that
 * processBytesRead passes over through shared fields and progEventWaitHandle. readThreadMutex
 * serializes every device read and write.
 */
using FTD2XX_NET;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DolphinInterface
{
  /// <summary>
  /// COMMAND STRUCTURE
  /// STX --> 128                 0xxxxxxx
  /// DATA --> Command byte, b1, b2, b3           0ccccccc 0aaaaaaa 0bbbbbbb 0ddddddd
  /// CHKSUM --> (STX + DATA) AND 127             0ccccccc
  /// </summary>
  /// 
  /// PROGRAM COMMAND STRUCTURE
  /// STX --> 240                 0xxxxxxx
  /// PAGECNT --> # of pages
  /// DEVICETYPE --> 0 (GATE)
  /// 
  /// 
  /// BASE RESPONSE STRUCTURE
  /// STX --> 128                 0xxxxxxx
  /// DATA --> currenteventNumber, parameter byte, b1, b2         0ccccccc 0aaaaaaa 0bbbbbbb 0ddddddd
  /// CHKSUM --> (STX + DATA) AND 127             0ccccccc
  /// 
  /// BASE MESSAGE STRUCTURE
  /// STX --> 128                 0xxxxxxx
  /// DATA -->  Command Type, channelNumber, startWithLaneZero, stringofchar, revMinor, revMajor, sbIntensity, lap     0ccccccc 0aaaaaaa 0bbbbbbb 0ddddddd
  /// CHKSUM --> (STX + DATA) AND 127             0ccccccc     
  /// 
  /// 
  /// TIMER MESSAGE STRUCTURE
  /// STX --> 128                 0xxxxxxx
  /// DATA -->  Command Type, timerNumber, splitCount, stringOfChar, battery, signal, err1, err2, time...     0ccccccc 0aaaaaaa 0bbbbbbb 0ddddddd
  /// CHKSUM --> (STX + DATA) AND 127             0ccccccc
  /// 
  public class DolphinIf
  {
    /// <summary>
    /// An upload covers PROG_LEN / PAGE_LEN = 29696 / 512 = 58 pages of PAGE_LEN / BLOCK_LEN = 512
    /// / 64 = 8 blocks each, so program() sends 464 block commands, 58 page commands, one start and
    /// one end.
    /// </summary>
    private const int PROG_LEN = 29696;
    private const int PAGE_LEN = 512;
    private const int BLOCK_LEN = 64;
    private const int BLOCK_CNT = PAGE_LEN / BLOCK_LEN;
    private const int PAGE_CNT = PROG_LEN / PAGE_LEN;
    private const int INFO_LEN = 24;
    private const int PROG_FILE_SIZE = 30244;
    /// <summary>
    /// Programming command codes. They go out with the high bit set as STX, e.g. 112 | 0x80 = 240.
    /// All of them have bit 6 (0x40) set, so processBytesRead treats replies carrying them as
    /// 5-byte frames, not 11-byte ones.
    /// </summary>
    private const Byte PROG_START = 112;
    private const Byte PROG_END = 113;
    private const Byte LOAD_BLOCK = 114;
    private const Byte LOAD_PAGE = 115;
    private const Byte PROG_RESET = 116;
    /// <summary>
    /// Set only when the constructor opened the device and started the read thread.
    /// </summary>
    public bool connected = false;
    private static bool scoreboardEnabled = false;
    private static bool sendTimeOfDayFlag = false;
    private static bool twelveHourClock = false;
    private static int scoreboardIntensity = 0;

    /// <summary>
    /// Starts signalled, so the read loop's first WaitOne passes at once and the first read runs
    /// without waiting for a driver notification.
    /// </summary>
    private static AutoResetEvent dataRx = new AutoResetEvent(true);
    private FTDI myFtdiDevice;
    private System.Windows.Forms.Form mainWindow;

    /// <summary>
    /// Message types: Looks for STX character to stay in sync
    /// </summary>
    private enum MessageType
    {
      /// <summary>
      /// These values are compared with the low seven bits of an 11-byte frame's first byte. A
      /// frame whose code is not 0 to 3 is answered but not passed on.
      /// </summary>
      BadMessage = 0,      /// <summary>
      /// TimerMessages: baseCommandType, channelNumber, numOfSplits, Time(all bytes)
      /// </summary>
      /// 
      BaseMessage = 1,     /// <summary>
      /// StarterMessage: starterCommandType, numOfSplits, Time(all bytes)
      /// </summary>
      /// 
      TimerMessage = 2,
      StarterMessage = 3
    }

    /// <summary>
    /// Fill position and buffer for the frame being assembled. Both persist between reads, so a
    /// frame split across two driver reads is still joined. The buffer holds 11 bytes, the longest
    /// frame.
    /// </summary>
    private int msgPtr;
    private byte[] msgBuff;

    private sProgFile progFileStruct;
    private ResponseParameter currParam;
    /// <summary>
    /// Held around each device read in Read() and each write in sendMessageToBase. Read thread,
    /// programming thread and UI-thread calls therefore never use the device at the same time.
    /// </summary>
    private static Mutex readThreadMutex;
    /// <summary>
    /// Auto-reset: the read thread sets it once per accepted programming echo, and each WaitOne in
    /// program() consumes exactly one such signal.
    /// </summary>
    private static EventWaitHandle progEventWaitHandle;
    private static bool cancelProgrammingFlag;
    private ushort currentEvent;
    private static ushort currentHeat;
    private readonly Object currentEventLock = new Object();
    private readonly Object currentHeatLock = new Object();
    /// <summary>
    /// After the first PROG_START echo of an upload, later PROG_START echoes are dropped. They
    /// cannot then satisfy a wait meant for a block or page reply.
    /// </summary>
    private bool progStartMsgReceived;
    /// <summary>
    /// Last accepted programming echo: command code and the low seven bits of its first two data
    /// bytes. The read thread writes these before Set(), and program() reads them after WaitOne
    /// returns.
    /// </summary>
    private static byte progMsgType, progData1, progData2;
    private static bool resetTriggered;
    private static ScoreboardOrder scoreboardOrder;
    /// <summary>
    /// While true, base frames are not answered and timer Stop frames with zero splits are still
    /// forwarded.
    /// </summary>
    private static Boolean programming;
    private static byte numberOfLanesInPool;
    private static byte numberOfScoreboardLines;
    private static byte displayScrollTime;
    /// <summary>
    /// Data structure to be sent to base.
    /// </summary>
    private enum ResponseParameter
    {
      /// <summary>
      /// sendResponseToBase walks these in declared order, one per answered frame. TIMEOFDAY is
      /// visited only when a time-of-day send was requested; otherwise SBINTENSITY wraps back to
      /// EVENT.
      /// </summary>
      EVENT,
      HEAT,
      SBEN,
      SBCONFIG,
      SBINTENSITY,
      TIMEOFDAY
    }
    /// <summary>
    /// Events to be used like functions
    /// Functions that are not yet defined can be assigned later at runtime.
    /// This is a natural way to make asynchronous callbacks: dealing with
    /// data intake and then passing it to the user (main form).
    /// </summary>
    /// <param name="baseMessage"></param>
    public event BaseMessageHandler BaseMessageArrived;
    /// <summary>
    /// Each event is raised on the main window's thread by the matching forward method, never
    /// directly from the read or programming thread.
    /// </summary>
    public event TimerMessageHandler TimerMessageArrived;
    public event StarterMessageHandler StarterMessageArrived;
    public event ProgrammingMessageHandler ProgrammingUpdateMessage;

    //Structures to handle program code file

    [System.Runtime.InteropServices.StructLayout(
      System.Runtime.InteropServices.LayoutKind.Sequential,
      Pack = 1, Size = PAGE_LEN)]
    private struct sProgPage
    {
      /// <summary>
      /// ByValArray with SizeConst stores the array inline in the unmanaged layout.
      /// Marshal.PtrToStructure copies out exactly that many elements.
      /// </summary>
      [System.Runtime.InteropServices.MarshalAs(
        System.Runtime.InteropServices.UnmanagedType.ByValArray,
        SizeConst = BLOCK_CNT)]
      public sProgBlock[] block;
      public byte chksum;
    }
    [System.Runtime.InteropServices.StructLayout(
      System.Runtime.InteropServices.LayoutKind.Sequential,
      Pack = 1, Size = BLOCK_LEN)]
    private struct sProgBlock
    {
      /// <summary>
      /// Per-block checksum, sent by program() split into a high and a low nibble so both bytes
      /// stay below 0x80.
      /// </summary>
      public byte chksum;
      [System.Runtime.InteropServices.MarshalAs(
        System.Runtime.InteropServices.UnmanagedType.ByValArray,
        SizeConst = BLOCK_LEN)]
      public byte[] data;
    }
    [System.Runtime.InteropServices.StructLayout(
      System.Runtime.InteropServices.LayoutKind.Sequential,
      Pack = 1, Size = PROG_FILE_SIZE)]
    private struct sProgFile
    {
      /// <summary>
      /// Bytes 20 to 23 of this header are checked by programDevice: a zero byte followed by three
      /// fixed characters.
      /// </summary>
      [System.Runtime.InteropServices.MarshalAs(
        System.Runtime.InteropServices.UnmanagedType.ByValArray,
        SizeConst = INFO_LEN)]
      public byte[] info;
      public byte device;
      public byte chksum;
      [System.Runtime.InteropServices.MarshalAs(
        System.Runtime.InteropServices.UnmanagedType.ByValArray,
        SizeConst = PAGE_CNT)]
      public sProgPage[] page;
    }
    //Delegate is like a function prototype, type-safe.
    private delegate void processBaseMessageDelegate(BaseMessage baseMessage);
    private delegate void processStarterMessageDelegate(StarterMessage starterMessage);
    private delegate void processTimerMessageDelegate(TimerMessage timerMessage);
    private delegate void programmingMessageDelegate(ProgrammingMessage programmingMessage);

    /************************************************
    Constructor
    *************************************************/
    public DolphinIf(System.Windows.Forms.Form mwindow)
    {
      // Defaults the base sees through the reply rotation until the UI changes them: event 1, heat
      // 0, scoreboard off, 10 lanes, 10 lines, scroll time 3, ordered by lane.
      mainWindow = mwindow;
      currentEvent = 1;
      currentHeat = 0;
      scoreboardEnabled = false;
      numberOfScoreboardLines = 10;
      numberOfLanesInPool = 10;
      displayScrollTime = 3;
      scoreboardOrder = ScoreboardOrder.ORDER_BY_LANE;
      resetTriggered = false;
      msgPtr = 0;
      currParam = ResponseParameter.EVENT;
      cancelProgrammingFlag = false;
      programming = false;
      msgBuff = new byte[11];
      progStartMsgReceived = false;
      readThreadMutex = new Mutex();
      progEventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
      uint num_of_devices = 0;

      myFtdiDevice = new FTDI();

      myFtdiDevice.GetNumberOfDevices(ref num_of_devices);

      FTDI.FT_STATUS status;
      // Opens the first device whose USB description matches this fixed string. If none does,
      // nothing below runs, no read thread starts and connected stays false.
      status = myFtdiDevice.OpenByDescription("CTS Dolphin Timing System");
      if (status == FTDI.FT_STATUS.FT_OK)
      {
        myFtdiDevice.SetBaudRate(38400);
        // Read timeout is 2000 ms and write timeout is 0. RTS/CTS hardware flow control lets the
        // base hold off writes.
        myFtdiDevice.SetTimeouts(2000, 000);
        myFtdiDevice.SetFlowControl(FTDI.FT_FLOW_CONTROL.FT_FLOW_RTS_CTS, 0x00, 0x00);

        // Background thread, so it does not keep the process alive when the main window closes.
        System.Threading.Thread readThread = new System.Threading.Thread(this.Read);
        readThread.Name = "Read Thread";
        readThread.IsBackground = true;
        readThread.Start();

        connected = true;
      }
    }
    /////////////////////////INTERFACE METHODS///////////////////////////////

    public void setCurrentEvent(int currEvent)
    {
      lock (currentEventLock)
      {
        currentEvent = (ushort)currEvent;
      }
    }
    public void setCurrentHeat(int currHeat)
    {
      lock (currentHeatLock)
      {
        currentHeat = (ushort)currHeat;
      }
    }
    /// <summary>
    /// Builds a 5-byte command with a zero second byte, then STX, channel and flags, splits, and
    /// checksum. A channel above 15 is refused and nothing is sent. Bit 4 of the channel byte is
    /// set when lanes start at one; processBaseMessage reads the same bit back.
    /// </summary>
    public bool changeChannelandSplits(Byte channel, Byte numberOfSplits, bool StartWithLaneZero)
    {
      if ((channel < 0) || (channel > 15))
      {
        return (false);
      }

      Byte[] cmd = new Byte[5];
      cmd[0] = 128;
      cmd[1] = 0;
      cmd[2] = (Byte)(channel & 0x3F);
      if (StartWithLaneZero == false)
      {
        cmd[2] |= 0x10;
      }
      cmd[3] = (Byte)(numberOfSplits & 0x7F);
      // The checksum is the byte sum kept to seven bits. Channel 3, 4 splits, not starting at lane
      // zero: 128 + 0 + 19 + 4 = 151, and 151 & 0x7F = 23.
      cmd[4] = (Byte)(cmd[0] + cmd[1] + cmd[2] + cmd[3]);
      cmd[4] &= 0x7F;
      sendMessageToBase(cmd, 5);
      return (true);
    }
    public void setTimeOfDay()
    {
      // Only sets a flag. The time goes out in the reply after the next SBINTENSITY, and the flag
      // is then cleared.
      sendTimeOfDayFlag = true;
    }
    public void setScoreboardEnabled(bool value)
    {
      scoreboardEnabled = value;
    }
    public void setTwelveHourClock(bool value)
    {
      twelveHourClock = value;
    }
    public void setSbIntensity(int intensity)
    {
      scoreboardIntensity = intensity;
    }
    public int getSbIntensity()
    {
      return scoreboardIntensity;
    }
    /// <summary>
    /// Returns a result only for a file that fails its checks. For a valid file it returns OK right
    /// after the upload thread starts; progress and the final outcome come through
    /// ProgrammingUpdateMessage.
    /// </summary>
    public ProgrammingStatus programDevice(byte[] data, TargetDevice deviceType)
    {
      //First insure correct length of file
      if (data.Length != PROG_FILE_SIZE)
      {
        return (ProgrammingStatus.BAD_FILE_WRONG_SIZE);
      }
      else
      {
        // Overlays the raw bytes onto sProgFile by marshalling. The length check above guarantees
        // the array holds PROG_FILE_SIZE bytes for the overlay.
        progFileStruct = (sProgFile)(RawDataToObject(ref data, typeof(sProgFile)));
        if ((progFileStruct.info[20] != 0x00) ||
            (progFileStruct.info[21] != 'C') ||
            (progFileStruct.info[22] != 'R') ||
            (progFileStruct.info[23] != 'S'))
        {
          return (ProgrammingStatus.BAD_FILE_BAD_DATA);
        }
        else if (progFileStruct.device != (byte)deviceType)
        {
          return (ProgrammingStatus.BAD_FILE_WRONG_DEVICE_TYPE);
        }
        else
        {
          // The upload runs on its own thread and returns OK straight away; the real outcome
          // arrives through ProgrammingUpdateMessage. What an earlier upload left behind, a
          // cancel, its start echo or a late reply, is cleared first.
          programming = true;
          cancelProgrammingFlag = false;
          progStartMsgReceived = false;
          progEventWaitHandle.Reset();
          System.Threading.Thread progThread = new System.Threading.Thread(this.program);
          progThread.Name = "Programming Thread";
          progThread.IsBackground = true;
          progThread.Start();
          return (ProgrammingStatus.OK);
        }
      }

    }
    /// <summary>
    /// Stops an upload from any thread. The flag makes program() quit at its next block boundary.
    /// Meanwhile PROG_END with zero data and then PROG_RESET go to the base straight away, and a
    /// PROGRAMMING_CANCELLED update is raised.
    /// </summary>
    public void cancelProgramming()
    {
      cancelProgrammingFlag = true;

      Byte[] cmd = new Byte[6];
      // The high bit marks STX, as in program().
      cmd[0] = (Byte)(PROG_END | 0x80);
      cmd[1] = 0;
      cmd[2] = 0;
      cmd[3] = 0;
      cmd[4] = (Byte)(cmd[0] + cmd[1] + cmd[2] + cmd[3]);
      cmd[4] &= 0x7F;
      sendMessageToBase(cmd, 5);

      cmd[0] = (Byte)(PROG_RESET | 0x80);
      cmd[1] = 0;
      cmd[2] = 0;
      cmd[3] = 0;
      // The literal equals the computed checksum: (116 | 0x80) = 244, and 244 & 0x7F = 116.
      cmd[4] = PROG_RESET;
      sendMessageToBase(cmd, 5);
      ProgrammingMessage pmsg = new ProgrammingMessage();
      pmsg.status = ProgrammingStatus.PROGRAMMING_CANCELLED;
      pmsg.progress = 0;
      forwardProgrammingMessage(pmsg);


    }
    public void resetTimers()
    {
      resetTriggered = true;
    }
    public void setScoreboardOrder(ScoreboardOrder newOrder)
    {
      scoreboardOrder = newOrder;
    }
    public ScoreboardOrder getScoreboardOrder()
    {
      return (scoreboardOrder);
    }
    public void setDisplayScrollTime(byte time)
    {
      // Accepted only from 0 to 7; other values are ignored and the old one is kept.
      // sendResponseToBase shifts it into three bits of the SBCONFIG reply.
      if ((time >= 0) && (time <= 7))
      {
        displayScrollTime = time;
      }
    }
    public byte getDisplayScrollTime()
    {
      return (displayScrollTime);
    }
    public void setNumberOfScoreboardLines(byte number)
    {
      // Accepted only from 1 to 10; other values are ignored. The reply packs the low three bits
      // and the fourth bit separately.
      if ((number >= 1) && (number <= 10))
      {
        numberOfScoreboardLines = number;
      }
    }
    public byte getNumberOfScoreboardLines()
    {
      return (numberOfScoreboardLines);
    }
    public void setNumberOfLanesInPool(byte number)
    {
      // Accepted only from 1 to 10; other values are ignored. It fills the low four bits of the
      // SBCONFIG reply's last data byte.
      if ((number >= 1) && (number <= 10))
      {
        numberOfLanesInPool = number;
      }
    }
    public byte getNumberOfLanesInPool()
    {
      return (numberOfLanesInPool);
    }
    /////////////////////////PRIVATE METHODS///////////////////////////////
    private static object RawDataToObject(ref byte[] rawData, Type overlayType)
    {
      object rtnValue = null;
      System.Runtime.InteropServices.GCHandle pinnedArray = System.Runtime.InteropServices.GCHandle.Alloc(rawData, System.Runtime.InteropServices.GCHandleType.Pinned);
      try
      {
        rtnValue = System.Runtime.InteropServices.Marshal.PtrToStructure(pinnedArray.AddrOfPinnedObject(), overlayType);
      }
      finally
      {
        pinnedArray.Free();
      }
      return rtnValue;
    }
    /// <summary>
    /// Runs on the programming thread. Each command is followed by a wait of up to 4000 ms for the
    /// matching echo. Any timeout or mismatch raises an error update, clears programming and ends
    /// the upload. The base then has to be restarted through a new programDevice call.
    /// </summary>
    private void program()
    {
      byte targetDevice = progFileStruct.device;
      Byte[] message = new Byte[6 + BLOCK_LEN];
      message[0] = (Byte)(PROG_START | 0x80);
      // The start command announces 58 pages and the target device. The echo must repeat both to
      // be accepted.
      message[1] = PAGE_CNT;
      message[2] = targetDevice;
      message[3] = 0x00;
      message[4] = (Byte)(message[0] + message[1] + message[2] + message[3]);
      message[4] &= 0x7F;
      sendMessageToBase(message, 5);
      ProgrammingMessage pmsg;
      if (progEventWaitHandle.WaitOne(4000) == false)
      {
        pmsg = new ProgrammingMessage();
        pmsg.status = ProgrammingStatus.COMMUNICATION_ERROR;
        pmsg.progress = 0;
        forwardProgrammingMessage(pmsg);
        programming = false;
        return;
      }
      else
      {
        if ((progMsgType != PROG_START) || (progData1 != PAGE_CNT) || (progData2 != targetDevice))
        {
          pmsg = new ProgrammingMessage();
          pmsg.status = ProgrammingStatus.COMMUNICATION_ERROR;
          pmsg.progress = 0;
          forwardProgrammingMessage(pmsg);
          programming = false;
          return;
        }
      }
      for (Byte pageCntr = 0; pageCntr < PAGE_CNT; pageCntr++)
      {
        for (Byte blockCntr = 0; blockCntr < BLOCK_CNT; blockCntr++)
        {
          if (cancelProgrammingFlag == true)
          {
            pmsg = new ProgrammingMessage();
            pmsg.status = ProgrammingStatus.PROGRAMMING_CANCELLED;
            pmsg.progress = 0;
            forwardProgrammingMessage(pmsg);
            programming = false;
            return;
          }
          message[0] = (Byte)(LOAD_BLOCK | 0x80);
          message[1] = blockCntr;
          // The checksum is split into nibbles: 0xA7 goes as 0x0A and 0x07. The 64 data bytes
          // follow from index 5, so 69 bytes are written.
          message[2] = (Byte)(progFileStruct.page[pageCntr].block[blockCntr].chksum >> 4);
          message[3] = (Byte)(progFileStruct.page[pageCntr].block[blockCntr].chksum & 0x0F);
          message[4] = (Byte)(message[0] + message[1] + message[2] + message[3]);
          message[4] &= 0x7F;
          Buffer.BlockCopy(progFileStruct.page[pageCntr].block[blockCntr].data, 0, message, 5, BLOCK_LEN);
          sendMessageToBase(message, BLOCK_LEN + 5);

          if (progEventWaitHandle.WaitOne(4000) == false)
          {
            pmsg = new ProgrammingMessage();
            pmsg.status = ProgrammingStatus.COMMUNICATION_ERROR;
            pmsg.progress = 0;
            forwardProgrammingMessage(pmsg);
            programming = false;
            return;
          }
          else
          {
            // The echo must carry this block's index (0 to 7 within the page). Any other code or
            // index ends the upload with a block error.
            if ((progMsgType != LOAD_BLOCK) || (progData1 != blockCntr))
            {
              pmsg = new ProgrammingMessage();
              pmsg.status = ProgrammingStatus.COMMUNICATION_ERROR_BLOCK_ERROR;
              pmsg.progress = 0;
              forwardProgrammingMessage(pmsg);
              programming = false;
              return;
            }
          }
        }
        // Once all eight blocks of a page are acknowledged, the page is committed with its own
        // checksum. Its echo must carry the page index.
        message[0] = (Byte)(LOAD_PAGE | 0x80);
        message[1] = pageCntr;
        message[2] = (Byte)(progFileStruct.page[pageCntr].chksum >> 4);
        message[3] = (Byte)(progFileStruct.page[pageCntr].chksum & 0x0F);
        message[4] = (Byte)(message[0] + message[1] + message[2] + message[3]);
        message[4] &= 0x7F;
        sendMessageToBase(message, 5);
        if (progEventWaitHandle.WaitOne(4000) == false)
        {
          pmsg = new ProgrammingMessage();
          pmsg.status = ProgrammingStatus.BASE_NOT_RESPONDING;
          pmsg.progress = 0;
          forwardProgrammingMessage(pmsg);
          programming = false;
          return;
        }
        else
        {
          if ((progMsgType != LOAD_PAGE) || (progData1 != pageCntr))
          {
            pmsg = new ProgrammingMessage();
            pmsg.status = ProgrammingStatus.COMMUNICATION_ERROR;
            pmsg.progress = 0;
            forwardProgrammingMessage(pmsg);
            programming = false;
            return;
          }
        }
        pmsg = new ProgrammingMessage();
        pmsg.status = ProgrammingStatus.OK;
        // Progress is the share of pages done, truncated: after page 0 it is (1 * 100) / 58 = 1,
        // after page 28 it is 50, and after page 57 it is 100.
        pmsg.progress = (int)(((pageCntr + 1) * 100.0) / PAGE_CNT);
        forwardProgrammingMessage(pmsg);
      }
      message[0] = (Byte)(PROG_END | 0x80);
      message[1] = 1;
      message[2] = (Byte)(progFileStruct.chksum >> 4);
      message[3] = (Byte)(progFileStruct.chksum & 0x0F);
      message[4] = (Byte)(message[0] + message[1] + message[2] + message[3]);
      message[4] &= 0x7F;
      sendMessageToBase(message, 5);
      if (progEventWaitHandle.WaitOne(4000) == false)
      {
        pmsg = new ProgrammingMessage();
        pmsg.status = ProgrammingStatus.BASE_NOT_RESPONDING;
        pmsg.progress = 0;
        forwardProgrammingMessage(pmsg);
        programming = false;
        return;
      }
      else
      {
        // The end echo must carry 1 and 0. The reset that follows is not waited for; FINISHED is
        // raised as soon as it is written.
        if ((progMsgType != PROG_END) || (progData1 != 1) || (progData2 != 0))
        {
          pmsg = new ProgrammingMessage();
          pmsg.status = ProgrammingStatus.COMMUNICATION_ERROR;
          pmsg.progress = 0;
          forwardProgrammingMessage(pmsg);
          programming = false;
          return;
        }
      }
      message[0] = (Byte)(PROG_RESET | 0x80);
      message[1] = 0x00;
      message[2] = 0x00;
      message[3] = 0x00;
      message[4] = PROG_RESET;
      sendMessageToBase(message, 5);
      pmsg = new ProgrammingMessage();
      pmsg.status = ProgrammingStatus.FINISHED;
      pmsg.progress = 100;
      forwardProgrammingMessage(pmsg);
      programming = false;
      progStartMsgReceived = false;
    }
    private void forwardProgrammingMessage(ProgrammingMessage programmingMessage)
    {
      // When called from a worker thread, the method re-posts itself to the window's thread with
      // BeginInvoke and returns at once. The handler then runs on the UI thread without blocking
      // the caller.
      if (mainWindow.InvokeRequired)
      {
        mainWindow.BeginInvoke(new programmingMessageDelegate(forwardProgrammingMessage), new Object[] { programmingMessage });
      }
      else if (ProgrammingUpdateMessage != null)
      {
        ProgrammingUpdateMessage(programmingMessage);
      }
    }
    private void Read()
    {
      Thread.CurrentThread.Priority = ThreadPriority.AboveNormal;
      byte[] RxBuffer = new byte[256]; // Buffer to store read bytes
      uint RxBytes = 0;
      uint BytesRead = 0;

      while (true)
      {
        try
        {
          // Re-arms the driver's notification on dataRx before each wait. The bytes available are
          // then read in one call under the mutex and parsed outside it, so a write is not held up
          // while frames are processed.
          myFtdiDevice.SetEventNotification(
            1, dataRx);
          dataRx.WaitOne();
          readThreadMutex.WaitOne();
          myFtdiDevice.GetRxBytesAvailable(ref RxBytes);
          myFtdiDevice.Read(RxBuffer, RxBytes, ref BytesRead);
          readThreadMutex.ReleaseMutex();

          processBytesRead(RxBuffer, BytesRead);
        }
        catch (TimeoutException ex)
        {
          MessageBox.Show("FTDI read timed out! " + ex.Message, "Warning",
          MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
      }
    }
    /// <summary>
    /// Byte-stream framer, running on the read thread. A byte with the high bit set starts a frame;
    /// other bytes between frames are skipped. Frames whose STX has bit 6 set are 5-byte
    /// programming echoes; all others are 11 bytes long. A frame with a bad checksum is dropped,
    /// and parsing resumes at the next STX.
    /// </summary>
    private void processBytesRead(byte[] buff, UInt32 bytesRead)
    {
      Byte currByte;
      Byte checkSum;
      Byte commandCode;

      for (int bytePtr = 0; bytePtr < bytesRead; bytePtr++)
      {
        currByte = buff[bytePtr];
        if ((msgPtr != 0) || ((currByte & 0x80) != 0)) //Look for STX
        {
          // A new STX in the middle of a message drops the partial one and starts again with it.
          if ((msgPtr != 0) && ((currByte & 0x80) != 0))
          {
            msgBuff[0] = currByte;
            msgPtr = 1;
          }
          else
          {
            msgBuff[msgPtr] = currByte;
            msgPtr++;
            //Check progMessage
            if (msgPtr >= 5)
            {
              // A programming echo is judged at exactly five bytes, and msgPtr is reset whether
              // its checksum matches or not.
              if ((msgBuff[0] & 0x40) != 0)
              {
                checkSum = 0;
                for (int i = 0; i < 4; i++)
                  checkSum += msgBuff[i];
                checkSum &= 0x7F;
                if (checkSum == msgBuff[4])
                {
                  commandCode = (byte)(msgBuff[0] & 0x7F);
                  // Only the first PROG_START echo is passed on; repeats are dropped until a
                  // finished upload or the next one clears the flag.
                  if ((commandCode != PROG_START) || (!progStartMsgReceived))
                  {
                    if (commandCode == PROG_START)
                      progStartMsgReceived = true;
                    if ((commandCode == PROG_START) ||
                      (commandCode == PROG_END) ||
                      (commandCode == LOAD_BLOCK) ||
                      (commandCode == LOAD_PAGE) ||
                      (commandCode == PROG_RESET))
                    {
                      progMsgType = commandCode;
                      progData1 = (byte)(msgBuff[1] & 0x7F);
                      progData2 = (byte)(msgBuff[2] & 0x7F);
                      progEventWaitHandle.Set();
                    }
                  }
                }
                msgPtr = 0;
              }
            }
            // An 11-byte frame is checked over its first ten bytes. Example: bytes summing to
            // 0x1F3 keep 0x73, which must equal byte 10.
            if (msgPtr >= 11)
            {
              checkSum = 0;
              for (int i = 0; i < 10; i++)
                checkSum += msgBuff[i];
              checkSum &= 0x7F;
              if (checkSum == msgBuff[10])
              {
                // Every valid 11-byte frame gets exactly one reply, except during an upload. This
                // reply is what carries the next rotating parameter to the base.
                if (!programming)
                {
                  sendResponseToBase(msgBuff);
                }
                commandCode = (byte)(msgBuff[0] & 0x7F);
                if ((commandCode == (byte)MessageType.BadMessage) || (commandCode == (byte)MessageType.BaseMessage) ||
                  (commandCode == (byte)MessageType.TimerMessage) ||
                  (commandCode == (byte)MessageType.StarterMessage))
                {
                  // The second byte selects the source: 0 is the base, 1 the starter, 2 to 31 a
                  // timer. Frames with other values are answered but not forwarded.
                  if (msgBuff[1] == 0)
                  {
                    processBaseMessage(msgBuff);
                  }

                  else if (msgBuff[1] > 1 && msgBuff[1] < 32)
                  {
                    processTimerMessage(msgBuff);
                  }

                  else if (msgBuff[1] == 1)
                  {
                    processStarterMessage(msgBuff);
                  }


                }
              }
              msgPtr = 0;
            }
          }
        }
      }
    }
    /// <summary>
    ///Response Command Structure
    ///STX --> current event # Response Parameter,  b1,  b2
    ///DATA0 -->  current event # [6:0]
    ///DATA1 -->  0 0 0 current event [13:7]        0aaa aaaaaaaa
    ///DATA2 -->  1 Response Parameter
    ///DATA3 -->  B1 
    ///DATA3 -->  B2 
    /// </summary>
    private void sendResponseToBase(byte[] message)
    {

      ushort tempCurrentEvent;
      ushort tempCurrentHeat;
      Byte[] reply = new Byte[5];

      //Request was invalid so echo back message to base.
      if (message[1] != 0)
      {
        reply[0] = (Byte)(message[0] | 0x80);
        reply[1] = msgBuff[1];
        reply[2] = msgBuff[2];
        reply[3] = 1;
        reply[4] = (Byte)(reply[0] + reply[1] + reply[2] + reply[3]);    //ChkSum
        reply[4] &= 0x7F;
      }
      //Request was valid and base needs event info.
      else
      {
        reply[0] = (Byte)(message[0] | 0x80);
        reply[1] = 0;

        if (currParam == ResponseParameter.EVENT)
        {
          reply[2] = 0x10;
          lock (currentEventLock)
          {
            tempCurrentEvent = currentEvent;
          }
          // The event number is split into four high bits beside the 0x10 tag and seven low bits.
          // Event 200 gives 0x10 | (200 >> 7) = 0x11 and 200 & 0x7F = 72. Numbers above 2047 lose
          // their upper bits.
          reply[2] |= (Byte)((tempCurrentEvent >> 7) & 0xF);
          reply[3] = (Byte)tempCurrentEvent;
          reply[3] &= 0x7F;
          currParam = ResponseParameter.HEAT;
        }
        else if (currParam == ResponseParameter.HEAT)
        {
          reply[2] = 0x20;
          lock (currentHeatLock)
          {
            tempCurrentHeat = currentHeat;
          }
          reply[2] |= (Byte)((tempCurrentHeat >> 7) & 0xF);
          reply[3] = (Byte)tempCurrentHeat;
          reply[3] &= 0x7F;
          currParam = ResponseParameter.SBEN;
        }

        //Request was valid and base needs new BB config info.
        else if (currParam == ResponseParameter.SBEN)
        {
          // Flag bits: 0x01 scoreboard on, 0x02 order by place, 0x04 reset requested. The reset
          // request is sent once and then cleared.
          reply[2] = 0x00;
          if (scoreboardEnabled == true)
          {
            reply[3] = 0x01;
          }
          else
          {
            reply[3] = 0x00;
          }
          if (scoreboardOrder == ScoreboardOrder.ORDER_BY_PLACE)
          {
            reply[3] |= 0x02;
          }
          if (resetTriggered == true)
          {
            reply[3] |= 0x04;
          }
          resetTriggered = false;
          currParam = ResponseParameter.SBCONFIG;
        }

        //Request was valid and base needs new config info.
        else if (currParam == ResponseParameter.SBCONFIG)
        {
          reply[2] = 0x30;
          // Scroll time 3, 10 lines (binary 1010) and 8 lanes give 0x30 | 6 | 1 = 0x37 and 8 | (2
          // << 4) = 0x28.
          reply[2] |= (byte)(displayScrollTime << 1);
          reply[2] |= (byte)((numberOfScoreboardLines & 0x8) >> 3);

          reply[3] = numberOfLanesInPool;
          reply[3] |= (byte)((numberOfScoreboardLines & 0x7) << 4);
          
          currParam = ResponseParameter.SBINTENSITY;
        }

        //Request was valid and base needs intensity info.
        else if (currParam == ResponseParameter.SBINTENSITY)
        {
          reply[2] = 0x50;
          // The intensity fills the low bits, and bit 3 is set for a 24-hour clock.
          reply[3] = (Byte)scoreboardIntensity;
          if (twelveHourClock == false)
            reply[3] |= 0x08;
          if (sendTimeOfDayFlag == true)
            currParam = ResponseParameter.TIMEOFDAY;
          else
            currParam = ResponseParameter.EVENT;
        }

        //Request was valid and base needs TOD.
        else if (currParam == ResponseParameter.TIMEOFDAY)
        {
          DateTime now = DateTime.Now;
          // The hour is halved into the tag byte and its odd bit goes into bit 6 with the minute.
          // At 13:25 this gives 0x40 | 6 = 0x46 and 25 | 0x40 = 89.
          reply[2] = (Byte)(0x40 | (now.Hour >> 1));
          reply[3] = (Byte)now.Minute;
          if ((now.Hour & 0x1) > 0)
            reply[3] |= 0x40;
          sendTimeOfDayFlag = false;
          currParam = ResponseParameter.EVENT;
        }
        reply[4] = (Byte)(reply[0] + reply[1] + reply[2] + reply[3]);
        reply[4] &= 0x7F;

      }
      sendMessageToBase(reply, 5);
    }
    private void sendMessageToBase(Byte[] message, int numOfBytesToWrite)
    {
      UInt32 BytesWritten = 0;
      readThreadMutex.WaitOne();
      myFtdiDevice.Write(message, numOfBytesToWrite, ref BytesWritten);
      readThreadMutex.ReleaseMutex();
    }
    /// <summary>
    /// Decodes a frame from the base itself. The low seven bits of the STX give the state, and a
    /// code above 4 drops the frame. A reset report also clears a pending reset request, so it is
    /// not sent again.
    /// </summary>
    private void processBaseMessage(Byte[] message)
    {
      BaseMessage baseMessage = new BaseMessage();

      switch (msgBuff[0] & 0x7F)
      {
        case (0x00):  //Base Configuration
          baseMessage.state = MessageState.Config;
          break;
        case (0x01):  //Base Stop Command
          baseMessage.state = MessageState.Stop;
          break;
        case (0x02):  //Base Reset Command
          baseMessage.state = MessageState.Reset;
          resetTriggered = false;
          break;
        case (0x03):  //Base Start Command
          baseMessage.state = MessageState.Run;
          break;
        case (0x04):  //Base Program Command
          baseMessage.state = MessageState.Program;
          break;
        default:
          return;
      }
      // Channel in the low four bits. A clear bit 4 means lanes start at zero, matching the bit
      // that changeChannelandSplits sets.
      baseMessage.channel = (Byte)(msgBuff[2] & 0xF);
      if ((msgBuff[2] & 0x10) == 0)
      {
        baseMessage.startLaneZero = true;
      }
      else
      {
        baseMessage.startLaneZero = false;
      }
      baseMessage.sbIntensity = (Byte)(msgBuff[9] & 0x7);
      baseMessage.lap = (Byte)(msgBuff[8] & 0x7F);

      // The firmware revision is the five bytes 3 to 7 taken as characters, in order.
      baseMessage.baseFirmwareRevision = ((char)msgBuff[3]).ToString();
      baseMessage.baseFirmwareRevision += (char)msgBuff[4];
      baseMessage.baseFirmwareRevision += (char)msgBuff[5];
      baseMessage.baseFirmwareRevision += (char)msgBuff[6];
      baseMessage.baseFirmwareRevision += (char)msgBuff[7];

      forwardBaseMessage(baseMessage);
    }
    private void forwardBaseMessage(BaseMessage baseMessage)
    {
      if (mainWindow.InvokeRequired)
      {
        mainWindow.BeginInvoke(new processBaseMessageDelegate(forwardBaseMessage), new Object[] { baseMessage });
      }
      else
      {
        if (BaseMessageArrived != null)
          BaseMessageArrived(baseMessage);
      }
    }
    /// <summary>
    /// Decodes a timer frame. Three timers share each lane: source ids 2, 3 and 4 become lane 1
    /// with timers 1, 2 and 3, id 5 starts lane 2, and so on.
    /// </summary>
    private void processTimerMessage(Byte[] message)
    {
      TimerMessage timerMessage = new TimerMessage();

      switch (msgBuff[0] & 0x7F)
      {
        case (0x00):  //Timer Configuration
          timerMessage.state = MessageState.Config;
          break;
        case (0x01):  //Timer Stop Command
          timerMessage.state = MessageState.Stop;
          break;
        case (0x02):  //Timer Reset Command
          timerMessage.state = MessageState.Reset;
          break;
        case (0x03):  //Timer Start Command
          timerMessage.state = MessageState.Run;
          break;
        default:
          return;
      }

      timerMessage.splitCount = (Byte)(msgBuff[2] & 0x7F);
      timerMessage.lane = (Byte)((msgBuff[1] - 2) / 3 + 1);
      timerMessage.timerNumber = (Byte)(((msgBuff[1] + 1) % 3) + 1);

      Byte battery = msgBuff[3];
      Byte signal = msgBuff[4];
      // Battery and signal readings above 100 are clamped to 100.
      if(battery>100)
        battery =100;
      if (signal > 100)
        signal = 100;
      timerMessage.battery =battery;
      timerMessage.signal = signal;
      // Reassembles the time from seven-bit fields at shifts 25, 18, 11 and 4, plus the low nibble
      // of byte 9. Bits 5 and 6 of that byte are the error and off flags.
      timerMessage.time = ((UInt32)msgBuff[5] << 25) | ((UInt32)msgBuff[6] << 18) | ((UInt32)msgBuff[7] << 11) |
        ((UInt32)msgBuff[8] << 4) | (UInt32)(msgBuff[9] & 0xF);
      // Divides by ten and rounds half up: 1234 becomes 123, 1235 becomes 124.
      timerMessage.timeInHundredths = (Int32)((timerMessage.time + 5) / 10);

      if ((msgBuff[9] & 0x40) != 0)
        timerMessage.off = true;
      else
        timerMessage.off = false;
      if ((msgBuff[9] & 0x20) != 0)
        timerMessage.error = true;
      else
        timerMessage.error = false;

      //A little logic goes here to weed-out unused lanes and onlines
      //Just in case base lets through for some reason when it shouldn't
      if ((timerMessage.splitCount == 0) && (timerMessage.state == MessageState.Stop) && (!programming))
        return;
      else
        forwardTimerMessage(timerMessage);
    }
    private void forwardTimerMessage(TimerMessage timerMessage)
    {
      if (mainWindow.InvokeRequired)
      {
        mainWindow.BeginInvoke(new processTimerMessageDelegate(
          this.forwardTimerMessage), new Object[] { timerMessage });
      }
      else
      {
        TimerMessageArrived(timerMessage);
      }
    }
    /// <summary>
    /// Starter Message Structure
    /// STX --> SC  B1  B2  B3  B4  B5  B6                  0xxxxxxx 0xxxxxxx 0xxxxxxx 0xxxxxxx 0xxxxxxx 0xxxxxxx 0xxxxxxx
    /// DATA0 -->   S[1:0]  Command[5:0]              00ssssss - Command bits (5:0) and state bits (7:6)
    /// DATA1 -->   CNTR[6:0]                           0ccccccc - Starter Message counter 
    /// DATA2 -->   0   BATT[6:0]                       0bbbbbbb - battery voltage - units?
    /// DATA3 -->   0   SIGNAL[6:0]                     0ssssssss - signal strength 0 - 100(percent??)
    /// DATA4 -->   0   0   0   0   TIME[26:22]         000rrrrr - Current time in 1/100 seconds (middle byte)
    /// DATA5 -->   0   TIME[21:15]                     0wwwwwww - Current time in 1/100 seconds (middle byte)
    /// DATA6 -->   0   TIME[14:8]                      0xxxxxxx - Current time in 1/100 seconds (middle byte)
    /// DATA7 -->   0   TIME[7:1]                       0yyyyyyy - Current time in 1/100 seconds (middle byte)
    /// DATA8 -->   0   0   0   TOUT    ERR TIME[3:0]   0 0 0 t0TTTT - Media test, error, and Current time in 1/100 seconds (least significant nibble in right digit)
    /// </summary>
    /// <param name="message"></param>
    private void processStarterMessage(Byte[] message)
    {
      StarterMessage starterMessage = new StarterMessage();

      switch (msgBuff[0] & 0x7F)
      {
        case (0x00):  
          starterMessage.state = MessageState.Config;
          break;
        case (0x01):  
          starterMessage.state = MessageState.Stop;
          break;
        case (0x02):  
          starterMessage.state = MessageState.Reset;
          break;
        case (0x03):  
          starterMessage.state = MessageState.Run;
          break;
        default:
          return;
      }
      starterMessage.counter = (Byte)(msgBuff[2] & 0x7F);
      Byte battery = msgBuff[3];
      Byte signal = msgBuff[4];
      if (battery > 100)
        battery = 100;
      if (signal > 100)
        signal = 100;
      starterMessage.battery = battery;
      starterMessage.signal = signal;
      starterMessage.time = ((UInt32)msgBuff[5] << 25) | ((UInt32)msgBuff[6] << 18) | ((UInt32)msgBuff[7] << 11) |
        ((UInt32)msgBuff[8] << 4) | (UInt32)(msgBuff[9] & 0xF);
      starterMessage.timeInHundredths = (Int32)((starterMessage.time + 5) / 10);

      if ((msgBuff[9] & 0x40) != 0)
        starterMessage.off = true;
      else
        starterMessage.off = false;
      if ((msgBuff[9] & 0x20) != 0)
        starterMessage.error = true;
      else
        starterMessage.error = false;
      forwardStarterMessage(starterMessage);
    }
    private void forwardStarterMessage(StarterMessage starterMessage)
    {
      if (mainWindow.InvokeRequired)
      {
        mainWindow.BeginInvoke(new processStarterMessageDelegate(
          this.forwardStarterMessage), new Object[] { starterMessage });
      }
      else
      {
        StarterMessageArrived(starterMessage);
      }
    }


    private void processProgStartMessage(Byte[] message)
    {
      progMsgType = PROG_START;
      progData1 = (Byte)(message[1] & 0x7F);
      progData2 = (Byte)(message[2] & 0x7F);
      progData2 = (Byte)(message[3] & 0x7F);
      progEventWaitHandle.Set();
    }
    private void processProgEndMessage(Byte[] message)
    {
      progMsgType = PROG_START;
      progData1 = (Byte)(message[1] & 0x7F);
      progData2 = message[2];
      progEventWaitHandle.Set();
    }
    private void processLoadBlockMessage(Byte[] message)
    {
      progEventWaitHandle.Set();
    }
    private void processLoadPageMessage(Byte[] message)
    {
      progEventWaitHandle.Set();
    }
    private void processProgResetMessage(Byte[] message)
    {
      progEventWaitHandle.Set();
    }

  }
}
