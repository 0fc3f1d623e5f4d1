/*
 * Draws a rubber-band selection rectangle on a borderless, topmost overlay whose fuchsia
 * background matches its transparency key. A caller first passes the anchor point to
 * AuswahlBoxSetzen, then passes each new pointer position to AuswahlBoxEndeSetzen, which stores
 * the distances and redraws through DrawBox. DrawBox updates the box size and reverse flags that
 * get_WidthOfBox and get_HeightOfBox report, and reset returns this state to zero before another
 * selection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace p2aStarter
{
    public partial class frmBoxClass : Form
    {
        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr window, int index);
        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr window, int index, int value);
        const int GWL_EXSTYLE = (-20);
        const int WS_EX_TOOLWINDOW = 0x80;
        const int WS_EX_APPWINDOW = 0x40000;
        const int WS_EX_CONTEXTHELP = 0x400;


        public int rx = 0;
        public int ry = 0;
        public int rx2 = 0;
        public int ry2 = 0;
        private int höhe = 0;
        public Boolean höheReverse = false;
        private int breite = 0;
        public Boolean breiteReverse = false;
        private int old_mx = 0;
        private int old_my = 0;
        public Graphics g;
        public Boolean closeOverlay = false;
        private byte z = 0;
        public Boolean gotSomethingToCapture = false;

        /// <summary>
        /// Clears the selection state so the same form can start a new box; pa, pb and the pen keep
        /// their values because each draw overwrites them.
        /// </summary>
        public void reset()
        {
            this.gotSomethingToCapture = false;
            this.z = 0;
            this.closeOverlay = false;
            this.old_mx = 0;
            this.old_my = 0;
            this.breiteReverse = false;
            this.breite = 0;
            this.höheReverse = false;
            this.höhe = 0;
            this.rx = 0;
            this.ry = 0;
            this.rx2 = 0;
            this.ry2 = 0;
        }
    

        public Point pa = new Point();
        public Point pb = new Point();
        Pen pn = new Pen(Color.Blue);
        AuswahlBoxClass ABox = new AuswahlBoxClass();

        public frmBoxClass()
        {
            InitializeComponent();

            // Adds WS_EX_TOOLWINDOW to the existing extended style so the window is styled as a
            // tool window; the OR keeps the other style bits.
            int lngStyle = GetWindowLong(this.Handle, GWL_EXSTYLE);
            SetWindowLong(this.Handle, GWL_EXSTYLE, lngStyle | WS_EX_TOOLWINDOW);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        public Boolean AuswahlBoxSetzen(int mx, int my)
        {
            this.rx = mx;
            this.ry = my;

            return true;
        }

        public Boolean AuswahlBoxEndeSetzen(int mx, int my)
        {
            // rx2 and ry2 hold absolute distances from the anchor: rx=100 and mx=40 give rx2=60,
            // and equal values give 0.
            if (this.rx < mx)
                this.rx2 = mx-rx;
            else
                this.rx2 = -(mx-rx);
            if (this.ry < my)
                this.ry2 = my - this.ry;
            else
                this.ry2 = -(my - this.ry);

            this.pn.Color = Color.Blue;
            this.DrawBox(mx, my);
            this.old_mx = mx;
            this.old_my = my;
            
            return true;
        }

        private void DrawBox(int mx, int my)
        {
            // A new Graphics is created on every drag update and disposed at its end.
            g = this.CreateGraphics();
            pa.X = rx;
            pa.Y = ry;
            pb.X = rx;
            pb.Y = my;
            // Clearing to fuchsia, the transparency key, erases the previous outline before the
            // first two edges are drawn from the anchor to (rx,my) and (mx,ry).
            g.Clear(Color.Fuchsia);
            g.DrawLine(pn, pa, pb);

            pb.X = mx;
            pb.Y = ry;
            g.DrawLine(pn, pa, pb);

            pa.X = mx;
            pa.Y = my;

            Console.WriteLine("a:" + (mx - my) + "  b:" + (my - mx) + "  c:" + (mx - rx) + "  d:" + (mx - ry) + "  e:" + (rx - mx) + "  f:" + (rx - mx) + "  g:" + (rx - my) + "  h:" + (ry - my) + "  i:" + (my - rx) + "  j:" + (my - ry));

            // Width and height become absolute values, with the reverse flags set when the pointer
            // is left of or above the anchor: rx=200 and mx=150 give breite 50 and breiteReverse
            // true.
            breite = mx - rx;
            if (breite < 0)
            {
                breite = breite * -1;
                breiteReverse = true;
            }
            else
            {
                breiteReverse = false;
            }
            höhe = my - ry;
            if (höhe < 0)
            {
                höhe = höhe * -1;
                höheReverse = true;
            }
            else
            {
                höheReverse = false;
            }

            // The second pair of edges runs from the pointer corner (mx,my) to (mx,ry) and then to
            // (rx,my), closing the rectangle.
            g.DrawLine(pn, pa, pb);

            pb.X = rx;
            pb.Y = my;
            g.DrawLine(pn, pa, pb);
            g.Dispose();
        }

        private void frmBoxClass_Load(object sender, EventArgs e)
        {
            
        }

        private void timShow_Tick(object sender, EventArgs e)
        {
            
        }

        public int get_HeightOfBox()
        {
            return this.höhe;
        }

        public int get_WidthOfBox()
        {
            return this.breite;
        }

        private void frmBoxClass_FormClosed_1(object sender, FormClosedEventArgs e)
        {
            GC.Collect();
        }
    }
}
