/*
 * Lets the user edit application settings: four default image folders, whether extra video
 * creation info is shown, and whether video creation runs as administrator. On load the form
 * copies the stored settings into its controls and, for any language other than "en", replaces the
 * designer captions with stored texts. The Save button writes the controls back, persists them and
 * closes the form. The four browse buttons fill their path boxes from one shared folder dialog.
 */
using ComponentFactory.Krypton.Toolkit;
using Picture2avi;
using Picture2avi.Properties;
using System;
using System.Windows.Forms;
namespace Picture2avi
{
    public partial class frmOptions : KryptonForm
    {
        public frmOptions()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Every path box goes through DeleteBackslash before it is stored, so all four folder
            // settings get the same treatment.
            TextOperationsClass txtOp = new TextOperationsClass();
            Picture2avi.Properties.Settings.Default.PfadWebcam = txtOp.DeleteBackslash(txtPathWebcam.Text);
            Picture2avi.Properties.Settings.Default.PfadSShotFull = txtOp.DeleteBackslash(txtPathSShotFull.Text);
            Picture2avi.Properties.Settings.Default.PfadScreenShot = txtOp.DeleteBackslash(txtPathSShot.Text);
            Picture2avi.Properties.Settings.Default.PfadScan = txtOp.DeleteBackslash(txtScan.Text);
            Picture2avi.Properties.Settings.Default.showInfo = chkInfo.Checked;

            // The checkbox is stored as a verb string rather than a bool: "runas" when checked,
            // "open" otherwise. The load handler turns it back into the checkbox by comparing with
            // "runas".
            if (chkAdmin.Checked == true)
            {
                Picture2avi.Properties.Settings.Default.execParam = "runas";
            }
            else
            {
                Picture2avi.Properties.Settings.Default.execParam = "open";
            }

            // Without Save the new values would last only for this run, because closing the form
            // does not persist them.
            Picture2avi.Properties.Settings.Default.Save();
            this.Close();
        }

        private void frmOptions_Load(object sender, EventArgs e)
        {
            txtPathSShot.Text = Picture2avi.Properties.Settings.Default.PfadScreenShot;
            txtPathSShotFull.Text = Picture2avi.Properties.Settings.Default.PfadSShotFull;
            txtPathWebcam.Text = Picture2avi.Properties.Settings.Default.PfadWebcam;
            txtScan.Text = Picture2avi.Properties.Settings.Default.PfadScan;

            // For "en" the designer's English captions stay; any other language takes its captions
            // from the numbered txt settings.
            if (Picture2avi.Properties.Settings.Default.Lang != "en")
            {
                chkAdmin.Text = Picture2avi.Properties.Settings.Default.txt23;
                chkInfo.Text = Picture2avi.Properties.Settings.Default.txt24;
                this.Text = Picture2avi.Properties.Settings.Default.txt25;
                btnOK.Text = Picture2avi.Properties.Settings.Default.txt193;

                grpPath.Text = Picture2avi.Properties.Settings.Default.txt216;
                lblSShot.Text = Picture2avi.Properties.Settings.Default.txt217;
                lblFullscreen.Text = Picture2avi.Properties.Settings.Default.txt218;
                lblWebcam.Text = Picture2avi.Properties.Settings.Default.txt219;
                lblScan.Text = Picture2avi.Properties.Settings.Default.txt220;
            }

            chkInfo.Checked = Picture2avi.Properties.Settings.Default.showInfo;

            // The stored value is lowercased first, so "RunAs" also checks the box. Any other
            // value leaves the box at its designer default of unchecked.
            if (Picture2avi.Properties.Settings.Default.execParam.ToLower() == "runas")
            {
                chkAdmin.Checked = true;
            }
        }

        private void btnBrowse1_Click(object sender, EventArgs e)
        {
            // diaFolder is shared by all four browse buttons, so SelectedPath keeps the folder
            // last picked in any of them. Cancel or an empty path leaves the text box as it is.
            if (diaFolder.ShowDialog() == DialogResult.OK && diaFolder.SelectedPath != "")
            {
                txtPathSShot.Text = diaFolder.SelectedPath;
            }
        }

        private void btnBrowse2_Click(object sender, EventArgs e)
        {
            if (diaFolder.ShowDialog() == DialogResult.OK && diaFolder.SelectedPath != "")
            {
                txtPathSShotFull.Text = diaFolder.SelectedPath;
            }
        }

        private void btnBrowse3_Click(object sender, EventArgs e)
        {
            if (diaFolder.ShowDialog() == DialogResult.OK && diaFolder.SelectedPath != "")
            {
                txtPathWebcam.Text = diaFolder.SelectedPath;
            }
        }

        private void btnBrowse4_Click(object sender, EventArgs e)
        {
            if (diaFolder.ShowDialog() == DialogResult.OK && diaFolder.SelectedPath != "")
            {
                txtScan.Text = diaFolder.SelectedPath;
            }
        }

    }
}
