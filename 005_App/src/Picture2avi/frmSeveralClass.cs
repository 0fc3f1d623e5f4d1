using System.Windows.Forms;

namespace Picture2avi
{
    /// <summary>
    /// The help dialog on adding several files at once.
    /// </summary>
    public class frmSeveralClass : Form
    {
    }
}
