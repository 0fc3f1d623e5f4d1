using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Picture2avi;
using Xunit;

namespace Tests.Picture2avi
{
    public class MainWindowTests
    {
        // Program.Main runs as at a first start without license.key: the dialogs it opens on the way
        // (key dialog, messages) are closed, and the main window is ended once it shows with Load
        // through and the capture in its list, alone (forms other tests left open do not count).
        // Mono runs timer ticks inside GetMessage: a Close there destroys the main window before Run's closing check, the WM_QUIT posted on its
        // destruction has no window and is dropped, and Run waits for it for ever. ExitThread posts
        // WM_QUIT to the live window instead (past the deadline, to whichever loop runs then).
        [Fact]
        public void MainWindowOpensThroughProgramAndFallsBackToSharewareWithoutKey()
        {
            List<Exception> errors = new List<Exception>();
            ThreadExceptionEventHandler record = (s, e) => errors.Add(e.Exception);
            bool shown = false;
            object pro = null;
            string added = null;
            DateTime end = DateTime.Now.AddSeconds(60);
            // A first start after the starter's region capture: capture.tmp beside the program and
            // no screenshot folder set yet (as on a fresh profile).
            System.IO.File.Delete(System.IO.Path.Combine(Application.StartupPath, "capture.dat"));
            using (Bitmap known = new Bitmap(20, 10))
            {
                using (Graphics g = Graphics.FromImage(known)) { g.Clear(Color.Red); g.FillRectangle(Brushes.Blue, 0, 5, 20, 5); }
                known.Save(System.IO.Path.Combine(Application.StartupPath, "capture.tmp"), System.Drawing.Imaging.ImageFormat.Png);
            }
            global::Picture2avi.Properties.Settings.Default.PfadSShotFull = "";
            Ui.Run(() =>
            {
                Application.ThreadException += record;
                List<Form> before = Application.OpenForms.Cast<Form>().ToList();
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    List<Form> forms = Application.OpenForms.Cast<Form>().Except(before).ToList();
                    foreach (Form f in forms.Where(f => f.Modal)) f.Close();
                    bool alone = forms.Count == 1 && forms[0] is frmTClip && forms[0].Opacity == 1 && ((System.Windows.Forms.Timer)Ui.Get(forms[0], "timChecker")).Enabled;
                    if (alone)
                    {
                        shown = forms[0].Visible;
                        pro = Ui.Get(forms[0], "pro");
                        DataGridView grid = (DataGridView)Ui.Get(forms[0], "grid");
                        if (grid.Rows.Count > 0) added = grid[1, 0].Value.ToString();
                    }
                    bool done = alone && added != null;
                    if (done) closer.Stop();
                    if (done || DateTime.Now > end) Application.ExitThread();
                };
                closer.Start();
                try { typeof(frmTClip).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }); }
                finally
                {
                    closer.Dispose();
                    Application.ThreadException -= record;
                    foreach (Form f in Application.OpenForms.Cast<Form>().Except(before).ToList()) f.Close();
                }
            });
            Assert.Empty(errors);
            Assert.True(shown);
            Assert.Equal(false, pro);
            Assert.StartsWith(global::Picture2avi.Properties.Settings.Default.PfadSShotFull, added);
            using (Bitmap b = new Bitmap(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(added))))
            {
                Assert.Equal(Color.Red.ToArgb(), b.GetPixel(10, 2).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), b.GetPixel(10, 7).ToArgb());
            }
        }
    }
}
