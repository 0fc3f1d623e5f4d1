/*
 * These tests build small AVI files through the tool's own DocumentFile and Document wrapper,
 * drive the AVI tool's main window by filling its panels' controls and calling their click
 * handlers by name, then read the results back through the same wrapper. Each test instance works
 * in its own temporary folder, made in the constructor and deleted with everything in it on
 * Dispose. Frame colours are reduced to the letters r, g and b by Names, so an expected video
 * reads as a short string such as "r b g g b b". Open and save dialogs are answered by Answer, and
 * Held checks through /proc/self/fd that the tool has let go of a file.
 */
extern alias AviTool;

using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using AviTool::Animation;
using AviTool::App.DocumentTools;
using Xunit;

namespace Tests.AviTool
{
    // The AVI tool's main window (002 MainForm) with its two panels, on AVI files of coloured frames.
    public class AviToolTests : IDisposable
    {
        /// <summary>
        /// The GUID keeps parallel or repeated runs apart, and the space in the name puts a space
        /// into every path the tool is given.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "avitool " + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Frames come in pairs, so zero-based indices 0 and 1 are red, 2 and 3 green, 4 and 5
        /// blue. Lime is used because it is (0, 255, 0), while Color.Green has G = 128, which Names
        /// would not read as "g".
        /// </summary>
        private static readonly Color[] Colors = { Color.Red, Color.Red, Color.Lime, Color.Lime, Color.Blue, Color.Blue };

        public AviToolTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// A solid 32 by 24 picture; the tests sample its centre, (16, 12).
        /// </summary>
        private static Bitmap Frame(Color color)
        {
            Bitmap bitmap = new Bitmap(32, 24);
            using (Graphics graphics = Graphics.FromImage(bitmap)) graphics.Clear(color);
            return bitmap;
        }

        // Six frames (red, red, green, green, blue, blue) at the given rate, written by the tool's AVI wrapper.
        private string Avi(string name, double rate)
        {
            // The first frame opens the stream and sets its rate, and every later frame is
            // appended to it; each bitmap is disposed once it has been handed over.
            string path = Path.Combine(dir, name);
            DocumentFile file = new DocumentFile(path, false);
            Document video = null;
            foreach (Color color in Colors)
            {
                using (Bitmap frame = Frame(color))
                {
                    if (video == null) video = file.CreateVideoStream(false, rate, frame); else video.AppendFrame(frame);
                }
            }
            // The file is closed before the path is returned, so the tool under test finds a
            // finished AVI.
            file.Close();
            return path;
        }

        // Frame count, rate and the colour of each frame, read back through the wrapper.
        private static Tuple<int, double, Color[]> Read(string path)
        {
            // The wrapper is opened with true here and with false in Avi.
            DocumentFile file = new DocumentFile(path, true);
            Document video = file.GetDocument();
            // OpenFrames comes before any GetFrame, and CloseFrames comes before the file is
            // closed.
            video.OpenFrames();
            Color[] colors = new Color[video.FrameCount];
            for (int i = 0; i < colors.Length; i++)
            {
                using (Bitmap frame = video.GetFrame(i)) colors[i] = frame.GetPixel(16, 12);
            }
            video.CloseFrames();
            // FrameCount and FrameRate are read while the file is still open.
            Tuple<int, double, Color[]> result = Tuple.Create(video.FrameCount, video.FrameRate, colors);
            file.Close();
            return result;
        }

        [DllImport("libc")]
        private static extern int readlink(string path, byte[] target, int size);

        // Whether this process still holds the file open.
        private static bool Held(string path)
        {
            // readlink writes no terminating zero, so only the returned length is decoded. On
            // failure it returns -1, which Math.Max turns into 0 and so into an empty string that
            // matches no path. The match is exact, so the path must be given as it was opened.
            byte[] target = new byte[4096];
            return Directory.GetFiles("/proc/self/fd").Any(fd => Encoding.UTF8.GetString(target, 0, Math.Max(readlink(fd, target, target.Length), 0)) == path);
        }

