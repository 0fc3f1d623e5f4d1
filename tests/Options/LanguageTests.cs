/*
 * Checks the translation feature on the shared UI thread in three ways: through the main form's
 * translate dialog, by calling the language class directly, and through the dialog's send button
 * with outside programs redirected by StandIns.Run. Results are stored in locals and asserted only
 * after the UI work returns. All three tests delete the custom_lang folder under the startup path
 * in a finally block, so no saved language file carries over to the next test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using Picture2avi;
using Xunit;

namespace Tests.Options
{
    public class LanguageTests
    {
        /// <summary>
        /// All three tests write translation files here and delete the folder recursively
        /// afterwards.
        /// </summary>
        private static readonly string CustomLang = Path.Combine(Application.StartupPath, "custom_lang");

        // Translate: French picked, the Community tab's text (txt4, row 4) edited, saved and closed;
        // the main window then shows it, and the EN button brings the English back.
        [Fact]
        public void SavedTranslationIsShownAndEnglishComesBack()
        {
            string tab = null, english = null, saved = null;
            try
            {
                Ui.Run(() =>
                {
                    frmTClip main = new frmTClip();
                    // The closer has to exist before btnTranslate_Click, because that handler
                    // blocks in the dialog's modal loop and only the timer's ticks run inside it.
                    // On the tick it picks index 1 (French), writes into grid cell column 2, row
                    // index 3, and clicks save-and-close.
                    System.Windows.Forms.Timer closer = StandIns.Closer(new List<Form>(), f =>
                    {
                        ((ComboBox)Ui.Get(f, "cmbLang")).SelectedIndex = 1;
                        ((DataGridView)Ui.Get(f, "tGrid"))[2, 3].Value = "Communaute";
                        ((Button)Ui.Get(f, "btnSaveClose")).PerformClick();
                    });
                    Ui.Call(main, "btnTranslate_Click", null, EventArgs.Empty);
                    // Disposing the timer stops it from acting on dialogs that later tests open on
                    // the same thread.
                    closer.Dispose();
                    tab = ((KryptonRibbonTab)Ui.Get(main, "tabCommunity")).Text;
                    Ui.Call(main, "btnEnglish_Click_1", null, EventArgs.Empty);
                    english = ((KryptonRibbonTab)Ui.Get(main, "tabCommunity")).Text;
                    main.Dispose();
                });
                // Index 3 is the file's fourth line, the same row edited in the grid, so the saved
                // file holds one text per line in grid row order.
                saved = File.ReadAllLines(Path.Combine(CustomLang, "custom_lang_fr.txt"))[3];
            }
            finally { Directory.Delete(CustomLang, true); }
            Assert.Equal("Communaute", saved);
            Assert.Equal("Communaute", tab);
            Assert.Equal("Community", english);
        }

        // A language without a file keeps the English texts; "#N#" in a file is a line break.
        [Fact]
        public void LanguageWithoutFileKeepsEnglishAndFileLinesBreakAtN()
        {
            langClass lang = new langClass();
            try
            {
                Assert.Equal("Options:", lang.getLangText(25, "it", true));
                Assert.Equal("", lang.getLangText(1, "it", true));
                // 24 newlines put the Italian text on the 25th line, so text number n is line n
                // counted from 1. The last argument of getLangText chooses whether #N# is turned
                // into a newline: true gives the two lines, false gives the raw text.
                lang.savecustom(new string('\n', 24) + "Opzioni:#N#tutte\n", "it");
                Assert.Equal("Opzioni:\ntutte", lang.getLangText(25, "it", true));
                Assert.Equal("Opzioni:#N#tutte", lang.getLangText(25, "it", false));
            }
            finally { Directory.Delete(CustomLang, true); }
        }

        // Send me!: the texts go as a mail to the translators' address through the mail program.
        [Fact]
        public void SentTranslationGoesToTheMailProgram()
        {
            string log;
            try
            {
                // StandIns.Run puts the programs folder first on PATH and polls the log for up to
                // 20 seconds until it contains the given window title. The closer clicks the send
                // button inside the modal dialog's loop.
                log = StandIns.Run(() => Ui.Run(() =>
                {
                    frmTranslate form = new frmTranslate();
                    System.Windows.Forms.Timer closer = StandIns.Closer(new List<Form>(), f => ((Button)Ui.Get(f, "btnSendMe")).PerformClick());
                    form.ShowDialog();
                    closer.Dispose();
                    form.Dispose();
                }), "Translate Picture2avi");
            }
            finally { Directory.Delete(CustomLang, true); }
            Assert.Contains("xdg-email to: contact@translations.example", log);
            Assert.Contains("subject: Translation Picture2avi (en)", log);
            // The body is checked as a header, blank lines, then the English texts one per line.
            Assert.Contains("Translation file data:\n\n\n&Webcam\nCommunity\n", log);
        }
    }
}
