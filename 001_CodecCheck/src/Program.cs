/*
 * Runs the codec form on an STA thread, passing it the command-line arguments.
 */
using System;
using System.Windows.Forms;

namespace CodecCheck
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new frmCodec(args));
        }
    }
}
