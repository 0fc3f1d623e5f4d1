/*
 * Two image effects that return a new bitmap and leave the input unchanged. ApplyPanelEffect
 * shrinks the image to three quarters of its size and adds a fading mirror of its bottom quarter
 * beneath it. ApplyBorder draws the image shrunk inside a border of a given colour.
 */
namespace Effects
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public static class ImageEffects
    {
        public static Image ApplyPanelEffect(Image source, bool clearBackground)
        {
            Bitmap bitmap = new Bitmap(source);
            Image image = new Bitmap(source.Width, source.Height);
            Graphics graphics = Graphics.FromImage(image);
            Bitmap bitmap2 = new Bitmap(image.Width, image.Height, graphics);
            graphics.Dispose();
            Graphics graphics2 = Graphics.FromImage(bitmap2);
            if (clearBackground)
            {
                graphics2.Clear(Color.Black);
            }
            float width = bitmap.Width;
            float height = bitmap.Height;
            // Left offset that centres the three-quarter-width copy; for example width 200 gives a
            // 150-wide copy at x 25.
            float x = (width - ((width * 3f) / 4f)) / 2f;
            graphics2.DrawImage(bitmap, new RectangleF(x, 0f, (width * 3f) / 4f, (height * 3f) / 4f), new RectangleF(0f, 0f, width, height), GraphicsUnit.Pixel);
            // Fades the rows of the working copy below three quarters of the height. With height
            // 100, alpha is 170 minus 6.8 per row from the bottom, rounded, so row 99 gets 163 and
            // row 76 gets 7.
            for (int i = Convert.ToInt32(height) - 1; i > (height * 3f) / 4f; i--)
            {
                for (int j = 0; j < width; j++)
                {
                    Color pixel = bitmap.GetPixel(j, i);
                    Color color2 = Color.FromArgb(pixel.ToArgb());
                    bitmap.SetPixel(j, i, Color.FromArgb(170 - Convert.ToInt32((height - i) * (170f / (height * 0.25f))), color2));
                }
            }
            // The three points receive the source band's top-left, top-right and bottom-left
            // corners, so the bottom quarter is drawn upside down in the band from 3h/4 to h, with
            // its most opaque rows next to the shrunk image.
            PointF[] pts = new PointF[3];
            pts[0] = new PointF(x, height);
            pts[1] = new PointF(x + ((width * 3f) / 4f), height);
            pts[2] = new PointF(x, (height * 3f) / 4f);
            graphics2.DrawImage(bitmap, pts, new RectangleF(0f, (height * 3f) / 4f, width, height * 0.25f), GraphicsUnit.Pixel);
            graphics2.Dispose();
            bitmap.Dispose();
            image.Dispose();
            return bitmap2;
        }

        public static Image ApplyBorder(Image source, int borderWidth, Color borderColor)
        {
            Bitmap bitmap = new Bitmap(source);
            Graphics graphics = Graphics.FromImage(bitmap);
            Bitmap bitmap2 = new Bitmap(source.Width, source.Height, graphics);
            Bitmap bitmap3 = new Bitmap(source.Width, source.Height, graphics);
            graphics.Dispose();
            Graphics graphics2 = Graphics.FromImage(bitmap2);
            Graphics graphics3 = Graphics.FromImage(bitmap3);
            // Drawing onto black flattens any transparency in the source onto black before the
            // border is added.
            graphics2.Clear(Color.Black);
            float width = bitmap.Width;
            float height = bitmap.Height;
            graphics2.SmoothingMode = SmoothingMode.HighQuality;
            graphics2.InterpolationMode = InterpolationMode.HighQualityBilinear;
            graphics2.DrawImage(bitmap, new RectangleF(0f, 0f, width, height), new RectangleF(0f, 0f, width, height), GraphicsUnit.Pixel);
            graphics3.Clear(borderColor);
            // Scales the whole flattened copy into the inset rectangle, so a 100×80 image with
            // border 5 is drawn at 90×70 from (5,5); width and height must exceed twice the
            // border.
            graphics3.DrawImage(bitmap2, new RectangleF((float) borderWidth, (float) borderWidth, (float) (bitmap2.Width - (2 * borderWidth)), (float) (bitmap2.Height - (2 * borderWidth))));
            bitmap2.Dispose();
            graphics2.Dispose();
            graphics3.Dispose();
            bitmap.Dispose();
            return bitmap3;
        }
    }
}
