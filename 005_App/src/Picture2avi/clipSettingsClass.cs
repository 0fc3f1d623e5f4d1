/*
 * A modal form that copies the saved video choices from Properties.Settings.Default into its
 * controls when built, and writes them all back and saves when one of its three action buttons is
 * pressed. "Make video" also sets the flag that getBeginn returns, while "Scan codecs" and "Test
 * codec" set Scan or custom instead, so the caller can tell which button closed the form. addCPack
 * fills the codec list after construction, and setDefCompr can only select an entry once that has
 * happened. Cancel and the close box leave the stored settings as they were.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Picture2avi
{
    /// <summary>
    /// The video settings dialog opened by video_Make; getBeginn tells whether to make the video.
    /// Its buttons store the choices in the settings that ArgsClass and video_Make read: "Scan
    /// codecs" sets Scan and "Test codec" sets custom, for video_Make to act on and reopen it.
    /// </summary>
    public class clipSettingsClass : KryptonForm
    {
        private TextBox txtOut = new TextBox(), txtAudio = new TextBox();
        private NumericUpDown numWidth = new NumericUpDown(), numHeight = new NumericUpDown();
        private ComboBox cmbCodec = new ComboBox();
        private CheckBox chkAspect = new CheckBox(), chkInvert = new CheckBox(), chkSingle = new CheckBox(),
            chkBorder = new CheckBox(), chkMirror = new CheckBox(), chkAudio = new CheckBox();
        private Button btnOut = new Button(), btnAudio = new Button(), btnScan = new Button(),
            btnCustom = new Button(), btnOK = new Button(), btnCancel = new Button();
        /// <summary>
        /// Stays false unless "Make video" is clicked, so Cancel, the close box, "Scan codecs" and
        /// "Test codec" all report false through getBeginn.
        /// </summary>
        private bool beginn = false;

        public clipSettingsClass()
        {
            // This must run before the values are copied in, because it raises the width and
            // height range to 1..8192; with the default NumericUpDown maximum of 100, a stored
            // width such as 640 would throw when assigned.
            InitializeComponent();
            Properties.Settings s = Properties.Settings.Default;
            txtOut.Text = s.defOutPath;
            numWidth.Value = s.defWidth;
            numHeight.Value = s.defHeight;
            // The codec list is still empty here, so the stored codec only stands as typed text
            // until addCPack fills the items.
            cmbCodec.Text = s.custom_str;
            // The aspect choice is stored as an int, where 1 means checked and any other value
            // means unchecked.
            chkAspect.Checked = s.Num9 == 1;
            chkInvert.Checked = s.Bool6;
            chkSingle.Checked = s.single_pic;
            chkBorder.Checked = s.with_border;
            chkMirror.Checked = s.mirror;
            chkAudio.Checked = s.DoAudio;
            txtAudio.Text = s.audio;
        }

        private void InitializeComponent()
        {
            Text = "Video settings";
            ClientSize = new Size(430, 300);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Place(new Label { Text = "Output file (.avi):" }, 12, 12, 300);
            Place(txtOut, 12, 32, 320);
            Place(btnOut, 340, 30, 78, "Browse...", btnOut_Click);
            Place(new Label { Text = "Width:" }, 12, 66, 50);
            Place(numWidth, 62, 64, 70);
            Place(new Label { Text = "Height:" }, 150, 66, 50);
            Place(numHeight, 200, 64, 70);
            numWidth.Maximum = numHeight.Maximum = 8192;
            numWidth.Minimum = numHeight.Minimum = 1;
            Place(new Label { Text = "Codec (FOURCC):" }, 12, 100, 100);
            Place(cmbCodec, 112, 97, 100);
            Place(btnCustom, 220, 95, 98, "Test codec", btnCustom_Click);
            Place(btnScan, 324, 95, 94, "Scan codecs", btnScan_Click);
            Place(chkAspect, 12, 134, 200, "Keep aspect ratio");
            Place(chkInvert, 220, 134, 200, "Invert colours");
            Place(chkBorder, 12, 160, 200, "Border");
            Place(chkMirror, 220, 160, 200, "Mirror");
            Place(chkSingle, 12, 186, 300, "One video per picture");
            Place(chkAudio, 12, 218, 70, "Audio:");
            Place(txtAudio, 84, 218, 248);
            Place(btnAudio, 340, 216, 78, "Browse...", btnAudio_Click);
            Place(btnOK, 232, 262, 100, "Make video", btnOK_Click);
            Place(btnCancel, 340, 262, 78, "Cancel", null);
            btnCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void Place(Control control, int x, int y, int width, string text = null, EventHandler click = null)
        {
            // Only the left, top and width are set; each control keeps its own default height.
            control.SetBounds(x, y, width, control.Height);
            // A null text keeps the control's own text, and a null handler adds no Click handler;
            // Cancel relies on this and closes through its DialogResult.
            if (text != null) control.Text = text;
            if (click != null) control.Click += click;
            Controls.Add(control);
        }

        /// <summary>
        /// The scanned codecs (codecx, one a line) become the codec list.
        /// </summary>
        public void addCPack()
        {
            // The list is split at '\n' only, so with "\r\n" line ends each item keeps a trailing
            // '\r'; blank lines are skipped, but the items that are added are not trimmed.
            foreach (string codec in Properties.Settings.Default.codecx.Split('\n'))
            {
                if (codec.Trim() != "") cmbCodec.Items.Add(codec);
            }
        }

        public void setOutputPath(string path)
        {
            txtOut.Text = path;
        }

        public void setDefCompr(int index)
        {
            // An index outside the list, such as the -1 that store saves for a typed codec, is
            // ignored and the current text stays.
            if (index >= 0 && index < cmbCodec.Items.Count) cmbCodec.SelectedIndex = index;
        }

        public bool getBeginn()
        {
            return beginn;
        }

        private void store()
        {
            Properties.Settings s = Properties.Settings.Default;
            s.defOutPath = txtOut.Text;
            s.defWidth = (int)numWidth.Value;
            s.defHeight = (int)numHeight.Value;
            s.custom_str = cmbCodec.Text;
            // This gives -1 when the typed codec is not in the list, for example before addCPack
            // has run; custom_str still keeps the text.
            s.defCompression = cmbCodec.FindStringExact(cmbCodec.Text);
            s.Num9 = chkAspect.Checked ? 1 : 0;
            s.Bool6 = chkInvert.Checked;
            s.single_pic = chkSingle.Checked;
            s.with_border = chkBorder.Checked;
            s.mirror = chkMirror.Checked;
            s.DoAudio = chkAudio.Checked;
            s.audio = txtAudio.Text;
            s.Save();
            // Saving comes before Close, so the caller sees the new values as soon as the form is
            // gone.
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            beginn = true;
            store();
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            // The flag is set before store so that Save writes it together with the other choices.
            Properties.Settings.Default.Scan = true;
            store();
        }

        private void btnCustom_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.custom = true;
            store();
        }

        private void btnOut_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog { Filter = "AVI video (*.avi)|*.avi", DefaultExt = "avi", FileName = txtOut.Text };
            if (dialog.ShowDialog(this) == DialogResult.OK) txtOut.Text = dialog.FileName;
        }

        private void btnAudio_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog { Filter = "Wave audio (*.wav)|*.wav" };
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                txtAudio.Text = dialog.FileName;
                // Choosing an audio file also switches audio on.
                chkAudio.Checked = true;
            }
        }
    }
}
