/*
 * Shows a small wait window and runs a helper program that sits beside the executable. The
 * constructor sets uac only when three checks all pass. CheckCodec and ScanCodecs each start the
 * helper with a shell verb, block until it exits, and then read a result file from the
 * executable's directory. CheckCodec turns the first line of its file into a boolean. ScanCodecs
 * joins every line of its file into the codecx setting and saves the settings.
 */
namespace App
{
    public class ElevationForm : System.Windows.Forms.Form
    {
        private bool uac;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblWait;
        private UacManager admin = new UacManager();
        public ElevationForm()
        {
            this.InitializeComponent();

            // ToUpper makes this comparison ignore the case of the stored setting.
            if (App.Configuration.AppSettings.Default.execParam.ToUpper() == StringCodec.DecodeString("Wőɍ̓ђ"))
            {
                // Major version 6 or higher selects Windows versions that have User Account
                // Control.
                if (System.Environment.OSVersion.Version.Major >= 6)
                {
                    if (!this.admin.IsAdministrator())
                    {
                        this.uac = true;
                    }
                }
            }
        }
        private void ElevationForm_Load(object sender, System.EventArgs e)
        {
            // Turns off layered-window transparency when the form loads.
            this.AllowTransparency = false;
        }
        public bool CheckCodec(string arguments)
        {
            bool result = false;
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
            startInfo.RedirectStandardOutput = false;
            // Verb only takes effect with UseShellExecute true. Shell execution also needs output
            // redirection left off.
            startInfo.UseShellExecute = true;
            startInfo.CreateNoWindow = false;
            startInfo.WorkingDirectory = System.Environment.CurrentDirectory;
            string executablePath = System.Windows.Forms.Application.ExecutablePath;
            string directory = System.IO.Path.GetDirectoryName(executablePath);
            startInfo.FileName = System.IO.Path.Combine(directory, StringCodec.DecodeString(""));
            startInfo.Verb = StringCodec.DecodeString("Kœɇ\u034F");
            startInfo.Arguments = StringCodec.DecodeString("") + arguments + StringCodec.DecodeString("#ĭɎ");
            try
            {
                // WaitForExit blocks the calling thread until the helper exits. This is what makes
                // its result file exist before it is read below.
                System.Diagnostics.Process process = System.Diagnostics.Process.Start(startInfo);
                process.WaitForExit();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(StringCodec.DecodeString("") + ex.ToString());
                return result;
            }
            try
            {
                // The file path is the executable's directory with one character replaced
                // throughout, followed by a fixed suffix.
                System.IO.StreamReader reader = new System.IO.StreamReader(directory.Replace(StringCodec.DecodeString("-"), StringCodec.DecodeString("!")) + StringCodec.DecodeString(""));
                try
                {
                    // Convert.ToBoolean accepts "True" or "False" in any case. An empty file gives
                    // a null line, which converts to false. Any other text throws a
                    // FormatException, which the handler below shows while result stays false.
                    result = System.Convert.ToBoolean(reader.ReadLine());
                }
                finally
                {
                    reader.Close();
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(StringCodec.DecodeString("") + ex.ToString());
            }
            return result;
        }
        public void ScanCodecs()
        {
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
            startInfo.RedirectStandardOutput = false;
            startInfo.UseShellExecute = true;
            startInfo.CreateNoWindow = false;
            startInfo.WorkingDirectory = System.Environment.CurrentDirectory;
            string executablePath = System.Windows.Forms.Application.ExecutablePath;
            string directory = System.IO.Path.GetDirectoryName(executablePath);
            startInfo.FileName = System.IO.Path.Combine(directory, StringCodec.DecodeString(""));
            startInfo.Verb = StringCodec.DecodeString("Kœɇ\u034F");
            startInfo.Arguments = StringCodec.DecodeString(".") + App.Configuration.AppSettings.Default.Lang.ToUpper() + StringCodec.DecodeString("");
            try
            {
                System.Diagnostics.Process process = System.Diagnostics.Process.Start(startInfo);
                process.WaitForExit();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(StringCodec.DecodeString("") + ex.ToString());
                return;
            }
            try
            {
                string text = StringCodec.DecodeString("");
                // The suffix is appended directly to the directory, so it must supply its own path
                // separator.
                System.IO.StreamReader reader = new System.IO.StreamReader(directory + StringCodec.DecodeString(""));
                while (!reader.EndOfStream)
                {
                    // Every line is followed by a separator, so three lines produce three
                    // separators, one of them at the end.
                    text = text + reader.ReadLine() + StringCodec.DecodeString("\u000B");
                }
                reader.Close();
                App.Configuration.AppSettings.Default.codecx = text;
                App.Configuration.AppSettings.Default.Save();
            }
            catch (System.Exception)
            {
                // Any read failure leaves codecx and the saved settings unchanged.
                System.Windows.Forms.MessageBox.Show(StringCodec.DecodeString(""));
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElevationForm));
            this.lblWait = new System.Windows.Forms.Label();
            this.SuspendLayout();

            this.lblWait.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblWait.Location = new System.Drawing.Point(12, 9);
            this.lblWait.Name = StringCodec.DecodeString("");
            this.lblWait.Size = new System.Drawing.Size(124, 17);
            this.lblWait.TabIndex = 0;
            this.lblWait.Text = StringCodec.DecodeString("");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.ClientSize = new System.Drawing.Size(140, 36);
            this.ControlBox = false;
            this.Controls.Add(this.lblWait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = (System.Drawing.Icon)resources.GetObject(StringCodec.DecodeString(""));
            this.Name = StringCodec.DecodeString("");
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringCodec.DecodeString("");

            this.Load += new System.EventHandler(this.ElevationForm_Load);
            this.ResumeLayout(false);
        }
    }
}
