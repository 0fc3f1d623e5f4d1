/*
 * A help box built the same way as the about box, with txt98 as the label text and txt141 as the
 * title, both taken from the language settings when the form is constructed. The window size
 * follows the length of the text.
 */
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Picture2avi
{
    /// <summary>
    /// The help on adding several files at once (btnHowToAddFiles, txt141): the add button's help
    /// text, txt98.
    /// </summary>
    public class frmSeveralClass : KryptonForm
    {
        public frmSeveralClass()
        {
            Label lblInfo = new Label { Text = Properties.Settings.Default.txt98, AutoSize = true, Location = new Point(12, 12), ForeColor = Color.SteelBlue };
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Size = new Size(71, 26), ForeColor = Color.SteelBlue };
            Controls.Add(lblInfo);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            Text = Properties.Settings.Default.txt141;
            BackColor = Color.FromArgb(217, 231, 247);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            // The extra 24 in width gives 12-pixel margins on both sides of the label. The extra
            // 62 in height holds the margins and the 26-pixel button below the text, which is then
            // placed in the bottom-right corner.
            ClientSize = new Size(lblInfo.PreferredWidth + 24, lblInfo.PreferredHeight + 62);
            btnOK.Location = new Point(ClientSize.Width - btnOK.Width - 12, ClientSize.Height - btnOK.Height - 12);
        }
    }
}
