/*
 * A three-button purchase prompt whose message depends on trialMode, which the caller sets after
 * construction and before showing the form. "Buy now" passes on to BUYclass.BuyNow, and "Enter
 * license key" opens frmProEnter modally. Neither button closes this form, so the user still
 * leaves through "Later" or the close box. A key entered there is only stored, which is why the
 * message says it counts at the next start.
 */
using System;
using System.Windows.Forms;

namespace Picture2avi
{
    /// <summary>
    /// The purchase dialog shown for the pro effects and, in trial mode, at start: buy (BUYclass)
    /// or register a key (frmProEnter, checked at the next start).
    /// </summary>
    public class frmRegister : Form
    {
        /// <summary>
        /// This is read once, when the form loads, so changing it after the form is shown does not
        /// update the text.
        /// </summary>
        public bool trialMode;
        private Label lblInfo = new Label();
        private Button btnBuy = new Button();
        private Button btnRegister = new Button();
        private Button btnLater = new Button();

        public frmRegister()
        {
            Text = "Picture2avi Pro";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(400, 106);
            lblInfo.SetBounds(12, 12, 376, 50);
            btnBuy.SetBounds(12, 70, 120, 25);
            btnBuy.Text = "Buy now";
            btnBuy.Click += new EventHandler(btnBuy_Click);
            btnRegister.SetBounds(140, 70, 120, 25);
            btnRegister.Text = "Enter license key";
            btnRegister.Click += new EventHandler(btnRegister_Click);
            btnLater.SetBounds(268, 70, 120, 25);
            btnLater.Text = "Later";
            btnLater.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblInfo, btnBuy, btnRegister, btnLater });
            CancelButton = btnLater;
            // The message is built in Load rather than in the constructor, so that it picks up the
            // trialMode set between construction and showing.
            Load += new EventHandler(frmRegister_Load);
        }

        private void frmRegister_Load(object sender, EventArgs e)
        {
            // With trialMode set, the label reads "You are using the trial version of
            // Picture2avi.", then a line break and the shared sentence about buying and entering a
            // key.
            lblInfo.Text = (trialMode ? "You are using the trial version of Picture2avi." : "This effect is part of Picture2avi Pro.")
                + "\nBuy a license to get all effects. A license key you enter is checked at the next start of Picture2avi.";
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            new BUYclass().BuyNow();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // The key dialog opens on top of this one, which becomes usable again when the key
            // dialog closes.
            new frmProEnter().ShowDialog();
        }
    }
}
