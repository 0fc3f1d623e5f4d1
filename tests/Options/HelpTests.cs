/*
 * Calls each Extra-tab handler on one frmTClip in turn. StandIns.Closer records and closes every
 * form shown, and StandIns.Run returns the log written by the programs the handlers launch. The
 * test then checks the order of the forms, the help text and the launched command lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Picture2avi;
using Xunit;

namespace Tests.Options
{
    public class HelpTests
    {
        // The Extra tab's help, about and licence dialogs open; the command-line tool's FAQ opens in
        // notepad.exe and the website in Firefox.exe (their stand-ins record it).
        [Fact]
        public void HelpAboutLicenceFaqAndWebsiteOpen()
        {
            List<Form> seen = new List<Form>();
            string help = null;
            string log = StandIns.Run(() => Ui.Run(() =>
            {
                frmTClip main = new frmTClip();
                // Only frmSeveralClass's first control text is kept; the other forms are just
                // recorded.
                System.Windows.Forms.Timer closer = StandIns.Closer(seen, f => { if (f is frmSeveralClass) help = f.Controls[0].Text; });
                foreach (string handler in new[] { "btnHowToAddFiles_Click", "btnAboutInfo_Click", "btnLicense_Click", "ribbtnAVIgenFAQ_Click", "btnWebsite_Click" })
                    Ui.Call(main, handler, null, EventArgs.Empty);
                closer.Dispose();
                main.Dispose();
            }), "faq.txt", "Firefox.exe");
            // Only three forms are expected, because the FAQ and website handlers launch programs
            // rather than open a form.
            Assert.Equal(new[] { typeof(frmSeveralClass), typeof(frmAboutClass), typeof(frmAGREEClass) }, seen.Select(f => f.GetType()));
            // The help dialog must show the txt98 setting exactly.
            Assert.Equal(global::Picture2avi.Properties.Settings.Default.txt98, help);
            Assert.Contains("notepad.exe " + Application.StartupPath + "\\faq.txt\n", log);
            Assert.Contains("Firefox.exe http://www.videomaker.example\n", log);
        }
    }
}
