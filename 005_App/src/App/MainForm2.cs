/*
 * Exports the rows of an externally assigned DataGridView through FrameExporter, then launches a
 * helper executable beside the application with a command line built from AppSettings and the
 * form's public fields, and closes the form once the process starts. Callers must set data, full
 * and checkthis before StartConversion runs, because the argument string reads all three.
 * ElevateIfNeeded asks a shared UacManager whether to show the form and mark its button. Clicking
 * that button sets the manager's blackbox flag so the launch uses shell execution, then starts the
 * conversion.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App.Configuration;
using ComponentFactory.Krypton.Toolkit;

namespace App
{
    public class MainForm2 : KryptonForm
    {
        /// <summary>
        /// When true, StartConversion appends one extra switch to the arguments.
        /// </summary>
        public bool full;

        /// <summary>
        /// Must be assigned before StartConversion: its rows are exported and its row count goes
        /// into the arguments, so a null here ends in the error message box.
        /// </summary>
        public DataGridView data;

        /// <summary>
        /// Only written here, copied from the manager after DoAdminTask.
        /// </summary>
        public bool UAC;

        private Button btnUAC;

        private IContainer components;

        private KryptonLabel lblInfo;

        /// <summary>
        /// Compared upper-cased in StartConversion to choose mode-specific options; one match
        /// reassigns it before it is placed in the arguments.
        /// </summary>
        public string checkthis = StringCodec.DecodeString("");

        /// <summary>
        /// Shared by ElevateIfNeeded and StartConversion; its blackbox flag decides
        /// UseShellExecute.
        /// </summary>
        private UacManager admin = new UacManager();

        public MainForm2()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Any exception from export or process start is caught and shown with its full text, and
        /// the form then stays open.
        /// </summary>
        internal void StartConversion()
        {
            try
            {
                ProcessStartInfo processStartInfo = new ProcessStartInfo();
                // ProcessStartInfo only applies a Verb when UseShellExecute is true, so with
                // blackbox false the verb set below has no effect.
                if (!this.admin.blackbox)
                {
                    processStartInfo.UseShellExecute = false;
                }
                else
                {
                    processStartInfo.UseShellExecute = true;
                }
                processStartInfo.RedirectStandardOutput = false;
                processStartInfo.CreateNoWindow = false;
                processStartInfo.WorkingDirectory = Environment.CurrentDirectory;
                string executablePath = Application.ExecutablePath;
                string directoryName = Path.GetDirectoryName(executablePath);
                processStartInfo.FileName = Path.Combine(directoryName, StringCodec.DecodeString("æøßñ"));
                FrameExporter exporter = new FrameExporter();
                // Export runs before the launch so the exported file exists when the helper
                // starts; the path is plain concatenation, so the suffix must carry its own
                // separator.
                exporter.Export(directoryName + StringCodec.DecodeString("ik"), this.data, false, false);
                // Windows major version 6 and later take the verb from settings; older versions
                // use a fixed one.
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    processStartInfo.Verb = AppSettings.Default.execParam;
                }
                else
                {
                    processStartInfo.Verb = StringCodec.DecodeString("Kœɇ\u034F");
                }
                bool theora = false;
                // On this match checkthis is replaced, theoraOutputPath is pointed below the app
                // directory, and theora marks that one more switch is appended later.
                if (this.checkthis.ToUpper() == StringCodec.DecodeString("*ŌɅ͗"))
                {
                    this.checkthis = StringCodec.DecodeString("*œɌ͆");
                    AppSettings.Default.theoraOutputPath = directoryName + StringCodec.DecodeString("\\f");
                    theora = true;
                }
                ArgumentBuilder builder = new ArgumentBuilder();
                // Field order is showInfo, row count, Lang, app directory, default output path,
                // then checkthis and builder.cl(); every occurrence of the character used between
                // the leading fields is replaced inside both paths.
                processStartInfo.Arguments = string.Concat(new object[]
                {
                    AppSettings.Default.showInfo,
                    StringCodec.DecodeString("!"),
                    this.data.Rows.Count.ToString(),
                    StringCodec.DecodeString("!"),
                    AppSettings.Default.Lang,
                    StringCodec.DecodeString("!"),
                    directoryName.Replace(StringCodec.DecodeString("!"), StringCodec.DecodeString("-")),
                    StringCodec.DecodeString("x"),
                    AppSettings.Default.defOutPath.Replace(StringCodec.DecodeString("!"), StringCodec.DecodeString("-")),
                    StringCodec.DecodeString("$ĬɄ̻"),
                    this.checkthis,
                    builder.cl()
                });
                if (theora)
                {
                    processStartInfo.Arguments += StringCodec.DecodeString("\u0008028F");
                }
                if (this.full)
                {
                    processStartInfo.Arguments += StringCodec.DecodeString("%īɑ͇ц");
                }
                // Sees checkthis after the possible reassignment above, so moving the theora block
                // would change which branch fires.
                if (this.checkthis.ToUpper() == StringCodec.DecodeString("*ńɋ͇"))
                {
                    // Delay, repeat and quality are appended in this order, each after the same
                    // prefix.
                    processStartInfo.Arguments = processStartInfo.Arguments + StringCodec.DecodeString("ii") + AppSettings.Default.gifdelay.ToString();
                    processStartInfo.Arguments = processStartInfo.Arguments + StringCodec.DecodeString("ii") + AppSettings.Default.gifrepeat.ToString();
                    processStartInfo.Arguments = processStartInfo.Arguments + StringCodec.DecodeString("ii") + AppSettings.Default.gifquality.ToString();
                }
                processStartInfo.Arguments = string.Concat(new object[]
                {
                    processStartInfo.Arguments,
                    StringCodec.DecodeString("$ĬɊ̻"),
                    AppSettings.Default.defHeight,
                    StringCodec.DecodeString("$Ĭɕ̻"),
                    AppSettings.Default.defWidth
                });
                // Only the exact value 1 adds this switch.
                if (AppSettings.Default.Num9 == 1)
                {
                    processStartInfo.Arguments += StringCodec.DecodeString("#ĭɀ");
                }
                if (AppSettings.Default.Bool6)
                {
                    processStartInfo.Arguments += StringCodec.DecodeString("#ĭɈ");
                }
                if (AppSettings.Default.single_pic)
                {
                    processStartInfo.Arguments += StringCodec.DecodeString("#ĭɒ");
                }
                if (AppSettings.Default.with_border)
                {
                    processStartInfo.Arguments += StringCodec.DecodeString("#ĭɃ");
                }
                if (AppSettings.Default.mirror)
                {
                    processStartInfo.Arguments += StringCodec.DecodeString("#ĭɌ");
                }
                if (AppSettings.Default.DoAudio)
                {
                    processStartInfo.Arguments = processStartInfo.Arguments + StringCodec.DecodeString("ýūũŧ") + AppSettings.Default.audio;
                }
                // The child is not waited on; a non-responding process only gets its handle
                // closed, and the using disposes it either way.
                using (Process process = Process.Start(processStartInfo))
                {
                    if (!process.Responding)
                    {
                        process.Close();
                    }
                }
                // Reached only after Process.Start returns without throwing.
                base.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringCodec.DecodeString("¼ÁúüÙźùýþùÿ") + ex.ToString());
            }
        }

        public void ElevateIfNeeded()
        {
            // Acts only when execParam matches one value ignoring case and Windows major version
            // is 6 or more.
            if (AppSettings.Default.execParam.ToUpper() == StringCodec.DecodeString("Wőɍ̓ђ"))
            {
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    // DoAdminTask runs only without administrator rights, and the UAC field is
                    // copied only then, but the manager's own flag is checked in both cases.
                    if (!this.admin.IsAdministrator())
                    {
                        this.admin.DoAdminTask();
                        this.UAC = this.admin.UAC;
                    }
                    if (this.admin.UAC)
                    {
                        base.Show();
                        this.admin.VistaUACSign(this.btnUAC);
                    }
                }
            }
        }

        private void HELPbtnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void MainForm2_Load(object sender, EventArgs e)
        {
            // For the matching language only the label changes; otherwise label, button and title
            // all come from settings.
            if (AppSettings.Default.Lang == StringCodec.DecodeString("gů"))
            {
                this.lblInfo.Text = StringCodec.DecodeString("\nĵȹͻЊ\u0530ػܣࠣध\u0A31ୡళധู\u0F6Fသᄿሣ፫ᐧᔦᘬᜲᠪ᥏ᩦᬠᰰᴤḡὋ⁛⅋≕⍟\u245F╖☖❒⡎⥐⨖⬓ⱀⵔ⹁⽚ぇㅟ㉉㍘㐠㕈㙌㝊㡏㥋㩗㭗㱐㵀㹔㽰䁬䄽䉬䍩䑳䕯䙱䝻䡿䥲䩱䭠䰼䴛乹佡倮兢剾卯呯啻嘨坳塩夥婶孶屬崯");
            }
            else
            {
                this.lblInfo.Text = AppSettings.Default.txt27;
                this.btnUAC.Text = AppSettings.Default.txt28;
                this.Text = AppSettings.Default.txt29;
            }
        }

        private void btnUAC_Click(object sender, EventArgs e)
        {
            // Set before StartConversion so the launch uses shell execution and the configured
            // verb applies.
            this.admin.blackbox = true;
            this.StartConversion();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the button and label inside a 187 by 143 fixed tool window with no taskbar entry,
        /// and wires the click and Load handlers, so neither runs before this call.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MainForm2));
            this.btnUAC = new Button();
            this.lblInfo = new KryptonLabel();
            base.SuspendLayout();
            this.btnUAC.Location = new Point(12, 92);
            this.btnUAC.Name = StringCodec.DecodeString("^_Z\u000b");
            this.btnUAC.Size = new Size(162, 29);
            this.btnUAC.TabIndex = 0;
            this.btnUAC.Text = StringCodec.DecodeString("©¤©ͨà");
            this.btnUAC.UseVisualStyleBackColor = true;
            this.btnUAC.Click += this.btnUAC_Click;
            this.lblInfo.Location = new Point(17, 6);
            this.lblInfo.Name = StringCodec.DecodeString("CGAÕIEKA");
            this.lblInfo.PaletteMode = PaletteMode.Office2010Silver;
            this.lblInfo.Size = new Size(48, 20);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = StringCodec.DecodeString("Ěģİ");
            this.lblInfo.Values.ExtraText = StringCodec.DecodeString("ěĨİ̱");
            this.lblInfo.Values.Image = null;
            this.lblInfo.Values.Text = StringCodec.DecodeString("Ěģİ");
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.BackColor = SystemColors.Control;
            base.ClientSize = new Size(187, 143);
            base.Controls.Add(this.lblInfo);
            base.Controls.Add(this.btnUAC);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Icon = (Icon)componentResourceManager.GetObject(StringCodec.DecodeString("rl-!,c8"));
            base.Name = StringCodec.DecodeString("UPTK");
            base.Opacity = 0.94;
            base.PaletteMode = PaletteMode.Office2007Silver;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringCodec.DecodeString("ÿĹŚŨÜŎµŨŃ");
            base.Load += this.MainForm2_Load;
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
