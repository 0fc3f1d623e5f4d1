/*
 * Shows a fixed-size, always-on-top dialog of capture instructions that closes with
 * DialogResult.OK from its button or the Enter key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace p2aStarter
{
    /// <summary>
    /// Help shown once before the first capture.
    /// </summary>
    public class frmInfo : Form
    {
        private Label lblInfo;
        private Button btnOK;

        public frmInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// layout of the form
        /// </summary>
        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.lblInfo.Location = new Point(12, 12);
            this.lblInfo.Size = new Size(300, 60);
            this.lblInfo.Text = "Press the mouse button where the part of the screen begins, drag a box around it and release the button to capture it. A click without a box, or switching to another window, cancels.";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(237, 80);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(324, 115);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Capture";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