        private static string Names(Color[] colors)
        {
            // Each colour maps to one letter: R above 128 gives "r", otherwise G above 128 gives
            // "g", and anything else, black included, gives "b". Lime (0, 255, 0) reads as "g".
            return string.Join(" ", Array.ConvertAll(colors, c => c.R > 128 ? "r" : c.G > 128 ? "g" : "b"));
        }

        // Starts the program's main window and hands over its panels; the window is closed afterwards.
        private static void WithTool(Action<Form, DocumentPanel, PageEditor> act)
        {
            Ui.Run(() =>
            {
                // MainForm is created through a non-public constructor (the true argument), found
                // by its type name in the assembly that holds DocumentPanel.
                Form form = (Form)Activator.CreateInstance(typeof(DocumentPanel).Assembly.GetType("App.Dialogs.MainForm"), true);
                form.Show();
                try
                {
                    // The first panel is the control stored in displaySettingsControl, and the
                    // editor is the one in settingsControl.
                    act(form, (DocumentPanel)Ui.Get(form, "displaySettingsControl"), (PageEditor)Ui.Get(form, "settingsControl"));
                }
                finally
                {
                    // The window is closed in finally, so it goes away even when an assertion
                    // inside the action fails.
                    form.Close();
                }
            });
        }

        private static void Click(Control control, string handler)
        {
            Ui.Call(control, handler, null, EventArgs.Empty);
        }

        // Answers the next open/save file dialog with the given path.
        private static System.Windows.Forms.Timer Answer(string path)
        {
            // The returned timer is disposed by the callers' using blocks once the click that
            // opens the dialog has returned.
            return Ui.OnForm("DialogForm", f => f.BeginInvoke((Action)(() =>
            {
                // BeginInvoke posts the answer to the dialog form's message queue, so it runs
                // after the dialog has started. The FileDialog behind the form is read from the
                // form's private owner field.
                object dialog = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = path;
                // Invoking the private open/save handler accepts the file name as if the button
                // had been pressed.
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
            })));
        }

        [Fact]
        public void InfoShowsFrameCountRateAndFrameSize()
        {
            string avi = Avi("info.avi", 24);
            string[] lines = null;
            WithTool((form, panel, editor) =>
            {
                ((TextBox)Ui.Get(panel, "fileTextBox")).Text = avi;
                Click(panel, "tb_btn_gfileinfo_Click");
                lines = ((TextBox)Ui.Get(panel, "streamInfoTextBox")).Lines;
            });
            Assert.EndsWith("：" + new FileInfo(avi).Length, lines[0]);
            Assert.EndsWith("：6", lines[1]);
            Assert.EndsWith("：24", lines[2]);
            Assert.EndsWith("：{Width=32, Height=24}", lines[3]);
            // After the info is read, the tool no longer holds the AVI open.
            Assert.False(Held(avi));
        }

        [Fact]
        public void PreviewShowsTheChosenFrame()
        {
            string avi = Avi("preview.avi", 24);
            Color shown = Color.Empty;
            WithTool((form, panel, editor) =>
            {
                ((TextBox)Ui.Get(panel, "fileTextBox")).Text = avi;
                ((NumericUpDown)Ui.Get(panel, "previewFrameNumericUpDown")).Value = 4;
                shown = ((Bitmap)((PictureBox)Ui.Get(panel, "previewPictureBox")).Image).GetPixel(16, 12);
            });
            // Setting the frame number to 4 shows blue, so numbering starts at 0. A one-based 4
            // would be index 3, which is green.
            Assert.Equal("b", Names(new[] { shown }));
        }

        [Fact]
        public void FrameDumpWritesOnePictureAFrame()
        {
            string avi = Avi("dump.avi", 24);
            string current = Environment.CurrentDirectory;
            // The dump writes into the current directory, which is process-wide, so it is pointed
            // at the test folder and restored in finally.
            Environment.CurrentDirectory = dir;
            try
            {
                WithTool((form, panel, editor) =>
                {
                    ((TextBox)Ui.Get(panel, "fileTextBox")).Text = avi;
                    Click(panel, "tb_btn_gstrc_Click");
                });
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }
            // The six frames become six files whose names start with "000". File "0002" is the
            // third frame, green, so the file names count from 0.
            Assert.Equal(6, Directory.GetFiles(dir, "000*").Length);
            using (Bitmap frame = new Bitmap(Path.Combine(dir, "0002"))) Assert.Equal("g", Names(new[] { frame.GetPixel(16, 12) }));
        }

