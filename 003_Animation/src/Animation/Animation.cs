/*
 * Builds slideshow videos, probes whether individual codecs are usable, and runs a frame player
 * that shows frames and a frame count on Windows Forms controls. FrameChecker creates a fresh
 * builder or exporter for each call, hands the arguments over unchanged, and can write the boolean
 * outcome or a list of working codecs to a file. FramePlayer keeps a document, a picture box and a
 * counter control, works out a per-frame delay from the document's frame rate, and starts a thread
 * on Start. Stop only clears the running flag.
 */
using System;
using System.Text;

using System.Drawing;

using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Animation
{
    /// <summary>
    /// Wraps the build and codec-probe calls so that their results go to the console or to files.
    /// No state is kept between calls.
    /// </summary>
    class FrameChecker
    {
        /// <summary>
        /// Passes every option straight to SlideshowBuilder.CreateVideo and returns its result. The
        /// result file is written only when writeFile is true.
        /// </summary>
        public bool RunCheck(bool writeFile, string listFile, string outputFile, int width, int height, string codec, bool invert, bool keepAspect, bool border, bool mirror, bool extraOption, bool filePerEntry, string wavFile, string defaultFrames)
        {
         
            bool result = true;
            try
            {
                SlideshowBuilder builder = new SlideshowBuilder();
                result = builder.CreateVideo(listFile, outputFile, width, height, codec, invert, keepAspect, border, mirror, extraOption, filePerEntry, wavFile, defaultFrames);
                if (!result)
                {
                    // A failed build is only reported on the console. The caller still gets false
                    // back, and false is still written to the file below.
                    Console.WriteLine(StringDecoder.Decode("ႣᏡԱて㓞敠ﳷ赧飱ﺤ糬۱㼮₳ﭺݴ琶㲞䍿Ȱ葐荮└ᐄ刋퉘僁㉍⟾軹"));
                }

                // bool.ToString writes "True" or "False".
                if (writeFile) File.WriteAllText(StringDecoder.Decode("ジ娗聙ᡗソ"), result.ToString());
               
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Probes a fixed series of codecs through CheckFlag and adds a fragment to the report for
        /// each one that passes.
        /// </summary>
        internal void WriteReport(bool writeFile)
        {
            try
            {
                string codecs = StringDecoder.Decode("");
                // Each CheckFlag call writes its own result file with the same encoded name used
                // at the end of this method. The report written after the loop must therefore come
                // last for its contents to remain.
                bool found = CheckFlag(StringDecoder.Decode("JŌɌ̈́"), false);
                if (found == true) codecs = codecs + StringDecoder.Decode("刮䁇⟋敭⽿撝徸");
                codecs = codecs + StringDecoder.Decode("");
                found = CheckFlag(StringDecoder.Decode("\\ŕɋͅ"), false);
                if (found == true) codecs = codecs + StringDecoder.Decode("匾匣");
                found = CheckFlag(StringDecoder.Decode("@Ŋɔ͙"), false);
                if (found == true) codecs = codecs + StringDecoder.Decode("ꍕभ햐짓");
                found = CheckFlag(StringDecoder.Decode("Iķɑ̳"), false);
                if (found == true) codecs = codecs + StringDecoder.Decode("匾匣");
                found = CheckFlag(StringDecoder.Decode("VŗȰ̰"), false);
                if (found == true) codecs = codecs + StringDecoder.Decode("匾匣");
                found = CheckFlag(StringDecoder.Decode("MőȰ̰"), false);
                if (found == true) codecs = codecs + StringDecoder.Decode("匾匣");
                found = CheckFlag(StringDecoder.Decode("Mŕȱ̱"), false);
                if (found == true) codecs = codecs + StringDecoder.Decode("匾匣");
                found = CheckFlag(StringDecoder.Decode("Mŕȱ̳"), false);
                if (found == true) codecs = codecs + StringDecoder.Decode("匾匣");
                found = CheckFlag(StringDecoder.Decode("Mŕȶ̱"), false);
                if (found == true) codecs = codecs + StringDecoder.Decode("匾匣");
                found = CheckFlag(StringDecoder.Decode("Mŕȷ̱"), false);
                if (found == true) codecs = codecs + StringDecoder.Decode("匾匣");
                found = CheckFlag(StringDecoder.Decode("MőɃ͖"), false);
                if (found == true) codecs = codecs + StringDecoder.Decode("匾匣");
                found = CheckFlag(StringDecoder.Decode("]ŀȳ̳"), false);
                if (found == true) codecs = codecs + StringDecoder.Decode("匾匣");
                found = CheckFlag(StringDecoder.Decode("MŚɗ͗"), false);
                if (found == true) codecs = codecs + StringDecoder.Decode("࣯焸湽戬");
                found = CheckFlag(StringDecoder.Decode("]Ŗɔ̸"), false);
                if (found == true) codecs = codecs + StringDecoder.Decode("࣯焸湸戬");
                found = CheckFlag(StringDecoder.Decode("]ŕȻ̳"), false);
                if (found == true) codecs = codecs + StringDecoder.Decode("࣯焸湺戬");
                found = CheckFlag(StringDecoder.Decode("]Ŗɛ̳"), false);
                if (found == true) codecs = codecs + StringDecoder.Decode("࣯焸湾戬");
                found = CheckFlag(StringDecoder.Decode("IőɎ̈́"), false);
                if (found == true) codecs = codecs + StringDecoder.Decode("࣯焸湾戬");
                found = CheckFlag(StringDecoder.Decode("SŎɔ̰"), false);
                if (found == true) codecs = codecs + StringDecoder.Decode("࣯焸湶戬");
                found = CheckFlag(StringDecoder.Decode("SŎɔ̳"), false);
                if (found == true) codecs = codecs + StringDecoder.Decode("࣯焸湹戬");
                found = CheckFlag(StringDecoder.Decode("SŎɔ̲"), false);
                if (found == true) codecs = codecs + StringDecoder.Decode("࣯焸湹戬");
                found = CheckFlag(StringDecoder.Decode("IŐɔ͂"), false);
                if (found == true) codecs = codecs + StringDecoder.Decode("࣯焸湹戬");
                found = CheckFlag(StringDecoder.Decode("Gŕɋͅ"), false);
                if (found == true) codecs = codecs + StringDecoder.Decode("࣯焸湺戬");

                // Echoes the report and the writeFile flag to the console whether or not a file is
                // written.
                Console.WriteLine(StringDecoder.Decode("\u000B") + codecs + StringDecoder.Decode("\u000B") + writeFile);

                // The report is saved as UTF-16 through Encoding.Unicode, while the other writes
                // here use the default encoding.
                if (writeFile) File.WriteAllText(StringDecoder.Decode("ジ娗聙ᡗソ"), codecs,Encoding.Unicode);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Tests one codec with SlideshowBuilder.CheckSource. The result file is written on every
        /// call, and exceptions from the probe reach the caller.
        /// </summary>
        internal bool CheckFlag(string codec, bool writeFile)
        {
            bool result = true;
            try
            {
                SlideshowBuilder builder = new SlideshowBuilder();
                result = builder.CheckSource(codec);
                File.WriteAllText(StringDecoder.Decode("ジ娗聙ᡗソ"), result.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        // The fuller forms (002 calls this class LicenseChecker): build, one codec, codec scan.
        internal bool ValidateKey(bool writeFile, string listFile, string outputFile, int width, int height, string codec, bool invert, bool keepAspect, bool border, bool mirror, bool closingFrames, bool filePerEntry, string wavFile, string defaultFrames, bool closingForImages, int gifDelay, int gifRepeat, int gifQuality, bool milliseconds)
        {
            // A fresh FrameSequenceExporter runs the whole batch, including the GIF delay, repeat
            // and quality settings. The result goes to output.txt beside the executable only when
            // writeFile is set.
            bool result = new App.Imaging.FrameSequenceExporter().RunBatch(listFile, outputFile, width, height, codec, invert, keepAspect, border, mirror, closingFrames, filePerEntry, wavFile, defaultFrames, closingForImages, gifDelay, gifRepeat, gifQuality, milliseconds);
            if (writeFile) File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "output.txt"), result.ToString());
            return result;
        }
        /// <summary>
        /// Probes one codec with ValidateSource and records "True" or "False" in the same
        /// output.txt when asked.
        /// </summary>
        internal bool TestKey(string codec, bool writeFile)
        {
            bool result = new App.Imaging.FrameSequenceExporter().ValidateSource(codec);
            if (writeFile) File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "output.txt"), result.ToString());
            return result;
        }
        /// <summary>
        /// Scans a fixed list of codecs and collects those that validate, one per line. For
        /// example, if only the first two pass, the text is the first code, CRLF, the second code,
        /// CRLF. If none pass, the text is empty.
        /// </summary>
        internal void WriteReport(bool writeFile, string filter, bool option)
        {
            string codecs = "";
            foreach (string codec in new string[] { "DIB ", StringDecoder.Decode("\\ŕɋͅ"), StringDecoder.Decode("@Ŋɔ͙"), StringDecoder.Decode("Iķɑ̳"), StringDecoder.Decode("VŗȰ̰"), StringDecoder.Decode("MőȰ̰"), StringDecoder.Decode("Mŕȱ̱"), StringDecoder.Decode("Mŕȱ̳"), StringDecoder.Decode("Mŕȶ̱"), StringDecoder.Decode("Mŕȷ̱"), StringDecoder.Decode("MőɃ͖"), StringDecoder.Decode("]ŀȳ̳"), StringDecoder.Decode("MŚɗ͗"), StringDecoder.Decode("]Ŗɔ̸"), StringDecoder.Decode("]ŕȻ̳"), StringDecoder.Decode("]Ŗɛ̳"), StringDecoder.Decode("IőɎ̈́"), StringDecoder.Decode("SŎɔ̰"), StringDecoder.Decode("SŎɔ̳"), StringDecoder.Decode("SŎɔ̲"), StringDecoder.Decode("IŐɔ͂"), StringDecoder.Decode("Gŕɋͅ") })
            {
                // A probe that throws is treated like a failed one, so one bad codec does not stop
                // the scan of the remaining codecs.
                try
                {
                    if (new App.Imaging.FrameSequenceExporter().ValidateSource(codec)) codecs = codecs + codec + "\r\n";
                }
                catch (Exception)
                {
                }
            }
            Console.WriteLine(codecs);
            // codecs.txt is written even when empty, replacing any earlier list.
            if (writeFile) File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "codecs.txt"), codecs);
        }
    }
 
    public partial class FramePlayer
    {
        /// <summary>
        /// Source of the frame rate that Start reads.
        /// </summary>
        private Document video;
        private PictureBox pictureBox;
        private Control countLabel;

        /// <summary>
        /// Delay per frame in whole milliseconds, set by Start.
        /// </summary>
        private int msec;

        /// <summary>
        /// Set by Start and cleared by Stop. IsRunning reports it.
        /// </summary>
        private bool isProcessing;
        private int frameCounter;
        /// <summary>
        /// The bitmap that UpdateScreen assigns to the picture box.
        /// </summary>
        private Bitmap frame;

        public event EventHandler Stopped;

        public bool IsRunning { get { return isProcessing; } }

        /// <summary>
        /// Only stores the references. Nothing runs until Start.
        /// </summary>
        public FramePlayer(Document source, PictureBox picture, Control counter)
        {
            video = source;
            pictureBox = picture;
            countLabel = counter;

            isProcessing = false;
        }

        /// <summary>
        /// Sets the flag before starting the thread, so IsRunning is true as soon as Start returns.
        /// </summary>
        public void Start()
        {
            isProcessing = true;

            // The delay is truncated to an int: 25 fps gives 1000 / 25 = 40 ms, and 30 fps gives
            // 33.33, stored as 33.
            msec = (int)(1000d / video.FrameRate);

            // A new Thread is a foreground thread by default. While it runs, it keeps the process
            // alive after the form closes.
            Thread thread = new Thread(ThreadProc);
            thread.Start();
        }

        /// <summary>
        /// Sets a control property, so in Windows Forms it has to run on the thread that created
        /// pictureBox.
        /// </summary>
        private void UpdateScreen()
        {
            pictureBox.Image = frame;
        }

        /// <summary>
        /// Shows the current frame counter as decimal text. Like UpdateScreen, it touches a control
        /// and needs the UI thread.
        /// </summary>
        private void UpdateCount()
        {
            countLabel.Text = frameCounter.ToString();
        }

        /// <summary>
        /// Only clears the flag. It does not wait for the thread or interrupt it.
        /// </summary>
        public void Stop()
        {
            isProcessing = false;
        }


        /// <summary>
        /// Parameterless void signature that matches UpdateScreen and UpdateCount.
        /// </summary>
        private delegate void FrameAction();
    }
}
