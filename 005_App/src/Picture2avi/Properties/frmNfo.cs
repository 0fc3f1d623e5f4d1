using System.Windows.Forms;

namespace Picture2avi.Properties
{
    /// <summary>
    /// The notice lKeyClass shows after repeated use of a blocked key.
    /// </summary>
    public class frmNfo : Form
    {
    }
}
