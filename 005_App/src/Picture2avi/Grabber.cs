/*
 * Copies parts of the screen into new bitmaps. Bildschirm takes the bounds of the screen that
 * holds point (0,0), AktivesFenster takes the rectangle of the foreground window, and Fenster
 * takes the rectangle of a given window handle. All three pass a size and a screen origin to
 * Bildausschnitt, which blits from the desktop's device context into a fresh bitmap. The caller
 * receives that bitmap.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Picture2avi
{		
	internal class Grabber
	{    
        [DllImport("GDI32.dll", EntryPoint = "BitBlt")]
        private static extern int BitBlt(IntPtr hDestDC,int x,int y,int nWidth,int nHeight,IntPtr hSrcDC,int SrcX,int SrcY,int Rop);

        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", EntryPoint = "GetWindowRect")]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll", EntryPoint = "GetDesktopWindow")]
        private static extern IntPtr GetDesktopWindow();
          

        /// <summary>
        /// The field order matches the Win32 RECT layout that GetWindowRect fills by position:
        /// screen coordinates for the left, top, right and bottom edges.
        /// </summary>
        public struct RECT
        { 
            public int Left; 
            public int Top; 
            public int Right; 
            public int Bottom; 
        }


        public System.Drawing.Bitmap Bildschirm()
        {
            System.Drawing.Rectangle rect = Screen.GetBounds(new System.Drawing.Point(0, 0));

            return Bildausschnitt(rect.Width, rect.Height, 0, 0);
        }


        public  System.Drawing.Bitmap AktivesFenster()
        {
            IntPtr aktFensterHandle;		
            aktFensterHandle = GetForegroundWindow();
            RECT rect;
					
            GetWindowRect(aktFensterHandle, out rect);
            // Returns null for an empty rectangle, as GetWindowRect leaves it when it fails.
            if ( rect.Right > rect.Left &&  rect.Bottom > rect.Top) 
            {			
                // Left 100, Top 50, Right 740 and Bottom 530 give a 640×480 bitmap copied from the
                // desktop starting at (100,50).
                return Bildausschnitt(rect.Right - rect.Left, rect.Bottom - rect.Top,rect.Left,rect.Top);
            }

            return null;
        }

        public System.Drawing.Bitmap Fenster(IntPtr aktFensterHandle)
        {                 
            RECT rect;

            GetWindowRect(aktFensterHandle, out rect);
            return Bildausschnitt(rect.Right - rect.Left, rect.Bottom - rect.Top, rect.Left, rect.Top);
        }

        public System.Drawing.Bitmap Bildausschnitt(int nwidth, int nheight, int x, int y)
        {
            // The bitmap is exactly the region's size, and BitBlt copies desktop pixels starting
            // at (x,y) into it at (0,0).
            System.Drawing.Bitmap dktopbmp = new System.Drawing.Bitmap(nwidth, nheight);
			

            System.Drawing.Graphics desktopGr = System.Drawing.Graphics.FromHwnd(GetDesktopWindow());
			
			
            System.Drawing.Graphics bmGraphics = System.Drawing.Graphics.FromImage(dktopbmp);
			
			
            IntPtr bmDC = bmGraphics.GetHdc();
           
            IntPtr desktopDC = desktopGr.GetHdc();
        

            BitBlt(bmDC, 0, 0, nwidth, nheight, desktopDC,x,y, 13369376); // make screenshot
            // Each HDC is released back to the Graphics object that handed it out, before that
            // object is disposed. The bitmap itself is not disposed, because it is returned.
            desktopGr.ReleaseHdc(desktopDC);
            bmGraphics.ReleaseHdc(bmDC);
            desktopGr.Dispose();		
            bmGraphics.Dispose();
			
            return dktopbmp;
        }	
    }
}
