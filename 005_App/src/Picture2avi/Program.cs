using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace Picture2avi
{
    static class Program
    {
        /// <summary>
        /// A lock on a file of the mutex's fixed name lets a second launch find it already held.
        /// Mono's named Mutex is seen only inside one process; the file lock is seen by every process
        /// and ends with the process. The name holds the user and the display that WM_SHOWME reaches.
        /// </summary>
        static FileStream mutex = new FileStream(Path.Combine(Path.GetTempPath(), "Picture2avi{9BB9A2F2-BA4D-4A30-A792-ACEB698BD9F2}" + Environment.UserName + Environment.GetEnvironmentVariable("DISPLAY")), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);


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
        
            // A second instance never waits: it broadcasts WM_SHOWME and exits
            // without opening a form.
            if (WaitOne())
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
              
               Application.Run(new frmTClip());
               mutex.Unlock(0, 1);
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

        static bool WaitOne()
        {
            try { mutex.Lock(0, 1); return true; }
            catch (IOException) { return false; }
        }
    }
}
