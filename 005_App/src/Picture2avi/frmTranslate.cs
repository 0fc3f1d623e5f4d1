/*
 * A form for editing translations of the program's texts. Each grid row stands for text id n (row
 * n-1): a hidden "none" column, the English reference text, and the text in the chosen language.
 * Choosing a language loads its texts with setLang, after first offering to save edits to the
 * previously loaded language. Save and close and Send me both join the third column into lines and
 * hand them to langClass.savecustom under the two-letter code. doneSomething tracks whether any
 * cell edit began since the last load.
 */
using System;
using System.Windows.Forms;

namespace Picture2avi
{
    public partial class frmTranslate : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        private string sellang = "";

        public frmTranslate()
        {
            InitializeComponent();
        }

        private void setLang(string language)
        {

            // Row i-1 holds text id i, and column index 2 is colOther. The rows must already
            // exist, so this needs the rows added in Load.
            for (int i = 1; i <= lang.maxtxt; i++)
                tGrid[2, i - 1].Value = lang.getLangText(i, language, false);

            sellang = language;
        }

        private void frmTranslate_Load(object sender, EventArgs e)
        {
           
            lblInfo2.Text = "You can help with translating Picture2avi into different languages." + "\n" +
                "You don't have to translate the whole program, small corrections" + "\n" +
                "and additions are also appreciated. (#N# = new line)";

            // Fills the hidden colEnglish with "none" and colReference with the English text;
            // colOther stays empty until setLang runs.
            for (int i = 1; i <= lang.maxtxt; i++)
                tGrid.Rows.Add("none", lang.getLangText(i, "en", false));	
     
            // Setting SelectedIndex raises SelectedIndexChanged, which loads that language. The
            // loop then selects the item whose first two letters, lowercased, equal the saved
            // Lang: "DE - German" gives "de". If nothing matches, the first item stays selected.
            cmbLang.SelectedIndex = 0;

            for (int i = 0; i < cmbLang.Items.Count; i++)
            {
                if (cmbLang.Items[i].ToString().ToLower().Substring(0, 2) ==
                   Properties.Settings.Default.Lang)
                {
                    cmbLang.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// This is a field initializer, so it runs before the constructor body, and lang exists by
        /// the time Load uses it.
        /// </summary>
        langClass lang = new langClass();

        private void panel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cmbLang_SelectedIndexChanged(object sender, EventArgs e)
        {
            // By now the combo already shows the new item, so the save uses sellang, which is
            // still the language loaded before. setLang then switches sellang.
            if (doneSomething)
            {
                DialogResult dR = MessageBox.Show("Save changes?", "You have changed something:", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if (dR == System.Windows.Forms.DialogResult.Yes)
                {
                    string data="";
                    for (int i = 0; i < tGrid.RowCount; i++)
                    {
                        // One line per row, so line n of the saved data is text id n.
                        data += tGrid[2, i].Value.ToString() + Environment.NewLine;
                    }

                    
                    lang.savecustom(data, sellang.ToLower());
                }
            }

            setLang(cmbLang.Items[cmbLang.SelectedIndex].ToString().Substring(0, 2).ToLower());
            // Cleared after loading, so the loaded values are not counted as edits.
            doneSomething = false;
        }

        private void lblInfo2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnSaveClose_Click(object sender, EventArgs e)
        {
            save();
            // The two-letter code of the chosen item becomes the saved Lang, which Load uses to
            // preselect the language next time.
            Properties.Settings.Default.Lang = cmbLang.Items[cmbLang.SelectedIndex].ToString().Substring(0, 2).ToLower();
            Properties.Settings.Default.Save();
        }

        private void btnSendMe_Click(object sender, EventArgs e)
        {            
            // This local lang hides the langClass field, which is why the field is reached below
            // as this.lang.
            string lang = cmbLang.Items[cmbLang.SelectedIndex].ToString().Substring(0, 2).ToLower();


            string data = "";
            for (int i = 0; i < tGrid.RowCount; i++)
            {
                data += tGrid[2, i].Value.ToString() + Environment.NewLine;
            }
            // The same data is saved first, and the mail body names the file
            // custom_lang\custom_lang_<code>.txt under the startup folder.
            this.lang.savecustom(data, lang);

            string Subject = "Translation Picture2avi" + " (" + lang + ")";

            MapiMailMessage oMessage = new MapiMailMessage(Subject, "Translation of Picture2avi into language:" + lang +
                                                                                               "\n\nFile location:"+Application.StartupPath+"\\custom_lang\\custom_lang_"+lang+".txt" +
                                                                                               "\n\nAuthor of translation:[Your Name]"+
                                                                                               "\nDo you wish to be included in the Picture2avi credits, if your translation is used in Picture2avi?:" +
                        "\n\nI permit the authors of Picture2avi to include my translation or parts of it into Picture2avi." +
                        "\n\n------------------------------------------------------"+
                        "\nPlease send this email to contact@translations.example"+
                        "\n------------------------------------------------------"+
                        "\n\n\n"+
                        "Translation file data:\n"+
                        data);

            // Add a recipient
            oMessage.Recipients.Add("contact@translations.example");
            oMessage.ShowDialog();
        }

        private void save() 
        {
            string data = "";
            for (int i = 0; i < tGrid.RowCount; i++)
            {
                data += tGrid[2, i].Value.ToString() + Environment.NewLine;
            }


            lang.savecustom(data,cmbLang.Items[cmbLang.SelectedIndex].ToString().Substring(0, 2).ToLower());
        }

        private void tGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Starting an edit is enough to count as a change, even if the value ends up the same.
            doneSomething = true;
        }

        bool doneSomething = false;

        private void cmbLang_SelectionChangeCommitted(object sender, EventArgs e)
        {
            
        }

        private void panel_Resize(object sender, EventArgs e)
        {
           
        }

        private void frmTranslate_Resize(object sender, EventArgs e)
        {
            // For a 730×450 form: the panel is 330 high and the grid 280, with buttons 355 from
            // the top. Cancel is at left 615 (730-85-30), Save and close at 470 (615-130-15), and
            // Send me at 370 (470-85-15).
            panel.Width = this.Width;
            panel.Height = this.Height - 120;
            tGrid.Width=this.Width-39;
            tGrid.Height = panel.Height - 50;

            

            lblInfo2.Top = panel.Height+13;
            btnCancel.Top = panel.Height + 25;
            btnSaveClose.Top = panel.Height + 25;
            btnSendMe.Top = panel.Height + 25;

            btnCancel.Left= (this.Width) - btnCancel.Width-30;
            btnSaveClose.Left= (btnCancel.Left) - btnSaveClose.Width - 15;
            btnSendMe.Left = (btnSaveClose.Left) - btnSendMe.Width - 15;
        }
    }   
}
