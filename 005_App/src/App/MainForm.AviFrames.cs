/*
 * Choosing a file in the single AVI open dialog records its path in the menu timer's Tag, sets the
 * menu choice and starts the timer. The tick then does the work outside the dialog's callback. It
 * opens the split or join dialog on the stored path, passes the resulting output file names to the
 * grid, and then either reports that there is no output or deletes each output file. Dispose
 * releases the form's components before the base form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace App
{
    public partial class MainForm : KryptonForm
    {

        #region Private Functions

        private void OnSingleAviFileOk(object sender, CancelEventArgs e)
        {
            timerMenu.Enabled = true;
            // The choice must be set before the timer fires, because the tick handler picks its
            // case from it.
            CurrentMenu = MenuChoice.SINGLEAVI;
            timerMenu.Tag = openFileDialogSingleAVI.FileName;
        }

        private void OnTimerMenuTick(object sender, EventArgs e)
        {
            // Turning the timer off first makes each start run the work once, even though timer
            // ticks keep arriving during the modal dialog below.
            timerMenu.Enabled = false;
            switch (CurrentMenu)
            {
                case MenuChoice.SINGLEAVI:
                    {
                        string SourcePath = timerMenu.Tag.ToString();
                        // Lets pending window messages, such as repaints left by the closed file
                        // dialog, run before the modal dialog takes over.
                        Application.DoEvents();
                        AviSplitDialog Extractor = new AviSplitDialog();
                        Extractor.Filename = SourcePath;
                        Extractor.ShowDialog();
                        AddFilesToGrid(Extractor.OutPutFileName, new string[] { StringCodec.DecodeString("") }, -1);
                        // An empty output array gets a message, and only a non-empty one reaches
                        // the delete loop.
                        if (Extractor.OutPutFileName.Length == 0)
                        {
                            MessageBox.Show(Strings.getString("RESULTS:NOOUTPUT"));
                        }
                        else
                        {
                            foreach (string file in Extractor.OutPutFileName)
                            {
                                // A failed delete is ignored, so the remaining files are still
                                // tried.
                                try
                                {
                                    System.IO.File.Delete(file);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        Extractor.Dispose();
                        break;
                    }
                case MenuChoice.JOINAVI:
                    {
                        string SourcePath = timerMenu.Tag.ToString();
                        Application.DoEvents();
                        AviJoinDialog Joiner = new AviJoinDialog();
                        Joiner.Filename = SourcePath;
                        Joiner.ShowDialog();
                        AddFilesToGrid(Joiner.OutPutFileName, new string[] { StringCodec.DecodeString("") }, -1);
                        if (Joiner.OutPutFileName.Length == 0)
                        {
                            MessageBox.Show(StringCodec.DecodeString(""));
                        }
                        else
                        {
                            foreach (string file in Joiner.OutPutFileName)
                            {
                                try
                                {
                                    System.IO.File.Delete(file);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        break;
                    }
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
