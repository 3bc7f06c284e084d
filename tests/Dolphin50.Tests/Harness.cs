using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dolphin50;
using DolphinInterface;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dolphin50.Tests
{
    /// <summary>
    /// A base station played by the test: the FTDI stand-in connects to it over loopback.
    /// </summary>
    public sealed class FakeBase : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private TcpClient client;
        private NetworkStream stream;

        public FakeBase()
        {
            listener.Start();
        }

        public string Address { get { return "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public void Accept()
        {
            client = listener.AcceptTcpClient();
            stream = client.GetStream();
            stream.ReadTimeout = 8000;
        }

        public void Send(params byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
        }

        public byte[] Receive(int count)
        {
            byte[] bytes = new byte[count];
            for (int got = 0; got < count;)
            {
                int n = stream.Read(bytes, got, count - got);
                if (n == 0)
                    throw new InvalidOperationException("connection closed");
                got += n;
            }
            return bytes;
        }

        /// <summary>True when no byte arrives within the time given.</summary>
        public bool Silent(int milliseconds)
        {
            return !client.Client.Poll(milliseconds * 1000, SelectMode.SelectRead);
        }

        public void Drain()
        {
            Thread.Sleep(150);
            while (client.Available > 0)
                Receive(client.Available);
        }

        public void Dispose()
        {
            if (client != null)
                client.Close();
            listener.Stop();
        }
    }

    /// <summary>
    /// The 11-byte frames of the base station: STX with the command, the device id, eight data
    /// bytes and the 7-bit sum of the first ten.
    /// </summary>
    public static class Frames
    {
        public static byte[] Frame(params int[] tenBytes)
        {
            byte[] frame = new byte[11];
            for (int i = 0; i < 10; i++)
                frame[i] = (byte)tenBytes[i];
            frame[10] = (byte)(tenBytes.Sum() & 0x7F);
            return frame;
        }

        public static byte[] Base(MessageState state, int channel = 3, bool laneZero = false, string firmware = "V1.05")
        {
            int[] bytes = { 0x80 | (int)state, 0, channel | (laneZero ? 0 : 0x10), 0, 0, 0, 0, 0, 0, 0 };
            for (int i = 0; i < 5; i++)
                bytes[3 + i] = firmware[i];
            return Frame(bytes);
        }

        /// <summary>Device ids run from 2: three timers a lane, timer 1 first.</summary>
        public static byte[] Timer(int lane, int timer, MessageState state, int splits, int hundredths,
            int battery = 90, int signal = 95, bool off = false, bool error = false)
        {
            int[] time = timeBytes(hundredths);
            time[4] |= (off ? 0x40 : 0) | (error ? 0x20 : 0);
            return Frame(0x80 | (int)state, 3 * lane + timer - 2, splits, battery, signal, time[0], time[1], time[2], time[3], time[4]);
        }

        public static byte[] Starter(MessageState state, int hundredths, int battery = 80, int signal = 70)
        {
            int[] time = timeBytes(hundredths);
            return Frame(0x80 | (int)state, 1, 9, battery, signal, time[0], time[1], time[2], time[3], time[4]);
        }

        // The raw time, in thousandths, travels in 7, 7, 7, 7 and 4 bits.
        private static int[] timeBytes(int hundredths)
        {
            int raw = hundredths * 10;
            return new[] { (raw >> 25) & 0x7F, (raw >> 18) & 0x7F, (raw >> 11) & 0x7F, (raw >> 4) & 0x7F, raw & 0x0F };
        }
    }

    /// <summary>
    /// The program as it starts: the main window on its own UI thread, opened against a base
    /// played by the test.
    /// </summary>
    public sealed class App : IDisposable
    {
        public readonly FakeBase Base = new FakeBase();
        public MainForm Form;
        public readonly List<Exception> Errors = new List<Exception>();

        public App()
        {
            Environment.SetEnvironmentVariable("BASE_STATION", Base.Address);
            ManualResetEvent shown = new ManualResetEvent(false);
            Thread uiThread = new Thread(() =>
            {
                Application.ThreadException += (s, e) => Errors.Add(e.Exception);
                Program.setFonts();
                Form = new MainForm();
                Form.Shown += (s, e) => shown.Set();
                Application.Run(Form);
            });
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.IsBackground = true;
            uiThread.Start();
            Assert.True(shown.WaitOne(30000), "main window did not open");
            Base.Accept();
        }

        public void Ui(Action action)
        {
            Form.Invoke(action);
        }

        public T Ui<T>(Func<T> func)
        {
            return (T)Form.Invoke(func);
        }

        /// <summary>Waits on the UI thread's state until the condition holds.</summary>
        public void WaitFor(Func<bool> condition, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!Ui(condition))
            {
                Assert.True(Errors.Count == 0, "UI thread failed: " + string.Join("; ", Errors));
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Thread.Sleep(20);
            }
        }

        /// <summary>A new link to the base station, with its own test base, reporting to the main window.</summary>
        public DolphinIf Connect(FakeBase fakeBase)
        {
            Environment.SetEnvironmentVariable("BASE_STATION", fakeBase.Address);
            DolphinIf link = Ui(() => new DolphinIf(Form));
            Environment.SetEnvironmentVariable("BASE_STATION", Base.Address);
            Assert.True(link.connected);
            fakeBase.Accept();
            return link;
        }

        public T Find<T>(string name) where T : Control
        {
            return Find<T>(Form, name);
        }

        public T Find<T>(Control root, string name) where T : Control
        {
            return (T)Ui(() => root.Controls.Find(name, true).First());
        }

        /// <summary>The text of a control found by the names of its parents' children, from root.</summary>
        public string Text(Control root, params string[] path)
        {
            return Ui(() => path.Aggregate(root, (parent, name) => parent.Controls[name]).Text);
        }

        /// <summary>Clicks a control as the mouse would: Click and MouseClick with the button given.</summary>
        public void Click(Control control, MouseButtons button = MouseButtons.Left)
        {
            Ui(() => ClickNow(control, button));
        }

        public static void ClickNow(Control control, MouseButtons button = MouseButtons.Left)
        {
            MouseEventArgs e = new MouseEventArgs(button, 1, 2, 2, 0);
            Raise(control, "OnClick", e);
            Raise(control, "OnMouseClick", e);
        }

        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        public void Dispose()
        {
            Base.Dispose();
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<App>
    {
    }
}
