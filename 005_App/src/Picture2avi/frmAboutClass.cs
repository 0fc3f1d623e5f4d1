/*
 * Builds a small about box in code, with a label, an OK button and the txt146 language text as the
 * title. The window is sized from the label's preferred size once the controls exist, and the
 * button is then pinned to the bottom-right corner.
 */
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Picture2avi
{
    /// <summary>
    /// The about dialog (btnAboutInfo, txt146): the program's name and website.
    /// </summary>
    public class frmAboutClass : KryptonForm
    {
        public frmAboutClass()
        {
            Label lblInfo = new Label { Text = "Picture2avi\n\nhttp://www.videomaker.example", AutoSize = true, Location = new Point(12, 12), ForeColor = Color.SteelBlue };
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Size = new Size(71, 26), ForeColor = Color.SteelBlue };
            Controls.Add(lblInfo);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            Text = Properties.Settings.Default.txt146;
            BackColor = Color.FromArgb(217, 231, 247);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            // For a label of 120×45 this gives a client area of 270×107; the extra 62 in height
            // holds the 26-pixel button and its 12-pixel margins.
            ClientSize = new Size(lblInfo.PreferredWidth + 150, lblInfo.PreferredHeight + 62);
            btnOK.Location = new Point(ClientSize.Width - btnOK.Width - 12, ClientSize.Height - btnOK.Height - 12);
        }
    }
}
