/*
 * Resizes a bitmap to a requested size with GDI+. It either stretches the image or scales it to
 * fit inside the target box with its aspect ratio kept. Resize chooses the path from the
 * per-instance mode. Mode 2 goes through OriginalAR, which stores the source in the static thePic
 * so that Width_X_Height can size a centred rectangle from it. Crop instead scales the picture to
 * cover the whole target and places it by an alignment code. Every field except mode is static, so
 * all instances share it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace App
{
    internal class ImageResizer
    {
        /// <summary>
        /// Divisor for the source height in CalculateFitSize.
        /// </summary>
        static private double seitenv;
        static private double seitenv2;
        static private int top;
        static private int left;
        static private Image thePic;
        static private int width;
        static private int height;

        static private bool borderOn;


        /// <summary>
        /// Per-instance mode set by SetResizeMode; it defaults to 0, which means stretch.
        /// </summary>
        int mode;
        /// <summary>
        /// Returns nothing; it writes its result into the static width, height, top and left
        /// fields. Only a source wider than tall is adjusted; any other source keeps its own size
        /// and a zero offset.
        /// </summary>
        private static void CalculateFitSize(int breite, int hoehe, int zw, int zh)
        {
            Int32 breiteNeu = breite;
            Int32 hoeheNeu = hoehe;
            left = 0;
            top = 0;
            if (breite > hoehe)
            {
                if (zw > zh)
                {
                    breiteNeu = zw;
                    hoeheNeu = (int)(hoehe / seitenv) - zh;
                    top = (zw - hoeheNeu) / 2;
                }
                else
                {
                    breiteNeu = zw;
                    hoeheNeu = (int)(hoehe / seitenv) - zw;
                    top = (zh - hoeheNeu) / 2;
                }
            }
            width = breiteNeu;
            height = hoeheNeu;
        }

        public void SetResizeMode(int modus)
        {
            mode = modus;
        }

        /// <summary>
        /// Here width and height refer to the parameters, not the static fields. Modes other than 0
        /// and 2 return the new bitmap with nothing drawn on it.
        /// </summary>
        public System.Drawing.Bitmap Resize(System.Drawing.Bitmap bmp, int width, int height)
        {
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, height);
            switch (mode)
            {
                case 0:
                    using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
                    {
                        graphics.DrawImage(bmp, 0, 0, width, height);
                    }
                    break;

                case 2:

                    // OriginalAR makes its own bitmap, so the one made above is released before it
                    // is replaced.
                    bitmap.Dispose();
                    bitmap = OriginalAR(bmp, 0, width, height);
                    break;
            }
            return bitmap;
        }

        /// <summary>
        /// Compares height/width ratios. Screen 1920x1080 gives 0.5625 and picture 800x600 gives
        /// 0.75, a difference of 0.1875, which is not above 0.2, so the result is true.
        /// </summary>
        private bool CheckaspectR(int pictureWidth, int pictureHeight, int screenWidth, int screenHeight)
        {
            bool retValue = true;
            double fromX = System.Convert.ToDouble(pictureWidth);
            double fromY = System.Convert.ToDouble(pictureHeight);
            double toX = System.Convert.ToDouble(screenWidth);
            double toY = System.Convert.ToDouble(screenHeight);
            double offset = 0;

            double screenAspect = toY / toX;
            double pictureAspect = fromY / fromX;

            if (screenAspect > pictureAspect)
            {
                offset = (toY / toX) - (fromY / fromX);
            }
            else
            {
                offset = (fromY / fromX) - (toY / toX); ;
            }

            Console.WriteLine("Color:" + offset.ToString());
            if (offset > 0.2)
            {
                retValue = false;
            }
            return retValue;
        }

        private static Bitmap Crop(Bitmap thePicture, int i, int targetWidth, int targetHeight)
        {
            //Figure out the ratio
            int thePictureWidth = thePicture.Width;
            int thePictureHeight = thePicture.Height;
            int sourceX = 0, sourceY = 0;
            int destX = 0, destY = 0;
            float nPercent = 0;
            float wPercent = 0;
            float hPercent = 0;
            wPercent = (float)targetWidth / (float)thePictureWidth;
            hPercent = (float)targetHeight / (float)thePictureHeight;
            float widthMax = wPercent;
            float heightMax = hPercent;

            // The larger factor wins, so the scaled picture covers the target and spills over on
            // one axis. Picture 100x50 into 200x200 gives wPercent 2 and hPercent 4, so nPercent
            // is 4, the draw size is 400x200 and the centred destX is -100.
            if (heightMax < widthMax)
            {
                nPercent = wPercent;
                // Codes 1 and 2 align to the top or bottom. Any other code centres, with a
                // negative offset that crops both edges.
                switch (i)
                {
                    case 1:
                        destY = 0;
                        break;
                    case 2:
                        destY = (int)(targetHeight - (thePictureHeight * nPercent));
                        break;
                    default:
                        destY = (int)((targetHeight - (thePictureHeight * nPercent)) / 2);
                        break;
                }
            }
            else
            {
                nPercent = hPercent;
                switch (i)
                {
                    case 3:
                        destX = 0;
                        break;
                    case 4:
                        destX = (int)(targetWidth - (thePictureWidth * nPercent));
                        break;
                    default:
                        destX = (int)((targetWidth - (thePictureWidth * nPercent)) / 2);
                        break;
                }
            }

            int destWidth = (int)(thePictureWidth * nPercent);
            int destHeight = (int)(thePictureHeight * nPercent);

            // The output has no alpha channel and keeps the source DPI.
            Bitmap bitmap = new Bitmap(targetWidth, targetHeight, PixelFormat.Format24bppRgb);
            bitmap.SetResolution(thePicture.HorizontalResolution, thePicture.VerticalResolution);

            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

            graphics.DrawImage(thePicture, new Rectangle(destX, destY, destWidth, destHeight), /* to */
            new Rectangle(sourceX, sourceY, thePictureWidth, thePictureHeight), /* from */
            GraphicsUnit.Pixel);
            graphics.Dispose();

            return bitmap;
        }

        private static Rectangle Width_X_Height(Rectangle o)
        {
            Rectangle output = new Rectangle(o.Location, o.Size);
            // Cross-multiplying compares the box ratio with the picture ratio in integers. A
            // 200x200 box and a 400x200 picture give m 80000 and n 40000, so the width is kept,
            // the height becomes 100 and Y moves down by 50.
            int m = output.Height * thePic.Width;
            int n = output.Width * thePic.Height;
            if (m > n)
            {
                Int32 k = output.Width;
                output.Height = k * thePic.Height / thePic.Width;
                output.Y += (o.Height - output.Height) / 2;
            }
            else
            {
                Int32 k = output.Height * thePic.Width;
                output.Width = k / thePic.Height;
                output.X += (o.Width - output.Width) / 2;
            }
            return output;
        }

        private static Bitmap OriginalAR(Bitmap bmpIn, int mod, int aw, int ah)
        {
            Bitmap bmpOut = new Bitmap(aw, ah, PixelFormat.Format24bppRgb);

            bmpOut.SetResolution(bmpIn.HorizontalResolution, bmpIn.VerticalResolution);

            Graphics g = Graphics.FromImage(bmpOut);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            // Width_X_Height reads thePic, so it must be assigned before that call.
            thePic = bmpIn;

            // The rectangle starts at the shared static left and top offsets.
            Rectangle output = Width_X_Height(new Rectangle(left,top , aw, ah));

            g.DrawImage(bmpIn, output, new Rectangle(0, 0, bmpIn.Width, bmpIn.Height), GraphicsUnit.Pixel);
            g.Dispose();

            return bmpOut;
        }

        /// <summary>
        /// The flag is static, so setting it on one instance changes it for all instances.
        /// </summary>
        internal void SetBorderEnabled(bool p)
        {
            borderOn = p;
        }

        internal bool IsBorderEnabled()
        {
            return borderOn;
        }
    }
}
