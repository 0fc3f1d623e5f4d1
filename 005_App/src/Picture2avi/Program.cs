using System;
using System.Windows.Forms;
using System.Threading;

namespace Picture2avi
{
    static class Program
    {
        /// <summary>
        /// The mutex is created asking for initial ownership. Its fixed name lets a second launch
        /// find it already held.
        /// </summary>
        static Mutex mutex = new Mutex(true, "Picture2avi{9BB9A2F2-BA4D-4A30-A792-ACEB698BD9F2}");


        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Reset on every launch so the flag reflects only this run. /NOCLOSE counts only as
            // the first argument, in any letter case.
            Properties.Settings.Default.noclose = false;

            if ((args.Length >= 1) && (args[0].ToUpper() == "/NOCLOSE"))
            {
                Properties.Settings.Default.noclose = true;
            }

            Properties.Settings.Default.capture = 0;
            Properties.Settings.Default.Save();
        
            // With a zero timeout a second instance never waits: it broadcasts WM_SHOWME and exits
            // without opening a form.
            if (mutex.WaitOne(TimeSpan.Zero, true))
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
              
               Application.Run(new frmTClip());
               mutex.ReleaseMutex();
            }
            else
            {
                NativeMethods.PostMessage(
                   (IntPtr)NativeMethods.HWND_BROADCAST,
                   NativeMethods.WM_SHOWME,
                   IntPtr.Zero,
                   IntPtr.Zero);
            }
        }
    }
}
