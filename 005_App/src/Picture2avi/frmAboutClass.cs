using System.Windows.Forms;

namespace Picture2avi
{
    /// <summary>
    /// The about dialog.
    /// </summary>
    public class frmAboutClass : Form
    {
    }
}