        [Fact]
        public void ReplaceFramePutsThePictureInPlaceOfTheChosenFrame()
        {
            string avi = Avi("replace.avi", 24);
            string picture = Path.Combine(dir, "blue.png");
            using (Bitmap blue = Frame(Color.Blue)) blue.Save(picture);
            WithTool((form, panel, editor) =>
            {
                ((TextBox)Ui.Get(panel, "fileTextBox")).Text = avi;
                ((NumericUpDown)Ui.Get(panel, "replaceFrameNumericUpDown")).Value = 1;
                // The replace handler opens a file dialog, which Answer fills with the blue
                // picture.
                using (Answer(picture)) Click(panel, "tb_gfile4_Click");
            });
            // Frame 1, the second red frame, is now blue and the other five are unchanged.
            Assert.Equal("r b g g b b", Names(Read(avi).Item3));
        }

        // The panel's range copy names its new file with a stripped literal; the wrapper call it makes,
        // with a name: whole seconds from start to end.
        [Fact]
        public void RangeCopyKeepsTheSecondsAsked()
        {
            string copy = Path.Combine(dir, "range.avi");
            // At 2 frames a second the six frames last 3 seconds. Second 1 to second 2 covers
            // frames 2 and 3, both green.
            DocumentFile file = new DocumentFile(Avi("long.avi", 2), true);
            file.CopyRange(copy, 1, 2).Close();
            file.Close();
            Tuple<int, double, Color[]> video = Read(copy);
            // The copy keeps the source's rate.
            Assert.Equal(2.0, video.Item2);
            Assert.Equal("g g", Names(video.Item3));
        }

        private static void Import(Form form, PageEditor editor, string avi)
        {
            ((TabControl)Ui.Get(form, "settingsTabControl")).SelectedIndex = 1;
            ((TextBox)Ui.Get(editor, "fileImportNameTextBox")).Text = avi;
            Click(editor, "ImportMovieButton_Click");
        }

        private static void Save(PageEditor editor, string path)
        {
            using (Answer(path)) Click(editor, "SaveAsButton_Click");
        }

        [Fact]
        public void EditorPlaysToTheLastFrameAndStopsWhenAsked()
        {
            string avi = Avi("play.avi", 24);
            WithTool((form, panel, editor) =>
            {
                Import(form, editor, avi);
                Button play = (Button)Ui.Get(editor, "playButton"), stop = (Button)Ui.Get(editor, "stopButton");
                // While playing, Stop is enabled and Play is disabled; Play comes back once
                // playback ends.
                Click(editor, "PlayButton_Click");
                Assert.True(stop.Enabled && !play.Enabled);
                Assert.True(Ui.PumpUntil(() => play.Enabled, 5000));
                // Playback ends on the last frame, index 5, and the picture box shows it in blue.
                Assert.Equal("5", ((Label)Ui.Get(editor, "playPositionLabel")).Text);
                Assert.Equal("b", Names(new[] { ((Bitmap)((PictureBox)Ui.Get(editor, "videoPictureBox")).Image).GetPixel(16, 12) }));

                ((NumericUpDown)Ui.Get(editor, "timingUpDown")).Value = 2;
                Click(editor, "TimingButton_Click");
                Click(editor, "PlayButton_Click");
                // At 2 frames a second, playback is restarted from frame 0, and the label reaching
                // "0" shows it has begun.
                Assert.True(Ui.PumpUntil(() => ((Label)Ui.Get(editor, "playPositionLabel")).Text == "0", 5000));
                Click(editor, "StopButton_Click");
                Assert.True(Ui.PumpUntil(() => play.Enabled, 5000));
                // A position other than 5 shows that Stop ended playback before the last frame.
                Assert.NotEqual("5", ((Label)Ui.Get(editor, "playPositionLabel")).Text);
            });
        }

