/*
 * Scales a bitmap to a requested width and height in a way chosen by an earlier SetMode call. Mode
 * 0 stretches the whole source over the target. Modes 1 and 2 go through ResizeFit, which keeps
 * the aspect ratio and centres the scaled image inside the target. ResizeFit passes the source to
 * FitRectangle through the static sourceImage field, which every instance shares. ResizeFill
 * instead scales to cover the target and crops the overflow.
 */
namespace App.Imaging {
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Drawing2D;
    
    
    internal class ImageProcessor {
        
        private static int offsetY;
        
        private static int offsetX;
        
        private static global::System.Drawing.Image sourceImage;
        
        /// <summary>
        /// Read by each Resize call; it starts at 0, so a processor that never had SetMode called
        /// stretches.
        /// </summary>
        private int resizeMode;
        
        public void SetMode(int mode) {
            resizeMode = mode;
        }
        
        public global::System.Drawing.Bitmap Resize(global::System.Drawing.Bitmap source, int w, int h) {
            global::System.Drawing.Bitmap res = new global::System.Drawing.Bitmap(w, h);
            try {
                // Mode 0 keeps the default 32bpp ARGB bitmap and draws with the default
                // interpolation of Graphics.
                if ((resizeMode == 0)) {
                    using (global::System.Drawing.Graphics g = global::System.Drawing.Graphics.FromImage(res)) {
                        g.DrawImage(source, 0, 0, w, h);
                    }
                }
                else {
                    // The preallocated bitmap is released because the helpers allocate their own
                    // 24bpp result.
                    res.Dispose();
                    if ((resizeMode == 2)) {
                        res = ResizeFit(source, 0, w, h);
                    }
                    if ((resizeMode == 1)) {
                        bool os = true;
                        os = true;
                        if ((os == false)) {
                            res = ResizeFill(source, w, h, 1);
                        }
                        else {
                            res = ResizeFit(source, 0, w, h);
                        }
                    }
                }
            }
            catch (global::System.Exception ex) {
                throw ex;
            }
            return res;
        }
        
        /// <summary>
        /// Scales by the larger of the two axis ratios so the source covers the whole target, then
        /// offsets along the overflowing axis, where a negative offset crops. For example, a
        /// 200x100 source into 100x100 gives ratios 0.5 and 1.0 and takes 1.0, so the source is
        /// drawn at 200x100. With a mode other than 3 or 4, destX is (100-200)/2 = -50, which crops
        /// 50 pixels from each side.
        /// </summary>
        private static global::System.Drawing.Bitmap ResizeFill(global::System.Drawing.Bitmap source, int w, int h, int mode) {
            global::System.Drawing.Bitmap res;
            int x = source.Width;
            int y = source.Height;
            int srcX = 0;
            int srcY = 0;
            int destX = 0;
            int destY = 0;
            float rate = 0;
            float hRate = 0;
            float wRate = 0;
            hRate = ((float)(w) 
                        / ((float)(x)));
            wRate = ((float)(h) 
                        / ((float)(y)));
            if ((wRate < hRate)) {
                rate = hRate;
                // When width governs, mode 1 aligns the top, mode 2 the bottom and any other mode
                // centres vertically; the else branch likewise aligns left (3), right (4) or
                // centres horizontally.
                if ((mode == 1)) {
                    destY = 0;
                }
                else {
                    if ((mode == 2)) {
                        destY = ((int)((h 
                                        - (y * rate))));
                    }
                    else {
                        destY = ((int)((((h 
                                        - (y * rate)) 
                                        / 2f))));
                    }
                }
            }
            else {
                rate = wRate;
                if ((mode == 3)) {
                    destX = 0;
                }
                else {
                    if ((mode == 4)) {
                        destX = ((int)((w 
                                        - (x * rate))));
                    }
                    else {
                        destX = ((int)((((w 
                                        - (x * rate)) 
                                        / 2f))));
                    }
                }
            }
            int destWidth = (int)((x * rate));
            int destHeight = (int)((y * rate));
            res = new global::System.Drawing.Bitmap(w, h, global::System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            try {
                res.SetResolution(source.HorizontalResolution, source.VerticalResolution);
                global::System.Drawing.Graphics g = global::System.Drawing.Graphics.FromImage(res);
                g.InterpolationMode = global::System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(source, new Rectangle(destX, destY, destWidth, destHeight), new Rectangle(srcX, srcY, x, y), global::System.Drawing.GraphicsUnit.Pixel);
                g.Dispose();
            }
            catch (global::System.Exception ex) {
                throw ex;
            }
            return res;
        }
        
        /// <summary>
        /// Compares the aspect ratios of the bounds and the image by cross-multiplying integers,
        /// then shrinks the axis that is too long and centres along it. For 100x100 bounds and a
        /// 200x100 image, 100*200 = 20000 exceeds 100*100 = 10000. Height then becomes 100*100/200
        /// = 50, and Y moves by (100-50)/2 = 25. Integer division truncates both size and offset.
        /// </summary>
        private static System.Drawing.Rectangle FitRectangle(System.Drawing.Rectangle bounds) {
            global::System.Drawing.Rectangle rectangle = new global::System.Drawing.Rectangle(bounds.Location, bounds.Size);
            try {
                if (((rectangle.Height * sourceImage.Width) 
                            > (rectangle.Width * sourceImage.Height))) {
                    rectangle.Height = ((rectangle.Width * sourceImage.Height) 
                                / sourceImage.Width);
                    rectangle.Y = (rectangle.Y + ((bounds.Height - rectangle.Height) 
                                / 2));
                }
                else {
                    rectangle.Width = ((rectangle.Height * sourceImage.Width) 
                                / sourceImage.Height);
                    rectangle.X = (rectangle.X + ((bounds.Width - rectangle.Width) 
                                / 2));
                }
            }
            catch (global::System.Exception ex) {
                throw ex;
            }
            return rectangle;
        }
        
        private static global::System.Drawing.Bitmap ResizeFit(global::System.Drawing.Bitmap source, int x, int w, int h) {
            global::System.Drawing.Bitmap res = new global::System.Drawing.Bitmap(w, h, global::System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            try {
                // libgdiplus gives a bitmap made in code no resolution (0), which SetResolution refuses.
                if (source.HorizontalResolution > 0) res.SetResolution(source.HorizontalResolution, source.VerticalResolution);
                global::System.Drawing.Graphics g = global::System.Drawing.Graphics.FromImage(res);
                g.InterpolationMode = global::System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                // FitRectangle sees the image only through this static field, so it has to be
                // assigned before the call on the next line.
                sourceImage = source;
                // Pixels outside the fitted rectangle keep the new bitmap's initial contents.
                global::System.Drawing.Rectangle rectangle = FitRectangle(new global::System.Drawing.Rectangle(offsetX, offsetY, w, h));
                g.DrawImage(source, rectangle, new global::System.Drawing.Rectangle(0, 0, source.Width, source.Height), global::System.Drawing.GraphicsUnit.Pixel);
                g.Dispose();
            }
            catch (global::System.Exception ex) {
                throw ex;
            }
            return res;
        }
        
        public ImageProcessor() {
        }
        
        static ImageProcessor() {
        }
    }
}
