/*
 * Exercises the main form's picture list on the shared UI thread without ever showing the form.
 * WithForm builds the form, sets private fields so the edition is shareware with a default of 20
 * frames, and disposes the form afterwards. Handlers are invoked by reflection as a button, menu
 * or dialog would invoke them. Rows come in through addFiles, selection is set on the grid
 * directly, and Column reads one column for every row: 0 is the shown name, 1 the path or effect
 * command, 2 the frame count. Message boxes and dialogs that a handler opens are answered by
 * Ui.OnForm timers running inside their modal loops.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Picture2avi;
using Xunit;
using Settings = Picture2avi.Properties.Settings;

namespace Tests.Picture2avi
{
    // The list jobs of the main form, run through its own handlers on a form that is built but not
    // loaded: as after Load's key check without a key, the edition is shareware.
    public class PictureListTests
    {
        /// <summary>
        /// Shared by all tests and never deleted here, so files of the same name are simply
        /// overwritten on the next run.
        /// </summary>
        private static readonly string dir = Path.Combine(Path.GetTempPath(), "p2a-list-tests");

        /// <summary>
        /// Height is fixed at 6 and width varies, so a test can tell which picture is previewed
        /// from Image.Width alone (9 for wide.png).
        /// </summary>
        private static string Picture(string name, int width)
        {
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            using (Bitmap b = new Bitmap(width, 6)) b.Save(path, ImageFormat.Png);
            return path;
        }

        private static void WithForm(Action<frmTClip, DataGridView> act)
        {
            // English texts make the asserted names and messages match. An empty audio path keeps
            // a saved list from carrying audio left over from an earlier test.
            Settings.Default.Lang = "en";
            Settings.Default.audio = "";
            Ui.Run(() =>
            {
                frmTClip f = new frmTClip();
                // pro false is the shareware edition, which is why the Pro effect below opens the
                // register form. defFNoText "20" is the frame count new rows get, hence the "20"
                // values throughout.
                typeof(frmTClip).GetField("pro", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(f, false);
                typeof(frmTClip).GetField("defFNoText", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(f, "20");
                try { act(f, (DataGridView)Ui.Get(f, "grid")); }
                finally { f.Dispose(); }
            });
        }

        private static void Rows(frmTClip f, params string[] paths)
        {
            // A frames array with a single empty entry gives every row the default 20; position -1
            // appends, as the asserted orders show.
            Ui.Call(f, "addFiles", paths, new[] { "" }, -1);
        }

        private static void Select(DataGridView grid, int row)
        {
            // Clearing first leaves exactly one selected row, and the handlers act on
            // SelectedRows.
            grid.ClearSelection();
            grid.Rows[row].Selected = true;
        }

        private static string[] Column(DataGridView grid, int column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[column].Value).ToArray();
        }

        // Runs handler while answering each message box it opens; returns their texts.
        private static List<string> Answering(DialogResult answer, Action handler)
        {
            List<string> texts = new List<string>();
            // The match is on type names containing "MessageBox". The box's private msgbox_text is
            // recorded, and setting DialogResult closes the modal box. The timer is disposed when
            // the using block ends, so later boxes are not answered.
            using (Ui.OnForm("MessageBox", m => { texts.Add((string)Ui.Get(m, "msgbox_text")); m.DialogResult = answer; }))
            {
                handler();
            }
            return texts;
        }

        [Fact]
        public void AddedPicturesShowTheirNameAndFramesAndAnUnreadableOneIsMarked()
        {
            string red = Picture("red.png", 8), broken = Path.Combine(dir, "broken.png");
            // Text in a .png file makes loading fail, so the file is listed but marked.
            File.WriteAllText(broken, "not a picture");
            List<string> told = null;
            WithForm((f, grid) =>
            {
                OpenFileDialog add = (OpenFileDialog)Ui.Get(f, "diaAdd");
                add.FileName = red;
                // Setting FileName and calling the OK handler directly adds the file without
                // showing any dialog.
                Ui.Call(f, "diaAdd_FileOk", add, new System.ComponentModel.CancelEventArgs());
                add.FileName = broken;
                // Only the second call sits inside Answering; a box opened by the first call would
                // stay open until Ui.Run's two-minute guard.
                told = Answering(DialogResult.OK, () => Ui.Call(f, "diaAdd_FileOk", add, new System.ComponentModel.CancelEventArgs()));
                // Files added this way are marked with "UNREADABLE!! - ", while a list opened from
                // file uses a single "!".
                Assert.Equal(new[] { "red.png", "UNREADABLE!! - broken.png" }, Column(grid, 0));
                Assert.Equal(new[] { red, broken }, Column(grid, 1));
                Assert.Equal(new[] { "20", "20" }, Column(grid, 2));
            });
            Assert.Equal(new[] { "Some files are of an unknown format, marked as UNREADABLE!" }, told);
            // Adding stores the folder of the picked file as the next default folder.
            Assert.Equal(dir, Settings.Default.defAddPicPath);
        }

        // The folder dialog cancelled a second time adds nothing.
        [Fact]
        public void AFolderAndADroppedFileAddTheirPictures()
        {
            string folder = Path.Combine(dir, "folder");
            Directory.CreateDirectory(folder);
            // The upper-case .PNG and the .jpg are both taken, and notes.txt is left out.
            using (Bitmap b = new Bitmap(4, 4)) { b.Save(Path.Combine(folder, "a.PNG"), ImageFormat.Png); b.Save(Path.Combine(folder, "b.jpg"), ImageFormat.Jpeg); }
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "");
            string dropped = Picture("dropped.png", 8);
            WithForm((f, grid) =>
            {
                ((FolderBrowserDialog)Ui.Get(f, "diaFolder")).SelectedPath = folder;
                // The folder dialog appears as a form whose type name contains "DialogForm". The
                // first round clicks OK and adds the folder; the second clicks Cancel and adds
                // nothing.
                foreach (string button in new[] { "OK", "Cancel" })
                    using (Ui.OnForm("DialogForm", d => d.Controls.OfType<Button>().First(b => b.Text == button).PerformClick())) Ui.Call(f, "addFolderMenuItem_Click", null, EventArgs.Empty);
                Ui.Call(f, "kGrid_DragDrop", grid, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { dropped }), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
                // The folder's files arrive in no fixed order, so the first two names are sorted
                // before comparing; the dropped file follows them.
                Assert.Equal(new[] { "a.PNG", "b.jpg", "dropped.png" }, Column(grid, 0).Take(2).OrderBy(n => n).Concat(Column(grid, 0).Skip(2)));
            });
        }

        [Fact]
        public void PreviewShowsTheSelectedRowWhilePreviewIsChecked()
        {
            string wide = Picture("wide.png", 9);
            WithForm((f, grid) =>
            {
                // One picture row and one effect row, so the two previews differ.
                Rows(f, wide, "~FADE");
                PictureBox extra = (PictureBox)Ui.Get(f, "btnExtra");
                CheckBox check = (CheckBox)Ui.Get(f, "chkExtra");
                Select(grid, 0);
                // With the preview box checked, clicking the grid shows the selected row's image;
                // the effect row's image has a width other than 9.
                Ui.Call(f, "kGrid_Click", grid, EventArgs.Empty);
                Assert.Equal(9, extra.Image.Width);
                Select(grid, 1);
                Ui.Call(f, "kGrid_Click", grid, EventArgs.Empty);
                Assert.NotEqual(9, extra.Image.Width);
                check.Checked = false;
                // Unchecking and then running the click handler clears the image to null.
                Ui.Call(f, "chkExtra_Click", check, EventArgs.Empty);
                Assert.Null(extra.Image);
            });
        }

        // With no row selected, pasted files and rows go to the end of the list.
        [Fact]
        public void RowsAreRemovedCutCopiedAndPastedThroughTheClipboard()
        {
            string red = Picture("red.png", 8);
            WithForm((f, grid) =>
            {
                Rows(f, "~FADE", "~CIRCLE", "~PUSHLEFTTORIGHT");
                Select(grid, 0);
                Ui.Call(f, "btnClipCopy_Click", null, EventArgs.Empty);
                // Clipboard text is "Files" followed by the row's command and frame count,
                // separated by ';'.
                Assert.Equal("Files;~FADE;20", Clipboard.GetText());
                Select(grid, 2);
                // Pasting with row 2 (the last) selected puts the copied row after it, giving
                // FADE, CIRCLE, PUSH, FADE. Cutting row 1 then leaves the three rows asserted
                // below.
                Ui.Call(f, "btnClipPaste_Click", null, EventArgs.Empty);
                Select(grid, 1);
                Ui.Call(f, "btnClipCut_Click", null, EventArgs.Empty);
                Assert.Equal("Files;~CIRCLE;20", Clipboard.GetText());
                Assert.Equal(new[] { "~FADE", "~PUSHLEFTTORIGHT", "~FADE" }, Column(grid, 1));
                Select(grid, 0);
                Ui.Call(f, "btnRemove_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "~PUSHLEFTTORIGHT", "~FADE" }, Column(grid, 1));
                grid.ClearSelection();
                // A file drop list on the clipboard pastes as a file row, and the text form pastes
                // as an effect row; with no selection both land at the end, and neither opens a
                // box.
                Clipboard.SetFileDropList(new System.Collections.Specialized.StringCollection { red });
                List<string> told = Answering(DialogResult.OK, () => Ui.Call(f, "btnClipPaste_Click", null, EventArgs.Empty));
                grid.ClearSelection();
                Clipboard.SetText("Files;~CIRCLE;20");
                told.AddRange(Answering(DialogResult.OK, () => Ui.Call(f, "btnClipPaste_Click", null, EventArgs.Empty)));
                Assert.Empty(told);
                Assert.Equal(new[] { "~PUSHLEFTTORIGHT", "~FADE", red, "~CIRCLE" }, Column(grid, 1));
            });
        }

        [Fact]
        public void SelectedRowsMoveUpAndDown()
        {
            WithForm((f, grid) =>
            {
                Rows(f, "~FADE", "~CIRCLE", "~PUSHLEFTTORIGHT");
                Select(grid, 2);
                // Trace: FADE, CIRCLE, PUSH; moving row 2 up gives FADE, PUSH, CIRCLE; moving row
                // 0 down gives PUSH, FADE, CIRCLE. The names in column 0 move with their rows.
                Ui.Call(f, "btnGoUp_Click_1", null, EventArgs.Empty);
                Assert.Equal(new[] { "~FADE", "~PUSHLEFTTORIGHT", "~CIRCLE" }, Column(grid, 1));
                Select(grid, 0);
                Ui.Call(f, "btnGoDown_Click_1", null, EventArgs.Empty);
                Assert.Equal(new[] { "~PUSHLEFTTORIGHT", "~FADE", "~CIRCLE" }, Column(grid, 1));
                Assert.Equal(new[] { "Push left to right", "Fade", "Circle" }, Column(grid, 0));
            });
        }

        [Fact]
        public void FramesAreSetForAllOrTheSelectedRows()
        {
            WithForm((f, grid) =>
            {
                Rows(f, "~FADE", "~CIRCLE");
                Select(grid, 1);
                // Three rounds of the frame count dialog: 35 with OK applies to all rows, 12 with
                // btnSelect only to the selected row 1, and 99 with Cancel changes nothing,
                // leaving 35 and 12.
                foreach (var choice in new[] { Tuple.Create("35", "btnOK"), Tuple.Create("12", "btnSelect"), Tuple.Create("99", "btnCancel") })
                {
                    using (Ui.OnForm("frmFCountClass", d =>
                    {
                        // The dialog's controls are private fields of its base type, so reflection
                        // looks them up on BaseType.
                        Func<string, object> field = name => d.GetType().BaseType.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(d);
                        ((MaskedTextBox)field("txtFNo")).Text = choice.Item1;
                        ((Button)field(choice.Item2)).PerformClick();
                    }))
                    {
                        Ui.Call(f, "btnFrames_Click", null, EventArgs.Empty);
                    }
                }
                Assert.Equal(new[] { "35", "12" }, Column(grid, 2));
            });
        }

        [Fact]
        public void TransitionsGoAboveTheSelectedRowAndProEffectsAskToRegister()
        {
            WithForm((f, grid) =>
            {
                Rows(f, "~CIRCLE", "~CIRCLE");
                Select(grid, 1);
                Ui.Call(f, "contextFade_Click", null, EventArgs.Empty);
                Ui.Call(f, "ribbtnPush_Click", null, EventArgs.Empty);
                bool register = false;
                using (Ui.OnForm("frmRegister", r => { register = true; r.Close(); })) Ui.Call(f, "contextSidefade_Click", null, EventArgs.Empty);
                Assert.True(register);
                // Trace: CIRCLE, CIRCLE with row 1 selected. Fade is inserted above the selected
                // CIRCLE, and Push is inserted above it again, so that CIRCLE ends at index 3 and
                // stays selected. Inserted transitions get 40 frames. In the shareware edition the
                // side fade only opens the register form and adds no row.
                Assert.Equal(new[] { "~CIRCLE", "~FADE", "~PUSHLEFTTORIGHT", "~CIRCLE" }, Column(grid, 1));
                Assert.Equal(new[] { "20", "40", "40", "20" }, Column(grid, 2));
                Assert.Equal(new[] { 3 }, grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
            });
        }

        [Fact]
        public void EffectCommandsGetTheirNamesAndAnUnknownOneIsMarkedOnItsOwnRow()
        {
            WithForm((f, grid) =>
            {
                Assert.Equal("Fade", Ui.Call(f, "getEffectName", "~FADE"));
                Assert.Equal("Slide top left", Ui.Call(f, "getEffectName", "~SLIDEDIAGTL"));
                Assert.Equal("Random Circle", Ui.Call(f, "getEffectName", "~RCR"));
                Rows(f, "~FADE", "~CIRCLE");
                // Inserted with position 0, the unknown command lands at index 1, between the two
                // rows, and is named "<Unknown effect>".
                Ui.Call(f, "addFiles", new[] { "~NOSUCH" }, new[] { "5" }, 0);
                Assert.Equal(new[] { "Fade", "<Unknown effect>", "Circle" }, Column(grid, 0));
            });
        }

        [Fact]
        public void ASavedListOpensAgainToTheSameRows()
        {
            string red = Picture("red.png", 8), list = Path.Combine(dir, "show.csv");
            WithForm((f, grid) =>
            {
                Rows(f, red, "~FADE", "~NOSUCH");
                Settings.Default.audio = "/music/song.wav";
                Settings.Default.DoAudio = true;
                ((SaveFileDialog)Ui.Get(f, "dialogSave")).FileName = list;
                Ui.Call(f, "dialogSave_FileOk", null, new System.ComponentModel.CancelEventArgs());
                // Rows are saved as command;frames from the second line on. After New clears the
                // audio setting and opening restores it, the audio path and flag can only come
                // back from the first line, so that line holds them.
                Assert.Equal(new[] { red + ";20", "~FADE;20", "~NOSUCH;20" }, File.ReadAllLines(list).Skip(1));
                // New asks first; answering Yes empties the grid and turns DoAudio off.
                Answering(DialogResult.Yes, () => Ui.Call(f, "menuNew_Click", null, EventArgs.Empty));
                Assert.Equal(0, grid.Rows.Count);
                Assert.False(Settings.Default.DoAudio);
                Settings.Default.audio = "";
                ((OpenFileDialog)Ui.Get(f, "dialogOpen")).FileName = list;
                Ui.Call(f, "dialogOpen_FileOk", null, new System.ComponentModel.CancelEventArgs());
                Assert.Equal(new[] { "red.png", "Fade", "<Unknown effect>" }, Column(grid, 0));
                Assert.Equal(new[] { red, "~FADE", "~NOSUCH" }, Column(grid, 1));
                Assert.Equal(new[] { "20", "20", "20" }, Column(grid, 2));
                Assert.Equal("/music/song.wav", Settings.Default.audio);
                Assert.True(Settings.Default.DoAudio);
                Assert.Equal(dir, Settings.Default.defCSVPath);
            });
            // Reset after the form is disposed, because the settings are shared with later tests.
            Settings.Default.audio = "";
            Settings.Default.DoAudio = false;
        }

        // A refused list is closed again: the rows read up to the error can be saved over it.
        [Fact]
        public void AListWithAnEmptyLineOrAMissingPictureIsRefused()
        {
            string blank = Path.Combine(dir, "blank.csv"), gone = Path.Combine(dir, "gone.csv");
            Directory.CreateDirectory(dir);
            // A file holding only a newline and a list that names a missing picture are both
            // refused with the "Can't read file! " message.
            File.WriteAllText(blank, "\n");
            File.WriteAllText(gone, Path.Combine(dir, "gone.png") + ";20\n");
            WithForm((f, grid) =>
            {
                foreach (string list in new[] { blank, gone })
                {
                    ((OpenFileDialog)Ui.Get(f, "dialogOpen")).FileName = list;
                    List<string> told = Answering(DialogResult.OK, () => Ui.Call(f, "dialogOpen_FileOk", null, new System.ComponentModel.CancelEventArgs()));
                    Assert.StartsWith("Can't read file! ", told.Single());
                    ((SaveFileDialog)Ui.Get(f, "dialogSave")).FileName = list;
                    Ui.Call(f, "dialogSave_FileOk", null, new System.ComponentModel.CancelEventArgs());
                    // Saving over the refused file works, and the file then matches the rows left
                    // in the grid, line for line.
                    Assert.Equal(Column(grid, 1).Select(p => p + ";20"), File.ReadAllLines(list));
                }
            });
        }

        // Each picture of an opened list is tried on its own row: a broken one is marked there
        // alone, and a missing one in a later row stops the reading with the message.
        [Fact]
        public void AnOpenedListMarksABrokenPictureOnItsRowAndRefusesALaterMissingOne()
        {
            string red = Picture("red.png", 8), broken = Path.Combine(dir, "broken.png"), list = Path.Combine(dir, "rows.csv");
            File.WriteAllText(broken, "not a picture");
            WithForm((f, grid) =>
            {
                ((OpenFileDialog)Ui.Get(f, "dialogOpen")).FileName = list;
                File.WriteAllLines(list, new[] { broken + ";20", red + ";20", "~FADE;20" });
                Assert.Empty(Answering(DialogResult.OK, () => Ui.Call(f, "dialogOpen_FileOk", null, new System.ComponentModel.CancelEventArgs())));
                // A broken picture in an opened list is marked on its own row without any message,
                // while the following rows still load.
                Assert.Equal(new[] { "UNREADABLE! - broken.png", "red.png", "Fade" }, Column(grid, 0));
                File.WriteAllLines(list, new[] { red + ";20", Path.Combine(dir, "gone.png") + ";20" });
                List<string> told = Answering(DialogResult.OK, () => Ui.Call(f, "dialogOpen_FileOk", null, new System.ComponentModel.CancelEventArgs()));
                Assert.StartsWith("Can't read file! ", told.Single());
            });
        }

        [Fact]
        public void AFileAddedAloneIsTheOnlySelectedRow()
        {
            string red = Picture("red.png", 8);
            WithForm((f, grid) =>
            {
                // The same file is added twice and no box opens; only the second row, index 1, is
                // selected.
                List<string> told = Answering(DialogResult.OK, () => { Ui.Call(f, "addOneFile", red); Ui.Call(f, "addOneFile", red); });
                Assert.Empty(told);
                Assert.Equal(new[] { 1 }, grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
            });
        }
    }
}
