/*
 * Runs the CodecCheck.exe tool from the program's own folder and reads back the text files left
 * there. one_check passes one codec name, waits for the tool to exit, and reads the first line of
 * output.txt as a boolean. start_check runs a full scan, asking for elevation on Windows 6 and
 * later, then joins the lines of codecs.txt and saves them in the codecx setting. Both methods
 * block the caller until the child process exits.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Picture2avi
{
    public partial class frmCodecScanClass : System.Windows.Forms.Form
    {
        bool uac = false;
        adminClass admin = new adminClass();

        /// <summary>
        /// uac becomes true only when execParam is RUNAS in any letter case, the OS major version
        /// is at least 6, and admin.AmIAdmin returns false.
        /// </summary>
        public frmCodecScanClass()
        {
            InitializeComponent();
            if (Properties.Settings.Default.execParam.ToUpper() == "RUNAS" && System.Environment.OSVersion.Version.Major >= 6) //VISTA,Win7 or above
            {
                if (!admin.AmIAdmin()) // is the main Picture2avi.exe running as admin?
                    uac = true;
            }
        }

        private void frmCodecScanClass_Load(object sender, EventArgs e)
        {
            AllowTransparency = false;

        }
        /// <summary>
        /// Returns false when the tool can't be started or output.txt can't be read or parsed. An
        /// empty file gives a null line, which Convert.ToBoolean turns into false.
        /// </summary>
        public bool one_check(string checkthis)
        {
            bool codeccheckstatus = false;
            System.Diagnostics.ProcessStartInfo codeccheck = new System.Diagnostics.ProcessStartInfo();
            codeccheck.RedirectStandardOutput = false;
            codeccheck.UseShellExecute = true;
            codeccheck.CreateNoWindow = false;
            codeccheck.WorkingDirectory = Environment.CurrentDirectory;
            string applicationpathname = Application.ExecutablePath;
            string applicationpath = System.IO.Path.GetDirectoryName(applicationpathname);

            codeccheck.FileName = System.IO.Path.Combine(applicationpath, "CodecCheck.exe");
            codeccheck.Verb = "OPEN";

            // The name goes in unquoted, so checkthis "XVID" gives "/C /F:XVID /O".
            codeccheck.Arguments = "/C /F:" + checkthis + " /O";
            try
            {
                Process Process1 = Process.Start(codeccheck);
                Process1.WaitForExit();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Process error (Codec check):" + ex.ToString());
                // output.txt may hold an earlier check's answer.
                return codeccheckstatus;
            }
            try
            {
                System.IO.StreamReader SR;
                SR = new System.IO.StreamReader(applicationpath.Replace(",", " ") + "\\output.txt");
                try
                {
                    // Only "True" or "False", in any case, parse; other text throws and is caught
                    // below.
                    codeccheckstatus = Convert.ToBoolean(SR.ReadLine());
                }
                finally
                {
                    SR.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Codec detection error (single scan)!" + ex.ToString());
            }

            return codeccheckstatus;
        }

        public void start_check()
        {

            System.Diagnostics.ProcessStartInfo codeccheck = new System.Diagnostics.ProcessStartInfo();
            codeccheck.RedirectStandardOutput = false;
            codeccheck.UseShellExecute = true;
            codeccheck.CreateNoWindow = false;
            codeccheck.WorkingDirectory = Environment.CurrentDirectory;
            string applicationpathname = Application.ExecutablePath;
            string applicationpath = System.IO.Path.GetDirectoryName(applicationpathname);

            codeccheck.FileName = System.IO.Path.Combine(applicationpath, "CodecCheck.exe");
            // With UseShellExecute on, the RUNAS verb makes Windows ask for elevation.
            if (Environment.OSVersion.Version.Major >= 6)
            {
                codeccheck.Verb = "RUNAS";
            }
            else
            {
                codeccheck.Verb = "OPEN";
            }
            codeccheck.Arguments = "/T /O";
            try
            {
                Process Process1 = Process.Start(codeccheck);
                // WaitForExit holds the calling thread until the scan ends.
                Process1.WaitForExit();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Process error (Codec scan):" + ex.ToString());
            }

            // This runs even when the start above failed, so an older codecs.txt can be read.
            try
            {
                string codecexstr ="";

                System.IO.StreamReader SR;
                SR = new System.IO.StreamReader(applicationpath + "\\codecs.txt");
                while (!SR.EndOfStream)
                {
                    // Each line gains "\n", so lines "a" and "b" become "a\nb\n"; an empty file
                    // stores "".
                    codecexstr = codecexstr + SR.ReadLine() + "\n";
                }
                SR.Close();
                Properties.Settings.Default.codecx = codecexstr;
                Properties.Settings.Default.Save();
            }
            catch (Exception)
            {
                MessageBox.Show("Codec detection error");
            }

        }

    }
}
