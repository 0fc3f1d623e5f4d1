// Stand-in for the engine's lost animated-GIF writer: each frame is encoded by System.Drawing's GIF
// encoder and its picture block (with its own colour table) is put into one looping GIF89a file.
namespace App.Imaging
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;

    public class FrameRecorder
    {
        private FileStream output;
        private int repeat = -1;
        private int delay;
        private int quality = 10;
        private bool first = true;

        public void SetRepeat(int count) { repeat = count; }

        // Kept for the caller; System.Drawing's encoder chooses the colours itself.
        public void SetQuality(int value) { quality = value; }

        public void SetDelay(int milliseconds) { delay = milliseconds / 10; }

        public bool Start(string fileName)
        {
            output = new FileStream(fileName, FileMode.Create);
            first = true;
            return true;
        }

        public bool AddFrame(Image frame)
        {
            byte[] gif;
            using (MemoryStream memory = new MemoryStream())
            {
                frame.Save(memory, ImageFormat.Gif);
                gif = memory.ToArray();
            }
            int table = (gif[10] & 0x80) != 0 ? 3 << ((gif[10] & 7) + 1) : 0;
            int position = 13 + table;
            if (first)
            {
                Write(new byte[] { (byte)'G', (byte)'I', (byte)'F', (byte)'8', (byte)'9', (byte)'a', gif[6], gif[7], gif[8], gif[9], 0, 0, 0 });
                if (repeat >= 0)
                {
                    Write(new byte[] { 0x21, 0xFF, 11, (byte)'N', (byte)'E', (byte)'T', (byte)'S', (byte)'C', (byte)'A', (byte)'P', (byte)'E', (byte)'2', (byte)'.', (byte)'0', 3, 1, (byte)repeat, (byte)(repeat >> 8), 0 });
                }
                first = false;
            }
            Write(new byte[] { 0x21, 0xF9, 4, 0, (byte)delay, (byte)(delay >> 8), 0, 0 });
            while (gif[position] == 0x21)
            {
                position += 2;
                while (gif[position] != 0) position += gif[position] + 1;
                position++;
            }
            int end = position + 10;
            if ((gif[position + 9] & 0x80) == 0 && table > 0)
            {
                gif[position + 9] = (byte)(0x80 | (gif[10] & 7));
                output.Write(gif, position, 10);
                output.Write(gif, 13, table);
            }
            else
            {
                end += (gif[position + 9] & 0x80) != 0 ? 3 << ((gif[position + 9] & 7) + 1) : 0;
                output.Write(gif, position, end - position);
            }
            int data = end + 1;
            while (gif[data] != 0) data += gif[data] + 1;
            output.Write(gif, end, data + 1 - end);
            return true;
        }

        public bool Finish()
        {
            output.WriteByte(0x3B);
            output.Close();
            return true;
        }

        private void Write(byte[] bytes) { output.Write(bytes, 0, bytes.Length); }
    }
}
