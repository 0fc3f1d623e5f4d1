using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Principal;


namespace p2aStarter
{
    /// <summary>
    /// Splash form. Depending on Args it first runs a capture, then timStart launches Picture2avi
    /// and fades the form out once starter.tmp is gone.
    /// </summary>
    public class frmStarter : Form
    {

        // if process started?
        private bool started = false;
        // fadeout...
        private double blend = 1.0;

        // the external process
        private ProcessStartInfo startInfo = new ProcessStartInfo();

        // designer components
        private IContainer components = null;
        /// <summary>
        /// Drives both the single launch and the fade-out steps.
        /// </summary>
        private Timer timStart;
        private Label label1;

        /// <summary>
        /// initialising of this instance
        /// </summary>
        public frmStarter()
        {
            InitializeComponent();
        }

        
        /// <summary>
        /// standard init
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmStarter_Load(object sender, EventArgs e)
        {
            capturePart();
        }

        /// <summary>
        /// capture a part of the screen if wanted, then go on
        /// </summary>
        private void capturePart()
        {
            // if captureing is wanted..
            if (Properties.Settings.Default.Args.ToUpper() == "/NOCLOSE /CAPTUREPART")
            {
                // do it
                frmScreenCloneClass frmSC = new frmScreenCloneClass();
                // Writes capture.tmp. The main program is started afterwards whether or not
                // anything was captured.
                frmSC.whatToDoWithBox = 1;
                frmSC.ShowDialog();
                // go into next step
                timStart.Enabled = true;
            }
            else if (Properties.Settings.Default.Args.ToUpper() == "/NOCLOSE /CAPTUREFILE")
            {
                    // do it
                    frmScreenCloneClass frmSC = new frmScreenCloneClass();
                    frmSC.whatToDoWithBox = 0;
                    frmSC.ShowDialog();
                // When cont is false, the launcher closes without starting the main program. It is
                // reset after use, so the next start does not continue on its own.
                if (Properties.Settings.Default.cont == false)
                {
                    Close(); //captureing finished or not well done, go out here!
                }
                else
                {
                    // get back to norm
                    Properties.Settings.Default.cont = false;
                    Properties.Settings.Default.Save();
                    timStart.Enabled = true;
                    
                }
            }
            else if (Properties.Settings.Default.Args.ToUpper() == "" | Properties.Settings.Default.Args.ToUpper() == "/NOCLOSE")
            {
                // only normal load
                timStart.Enabled = true;
            }
            else
            {
                MessageBox.Show("You need a newer version of Picture2avi to use this feature!");
                Close();
            }
        }

        /// <summary>
        /// launch the selected main program
        /// </summary>
        private void startP2A()
        {
            // Handshake file. The fade-out waits until this file no longer exists, so it must be
            // written before the process starts.
            File.WriteAllText(Application.StartupPath + "\\starter.tmp", "nothing");
            // -------------------- startup -----------------
            startInfo.UseShellExecute = true;
            startInfo.RedirectStandardOutput = false;
            startInfo.CreateNoWindow = false;
            startInfo.WorkingDirectory = System.Environment.CurrentDirectory; // important
            //set a var with the path of this exe
            string appPath = Application.ExecutablePath;
            //now isolate the custom exe-filename in the "appPath"
            string appDir = Path.GetDirectoryName(appPath);
            
            //Set the filename for the application.
            startInfo.FileName = Path.Combine(appDir, "Picture2avi.exe");
            startInfo.Verb = "OPEN";
                       
            // append argument to enable new function like /loadfile sed by windows on "loadFile" an so on
            startInfo.Arguments = Properties.Settings.Default.Args ?? "";

            //start it
            using (Process pr = Process.Start(startInfo))
            {
                //bugfix, look after
                if (!pr.Responding)
                {
                    pr.Close();
                }
            }
        }

        /// <summary>
        /// just to have access later...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// eventhandler to start and fadeout
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timStart_Tick(object sender, EventArgs e)
        {
            // start positively
            if (!started)
            {
                // The started flag makes the launch happen on the first tick only.
                startP2A();
                started = true;
            }
            else
            {
                // if not yet closed by parent...
                if (!File.Exists(Application.StartupPath + "\\starter.tmp"))
                {
                    // visible
                    Opacity = blend;
                    // go down
                    blend -= 0.02;
                    // fadeout read
                    if (blend < 0.0)
                    {
                        // blend starts at 1.0 and drops by 0.02 per tick, so Close comes about 50
                        // ticks after the file disappears. At a 10 ms interval that is at least
                        // half a second.
                        Close();
                    }
                }
            }// end started
        }

        /// <summary>
        /// release the used resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// layout of the form
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmStarter));
            this.timStart = new Timer();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // timStart
            // 
            this.timStart.Interval = 10;
            this.timStart.Tick += new EventHandler(this.timStart_Tick);
            // 
            // label1
            // 
            this.label1.BackColor = Color.MidnightBlue;
            this.label1.Image = Properties.Resources.icon2;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(228, 229);
            this.label1.TabIndex = 0;
            // 
            // frmStarter
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.MidnightBlue;
            this.ClientSize = new Size(251, 244);
            this.Controls.Add(this.label1);
            this.Cursor = Cursors.AppStarting;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmStarter";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Loading...";
            this.TransparencyKey = Color.MidnightBlue;
            this.Load += new EventHandler(this.frmStarter_Load);
            this.ResumeLayout(false);
        }
    }//end form
}// end namespace
