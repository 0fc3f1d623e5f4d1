using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Runs the forms of all tests on one UI thread, pumps its messages, and acts on forms that
    /// open inside a modal loop (message boxes, dialogs).
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            Thread t = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        // A form left waiting (a dialog nobody answers) is closed after two minutes, its message loop
        // ended, and the run fails, so that one stuck test does not hang the rest.
        public static void Run(Action action)
        {
            Exception error = null;
            bool stuck = false;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    System.Windows.Forms.Timer guard = new System.Windows.Forms.Timer { Interval = 120000 };
                    guard.Tick += (s, e) =>
                    {
                        stuck = true;
                        guard.Interval = 1000;
                        foreach (Form f in new System.Collections.Generic.List<Form>(Application.OpenForms.Cast<Form>())) f.Close();
                        Application.ExitThread();
                    };
                    guard.Start();
                    try { action(); } catch (Exception e) { error = e; } finally { guard.Dispose(); done.Set(); }
                });
                done.Wait();
            }
            if (error != null) throw new Exception(error.Message, error);
            if (stuck) throw new TimeoutException("a form was left waiting");
        }

        public static bool PumpUntil(Func<bool> condition, int ms = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>Each time a visible form of the given type name opens, act runs once on it.</summary>
        public static System.Windows.Forms.Timer OnForm(string typeName, Action<Form> act)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            Form last = null;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f != last && f.Visible && f.GetType().FullName.Contains(typeName))
                    {
                        last = f;
                        act(f);
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        public static object Get(object o, string field)
        {
            return o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }
    }
}
