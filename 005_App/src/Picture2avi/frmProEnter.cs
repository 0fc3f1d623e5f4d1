using System.Windows.Forms;

namespace Picture2avi
{
    /// <summary>
    /// The licence key dialog. checkKey is the program's own key check (lKeyClass).
    /// </summary>
    public class frmProEnter : Form
    {
        public bool checkKey(string key)
        {
            return new lKeyClass().checkLKey(key);
        }
    }
}
