/*
 * A user control that imports a movie or image file into an editable Document2, plays it, splices
 * frame ranges and bitmap lists into it, changes its frame rate and saves it. Import reads through
 * a DocumentFile, wraps the result in Document2 and sizes the frame spin boxes to the frame count.
 * The movie panel is enabled only after an import and is disabled again by save or close. The
 * handlers inside that panel use document without a null check. Playback runs on a FramePlayer,
 * whose Stopped event is marshalled back to reset the Play and Stop buttons.
 */
using System;
using System.Drawing;
using Animation;
using System.Windows.Forms;


namespace App.DocumentTools
{
    public class PageEditor : System.Windows.Forms.UserControl
    {
         // Private Fields
        private FramePlayer player;
        /// <summary>
        /// Null before the first import and after save or close. Each import closes the current
        /// document before replacing it.
        /// </summary>
        private Document2 document;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel moviePanel;
        private System.Windows.Forms.GroupBox fineTuningGroupBox;
        private System.Windows.Forms.Button timingButton;
        private System.Windows.Forms.NumericUpDown timingUpDown;
        private System.Windows.Forms.Label adjustTimingLabel;
        private System.Windows.Forms.GroupBox rangeGroupBox;
        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.Label firstFrameLabel;
        private System.Windows.Forms.NumericUpDown minimumDistanceUpDown;
        private System.Windows.Forms.Label minimumDistanceLabel;
        private System.Windows.Forms.Button stretchButton;
        private System.Windows.Forms.Button resampleButton;
        private System.Windows.Forms.NumericUpDown frameEndUpDown;
        private System.Windows.Forms.NumericUpDown frameStartUpDown;
        private System.Windows.Forms.Label lastFrameLabel;
        private System.Windows.Forms.Button saveAsButton;
        private System.Windows.Forms.GroupBox playerGroupBox;
        private System.Windows.Forms.PictureBox videoPictureBox;
        private System.Windows.Forms.Label playStatusLabel;
        private System.Windows.Forms.Label playPositionLabel;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.Button playButton;
        private System.Windows.Forms.GroupBox addGroupBox;
        private System.Windows.Forms.Label holdForLabel;
        private System.Windows.Forms.NumericUpDown holdFramesUpDown;
        private System.Windows.Forms.Label framesCapturedLabel;
        private System.Windows.Forms.Button loadListButton;
        private System.Windows.Forms.Button addBitmapButton;
        private System.Windows.Forms.TextBox bitmapListTextBox;
        private System.Windows.Forms.Panel importPanel;
        private System.Windows.Forms.Button importMovieButton;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.TextBox fileImportNameTextBox;
        private System.Windows.Forms.Label fileImportLabel;
        private System.Windows.Forms.Button closeMovieButton;

         // Methods
        public PageEditor()
        {
            this.InitializeComponent();
            // Keeps the editing controls unusable until a movie has been imported.
            this.moviePanel.Enabled = false;
        }

        private void ImportMovieButton_Click(object sender, EventArgs e)
        {
            // Closes any current document before a new import replaces it.
            if (this.document != null)
            {
                this.document.Close();
            }
            DocumentFile file = new DocumentFile(this.fileImportNameTextBox.Text, true);
            Document video = file.GetDocument();
            this.document = new Document2(video);
            file.Close();
            // Spin box ranges run from 0 to the last frame index. For 120 frames that is 0..119,
            // and the end value starts at 119, so the whole movie is selected.
            this.frameStartUpDown.Maximum = this.document.FrameCount - 1;
            this.frameStartUpDown.Value = 0;
            this.minimumDistanceUpDown.Maximum = this.document.FrameCount - 1;
            this.minimumDistanceUpDown.Value = 0 ;
            this.frameEndUpDown.Maximum = this.document.FrameCount - 1;
            this.frameEndUpDown.Value = this.document.FrameCount - 1;
            // Maximum starts at 1000 from InitializeComponent. It is raised first for a faster
            // rate, because NumericUpDown rejects a Value above Maximum.
            if (this.timingUpDown.Maximum < (decimal)this.document.FrameRate)
            {
                this.timingUpDown.Maximum = (decimal)this.document.FrameRate;
            }
            this.timingUpDown.Value = (decimal)this.document.FrameRate;
            this.moviePanel.Enabled = true;
        }

