// Stand-in for media_converter.exe, the outside tool the engine hands its 51 "Effect" transitions to:
// called as "<frames> <id> ...", it finds the two pictures the engine saved beside it for that id
// (<name>.resz_4.png, <name>.resz_5.png) and writes <name><sep><n>.png, n = 1..frames: the second
// picture wiped in over the first from left to right.
using System;
using System.Drawing;
using System.IO;

static class Program
{
    static int Main(string[] args)
    {
        int count = int.Parse(args[0]);
        string id = args[1];
        string[] found = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*" + id + ".resz_4.png");
        if (found.Length == 0)
        {
            Console.Error.WriteLine("media_converter: no pictures for " + id);
            return 1;
        }
        string name = found[0].Substring(0, found[0].Length - ".resz_4.png".Length);
        char separator = name[name.Length - id.Length - 1];
        using (Image first = Image.FromFile(name + ".resz_4.png"))
        using (Image second = Image.FromFile(name + ".resz_5.png"))
        {
            for (int i = 1; i <= count; i++)
            {
                using (Bitmap frame = new Bitmap(first.Width, first.Height))
                using (Graphics graphics = Graphics.FromImage(frame))
                {
                    int edge = first.Width * i / count;
                    graphics.DrawImage(first, 0, 0, first.Width, first.Height);
                    graphics.DrawImage(second, new Rectangle(0, 0, edge, first.Height), 0, 0, second.Width * i / count, second.Height, GraphicsUnit.Pixel);
                    frame.Save(name + separator + i + ".png", System.Drawing.Imaging.ImageFormat.Png);
                }
            }
        }
        return 0;
    }
}
