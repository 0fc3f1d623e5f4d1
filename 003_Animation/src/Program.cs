namespace Animation
{
    using System;

    // CreateVideo.exe, as 005 starts it: showInfo rows language list output [/F: /W: /H: ... /REG],
    // with commas for the spaces in paths; the list, output and options go to the engine.
    static class Program
    {
        static int Main(string[] args)
        {
            string[] engineArgs = new string[Math.Max(args.Length - 3, 0)];
            for (int i = 3; i < args.Length; i++)
            {
                engineArgs[i - 3] = args[i].Replace(',', ' ');
            }
            return App.Imaging.FrameExporter.Main(engineArgs);
        }
    }
}
