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
        // dialog, messages) are closed, and the main window is closed once it shows, alone.
        [Fact]
        public void MainWindowOpensThroughProgramAndFallsBackToSharewareWithoutKey()
        {
            List<Exception> errors = new List<Exception>();
            ThreadExceptionEventHandler record = (s, e) => errors.Add(e.Exception);
            bool shown = false;
            object pro = null;
            DateTime end = DateTime.Now.AddSeconds(60);
            Ui.Run(() =>
            {
                Application.ThreadException += record;
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    List<Form> forms = Application.OpenForms.Cast<Form>().ToList();
                    foreach (Form f in forms.Where(f => f.Modal || DateTime.Now > end)) f.Close();
                    if (forms.Count == 1 && forms[0] is frmTClip && forms[0].Opacity == 1)
                    {
                        shown = forms[0].Visible;
                        pro = Ui.Get(forms[0], "pro");
                        forms[0].Close();
                    }
                };
                closer.Start();
                try { typeof(frmTClip).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }); }
                finally { closer.Dispose(); Application.ThreadException -= record; }
            });
            Assert.Empty(errors);
            Assert.True(shown);
            Assert.Equal(false, pro);
        }
    }
}
