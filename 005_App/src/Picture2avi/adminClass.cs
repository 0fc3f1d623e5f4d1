using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;

namespace Picture2avi
{
    /// <summary>
    /// Administrator rights for CreateVideo.exe and CodecCheck.exe (UAC).
    /// </summary>
    public class adminClass
    {
        public bool blackbox = false;
        public bool UAC = false;

        public bool AmIAdmin()
        {
            return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
        }

        // Without administrator rights the task needs elevation (UAC): the caller then offers it.
        public void DoAdminTask()
        {
            UAC = !AmIAdmin();
        }

        // The shield sign of a button that starts an elevated task.
        public void VistaUACSign(Button button)
        {
            button.Image = new Bitmap(SystemIcons.Shield.ToBitmap(), 16, 16);
            button.TextImageRelation = TextImageRelation.ImageBeforeText;
        }
    }
}
