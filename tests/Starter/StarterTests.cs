/*
 * Drives the starter form with a command line put into its settings, as Program.Main hands it on.
 * Start reports two things: whether the form closed itself within three seconds, and whether its
 * launch timer was enabled after Load. The test's Load handler runs after the starter's own, reads
 * the timer's state and then turns it off, so nothing is launched. Dialogs the starter opens are
 * handled by Ui.OnForm timers matched by type name, and the capture tests drag the mouse across
 * the screen-clone form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using p2aStarter;
using Xunit;
using Settings = p2aStarter.Properties.Settings;

namespace Tests.Starter
{
    public class StarterTests
    {
        // Shows the starter with the given command line as Program.Main hands it on, runs act on the
        // forms it opens, and returns whether it closed itself and whether its launch timer runs.
        private static Tuple<bool, bool> Start(string args, string dialog, Action<Form> act)
        {
            Settings.Default.Args = args;
            // Reset on every run so that values left by an earlier test do not carry over; the
            // file-capture test checks that cont is still false.
            Settings.Default.InfoShow = true;
            Settings.Default.cont = false;
            bool closed = false, closedItself = false, launching = false;
            Ui.Run(() =>
            {
                // Created before Show so the driver's ticks run while PumpUntil pumps messages.
                Timer driver = dialog == null ? null : Ui.OnForm(dialog, act);
                frmStarter starter = new frmStarter();
                Timer launch = (Timer)Ui.Get(starter, "timStart");
                starter.FormClosed += (s, e) => closed = true;
                // After the starter's own Load: the test does not start Picture2avi.
                starter.Load += (s, e) => { launching = launch.Enabled; launch.Enabled = false; };
                starter.Show();
                // A starter that goes on to launch stays open, so reaching the 3000 ms timeout is
                // the normal case, not a failure.
                Ui.PumpUntil(() => closed, 3000);
                if (driver != null) driver.Dispose();
                closedItself = closed;
                // Closed here so the form does not stay open on the shared UI thread.
                if (!closed) starter.Close();
            });
            return Tuple.Create(closedItself, launching);
        }

        [Fact]
        public void NormalStartGoesOnToLaunch()
        {
            Assert.Equal(Tuple.Create(false, true), Start("", null, null));
            Assert.Equal(Tuple.Create(false, true), Start("/NOCLOSE", null, null));
        }

        [Fact]
        public void UnknownSwitchIsRefused()
        {
            bool told = false;
            // An unknown switch shows a message box and the starter then closes itself without
            // launching.
            Assert.Equal(Tuple.Create(true, false), Start("/NOCLOSE /OTHER", "MessageBox", f => { told = true; f.Close(); }));
            Assert.True(told);
        }

        [Fact]
        public void CapturePartWritesTheRegionAndGoesOn()
        {
            string capture = Path.Combine(Application.StartupPath, "capture.tmp");
            File.Delete(capture);
            Tuple<bool, bool> result = Start("/NOCLOSE /CAPTUREPART", "frmScreenCloneClass", f =>
            {
                // Dragging from (10,20) to (60,50) spans 50 by 30 pixels; the saved capture is 49
                // by 29.
                Ui.Call(f, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 20, 0));
                Ui.Call(f, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 60, 50, 0));
                Ui.Call(f, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 60, 50, 0));
            });
            Assert.Equal(Tuple.Create(false, true), result);
            using (Image img = Image.FromFile(capture))
            {
                // The box's top row and left column are left out.
                Assert.Equal(new Size(49, 29), img.Size);
            }
            // No main window of a later test is to add it.
            File.Delete(capture);
        }

        [Fact]
        public void CaptureFileEndsWithoutLaunchWhenNotSaved()
        {
            Tuple<bool, bool> result = Start("/NOCLOSE /CAPTUREFILE", "frmScreenCloneClass", f =>
            {
                Timer closer = null;
                // The file box is closed without saving, and the closer disposes itself on the
                // first match so it does not act again; the starter then ends without launching.
                closer = Ui.OnForm("frmFileBoxClass", box => { closer.Dispose(); box.Close(); });
                Ui.Call(f, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 20, 0));
                Ui.Call(f, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 60, 50, 0));
                Ui.Call(f, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 60, 50, 0));
            });
            Assert.Equal(Tuple.Create(true, false), result);
            Assert.False(Settings.Default.cont);
        }
    }
}
