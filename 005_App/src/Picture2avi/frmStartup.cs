/*
 * Opens a new frmTClip window when this form loads; this startup form does nothing else.
 */
using System;
using System.Windows.Forms;
namespace Picture2avi
{
    public partial class frmStartup : Form
    {
        public frmStartup()
        {
            InitializeComponent();
        }

        private void frmStartup_Load(object sender, EventArgs e)
        {
            frmTClip tclip = new frmTClip();
            tclip.Show();
        }
    }
}
