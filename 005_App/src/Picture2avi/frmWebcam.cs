/*
 * A capture dialog built on the Windows avicap32 capture-window API. Load lists the devices, and
 * choosing one in the list creates a child capture window inside the preview panel, connects the
 * driver and starts the preview. "Take picture" grabs one frame and writes it as a bitmap. hCap
 * holds the connected capture window between these handlers and is disconnected before a new
 * device is connected and when the form closes. On success the bitmap's path is left in
 * Settings.webc and the form closes; otherwise webc is left as it was.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Picture2avi
{
    /// <summary>
    /// The webcam dialog: it lists the capture devices, shows the chosen one's preview and saves a
    /// picture into the webcam folder. It leaves the path of the saved picture in Settings.webc.
    /// </summary>
    public class frmWebcam : Form
    {
        /// <summary>
        /// The returned handle is the capture window that receives every WM_CAP message below.
        /// </summary>
        [DllImport("avicap32.dll")]
        private static extern IntPtr capCreateCaptureWindowA(string lpszWindowName, int dwStyle, int x, int y, int nWidth, int nHeight, IntPtr hWndParent, int nID);
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// This overload passes lParam as an ANSI string pointer, which the save message needs for
        /// its file name.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Ansi)]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, string lParam);
        const int WS_CHILD = 0x40000000;
        const int WS_VISIBLE = 0x10000000;
        const int WM_CAP_DRIVER_CONNECT = 0x40A;
        const int WM_CAP_DRIVER_DISCONNECT = 0x40B;
        const int WM_CAP_FILE_SAVEDIBA = 0x419;
        const int WM_CAP_SET_PREVIEW = 0x432;
        const int WM_CAP_SET_PREVIEWRATE = 0x434;
        const int WM_CAP_GRAB_FRAME = 0x43C;

        // the capture window of the connected device
        private IntPtr hCap = IntPtr.Zero;

        private ComboBox cboDevices;
        private Panel panPreview;
        private Button btnShot;
        private Button btnCancel;

        public frmWebcam()
        {
            InitializeComponent();
        }

        private void frmWebcam_Load(object sender, EventArgs e)
        {
            foreach (Device d in DeviceManager.GetAllDevices())
            {
                cboDevices.Items.Add(d.Name);
            }
            // The shot button is enabled only when at least one device was listed, and the change
            // handler also uses it as the "have devices" flag.
            btnShot.Enabled = cboDevices.Items.Count > 0;
            // The placeholder makes sure index 0 exists even when no device is found.
            if (!btnShot.Enabled) cboDevices.Items.Add("No capture device found");
            // Setting the index raises SelectedIndexChanged, so the first device is connected as
            // the form loads.
            cboDevices.SelectedIndex = 0;
        }

        // connects the chosen device and starts its preview
        private void cboDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This stops the placeholder entry from being connected.
            if (!btnShot.Enabled) return;
            // The previous driver is disconnected first, so only one device is connected at a
            // time.
            disconnect();
            hCap = capCreateCaptureWindowA("Webcam", WS_CHILD | WS_VISIBLE, 0, 0, panPreview.Width, panPreview.Height, panPreview.Handle, 0);
            // The device index from DeviceManager goes in wParam, and a return of 0 means the
            // driver could not be connected; in that case no preview is started.
            if (SendMessage(hCap, WM_CAP_DRIVER_CONNECT, DeviceManager.GetDevice(cboDevices.SelectedIndex).Index, 0) == 0)
            {
                MessageBox.Show("The capture device can't be opened!", "Error:");
                return;
            }
            // The preview rate is given in milliseconds per frame, so 66 gives about 15 frames a
            // second.
            SendMessage(hCap, WM_CAP_SET_PREVIEWRATE, 66, 0);
            SendMessage(hCap, WM_CAP_SET_PREVIEW, 1, 0);
        }

        private void disconnect()
        {
            if (hCap != IntPtr.Zero)
            {
                SendMessage(hCap, WM_CAP_DRIVER_DISCONNECT, 0, 0);
                hCap = IntPtr.Zero;
            }
        }

        // takes the picture, saves it like the screenshots are named, and hands its path on
        private void btnShot_Click(object sender, EventArgs e)
        {
            // The name is day_month_year, then hours, minutes, seconds and milliseconds, with no
            // zero padding, so five minutes appears as "5m".
            string file = Properties.Settings.Default.PfadWebcam + "\\" + DateTime.Now.Day + "_" + DateTime.Now.Month + "_" + DateTime.Now.Year + " " + DateTime.Now.Hour + "h " + DateTime.Now.Minute + "m " + DateTime.Now.Second + "s " + DateTime.Now.Millisecond + "ms Webcam.bmp";
            // The folder is created before the save; if it already exists, this does nothing.
            Directory.CreateDirectory(Properties.Settings.Default.PfadWebcam);
            // Because of the short-circuit, no save is tried if the grab fails. Either failure
            // shows the same message and keeps the form open with webc unchanged.
            if (SendMessage(hCap, WM_CAP_GRAB_FRAME, 0, 0) == 0 || SendMessage(hCap, WM_CAP_FILE_SAVEDIBA, 0, file) == 0)
            {
                MessageBox.Show("File write error, please check file write path!", "Error:");
                return;
            }
            // The path is stored only after both the grab and the save have succeeded.
            Properties.Settings.Default.webc = file;
            Close();
        }

        private void frmWebcam_FormClosing(object sender, FormClosingEventArgs e)
        {
            // FormClosing runs for Cancel, for the close box and for the Close after a shot, so
            // the driver is released in every case.
            disconnect();
        }

        /// <summary>
        /// layout of the form
        /// </summary>
        private void InitializeComponent()
        {
            this.cboDevices = new ComboBox();
            this.panPreview = new Panel();
            this.btnShot = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.cboDevices.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDevices.Location = new Point(12, 12);
            this.cboDevices.Size = new Size(320, 21);
            this.cboDevices.SelectedIndexChanged += new EventHandler(this.cboDevices_SelectedIndexChanged);
            this.panPreview.BackColor = Color.Black;
            this.panPreview.Location = new Point(12, 42);
            this.panPreview.Size = new Size(320, 240);
            this.btnShot.Location = new Point(146, 292);
            this.btnShot.Size = new Size(100, 23);
            this.btnShot.Text = "Take picture";
            this.btnShot.Click += new EventHandler(this.btnShot_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(256, 292);
            this.btnCancel.Size = new Size(76, 23);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnShot;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(344, 327);
            this.Controls.Add(this.cboDevices);
            this.Controls.Add(this.panPreview);
            this.Controls.Add(this.btnShot);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Webcam";
            this.FormClosing += new FormClosingEventHandler(this.frmWebcam_FormClosing);
            this.Load += new EventHandler(this.frmWebcam_Load);
            this.ResumeLayout(false);
        }
    }
}
