/*
 * Lets the user save a captured bitmap. savePicture proposes a name, asks for a path and writes
 * the image, and each save button closes the form only after a save succeeds. The add button also
 * records the saved path and the cont flag before closing.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace p2aStarter
{
    /// <summary>
    /// Shows a captured picture and saves it to a file. "Save and add" also leaves the file's path
    /// in capture.dat, which Picture2avi adds to its list, and sets cont so that the starter goes
    /// on into Picture2avi.
    /// </summary>
    public class frmFileBoxClass : Form
    {
        private PictureBox pBox;
        private Button btnSave;
        private Button btnSaveAdd;
        private Button btnCancel;
        private SaveFileDialog dialogSave;

        public frmFileBoxClass()
        {
            InitializeComponent();
        }

        /// <summary>
        /// the picture to show and save
        /// </summary>
        public void AssignPBOX(Bitmap bmp)
        {
            // The form takes over the bitmap, and Dispose frees it with the form.
            pBox.Image = bmp;
        }

        // asks for the file and saves the picture in the format of its extension
        private bool savePicture()
        {
            // A freshly proposed name is used each time the dialog opens.
            dialogSave.FileName = new FileNamesClass().generateNewSingleFilename();
            if (pBox.Image == null || dialogSave.ShowDialog(this) != DialogResult.OK)
            {
                return false;
            }
            string ext = Path.GetExtension(dialogSave.FileName).ToUpper();
            // The format follows the extension alone: anything but .png or .jpg, including .jpeg,
            // is written as BMP.
            ImageFormat format = ext == ".PNG" ? ImageFormat.Png : ext == ".JPG" ? ImageFormat.Jpeg : ImageFormat.Bmp;
            pBox.Image.Save(dialogSave.FileName, format);
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (savePicture())
            {
                Close();
            }
        }

        private void btnSaveAdd_Click(object sender, EventArgs e)
        {
            if (savePicture())
            {
                // Replaces capture.dat with this one path.
                File.WriteAllText(Application.StartupPath + "\\capture.dat", dialogSave.FileName);
                Properties.Settings.Default.cont = true;
                // Saved at once so cont outlasts this process.
                Properties.Settings.Default.Save();
                Close();
            }
        }

        // the picture goes with the form
        protected override void Dispose(bool disposing)
        {
            if (disposing && pBox.Image != null)
            {
                pBox.Image.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// layout of the form
        /// </summary>
        private void InitializeComponent()
        {
            this.pBox = new PictureBox();
            this.btnSave = new Button();
            this.btnSaveAdd = new Button();
            this.btnCancel = new Button();
            this.dialogSave = new SaveFileDialog();
            this.SuspendLayout();
            this.pBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pBox.BorderStyle = BorderStyle.FixedSingle;
            this.pBox.Location = new Point(12, 12);
            this.pBox.Size = new Size(456, 300);
            this.pBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Location = new Point(150, 322);
            this.btnSave.Size = new Size(100, 23);
            this.btnSave.Text = "Save...";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnSaveAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSaveAdd.Location = new Point(256, 322);
            this.btnSaveAdd.Size = new Size(130, 23);
            this.btnSaveAdd.Text = "Save and add...";
            this.btnSaveAdd.Click += new EventHandler(this.btnSaveAdd_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(392, 322);
            this.btnCancel.Size = new Size(76, 23);
            this.btnCancel.Text = "Cancel";
            this.dialogSave.Filter = "Bitmap (*.bmp)|*.bmp|PNG (*.png)|*.png|JPEG (*.jpg)|*.jpg";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(480, 357);
            this.Controls.Add(this.pBox);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSaveAdd);
            this.Controls.Add(this.btnCancel);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Captured picture";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
