/*
 * Drives the main frmTClip window end to end on the licence, update and tray paths. Two tests run
 * the window inside Ui.Run with a Windows Forms Timer that polls the open forms to answer key
 * dialogs and message boxes. One test runs Picture2avi.exe under mono on a private X display and
 * steers it with xdotool. One test invokes the assembly's entry point with /NOCLOSE. Files,
 * processes and the saved noclose setting that a test touches are undone in finally blocks, so a
 * failing assertion inside them still cleans up.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Picture2avi;
using Xunit;

namespace Tests.Licence
{
    /// <summary>
    /// Holds no fields: each test builds its own window or processes.
    /// </summary>
    public class LicenceTests
    {
        // A key typed into the key dialog at start is kept in license.key and refused by the
        // program's own check each of the three times; then the shareware edition starts, with the
        // Pro button and the advert shown.
        [Fact]
        public void TypedWrongKeyIsKeptRefusedAndSharewareStarts()
        {
            // The refused key is expected in this file beside the program, and the finally deletes
            // it so later tests start without a saved key.
            string keyFile = Path.Combine(Application.StartupPath, "license.key");
            string wrong = "1234-5678-9012-3456-7890";
            int asked = 0;
            List<string> told = new List<string>();
            try
            {
                Ui.Run(() =>
                {
                    // A Windows Forms timer also ticks inside the modal loops that form.Show
                    // opens, which lets it answer the key dialog and the message boxes from within
                    // Show.
                    Timer driver = new Timer { Interval = 100 };
                    driver.Tick += (s, e) =>
                    {
                        // ToList copies the visible forms first, because closing a message box in
                        // the loop would change Application.OpenForms while it is being
                        // enumerated.
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                        {
                            // Only an empty txtKey is filled, and the box is cleared again after
                            // OK, so each empty key dialog met on a tick counts as one ask.
                            if (f is frmProEnter && ((TextBox)Ui.Get(f, "txtKey")).Text == "")
                            {
                                asked++;
                                ((TextBox)Ui.Get(f, "txtKey")).Text = wrong;
                                ((Button)Ui.Get(f, "btnOK")).PerformClick();
                                ((TextBox)Ui.Get(f, "txtKey")).Text = "";
                            }
                            else if (f.GetType().Name == "MessageBoxForm")
                            {
                                // The box's msgbox_text is recorded and the box closed, so that
                                // Show can go on past it.
                                told.Add((string)Ui.Get(f, "msgbox_text"));
                                f.Close();
                            }
                        }
                    };
                    driver.Start();
                    frmTClip form = new frmTClip();
                    try
                    {
                        form.Show();
                        // Ui.Get returns object, so pro is compared with Assert.Equal against a
                        // boxed false.
                        Assert.Equal(false, Ui.Get(form, "pro"));
                        Assert.True(((Control)Ui.Get(form, "btnPro")).Visible);
                        Assert.True(((Control)Ui.Get(form, "lblAdvert")).Visible);
                    }
                    finally { driver.Dispose(); form.Close(); }
                });
                Assert.Equal(3, asked);
                // The file must hold exactly the typed text, with nothing added.
                Assert.Equal(wrong, File.ReadAllText(keyFile));
                Assert.Contains("No valid Key, Shareware version activated", told);
            }
            finally { File.Delete(keyFile); }
        }

        // The update check at start asks the code's update address, here answered by the update
        // server stand-in: version 9 is newer than 8, so the update message comes and the advert
        // picture is shown; btnUpdate then finds version 8 the latest.
        [Fact]
        public void UpdateCheckTellsOfNewerVersionAndShowsAdvert()
        {
            string dir = Path.Combine(Path.GetTempPath(), "update " + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Fields are split by '#': version 9 and then three addresses, one of them the
            // advert.png saved next, whose 30 by 20 size is checked after Show.
            File.WriteAllText(Path.Combine(dir, "update_check.data"), "9#http://www.updates.example/new.html#http://www.updates.example/advert.png#http://www.updates.example/");
            using (Bitmap advert = new Bitmap(30, 20)) advert.Save(Path.Combine(dir, "advert.png"), ImageFormat.Png);
            // Port 0 makes the OS pick a free loopback port; the listener is stopped at once so
            // the python script can bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            StringBuilder asked = new StringBuilder();
            // The script gets the port and the folder as arguments; its standard error is captured
            // because the GET lines asserted at the end arrive there.
            Process server = Process.Start(new ProcessStartInfo("python3", "\"" + StandIn() + "\" " + port + " \"" + dir + "\"") { UseShellExecute = false, RedirectStandardError = true });
            // Error data comes in on another thread, so each append is locked.
            server.ErrorDataReceived += (s, e) => { lock (asked) asked.AppendLine(e.Data); };
            server.BeginErrorReadLine();
            List<string> told = new List<string>();
            try
            {
                // Retries a TCP connect until the script listens, with 10000 passed to
                // Ui.PumpUntil as the limit; a refused connect throws SocketException and counts
                // as not ready.
                Assert.True(Ui.PumpUntil(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } }, 10000));
                Ui.Run(() =>
                {
                    Timer driver = Ui.OnForm("MessageBox", f => { told.Add((string)Ui.Get(f, "msgbox_text")); f.Close(); });
                    frmTClip form = new frmTClip();
                    try
                    {
                        // pro is forced false before Show, the state in which the advert is
                        // expected.
                        typeof(frmTClip).GetField("pro", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, false);
                        ((WebClient)Ui.Get(form, "myWebClient")).Proxy = new WebProxy("127.0.0.1", port);
                        form.Show();
                        Assert.Contains("A new version of Picture2avi is available!", told);
                        Assert.Equal(new Size(30, 20), ((Label)Ui.Get(form, "lblAdvert")).Image.Size);
                        // With 8 in the file, the manual check must report no update; told.Last is
                        // used because the message from Show is still in the list.
                        File.WriteAllText(Path.Combine(dir, "update_check.data"), "8#http://www.updates.example/new.html");
                        Ui.Call(form, "btnUpdate_Click", null, EventArgs.Empty);
                        Assert.StartsWith("You have the latest version of Picture2avi!", told.Last());
                    }
                    finally { driver.Dispose(); form.Close(); }
                });
            }
            finally
            {
                server.Kill();
                // Waits up to 5 seconds for the script to end before its folder is deleted.
                server.WaitForExit(5000);
                Directory.Delete(dir, true);
            }
            // Both host forms must appear in the log; each Contains checks one of them alone, not
            // their order.
            Assert.Contains("GET http://www.updates.example/update_check.data", asked.ToString());
            Assert.Contains("GET http://updates.example/update_check.data", asked.ToString());
        }

        // On a display of its own with a window manager and a system tray (Xvfb, openbox, trayer),
        // Picture2avi.exe started with /NOCLOSE, its key dialogs cancelled and its window closed
        // into the tray, ends after the tray menu's Exit.
        [Fact]
        public void TrayExitEndsTheProgramStartedWithNoclose()
        {
            // Every process started through run is kept, so the finally can kill those still
            // running, newest first.
            List<Process> started = new List<Process>();
            string display = null;
            // Both streams are redirected and DISPLAY is set once display is known; output true
            // leaves standard output for the caller to read, false drains it asynchronously so the
            // process cannot block on a full pipe.
            Func<string, string, bool, Process> run = (file, args, output) =>
            {
                ProcessStartInfo info = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
                if (display != null) info.EnvironmentVariables["DISPLAY"] = display;
                Process p = Process.Start(info);
                started.Add(p);
                p.BeginErrorReadLine();
                if (!output) p.BeginOutputReadLine();
                return p;
            };
            // Runs xdotool, reads all of its output, waits for it to end and returns the output
            // trimmed, such as a window id.
            Func<string, string> xdo = args => { Process p = run("xdotool", args, true); string o = p.StandardOutput.ReadToEnd().Trim(); p.WaitForExit(); return o; };
            // Returns the first visible window id whose name matches, or "" when none does, since
            // splitting an empty output yields one empty string.
            Func<string, string> visible = name => xdo("search --onlyvisible --name \"" + name + "\"").Split('\n')[0];
            // Calls ok, then every 200 ms, and returns false once 30 seconds have passed without
            // success.
            Func<Func<bool>, bool> until = ok => { for (DateTime end = DateTime.Now.AddSeconds(30); !ok(); System.Threading.Thread.Sleep(200)) if (DateTime.Now > end) return false; return true; };
            try
            {
                // With -displayfd 1, Xvfb picks a free display number and writes it to standard
                // output, so a first line of 1 makes display ":1" for every later process.
                display = ":" + run("Xvfb", "-displayfd 1 -screen 0 1280x1024x24", true).StandardOutput.ReadLine();
                run("openbox", "", false);
                // A 60 by 24 pixel tray at the bottom right of the 1280x1024 screen covers x 1220
                // to 1280 and y 1000 to 1024, the area the mouse clicks below aim at.
                run("trayer", "--edge bottom --align right --widthtype pixel --width 60 --height 24", false);
                Process program = run("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Picture2avi.exe") + "\" /NOCLOSE", false);
                // Each of the three key dialogs is a new window.
                string prompt = "", last = "";
                // last holds the id just escaped, so each pass waits for a different window; on
                // the first pass both are "", so any match will do.
                for (int i = 0; i < 3; i++, last = prompt)
                {
                    Assert.True(until(() => (prompt = visible("^Picture2avi Pro$")) != "" && prompt != last));
                    // --sync waits until the dialog is active, and the one-second pause lets it
                    // take keys before Escape cancels it.
                    xdo("windowactivate --sync " + prompt + " sleep 1 key Escape");
                }
                string main = "";
                // The message "No valid Key, Shareware version activated" is answered with Return.
                Assert.True(until(() => { if ((main = visible("^Picture2avi$")) != "") return true; xdo("sleep 1 key Return"); return false; }));
                // With /NOCLOSE, alt+F4 must hide the window while the program keeps running,
                // which the next wait and the later WaitForExit check.
                xdo("windowactivate --sync " + main + " key alt+F4");
                Assert.True(until(() => visible("^Picture2avi$") == ""));
                // The right click at 1266,1012 is inside the tray and opens the icon's menu; the
                // left click at 1220,998, just above the tray's left edge, is expected to hit
                // Exit.
                xdo("sleep 1 mousemove 1266 1012 click 3 sleep 1 mousemove 1220 998 click 1");
                // The program must end within 20 seconds, or the finally kills it.
                Assert.True(program.WaitForExit(20000));
            }
            finally
            {
                // Reverse kills the program before trayer, openbox and Xvfb, so clients go before
                // the display they use.
                foreach (Process p in started.Where(p => !p.HasExited).Reverse()) p.Kill();
            }
        }

        /// <summary>
        /// CallerFilePath puts this source file's path in here at compile time, so the script is
        /// found from the source tree wherever the tests run.
        /// </summary>
        private static string StandIn([CallerFilePath] string here = "")
        {
            // Two levels up from this file's folder, then stubs/update_server.
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(here), "..", "..", "stubs", "update_server", "update_server.py"));
        }

        // Started with /NOCLOSE (as p2aStarter starts it), closing the window keeps the program in
        // the tray; a second start of Picture2avi.exe opens no window and brings the first forward.
        // The window is closed once Load is through (timChecker on): timStart ticks inside the key
        // dialog's loop and shows the form before. Past the deadline the loop is ended with
        // ExitThread, as a Close from a tick leaves Mono's Run waiting (see MainWindowTests).
        [Fact]
        public void CloseGoesToTrayAndSecondStartBringsWindowForward()
        {
            // The flags are set inside the tick and asserted only after Ui.Run returns, because an
            // assertion thrown inside the message loop would not end the test cleanly.
            bool hidden = false, trayed = false, back = false;
            Process second = null;
            // Once this deadline passes, each tick calls ExitThread to end the loop.
            DateTime end = DateTime.Now.AddSeconds(60);
            try
            {
                Ui.Run(() =>
                {
                    Timer driver = new Timer { Interval = 200 };
                    driver.Tick += (s, e) =>
                    {
                        List<Form> forms = Application.OpenForms.Cast<Form>().ToList();
                        // Every modal form, such as a key dialog or a message, is closed on each
                        // tick, which moves startup along.
                        foreach (Form f in forms.Where(f => f.Modal)) f.Close();
                        if (DateTime.Now > end) Application.ExitThread();
                        frmTClip main = forms.OfType<frmTClip>().LastOrDefault();
                        // Acts only once timChecker is on and no other window is visible;
                        // otherwise it waits for a later tick.
                        if (main == null || !((Timer)Ui.Get(main, "timChecker")).Enabled || forms.Any(f => f != main && f.Visible)) return;
                        if (second == null)
                        {
                            main.Close();
                            // hidden is true only if Close left the form neither disposed nor
                            // visible.
                            hidden = !main.IsDisposed && !main.Visible;
                            trayed = ((NotifyIcon)Ui.Get(main, "notifyIcon")).Visible;
                            second = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Picture2avi.exe") + "\"") { UseShellExecute = false });
                        }
                        else if (second.HasExited && main.Visible)
                        {
                            back = true;
                            // noclose is cleared so that this Close ends the window and lets the
                            // entry point return.
                            global::Picture2avi.Properties.Settings.Default.noclose = false;
                            main.Close();
                        }
                    };
                    driver.Start();
                    // Main runs its own message loop and returns when that loop ends, by the final
                    // Close or by ExitThread.
                    try { typeof(frmTClip).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "/NOCLOSE" } }); }
                    finally { driver.Dispose(); }
                });
            }
            finally
            {
                if (second != null && !second.HasExited) second.Kill();
                // Settings.Default is saved, and the other tests build frmTClip from the same
                // settings, so noclose is reset and saved.
                global::Picture2avi.Properties.Settings.Default.noclose = false;
                global::Picture2avi.Properties.Settings.Default.Save();
            }
            Assert.True(hidden);
            Assert.True(trayed);
            Assert.True(back);
        }
    }
}
