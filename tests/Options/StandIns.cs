using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Tests.Options
{
    /// <summary>The outside programs' stand-ins (stubs/programs) on PATH, and a closer for the dialogs the code opens.</summary>
    internal static class StandIns
    {
        public static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", ".."));

        /// <summary>Runs act with the stand-ins first on PATH and returns their log once it holds all of expected.</summary>
        public static string Run(Action act, params string[] expected)
        {
            string log = Path.GetTempFileName(), path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("STUB_LOG", log);
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Repo, "stubs", "programs") + ":" + path);
            try
            {
                act();
                string text = "";
                DateTime end = DateTime.Now.AddSeconds(20);
                while (!expected.All((text = File.ReadAllText(log)).Contains) && DateTime.Now < end) Thread.Sleep(100);
                return text;
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.SetEnvironmentVariable("STUB_LOG", null);
                File.Delete(log);
            }
        }

        /// <summary>Each dialog that opens is added to seen, handed to handle (if any) and closed.</summary>
        public static System.Windows.Forms.Timer Closer(List<Form> seen, Action<Form> handle = null)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !seen.Contains(f)).ToList())
                {
                    seen.Add(f);
                    if (handle != null) handle(f);
                    f.Close();
                }
            };
            timer.Start();
            return timer;
        }
    }
}
