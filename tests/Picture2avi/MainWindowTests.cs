using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Picture2avi;
using Xunit;

namespace Tests.Picture2avi
{
    public class MainWindowTests
    {
        // Program.Main runs as at a start without license.key: the dialogs it opens on the way (key
        // dialog, messages) are closed, and the main window is ended once it shows, alone (forms
        // other tests left open do not count). Mono runs timer ticks inside GetMessage: a Close
        // there destroys the main window before Run's closing check, the WM_QUIT posted on its
        // destruction has no window and is dropped, and Run waits for it for ever. ExitThread posts
        // WM_QUIT to the live window instead (past the deadline, to whichever loop runs then).
        [Fact]
        public void MainWindowOpensThroughProgramAndFallsBackToSharewareWithoutKey()
        {
            List<Exception> errors = new List<Exception>();
            ThreadExceptionEventHandler record = (s, e) => errors.Add(e.Exception);
            bool shown = false;
            object pro = null;
            DateTime end = DateTime.Now.AddSeconds(60);
            // A plain start finds no capture left by another program beside it.
            foreach (string marker in new[] { "capture.tmp", "capture.dat" }) System.IO.File.Delete(System.IO.Path.Combine(Application.StartupPath, marker));
            Ui.Run(() =>
            {
                Application.ThreadException += record;
                List<Form> before = Application.OpenForms.Cast<Form>().ToList();
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    List<Form> forms = Application.OpenForms.Cast<Form>().Except(before).ToList();
                    foreach (Form f in forms.Where(f => f.Modal)) f.Close();
                    bool alone = forms.Count == 1 && forms[0] is frmTClip && forms[0].Opacity == 1;
                    if (alone)
                    {
                        shown = forms[0].Visible;
                        pro = Ui.Get(forms[0], "pro");
                    }
                    if (alone) closer.Stop();
                    if (alone || DateTime.Now > end) Application.ExitThread();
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
        }
    }
}
