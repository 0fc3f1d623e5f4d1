/*
 * Round-trips two options through the options dialog. Options opens the dialog modally while a
 * closer timer fills it in and confirms it, Settings.Default.Reload rereads the stored values, and
 * a second opening reads what the dialog then shows. The old values are taken first and saved back
 * in finally, so the stored settings end as they began.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Picture2avi;
using Xunit;
using Settings = Picture2avi.Properties.Settings;

namespace Tests.Options
{
    public class OptionsTests
    {
        private static void Options(Action<Form> act)
        {
            Ui.Run(() =>
            {
                // Created before ShowDialog so its ticks run inside the modal loop: act works on
                // the dialog, then the closer closes it and ShowDialog returns.
                System.Windows.Forms.Timer closer = StandIns.Closer(new List<Form>(), act);
                new frmOptions().ShowDialog();
                closer.Dispose();
            });
        }

        // Save keeps the options (a path's closing backslash dropped); after a restart (the
        // settings read again from their file) the dialog shows them.
        [Fact]
        public void SavedOptionIsKeptAfterRestart()
        {
            string scan = Settings.Default.PfadScan;
            bool info = Settings.Default.showInfo;
            string shownScan = null;
            bool shownInfo = info;
            try
            {
                Options(f =>
                {
                    ((TextBox)Ui.Get(f, "txtScan")).Text = "/tmp/scans\\";
                    ((CheckBox)Ui.Get(f, "chkInfo")).Checked = !info;
                    ((Button)Ui.Get(f, "btnOK")).PerformClick();
                });
                // Reload discards the in-memory values, so the second dialog can only show what
                // btnOK wrote to the stored file.
                Settings.Default.Reload();
                Options(f =>
                {
                    shownScan = ((TextBox)Ui.Get(f, "txtScan")).Text;
                    shownInfo = ((CheckBox)Ui.Get(f, "chkInfo")).Checked;
                });
            }
            finally
            {
                Settings.Default.PfadScan = scan;
                Settings.Default.showInfo = info;
                Settings.Default.Save();
            }
            // The trailing backslash typed above is gone: "/tmp/scans\" comes back as
            // "/tmp/scans".
            Assert.Equal("/tmp/scans", shownScan);
            Assert.Equal(!info, shownInfo);
        }
    }
}
