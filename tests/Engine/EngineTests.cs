/*
 * These tests run the engine programs make2any.exe and CreateVideo.exe on lists of small pictures
 * and check what they write. Each test gets a fresh temporary folder holding three 64 by 48
 * pictures, and List writes a list.txt in which "@" stands for that folder. Run executes a program
 * in a new application domain with the current directory set to the test folder and keeps its
 * console output in Captured. Videos are read back by Read, which loads the engine's AVI wrapper
 * by reflection in another domain, and the text answers (codecs.txt, output.txt) are read from the
 * programs folder.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Xunit;

namespace Tests.Engine
{
    // make2any.exe and CreateVideo.exe run in their own application domain (their options are static
    // fields); the AVI files they make are read back through the engine's own AVI wrapper.
    public class EngineTests : IDisposable
    {
        /// <summary>
        /// The folder that holds the engine programs and the files they answer in.
        /// </summary>
        private static readonly string Programs = AppDomain.CurrentDomain.BaseDirectory;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "engine " + Guid.NewGuid().ToString("N"));

        public EngineTests()
        {
            Directory.CreateDirectory(dir);
            Picture("red.png", Color.Red, Color.Red);
            Picture("blue.png", Color.Blue, Color.Blue);
            Picture("two.png", Color.Red, Color.Blue);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// The top 24 rows take the first colour and rows 24 to 47 the second; "two.png" is red
        /// over blue.
        /// </summary>
        private void Picture(string name, Color top, Color bottom)
        {
            using (Bitmap bitmap = new Bitmap(64, 48))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(top);
                    graphics.FillRectangle(new SolidBrush(bottom), 0, 24, 64, 24);
                }
                bitmap.Save(Path.Combine(dir, name), ImageFormat.Png);
            }
        }

        private string List(string text)
        {
            string list = Path.Combine(dir, "list.txt");
            // For example "@red.png;3" becomes "<dir>/red.png;3". Every call overwrites the same
            // list.txt.
            File.WriteAllText(list, text.Replace("@", dir + Path.DirectorySeparatorChar));
            return list;
        }

        /// <summary>
        /// Console output of the last Run, set in its finally block, so it is also filled when the
        /// program throws.
        /// </summary>
        private static string Captured;

        private static void Capture()
        {
            // Runs inside the program's domain: its console goes to a StringWriter, which is also
            // stored in the domain's data so that Run can read it afterwards.
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            AppDomain.CurrentDomain.SetData("out", output);
        }

        private int Run(string program, params string[] args)
        {
            AppDomain domain = AppDomain.CreateDomain(program, null, new AppDomainSetup { ApplicationBase = Programs });
            try
            {
                domain.DoCallBack(Capture);
                string current = Environment.CurrentDirectory;
                // The current directory is process-wide, so it is restored in finally even if the
                // program throws.
                Environment.CurrentDirectory = dir;
                try
                {
                    // The program's Main result is the return value, so tests can assert exit
                    // codes such as 0 and 1.
                    return domain.ExecuteAssembly(Path.Combine(Programs, program), args);
                }
                finally
                {
                    Environment.CurrentDirectory = current;
                    Captured = domain.GetData("out").ToString();
                }
            }
            finally
            {
                // Unloading drops the program's static options before the next run.
                AppDomain.Unload(domain);
            }
        }

        // A hidden name of the engine, through the engine's own decoder.
        private static string Hidden(string text)
        {
            Assembly engine = Assembly.LoadFrom(Path.Combine(Programs, "make2any.exe"));
            // The engine's StringDecoder.Decode is called by reflection on the given text, and its
            // result is passed straight on as a /F: value.
            return (string)engine.GetType("StringDecoder").GetMethod("Decode").Invoke(null, new object[] { text });
        }

        // Frame count, width, height, whether there is an audio stream, then the middle pixel of the asked frames;
        // each asked frame is dumped beside the AVI as <avi>.<frame>.bmp.
        private static object[] Read(string avi, params int[] frames)
        {
            // The path and frame list go in through domain data and the result comes back the same
            // way, so the engine assembly is loaded only in the child domain and unloaded with it.
            AppDomain domain = AppDomain.CreateDomain("read", null, new AppDomainSetup { ApplicationBase = Programs });
            try
            {
                domain.SetData("avi", avi);
                domain.SetData("frames", frames);
                domain.DoCallBack(ReadVideo);
                return (object[])domain.GetData("video");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void ReadVideo()
        {
            AppDomain domain = AppDomain.CurrentDomain;
            Assembly engine = Assembly.LoadFrom(Path.Combine(Programs, "make2any.exe"));
            object file = Activator.CreateInstance(engine.GetType("Animation.DocumentFile"), domain.GetData("avi"), true);
            object video = Call(file, "GetDocument");
            Size size = (Size)Call(video, "FrameSize");
            // The audio slot starts as true and is cleared when asking for the audio stream
            // throws.
            ArrayList result = new ArrayList { Call(video, "FrameCount"), size.Width, size.Height, true };
            try
            {
                Call(file, "GetAudioStream");
            }
            catch (TargetInvocationException)
            {
                result[3] = false;
            }
            Call(video, "OpenFrames");
            foreach (int i in (int[])domain.GetData("frames"))
            {
                // The middle pixel of frame i, at (width / 2, height / 2), followed by a dump of
                // the same frame to <avi>.<i>.bmp.
                result.Add(((Bitmap)Call(video, "GetFrame", i)).GetPixel((int)result[1] / 2, (int)result[2] / 2));
                Call(video, "SaveFrame", i, domain.GetData("avi") + "." + i + ".bmp");
            }
            Call(video, "CloseFrames");
            Call(file, "Close");
            domain.SetData("video", result.ToArray());
        }

        private static object Call(object target, string member, params object[] args)
        {
            PropertyInfo property = target.GetType().GetProperty(member);
            // A property of that name is read first, and only if there is none is a method of that
            // name invoked with the arguments.
            return property != null ? property.GetValue(target) : target.GetType().GetMethod(member).Invoke(target, args);
        }

        private static string Result(string name)
        {
            // make2any writes its answer files beside itself, not in the test folder.
            return File.ReadAllText(Path.Combine(Programs, name));
        }

        [Fact]
        public void ScanListsTheCodecsTheAviWriterTakes()
        {
            File.Delete(Path.Combine(Programs, "codecs.txt"));
            Assert.Equal(0, Run("make2any.exe", "/T", "/O"));
            // Codes are split on CRLF. "DIB " keeps its trailing space as a four-character code.
            Assert.Equal(new[] { "DIB ", "IYUV" }, Result("codecs.txt").Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void CodecCheckAnswersTrueForAWritableCodecAndFalseForARefusedOne()
        {
            // The answer to /C lands in output.txt: "True" for DIB and "False" for XVID.
            Run("make2any.exe", "/C", "/F:DIB ", "/O");
            Assert.Equal("True", Result("output.txt"));
            Run("make2any.exe", "/C", "/F:XVID", "/O");
            Assert.Equal("False", Result("output.txt"));
        }

        [Fact]
        public void ListBecomesAviWithEffectFramesAndTheClosingTrailer()
        {
            string avi = Path.Combine(dir, "out.avi");
            // The list holds 3 red frames, a 4-frame fade and 3 blue frames, at a frame size of
            // 100 by 80.
            Assert.Equal(0, Run("make2any.exe", List("@red.png;3\n~FADE;4\n@blue.png;3\n"), avi, "/W:100", "/H:80"));
            object[] video = Read(avi, 0, 4, 8);
            // 10 list frames plus 60 closing frames, with no audio stream. Frame 0 is red, frame 4
            // falls inside the fade (frames 3 to 6) and frame 8 is blue.
            Assert.Equal(new object[] { 10 + 60, 100, 80, false }, new[] { video[0], video[1], video[2], video[3] });
            Color red = (Color)video[4], fade = (Color)video[5], blue = (Color)video[6];
            Assert.True(red.R > 200 && red.B < 50);
            // Halfway through the fade, both red and blue show.
            Assert.True(fade.R > 80 && fade.B > 80);
            Assert.True(blue.B > 200 && blue.R < 50);
        }

        [Fact]
        public void CreateVideoReadsTheArgumentsAs005PassesThem()
        {
            File.WriteAllBytes(Path.Combine(dir, "tone.wav"), Wav());
            // Spaces in paths are passed to CreateVideo as commas. The "++" entry names the sound
            // file, and the two pictures add 3 + 4 frames.
            string list = List("++@tone.wav\n@red.png;3\n@blue.png;4\n").Replace(' ', ',');
            string avi = Path.Combine(dir, "my clip.avi");
            Assert.Equal(0, Run("CreateVideo.exe", "True", "2", "en", list, avi.Replace(' ', ','), "/F:DIB", "/H:48", "/W:64", "/WAV:" + Path.Combine(dir, "tone.wav").Replace(' ', ','), "/REG"));
            object[] video = Read(avi);
            // 3 + 4 = 7 frames at 64 by 48, with an audio stream from tone.wav; /REG adds no
            // closing frames.
            Assert.Equal(new object[] { 7, 64, 48, true }, video);
        }

        // /A keeps the picture's aspect ratio (go.bat and the Video button pass it).
        [Fact]
        public void KeepAspectOptionFitsThePictureIntoTheFrame()
        {
            string avi = Path.Combine(dir, "aspect.avi");
            Assert.Equal(0, Run("CreateVideo.exe", "True", "1", "en", List("@red.png;2\n").Replace(' ', ','), avi.Replace(' ', ','), "/F:DIB", "/W:64", "/H:96", "/A", "/REG"));
            object[] video = Read(avi, 0);
            // The 64 by 48 picture goes into a 64 by 96 frame. The centre pixel (32, 48) is still
            // red.
            Assert.Equal(new object[] { 2, 64, 96, false }, new[] { video[0], video[1], video[2], video[3] });
            Assert.True(((Color)video[4]).R > 200);
        }

        [Fact]
        public void PngOptionWritesOnePictureAFrame()
        {
            Assert.Equal(0, Run("make2any.exe", List("@red.png;3\n~FADE;4\n@blue.png;2\n"), Path.Combine(dir, "seq"), "/F:" + Hidden("*œɌ͆"), "/W:64", "/H:48"));
            // 3 + 4 + 2 list frames give nine files starting with "seq".
            Assert.Equal(9, Directory.GetFiles(dir, "seq*").Length);
        }

        [Fact]
        public void GifOptionWritesOneAnimatedGif()
        {
            string gif = Path.Combine(dir, "anim.gif");
            // The picture entries ask for 300 and 200 frames.
            Assert.Equal(0, Run("make2any.exe", List("@red.png;300\n~FADE;4\n@blue.png;200\n"), gif, "/F:" + Hidden("*ńɋ͇"), "/W:64", "/H:48", "/REG"));
            using (Image image = Image.FromFile(gif))
            {
                // Six GIF frames from 504 list frames shows that a held picture is not stored once
                // per list frame.
                Assert.Equal(6, image.GetFrameCount(FrameDimension.Time));
            }
        }

        // /S with GIF output: a GIF for each entry, named after it.
        [Fact]
        public void GifOptionWithOneFilePerEntryWritesAGifForEachEntry()
        {
            Assert.Equal(0, Run("make2any.exe", List("@red.png;300\n@blue.png;200\n"), Path.Combine(dir, "anim"), "/F:" + Hidden("*ńɋ͇"), "/S", "/W:64", "/H:48", "/REG"));
            foreach (string entry in new[] { "red", "blue" })
                using (Image image = Image.FromFile(Directory.GetFiles(dir, "anim*" + entry + "*").Single()))
                    Assert.Equal(ImageFormat.Gif, image.RawFormat);
        }

        [Fact]
        public void RefusedCodecFailsTheBuild()
        {
            // A refused codec makes make2any return 1.
            Assert.Equal(1, Run("make2any.exe", List("@red.png;3\n"), Path.Combine(dir, "out.avi"), "/F:XVID", "/REG"));
        }

        // A list entry that is no picture stops the build, and /O's output.txt says so.
        [Fact]
        public void EntryThatIsNoPictureFailsTheBuild()
        {
            File.WriteAllText(Path.Combine(dir, "text.png"), "no picture");
            Run("make2any.exe", List("@red.png;3\n@text.png;3\n"), Path.Combine(dir, "out.avi"), "/O", "/REG");
            // The text file named like a PNG makes /O's answer "False".
            Assert.Equal("False", Result("output.txt"));
        }

        [Fact]
        public void AutomaticCodecFallsBackToWhatTheWriterTakes()
        {
            string avi = Path.Combine(dir, "auto.avi");
            Assert.Equal(0, Run("make2any.exe", List("@red.png;3\n"), avi, "/F:" + Hidden("Fņɑ͕"), "/REG"));
            // The file reads back with the list's 3 frames and no closing frames, as /REG is
            // given.
            Assert.Equal(3, Read(avi)[0]);
        }

        // Red over blue stays so, also when /B draws each frame anew.
        [Fact]
        public void FramesAreStoredUpright()
        {
            string list = List("@two.png;2\n"), avi = Path.Combine(dir, "two.avi"), border = Path.Combine(dir, "border.avi");
            // The same list goes through make2any and through CreateVideo with /B, both at 160 by
            // 120.
            Assert.Equal(0, Run("make2any.exe", list, avi, "/W:160", "/H:120", "/REG"));
            Assert.Equal(0, Run("CreateVideo.exe", "True", "1", "en", list.Replace(' ', ','), border.Replace(' ', ','), "/F:DIB", "/W:160", "/H:120", "/B", "/REG"));
            foreach (string video in new[] { avi, border })
            {
                Read(video, 0, 1);
                foreach (int i in new[] { 0, 1 })
                    using (Bitmap frame = new Bitmap(video + "." + i + ".bmp"))
                        Assert.True(frame.GetPixel(80, 40).R > 200 && frame.GetPixel(80, 80).B > 200, video + " frame " + i);
            }
        }

        // Without /REG the closing frames show the engine's caption, light on black, across the middle.
        [Fact]
        public void ClosingTrailerShowsItsCaption()
        {
            string avi = Path.Combine(dir, "trailer.avi");
            Assert.Equal(0, Run("make2any.exe", List("@red.png;1\n"), avi, "/W:160", "/H:120"));
            // 1 list frame plus the closing frames; frame 30 lies among the closing frames.
            Read(avi, 30);
            using (Bitmap frame = new Bitmap(avi + ".30.bmp"))
                Assert.Contains(Enumerable.Range(0, 160), x => frame.GetPixel(x, 60).GetBrightness() > 0.3f);
        }

        // IYUV (go.bat's codec): planar YUV 4:2:0 frames under 'IYUV' headers, read back in their colours.
        [Fact]
        public void IyuvVideoIsWrittenAndReadBack()
        {
            string avi = Path.Combine(dir, "iyuv.avi");
            Assert.Equal(0, Run("make2any.exe", List("@red.png;3\n@blue.png;2\n"), avi, "/F:IYUV", "/W:64", "/H:48", "/REG"));
            byte[] bytes = File.ReadAllBytes(avi);
            string riff = Encoding.ASCII.GetString(bytes);
            // In strh, the handler code follows the tag, the size and the stream type, 12 bytes
            // after the tag. In strf, the compression field of the bitmap header sits 24 bytes
            // after the tag.
            Assert.Equal("IYUVIYUV", riff.Substring(riff.IndexOf("strh") + 12, 4) + riff.Substring(riff.IndexOf("strf") + 24, 4));
            // One frame chunk holds a full 64 by 48 Y plane plus two quarter-size chroma planes:
            // 3072 + 768 + 768 = 4608 bytes.
            Assert.Equal(64 * 48 * 3 / 2, BitConverter.ToInt32(bytes, riff.IndexOf("00dc") + 4));
            object[] video = Read(avi, 0, 4);
            Color red = (Color)video[4], blue = (Color)video[5];
            // 3 + 2 frames, with no closing frames because of /REG. Frame 0 is red and frame 4
            // blue, each within 16 of its pure channel values.
            Assert.Equal(5, video[0]);
            Assert.True(red.R > 240 && red.G < 16 && red.B < 16 && blue.B > 240 && blue.R < 16 && blue.G < 16);
        }

        [Fact]
        public void BadArgumentsShowTheUsage()
        {
            // A single argument is not enough, so make2any prints its usage to the console and
            // writes no AVI.
            Run("make2any.exe", "list.txt");
            Assert.Contains("make2any <input file>", Captured);
            Assert.Empty(Directory.GetFiles(dir, "*.avi"));
        }

        private static byte[] Wav()
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter w = new BinaryWriter(stream);
            // The header fields of a PCM WAVE file: total size 36 + 16000 bytes, a 16-byte format
            // block, format 1, one channel, 8000 samples a second, 16000 bytes a second, 2-byte
            // blocks and 16 bits per sample.
            w.Write(0x46464952); w.Write(36 + 16000); w.Write(0x45564157); w.Write(0x20746D66); w.Write(16);
            w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(16000); w.Write((short)2); w.Write((short)16);
            w.Write(0x61746164); w.Write(16000);
            // 8000 16-bit samples at 8000 Hz make one second of sine tone, which fills the 16000
            // data bytes declared above.
            for (int i = 0; i < 8000; i++) w.Write((short)(Math.Sin(i / 3.0) * 8000));
            return stream.ToArray();
        }
    }
}
