// Stand-in for the engine's lost animated-GIF reader: System.Drawing decodes the frames.
namespace App.Imaging
{
    using System.Drawing;
    using System.Drawing.Imaging;

    public class FrameImageExporter
    {
        private Image image;

        public void Open(string fileName) { image = Image.FromFile(fileName); }

        public int GetFrameCount() { return image.GetFrameCount(FrameDimension.Time); }

        public Image GetFrame(int index)
        {
            image.SelectActiveFrame(FrameDimension.Time, index);
            return new Bitmap(image);
        }
    }
}
