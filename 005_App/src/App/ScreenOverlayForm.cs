/*
 * Shows a borderless, maximized, top-most form whose background colour is also its transparency
 * key, and draws a rectangle outline on it. Callers set a corner with SetStartPoint and then call
 * UpdateEndPoint while the other corner moves. Each update clears the surface, draws the four
 * sides, and stores the size as positive breite and höhe values. The reverse flags record a drag
 * to the left or upward. GetWidth and GetHeight read the size back, and ResetState zeroes it along
 * with the other state.
 */
namespace App
{
    public class ScreenOverlayForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// -20 is the Win32 index of the extended window style in GetWindowLong and SetWindowLong.
        /// </summary>
        private const int GWL_EXSTYLE = (-20);
        private const int WS_EX_TOOLWINDOW = 0x00000080;
        private const int WS_EX_APPWINDOW = 0x00040000;

        private const int WS_EX_CONTEXTHELP = 0x00000400;

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        public static extern int GetWindowLong(System.IntPtr hWnd, int index);
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern int SetWindowLong(System.IntPtr hWnd, int index, int newValue);
        public void ResetState()
        {
            gotSomethingToCapture = false;
            captureState = 0;
            closeOverlay = false;


            old_mx = 0;
            old_my = 0;
            breiteReverse = false;
            breite = 0;
            höheReverse = false;
            höhe = 0;
            startX = 0;
            startY = 0;
            endX = 0;
            endY = 0;
        }
        public System.Drawing.Point startPoint = new System.Drawing.Point();
        public System.Drawing.Point endPoint = new System.Drawing.Point();
        private System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Blue);
        private p2aStarter.AuswahlBoxClass ABox = new p2aStarter.AuswahlBoxClass();
        public ScreenOverlayForm()
        {
            this.InitializeComponent();
            // Reading Handle creates the window if needed. OR-ing keeps the existing extended
            // styles, and the tool-window style keeps the form off the taskbar.
            int style = GetWindowLong(this.Handle, GWL_EXSTYLE);
            SetWindowLong(this.Handle, GWL_EXSTYLE, style | WS_EX_TOOLWINDOW);
        }
        private void OnCloseRequested(object sender, System.EventArgs e)
        {
            this.Close();
        }
        public bool SetStartPoint(int x, int y)
        {

            this.startX = x;

            this.startY = y;

            return true;
        }
        public bool UpdateEndPoint(int x, int y)
        {
            // endX and endY hold distances, never negative. With startX 100 and x 40, endX is -(40
            // - 100) = 60.
            if (this.startX < x)
            {
                this.endX = x - this.startX;
            }
            else
            {
                this.endX = -(x - this.startX);
            }
            if (this.startY < y)
            {
                this.endY = y - this.startY;
            }
            else
            {
                this.endY = -(y - this.startY);
            }
            this.pen.Color = System.Drawing.Color.Blue;

            this.DrawSelection(x, y);
            this.old_mx = x;
            this.old_my = y;

            return true;
        }
        private void DrawSelection(int x, int y)
        {
            // A new Graphics is created on every call and disposed at the end.
            this.graphics = this.CreateGraphics();
            this.startPoint.X = this.startX;
            this.startPoint.Y = this.startY;
            this.endPoint.X = this.startX;
            this.endPoint.Y = y;

            // Fuchsia matches TransparencyKey, so clearing erases the previous outline and leaves
            // the surface see-through.
            this.graphics.Clear(System.Drawing.Color.Fuchsia);

            // The sides drawn are start to (startX, y), start to (x, startY), and then (x, y) to
            // each of those two points.
            this.graphics.DrawLine(this.pen, this.startPoint, this.endPoint);
            this.endPoint.X = x;
            this.endPoint.Y = this.startY;
            this.graphics.DrawLine(this.pen, this.startPoint, this.endPoint);
            this.startPoint.X = x;
            this.startPoint.Y = y;
            // Ten label strings alternate with ten coordinate differences. They are joined into
            // one console line for each update.
            object[] values = new object[20];
            values[0] = StringCodec.DecodeString("cĻ");
            values[1] = x - y;
            values[2] = StringCodec.DecodeString("$ģɠ̻");
            values[3] = y - x;
            values[4] = StringCodec.DecodeString("$ģɡ̻");
            values[5] = x - this.startX;
            values[6] = StringCodec.DecodeString("$ģɦ̻");
            values[7] = x - this.startY;
            values[8] = StringCodec.DecodeString("$ģɧ̻");
            values[9] = this.startX - x;
            values[10] = StringCodec.DecodeString("$ģɤ̻");
            values[11] = this.startX - x;
            values[12] = StringCodec.DecodeString("$ģɥ̻");
            values[13] = this.startX - y;
            values[14] = StringCodec.DecodeString("$ģɪ̻");
            values[15] = this.startY - y;
            values[16] = StringCodec.DecodeString("$ģɫ̻");
            values[17] = y - this.startX;
            values[18] = StringCodec.DecodeString("$ģɨ̻");
            values[19] = y - this.startY;
            System.Console.WriteLine(string.Concat(values));


            // With startX 300 and x 120, breite becomes -180, then 180, and breiteReverse is set.
            this.breite = x - this.startX;
            if (this.breite < 0)
            {
                this.breite = this.breite * -1;
                this.breiteReverse = true;
            }
            else
            {
                this.breiteReverse = false;
            }
            this.höhe = y - this.startY;
            if (this.höhe < 0)
            {
                this.höhe = this.höhe * -1;
                this.höheReverse = true;
            }
            else
            {
                this.höheReverse = false;
            }

            this.graphics.DrawLine(this.pen, this.startPoint, this.endPoint);
            this.endPoint.X = this.startX;
            this.endPoint.Y = y;
            this.graphics.DrawLine(this.pen, this.startPoint, this.endPoint);
            this.graphics.Dispose();
        }
        private void ScreenOverlayForm_Load(object sender, System.EventArgs e)
        {
        }
        private void HandleActivate(object sender, System.EventArgs e)
        {
        }
        public int GetHeight()
        {
            return höhe;
        }
        public int GetWidth()
        {
            return breite;
        }

        private void ScreenOverlayForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Forces a garbage collection after the form closes.
            System.GC.Collect();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Opacity 0 and Enabled false leave the form invisible and closed to input until a caller
        /// changes them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScreenOverlayForm));
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Fuchsia;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;

            this.ClientSize = new System.Drawing.Size(739, 383);
            this.ControlBox = false;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Enabled = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = (System.Drawing.Icon)resources.GetObject(StringCodec.DecodeString(""));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringCodec.DecodeString("");

            this.Opacity = 0;



            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringCodec.DecodeString("");
            this.TopMost = true;

            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ScreenOverlayForm_FormClosed);
            this.Load += new System.EventHandler(this.ScreenOverlayForm_Load);
            this.ResumeLayout(false);
        }
        public int startX = 0;
        public int startY = 0;
        public int endX = 0;
        public int endY = 0;
        /// <summary>
        /// After DrawSelection, höhe and breite are non-negative. Direction is kept in the reverse
        /// flags.
        /// </summary>
        private int höhe = 0;
        public bool höheReverse = false;
        private int breite = 0;
        public bool breiteReverse = false;
        private int old_mx = 0;
        private int old_my = 0;



        /// <summary>
        /// Reassigned on every DrawSelection and disposed at the end, so between calls this holds a
        /// disposed object.
        /// </summary>
        public System.Drawing.Graphics graphics;

        public bool closeOverlay = false;
        private byte captureState = 0;
        public bool gotSomethingToCapture = false;
        private System.ComponentModel.IContainer components = null;
    }
}
