using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Picture2avi;
using Xunit;
using Settings = Picture2avi.Properties.Settings;

namespace Tests.Capture
{
    /// <summary>The main window, shown once as at a start without license.key (its dialogs closed).</summary>
    public class MainWindow : IDisposable
    {
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "CaptureTests");
        public frmTClip Form;

        public MainWindow()
        {
            p2aStarter.Properties.Settings.Default.InfoShow = true;
            Ui.Run(() =>
            {
                Timer closer = new Timer { Interval = 200 };
                closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close(); };
                closer.Start();
                Form = new frmTClip();
                Form.Show();
                Ui.PumpUntil(() => Form.Opacity == 1, 30000);
                closer.Dispose();
            });
            Settings.Default.PfadSShotFull = Path.Combine(Dir, "shots");
            Settings.Default.PfadWebcam = Path.Combine(Dir, "webcam");
        }

        public void Dispose()
        {
            Ui.Run(() => Form.Close());
        }
    }

    public class CaptureTests : IClassFixture<MainWindow>
    {
        private readonly frmTClip main;

        public CaptureTests(MainWindow window)
        {
            main = window.Form;
        }

        private static Tuple<string, Action<Form>> On(string form, Action<Form> act)
        {
            return Tuple.Create(form, act);
        }

        // Runs a handler of the main window with a known picture on the screen (red, the right half
        // blue, 60 by 40 at 40,40) and no capture folders, acts on the forms that open, and returns
        // the one row the job adds to the list (timChecker has time to add a second one).
        private string Run(string handler, params Tuple<string, Action<Form>>[] acts)
        {
            if (Directory.Exists(MainWindow.Dir)) Directory.Delete(MainWindow.Dir, true);
            string added = null;
            Ui.Run(() =>
            {
                DataGridView grid = (DataGridView)Ui.Get(main, "grid");
                int rows = grid.Rows.Count;
                Form known = Known();
                List<Timer> drivers = acts.Select(a => Ui.OnForm(a.Item1, a.Item2)).ToList();
                Ui.Call(main, handler, null, EventArgs.Empty);
                Ui.PumpUntil(() => main.Visible && grid.Rows.Count > rows, 10000);
                Ui.PumpUntil(() => false, 700);
                drivers.ForEach(d => d.Dispose());
                known.Close();
                Assert.Equal(rows + 1, grid.Rows.Count);
                added = grid[1, rows].Value.ToString();
            });
            return added;
        }

        // The known picture, shown.
        private static Form Known()
        {
            Form known = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Location = new Point(40, 40), Size = new Size(60, 40), BackColor = Color.Red, TopMost = true, ShowInTaskbar = false };
            known.Controls.Add(new Panel { Location = new Point(30, 0), Size = new Size(30, 40), BackColor = Color.Blue });
            known.Show();
            Ui.PumpUntil(() => false, 300);
            return known;
        }

        // A box dragged from just above and left of the known picture to its bottom right corner.
        // The overlay is moved off the picture first: without a compositor it hides the picture,
        // which (of this process) cannot repaint while the capture runs.
        private static void Drag(Form overlay)
        {
            overlay.Location = new Point(300, 300);
            Ui.PumpUntil(() => false, 300);
            Ui.Call(overlay, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 39, 39, 0));
            Ui.Call(overlay, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 100, 80, 0));
            Ui.Call(overlay, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 100, 80, 0));
        }

        private static Bitmap Picture(string file)
        {
            return new Bitmap(new MemoryStream(File.ReadAllBytes(file)));
        }

        private static void AssertKnown(string file)
        {
            using (Bitmap b = Picture(file))
            {
                Assert.Equal(new Size(60, 40), b.Size);
                for (int x = 0; x < 60; x++)
                    for (int y = 0; y < 40; y++)
                        Assert.Equal((x < 30 ? Color.Red : Color.Blue).ToArgb(), b.GetPixel(x, y).ToArgb());
            }
        }

        [Fact]
        public void FreeSelectionAddsTheRegion()
        {
            string added = Run("btnRecScreen_Click", On("frmScreenCloneClass", Drag));
            Assert.StartsWith(Settings.Default.PfadSShotFull, added);
            AssertKnown(added);
        }

        [Fact]
        public void FullscreenIsAdded()
        {
            using (Bitmap b = Picture(Run("contextFullscreenCapture_Click")))
            {
                Assert.Equal(Screen.PrimaryScreen.Bounds.Size, b.Size);
                Assert.Equal(Color.Red.ToArgb(), b.GetPixel(45, 45).ToArgb());
            }
        }

        [Fact]
        public void SelectionToFileWritesTheNamedFileAndAddsItOnce()
        {
            string file = MainWindow.Dir + "-selection.png";
            File.Delete(file);
            string added = Run("contextSelection2File_Click",
                On("frmScreenCloneClass", Drag),
                On("frmFileBoxClass", f => ((Button)Ui.Get(f, "btnSaveAdd")).PerformClick()),
                On("DialogForm", f =>
                {
                    FileDialog dialog = (FileDialog)Ui.Get(f, "owner");
                    BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = file;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
                }));
            Assert.Equal(file, added);
            AssertKnown(file);
        }

        private bool morePages;

        // Capture > Selection2Printer with a box dragged over the known picture, the print dialog
        // answered with the given button. Under Mono a print needs an installed printer, even through
        // the framework's PreviewPrintController, so the print is stopped at its start, where the
        // document draws its page onto a picture as a print controller has it drawn. Returns the
        // page, or null when nothing was printed.
        private Bitmap PrintSelection(string button)
        {
            Bitmap page = null;
            Ui.Run(() =>
            {
                Form known = Known();
                using (Ui.OnForm("frmScreenCloneClass", Drag))
                using (Ui.OnForm("DialogForm", f =>
                {
                    PrintDocument document = ((PrintDialog)Ui.Get(f, "owner")).Document;
                    document.BeginPrint += (s, e) =>
                    {
                        page = new Bitmap(850, 1100);
                        using (Graphics g = Graphics.FromImage(page))
                        {
                            g.Clear(Color.White);
                            PrintPageEventArgs p = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
                            Ui.Call(document, "OnPrintPage", p);
                            morePages = p.HasMorePages;
                        }
                        e.Cancel = true;
                    };
                    f.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
                }))
                {
                    Ui.Call(main, "contextSelection2Printer_Click", null, EventArgs.Empty);
                    Ui.PumpUntil(() => main.Visible, 10000);
                }
                known.Close();
            });
            return page;
        }

        [Fact]
        public void SelectionToPrinterPrintsTheRegionOnOnePage()
        {
            Assert.Null(PrintSelection("Cancel"));
            using (Bitmap page = PrintSelection("OK"))
            {
                Assert.False(morePages);
                for (int x = 0; x < 61; x++)
                    for (int y = 0; y < 41; y++)
                        Assert.Equal((x == 60 || y == 40 ? Color.White : x < 30 ? Color.Red : Color.Blue).ToArgb(), page.GetPixel(100 + x, 100 + y).ToArgb());
            }
        }

        // With a file where the screenshot folder should be, the starter's capture.tmp and a full
        // screen capture are refused with the file write message; the capture.tmp is dropped and
        // the window comes back.
        [Fact]
        public void CapturesIntoAFolderThatCannotBeMadeAreRefusedWithAMessage()
        {
            string shots = Settings.Default.PfadSShotFull, capture = Path.Combine(Application.StartupPath, "capture.tmp");
            List<string> told = new List<string>();
            if (Directory.Exists(MainWindow.Dir)) Directory.Delete(MainWindow.Dir, true);
            Directory.CreateDirectory(MainWindow.Dir);
            File.WriteAllText(Settings.Default.PfadSShotFull = Path.Combine(MainWindow.Dir, "shots"), "");
            try
            {
                Ui.Run(() =>
                {
                    DataGridView grid = (DataGridView)Ui.Get(main, "grid");
                    int rows = grid.Rows.Count;
                    using (Ui.OnForm("MessageBox", m => { told.Add((string)Ui.Get(m, "msgbox_text")); m.Close(); }))
                    {
                        using (Bitmap b = new Bitmap(4, 4)) b.Save(capture, System.Drawing.Imaging.ImageFormat.Png);
                        Ui.PumpUntil(() => !File.Exists(capture), 5000);
                        Ui.Call(main, "contextFullscreenCapture_Click", null, EventArgs.Empty);
                        Assert.True(Ui.PumpUntil(() => main.Visible && told.Count == 2, 10000));
                    }
                    Assert.Equal(rows, grid.Rows.Count);
                });
            }
            finally
            {
                File.Delete(capture);
                Settings.Default.PfadSShotFull = shots;
            }
            Assert.Equal(new[] { "File write error, please check file write path!", "File write error, please check file write path!" }, told);
        }

        [Fact]
        public void WebcamPictureIsAdded()
        {
            string added = Run("addWebcamMenuItem_Click", On("frmWebcam", f => ((Button)Ui.Get(f, "btnShot")).PerformClick()));
            Assert.StartsWith(Settings.Default.PfadWebcam, added);
            using (Bitmap b = Picture(added))
            {
                // the test pattern's second colour bar
                Assert.Equal(Color.Yellow.ToArgb(), b.GetPixel(60, 10).ToArgb());
            }
        }
    }
}
