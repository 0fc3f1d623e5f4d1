/*
 * These tests check CodecCheck.exe: without arguments its window shows a message box and closes.
 * Given arguments, it starts make2any with them, and the test judges the result only by the file
 * make2any writes (output.txt in the programs folder, or the AVI named on the command line).
 * WaitForFile covers the time make2any may still be writing after CodecCheck has ended.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using CodecCheck;
using Xunit;

namespace Tests.CodecCheck
{
    public class CodecCheckTests
    {
        // Mono's Process.Responding is always false, so CodecCheck ends at its first tick and
        // leaves make2any writing: wait up to 30 s for the file it writes.
        private static void WaitForFile(string path)
        {
            // Polls up to 300 times at 100 ms until the file exists with at least one byte. On
            // timeout it returns without failing, and the assertions after it do the failing.
            for (int i = 0; i < 300 && !(File.Exists(path) && new FileInfo(path).Length > 0); i++) System.Threading.Thread.Sleep(100);
        }

        [Fact]
        public void StartWithoutArgumentsIsRefused()
        {
            bool told = false, closed = false;
            Ui.Run(() =>
            {
                // The message box is counted and closed so that the form can go on and close
                // itself.
                Timer driver = Ui.OnForm("MessageBox", f => { told = true; f.Close(); });
                frmCodec form = new frmCodec(new string[0]);
                form.FormClosed += (s, e) => closed = true;
                form.Show();
                Ui.PumpUntil(() => closed, 5000);
                driver.Dispose();
            });
            Assert.True(told);
            Assert.True(closed);
        }

        [Fact]
        public void RunsItsToolWithItsArgumentsAndEndsWithIt()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string output = Path.Combine(dir, "output.txt");
            File.Delete(output);
            // "/C /F:IYUV /O" asks for a check of the IYUV codec, and make2any answers in
            // output.txt in the programs folder.
            using (Process codecCheck = Process.Start(new ProcessStartInfo(Path.Combine(dir, "CodecCheck.exe"), "/C /F:IYUV /O") { UseShellExecute = false }))
            {
                Assert.True(codecCheck.WaitForExit(30000));
            }
            WaitForFile(output);
            Assert.Equal("True", File.ReadAllText(output));
        }

        // An argument with a space (a path) reaches the tool whole.
        [Fact]
        public void PassesArgumentsWithSpacesWhole()
        {
            string dir = Path.Combine(Path.GetTempPath(), "codec check " + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                using (System.Drawing.Bitmap red = new System.Drawing.Bitmap(32, 24)) red.Save(Path.Combine(dir, "red picture.png"));
                // One list entry: the picture's full path, then ";3" as its frame count.
                File.WriteAllText(Path.Combine(dir, "my list.txt"), Path.Combine(dir, "red picture.png") + ";3\n");
                string programs = AppDomain.CurrentDomain.BaseDirectory;
                // The list and output paths are quoted, so each reaches the tool as one argument
                // despite its spaces.
                ProcessStartInfo start = new ProcessStartInfo(Path.Combine(programs, "CodecCheck.exe"), "\"" + Path.Combine(dir, "my list.txt") + "\" \"" + Path.Combine(dir, "my clip.avi") + "\" /REG") { UseShellExecute = false };
                using (Process codecCheck = Process.Start(start))
                {
                    Assert.True(codecCheck.WaitForExit(30000));
                }
                string avi = Path.Combine(dir, "my clip.avi");
                WaitForFile(avi);
                // A non-empty AVI under the spaced name shows that both paths arrived whole.
                Assert.True(File.Exists(avi) && new FileInfo(avi).Length > 0);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
