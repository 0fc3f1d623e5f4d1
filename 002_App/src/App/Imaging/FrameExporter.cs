namespace App.Imaging
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    internal class FrameExporter
    {
        public static string AssemblyTitle
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (customAttributes.Length > 0)
                {
                    AssemblyTitleAttribute attribute = (AssemblyTitleAttribute) customAttributes[0];
                    if (attribute.Title != "")
                    {
                        return attribute.Title;
                    }
                }
                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public static string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public static string AssemblyDescription
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyDescriptionAttribute) customAttributes[0]).Description;
            }
        }

        public static string AssemblyProduct
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute) customAttributes[0]).Product;
            }
        }

        public static string AssemblyCopyright
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute) customAttributes[0]).Copyright;
            }
        }

        public static string AssemblyCompany
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute) customAttributes[0]).Company;
            }
        }

        private static void PrintUsage()
        {
            Console.Write("\nUsage:\n");
            Console.Write("make2any <input file> [-option] [<parameter 1>] [-option] [<parameter 2>] [-option] ...\n");
            Console.Write("\n");
            Console.Write("If the filename contains spaces, put it between\n");
            Console.Write("quotation marks, like \"the name of 3d movie.mp4\".\n");
            Console.Write("The source file can be in any aspect ratio, \n");
            Console.Write("side-by-side or top-bottom, and left-first or right-first.\n");
            Console.Write("\nI. Make YouTube-Ready Video (option '-yd')\n");
            Console.Write("   with/without swapping left-right views (option '-yl')\n");
            Console.Write("With optional parameters, to expand parameters list of VEAI command,\n");
            Console.Write("the scale filter of FFmpeg should be specified as well:\n");
            Console.Write("[-f <int fps>] [-st <secs>] [-ss <secs>] [-u|-s|-a][-oh <int width>][-ov <int height>] [-scale_filter <ffmpeg scale params>]\n");
            Console.Write("Different options indicates video aspect ratio of the source file\n");
            Console.Write("-u: half side-by-side video, stretching on the horizonal axis\n");
            Console.Write(StringDecoder.Decode("Qāɶ̌Њ՟ٜ܀࠶डਥଣ౯നย༾ၫᄮሠጮᐡᔣᘷᜡᠭᤶᩡᬣ᱐ᵚṘὟ⁈№∙⍗⑇╂♜❛⡝⥓⩝⬐Ⰰⵡ⸍⽃すㄊ㉈㌈㑁㕏㙉㝁㡍㥃㩌㭅㰿㵸㹲㽮䀒䄓䈐䍷䑢䕢䙥䝡䡧䤲䩾䭶䰯䵺乨使偿優剻卭呴啳噩坰塰夬娋"));
            Console.Write("  [<ffmpeg option> - see FFmepg document\n");
            Console.Write("   ");
        }

        internal static int Main(string[] args)
        {
            string commandLine = "";
            bool milliseconds = false;
            int gifDelay = 1;
            int gifRepeat = 0;
            int gifQuality = 10;
            for (int i = 0; i < args.Length; i++)
            {
                commandLine = commandLine + args[i] + StringDecoder.Decode("!");
            }
            Console.WriteLine(StringDecoder.Decode("gŮɦ̻") + commandLine);
            int exitCode = 0;
            try
            {
                Animation.FrameChecker checker = new Animation.FrameChecker();
                Console.Write(AssemblyProduct + StringDecoder.Decode("#Ŵȯ") + AssemblyVersion + "\n" + AssemblyDescription);
                Console.Write("\n");
                Console.Write("\n");
                if (args.Length == 0)
                {
                    PrintUsage();
                }
                else if (args.Length < 1 | (args[0].ToUpper().Replace(StringDecoder.Decode("!"), "") == StringDecoder.Decode("-ľ")))
                {
                    PrintUsage();
                }
                else
                {
                    inputName = args[0].Replace(StringDecoder.Decode("#"), "");
                    if (args.Length >= 2)
                    {
                        outputName = args[1].Replace(StringDecoder.Decode("#"), "");
                    }
                    int startFrame = 0;
                    int duration = 0;
                    foreach (string arg in args)
                    {
                        if (arg.ToUpper().Replace(StringDecoder.Decode("!"), "") == StringDecoder.Decode(",ņɄ"))
                        {
                            filterName = StringDecoder.Decode("Fń");
                        }
                        if (arg.ToUpper().Replace(StringDecoder.Decode("!"), "") == StringDecoder.Decode(",Ōɍ"))
                        {
                            filterName = StringDecoder.Decode("Lō");
                        }
                        if (arg.ToUpper().Replace(StringDecoder.Decode("!"), "") == StringDecoder.Decode(",Őɔ"))
                        {
                            filterName = StringDecoder.Decode("PŔ");
                        }
                        if (arg.ToUpper().Replace(StringDecoder.Decode("!"), "") == StringDecoder.Decode(",ŐɎ"))
                        {
                            filterName = StringDecoder.Decode("PŎ");
                        }
                        if (arg.ToUpper().Replace(StringDecoder.Decode("!"), "") == StringDecoder.Decode(",Ŗɓ"))
                        {
                            filterName = StringDecoder.Decode("Vœ");
                        }
                        if (arg.ToUpper().Replace(StringDecoder.Decode("!"), "") == StringDecoder.Decode(",Ŋɔ"))
                        {
                            filterName = StringDecoder.Decode("JŔ");
                        }
                        if (arg.ToUpper().Replace(StringDecoder.Decode("!"), "") == StringDecoder.Decode(",ŋɕ"))
                        {
                            filterName = StringDecoder.Decode("Kŕ");
                        }
                        if (arg.ToUpper().Replace(StringDecoder.Decode("!"), "") == StringDecoder.Decode(",ńɓ"))
                        {
                            filterName = StringDecoder.Decode("Dœ");
                        }
                        if (arg.ToUpper().Replace(StringDecoder.Decode("!"), "") == StringDecoder.Decode(",ŌɎ"))
                        {
                            filterName = StringDecoder.Decode("LŎ");
                        }
                        if (arg.ToUpper().Replace(StringDecoder.Decode("!"), "") == StringDecoder.Decode(",ŒɎ"))
                        {
                            filterName = StringDecoder.Decode("RŎ");
                        }
                        if (arg.ToUpper().Replace(StringDecoder.Decode("!"), "") == StringDecoder.Decode(",Ňɒ"))
                        {
                            filterName = StringDecoder.Decode("GŒ");
                        }
                        if (arg.ToUpper().Replace(StringDecoder.Decode("!"), "") == StringDecoder.Decode(",Œɕ"))
                        {
                            filterName = StringDecoder.Decode("Rŕ");
                        }
                        if ((arg.ToUpper().Replace(StringDecoder.Decode("!"), "").Length > 6) && (arg.ToUpper().Replace(StringDecoder.Decode("!"), "").Substring(0, 3) == StringDecoder.Decode(",ńȻ")))
                        {
                            codec = arg.ToUpper().Replace(StringDecoder.Decode("!"), "").Substring(3, 4).ToString();
                        }
                        if ((arg.Length > 10) && (arg.ToUpper().Substring(0, 10) == "-èÒ¼Ý½"))
                        {
                            startFrame = Convert.ToInt32(arg.ToUpper().Replace("-èÒ¼Ý½", "").ToString());
                        }
                        if ((arg.Length > 8) && (arg.ToUpper().Substring(0, 8) == "-Ö¼ÓÙ"))
                        {
                            duration = Convert.ToInt32(arg.ToUpper().Replace("-Ö¼ÓÙ", "").ToString());
                        }
                        if ((arg.Length > 10) && (arg.ToUpper().Substring(0, 10) == "-è½ÒÚ"))
                        {
                            gifDelay = Convert.ToInt32(arg.ToUpper().Replace("-è½ÒÚ", "").ToString());
                        }
                        if ((arg.Length > 12) && (arg.ToUpper().Substring(0, 12) == "-Ô½Ó¼½ÙÚ"))
                        {
                            gifQuality = Convert.ToInt32(arg.ToUpper().Replace("-Ô½Ó¼½ÙÚ", "").ToString());
                        }
                        if (arg.ToUpper().Replace(StringDecoder.Decode("!"), "") == "-")
                        {
                            if (inputName != null)
                            {
                                Console.WriteLine("extracting " + inputName);
                                LogWriter reader = new LogWriter(outputName, true);
                                try
                                {
                                    int countFrames = reader.GetDocument().FrameCount;
                                    if (countFrames > startFrame)
                                    {
                                        reader.ReplaceFrame(inputName, startFrame);
                                    }
                                    else
                                    {
                                        Console.WriteLine("Illegal: count of frames to export, ");
                                    }
                                }
                                catch (Exception)
                                {
                                    Console.WriteLine("Command of extracting frames: fail!");
                                }
                                reader.Close();
                                Console.WriteLine("Command of extracting frames: done!");
                            }
                        }
                        if (arg.ToUpper().Replace(StringDecoder.Decode("!"), "") == "-é¿")
                        {
                            Console.WriteLine("demo " + inputName);
                            LogWriter demoReader = new LogWriter(inputName, true);
                            VideoStream stream = demoReader.GetDocument();
                            if (duration == 0)
                            {
                                duration = (int) Math.Floor((double) (((double) stream.FrameCount) / ((double) stream.FrameRate)));
                            }
                            Console.WriteLine("starting at frame #" + startFrame.ToString() + ", between frames");
                            Console.WriteLine("duration of demonstration = " + duration.ToString() + " seconds.");
                            Console.WriteLine("output file name: " + outputName);
                            LogWriter demoWriter = demoReader.CopyRange(outputName, startFrame, duration);
                            Console.WriteLine("Command of demonstration: done!");
                            demoWriter.Close();
                            demoReader.Close();
                        }
                        string key = arg.ToUpper().Replace(StringDecoder.Decode("!"), "");
                        if (key != null)
                        {
                            int option;
                            Dictionary<string, int> dictionary = LookupTables.TagIndex;
                            if (dictionary == null)
                            {
                                dictionary = new Dictionary<string, int>(18) {
                                    { 
                                        "-ä",
                                        0
                                    },
                                    { 
                                        "-ã",
                                        1
                                    },
                                    { 
                                        "-â",
                                        2
                                    },
                                    { 
                                        "-á",
                                        3
                                    },
                                    { 
                                        "-à",
                                        4
                                    },
                                    { 
                                        "-ß",
                                        5
                                    },
                                    { 
                                        "-Þ",
                                        6
                                    },
                                    { 
                                        "-Ý",
                                        7
                                    },
                                    { 
                                        "-Ü",
                                        8
                                    },
                                    { 
                                        "-Û",
                                        9
                                    },
                                    { 
                                        "-Ú",
                                        10
                                    },
                                    { 
                                        "-Ù",
                                        11
                                    },
                                    { 
                                        StringDecoder.Decode("+őɇ͆"),
                                        12
                                    },
                                    { 
                                        "-×",
                                        13
                                    },
                                    { 
                                        "-Ö",
                                        14
                                    },
                                    { 
                                        StringDecoder.Decode("-Ŏ"),
                                        15
                                    },
                                    { 
                                        StringDecoder.Decode("-ŕ"),
                                        16
                                    },
                                    { 
                                        StringDecoder.Decode("-ł"),
                                        17
                                    }
                                };
                                LookupTables.TagIndex = dictionary;
                            }
                            if (dictionary.TryGetValue(key, out option))
                            {
                                switch (option)
                                {
                                    case 0:
                                        Console.WriteLine(StringDecoder.Decode("KŠɶͤѧԡ") + inputName + StringDecoder.Decode("%ťɭͦС") + outputName + ":" + args[2].Replace(StringDecoder.Decode("-"), StringDecoder.Decode("!")));
                                        Console.WriteLine(new WavFile().ConcatenateFiles(inputName, outputName, args[2].Replace(StringDecoder.Decode("-"), StringDecoder.Decode("!"))).ToString());
                                        Console.WriteLine("Command of setting filename: done!");
                                        break;

                                    case 1:
                                    {
                                        WavFile wav = new WavFile();
                                        Console.WriteLine("list out fields values of " + inputName);
                                        Console.WriteLine(wav.TrimSilence(inputName).ToString());
                                        Console.WriteLine("Getting movie info completed!");
                                        break;
                                    }
                                    case 2:
                                    {
                                        WavFile wav = new WavFile();
                                        Console.WriteLine(StringDecoder.Decode("IŪɺ̡") + inputName + StringDecoder.Decode("%ťɭͦС") + outputName);
                                        Console.WriteLine(wav.MixFiles(inputName, outputName).ToString());
                                        Console.WriteLine("Command of setting targetId: done!");
                                        break;
                                    }
                                    case 3:
                                    {
                                        WavFile wav = new WavFile();
                                        Console.WriteLine("remove " + inputName);
                                        Console.WriteLine(wav.IsValidFormat(inputName).ToString());
                                        Console.WriteLine("Command of removing vsv: done!" + wav.SampleRate);
                                        Console.WriteLine("Command of removing vsv: done!" + wav.BitsPerSample);
                                        Console.WriteLine("Command of removing vsv: done!" + wav.Channels);
                                        Console.WriteLine("Command of removing vsv: done!" + wav.DataSize);
                                        Console.WriteLine("Command of removing vsv: done!" + wav.RiffSize);
                                        Console.WriteLine("");
                                        break;
                                    }
                                    case 4:
                                    {
                                        WavFile wav = new WavFile();
                                        Console.WriteLine("extract stream from " + inputName + ", frame #" + startFrame.ToString());
                                        Console.WriteLine(wav.AdjustVolume(inputName, true, (short) startFrame).ToString());
                                        Console.WriteLine("Command of extracting: done!");
                                        break;
                                    }
                                    case 5:
                                    {
                                        WavFile wav = new WavFile();
                                        Console.WriteLine("extract stream from " + inputName + ", frames #" + startFrame.ToString());
                                        Console.WriteLine(wav.AdjustVolume(inputName, false, (short) startFrame).ToString());
                                        Console.WriteLine("Command of extracting: done!");
                                        break;
                                    }
                                    case 6:
                                    {
                                        Console.WriteLine("extract audio stream from " + inputName);
                                        LogWriter reader = new LogWriter(inputName, true);
                                        VideoStream stream = reader.GetDocument();
                                        VideoStream audioStream;
                                        LogWriter writer = stream.CopyTo(outputName, false, out audioStream);
                                        reader.Close();
                                        writer.Close();
                                        Console.WriteLine("Command of extract audio: done!");
                                        break;
                                    }
                                    case 7:
                                    {
                                        Console.WriteLine("extract clip stream from " + inputName);
                                        LogWriter reader = new LogWriter(inputName, true);
                                        VideoStream stream = reader.GetDocument();
                                        VideoStream clipStream;
                                        LogWriter writer = stream.CopyTo(outputName, true, out clipStream);
                                        reader.Close();
                                        writer.Close();
                                        Console.WriteLine("Command of extct clip: done!");
                                        break;
                                    }
                                    case 8:
                                    {
                                        Console.WriteLine("export asb stream from " + inputName);
                                        LogWriter reader = new LogWriter(inputName, true);
                                        VideoStream stream = reader.GetDocument();
                                        stream.ExportStream(outputName);
                                        reader.Close();
                                        Console.WriteLine("Command of exporting asb stream: done!");
                                        break;
                                    }
                                    case 9:
                                    {
                                        FrameImageExporter exporter = new FrameImageExporter();
                                        Console.WriteLine("extract image frames from stream file " + inputName);
                                        exporter.Open(inputName);
                                        Console.WriteLine(StringDecoder.Decode("@ŪɱͭѦԡ") + exporter.GetFrameCount() + "   filter: ");
                                        int frameIndex = 0;
                                        int frameCount = exporter.GetFrameCount();
                                        while (frameIndex < frameCount)
                                        {
                                            Console.Write(StringDecoder.Decode("/"));
                                            Image image = exporter.GetFrame(frameIndex);
                                            image.Save(outputName + StringDecoder.Decode("^") + frameIndex.ToString() + StringDecoder.Decode("*ųɬͦ"), System.Drawing.Imaging.ImageFormat.Png);
                                            image.Dispose();
                                            frameIndex++;
                                        }
                                        Console.WriteLine("Command of extracting: done!");
                                        break;
                                    }
                                    case 10:
                                    {
                                        Console.WriteLine("extract one frame from stream file " + inputName);
                                        LogWriter reader = new LogWriter(inputName, true);
                                        VideoStream stream = reader.GetDocument();
                                        stream.OpenFrames();
                                        string baseName = outputName;
                                        Console.WriteLine("frames: " + stream.FrameCount.ToString() + "   filter: ");
                                        for (int i = 0; i < stream.FrameCount; i++)
                                        {
                                            stream.SaveFrame(i, baseName + StringDecoder.Decode("^") + i.ToString() + StringDecoder.Decode("*šɯͱ"));
                                            Console.Write(StringDecoder.Decode("/"));
                                        }
                                        stream.CloseFrames();
                                        reader.Close();
                                        Console.WriteLine("Command of extracting alone mode: done!");
                                        break;
                                    }
                                    case 11:
                                    {
                                        Console.WriteLine("convert subtitle " + inputName);
                                        LogWriter reader = new LogWriter(inputName, true);
                                        try
                                        {
                                            ImageSequence subtitles = reader.GetAudioStream();
                                            Console.WriteLine("output to " + outputName);
                                            subtitles.ExportStream(outputName);
                                            reader.Close();
                                            Console.WriteLine("Command of converting subtitle: done!");
                                        }
                                        catch (Exception)
                                        {
                                            reader.Close();
                                            Console.WriteLine("no subtitle track to convert");
                                        }
                                        break;
                                    }
                                    case 12:
                                        simultaneous = false;
                                        break;

                                    case 13:
                                        milliseconds = true;
                                        break;

                                    case 14:
                                        downSampleOption = true;
                                        break;

                                    case 15:
                                        writeResult = true;
                                        Console.Write("\nparam = ym, true");
                                        break;

                                    case 16:
                                        codecScan = true;
                                        break;

                                    case 17:
                                        codecCheck = true;
                                        break;
                                }
                            }
                        }
                    }
                    if (!codecScan & codecCheck)
                    {
                        Console.Write("FXSBS up-sampling!!" + codec + StringDecoder.Decode("-ĭȬ̯"));
                        checker.TestKey(codec, writeResult);
                    }
                    if (codecScan & !codecCheck)
                    {
                        Console.Write("FXSBS down-sampling!\n");
                        checker.WriteReport(writeResult, filterName, downSampleOption);
                    }
                    if (!codecScan & !codecCheck)
                    {
                        foreach (string scaleArg in args)
                        {
                            if (scaleArg.ToUpper().Replace(StringDecoder.Decode("!"), "").Length > 4)
                            {
                                try
                                {
                                    if (scaleArg.Substring(0, 3).ToUpper() == StringDecoder.Decode(",ņȻ"))
                                    {
                                        defaultFrames = scaleArg.ToUpper().Replace(StringDecoder.Decode(",ņȻ"), "");
                                        Console.Write(" scaling: force_outputSAR = " + defaultFrames);
                                    }
                                    if (scaleArg.ToUpper().Replace(StringDecoder.Decode("!"), "").Substring(0, 3) == StringDecoder.Decode(",ŕȻ"))
                                    {
                                        width = Convert.ToInt32(scaleArg.ToUpper().Replace(StringDecoder.Decode("!"), "").Substring(3, scaleArg.ToUpper().Replace(StringDecoder.Decode("!"), "").Length - 3));
                                    }
                                    if (scaleArg.ToUpper().Replace(StringDecoder.Decode("!"), "").Substring(0, 3) == StringDecoder.Decode(",ŊȻ"))
                                    {
                                        height = Convert.ToInt32(scaleArg.ToUpper().Replace(StringDecoder.Decode("!"), "").Substring(3, scaleArg.ToUpper().Replace(StringDecoder.Decode("!"), "").Length - 3));
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        if (args.Length >= 3)
                        {
                            foreach (string formatArg in args)
                            {
                                if ((formatArg.Length > 6) && (formatArg.Substring(0, 5).ToUpper() == StringDecoder.Decode("*œɂ͔л")))
                                {
                                    hasWavFile = true;
                                    wavFile = formatArg.Substring(5);
                                    Console.Write(" destination file for srt output: " + wavFile);
                                }
                                string key = formatArg.ToUpper().Replace(StringDecoder.Decode("!"), "");
                                if (key != null)
                                {
                                    int option;
                                    Dictionary<string, int> dictionary = LookupTables.ValueIndex;
                                    if (dictionary == null)
                                    {
                                        dictionary = new Dictionary<string, int>(6) {
                                            { 
                                                StringDecoder.Decode("-ŀ"),
                                                0
                                            },
                                            { 
                                                StringDecoder.Decode("-ň"),
                                                1
                                            },
                                            { 
                                                StringDecoder.Decode("-Ō"),
                                                2
                                            },
                                            { 
                                                StringDecoder.Decode("-Ń"),
                                                3
                                            },
                                            { 
                                                "-Ê",
                                                4
                                            },
                                            { 
                                                StringDecoder.Decode("-Œ"),
                                                5
                                            }
                                        };
                                        LookupTables.ValueIndex = dictionary;
                                    }
                                    if (dictionary.TryGetValue(key, out option))
                                    {
                                        switch (option)
                                        {
                                            case 0:
                                                keepAspect = true;
                                                Console.Write(" half side-by-side,");
                                                break;

                                            case 1:
                                                invert = true;
                                                Console.Write(" half top-bottom,");
                                                break;

                                            case 2:
                                                mirror = true;
                                                Console.Write(" side-by-side,");
                                                break;

                                            case 3:
                                                border = true;
                                                Console.Write(" top-bottom,");
                                                break;

                                            case 4:
                                                exportDownsized = true;
                                                Console.Write(" exporting downsized...");
                                                break;

                                            case 5:
                                                filePerEntry = true;
                                                Console.Write(" input format auto-detection,");
                                                break;
                                        }
                                    }
                                }
                            }
                            Console.Write("\nscaling II: " + codec);
                            Console.Write("\nscaling x = " + width.ToString());
                            Console.Write("\n          y = " + height.ToString());
                            Console.Write("\nscaling filter:" + outputName);
                            if (simultaneous)
                            {
                                Console.Write("simultaneous computing");
                            }
                            Console.Write(StringDecoder.Decode("\u000B"));
                            checker.ValidateKey(writeResult, inputName, outputName, width, height, codec, invert, keepAspect, border, mirror, simultaneous, filePerEntry, wavFile, defaultFrames, exportDownsized, gifDelay, gifRepeat, gifQuality, milliseconds);
                        }
                        else
                        {
                            PrintUsage();
                        }
                    }
                }
                string executablePath = Application.ExecutablePath;
                string path = Path.GetDirectoryName(executablePath);
                try
                {
                    PathFormatter formatter = new PathFormatter();
                    string[] files = Directory.GetFiles(path + @"\", "Temporary" + formatter.SanitizeFileName(Environment.UserName) + StringDecoder.Decode("]ī"));
                    for (int fileIndex = 0; fileIndex < files.Length; fileIndex++)
                    {
                        string fileName = files[fileIndex];
                        File.Delete(fileName);
                    }
                }
                catch (Exception)
                {
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.ToString());
                exitCode = 1;
            }
            return exitCode;
        }


        private static int width = 320;
        private static int height = 280;
        private static string codec = StringDecoder.Decode("JŌɌ̈́");
        private static bool keepAspect = false;
        private static bool invert = false;
        private static bool mirror = false;
        private static bool border = false;
        private static bool filePerEntry = false;
        private static bool writeResult = false;
        private static bool codecScan = false;
        private static bool codecCheck = false;
        private static bool exportDownsized = false;
        private static bool simultaneous = true;
        private static bool hasWavFile = false;
        private static bool downSampleOption = false;
        private static string defaultFrames = StringDecoder.Decode("0ı");
        private static string wavFile = "";
        private static string outputName = "";
        private static string inputName = "";
        private static string filterName = StringDecoder.Decode("Gŏ");
    }
}
