/*
 * Two GDI+ effects that each return a new bitmap the size of the input, which the caller then
 * owns, working on a copy so the input image is never drawn on. The first draws the picture shrunk
 * to three quarters, with a mirrored, fading copy of its bottom quarter below it. The second draws
 * the picture shrunk inside a solid frame.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ImageFilters
{
    public static class ImageEffects
    {
        public static Image ApplyPerspectiveReflection(Image image, bool blackBackground)
        {
            Bitmap source = new Bitmap(image);
            // The blank bitmap exists only to supply a Graphics to the Bitmap constructor on the
            // next line, which takes its resolution from it.
            Image blank = new Bitmap(image.Width, image.Height);
            Graphics blankGraphics = Graphics.FromImage(blank);
            Bitmap result = new Bitmap(blank.Width, blank.Height, blankGraphics);
            blankGraphics.Dispose();
            blank.Dispose();
            Graphics graphics = Graphics.FromImage(result);
            if (blackBackground)
                graphics.Clear(Color.Black);

            float width = source.Width;
            float height = source.Height;
            // This centres the shrunk copy horizontally; for a width of 400 the copy is 300 wide
            // and starts at 50.
            float offset = (width - width * 3 / 4) / 2;

            graphics.DrawImage(source, new RectangleF(offset, 0, width * 3 / 4, height * 3 / 4), new RectangleF(0, 0, width, height), GraphicsUnit.Pixel);

            Color pixel;
            // Rows below three quarters get an alpha that falls toward that line; for a height of
            // 400 the factor is 1.7, so row 399 gets 168 and row 301 gets 2.
            for (int y = Convert.ToInt32(height) - 1; y > height * 3 / 4; y--)
            {
                for (int x = 0; x < width; x++)
                {
                    pixel = Color.FromArgb(source.GetPixel(x, y).ToArgb());
                    source.SetPixel(x, y, Color.FromArgb(170 - Convert.ToInt32((height - y) * (170 / (height * 1 / 4))), pixel));
                }
            }

            // These points are the upper-left, upper-right and lower-left corners, and upper-left
            // lies below lower-left, so the strip is flipped and its most opaque row touches the
            // shrunk image.
            PointF[] destination = new PointF[3];
            destination[0] = new PointF(offset, height);
            destination[1] = new PointF(offset + width * 3 / 4, height);
            destination[2] = new PointF(offset, height * 3 / 4);
            graphics.DrawImage(source, destination, new RectangleF(0, height * 3 / 4, width, height * 1 / 4), GraphicsUnit.Pixel);

            graphics.Dispose();
            source.Dispose();
            return result;
        }

        public static Image AddBorder(Image image, int borderWidth, Color borderColor)
        {
            Bitmap source = new Bitmap(image);
            Graphics imageGraphics = Graphics.FromImage(source);
            Bitmap copy = new Bitmap(image.Width, image.Height, imageGraphics);
            Bitmap result = new Bitmap(image.Width, image.Height, imageGraphics);
            imageGraphics.Dispose();

            Graphics copyGraphics = Graphics.FromImage(copy);
            Graphics resultGraphics = Graphics.FromImage(result);

            // Black underneath means transparent parts of the source come out black.
            copyGraphics.Clear(Color.Black);
            float width = source.Width;
            float height = source.Height;

            copyGraphics.SmoothingMode = SmoothingMode.HighQuality;
            copyGraphics.InterpolationMode = InterpolationMode.HighQualityBilinear;

            copyGraphics.DrawImage(source, new RectangleF(0, 0, width, height), new RectangleF(0, 0, width, height), GraphicsUnit.Pixel);
            resultGraphics.Clear(borderColor);
            // The whole copy is scaled into the inner rectangle rather than cropped; a 200-wide
            // image with a border of 10 is drawn 180 wide at x = 10.
            resultGraphics.DrawImage(copy, new RectangleF(borderWidth, borderWidth, copy.Width - 2 * borderWidth, copy.Height - 2 * borderWidth));

            copyGraphics.Dispose();
            resultGraphics.Dispose();
            copy.Dispose();
            source.Dispose();
            return result;
        }
    }
}
