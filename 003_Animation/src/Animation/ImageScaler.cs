/*
 * Resizes a bitmap to a target size, either by stretching it or by fitting it with its aspect
 * ratio kept and centred in the target. ScaleBitmap chooses the path from the mode set through
 * SetMode. The fitting path stores the source in a static field that FitRectangle reads to compute
 * the centred rectangle, so these statics are shared by every instance.
 */
namespace Animation
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;

    internal class ImageScaler
    {
        /// <summary>
        /// Offsets added to the target origin before fitting; they start at zero.
        /// </summary>
        private static int offsetY;
        private static int offsetX;
        private static Image sourceImage;
        private int mode;

        /// <summary>
        /// Mode 0 stretches to exactly width by height, modes 1 and 2 both fit with the aspect
        /// ratio kept, and any other mode returns the blank new bitmap.
        /// </summary>
        public Bitmap ScaleBitmap(Bitmap source, int width, int height)
        {
            try
            {
                Bitmap bitmap = new Bitmap(width, height);
                if (this.mode == 0)
                {
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                    {
                        graphics.DrawImage(source, 0, 0, width, height);
                    }
                }
                if (this.mode == 2)
                {
                    bitmap.Dispose();
                    bitmap = FitBitmap(source, 0, width, height);
                }
                if (this.mode == 1)
                {
                    bitmap.Dispose();
                    bitmap = FitBitmap(source, 0, width, height);
                }
                return bitmap;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Compares height × source width with width × source height to find which side limits the
        /// fit, then shrinks the other side and centres it. For 200×100 bounds and a 400×100
        /// source, 40000 &gt; 20000, so height becomes 50 and Y moves down by 25. Integer division
        /// truncates, and sourceImage must be set before the call.
        /// </summary>
        private static Rectangle FitRectangle(Rectangle bounds)
        {
            Rectangle rectangle = new Rectangle(bounds.Location, bounds.Size);
            try
            {
                int num = rectangle.Height * sourceImage.Width;
                int num2 = rectangle.Width * sourceImage.Height;
                if (num > num2)
                {
                    rectangle.Height = (rectangle.Width * sourceImage.Height) / sourceImage.Width;
                    rectangle.Y += (bounds.Height - rectangle.Height) / 2;
                }
                else
                {
                    rectangle.Width = (rectangle.Height * sourceImage.Width) / sourceImage.Height;
                    rectangle.X += (bounds.Width - rectangle.Width) / 2;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return rectangle;
        }

        private static Bitmap FitBitmap(Bitmap source, int reserved, int width, int height)
        {
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            try
            {
                // Margins the image does not cover keep the new 24-bit bitmap's initial pixels,
                // and the source DPI is copied to the output.
                bitmap.SetResolution(source.HorizontalResolution, source.VerticalResolution);
                Graphics graphics = Graphics.FromImage(bitmap);
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                sourceImage = source;
                Rectangle destRect = FitRectangle(new Rectangle(offsetX, offsetY, width, height));
                graphics.DrawImage(source, destRect, new Rectangle(0, 0, source.Width, source.Height), GraphicsUnit.Pixel);
                graphics.Dispose();
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return bitmap;
        }

        public void SetMode(int value)
        {
            this.mode = value;
        }
    }
}
