// Stand-in for FTDI's D2XX driver wrapper (FTD2XX_NET), which no package registry serves; its
// device, the USB timing base station, is not here either. Only the members DolphinIf calls are
// present. The "device" is a TCP connection to the address and port in the environment variable
// BASE_STATION (for example 127.0.0.1:5500, where stubs/base-station.py listens): what is written
// goes to that connection, and what arrives from it is queued for reading.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace FTD2XX_NET
{
  public class FTDI
  {
    public enum FT_STATUS
    {
      FT_OK,
      FT_DEVICE_NOT_FOUND,
      FT_DEVICE_NOT_OPENED,
      FT_IO_ERROR
    }

    public enum FT_FLOW_CONTROL
    {
      FT_FLOW_NONE,
      FT_FLOW_RTS_CTS
    }

    private TcpClient client;
    private NetworkStream stream;
    private readonly Queue<byte> received = new Queue<byte>();
    private EventWaitHandle notifyHandle;

    public FT_STATUS GetNumberOfDevices(ref uint devcount)
    {
      devcount = String.IsNullOrEmpty(Environment.GetEnvironmentVariable("BASE_STATION")) ? 0u : 1u;
      return FT_STATUS.FT_OK;
    }

    /// <summary>
    /// Connects to BASE_STATION; not found when the variable is unset or nothing listens there.
    /// </summary>
    public FT_STATUS OpenByDescription(string description)
    {
      string address = Environment.GetEnvironmentVariable("BASE_STATION");
      if (String.IsNullOrEmpty(address))
        return FT_STATUS.FT_DEVICE_NOT_FOUND;
      int colon = address.LastIndexOf(':');
      try
      {
        client = new TcpClient();
        client.Connect(address.Substring(0, Math.Max(colon, 0)), int.Parse(address.Substring(colon + 1)));
      }
      catch (Exception)
      {
        client = null;
        return FT_STATUS.FT_DEVICE_NOT_FOUND;
      }
      client.NoDelay = true;
      stream = client.GetStream();
      Thread receiveThread = new Thread(receive);
      receiveThread.Name = "Base connection";
      receiveThread.IsBackground = true;
      receiveThread.Start();
      return FT_STATUS.FT_OK;
    }

    public FT_STATUS SetBaudRate(uint baudRate)
    {
      return FT_STATUS.FT_OK;
    }

    public FT_STATUS SetTimeouts(uint readTimeout, uint writeTimeout)
    {
      return FT_STATUS.FT_OK;
    }

    public FT_STATUS SetFlowControl(FT_FLOW_CONTROL flowControl, byte xon, byte xoff)
    {
      return FT_STATUS.FT_OK;
    }

    /// <summary>
    /// The handle is set whenever received bytes wait to be read.
    /// </summary>
    public FT_STATUS SetEventNotification(uint eventMask, EventWaitHandle eventHandle)
    {
      lock (received)
      {
        notifyHandle = eventHandle;
        if (received.Count > 0)
          notifyHandle.Set();
      }
      return FT_STATUS.FT_OK;
    }

    public FT_STATUS GetRxBytesAvailable(ref uint rxQueue)
    {
      lock (received)
      {
        rxQueue = (uint)received.Count;
      }
      return FT_STATUS.FT_OK;
    }

    /// <summary>
    /// Takes at most what was asked for, what is queued and what the buffer holds.
    /// </summary>
    public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
    {
      lock (received)
      {
        numBytesRead = (uint)Math.Min(Math.Min(numBytesToRead, received.Count), dataBuffer.Length);
        for (int i = 0; i < numBytesRead; i++)
          dataBuffer[i] = received.Dequeue();
      }
      return FT_STATUS.FT_OK;
    }

    public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
    {
      numBytesWritten = 0;
      if (stream == null)
        return FT_STATUS.FT_DEVICE_NOT_OPENED;
      try
      {
        stream.Write(dataBuffer, 0, numBytesToWrite);
      }
      catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
      {
        return FT_STATUS.FT_IO_ERROR;
      }
      numBytesWritten = (uint)numBytesToWrite;
      return FT_STATUS.FT_OK;
    }

    /// <summary>
    /// Queues what arrives until the connection closes. While bytes wait, the notification handle
    /// is set again every millisecond, so a wake-up taken by another waiter on the same handle is
    /// not lost.
    /// </summary>
    private void receive()
    {
      byte[] buffer = new byte[1024];
      try
      {
        while (true)
        {
          int waitMicroseconds;
          lock (received)
          {
            waitMicroseconds = received.Count > 0 ? 1000 : 100000;
          }
          if (client.Client.Poll(waitMicroseconds, SelectMode.SelectRead))
          {
            int count = stream.Read(buffer, 0, buffer.Length);
            if (count == 0)
              return;
            lock (received)
            {
              for (int i = 0; i < count; i++)
                received.Enqueue(buffer[i]);
            }
          }
          lock (received)
          {
            if (received.Count > 0 && notifyHandle != null)
              notifyHandle.Set();
          }
        }
      }
      catch (Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException)
      {
      }
    }
  }
}
