/*
 * Tests uploads of device code files, both through the DolphinIf programming call and through the
 * device programmer dialog. UploadBase connects a link to its own FakeBase and runs a background
 * thread that reads each command the link sends, records it in Received and sends back whatever
 * Echo returns. The link's programming messages are queued in Messages. A test calls
 * programDevice, which returns OK once the upload is under way, then drains Messages until a
 * status other than OK ends it. Finally it checks the recorded commands against the file.
 * Replacing Echo lets a test drop or alter replies to reach the error paths.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Dolphin50.Dialogs;
using DolphinInterface;
using Xunit;

namespace Dolphin50.Tests
{
    /// <summary>
    /// A base that answers an upload: it echoes each step it is sent, as Echo decides.
    /// </summary>
    public sealed class UploadBase : IDisposable
    {
        /// <summary>
        /// Command codes carried in the low 7 bits of a frame's first byte. A command sent by the
        /// link has the 0x80 bit set as well, so PROG_START goes out as 0xF0 and PROG_END as 0xF1.
        /// </summary>
        public const int PROG_START = 112, PROG_END = 113, LOAD_BLOCK = 114, LOAD_PAGE = 115, PROG_RESET = 116;

        public readonly FakeBase Base = new FakeBase();
        public readonly DolphinIf Link;
        /// <summary>
        /// Filled by the link's event and emptied by the test thread; BlockingCollection carries
        /// the messages across threads and lets TryTake wait with a timeout.
        /// </summary>
        public readonly BlockingCollection<ProgrammingMessage> Messages = new BlockingCollection<ProgrammingMessage>();
        /// <summary>
        /// Written by the answering thread and read by tests, so every access locks the list
        /// itself.
        /// </summary>
        public readonly List<byte[]> Received = new List<byte[]>();
        /// <summary>
        /// The answering thread reads this for each command, so a test can replace it at any time
        /// to change later replies. A null result sends nothing.
        /// </summary>
        public Func<byte[], byte[]> Echo = EchoEach;

        public UploadBase(App app)
        {
            // The handler is attached before the thread starts, so no programming message from
            // this link is lost.
            Link = app.Connect(Base);
            Link.ProgrammingUpdateMessage += m => Messages.Add(m);
            Thread thread = new Thread(answer);
            // A background thread does not keep the test process alive. The loop below leaves only
            // through an exception from receiving or replying, and Dispose disposes the FakeBase.
            thread.IsBackground = true;
            thread.Start();
        }

        public static byte[] Reply(int command, int data1, int data2)
        {
            // Builds a 5-byte reply: the command with 0x80 set, two data bytes, a zero, and the
            // sum of the first three bytes masked to 7 bits. For example, Reply(PROG_END, 0, 0) is
            // F1 00 00 00 71, the same shape as the end command the cancel test expects from the
            // link.
            return new[] { (byte)(0x80 | command), (byte)data1, (byte)data2, (byte)0, (byte)(((0x80 | command) + data1 + data2) & 0x7F) };
        }

        /// <summary>Echoes the start with its page count and device, each block and page with its index, the end with 1, 0.</summary>
        public static byte[] EchoEach(byte[] command)
        {
            // Frames without the 0x80 bit are not commands and get no reply. Command codes with no
            // case, such as PROG_RESET, get none either.
            if ((command[0] & 0x80) == 0)
                return null;
            switch (command[0] & 0x7F)
            {
                case PROG_START: return Reply(PROG_START, command[1], command[2]);
                case LOAD_BLOCK: return Reply(LOAD_BLOCK, command[1], 0);
                case LOAD_PAGE: return Reply(LOAD_PAGE, command[1], 0);
                case PROG_END: return Reply(PROG_END, 1, 0);
                default: return null;
            }
        }

        /// <summary>
        /// Matching is on the low 7 bits only, so a frame counts whether or not its 0x80 bit is
        /// set.
        /// </summary>
        public int Count(int command)
        {
            lock (Received)
                return Received.Count(c => (c[0] & 0x7F) == command);
        }

        // Commands are 5 bytes; a block carries its 64 data bytes after them.
        private void answer()
        {
            try
            {
                while (true)
                {
                    byte[] head = Base.Receive(5);
                    // A block's 64 data bytes are read along with its 5-byte head, so the next
                    // Receive starts at the next command and the record holds 69 bytes.
                    byte[] command = (head[0] & 0x7F) == LOAD_BLOCK ? head.Concat(Base.Receive(64)).ToArray() : head;
                    lock (Received)
                        Received.Add(command);
                    // Echo runs on this thread, so an Echo that sends extra frames, like the
                    // halfway status frame, sends them between this command and its reply.
                    byte[] reply = Echo(command);
                    if (reply != null)
                        Base.Send(reply);
                }
            }
            catch (Exception)
            {
            }
        }

        public ProgrammingStatus Last()
        {
            ProgrammingMessage message;
            do
            {
                // Each wait allows up to 15 seconds. OK progress messages are skipped, so the
                // result is the status that ended the upload, FINISHED or an error.
                Assert.True(Messages.TryTake(out message, 15000), "the upload did not end");
            }
            while (message.status == ProgrammingStatus.OK);
            return message.status;
        }

        public void Dispose()
        {
            Base.Dispose();
        }
    }

    [Collection("App")]
    public class ProgrammingTests
    {
        /// <summary>
        /// A full upload is 58 pages of 8 blocks, 464 blocks in all.
        /// </summary>
        private const int PAGES = 58, BLOCKS = 8;
        private readonly App app;

        public ProgrammingTests(App app)
        {
            this.app = app;
        }

        /// <summary>A code file: 24 info bytes ending "\0CRS", the device, a checksum, then 58 pages of 8 blocks.</summary>
        private static byte[] CodeFile(TargetDevice device, bool trailer = true)
        {
            // The size is 26 header bytes plus 58 pages, each of 8 blocks of 65 bytes and one byte
            // more: 26 + 58 * 521 = 30244.
            byte[] file = new byte[30244];
            // A fixed seed gives the same bytes on every run, so the file and any failure repeat
            // exactly.
            new Random(7).NextBytes(file);
            // Without the trailer, bytes 20 to 23 stay random; for that file, programDevice
            // reports bad data.
            if (trailer)
            {
                file[20] = 0;
                file[21] = (byte)'C';
                file[22] = (byte)'R';
                file[23] = (byte)'S';
            }
            file[24] = (byte)device;
            return file;
        }

        [Fact]
        public void AnUploadSendsEveryBlockAndPageAndFinishes()
        {
            using (UploadBase uploadBase = new UploadBase(app))
            {
                byte[] file = CodeFile(TargetDevice.TIMERS);
                var progress = new List<int>();
                // Wraps the default echo, so every command is still answered, and adds a status
                // frame from the base when the command for page 29 arrives.
                uploadBase.Echo = command =>
                {
                    // Halfway, a status frame comes in: it gets no reply while uploading.
                    if ((command[0] & 0x7F) == UploadBase.LOAD_PAGE && command[1] == 29)
                        uploadBase.Base.Send(Frames.Base(MessageState.Reset));
                    return UploadBase.EchoEach(command);
                };
                // programDevice returns OK as soon as the upload is under way; how it ends arrives
                // later through Messages.
                Assert.Equal(ProgrammingStatus.OK, uploadBase.Link.programDevice(file, TargetDevice.TIMERS));

                ProgrammingMessage message;
                do
                {
                    Assert.True(uploadBase.Messages.TryTake(out message, 15000), "the upload did not end");
                    if (message.status == ProgrammingStatus.OK)
                        progress.Add(message.progress);
                }
                while (message.status == ProgrammingStatus.OK);
                Assert.Equal(ProgrammingStatus.FINISHED, message.status);
                Assert.Equal(100, message.progress);
                // One progress message per page, worth page * 100 / 58 with integer division: page
                // 1 gives 1, page 29 gives 50 and page 58 gives 100.
                Assert.Equal(Enumerable.Range(1, PAGES).Select(p => p * 100 / PAGES), progress);

                // Waiting for the reset before copying Received means that the count checked at
                // the end includes it.
                app.WaitFor(() => uploadBase.Count(UploadBase.PROG_RESET) == 1, "the reset");
                List<byte[]> received;
                lock (uploadBase.Received)
                    received = uploadBase.Received.ToList();
                // The start command carries the page count and the device, and its last byte is
                // the same 7-bit sum that Reply uses.
                Assert.Equal(new byte[] { 0xF0, PAGES, (byte)TargetDevice.TIMERS, 0, (0xF0 + PAGES + 2) & 0x7F }, received[0]);
                List<byte[]> blocks = received.Where(c => c[0] == (0x80 | UploadBase.LOAD_BLOCK)).ToList();
                Assert.Equal(PAGES * BLOCKS, blocks.Count);
                for (int page = 0; page < PAGES; page++)
                {
                    for (int block = 0; block < BLOCKS; block++)
                    {
                        // Each page takes 521 bytes and each block 65, a lead byte then 64 data
                        // bytes. For example, page 1, block 2 starts at 26 + 521 + 130 = 677.
                        int offset = 26 + page * (BLOCKS * 65 + 1) + block * 65;
                        byte[] sent = blocks[page * BLOCKS + block];
                        // The block command carries the block's index within its page and the
                        // block's lead byte split into its high and low nibbles.
                        Assert.Equal(new[] { block, file[offset] >> 4, file[offset] & 0x0F }, new int[] { sent[1], sent[2], sent[3] });
                        Assert.Equal(file.Skip(offset + 1).Take(64), sent.Skip(5));
                    }
                }
                byte[] end = received.Single(c => c[0] == (0x80 | UploadBase.PROG_END));
                // The end command carries 1 followed by file[25] split into nibbles.
                Assert.Equal(new[] { 1, file[25] >> 4, file[25] & 0x0F }, new int[] { end[1], end[2], end[3] });
                // The total is 525: 464 blocks, one page command for each of the 58 pages, plus
                // start, end and reset.
                Assert.Equal(PAGES * BLOCKS + PAGES + 3, received.Count);    // and no reply to the status frame
            }
        }

        [Fact]
        public void EachBadFileGivesItsStatusAndTheDialogShowsIt()
        {
            string path = Path.Combine(Path.GetTempPath(), "dolphin-test.DTC");
            var files = new[]
            {
                Tuple.Create(new byte[100], "Error!\nFile is Wrong Size"),
                Tuple.Create(CodeFile(TargetDevice.TIMERS, trailer: false), "Error!\nBad File"),
                Tuple.Create(CodeFile(TargetDevice.STARTER), "Error!\nWrong Device Type"),
            };
            // Each bad file gets its own status straight back from programDevice. The 100-byte
            // file fails on size, the file without a trailer fails as bad data, and a starter file
            // offered for timers fails as the wrong device.
            Assert.Equal(ProgrammingStatus.BAD_FILE_WRONG_SIZE, app.Ui(() => Globals.dolphinIf.programDevice(files[0].Item1, TargetDevice.TIMERS)));
            Assert.Equal(ProgrammingStatus.BAD_FILE_BAD_DATA, app.Ui(() => Globals.dolphinIf.programDevice(files[1].Item1, TargetDevice.TIMERS)));
            Assert.Equal(ProgrammingStatus.BAD_FILE_WRONG_DEVICE_TYPE, app.Ui(() => Globals.dolphinIf.programDevice(files[2].Item1, TargetDevice.TIMERS)));
            // Each file then goes through the dialog: choose timers, press Next, set the path,
            // press Start. The status label shows the matching error text, and Quit is shown in
            // place of Cancel.
            foreach (var file in files)
            {
                File.WriteAllBytes(path, file.Item1);
                DeviceProgrammerDlg dialog = app.Ui(() => new DeviceProgrammerDlg());
                try
                {
                    app.Ui(() =>
                    {
                        dialog.Show();
                        ((RadioButton)dialog.Controls["timersRB"]).Checked = true;
                        App.ClickNow(dialog.Controls["nextBtn"]);
                        dialog.Controls["sourceFileTB"].Text = path;
                        App.ClickNow(dialog.Controls["startBtn"]);
                    });
                    Assert.Equal(file.Item2, app.Text(dialog, "statusLbl"));
                    Assert.True(app.Ui(() => dialog.Controls["quitBtn"].Visible && !dialog.Controls["cancelBtn"].Visible));
                }
                finally
                {
                    // The finally block closes the dialog and deletes the temp file even when an
                    // assert fails, so the next file reuses the same path cleanly.
                    app.Ui(() => dialog.Close());
                    File.Delete(path);
                }
            }
        }

        [Fact]
        public void CancelStopsTheUpload()
        {
            using (UploadBase uploadBase = new UploadBase(app))
            {
                Assert.Equal(ProgrammingStatus.OK, uploadBase.Link.programDevice(CodeFile(TargetDevice.BASE), TargetDevice.BASE));
                ProgrammingMessage message;
                // The first message must be OK progress, so the upload is running when it is
                // cancelled.
                Assert.True(uploadBase.Messages.TryTake(out message, 15000));
                Assert.Equal(ProgrammingStatus.OK, message.status);
                uploadBase.Link.cancelProgramming();
                Assert.Equal(ProgrammingStatus.PROGRAMMING_CANCELLED, uploadBase.Last());
                app.WaitFor(() => uploadBase.Count(UploadBase.PROG_RESET) == 1, "the reset");
                int blocks = uploadBase.Count(UploadBase.LOAD_BLOCK);
                // After Silent(500), the block count must be unchanged and below the full 464, so
                // the link sent no blocks after the cancel.
                Assert.True(uploadBase.Base.Silent(500) && blocks == uploadBase.Count(UploadBase.LOAD_BLOCK) && blocks < PAGES * BLOCKS, "the upload went on");
                Assert.False(uploadBase.Messages.Any(m => m.status == ProgrammingStatus.FINISHED));
                // The end and the reset go out as commands, with the STX bit.
                lock (uploadBase.Received)
                {
                    // Both have zero data and a checksum equal to the first byte's low 7 bits, as
                    // Reply's sum gives with zero data.
                    Assert.Equal(new byte[] { 0xF1, 0, 0, 0, 0x71 }, uploadBase.Received.Single(c => (c[0] & 0x7F) == UploadBase.PROG_END));
                    Assert.Equal(new byte[] { 0xF4, 0, 0, 0, 0x74 }, uploadBase.Received.Single(c => (c[0] & 0x7F) == UploadBase.PROG_RESET));
                }

                // The next upload on the same link runs to the end.
                app.Ui(() => { });
                // Empties the messages left from the cancelled upload, so Last sees only the new
                // upload's outcome.
                while (uploadBase.Messages.TryTake(out message)) { }
                Assert.Equal(ProgrammingStatus.OK, uploadBase.Link.programDevice(CodeFile(TargetDevice.BASE), TargetDevice.BASE));
                Assert.Equal(ProgrammingStatus.FINISHED, uploadBase.Last());
            }
        }

        [Fact]
        public void AV2FileWithALowerCaseExtensionGoesToTheV2Device()
        {
            // A lower-case .dt2 name. The dialog is set to timers, yet the start command must name
            // TIMERS2, so the extension chooses the device.
            string path = Path.Combine(Path.GetTempPath(), "dolphin-test.dt2");
            File.WriteAllBytes(path, CodeFile(TargetDevice.TIMERS2));
            DolphinIf mainLink = app.Ui(() => Globals.dolphinIf);
            using (UploadBase uploadBase = new UploadBase(app))
            {
                DeviceProgrammerDlg dialog = null;
                try
                {
                    app.Ui(() =>
                    {
                        // The dialog's upload reaches uploadBase only through Globals.dolphinIf,
                        // so the link is swapped in on the UI thread and the main link is put back
                        // in finally.
                        Globals.dolphinIf = uploadBase.Link;
                        dialog = new DeviceProgrammerDlg();
                        dialog.Show();
                        ((RadioButton)dialog.Controls["timersRB"]).Checked = true;
                        App.ClickNow(dialog.Controls["nextBtn"]);
                        dialog.Controls["sourceFileTB"].Text = path;
                        App.ClickNow(dialog.Controls["startBtn"]);
                    });
                    Assert.Equal(ProgrammingStatus.FINISHED, uploadBase.Last());
                    Assert.Equal("Programming Finished\nReset all devices", app.Text(dialog, "statusLbl"));
                    lock (uploadBase.Received)
                        Assert.Equal((byte)TargetDevice.TIMERS2, uploadBase.Received[0][2]);
                }
                finally
                {
                    app.Ui(() => { dialog.Close(); Globals.dolphinIf = mainLink; });
                    File.Delete(path);
                }
            }
        }

        [Fact]
        public void ABaseThatStopsEchoingOrEchoesWronglyEndsTheUpload()
        {
            // No page echo: the base is not responding.
            using (UploadBase uploadBase = new UploadBase(app))
            {
                // Without page echoes the link stops after the first page's 8 blocks and reports
                // BASE_NOT_RESPONDING.
                uploadBase.Echo = c => (c[0] & 0x7F) == UploadBase.LOAD_PAGE ? null : UploadBase.EchoEach(c);
                uploadBase.Link.programDevice(CodeFile(TargetDevice.SCOREBOARD), TargetDevice.SCOREBOARD);
                Assert.Equal(ProgrammingStatus.BASE_NOT_RESPONDING, uploadBase.Last());
                Assert.Equal(BLOCKS, uploadBase.Count(UploadBase.LOAD_BLOCK));

                // The page echo comes late; once a status frame has been answered, a new upload runs to the end.
                uploadBase.Base.Send(UploadBase.Reply(UploadBase.LOAD_PAGE, 0, 0));
                // The missing page echo has gone out late, followed by a status frame. Counting a
                // recorded Reset frame shows the link answered that status frame, so it is back to
                // handling base frames before the next upload.
                uploadBase.Base.Send(Frames.Base(MessageState.Reset));
                app.WaitFor(() => uploadBase.Count((int)MessageState.Reset) == 1, "the status reply");
                uploadBase.Echo = UploadBase.EchoEach;
                uploadBase.Link.programDevice(CodeFile(TargetDevice.SCOREBOARD), TargetDevice.SCOREBOARD);
                Assert.Equal(ProgrammingStatus.FINISHED, uploadBase.Last());
            }
            // The start echoed with another device.
            using (UploadBase uploadBase = new UploadBase(app))
            {
                // The start echo names the device plus one, so the upload ends with a
                // communication error before any block is sent.
                uploadBase.Echo = c => (c[0] & 0x7F) == UploadBase.PROG_START ? UploadBase.Reply(UploadBase.PROG_START, c[1], c[2] + 1) : UploadBase.EchoEach(c);
                uploadBase.Link.programDevice(CodeFile(TargetDevice.STARTER), TargetDevice.STARTER);
                Assert.Equal(ProgrammingStatus.COMMUNICATION_ERROR, uploadBase.Last());
                Assert.Equal(0, uploadBase.Count(UploadBase.LOAD_BLOCK));
            }
            // A block echoed with another index.
            using (UploadBase uploadBase = new UploadBase(app))
            {
                // Block 3 is echoed with index 4. Blocks 0 to 3 have been sent, four in all, when
                // the upload stops with a block error.
                uploadBase.Echo = c => (c[0] & 0x7F) == UploadBase.LOAD_BLOCK && c[1] == 3 ? UploadBase.Reply(UploadBase.LOAD_BLOCK, 4, 0) : UploadBase.EchoEach(c);
                uploadBase.Link.programDevice(CodeFile(TargetDevice.TIMERS2), TargetDevice.TIMERS2);
                Assert.Equal(ProgrammingStatus.COMMUNICATION_ERROR_BLOCK_ERROR, uploadBase.Last());
                Assert.Equal(4, uploadBase.Count(UploadBase.LOAD_BLOCK));
            }
        }
    }
}
