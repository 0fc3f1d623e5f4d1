using System.Windows.Forms;

namespace Picture2avi.Properties
{
    /// <summary>
    /// The notice lKeyClass shows after repeated use of a blocked key.
    /// </summary>
    public class frmNfo : Form
    {
        public frmNfo()
        {
            Text = "Picture2avi";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(300, 60);
            Label lblInfo = new Label();
            lblInfo.Dock = DockStyle.Fill;
            lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblInfo.Text = "Please buy a license!";
            Controls.Add(lblInfo);
        }
    }
}
