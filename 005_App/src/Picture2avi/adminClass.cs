using System;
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

        public void DoAdminTask()
        {
            throw new NotImplementedException();
        }

        public void VistaUACSign(Button button)
        {
            throw new NotImplementedException();
        }
    }
}
