using System.Windows.Forms;

namespace Picture2avi
{
    /// <summary>
    /// The purchase dialog shown for the pro effects and in trial mode.
    /// </summary>
    public class frmRegister : Form
    {
        public bool trialMode;
    }
}
