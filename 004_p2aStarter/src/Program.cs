using System;
using System.Windows.Forms;

namespace p2aStarter
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // frmStarter reads its mode from Args alone.
            Properties.Settings.Default.Args = string.Join(" ", args);
            Application.Run(new frmStarter());
        }
    }
}
