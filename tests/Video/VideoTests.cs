using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Picture2avi;
using Picture2avi.Properties;
using Xunit;

namespace Tests.Video
{
    public class VideoTests
    {
        // The Video button's path: the settings dialog stores the user's choices, from which the
        // program builds CreateVideo's switches (shown in the command-line box; a space in the
        // audio path is written as a comma, as CreateVideo reads it, so the path stays one
        // switch). Starting CreateVideo needs the program's folder, which under the test host is
        // not bin/: the message that ends the try is closed.
        [Fact]
        public void VideoButtonBuildsTheSwitchesFromTheSettingsDialog()
        {
            string[] names = { "defOutPath", "defWidth", "defHeight", "custom_str", "defCompression", "Num9", "Bool6", "single_pic", "with_border", "mirror", "DoAudio", "audio", "Scan", "custom" };
            object[] old = names.Select(n => Settings.Default[n]).ToArray();
            string output = Path.Combine(Path.GetTempPath(), "my clip.avi"), audio = Path.Combine(Path.GetTempPath(), "my song.wav");
            string command = null;
            int dialogs = 0;
            try
            {
                Settings.Default.Scan = Settings.Default.custom = false;
                Ui.Run(() =>
                {
                    frmTClip form = new frmTClip();
                    DataGridView grid = (DataGridView)Ui.Get(form, "grid");
                    grid.Rows.Add("red.png", "red.png", "20");
                    Timer settings = Ui.OnForm("clipSettingsClass", f =>
                    {
                        dialogs++;
                        ((TextBox)Ui.Get(f, "txtOut")).Text = output;
                        ((NumericUpDown)Ui.Get(f, "numWidth")).Value = 160;
                        ((NumericUpDown)Ui.Get(f, "numHeight")).Value = 120;
                        ((ComboBox)Ui.Get(f, "cmbCodec")).Text = "DIB";
                        ((TextBox)Ui.Get(f, "txtAudio")).Text = audio;
                        foreach (string box in new[] { "chkAspect", "chkInvert", "chkSingle", "chkBorder", "chkMirror", "chkAudio" })
                        {
                            ((CheckBox)Ui.Get(f, box)).Checked = box == "chkAspect" || box == "chkSingle" || box == "chkAudio";
                        }
                        ((Button)Ui.Get(f, "btnOK")).PerformClick();
                    });
                    Timer messages = Ui.OnForm("MessageBox", f => f.Close());
                    Ui.Call(form, "video_Make");
                    settings.Dispose();
                    messages.Dispose();
                    command = ((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTextBox)Ui.Get(form, "ribTextBox")).Text;
                    form.Dispose();
                });
            }
            finally
            {
                for (int i = 0; i < names.Length; i++) Settings.Default[names[i]] = old[i];
                Settings.Default.Save();
            }
            Assert.Equal(1, dialogs);
            Assert.Equal("\"unknown.csv\";\"" + output + "\";/F:DIB;/H:120;/W:160;/A;/S;/WAV:" + audio.Replace(' ', ','), command);
        }
    }
}
