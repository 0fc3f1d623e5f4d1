using System.Windows.Forms;

namespace Picture2avi
{
    /// <summary>
    /// The webcam dialog: it leaves the path of the saved picture in Settings.webc.
    /// </summary>
    public class frmWebcam : Form
    {
    }
}
