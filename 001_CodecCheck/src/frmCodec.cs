/*
 * Runs make2any.exe from this program's own folder, passing on its command-line arguments, and
 * closes once that process exits or stops responding. The constructor starts timStart only when
 * arguments were given. timStart_Tick launches the tool and starts timEnd, which then polls the
 * process. With no arguments, only a message is shown and timEnd closes the form. The form stays
 * fully transparent unless the first argument is /C.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CodecCheck
{
    public partial class frmCodec : Form
    {
        private Process process;
        private string[] arguments;
        public frmCodec(string[] args)
        {
            InitializeComponent();
            arguments = args;
            if (args.Length == 0)
            {
                MessageBox.Show("This program is part of Picture2avi Pro");
                timEnd.Enabled = true;
                return;
            }
            timStart.Enabled = true;
        }

        private void frmCodec_Load(object sender, EventArgs e)
        {
            
        }

        private void timStart_Tick(object sender, EventArgs e)
        {
            // Stopped first so the 10 ms timer launches the tool only once.
            timStart.Enabled = false;
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.RedirectStandardOutput = false;
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.WorkingDirectory = Environment.CurrentDirectory;
            string appPath = Application.ExecutablePath;
            string appDir = Path.GetDirectoryName(appPath);
            psi.FileName = Path.Combine(appDir, "make2any.exe");
            psi.Verb = "OPEN";
            for (int n = 0; n < arguments.Length; n++)
            {
                // Each argument reaches the tool whole: one with a space or a quote goes in quotes,
                // its quotes and the backslashes before them (or before the closing quote) escaped.
                string arg = arguments[n];
                if (arg.Length == 0 || arg.IndexOfAny(new char[] { ' ', '\t', '"' }) >= 0)
                {
                    // For example, C:\my dir\ has no quotes to escape, gets its trailing backslash
                    // doubled and becomes "C:\my dir\\".
                    arg = "\"" + Regex.Replace(Regex.Replace(arg, @"(\\*)""", @"$1$1\"""), @"(\\+)$", "$1$1") + "\"";
                }
                psi.Arguments += arg + " ";
            }
            // arguments[0] exists here because timStart only runs when args is non-empty.
            if (arguments[0] == "/C")
            {
                this.Opacity = 1;
            }
            process = Process.Start(psi);
            timEnd.Enabled = true;
        }

        private void timEnd_Tick(object sender, EventArgs e)
        {
            // wait until execution ends
            try
            {
                // Runs every second; when no process was started, the null reference throws and
                // the catch closes the form.
                if (process.HasExited | !process.Responding)
                {
                    process.Close();
                    Close();
                }
            }
            catch (Exception)
            {
                Close();
            }
        }
    }
}