        [Fact]
        public void EditorCutsARangeAndSavesTheFramesLeft()
        {
            string avi = Avi("cut.avi", 24), saved = Path.Combine(dir, "left.avi");
            WithTool((form, panel, editor) =>
            {
                Import(form, editor, avi);
                ((NumericUpDown)Ui.Get(editor, "frameStartUpDown")).Value = 1;
                ((NumericUpDown)Ui.Get(editor, "frameEndUpDown")).Value = 3;
                // Clearing frames 1 to 3 inclusive leaves frames 0, 4 and 5.
                Click(editor, "ClearButton_Click");
                Save(editor, saved);
            });
            // Importing and saving do not leave the source AVI open.
            Assert.False(Held(avi));
            Assert.Equal("r b b", Names(Read(saved).Item3));
        }

        [Fact]
        public void EditorCopiesARangeAddsPicturesAndSetsTheRate()
        {
            string avi = Avi("copy.avi", 24), saved = Path.Combine(dir, "more.avi"), picture = Path.Combine(dir, "green.png");
            using (Bitmap green = Frame(Color.Lime)) green.Save(picture);
            WithTool((form, panel, editor) =>
            {
                Import(form, editor, avi);
                ((NumericUpDown)Ui.Get(editor, "frameStartUpDown")).Value = 4;
                ((NumericUpDown)Ui.Get(editor, "frameEndUpDown")).Value = 5;
                // The range 4 to 5 is the two blue frames.
                Click(editor, "ResampleButton_Click");
                ((TextBox)Ui.Get(editor, "bitmapListTextBox")).Text = picture + "\r\n" + picture + "\r\n";
                ((NumericUpDown)Ui.Get(editor, "holdFramesUpDown")).Value = 1;
                // Two list entries with a hold of 1 add one green frame each.
                Click(editor, "LoadListButton_Click");
                ((NumericUpDown)Ui.Get(editor, "timingUpDown")).Value = 12;
                Click(editor, "TimingButton_Click");
                Save(editor, saved);
            });
            Tuple<int, double, Color[]> video = Read(saved);
            Assert.Equal(12.0, video.Item2);
            // Ten frames are expected: the two copied blue frames with the two green pictures
            // between them, followed by the six original frames. The rate set with the timing
            // button, 12, is stored in the file.
            Assert.Equal("b g g b r r g g b b", Names(video.Item3));
        }

        // Combine on the first tab and Load Filelist in the editor do nothing while their lists are empty.
        [Fact]
        public void EmptyListsAddNoFrames()
        {
            string avi = Avi("empty.avi", 24), saved = Path.Combine(dir, "same.avi");
            WithTool((form, panel, editor) =>
            {
                // The combine handler on the first panel raises RateDialog, which is accepted with
                // OK while its list is empty.
                using (Ui.OnForm("RateDialog", f => f.BeginInvoke((Action)(() => f.DialogResult = DialogResult.OK)))) Click(panel, "tb_btn_sconbine4_Click");
                Import(form, editor, avi);
                Click(editor, "LoadListButton_Click");
                Save(editor, saved);
            });
            // The saved video holds the six imported frames and nothing else.
            Assert.Equal("r r g g b b", Names(Read(saved).Item3));
        }

        // "Add ..." appends full paths; paths longer than the box is wide, one more character each,
        // so some line wraps where Mono's TextBox.Lines once failed.
        [Fact]
        public void EditorLoadsThirtyLongPathsAdded()
        {
            string avi = Avi("long paths.avi", 24), saved = Path.Combine(dir, "thirty.avi");
            WithTool((form, panel, editor) =>
            {
                Import(form, editor, avi);
                for (int i = 0; i < 30; i++)
                {
                    // Name i is i characters longer than name i - 1, running from 0 to 29 extra
                    // characters.
                    string picture = Path.Combine(dir, "a picture with a long name " + new string('x', i) + ".png");
                    using (Bitmap green = Frame(Color.Lime)) green.Save(picture);
                    // Each click opens a file dialog, which Answer fills with the new picture's
                    // path.
                    using (Answer(picture)) Click(editor, "AddBitmapButton_Click");
                }
                ((NumericUpDown)Ui.Get(editor, "holdFramesUpDown")).Value = 1;
                Click(editor, "LoadListButton_Click");
                Save(editor, saved);
            });
            // The 6 imported frames plus 30 pictures held one frame each give 36.
            Assert.Equal(36, Read(saved).Item1);
        }
    }
}
