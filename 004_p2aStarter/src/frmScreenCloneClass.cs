using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace p2aStarter
{
    /// <summary>
    /// Near-invisible, maximized topmost form that catches all mouse input so the user can drag a
    /// selection while frmBox draws the visible rectangle. Each session lasts from aufrufen until a
    /// mouse-up or until another window becomes active, and hideAll ends it either way.
    /// </summary>
    public class frmScreenCloneClass : Form
    {

        [DllImport("user32.dll")]
        public static extern IntPtr GetActiveWindow();
        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr window, int index);
        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr window, int index, int value);
        const int GWL_EXSTYLE = -20;         // Get/Set the Extended Window Style
        const int WS_EX_TOOLWINDOW = 0x80;   // Window which is meant to be used as a floating toolbar palette window
        const int WS_EX_APPWINDOW = 0x40000; // Window which is forced to appear on the taskbar
        const int WS_EX_CONTEXTHELP = 0x400; // Window with a context sensitive sign - when pressed the cursor becomes a "?"

        // true while end calling
        private bool stoped = false;
        // all keys and mouse blocked
        public bool allKeysBlocked = false;
        // 0 = save; 1 = write capture.tmp for Picture2avi; 2 = print

        public int whatToDoWithBox = 0;
        // handle of this form = container for fbox
        private IntPtr ownWindow;
        // is cursor down?
        private bool moving = false;
        //coordinates of mousedown
        private int start_x = 0;
        private int start_y = 0;

        // designer components
        private IContainer components = null;
        /// <summary>
        /// Polls whether this form is still the active window. It runs only between aufrufen and
        /// hideAll.
        /// </summary>
        private Timer timFcheck;

        /// <summary>
        /// reset field-vars before calling out
        /// </summary>
        public void reset() { start_x = 0; start_y = 0; moving = false; whatToDoWithBox = 0; allKeysBlocked = false; stoped = false; }
                
        // the selection box
        public frmBoxClass frmBox = new frmBoxClass();


        /// <summary>
        /// constructor and removing of toolboxbutton (Go Fullscreen !)
        /// </summary>
        public frmScreenCloneClass()
        {
            //form
            InitializeComponent();
            //get always the same style variables

            int style = GetWindowLong(Handle, GWL_EXSTYLE);
            // add WS_EX_TOOLWINDOW
            SetWindowLong(Handle, GWL_EXSTYLE, style | WS_EX_TOOLWINDOW);
        }

        // the first call must be hidden
        private void frmScreenCloneClass_Load(object sender, EventArgs e){this.Hide();aufrufen();}
        
        /// <summary>
        /// the normal view for opening
        /// </summary>
        public void aufrufen()
        {
            // -----------------------------------------------------------
            if (!Properties.Settings.Default.InfoShow)
            {
                // Shown only on the first run, because the flag is saved once the dialog has
                // closed.
                frmInfo finfo = new frmInfo();
                finfo.ShowDialog();


                Properties.Settings.Default.InfoShow = true;
                Properties.Settings.Default.Save();
            }
           

            // -----------------------------------------------------------
            allKeysBlocked = true;
            // bugfix
            frmBox.breiteReverse = false; frmBox.höheReverse = false;
            // Clears the last selection so that a new session never captures old coordinates.
            frmBox.rx = 0; frmBox.rx2 = 0; frmBox.ry = 0; frmBox.ry2 = 0; start_x = 0; start_y = 0;
            frmBox.gotSomethingToCapture = false;
            moving = false;
            
            frmBox.Show();
           
            base.Show();
            frmBox.Opacity = 0.6; // 0.25;// 0.35;
            // Read after base.Show so that ownWindow is this form. The watchdog ends the session as soon
            // as the active window differs from it.
            ownWindow = GetActiveWindow();
            timFcheck.Enabled = true;


            // -----------------------------------------------------------
        }

        /// <summary>
        /// finish everything and prepare for restart on a other occasion
        /// </summary>
        private void hideAll()
        {
            // Stops the timer and sets stoped before any dialog opens, so a tick or mouse-up
            // handled during ShowDialog cannot run hideAll again.
            timFcheck.Enabled = false;
            
            stoped = true;
            
            // Set only on mouse-up with a box larger than 2 by 2 pixels.
            if (frmBox.gotSomethingToCapture == true) //no useless picture
            {
                Grabber Snap = new Grabber();

                int x = 0;
                int y = 0;

                // When dragged left or up, the box extends back from the start point, so the
                // corner is the start minus the box size. For example, start_x 500 and width 200
                // dragged left give x = 300.
                if (frmBox.breiteReverse == false)
                {
                    x = this.start_x; // frmBox.rx;
                }
                else
                {
                    x = this.start_x - frmBox.get_WidthOfBox(); // frmBox.rx2;
                }

                if (frmBox.höheReverse == false)
                {
                    y = this.start_y; // frmBox.ry;
                }
                else
                {
                    y = this.start_y - frmBox.get_HeightOfBox(); // frmBox.ry2;
                }
                                               
                // ------

                // ------ verschiedene starten
                switch (whatToDoWithBox)
                {
                    case 0: // save
                        // the view -----------------------
                        frmFileBoxClass Box = new frmFileBoxClass();

                        // Drops the top row and left column of the box. For example, a 200 by 100
                        // box at 300,50 is captured as 199 by 99 pixels from 301,51. Widths stay
                        // at least 2, since the box had to exceed 2.
                        Box.AssignPBOX(Snap.Bildausschnitt(frmBox.get_WidthOfBox() - 1, frmBox.get_HeightOfBox() - 1, x + 1, y + 1));

                        // The capture is already taken, so both forms can be hidden without
                        // showing up in it, and they then do not stay over the dialog.
                        Visible = false;
                        frmBox.Visible = false;

                        Box.ShowDialog();
                        Box.Dispose();
                        break;
                    case 1:
                        //Needle -------
                        Image bitmapNeedle = Snap.Bildausschnitt(frmBox.get_WidthOfBox() - 1, frmBox.get_HeightOfBox() - 1, x + 1, y + 1);
                        // -------------------------
                        string path = Path.Combine(Application.StartupPath, "capture.tmp");
                        // Written next to the executable. frmStarter uses this mode for
                        // /CAPTUREPART.
                        bitmapNeedle.Save(path, System.Drawing.Imaging.ImageFormat.Png);
                        bitmapNeedle.Dispose();
                        break; // = 1
                    case 2:
                        // Print -------
                        Image bitmapPrint = Snap.Bildausschnitt(frmBox.get_WidthOfBox() - 1, frmBox.get_HeightOfBox() - 1, x + 1, y + 1);
                        Visible = false;
                        frmBox.Visible = false;
                        PrintDocument printDocument = new PrintDocument();
                        printDocument.PrintPage += (sender, e) => e.Graphics.DrawImage(bitmapPrint, e.MarginBounds.Location);
                        PrintDialog printDialog = new PrintDialog();
                        printDialog.Document = printDocument;
                        if (printDialog.ShowDialog() == DialogResult.OK) printDocument.Print();
                        bitmapPrint.Dispose();
                        break; // = 2;
                }// end switch
                // -------------------------
            }// end if
            // an old bug ? ------------------- green frame left opened when double-clicked
            frmBox.Opacity = 0;
            frmBox.Visible = false;
            // -------------------------
            allKeysBlocked = false; // FROM HERE !!!
            // Closing a form shown with ShowDialog ends that call, which hands control back to
            // frmStarter (a form only hidden there stays modal under Mono, and its owner cannot close).
            Close();
            timFcheck.Enabled = false;
           
        }// end function

        // Watchdog of active window
        private void timFcheck_Tick(object sender, EventArgs e)
        {
            // if active, than do nothing
            if (stoped == false)
            {
                // Deactivation never captures anything, because gotSomethingToCapture is reset in
                // aufrufen and set only on mouse-up.
                if (GetActiveWindow() != ownWindow)
                {
                    allKeysBlocked = false;
                    hideAll();
                }
            }
        }// end eventhandler

       

        private void frmScreenCloneClass_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void frmScreenCloneClass_MouseClick_1(object sender, MouseEventArgs e)
        {
            
        }

        // move box end
        private void frmScreenCloneClass_MouseMove(object sender, MouseEventArgs e)
        {
            // moving is set only by mouse-down, so hovering never resizes the box.
            if (moving)
            {
                frmBox.AuswahlBoxEndeSetzen(e.X, e.Y);
            }
        }

        // mouse up
        private void frmScreenCloneClass_MouseUp(object sender, MouseEventArgs e)
        {
            // no mousemove and stoped?
            if (stoped == false)
            {
                // end moving
                if (moving == true)
                {
                    // A box of 2 pixels or less in either direction is dropped, so a plain click
                    // ends the session with nothing saved.
                    moving = false;
                    // darf nicht zu klein sein => wegen size changed problemen
                    if (frmBox.get_HeightOfBox() > 2 && frmBox.get_WidthOfBox() > 2)
                    {
                        // do the capture -----------------------
                        frmBox.gotSomethingToCapture = true;
                    }

                }// end moving = true
                // Runs on every mouse-up in a live session, including a click without a drag.
                hideAll();
                // -------------------------
            }
        }

        // mouse down
        private void frmScreenCloneClass_MouseDown(object sender, MouseEventArgs e)
        {
            frmBox.AuswahlBoxSetzen(e.X, e.Y);
            // The start point is kept here as well, because hideAll derives the box corner from
            // it.
            start_x = e.X; start_y = e.Y;
            moving = true;
        }

        private void frmScreenCloneClass_FormClosed(object sender, FormClosedEventArgs e)
        {
            //kill memory leak
            GC.Collect();
        }

        /// <summary>
        /// release the used resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// layout of the form
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmScreenCloneClass));
            this.timFcheck = new Timer();
            this.SuspendLayout();
            // 
            // timFcheck
            // 
            this.timFcheck.Interval = 1;
            this.timFcheck.Tick += new EventHandler(this.timFcheck_Tick);
            // 
            // frmScreenCloneClass
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(292, 266);
            this.Cursor = Cursors.Hand;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmScreenCloneClass";
            this.Opacity = 0.01;
            this.ShowInTaskbar = false;
            this.Text = "\u00A0TornadoCapture";
            this.TopMost = true;
            this.WindowState = FormWindowState.Maximized;
            this.FormClosed += new FormClosedEventHandler(this.frmScreenCloneClass_FormClosed);
            this.Load += new EventHandler(this.frmScreenCloneClass_Load);
            this.MouseClick += new MouseEventHandler(this.frmScreenCloneClass_MouseClick_1);
            this.MouseDown += new MouseEventHandler(this.frmScreenCloneClass_MouseDown);
            this.MouseMove += new MouseEventHandler(this.frmScreenCloneClass_MouseMove);
            this.MouseUp += new MouseEventHandler(this.frmScreenCloneClass_MouseUp);
            this.ResumeLayout(false);
        }

    }//end class

    /// <summary>
    /// Copies pixels from the desktop device context into new bitmaps, using screen coordinates.
    /// The caller owns each returned Bitmap and disposes it.
    /// </summary>
    class Grabber
    {
        public struct RECT 
        {
          public int Left;                // Distance from left edge of primary monitor
          public int Top;                 // Distance from top edge  of primary monitor
          public int Right;               // Distance from left edge of primary monitor
          public int Bottom;              // Distance from top edge  of primary monitor
        }
        [DllImport("GDI32.dll")]
        private static extern int BitBlt(IntPtr hDestDC, int x, int y, int nWidth, int nHeight, IntPtr hSrcDC, int SrcX, int SrcY, int Rop);
        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();
        [DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);
        [DllImport("user32.dll")]
        private static extern IntPtr GetDesktopWindow();
        public Bitmap Bildschirm()
        {
            // Covers only the screen that contains point 0,0, which is the primary monitor.
            Rectangle bounds = Screen.GetBounds(new Point(0, 0));
            return Bildausschnitt(bounds.Width, bounds.Height, 0, 0);
        }
        public Bitmap AktivesFenster()
        {
            IntPtr aktFensterhandle = GetForegroundWindow();

            RECT rect; 
            GetWindowRect(aktFensterhandle, out rect);

            // Callers must handle null, which is returned for an empty rectangle, as GetWindowRect
            // leaves it when it fails.
            if (rect.Right > rect.Left && rect.Bottom > rect.Top)
                return Bildausschnitt(rect.Right - rect.Left, rect.Bottom - rect.Top, rect.Left, rect.Top);
            else
                return null;
        }
        public Bitmap Fenster(IntPtr aktFensterHandle)
        {
            RECT rect;
            GetWindowRect(aktFensterHandle, out rect);
            return Bildausschnitt(rect.Right - rect.Left, rect.Bottom - rect.Top, rect.Left, rect.Top);
        }
        public Bitmap Bildausschnitt(int nwidth, int nheight, int x, int y)
        {
            
            // Width and height must be above 0, because new Bitmap throws ArgumentException
            // otherwise.
            Bitmap bmp = new Bitmap(nwidth, nheight);
            Graphics desktopGr = Graphics.FromHwnd(GetDesktopWindow());
            Graphics bmGraphics = Graphics.FromImage(bmp);
            IntPtr bmDC = bmGraphics.GetHdc(); // fDC neu
            IntPtr desktopDC = desktopGr.GetHdc(); // hDC neu
            // Copies source pixels unchanged.
            const int SRCCOPY = 0x00CC0020;
            BitBlt(bmDC, 0, 0, nwidth, nheight, desktopDC, x, y, SRCCOPY);
            // Both HDCs are released before their Graphics objects are disposed, because a
            // Graphics cannot be used while its HDC is held.
            desktopGr.ReleaseHdc(desktopDC); // ReleaseDC(hDesktopWnd,desktopDC);
            bmGraphics.ReleaseHdc(bmDC); //  ReleaseDC(newBmp,bmDC);
            desktopGr.Dispose();
            bmGraphics.Dispose();
            return bmp;
        }// end Bildausschnitt()
    }//end Grabber
}//end namespace
