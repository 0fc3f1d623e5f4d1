/*
 * A plain licence key prompt: OK writes whatever is in the text box to license.key in the start
 * folder and closes, with no check and even when the box is empty, while Cancel closes without
 * writing anything. checkKey has nothing to do with the dialog's controls; it only passes a key on
 * to lKeyClass.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Picture2avi
{
    /// <summary>
    /// The licence key dialog. A key typed in is kept in license.key beside the program, which
    /// frmTClip_Load reads and checks with checkKey, the program's own key check (lKeyClass).
    /// </summary>
    public class frmProEnter : Form
    {
        private Label lblKey = new Label();
        private TextBox txtKey = new TextBox();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public frmProEnter()
        {
            Text = "Picture2avi Pro";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(360, 110);
            lblKey.SetBounds(12, 12, 336, 20);
            lblKey.Text = "Please enter your license key:";
            txtKey.SetBounds(12, 36, 336, 20);
            btnOK.SetBounds(192, 72, 75, 25);
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.SetBounds(273, 72, 75, 25);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblKey, txtKey, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An existing key file is overwritten. If the file can't be written, the exception
            // stops the handler before Close, so the dialog stays open.
            File.WriteAllText(Application.StartupPath + @"\license.key", txtKey.Text);
            Close();
        }

        public bool checkKey(string key)
        {
            // A new lKeyClass is made on every call, so nothing is carried over from one check to
            // the next.
            return new lKeyClass().checkLKey(key);
        }
    }
}
