using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Picture2avi;
using Xunit;

namespace Tests.Options
{
    public class CommandLineTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "commandline " + Guid.NewGuid().ToString("N"));

        public CommandLineTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        // Clicks the command-line tab's button and answers its folder dialog with dir; returns the
        // number of messages shown.
        private int Click(string handler)
        {
            List<Form> seen = new List<Form>();
            Ui.Run(() =>
            {
                frmTClip main = new frmTClip();
                FolderBrowserDialog folder = (FolderBrowserDialog)Ui.Get(main, handler == "ribBtnCreateBatch_Click" ? "diaBatch" : "diaAVIgen");
                System.Windows.Forms.Timer closer = StandIns.Closer(seen, f => { if (f.GetType().Name != "MessageBoxForm") folder.SelectedPath = dir; });
                Ui.Call(main, handler, null, EventArgs.Empty);
                closer.Dispose();
                main.Dispose();
            });
            return seen.Count(f => f.GetType().Name == "MessageBoxForm");
        }

        [Fact]
        public void BatchWritesGoBatIntoTheChosenFolder()
        {
            int messages = Click("ribBtnCreateBatch_Click");
            string bat = File.ReadAllText(Path.Combine(dir, "go.bat"));
            Assert.Contains("SET prg_path=" + Application.StartupPath + "\r\n", bat);
            Assert.Contains("copy make2avi.exe make1.exe /Y >nul\r\n", bat);
            Assert.Equal(1, messages);
        }

        // OK with the tab's text for a list never saved (as Load fills it in) asks to save the list
        // first.
        [Fact]
        public void GoWithTheUnsavedListAsksToSaveItFirst()
        {
            List<string> told = new List<string>();
            global::Picture2avi.Properties.Settings.Default.Lang = "en";
            Ui.Run(() =>
            {
                frmTClip main = new frmTClip();
                object box = Ui.Get(main, "ribTextBox");
                box.GetType().GetProperty("Text").SetValue(box, Ui.Call(Activator.CreateInstance(typeof(frmTClip).Assembly.GetType("Picture2avi.ArgsClass")), "getCommaCmdArgs", "unknown.csv"));
                using (Ui.OnForm("MessageBox", m => { told.Add((string)Ui.Get(m, "msgbox_text")); m.Close(); }))
                    Ui.Call(main, "ribbtnOK_Click", null, EventArgs.Empty);
                main.Dispose();
            });
            Assert.Equal(new[] { "Please save the filelist first!\n(Click on the big '2' button)" }, told);
        }

        // OK with the tab's text for a list saved with a space in its folder and name copies the
        // list to out.tmp beside the program for the builder, each time it is pressed (starting
        // the builder, which is not beside the test host, ends with a message).
        [Fact]
        public void GoCopiesTheSavedListForTheBuilderEachTime()
        {
            string list = Path.Combine(dir, "my show.csv"), copy = Path.Combine(Application.StartupPath, "out.tmp");
            List<string> copied = new List<string>();
            Ui.Run(() =>
            {
                frmTClip main = new frmTClip();
                object box = Ui.Get(main, "ribTextBox");
                box.GetType().GetProperty("Text").SetValue(box, Ui.Call(Activator.CreateInstance(typeof(frmTClip).Assembly.GetType("Picture2avi.ArgsClass")), "getCommaCmdArgs", list));
                File.Delete(copy);
                using (Ui.OnForm("MessageBox", m => m.Close()))
                    foreach (string rows in new[] { "~FADE;20\r\n", "~CIRCLE;20\r\n~FADE;20\r\n" })
                    {
                        File.WriteAllText(list, rows);
                        Ui.Call(main, "ribbtnOK_Click", null, EventArgs.Empty);
                        copied.Add(File.Exists(copy) ? File.ReadAllText(copy) : null);
                    }
                main.Dispose();
            });
            File.Delete(copy);
            Assert.Equal(new[] { "~FADE;20\r\n", "~CIRCLE;20\r\n~FADE;20\r\n" }, copied);
        }

        // Run from the output folder: AVIgenerate.exe and its licence are copied and the command
        // window (cmd.exe's stand-in) runs the tool there, which prints its usage.
        [Fact]
        public void InstallCopiesTheToolAndRunsItInACommandWindow()
        {
            string bin = Path.Combine(StandIns.Repo, "bin"), current = Environment.CurrentDirectory;
            string log;
            Environment.CurrentDirectory = bin;
            try { log = StandIns.Run(() => Click("ribbtnEXE_Click"), "Usage:"); }
            finally { Environment.CurrentDirectory = current; }
            Assert.Equal(File.ReadAllBytes(Path.Combine(bin, "make2any.exe")), File.ReadAllBytes(Path.Combine(dir, "AVIgenerate.exe")));
            Assert.True(File.Exists(Path.Combine(dir, "ag-license.txt")));
            Assert.Contains("cmd.exe /k AVIgenerate.exe (in " + dir + ")\n", log);
            Assert.Contains("Usage:", log);
            Assert.True(File.Exists(Path.Combine(bin, "make2avi.exe")) && File.Exists(Path.Combine(bin, "faq.txt")));
        }
    }
}
