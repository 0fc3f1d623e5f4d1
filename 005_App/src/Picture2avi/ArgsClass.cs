/*
 * Builds the argument strings for an external conversion call from the saved settings.
 * getArguments collects the option flags, and the other two methods put the quoted input path, the
 * output path and the /F: value in front of them. getCmdArgs separates the parts with spaces,
 * while getCommaCmdArgs separates them with semicolons.
 */
using System;

namespace Picture2avi
{
    class ArgsClass    
    {
        public string getArguments()
        {
            string arg = "";
            // Height and width always come first, and each later flag is added only when its
            // setting is on. For example, height 480, width 640, Num9 == 1 and only mirror set
            // give " /H:480 /W:640 /A /M".
            arg += " /H:" + Properties.Settings.Default.defHeight +
                         " /W:" + Properties.Settings.Default.defWidth;
            if (Properties.Settings.Default.Num9 == 1)
            {
                arg += " /A";
            }

            if (Properties.Settings.Default.Bool6)
            {
                arg += " /I";
            }

            if (Properties.Settings.Default.single_pic)
            {
                arg += " /S";
            }

            if (Properties.Settings.Default.with_border)
            {
                arg += " /B";
            }

            if (Properties.Settings.Default.mirror)
            {
                arg += " /M";
            }

            if (Properties.Settings.Default.DoAudio)
            {
                // Spaces in the audio path become commas, as in the other paths, so the path
                // stays one argument.
                arg += " /WAV:" + Properties.Settings.Default.audio.Replace(" ", ",");
            }

            return arg;
        }

        public string getCmdArgs(string path)
        {
            // Every piece starts with a space, so the pieces join directly. A path "C:\My pics"
            // becomes "\"C:\My,pics\"".
            string arg = "\"" + path.Replace(" ", ",") + "\" \"" + Properties.Settings.Default.defOutPath.Replace(" ", ",") + "\" /F:" + Properties.Settings.Default.custom_str +  getArguments();
               
            return arg;
        }

        public string getCommaCmdArgs(string path)
        {
            // Paths keep their spaces here. Every space in getArguments, including the leading
            // one, becomes ';', giving "/F:x;/H:480;/W:640".
            string arg = "\"" + path + "\";\"" + Properties.Settings.Default.defOutPath + "\";" +
                                      "/F:" + Properties.Settings.Default.custom_str + 
                                      getArguments().Replace(" ",";");
            return arg;
        }

    }
}
