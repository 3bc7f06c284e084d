/*
 * Checks the main window's startup through a shared App fixture, with reads of form state run
 * through app.Ui. One test expects a connected base, the header's buttons and run-time display,
 * and buttons that switch windows. Another renders direction buttons off-screen and reads pixel
 * brightness. The last clears BASE_STATION, starts a second main form, and expects the no-base
 * dialog to close it, then restores the variable and the global link.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dolphin50.Controls;
using Dolphin50.Dialogs;
using Xunit;

namespace Dolphin50.Tests
{
    /// <summary>
    /// Tests in the "App" collection share one App instance and the Globals state, so each test
    /// must leave that state as it found it.
    /// </summary>
    [Collection("App")]
    public class StartTests
    {
        private readonly App app;

        public StartTests(App app)
        {
            this.app = app;
        }

        [Fact]
        public void WithABaseTheMainWindowOpensWithItsHeaderAndWindows()
        {
            Assert.True(app.Ui(() => app.Form.Visible && Globals.dolphinIf.connected));
            foreach (string button in new[] { "liveBtn", "raceDataBtn", "signalsBtn", "logBtn", "eventsBtn" })
                Assert.NotNull(app.Find<ActionButton>(button));
            Assert.NotNull(app.Find<RunTimeDisplay>("runTimeDisplay"));

            // One window at a time, under the header, switched by its button.
            app.Click(app.Find<ActionButton>("signalsBtn"));
            Assert.True(app.Ui(() => app.Find<SignalsWin>("signalsWin").Visible && !app.Find<LiveWin>("liveWin").Visible));
            app.Click(app.Find<ActionButton>("liveBtn"));
            Assert.True(app.Ui(() => app.Find<LiveWin>("liveWin").Visible && !app.Find<SignalsWin>("signalsWin").Visible));
            // The live window starts 130 pixels down, below the header, and is 900 by 500.
            Assert.Equal(new System.Drawing.Rectangle(0, 130, 900, 500), app.Ui(() => app.Find<LiveWin>("liveWin").Bounds));
        }

        [Fact]
        public void UpAndDownButtonsPointUpAndDown()
        {
            // The tip of the V is white, the gap between its arms black.
            Func<DirectionBtnDirection, float[]> brightness = direction => app.Ui(() =>
            {
                using (DirectionButton button = new DirectionButton())
                using (Bitmap bitmap = new Bitmap(31, 31))
                {
                    button.setDirection(direction);
                    button.DrawToBitmap(bitmap, new Rectangle(0, 0, 31, 31));
                    // Column 15 is the middle of the 31-pixel bitmap, and rows 11 and 19 lie four
                    // pixels above and below its middle row. GetBrightness runs from 0 to 1, so
                    // 0.5 separates white from black.
                    return new[] { bitmap.GetPixel(15, 11).GetBrightness(), bitmap.GetPixel(15, 19).GetBrightness() };
                }
            });
            float[] up = brightness(DirectionBtnDirection.UP);
            float[] down = brightness(DirectionBtnDirection.DOWN);
            Assert.True(up[0] > 0.5 && up[1] < 0.5, "UP: " + string.Join(", ", up));
            Assert.True(down[0] < 0.5 && down[1] > 0.5, "DOWN: " + string.Join(", ", down));
        }

        [Fact]
        public void WithoutABaseTheProgramShowsNoBaseDlgAndCloses()
        {
            // Saved first so the finally block can put the connected link back for later tests.
            var connectedLink = app.Ui(() => Globals.dolphinIf);
            Environment.SetEnvironmentVariable("BASE_STATION", null);
            MainForm second = null;
            try
            {
                // BeginInvoke only posts the work, so this thread stays free to poll for the
                // dialog while the form starts.
                app.Form.BeginInvoke(new Action(() => { second = new MainForm(); second.Show(); }));
                app.WaitFor(() => Application.OpenForms.OfType<NoBaseDlg>().Any(), "the no-base dialog");
                Assert.False(app.Ui(() => Globals.dolphinIf.connected));
                app.Ui(() => App.ClickNow(Application.OpenForms.OfType<NoBaseDlg>().First().Controls["closeBtn"]));
                app.WaitFor(() => second.IsDisposed || !second.Visible, "the main window to close");
            }
            finally
            {
                Environment.SetEnvironmentVariable("BASE_STATION", app.Base.Address);
                app.Ui(() => Globals.dolphinIf = connectedLink);
            }
        }
    }
}
