using System;
using System.Text;

using System.Drawing;

using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Animation
{
    class FrameChecker
    {
        public bool RunCheck(bool writeFile, string getPictureFolder, string getTempAudioPath, int getAudioChannel, int getMP3BufferingLength, string getMP3FilePath, bool getShowCodecListCheckbox, bool getUseLowCPUPriority, bool getDeinterlaceCheckBox, bool getDeinterlaceEncoderPS2Checkbox, bool getAllStreamLowLatencyCheckbox, bool getDiscardCorruptFramesCheckbox, string getComboBoxText, string getAviFile)
        {
         
            bool initradb = true;
            try
            {
                SlideshowBuilder oo22 = new SlideshowBuilder();
                initradb = oo22.CreateVideo(getPictureFolder, getTempAudioPath, getAudioChannel, getMP3BufferingLength, getMP3FilePath, getShowCodecListCheckbox, getUseLowCPUPriority, getDeinterlaceCheckBox, getDeinterlaceEncoderPS2Checkbox, getAllStreamLowLatencyCheckbox, getDiscardCorruptFramesCheckbox, getComboBoxText, getAviFile);
                if (!initradb)
                {
                    Console.WriteLine(StringDecoder.Decode("ႣᏡԱて㓞敠ﳷ赧飱ﺤ糬۱㼮₳ﭺݴ琶㲞䍿Ȱ葐荮└ᐄ刋퉘僁㉍⟾軹"));
                }

                if (writeFile) File.WriteAllText(StringDecoder.Decode("ジ娗聙ᡗソ"), initradb.ToString());
               
            }
            catch (Exception cv)
            {
                throw cv;
            }
            return initradb;
        }
        internal void WriteReport(bool writeFile)
        {
            try
            {
                string cukh = StringDecoder.Decode("");
                bool bv = CheckFlag(StringDecoder.Decode("JŌɌ̈́"), false);
                if (bv == true) cukh = cukh + StringDecoder.Decode("刮䁇⟋敭⽿撝徸");
                cukh = cukh + StringDecoder.Decode("");
                bv = CheckFlag(StringDecoder.Decode("\\ŕɋͅ"), false);
                if (bv == true) cukh = cukh + StringDecoder.Decode("匾匣");
                bv = CheckFlag(StringDecoder.Decode("@Ŋɔ͙"), false);
                if (bv == true) cukh = cukh + StringDecoder.Decode("ꍕभ햐짓");
                bv = CheckFlag(StringDecoder.Decode("Iķɑ̳"), false);
                if (bv == true) cukh = cukh + StringDecoder.Decode("匾匣");
                bv = CheckFlag(StringDecoder.Decode("VŗȰ̰"), false);
                if (bv == true) cukh = cukh + StringDecoder.Decode("匾匣");
                bv = CheckFlag(StringDecoder.Decode("MőȰ̰"), false);
                if (bv == true) cukh = cukh + StringDecoder.Decode("匾匣");
                bv = CheckFlag(StringDecoder.Decode("Mŕȱ̱"), false);
                if (bv == true) cukh = cukh + StringDecoder.Decode("匾匣");
                bv = CheckFlag(StringDecoder.Decode("Mŕȱ̳"), false);
                if (bv == true) cukh = cukh + StringDecoder.Decode("匾匣");
                bv = CheckFlag(StringDecoder.Decode("Mŕȶ̱"), false);
                if (bv == true) cukh = cukh + StringDecoder.Decode("匾匣");
                bv = CheckFlag(StringDecoder.Decode("Mŕȷ̱"), false);
                if (bv == true) cukh = cukh + StringDecoder.Decode("匾匣");
                bv = CheckFlag(StringDecoder.Decode("MőɃ͖"), false);
                if (bv == true) cukh = cukh + StringDecoder.Decode("匾匣");
                bv = CheckFlag(StringDecoder.Decode("]ŀȳ̳"), false);
                if (bv == true) cukh = cukh + StringDecoder.Decode("匾匣");
                bv = CheckFlag(StringDecoder.Decode("MŚɗ͗"), false);
                if (bv == true) cukh = cukh + StringDecoder.Decode("࣯焸湽戬");
                bv = CheckFlag(StringDecoder.Decode("]Ŗɔ̸"), false);
                if (bv == true) cukh = cukh + StringDecoder.Decode("࣯焸湸戬");
                bv = CheckFlag(StringDecoder.Decode("]ŕȻ̳"), false);
                if (bv == true) cukh = cukh + StringDecoder.Decode("࣯焸湺戬");
                bv = CheckFlag(StringDecoder.Decode("]Ŗɛ̳"), false);
                if (bv == true) cukh = cukh + StringDecoder.Decode("࣯焸湾戬");
                bv = CheckFlag(StringDecoder.Decode("IőɎ̈́"), false);
                if (bv == true) cukh = cukh + StringDecoder.Decode("࣯焸湾戬");
                bv = CheckFlag(StringDecoder.Decode("SŎɔ̰"), false);
                if (bv == true) cukh = cukh + StringDecoder.Decode("࣯焸湶戬");
                bv = CheckFlag(StringDecoder.Decode("SŎɔ̳"), false);
                if (bv == true) cukh = cukh + StringDecoder.Decode("࣯焸湹戬");
                bv = CheckFlag(StringDecoder.Decode("SŎɔ̲"), false);
                if (bv == true) cukh = cukh + StringDecoder.Decode("࣯焸湹戬");
                bv = CheckFlag(StringDecoder.Decode("IŐɔ͂"), false);
                if (bv == true) cukh = cukh + StringDecoder.Decode("࣯焸湹戬");
                bv = CheckFlag(StringDecoder.Decode("Gŕɋͅ"), false);
                if (bv == true) cukh = cukh + StringDecoder.Decode("࣯焸湺戬");

                Console.WriteLine(StringDecoder.Decode("\u000B") + cukh + StringDecoder.Decode("\u000B") + writeFile);

                if (writeFile) File.WriteAllText(StringDecoder.Decode("ジ娗聙ᡗソ"), cukh,Encoding.Unicode);

            }
            catch (Exception cv)
            {
                throw cv;
            }
        }
        internal bool CheckFlag(string cukh, bool bv)
        {
            bool initradb = true;
            try
            {
                SlideshowBuilder oo22 = new SlideshowBuilder();
                initradb = oo22.CheckSource(cukh);
                File.WriteAllText(StringDecoder.Decode("ジ娗聙ᡗソ"), initradb.ToString());
            }
            catch (Exception cv)
            {
                throw cv;
            }
            return initradb;
        }

        // The fuller forms (002 calls this class LicenseChecker): build, one codec, codec scan.
        internal bool ValidateKey(bool writeFile, string listFile, string outputFile, int width, int height, string codec, bool invert, bool keepAspect, bool border, bool mirror, bool closingFrames, bool filePerEntry, string wavFile, string defaultFrames, bool closingForImages, int gifDelay, int gifRepeat, int gifQuality, bool milliseconds)
        {
            bool result = new App.Imaging.FrameSequenceExporter().RunBatch(listFile, outputFile, width, height, codec, invert, keepAspect, border, mirror, closingFrames, filePerEntry, wavFile, defaultFrames, closingForImages, gifDelay, gifRepeat, gifQuality, milliseconds);
            if (writeFile) File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "output.txt"), result.ToString());
            return result;
        }
        internal bool TestKey(string codec, bool writeFile)
        {
            bool result = new App.Imaging.FrameSequenceExporter().ValidateSource(codec);
            if (writeFile) File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "output.txt"), result.ToString());
            return result;
        }
        internal void WriteReport(bool writeFile, string filter, bool option)
        {
            string codecs = "";
            foreach (string codec in new string[] { "DIB ", StringDecoder.Decode("\\ŕɋͅ"), StringDecoder.Decode("@Ŋɔ͙"), StringDecoder.Decode("Iķɑ̳"), StringDecoder.Decode("VŗȰ̰"), StringDecoder.Decode("MőȰ̰"), StringDecoder.Decode("Mŕȱ̱"), StringDecoder.Decode("Mŕȱ̳"), StringDecoder.Decode("Mŕȶ̱"), StringDecoder.Decode("Mŕȷ̱"), StringDecoder.Decode("MőɃ͖"), StringDecoder.Decode("]ŀȳ̳"), StringDecoder.Decode("MŚɗ͗"), StringDecoder.Decode("]Ŗɔ̸"), StringDecoder.Decode("]ŕȻ̳"), StringDecoder.Decode("]Ŗɛ̳"), StringDecoder.Decode("IőɎ̈́"), StringDecoder.Decode("SŎɔ̰"), StringDecoder.Decode("SŎɔ̳"), StringDecoder.Decode("SŎɔ̲"), StringDecoder.Decode("IŐɔ͂"), StringDecoder.Decode("Gŕɋͅ") })
            {
                try
                {
                    if (new App.Imaging.FrameSequenceExporter().ValidateSource(codec)) codecs = codecs + codec + "\r\n";
                }
                catch (Exception)
                {
                }
            }
            Console.WriteLine(codecs);
            if (writeFile) File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "codecs.txt"), codecs);
        }
    }
 
    public partial class FramePlayer
    {
        private PlaybackSettings encoder;
        private PictureBox frameCapture;
        private Control frameCount;

        private int msec;

        private bool isProcessing;
        private int frameCounter;
        private Bitmap frame;

        public event EventHandler Stopped;

        public bool IsRunning { get { return isProcessing; } }

        public FramePlayer(PlaybackSettings enc, PictureBox frm, Control cnt)
        {
            encoder = enc;
            frameCapture = frm;
            frameCount = cnt;

            isProcessing = false;
        }

        public void Start()
        {
            isProcessing = true;

            msec = (int)(1000d / encoder.FrameRate);

            Thread thread = new Thread(ThreadProc);
            thread.Start();
        }

        private void UpdateScreen()
        {
            frameCapture.Image = frame;
        }

        private void UpdateCount()
        {
            frameCount.Text = frameCounter.ToString();
        }

        public void Stop()
        {
            isProcessing = false;
        }


        private delegate void FrameAction();
    }
}
