/*
 * Draws a caption with a one-pixel drop shadow onto a copy of an image. ApplyStyleTags parses a
 * tagged string into the public fields (style, text, font name, size, vertical position). A caller
 * then passes those values to RenderTextImage, which reads none of the fields itself. The renderer
 * picks the largest font size from a descending list whose measured width is narrower than the
 * image, unless a fixed size is given.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace App.Imaging
{
    public class StyledTextRenderer
    {
        public Color ShadowColor = Color.FromArgb(255, 0, 0, 0);
        public Color TextColor = Color.FromArgb(255, 255, 255, 255);
        public int FontSize;
        public string FontName = StringDecoder.Decode("dŶɪͣѭ");
        public string Text = "";
        /// <summary>
        /// Measured from the bottom edge, so 0.25 places the text a quarter of the way up.
        /// </summary>
        public double Position = 0.5; // Высота позиции текста (от 0 до 1)
        /// <summary>
        /// Expects an optional two-character prefix, then fields separated by '|' in the order
        /// text, font name, size, position percent; fields that are left out keep their earlier
        /// values.
        /// </summary>
        public void ApplyStyleTags(string source)
        {
            Console.WriteLine(source);
            bool tagged = false;
            // The first two prefixes replace the whole style; the next three add a flag to the
            // current one.
            if (source.ToUpper().StartsWith(StringDecoder.Decode("PŽ"))) { Style = FontStyle.Regular; tagged = true; }
            if (source.ToUpper().StartsWith(StringDecoder.Decode("@Ž"))) { Style = FontStyle.Bold; tagged = true; }
            if (source.ToUpper().StartsWith(StringDecoder.Decode("WŽ"))) { Style |= FontStyle.Underline; tagged = true; }
            if (source.ToUpper().StartsWith(StringDecoder.Decode("QŽ"))) { Style |= FontStyle.Strikeout; tagged = true; }
            if (source.ToUpper().StartsWith(StringDecoder.Decode("KŽ"))) { Style |= FontStyle.Italic; tagged = true; }
            if (source.ToUpper().StartsWith(StringDecoder.Decode("ZŽ"))) { tagged = true; }
            // A tagged string loses its two prefix characters and its last character, so it must
            // be at least three characters long.
            if (tagged) { Text = source.Substring(2, source.Length - 3); } else Text = source;
            string[] parts = Text.Split('|');
            if (parts.Length > 0) Text = parts[0]; else Text = StringDecoder.Decode("");
            Console.WriteLine(StringDecoder.Decode("") + Text);
            if (parts.Length > 1) FontName = parts[1];
            if (parts.Length > 2) FontSize = Convert.ToInt32(parts[2]);
            if (parts.Length > 3)
            {
                int percent = Convert.ToInt32(parts[3]);
                // For example, "25" gives a Position of 0.25.
                Position = percent / 100.0;
            }
        }
        public FontStyle Style;
        public Image RenderTextImage(Image image, string text, Color shadowColor, Color textColor, string fontName, FontStyle fontStyle, double position, int fixedSize)
        {
            try
            {
                int width = image.Width;
                int height = image.Height;
                // Sizes run from largest to smallest, so the first size that fits is the biggest
                // one possible; if none fits, the last, 4, is used.
                int[] sizes = {400, 300, 200, 150, 120, 80, 64, 50, 46, 32, 16, 14, 12, 10, 8, 6, 4 };
                var canvas = new Bitmap(width, height, PixelFormat.Format24bppRgb);
                if (image.HorizontalResolution > 0) canvas.SetResolution(image.HorizontalResolution, image.VerticalResolution);
                var graphics = Graphics.FromImage(canvas);
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.DrawImage(image, new Rectangle(0, 0, width, height), 0, 0, width, height, GraphicsUnit.Pixel);
                Font font = null;
                SizeF textSize = new SizeF(); 
                for (int i = 0; i < sizes.Length; i++)
                {
                    // A nonzero fixedSize replaces every entry, so each pass measures that same
                    // size.
                    if (fixedSize != 0) sizes[i] = fixedSize;
                    if (font != null) font.Dispose();
                    font = new Font(fontName, (float)sizes[i], fontStyle);
                    textSize = graphics.MeasureString(text, font);
                    // Если строка помещается в изображение, выходим
                    if ((ushort)textSize.Width < (ushort)width) break;
                }
                int offset = (int)(height * position);
                // Example: height 1000, position 0.5, text height 40 gives offset 500 and y = 480,
                // which centres the text vertically on that line.
                float y = height - offset - textSize.Height / 2;
                // With Center alignment, x is the horizontal middle of the text.
                float x = width / 2;
                var format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                SolidBrush shadowBrush = new SolidBrush(shadowColor);
                // The shadow is drawn first, one pixel down and right, so the text covers it.
                graphics.DrawString(text, font, shadowBrush, new PointF(x + 1, y + 1), format);
                SolidBrush textBrush = new SolidBrush(textColor);
                graphics.DrawString(text, font, textBrush, new PointF(x, y), format);
                // The result is copied before the canvas is disposed.
                var result = new Bitmap(canvas);
                image = result;
                graphics.Dispose();
                canvas.Dispose();
                shadowBrush.Dispose();
                textBrush.Dispose();
                format.Dispose();
                font.Dispose();
            }
            catch (Exception)
            {
            }
            // After any exception this returns the input image unchanged.
            return image;
        }
    }
}