        /// <summary>
        /// Returns the chosen path, or null when the dialog is cancelled.
        /// </summary>
        private string BrowseForFile(string filter)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = filter;
            dialog.RestoreDirectory = true;
            int length = this.fileImportNameTextBox.Text.Length;
            if (length > 0)
            {
                // Keeps the text up to and including the last backslash, so "C:\\movies\\a.avi"
                // opens in "C:\\movies\\". With no backslash the substring length is zero.
                dialog.InitialDirectory = this.fileImportNameTextBox.Text.Substring(0, this.fileImportNameTextBox.Text.LastIndexOf("\\") + 1);
            }
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return null;
            }
            return dialog.FileName;
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            string fileName = this.BrowseForFile("Bitmaps|*.bmp|JPEG Files|*.jpg|TIFF Files|*.tif|Autodesk Animator|*.fli|Autodesk Animator Pro|*.flc|All Files|*.*");
            if (fileName != null)
            {
                // Only fills the text box; ImportMovieButton_Click reads the path from there.
                this.fileImportNameTextBox.Text = fileName;
            }
        }

        private void PlayButton_Click(object sender, EventArgs e)
        {
            // Each click builds a fresh player and attaches Stopped to that new instance.
            this.player = new FramePlayer(this.document, this.videoPictureBox, this.playPositionLabel);
            this.player.Stopped += new EventHandler(this.Player_Stopped);
            this.player.Start();
            this.UpdateButtons();
        }

        private void Player_Stopped(object sender, EventArgs e)
        {
            // Invoke runs UpdateButtons on the thread that owns the button, since WinForms control
            // properties must be set from that thread.
            this.playButton.Invoke(new UpdateButtonsDelegate(this.UpdateButtons));
        }

        private void UpdateButtons()
        {
            // Play is enabled only while the player is not running, and Stop only while it is.
            this.playButton.Enabled = false == this.player.IsRunning;
            this.stopButton.Enabled = this.player.IsRunning;
        }

        private void StopButton_Click(object sender, EventArgs e)
        {
            this.player.Stop();
        }

        private void ResampleButton_Click(object sender, EventArgs e)
        {
            int start =(int) this.frameStartUpDown.Value;
            // The range is inclusive: start 10 and end 19 give a length of 10. An end below the
            // start gives zero or a negative length.
            int length = (1 + ((int)this.frameEndUpDown.Value)) - start;
            int position = (int) this.minimumDistanceUpDown.Value;
            IntPtr clip = this.document.Resample(start, length);
            // The resampled clip goes to InsertFrames with 0, the Minimum Distance value and the
            // range length. Its stream handle is released afterwards, once the insert no longer
            // needs it.
            this.document.InsertFrames(clip, 0, position, length);
            NativeMethods.AVIStreamRelease(clip);
        }

        private void StretchButton_Click(object sender, EventArgs e)
        {
            int start =(int) this.frameStartUpDown.Value;
            int length = (1 + ((int)this.frameEndUpDown.Value)) - start;
            int position = (int)this.minimumDistanceUpDown.Value;
            // Same sequence as resampling, but the clip comes from Stretch.
            IntPtr clip = this.document.Stretch(start, length);
            this.document.InsertFrames(clip, 0, position, length);
            NativeMethods.AVIStreamRelease(clip);
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            int start =(int) this.frameStartUpDown.Value;
            int length = (1 + ((int)this.frameEndUpDown.Value)) - start;
            // Computes the same range and calls Stretch, then releases the returned stream at once
            // without inserting it.
            NativeMethods.AVIStreamRelease(this.document.Stretch(start, length));
        }

        private void LoadListButton_Click(object sender, EventArgs e)
        {
            // An empty list does nothing. No temporary file is created.
            if (this.bitmapListTextBox.Lines.Length == 0) return;
            // The frames are assembled in a separate stream file whose path is the temp name with
            // ".inc" appended.
            string tempFile = System.IO.Path.GetTempFileName() + ".inc";
            DocumentFile bitmaps = new DocumentFile(tempFile, false);
            // The first line is trimmed and its bitmap creates the video stream. It is the only
            // line not checked for being blank.
            Bitmap first = (Bitmap) Bitmap.FromFile(this.bitmapListTextBox.Lines[0].Trim());
            bitmaps.CreateVideoStream(false, 1, first);
            Document track = bitmaps.GetDocument();
            for (int i = 1; i < this.bitmapListTextBox.Lines.Length; i++)
            {
                // Blank lines after the first are skipped, so trailing line breaks from the Add
                // button are harmless.
                if (this.bitmapListTextBox.Lines[i].Trim().Length > 0)
                {
                    track.AppendFrame((Bitmap) Bitmap.FromFile(this.bitmapListTextBox.Lines[i]));
                }
            }
            // The Hold For value is passed as the third argument, and the count is every frame in
            // the assembled track.
            this.document.InsertFrames(track, 0, (int)this.holdFramesUpDown.Value, track.FrameCount);
            bitmaps.Close();
            // An IOException from deleting the temporary file is ignored and the file stays on
            // disk.
            try
            {
                System.IO.File.Delete(tempFile);
            }
            catch (System.IO.IOException)
            {
            }
        }

        private void AddBitmapButton_Click(object sender, EventArgs e)
        {
            string fileName = this.BrowseForFile("Filelist|*.lst|TextFile|*.txt|All Files|*.*"); 
            if (fileName != null)
            {
                // The CRLF ending gives each added path its own entry in Lines.
                this.bitmapListTextBox.Text += fileName + "\r\n";
            }
        }

        private void SaveAsButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Avi Movies|*.avi|Wave Audio Files|*.wav|Bitmap Streams|*.dib|All Files|*.*";
            // Cancelling leaves the document open and editable.
            if (DialogResult.OK == dialog.ShowDialog())
            {
                DocumentFile.Save(dialog.FileName, this.document);
                // After saving, the document is closed and the panel disabled, so further edits
                // need a new import.
                this.document.Close();
                this.document = null;
                this.moviePanel.Enabled = false;
            }
        }

        private void TimingButton_Click(object sender, EventArgs e)
        {
            ConversionOptions.ScaleRatio info = this.document.FrameRateRatio;
            // The rate is stored as the fraction Rate/Scale with Scale 10000, matching the box's
            // four decimal places. For example, 29.97 gives Rate 299700 and Scale 10000. The other
            // fields of info come from the current ratio.
            info.Rate =(int)( this.timingUpDown.Value *  10000);
            info.Scale = 10000;
            this.document.SetFrameRateRatio(info);
        }

        private void CloseMovieButton_Click(object sender, EventArgs e)
        {
            // Closes without saving. The panel is disabled again until the next import.
            this.document.Close();
            this.document = null;
            this.moviePanel.Enabled = false;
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
        /// Builds the control tree. moviePanel holds the range, bitmap, timing and player groups
        /// plus Save and Close, and importPanel holds the path box with its Browse and Import
        /// buttons. Layout is suspended while the children are added and resumed at the end. The
        /// int array makes the decimal 1000, which is the initial Maximum of timingUpDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.moviePanel = new System.Windows.Forms.Panel();
            this.closeMovieButton = new System.Windows.Forms.Button();
            this.fineTuningGroupBox = new System.Windows.Forms.GroupBox();
            this.timingButton = new System.Windows.Forms.Button();
            this.timingUpDown = new System.Windows.Forms.NumericUpDown();
            this.adjustTimingLabel = new System.Windows.Forms.Label();
            this.rangeGroupBox = new System.Windows.Forms.GroupBox();
            this.clearButton = new System.Windows.Forms.Button();
            this.firstFrameLabel = new System.Windows.Forms.Label();
            this.minimumDistanceUpDown = new System.Windows.Forms.NumericUpDown();
            this.minimumDistanceLabel = new System.Windows.Forms.Label();
            this.stretchButton = new System.Windows.Forms.Button();
            this.resampleButton = new System.Windows.Forms.Button();
            this.frameEndUpDown = new System.Windows.Forms.NumericUpDown();
            this.frameStartUpDown = new System.Windows.Forms.NumericUpDown();
            this.lastFrameLabel = new System.Windows.Forms.Label();
            this.saveAsButton = new System.Windows.Forms.Button();
            this.playerGroupBox = new System.Windows.Forms.GroupBox();
            this.videoPictureBox = new System.Windows.Forms.PictureBox();
            this.playStatusLabel = new System.Windows.Forms.Label();
            this.playPositionLabel = new System.Windows.Forms.Label();
            this.stopButton = new System.Windows.Forms.Button();
            this.playButton = new System.Windows.Forms.Button();
            this.addGroupBox = new System.Windows.Forms.GroupBox();
            this.holdForLabel = new System.Windows.Forms.Label();
            this.holdFramesUpDown = new System.Windows.Forms.NumericUpDown();
            this.framesCapturedLabel = new System.Windows.Forms.Label();
            this.loadListButton = new System.Windows.Forms.Button();
            this.addBitmapButton = new System.Windows.Forms.Button();
            this.bitmapListTextBox = new System.Windows.Forms.TextBox();
            this.importPanel = new System.Windows.Forms.Panel();
            this.importMovieButton = new System.Windows.Forms.Button();
            this.browseButton = new System.Windows.Forms.Button();
            this.fileImportNameTextBox = new System.Windows.Forms.TextBox();
            this.fileImportLabel = new System.Windows.Forms.Label();
            this.moviePanel.SuspendLayout();
            this.fineTuningGroupBox.SuspendLayout();
            this.timingUpDown.BeginInit();
            this.rangeGroupBox.SuspendLayout();
            this.minimumDistanceUpDown.BeginInit();
            this.frameEndUpDown.BeginInit();
            this.frameStartUpDown.BeginInit();
            this.playerGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.videoPictureBox).BeginInit();
            this.addGroupBox.SuspendLayout();
            this.holdFramesUpDown.BeginInit();
            this.importPanel.SuspendLayout();
            base.SuspendLayout();
            this.moviePanel.Controls.Add(this.closeMovieButton);
            this.moviePanel.Controls.Add(this.fineTuningGroupBox);
            this.moviePanel.Controls.Add(this.rangeGroupBox);
            this.moviePanel.Controls.Add(this.saveAsButton);
            this.moviePanel.Controls.Add(this.playerGroupBox);
            this.moviePanel.Controls.Add(this.addGroupBox);
            this.moviePanel.Location = new System.Drawing.Point(4, 0x59);
            this.moviePanel.Name = "m_moviePanel";
            this.moviePanel.Size = new System.Drawing.Size(0x2e6, 0x15d);
            this.moviePanel.TabIndex = 0x22;
            this.closeMovieButton.Location = new System.Drawing.Point(0x247, 0x13f);
            this.closeMovieButton.Name = "m_closemoviebtn";
            this.closeMovieButton.Size = new System.Drawing.Size(0x9b, 0x17);
            this.closeMovieButton.TabIndex = 0x21;
            this.closeMovieButton.Text = "Close Movie";
            this.closeMovieButton.Click += new EventHandler(this.CloseMovieButton_Click);
            this.fineTuningGroupBox.Controls.Add(this.timingButton);
            this.fineTuningGroupBox.Controls.Add(this.timingUpDown);
            this.fineTuningGroupBox.Controls.Add(this.adjustTimingLabel);
            this.fineTuningGroupBox.Location = new System.Drawing.Point(0xe9, 0xc3);
            this.fineTuningGroupBox.Name = "groupBox4";
            this.fineTuningGroupBox.Size = new System.Drawing.Size(0xfb, 0x62);
            this.fineTuningGroupBox.TabIndex = 0x20;
            this.fineTuningGroupBox.TabStop = false;
            this.fineTuningGroupBox.Text = "Fine-Tuning";
            this.timingButton.Location = new System.Drawing.Point(0x13, 0x3c);
            this.timingButton.Name = "m_timingbtn";
            this.timingButton.Size = new System.Drawing.Size(0xa5, 0x17);
            this.timingButton.TabIndex = 2;
            this.timingButton.Text = "Apply Modified Transition Speed";
            this.timingButton.Click += new EventHandler(this.TimingButton_Click);
            this.timingUpDown.DecimalPlaces = 4;
            this.timingUpDown.Location = new System.Drawing.Point(120, 24);
            int[] values = new int[4];
            values[0] = 0x3e8;
            this.timingUpDown.Maximum = new decimal(values);
            this.timingUpDown.Name = "m_timing";
            this.timingUpDown.Size = new System.Drawing.Size(0x40, 20);
            this.timingUpDown.TabIndex = 1;
            this.adjustTimingLabel.AutoSize = true;
            this.adjustTimingLabel.Location = new System.Drawing.Point(0x13, 30);
            this.adjustTimingLabel.Name = "label15";
            this.adjustTimingLabel.Size = new System.Drawing.Size(0x40, 14);
            this.adjustTimingLabel.TabIndex = 0;
            this.adjustTimingLabel.Text = "Adjust Timing";
            this.rangeGroupBox.Controls.Add(this.clearButton);
            this.rangeGroupBox.Controls.Add(this.firstFrameLabel);
            this.rangeGroupBox.Controls.Add(this.minimumDistanceUpDown);
            this.rangeGroupBox.Controls.Add(this.minimumDistanceLabel);
            this.rangeGroupBox.Controls.Add(this.stretchButton);
            this.rangeGroupBox.Controls.Add(this.resampleButton);
            this.rangeGroupBox.Controls.Add(this.frameEndUpDown);
            this.rangeGroupBox.Controls.Add(this.frameStartUpDown);
            this.rangeGroupBox.Controls.Add(this.lastFrameLabel);
            this.rangeGroupBox.Location = new System.Drawing.Point(8, 4);
            this.rangeGroupBox.Name = "m_rangebox";
            this.rangeGroupBox.Size = new System.Drawing.Size(0xcf, 0x121);
            this.rangeGroupBox.TabIndex = 0x16;
            this.rangeGroupBox.TabStop = false;
            this.rangeGroupBox.Text = "Source Range";
            this.clearButton.Location = new System.Drawing.Point(0x11, 0xb1);
            this.clearButton.Name = "button7";
            this.clearButton.Size = new System.Drawing.Size(0x8e, 0x17);
            this.clearButton.TabIndex = 0x16;
            this.clearButton.Text = "Clear all previous";
            this.clearButton.Click += new EventHandler(this.ClearButton_Click);
            this.firstFrameLabel.AutoSize = true;
            this.firstFrameLabel.Location = new System.Drawing.Point(0x11, 0x1d);
            this.firstFrameLabel.Name = "label16";
            this.firstFrameLabel.Size = new System.Drawing.Size(0x3e, 14);
            this.firstFrameLabel.TabIndex = 14;
            this.firstFrameLabel.Text = "First Frame";
            this.minimumDistanceUpDown.Location = new System.Drawing.Point(0x6b, 0x4d);
            this.minimumDistanceUpDown.Name = "m_minimumdistance";
            this.minimumDistanceUpDown.Size = new System.Drawing.Size(0x34, 20);
            this.minimumDistanceUpDown.TabIndex = 0x15;
            this.minimumDistanceLabel.AutoSize = true;
            this.minimumDistanceLabel.Location = new System.Drawing.Point(0x12, 0x53);
            this.minimumDistanceLabel.Name = "label1";
            this.minimumDistanceLabel.Size = new System.Drawing.Size(89, 14);
            this.minimumDistanceLabel.TabIndex = 20;
            this.minimumDistanceLabel.Text = "Minimum Distance";
            this.stretchButton.Location = new System.Drawing.Point(0x11, 0x93);
            this.stretchButton.Name = "button5";
            this.stretchButton.Size = new System.Drawing.Size(0x8e, 0x17);
            this.stretchButton.TabIndex = 0x13;
            this.stretchButton.Text = "Stretch all range";
            this.stretchButton.Click += new EventHandler(this.StretchButton_Click);
            this.resampleButton.Location = new System.Drawing.Point(0x12, 0x75);
            this.resampleButton.Name = "button6";
            this.resampleButton.Size = new System.Drawing.Size(0x8d, 0x17);
            this.resampleButton.TabIndex = 0x12;
            this.resampleButton.Text = "Resample all range";
            this.resampleButton.Click += new EventHandler(this.ResampleButton_Click);
            this.frameEndUpDown.Location = new System.Drawing.Point(0x6b, 50);
            this.frameEndUpDown.Name = "m_framend";
            this.frameEndUpDown.Size = new System.Drawing.Size(0x34, 20);
            this.frameEndUpDown.TabIndex = 0x11;
            this.frameStartUpDown.Location = new System.Drawing.Point(0x6b, 0x17);
            this.frameStartUpDown.Name = "m_framstart";
            this.frameStartUpDown.Size = new System.Drawing.Size(0x34, 20);
            this.frameStartUpDown.TabIndex = 0x10;
            this.lastFrameLabel.AutoSize = true;
            this.lastFrameLabel.Location = new System.Drawing.Point(0x12, 0x38);
            this.lastFrameLabel.Name = "label2";
            this.lastFrameLabel.Size = new System.Drawing.Size(0x3d, 14);
            this.lastFrameLabel.TabIndex = 15;
            this.lastFrameLabel.Text = "Last Frame";
            this.saveAsButton.Location = new System.Drawing.Point(0x1a5, 0x13f);
            this.saveAsButton.Name = "m_saveasbtn";
            this.saveAsButton.Size = new System.Drawing.Size(0x9b, 0x17);
            this.saveAsButton.TabIndex = 0x1f;
            this.saveAsButton.Text = "Save As ...";
            this.saveAsButton.Click += new EventHandler(this.SaveAsButton_Click);
            this.playerGroupBox.Controls.Add(this.videoPictureBox);
            this.playerGroupBox.Controls.Add(this.playStatusLabel);
            this.playerGroupBox.Controls.Add(this.playPositionLabel);
            this.playerGroupBox.Controls.Add(this.stopButton);
            this.playerGroupBox.Controls.Add(this.playButton);
            this.playerGroupBox.Location = new System.Drawing.Point(0x1f8, 4);
            this.playerGroupBox.Name = "m_playerbox";
            this.playerGroupBox.Size = new System.Drawing.Size(0xea, 0x121);
            this.playerGroupBox.TabIndex = 0x17;
            this.playerGroupBox.TabStop = false;
            this.playerGroupBox.Text = "Play Movie";
            this.videoPictureBox.BorderStyle = BorderStyle.FixedSingle;
            this.videoPictureBox.Location = new System.Drawing.Point(0x10, 20);
            this.videoPictureBox.Name = "m_videowindow";
            this.videoPictureBox.Size = new System.Drawing.Size(0xca, 0xad);
            this.videoPictureBox.TabIndex = 0;
            this.videoPictureBox.TabStop = false;
            this.playStatusLabel.AutoSize = true;
            this.playStatusLabel.Location = new System.Drawing.Point(0x10, 200);
            this.playStatusLabel.Name = "label13";
            this.playStatusLabel.Size = new System.Drawing.Size(0x44, 14);
            this.playStatusLabel.TabIndex = 12;
            this.playStatusLabel.Text = "Play Status: ";
            this.playPositionLabel.AutoSize = true;
            this.playPositionLabel.Location = new System.Drawing.Point(0x54, 200);
            this.playPositionLabel.Name = "playposdisplay";
            this.playPositionLabel.Size = new System.Drawing.Size(0xa, 14);
            this.playPositionLabel.TabIndex = 13;
            this.playPositionLabel.Text = "0";
            this.stopButton.Enabled = false;
            this.stopButton.Location = new System.Drawing.Point(0x10, 0xfb);
            this.stopButton.Name = "m_playstopbtn";
            this.stopButton.Size = new System.Drawing.Size(0xca, 0x17);
            this.stopButton.TabIndex = 11;
            this.stopButton.Text = "Stop";
            this.stopButton.Click += new EventHandler(this.StopButton_Click);
            this.playButton.Location = new System.Drawing.Point(0x10, 0xdd);
            this.playButton.Name = "m_playbtn";
            this.playButton.Size = new System.Drawing.Size(0xca, 0x17);
            this.playButton.TabIndex = 10;
            this.playButton.Text = "Play";
            this.playButton.Click += new EventHandler(this.PlayButton_Click);
            this.addGroupBox.Controls.Add(this.holdForLabel);
            this.addGroupBox.Controls.Add(this.holdFramesUpDown);
            this.addGroupBox.Controls.Add(this.framesCapturedLabel);
            this.addGroupBox.Controls.Add(this.loadListButton);
            this.addGroupBox.Controls.Add(this.addBitmapButton);
            this.addGroupBox.Controls.Add(this.bitmapListTextBox);
            this.addGroupBox.Location = new System.Drawing.Point(0xe9, 4);
            this.addGroupBox.Name = "m_addbox";
            this.addGroupBox.Size = new System.Drawing.Size(0xfb, 0xb8);
            this.addGroupBox.TabIndex = 0x1e;
            this.addGroupBox.TabStop = false;
            this.addGroupBox.Text = "Add Bitmaps";
            this.holdForLabel.AutoSize = true;
            this.holdForLabel.Location = new System.Drawing.Point(0x13, 0x1f);
            this.holdForLabel.Name = "label14";
            this.holdForLabel.Size = new System.Drawing.Size(0x2d, 14);
            this.holdForLabel.TabIndex = 0x19;
            this.holdForLabel.Text = "Hold for";
            this.holdFramesUpDown.Location = new System.Drawing.Point(0x84, 0x6b);
            this.holdFramesUpDown.Name = "m_holdframes";
            this.holdFramesUpDown.Size = new System.Drawing.Size(0x34, 20);
            this.holdFramesUpDown.TabIndex = 0x1d;
            this.framesCapturedLabel.AutoSize = true;
            this.framesCapturedLabel.Location = new System.Drawing.Point(0x13, 0x71);
            this.framesCapturedLabel.Name = "label3";
            this.framesCapturedLabel.Size = new System.Drawing.Size(89, 14);
            this.framesCapturedLabel.TabIndex = 0x1c;
            this.framesCapturedLabel.Text = "Frames captured:";
            this.loadListButton.Location = new System.Drawing.Point(0x13, 0x8f);
            this.loadListButton.Name = "m_loadlist";
            this.loadListButton.Size = new System.Drawing.Size(0xa5, 0x17);
            this.loadListButton.TabIndex = 0x1b;
            this.loadListButton.Text = "Load Filelist";
            this.loadListButton.Click += new EventHandler(this.LoadListButton_Click);
            this.addBitmapButton.Location = new System.Drawing.Point(0xbc, 0x2c);
            this.addBitmapButton.Name = "m_addbitmap";
            this.addBitmapButton.Size = new System.Drawing.Size(0x3a, 20);
            this.addBitmapButton.TabIndex = 0x1a;
            this.addBitmapButton.Text = "Add ...";
            this.addBitmapButton.Click += new EventHandler(this.AddBitmapButton_Click);
            this.bitmapListTextBox.AutoSize = false;
            this.bitmapListTextBox.Location = new System.Drawing.Point(0x13, 45);
            this.bitmapListTextBox.Multiline = true;
            this.bitmapListTextBox.WordWrap = false;
            this.bitmapListTextBox.Name = "m_addbmplist";
            this.bitmapListTextBox.Size = new System.Drawing.Size(0xa5, 0x34);
            this.bitmapListTextBox.TabIndex = 0x18;
            this.importPanel.BorderStyle = BorderStyle.FixedSingle;
            this.importPanel.Controls.Add(this.importMovieButton);
            this.importPanel.Controls.Add(this.browseButton);
            this.importPanel.Controls.Add(this.fileImportNameTextBox);
            this.importPanel.Controls.Add(this.fileImportLabel);
            this.importPanel.Location = new System.Drawing.Point(4, 4);
            this.importPanel.Name = "m_importpanel";
            this.importPanel.Size = new System.Drawing.Size(0x2dc, 0x45);
            this.importPanel.TabIndex = 0x21;
            this.importMovieButton.Location = new System.Drawing.Point(0x1e9, 0x24);
            this.importMovieButton.Name = "m_importmoviebtn";
            this.importMovieButton.Size = new System.Drawing.Size(0x9b, 0x17);
            this.importMovieButton.TabIndex = 8;
            this.importMovieButton.Text = "Import Movie";
            this.importMovieButton.Click += new EventHandler(this.ImportMovieButton_Click);
            this.browseButton.Location = new System.Drawing.Point(0x28b, 9);
            this.browseButton.Name = "m_browse";
            this.browseButton.Size = new System.Drawing.Size(0x3e, 20);
            this.browseButton.TabIndex = 7;
            this.browseButton.Text = "Browse...";
            this.browseButton.Click += new EventHandler(this.BrowseButton_Click);
            this.fileImportNameTextBox.Location = new System.Drawing.Point(0x6b, 9);
            this.fileImportNameTextBox.Name = "m_fileimportname";
            this.fileImportNameTextBox.Size = new System.Drawing.Size(0x219, 20);
            this.fileImportNameTextBox.TabIndex = 5;
            this.fileImportNameTextBox.Text = "";
            this.fileImportLabel.Location = new System.Drawing.Point(7, 9);
            this.fileImportLabel.Name = "label12";
            this.fileImportLabel.Size = new System.Drawing.Size(100, 20);
            this.fileImportLabel.TabIndex = 6;
            this.fileImportLabel.Text = "Bitmaps/Movie:";
            this.fileImportLabel.TextAlign = ContentAlignment.MiddleCenter;
            base.Controls.Add(this.moviePanel);
            base.Controls.Add(this.importPanel);
            base.Name = "MakeMovie";
            base.Size = new System.Drawing.Size(0x2f0, 0x1bb);
            this.moviePanel.ResumeLayout(false);
            this.fineTuningGroupBox.ResumeLayout(false);
            this.fineTuningGroupBox.PerformLayout();
            this.timingUpDown.EndInit();
            this.rangeGroupBox.ResumeLayout(false);
            this.rangeGroupBox.PerformLayout();
            this.minimumDistanceUpDown.EndInit();
            this.frameEndUpDown.EndInit();
            this.frameStartUpDown.EndInit();
            this.playerGroupBox.ResumeLayout(false);
            this.playerGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.videoPictureBox).EndInit();
            this.addGroupBox.ResumeLayout(false);
            this.addGroupBox.PerformLayout();
            this.holdFramesUpDown.EndInit();
            this.importPanel.ResumeLayout(false);
            this.importPanel.PerformLayout();
            base.ResumeLayout(false);
        }

        // Nested Types
        private delegate void UpdateButtonsDelegate();
    }
}
