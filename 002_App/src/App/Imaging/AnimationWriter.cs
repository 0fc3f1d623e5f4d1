/*
 * Writes a sequence of bitmaps into an AVI file through the avifil32 API, alongside small helpers
 * for file names and four-character codes. The AnimationWriter constructor records the codec, rate
 * and size, measures the 24-bit row stride and opens the file. The first AddFrame call then
 * creates the raw stream and a compressed stream over it, and each call writes one frame at index
 * frameCount. Failures clear the shared Succeeded flag, after which frame and stream steps skip
 * their work. Close must come last to release the handles and end the library session the
 * constructor began.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace App.Imaging
{
    /// <summary>
    /// Stateless string helpers, so one instance can serve any number of calls.
    /// </summary>
    internal class PathFormatter
    {
        /// <summary>
        /// Runs eleven string.Replace passes in a fixed order, each working on the result of the
        /// previous pass; a null name throws on the first call.
        /// </summary>
        public string SanitizeFileName(string name)
        {
            name = name.Replace(StringDecoder.Decode("*"), StringDecoder.Decode(""));
            name = name.Replace(StringDecoder.Decode("."), StringDecoder.Decode(""));
            name = name.Replace(StringDecoder.Decode("]"), StringDecoder.Decode(""));
            name = name.Replace(StringDecoder.Decode(">"), StringDecoder.Decode(""));
            name = name.Replace(StringDecoder.Decode("$"), StringDecoder.Decode(""));
            name = name.Replace(StringDecoder.Decode("+"), StringDecoder.Decode(""));
            name = name.Replace(StringDecoder.Decode(";"), StringDecoder.Decode(""));
            name = name.Replace(StringDecoder.Decode("}"), StringDecoder.Decode(""));
            name = name.Replace(StringDecoder.Decode("#"), StringDecoder.Decode(""));
            name = name.Replace(StringDecoder.Decode("="), StringDecoder.Decode(""));
            name = name.Replace(StringDecoder.Decode("?"), StringDecoder.Decode(""));
            return name;
        }

        /// <summary>
        /// Concatenates eleven decoded pieces in order and returns the joined text.
        /// </summary>
        public string BuildDefaultText()
        {
            string text = StringDecoder.Decode("");
            text += StringDecoder.Decode("");
            text += StringDecoder.Decode("");
            text += StringDecoder.Decode("");
            text += StringDecoder.Decode("");
            text += StringDecoder.Decode("");
            text += StringDecoder.Decode("");
            text += StringDecoder.Decode("");
            text += StringDecoder.Decode("");
            text += StringDecoder.Decode("");
            text += StringDecoder.Decode("");
            return text;
        }

        /// <summary>
        /// Concatenates four decoded pieces in order and returns the joined text.
        /// </summary>
        public string BuildFallbackText()
        {
            string text = StringDecoder.Decode("");
            text += StringDecoder.Decode("");
            text += StringDecoder.Decode("");
            text += StringDecoder.Decode("");
            return text;
        }

        /// <summary>
        /// Cuts the text at the last marker first, and only then strips the directory and
        /// extension, so a marker inside a folder name still counts.
        /// </summary>
        public string GetBaseName(string path)
        {
            return System.IO.Path.GetFileNameWithoutExtension(GetTextAfterLastBracket(path));
        }

        /// <summary>
        /// LastIndexOf gives -1 when the marker is absent, making this Substring(0, Length), which
        /// is the whole text; for example, a marker at index 3 of a 10-character text gives
        /// Substring(4, 6).
        /// </summary>
        public string GetTextAfterLastBracket(string text)
        {
            int index = text.LastIndexOf(StringDecoder.Decode("]"));
            return text.Substring(index + 1, text.Length - index - 1);
        }
    }

    /// <summary>
    /// An empty user control that only owns a component container and uses font-based scaling.
    /// </summary>
    public class PlaceholderControl : UserControl
    {
        System.ComponentModel.IContainer components = null;

        public PlaceholderControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the container only on an explicit Dispose, not on the finalizer path, then lets
        /// the base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }

    /// <summary>
    /// Packs four characters into a little-endian 32-bit code of the kind AVI uses for stream types
    /// and codec handlers, and also exposes named codes and three small plain values.
    /// </summary>
    public class IdCodec
    {
        /// <summary>
        /// The first character lands in the lowest byte; for example, 'a','b','c','d' (0x61 to
        /// 0x64) give 0x64636261.
        /// </summary>
        public static uint ToFourCc(char first, char second, char third, char fourth)
        {
            return Convert.ToUInt32(first | second << 8 | third << 16 | fourth << 24);
        }

        /// <summary>
        /// Rejects any code that is not exactly four characters, then lower-cases it before
        /// packing, so "ABCD" and "abcd" give the same value.
        /// </summary>
        public static uint ToFourCc(string code)
        {
            if (code.Length != 4)
            {
                throw new Exception(StringDecoder.Decode(""));
            }
            char[] chars = code.ToLower().ToCharArray();
            return ToFourCc(chars[0], chars[1], chars[2], chars[3]);
        }

        /// <summary>
        /// Each named code is decoded and packed again on every read; the decoded text must be four
        /// characters long, or ToFourCc throws.
        /// </summary>
        public static uint CinepakCodec
        {
            get { return ToFourCc(StringDecoder.Decode("gŵɫͥ")); }
        }

        public static uint DivX
        {
            get { return ToFourCc(StringDecoder.Decode("")); }
        }

        public static uint XviD
        {
            get { return ToFourCc(StringDecoder.Decode("|ŵɫͥ")); }
        }

        public static uint MicrosoftVideo1
        {
            get { return ToFourCc(StringDecoder.Decode("IŐɔ͂")); }
        }

        public static uint WindowsMediaVideo9
        {
            get { return ToFourCc(StringDecoder.Decode("SŎɔ̲")); }
        }

        public static uint WindowsMediaVideo8
        {
            get { return ToFourCc(StringDecoder.Decode("SŎɔ̳")); }
        }

        public static uint WindowsMediaVideo7
        {
            get { return ToFourCc(StringDecoder.Decode("SŎɔ̰")); }
        }

        public static uint MicrosoftRLE
        {
            get { return ToFourCc(StringDecoder.Decode("IőɎ̈́")); }
        }

        public static uint IntelIYUVcodec
        {
            get { return ToFourCc(StringDecoder.Decode("MŚɗ͗")); }
        }

        public static uint Indeo3
        {
            get { return ToFourCc(StringDecoder.Decode("Mŕȱ̱")); }
        }

        public static uint MicrosoftMPG4
        {
            get { return ToFourCc(StringDecoder.Decode("Iķɑ̳")); }
        }

        /// <summary>
        /// None, Custom and JustImages are small plain numbers, not packed codes.
        /// </summary>
        public static uint None
        {
            get { return 0u; }
        }

        public static uint Custom
        {
            get { return 1u; }
        }

        public static uint JustImages
        {
            get { return 2u; }
        }
    }

    /// <summary>
    /// P/Invoke declarations for the AVIFile functions; the int results are HRESULT codes in which
    /// zero means success, which is how AnimationWriter checks them.
    /// </summary>
    internal class AviFileNative
    {
        [DllImport("avifil32.dll")]
        public static extern void AVIFileInit();
        [DllImport("avifil32.dll")]
        public static extern int AVIFileOpenW(ref IntPtr file, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string fileName, int mode, int handler);
        [DllImport("avifil32.dll")]
        public static extern int AVIFileCreateStream(IntPtr file, out IntPtr stream, ref GlyphWidthTable streamInfo);
        [DllImport("avifil32.dll")]
        public static extern int AVIMakeCompressedStream(out IntPtr compressedStream, IntPtr stream, ref NativeMemoryInfo options, int handler);
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamSetFormat(IntPtr stream, int position, ref DibHeader format, int formatSize);
        [DllImport("avifil32.dll")]
        public static unsafe extern int AVISaveOptions(int window, uint flags, int streamCount, IntPtr* streams, NativeMemoryInfo** options);
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamWrite(IntPtr stream, int start, int samples, IntPtr buffer, int bufferSize, int flags, int samplesWritten, int bytesWritten);
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamRelease(IntPtr stream);
        [DllImport("avifil32.dll")]
        public static extern int AVIFileRelease(IntPtr file);
        [DllImport("avifil32.dll")]
        public static extern void AVIFileExit();
    }

    /// <summary>
    /// Native failures show up in Succeeded, and for frame writes also in ErrorMessage, rather than
    /// as exceptions, so callers must check these after each step.
    /// </summary>
    public class AnimationWriter
    {
        public bool Succeeded = true;
        public String ErrorMessage = StringDecoder.Decode("");
        IntPtr file;
        IntPtr stream;
        IntPtr compressedStream;
        /// <summary>
        /// Frames per second once paired with a scale of 1 in CreateStream.
        /// </summary>
        uint frameRate;
        /// <summary>
        /// Index of the next frame; zero makes AddFrame create the streams.
        /// </summary>
        int frameCount = 0;
        uint width, height, stride, streamType, codecHandler;
        /// <summary>
        /// Last native return code, overwritten by every call that sets it.
        /// </summary>
        int result = 0;

        public AnimationWriter(String fileName, uint codec, uint rate, int width, int height)
        {
            if (Succeeded)
            {
                // Stream type code passed on to both the raw and the compressed stream.
                streamType = IdCodec.ToFourCc(StringDecoder.Decode("rŪɦͲ"));

                codecHandler = codec;
                frameRate = rate;
                this.width = (uint)width;
                this.height = (uint)height;
                // A throwaway bitmap is locked only to learn the GDI+ row stride for 24-bit
                // pixels, which is width*3 rounded up to a multiple of four; for example, width 10
                // gives 30, padded to 32. That stride sizes every frame buffer.
                Bitmap bitmap = new System.Drawing.Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                System.Drawing.Imaging.BitmapData bitmapData = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, width, height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                stride = (uint)bitmapData.Stride;
                bitmap.UnlockBits(bitmapData);
                bitmap.Dispose();

                // Starts the AVIFile library session that AVIFileExit in Close ends.
                AviFileNative.AVIFileInit();
                // The handle goes into the file field; a nonzero result marks the writer failed,
                // so AddFrame never creates streams.
                result = AviFileNative.AVIFileOpenW(ref file, fileName, (int)Mode.CreateWrite, 0);
                if (result != 0)
                {
                    System.Console.WriteLine(StringDecoder.Decode("Ǽ̣ȏͿ̜˶ͩˊȷ͇Ⱥfɟ̬ͨŞŕˉșψq̗̦ȑͩ¿ǣɨ͕ϯȨ̮ǂ̌Ż͟Ƨɻ̢ͯ ŝͤ¸Ζǋ̩Ϟˈ͎̊ʝŜ̢̡ɲˏ̪ҳǼ̧͎̜Ұ̡ĢųɪˊϿrכ͢ȚϡŤǱ͇ūȮϹ̼Ƅ̣ɺ͔͆̉Ҵǽ̧̙͌ҭ̠ķɮͿ͍Ǻ́Ϙ̾ʔɔ͙Ʋͷ͜„ǭ̓σ̓Ǜŗ͜ͱʡŝȵ̔ƨʹĨύȼʇ̣͙̓ȩʑ̤̣Ν̱͖̿̌α̝ʏ̈́̉ˠͩȮ̅Ȼ͔ǵ͗С̄̍ŜϲĮΗʨΗ͠ò͟ũ͛Κ˫͠… ¨έä͎δ̧χʧ̧𜎌𜎌𜎌𜎌𜎌𜎌𜎌𜎌Ρʢ͊ͣ˘̞̙ʊ͆̑ȓ͆ˬґĢ̈́͢ͱ̱̚͏̛ΟąσʸË˞ˉ͘˳ǔ˵̇ĲϹ͗̀𜎌𜎌𜎌𜎌𜎌𜎌Όͳ̙̞ͥμ̮̓Ŝżں¨ˁͱƽ̙͌ŘψƮ́τ̳ɉ͒ǈ˨Ĉ͓˓̿Ʉˣüͯ̚åƴĜϜ̵̰͐ͫɓ̟ǯ̪İẋ̩̯̜ͣˎῑ̱͌ĪʊďǉϽς̱ͪ̒Ϛ͚ŨϧϺ͎Ϻ͑ŭϲ҈𜎌𜎌𜎌𜎌𜎌𜎌𜎌𜎌ŀɽԀ́Ͽ˙ͣ˔ųŜͰšˡŲ͑̿Ŧʙ̞̍ҮȌڭԁϢ̿Ȕ̊ԅŜ̩Ƞ¦҉ϰ͉ĚɦģƂ̐ӔͶ́ͼ́ˮ̊¹ɼĬҕ̈́̏­ͥ̓ɮ͜Ü̳ͺȔҥ҉Ħ˺ͧϫ̖ƬãŇȳ̆𜎌𜎌𜎌𜎌𜎌𜎌𜎌𜎌ː԰˧˘ŖɀӓԂɔĚȾ̽ΗĖԐϸƷ͵ɽ̊ŔѾʂĚўϽʈ̃̍Ȯ֊ʡ¼̬̩ԀӊҲΤӧɯðٷی͋Ǡʜʁ̨γ˾͉ʫ˾â̌Ύр˙ȓͳ̂Ν̓ȵ`ʫ̈ͮ̓Ñӑ̎â˝ٹʤ™ˈ̘ʙٜ̼ʎ̩̻أˠ̴˫̏ˌ̈ЩʺμЭ𜎌𜎌𜎌𜎌𜎌𜎌𜎌𜎌˨ʹƀŒбʸȅ̊𜎌𜎌𜎌𜎌𜎌𜎌դłν͛°̧ƥŏֳӽıӰɝ˧ͣӍ՞ŝɱ̄̾͢ǲ𜎌𜎌𜎌𜎌𜎌𜎌ʵʭɰȢʹͽ̏̽ʢ̀̃ĿֶǷƁέÛĒÏˊɐԤĞˇÁȇÓ̢҉̋Ц˪ԀΟ̧͚ĆιƾҔƸڵ͕̂ȢǠց˒ͥͱ̨Ĝ˖ǄɌֶˊͱҢʟͅâ˜ӼŸ̋ίړδͯϦЌۮͶϲ̔ϸԒ̫̓ͼ՜ͣ˨Υђ̗̱ͱʒɨȁ๚𤎖𤎖𤎖𤎖𤎖𤎖𤎖𤎖𤎖𤎖̳̀΍Ѡ̩̩Ĺ˜Ŕ˩νδ̺Խ˩̶͓҄Ȭͨ̒ɝʚ̐จ𤎖𤎖𤎖𤎖𤎖𤎖𤎖𤎖𤎖𤎖̝ɥƆӰթӑɷщ˝ҶǤԤʇݭäӲӛӋʷϚ۸Ұ̓˚̢ҵúȯ۲̼ࠖࠬ䐎𤎖𤎖𤎖𤎖𤎖𤎖𤎖𤎖𤎖𤎖𤎖𤎖𤎖𤎖𤎖𤎖𤎖𤎖ࡌ𜎌𜎌𜎌𜎌𜎌𜎌𜎌"));
                    Succeeded = false;
                }
            }
        }

        /// <summary>
        /// The frame must be at least width by height, because Clone takes exactly that rectangle
        /// from its top-left corner.
        /// </summary>
        public void AddFrame(Bitmap frame, bool quiet)
        {
            if (Succeeded)
            {
                // Streams are made only on the first frame, the raw one first, because the
                // compressed stream wraps it.
                if (frameCount == 0)
                {
                    CreateStream();
                    CreateCompressedStream();
                }

                // A copy, flipped to bottom-up rows: libgdiplus loses a flip of a 32bppArgb bitmap a Graphics drew on.
                Bitmap bitmap = frame.Clone(new System.Drawing.Rectangle(0, 0, (int)width, (int)height), System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                bitmap.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipX);

                // The native write reads the locked pixels directly, so the lock is held until
                // after AVIStreamWrite returns.
                System.Drawing.Imaging.BitmapData bitmapData = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, (int)width, (int)height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                try
                {

                    // Writes one sample at position frameCount with stride*height bytes; for
                    // example, a 10x5 frame with stride 32 sends 160 bytes. A flags value of zero
                    // sets no key-frame flag.
                    result = AviFileNative.AVIStreamWrite(compressedStream, frameCount, 1, bitmapData.Scan0, (int)(stride * height), 0, 0, 0);

                }
                catch (Exception)
                {

                    // An exception from the native call sets the same message as a nonzero result
                    // does.
                    ErrorMessage = StringDecoder.Decode("Ǽ̣ȏͿ̜˶ͩˊȷ͇̅Ƃ͓͒̽̀ᒜ͂𜎌𜎌𜎌𜎌ᒬ̡ŝ̀˪Ű̿Ι̌𜎌ᒼ̤̫̜ȵʎ˽̆ſͭᓌ࡬ᕔ⡔");
                    Succeeded = false;

                }
                // After a caught exception, result still holds the value from the previous call.
                if (result != 0)
                {
                    ErrorMessage = StringDecoder.Decode("Ǽ̣ȏͿ̜˶ͩˊȷ͇̅Ƃ͓͒̽̀ᒜ͂𜎌𜎌𜎌𜎌ᒬ̡ŝ̀˪Ű̿Ι̌𜎌ᒼ̤̫̜ȵʎ˽̆ſͭᓌ࡬ᕔ⡔");
                    Succeeded = false;
                }

                // The copy is released on every call, and frameCount advances even when the write
                // failed.
                bitmap.UnlockBits(bitmapData);
                bitmap.Dispose();
                frameCount++;
                return;
            }

            // Reached only once the writer has failed; quiet suppresses the console notice.
            if (!quiet)
            {
                System.Console.WriteLine(StringDecoder.Decode("Ǽ̣ȏͿ̜˶ͩˊȷ͇̅˯̩ͫ𜎌𜎌𜎌𜎌ᡖỆ̌ᡖȝ˫𜎌𜎌𜎌𜎌𜎌𜎌˳𜎌ᡔ𜎌ᡓ𜎌᡼˵𜎌ࡌ𜎌𜎌𜎌𜎌𜎌𜎌᠞⤌"));
            }
        }

        /// <summary>
        /// Releases the raw stream, the compressed stream and the file, skipping any handle never
        /// set, then ends the library session.
        /// </summary>
        public void Close()
        {
            if (stream != IntPtr.Zero)
            {
                AviFileNative.AVIStreamRelease(stream);
            }

            if (compressedStream != IntPtr.Zero)
            {
                AviFileNative.AVIStreamRelease(compressedStream);
            }

            if (file != IntPtr.Zero)
            {
                AviFileNative.AVIFileRelease(file);
            }

            AviFileNative.AVIFileExit();
        }

        /// <summary>
        /// Describes the video stream: Rate over Scale gives frames per second (for example, 25/1
        /// is 25 fps), the buffer hint is one frame's bytes, and the frame rectangle is the full
        /// image.
        /// </summary>
        void CreateStream()
        {
            if (Succeeded)
            {
                GlyphWidthTable streamInfo = default(GlyphWidthTable);
                streamInfo.FourCCType = streamType;
                streamInfo.FourCCHandler = codecHandler;
                streamInfo.Scale = 1u;
                streamInfo.Rate = frameRate;
                streamInfo.SuggestedBufferSize = height * stride;
                // All bits set is the stream-header value asking for the codec's default quality.
                streamInfo.Quality = uint.MaxValue;
                streamInfo.FrameBottom = height;
                streamInfo.FrameRight = width;

                try
                {

                    result = AviFileNative.AVIFileCreateStream(file, out stream, ref streamInfo);
                    if (result != 0) Succeeded = false;

                }
                catch (Exception ex)
                {

                    // ex.ToString() appends the exception type, message and stack trace to the
                    // console line.
                    Console.WriteLine(StringDecoder.Decode("Ǽ̞ȏͿ̜˶ͩˊȷ͇̅ҏ˨̗˶͌͠ī͕ͣ¼ɸǑǤϛ͸Ǧͻ̰̓ɯϤ̠̓˷͈Ɣ͕ϙŊà𜎌̃̒ș̬ŕı̜̚ͷή͗𜎌෌𜎌෠๸𜎌𜎌𜎌𜎌𜎌𜎌𜎌ȿො෤𜎌𜎌෴ƈ๸𜎌෠𜎌෌ຬ") + ex.ToString());

                    Succeeded = false;
                }
            }
        }

        /// <summary>
        /// Wraps the raw stream in the compressor chosen by codecHandler, then declares the input
        /// as bottom-up 24-bit frames, with a positive Height, to match the flipped buffers
        /// AddFrame writes.
        /// </summary>
        void CreateCompressedStream()
        {
            if (Succeeded)
            {
                try
                {
                    NativeMemoryInfo options = default(NativeMemoryInfo);
                    options.FourCCType = streamType;
                    options.FourCCHandler = codecHandler;
                    options.FormatPointer = new System.IntPtr(0);
                    options.ParametersPointer = new System.IntPtr(0);
                    result = AviFileNative.AVIMakeCompressedStream(out compressedStream, stream, ref options, 0);
                    if (result != 0) Succeeded = false;
                    DibHeader header = default(DibHeader);
                    // 40 is the byte size of this header structure and is passed again as
                    // formatSize below.
                    header.Size = 40u;
                    header.Width = (int)width;
                    header.Height = (int)height;
                    header.Planes = 1;
                    header.BitCount = 24;
                    // Uses the padded stride; for example, 32*5 gives 160 for a 10x5 frame.
                    header.ImageSize = stride * height;
                    result = AviFileNative.AVIStreamSetFormat(compressedStream, 0, ref header, 40);
                    if (result != 0) Succeeded = false;

                }
                catch (Exception)
                {

                    Succeeded = false;

                }
            }
        }
    }
}
