// Stand-in for the engine's lost frame generator of the 28 "Motion" transitions (002 FrameGenerator,
// 003 FrameMixer): every effect is made as a cross-fade from the first picture to the second.
namespace App.Imaging
{
    using System.Drawing;
    using System.Drawing.Imaging;

    public class FrameGenerator
    {
        public Image AnimatedImage;
        public Image AnimatedFadeImage;

        public Image[] GenerateAllFrames(int count, Selector effect, Image first, Image second)
        {
            Image[] frames = new Image[count];
            for (int i = 0; i < count; i++)
            {
                Bitmap frame = new Bitmap(first.Width, first.Height);
                using (Graphics graphics = Graphics.FromImage(frame))
                using (ImageAttributes fade = new ImageAttributes())
                {
                    graphics.DrawImage(first, 0, 0, first.Width, first.Height);
                    ColorMatrix matrix = new ColorMatrix();
                    matrix.Matrix33 = (i + 1f) / count;
                    fade.SetColorMatrix(matrix);
                    graphics.DrawImage(second, new Rectangle(0, 0, first.Width, first.Height), 0, 0, second.Width, second.Height, GraphicsUnit.Pixel, fade);
                }
                frames[i] = frame;
            }
            return frames;
        }
    }
}
