/*
 * Reads, writes and edits AVI files through avifil32. DocumentFile owns the file handle and hands
 * out its video stream as a Document, which GetDocument caches and Close releases together with
 * the file. Reading frames needs OpenFrames before GetFrame and CloseFrames after. Writing starts
 * with CreateVideoStream, whose first bitmap fixes the frame size, and goes on with AppendFrame or
 * WriteFrame. Document2 wraps a stream in an editable copy for cut, copy and paste, and
 * DocumentFile.Save writes that copy out; FramePlayer's worker thread plays a Document frame by
 * frame.
 */
namespace Animation
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;

    // The engine's AVI file over avifil32 (002: LogWriter): an existing file opened (open) or a new one made.
    public class DocumentFile
    {
        /// <summary>
        /// Native file handle, shared with every Document made from it; only Close releases it, and
        /// Close then sets it back to zero.
        /// </summary>
        private IntPtr file;
        /// <summary>
        /// The file's video stream, read by GetDocument or made by CreateVideoStream; the same
        /// object is returned until CreateVideoStream replaces it.
        /// </summary>
        private Document video;
        /// <summary>
        /// Kept so GetDocument can read the file's length on disk.
        /// </summary>
        private string name;

        public DocumentFile(string fileName, bool open)
        {
            name = fileName;
            // Each instance initialises the AVI library, and Close balances this with AVIFileExit.
            NativeMethods.AVIFileInit();
            // open picks between the two mode sets; any nonzero result from the call throws
            // through Check.
            NativeMethods.Check(NativeMethods.AVIFileOpenW(out file, fileName, open ? ConversionOptions.OpenReadWrite : ConversionOptions.OpenCreate | ConversionOptions.OpenWrite, IntPtr.Zero));
        }

        public Document GetDocument()
        {
            // Index 0 takes the first video stream; later calls return the cached Document without
            // reading the file again.
            if (video == null)
            {
                IntPtr stream;
                NativeMethods.Check(NativeMethods.AVIFileGetStream(file, out stream, ConversionOptions.VideoStreamType, 0));
                video = new Document(file, stream);
                // The size is taken once, when the stream is first read, so later writes do not
                // change FileSize.
                video.bytes = new FileInfo(name).Length;
            }
            return video;
        }

        public NativeExporter GetAudioStream()
        {
            IntPtr stream;
            NativeMethods.Check(NativeMethods.AVIFileGetStream(file, out stream, ConversionOptions.AudioStreamType, 0));
            // Each call opens a new handle to the first audio stream; nothing here keeps or
            // releases it.
            return new NativeExporter(0, stream);
        }

        // New video stream at the given rate, starting with the given frame.
        public Document CreateVideoStream(bool compress, double rate, Bitmap first)
        {
            // Replaces any cached stream, so GetDocument returns this new one afterwards.
            video = new Document(file, compress, rate, first);
            return video;
        }

        // Puts a picture file in place of one frame.
        public void ReplaceFrame(string picture, int position)
        {
            using (Bitmap bitmap = new Bitmap(picture))
            {
                // WriteFrame scales the picture to the stream's frame size, so a picture of any
                // size fits.
                GetDocument().WriteFrame(position, bitmap);
            }
        }

        // New file with the frames from second start to second end.
        public DocumentFile CopyRange(string fileName, int start, int end)
        {
            Document source = GetDocument();
            DocumentFile target = new DocumentFile(fileName, false);
            source.OpenFrames();
            // Seconds become frame indices by multiplying by the rate and truncating: at 25 fps,
            // start 2 and end 4 copy frames 50 to 99, and the end is clipped to the stream's
            // length.
            int last = Math.Min(source.FrameCount, (int)(end * source.FrameRate));
            for (int i = (int)(start * source.FrameRate); i < last; i++)
            {
                using (Bitmap frame = source.GetFrame(i))
                {
                    // The first frame creates the target's uncompressed stream at the source rate
                    // and the rest are appended; an empty range leaves the target with no video
                    // stream.
                    if (target.video == null) target.CreateVideoStream(false, source.FrameRate, frame); else target.video.AppendFrame(frame);
                }
            }
            source.CloseFrames();
            return target;
        }

        public static void Save(string fileName, Document2 movie) { movie.ExportStream(fileName); }

        // Adds the samples of a WAV file as the audio stream, starting at the given video frame.
        public void Write(string wavFile, int frame)
        {
            byte[] wav = File.ReadAllBytes(wavFile);
            ConversionOptions.WaveFormatEx format = new ConversionOptions.WaveFormatEx();
            // The scan starts after the 12-byte RIFF header; length stays 0 unless a data chunk is
            // found.
            int data = 12, length = 0;
            // Each chunk is a 4-byte ASCII id and a little-endian size, then its body; the loop
            // stops once fewer than 8 bytes remain.
            while (data + 8 <= wav.Length)
            {
                string id = Encoding.ASCII.GetString(wav, data, 4);
                int size = BitConverter.ToInt32(wav, data + 4);
                data += 8;
                if (id == "fmt ")
                {
                    // Fields are read at their WAVEFORMATEX offsets inside the fmt chunk body.
                    format.FormatTag = BitConverter.ToInt16(wav, data);
                    format.Channels = BitConverter.ToInt16(wav, data + 2);
                    format.SamplesPerSecond = BitConverter.ToInt32(wav, data + 4);
                    format.AverageBytesPerSecond = BitConverter.ToInt32(wav, data + 8);
                    format.BlockAlign = BitConverter.ToInt16(wav, data + 12);
                    format.BitsPerSample = BitConverter.ToInt16(wav, data + 14);
                }
                if (id == "data")
                {
                    // The length is capped at the bytes actually present, so a truncated file
                    // gives a shorter block instead of a read past the array.
                    length = Math.Min(size, wav.Length - data);
                    break;
                }
                // Chunk bodies are padded to an even size: a 17-byte chunk moves the scan on by 18
                // bytes.
                data += size + (size & 1);
            }
            // BlockAlign 0 means no fmt chunk was read; without both chunks there is nothing to
            // write.
            if (format.BlockAlign == 0 || length == 0)
            {
                throw new Exception("no PCM data in " + wavFile);
            }
            ConversionOptions.ScaleRatio info = Document.NewInfo(ConversionOptions.AudioStreamType);
            // With Scale set to the block size and Rate to bytes per second, Rate/Scale is blocks
            // per second: 16-bit stereo at 44100 Hz has BlockAlign 4 and 176400 bytes per second,
            // giving 44100.
            info.Scale = format.BlockAlign;
            info.Rate = format.AverageBytesPerSecond;
            info.SampleSize = format.BlockAlign;
            info.SuggestedBufferSize = format.AverageBytesPerSecond;
            if (frame > 0)
            {
                // The start is the frame's time in samples: frame 50 at 25 fps is 2 seconds, which
                // at 44100 samples per second gives 88200.
                info.Start = (int)(frame / GetDocument().FrameRate * format.SamplesPerSecond);
            }
            IntPtr stream;
            NativeMethods.Check(NativeMethods.AVIFileCreateStream(file, out stream, ref info));
            try
            {
                // 18 bytes is the WAVEFORMATEX layout including its extra-size field.
                NativeMethods.Check(NativeMethods.AVIStreamSetFormat(stream, 0, ref format, 18));
                // Pinning holds the array at a fixed address while the native write reads through
                // the pointer into it.
                GCHandle pinned = GCHandle.Alloc(wav, GCHandleType.Pinned);
                try
                {
                    // The pointer is moved to the data chunk body, and the sample count is bytes
                    // over block size: 176400 bytes in 4-byte blocks are 44100 samples.
                    NativeMethods.Check(NativeMethods.AVIStreamWrite(stream, 0, length / format.BlockAlign, pinned.AddrOfPinnedObject() + data, length, 0, IntPtr.Zero, IntPtr.Zero));
                }
                finally
                {
                    pinned.Free();
                }
            }
            finally
            {
                // The stream handle is released whether or not the writes succeed.
                NativeMethods.AVIStreamRelease(stream);
            }
        }

        public void Close()
        {
            // The video stream is closed before the file handle; the handle is then zeroed, so a
            // second Close skips the release.
            if (video != null)
            {
                video.Close();
            }
            if (file != IntPtr.Zero)
            {
                NativeMethods.AVIFileRelease(file);
                file = IntPtr.Zero;
            }
            // Balances the AVIFileInit from the constructor.
            NativeMethods.AVIFileExit();
        }
    }

    // A video stream of a DocumentFile (002: VideoStream), 24-bit frames.
    public class Document : NativeHandleBase
    {
        /// <summary>
        /// Borrowed from the owning DocumentFile and never released here.
        /// </summary>
        protected IntPtr file;
        /// <summary>
        /// Read from the stream when it is opened and raised by AppendFrame, so the next append
        /// lands at the next free index.
        /// </summary>
        protected int count;
        protected double rate;
        protected int width;
        protected int height;
        /// <summary>
        /// Set only by DocumentFile.GetDocument.
        /// </summary>
        internal long bytes;
        /// <summary>
        /// Frame reader from OpenFrames; zero when none is open.
        /// </summary>
        private IntPtr frames;

        internal Document(IntPtr file, IntPtr stream)
        {
            this.file = file;
            handle = stream;
            ConversionOptions.ScaleRatio info = NewInfo(0);
            NativeMethods.Check(NativeMethods.AVIStreamInfo(stream, ref info, Marshal.SizeOf(info)));
            // Rate over Scale, so Rate 30000 and Scale 1001 give about 29.97 fps.
            rate = (double)info.Rate / info.Scale;
            count = NativeMethods.AVIStreamLength(stream);
            ConversionOptions.BitmapInfoHeader format = new ConversionOptions.BitmapInfoHeader();
            int size = Marshal.SizeOf(format);
            // Reads the bitmap header of the stream's format to learn the frame size.
            NativeMethods.Check(NativeMethods.AVIStreamReadFormat(stream, 0, ref format, ref size));
            width = format.Width;
            height = format.Height;
        }

        internal Document(IntPtr file, bool compress, double frameRate, Bitmap first)
        {
            this.file = file;
            rate = frameRate;
            width = first.Width;
            height = first.Height;
            ConversionOptions.ScaleRatio info = NewInfo(ConversionOptions.VideoStreamType);
            // The rate is stored in thousandths: 29.97 fps becomes 29970 over 1000, and any
            // further decimals are truncated.
            info.Scale = 1000;
            info.Rate = (int)(frameRate * 1000);
            // The buffer hint is one 24-bit frame: the padded row length times the height.
            info.SuggestedBufferSize = Stride * height;
            info.Frame.Right = (uint)width;
            info.Frame.Bottom = (uint)height;
            NativeMethods.Check(NativeMethods.AVIFileCreateStream(file, out handle, ref info));
            // The compressed stream wraps the raw one and takes the writes in its place (see
            // Target).
            if (compress)
            {
                NativeMethods.ExportParams options = new NativeMethods.ExportParams();
                options.FourCCType = (uint)ConversionOptions.VideoStreamType;
                NativeMethods.Check(NativeMethods.AVIMakeCompressedStream(out compressedHandle, handle, options, IntPtr.Zero));
                isCompressed = true;
            }
            ConversionOptions.BitmapInfoHeader format = new ConversionOptions.BitmapInfoHeader();
            // 40 is the BITMAPINFOHEADER size; one plane at 24 bits describes an uncompressed RGB
            // frame.
            format.Size = 40;
            format.Width = width;
            format.Height = height;
            format.Planes = 1;
            format.BitCount = 24;
            format.SizeImage = Stride * height;
            // The format goes to Target, so with compression on it is set on the compressed
            // stream.
            NativeMethods.Check(NativeMethods.AVIStreamSetFormat(Target, 0, ref format, 40));
            // The first bitmap becomes frame 0 and count becomes 1.
            AppendFrame(first);
        }

        /// <summary>
        /// Copies the properties but no stream handle; a derived class sets its own handle.
        /// </summary>
        protected Document(Document source)
        {
            file = source.file;
            count = source.count;
            rate = source.rate;
            width = source.width;
            height = source.height;
        }

        /// <summary>
        /// Blank stream info of the given type; Quality -1 asks for the default quality, and Name
        /// is given its 64 entries so it is not null when marshaled.
        /// </summary>
        internal static ConversionOptions.ScaleRatio NewInfo(int type)
        {
            ConversionOptions.ScaleRatio info = new ConversionOptions.ScaleRatio();
            info.FourCCType = type;
            info.Quality = -1;
            info.Name = new ushort[64];
            return info;
        }

        /// <summary>
        /// Bytes per 24-bit row, rounded up to a multiple of 4: width 10 needs 30 bytes and gets
        /// 32.
        /// </summary>
        private int Stride { get { return (width * 3 + 3) & ~3; } }

        /// <summary>
        /// Frames and the format go to the compressed stream when there is one, and to the raw
        /// stream otherwise.
        /// </summary>
        private IntPtr Target { get { return isCompressed ? compressedHandle : handle; } }

        public long FileSize { get { return bytes; } }
        public Size FrameSize { get { return new Size(width, height); } }
        public int FrameCount { get { return count; } }
        public double FrameRate { get { return rate; } }

        internal void WriteFrame(int position, Bitmap frame)
        {
            using (Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    // Draws the input scaled into a 24-bit bitmap of the stream's size, whatever
                    // the input's size or pixel format.
                    graphics.DrawImage(frame, 0, 0, width, height);
                }
                // AVI frames store their rows bottom-up, so the bitmap is flipped before its bits
                // are handed over.
                bitmap.RotateFlip(RotateFlipType.RotateNoneFlipY);
                BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                // The result is checked only after UnlockBits, so the bitmap is unlocked even when
                // the write fails.
                int result = NativeMethods.AVIStreamWrite(Target, position, 1, data.Scan0, data.Stride * height, 0, IntPtr.Zero, IntPtr.Zero);
                bitmap.UnlockBits(data);
                NativeMethods.Check(result);
            }
        }

        public void AppendFrame(Bitmap frame)
        {
            WriteFrame(count, frame);
            count++;
        }

        public void OpenFrames()
        {
            ConversionOptions.BitmapInfoHeader format = new ConversionOptions.BitmapInfoHeader();
            format.Size = 40;
            format.BitCount = 24;
            // Asks for 24-bit frames from the raw stream, with the other header fields left zero;
            // GetFrame needs this reader.
            frames = NativeMethods.AVIStreamGetFrameOpen(handle, ref format);
            if (frames == IntPtr.Zero)
            {
                throw new Exception("AVIStreamGetFrameOpen failed");
            }
        }

        public Bitmap GetFrame(int position)
        {
            IntPtr dib = NativeMethods.AVIStreamGetFrame(frames, position);
            if (dib == IntPtr.Zero)
            {
                throw new Exception("AVIStreamGetFrame failed at " + position);
            }
            // The returned pointer starts with the bitmap header, and the pixel rows follow right
            // after its Size bytes.
            ConversionOptions.BitmapInfoHeader format = (ConversionOptions.BitmapInfoHeader)Marshal.PtrToStructure(dib, typeof(ConversionOptions.BitmapInfoHeader));
            Bitmap frame = new Bitmap(format.Width, format.Height, PixelFormat.Format24bppRgb);
            BitmapData data = frame.LockBits(new Rectangle(0, 0, format.Width, format.Height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            int stride = (format.Width * 3 + 3) & ~3;
            byte[] row = new byte[stride];
            for (int y = 0; y < format.Height; y++)
            {
                // Source row y goes to row Height-1-y of the bitmap, and only Width*3 bytes are
                // copied, so the padding is dropped.
                Marshal.Copy(dib + format.Size + y * stride, row, 0, stride);
                Marshal.Copy(row, 0, data.Scan0 + (format.Height - 1 - y) * data.Stride, format.Width * 3);
            }
            frame.UnlockBits(data);
            return frame;
        }

        public void SaveFrame(int position, string fileName)
        {
            using (Bitmap frame = GetFrame(position))
            {
                frame.Save(fileName, ImageFormat.Bmp);
            }
        }

        public void CloseFrames()
        {
            // After this, GetFrame needs another OpenFrames.
            NativeMethods.AVIStreamGetFrameClose(frames);
            frames = IntPtr.Zero;
        }

        // Copies the frames into a new file, as a plain (compress false) or compressed stream.
        public DocumentFile CopyTo(string fileName, bool compress, out Document copy)
        {
            DocumentFile target = new DocumentFile(fileName, false);
            OpenFrames();
            copy = null;
            // The first frame creates the stream with this stream's rate and size; a stream with
            // no frames leaves copy null.
            for (int i = 0; i < count; i++)
            {
                using (Bitmap frame = GetFrame(i))
                {
                    if (copy == null) copy = target.CreateVideoStream(compress, rate, frame); else copy.AppendFrame(frame);
                }
            }
            CloseFrames();
            return target;
        }

        /// <summary>
        /// Saves the raw stream handle as a single-stream file.
        /// </summary>
        public override void ExportStream(string fileName)
        {
            NativeMethods.ExportParams options = new NativeMethods.ExportParams();
            options.FourCCType = (uint)ConversionOptions.VideoStreamType;
            IntPtr stream = handle;
            NativeMethods.Check(NativeMethods.AVISaveV(fileName, 0, 0, 1, ref stream, ref options));
        }
    }

    // An editable video stream (PageEditor's movie).
    public class Document2 : Document
    {
        /// <summary>
        /// Copies the source's size, rate and count, then makes an editable stream over the source
        /// stream; edits go to the new stream.
        /// </summary>
        public Document2(Document source) : base(source)
        {
            NativeMethods.Check(NativeMethods.CreateEditableStream(out handle, source.Handle));
        }

        /// <summary>
        /// Returns a new stream holding the given range; this stream and its count are unchanged.
        /// </summary>
        public IntPtr Resample(int start, int length)
        {
            IntPtr result;
            NativeMethods.Check(NativeMethods.EditStreamCopy(handle, ref start, ref length, out result));
            return result;
        }

        public IntPtr Stretch(int start, int length)
        {
            IntPtr result;
            // length is passed by reference, so the count drops by whatever value the call leaves
            // in it.
            NativeMethods.Check(NativeMethods.EditStreamCut(handle, ref start, ref length, out result));
            count -= length;
            return result;
        }

        public void InsertFrames(IntPtr source, int start, int position, int length)
        {
            NativeMethods.Check(NativeMethods.EditStreamPaste(handle, ref position, ref length, source, start, length));
            // Raised by the length the call leaves in its reference argument.
            count += length;
        }

        public void InsertFrames(Document source, int start, int position, int length) { InsertFrames(source.Handle, start, position, length); }

        public ConversionOptions.ScaleRatio FrameRateRatio
        {
            get
            {
                ConversionOptions.ScaleRatio info = NewInfo(0);
                // Read from the stream each time, not from the cached rate.
                NativeMethods.Check(NativeMethods.AVIStreamInfo(handle, ref info, Marshal.SizeOf(info)));
                return info;
            }
        }

        public void SetFrameRateRatio(ConversionOptions.ScaleRatio info)
        {
            NativeMethods.Check(NativeMethods.EditStreamSetInfo(handle, ref info, Marshal.SizeOf(info)));
            // Keeps the cached rate in step: Rate 25 over Scale 1 gives 25.0.
            rate = (double)info.Rate / info.Scale;
        }
    }

    public partial class FramePlayer
    {
        /// <summary>
        /// Runs on a worker thread. It reads frames in order until the end or until isProcessing is
        /// cleared, and uses Invoke to run each screen and counter update on the controls' thread;
        /// then it closes the reader and raises Stopped.
        /// </summary>
        private void ThreadProc()
        {
            video.OpenFrames();
            for (frameCounter = 0; isProcessing && frameCounter < video.FrameCount; frameCounter++)
            {
                frame = video.GetFrame(frameCounter);
                pictureBox.Invoke(new FrameAction(UpdateScreen));
                countLabel.Invoke(new FrameAction(UpdateCount));
                // The pause between frames sets the playback speed.
                Thread.Sleep(msec);
            }
            video.CloseFrames();
            // Also cleared when the last frame is reached, so the player ends in the stopped state
            // either way.
            isProcessing = false;
            if (Stopped != null)
            {
                Stopped(this, EventArgs.Empty);
            }
        }
    }
}
