/*
 * Keeps the program's per-user options and interface texts in one settings object that the .NET
 * settings system loads and saves. A single instance, reached through Default, is shared by every
 * caller, so a value set in one place is seen everywhere, but it is kept on disk only once Save
 * runs. Each property reads and writes the base indexer under its own name. When nothing has been
 * stored yet, the indexer yields the attribute's default text converted to the property's type, so
 * "240" becomes the int 240 and "False" becomes false. Save first writes every property back to
 * itself and only then hands the values to the base class to store.
 */
using System.Configuration;

namespace Picture2avi.Properties
{
    /// <summary>
    /// The program's user settings (App.Configuration.AppSettings is the same class). The txtN
    /// texts start in English and are replaced by langClass for other languages.
    /// </summary>
    public class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Created once, when the class is first used, and never replaced afterwards. Synchronized
        /// makes indexer access on this instance take a lock, so the getters and setters below can
        /// be called from more than one thread. The cast relies on the call giving back a Settings
        /// object.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Every caller gets this same instance, so a value written through one reference is read
        /// back through any other. Code that built its own Settings with new would get an object
        /// that Default does not know about.
        /// </summary>
        public static Settings Default { get { return defaultInstance; } }

        // Mono saves a setting that still has its default as an empty value, which then replaces
        // the default: setting each value to itself makes it saved as it is.
        public override void Save()
        {
            // Reading each property makes the base class load its value: the stored one, or the
            // DefaultSettingValue text when nothing is stored. Writing that value back then
            // records it as explicitly set. After the loop every property holds a value of its
            // own, including one still at its default, such as defWidth at 320. The loop has to
            // come before base.Save; placed after it, the values would already have been written
            // without this step.
            foreach (SettingsProperty property in Properties) this[property.Name] = this[property.Name];
            // Writes all values through the settings provider. Because the loop has just assigned
            // every property, none of them reaches this call still marked as untouched.
            base.Save();
        }

        /// <summary>
        /// Each property below follows one pattern. The attribute pair makes it a per-user setting
        /// that the program can write, and the string used in the indexer must equal the property's
        /// name. The base class registers settings under the property names and throws
        /// SettingsPropertyNotFoundException for any other key, so a new setting needs both
        /// attributes and a matching key.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string audio { get { return (string)this["audio"]; } set { this["audio"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string bbackurl { get { return (string)this["bbackurl"]; } set { this["bbackurl"] = value; } }
        /// <summary>
        /// Bool settings default from the text "False", which the base class converts to false. The
        /// getter's cast unboxes the stored object, so a non-bool value stored under Bool1 would
        /// make this getter throw InvalidCastException.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool Bool1 { get { return (bool)this["Bool1"]; } set { this["Bool1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool Bool6 { get { return (bool)this["Bool6"]; } set { this["Bool6"] = value; } }
        /// <summary>
        /// capture starts at 0 and is read back with an (int) unboxing cast. Any writer must store
        /// an int, since that cast rejects every other type, a long included.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int capture { get { return (int)this["capture"]; } set { this["capture"] = value; } }
        /// <summary>
        /// The default is the literal text "None", not an empty string. Before anything is written,
        /// this setting therefore reads back those four letters.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("None")]
        public string codecx { get { return (string)this["codecx"]; } set { this["codecx"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool contract { get { return (bool)this["contract"]; } set { this["contract"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool custom { get { return (bool)this["custom"]; } set { this["custom"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string custom_str { get { return (string)this["custom_str"]; } set { this["custom_str"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string defAddPicPath { get { return (string)this["defAddPicPath"]; } set { this["defAddPicPath"] = value; } }
        [UserScopedSetting, DefaultSettingValue("0")]
        public int defCompression { get { return (int)this["defCompression"]; } set { this["defCompression"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string defCSVPath { get { return (string)this["defCSVPath"]; } set { this["defCSVPath"] = value; } }
        /// <summary>
        /// defHeight and defWidth (below) start at 240 and 320. They are separate settings, so
        /// changing one leaves the other as it was, and nothing here keeps the two in any ratio.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("240")]
        public int defHeight { get { return (int)this["defHeight"]; } set { this["defHeight"] = value; } }
        /// <summary>
        /// Starts as the word "default" rather than an empty path. A reader sees that seven-letter
        /// text until a real value is saved and must tell the two apart itself.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("default")]
        public string defOutPath { get { return (string)this["defOutPath"]; } set { this["defOutPath"] = value; } }
        [UserScopedSetting, DefaultSettingValue("320")]
        public int defWidth { get { return (int)this["defWidth"]; } set { this["defWidth"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool DeutscheVersion { get { return (bool)this["DeutscheVersion"]; } set { this["DeutscheVersion"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool doAll { get { return (bool)this["doAll"]; } set { this["doAll"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool DoAudio { get { return (bool)this["DoAudio"]; } set { this["DoAudio"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool doNothing { get { return (bool)this["doNothing"]; } set { this["doNothing"] = value; } }
        /// <summary>
        /// Starts as the text "open". This setter, like all the others here, stores whatever text
        /// it is given without checking it.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("open")]
        public string execParam { get { return (string)this["execParam"]; } set { this["execParam"] = value; } }
        /// <summary>
        /// Unlike the other counts, framecnt is a string. The getter returns the text "20" rather
        /// than a number, so a caller must parse it before doing arithmetic. Text that is not a
        /// number is stored without complaint and only fails when it is parsed.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("20")]
        public string framecnt { get { return (string)this["framecnt"]; } set { this["framecnt"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool idf { get { return (bool)this["idf"]; } set { this["idf"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string instlang { get { return (string)this["instlang"]; } set { this["instlang"] = value; } }
        /// <summary>
        /// Lang starts as "en", in line with the English defaults of the txt settings further down.
        /// The setter takes any text, so a reader cannot assume it is a two-letter code.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("en")]
        public string Lang { get { return (string)this["Lang"]; } set { this["Lang"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string lc { get { return (string)this["lc"]; } set { this["lc"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool mirror { get { return (bool)this["mirror"]; } set { this["mirror"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool noclose { get { return (bool)this["noclose"]; } set { this["noclose"] = value; } }
        /// <summary>
        /// Num1 and Num9 (below) both start at 0 and are unboxed as int, so writers must store int
        /// values.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int Num1 { get { return (int)this["Num1"]; } set { this["Num1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("0")]
        public int Num9 { get { return (int)this["Num9"]; } set { this["Num9"] = value; } }
        /// <summary>
        /// PfadScan and the three Pfad settings after it all start with an empty default and are
        /// stored as plain text. The setters do not check that the text is a path.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string PfadScan { get { return (string)this["PfadScan"]; } set { this["PfadScan"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string PfadScreenShot { get { return (string)this["PfadScreenShot"]; } set { this["PfadScreenShot"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string PfadSShotFull { get { return (string)this["PfadSShotFull"]; } set { this["PfadSShotFull"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string PfadWebcam { get { return (string)this["PfadWebcam"]; } set { this["PfadWebcam"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool REGNOW { get { return (bool)this["REGNOW"]; } set { this["REGNOW"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool Scan { get { return (bool)this["Scan"]; } set { this["Scan"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool showInfo { get { return (bool)this["showInfo"]; } set { this["showInfo"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool showWin { get { return (bool)this["showWin"]; } set { this["showWin"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool single_pic { get { return (bool)this["single_pic"]; } set { this["single_pic"] = value; } }
        /// <summary>
        /// startcnt is an int starting at 0. Code that counts with it must write the new value back
        /// and call Save; otherwise the change lasts only as long as this instance.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int startcnt { get { return (int)this["startcnt"]; } set { this["startcnt"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string webc { get { return (string)this["webc"]; } set { this["webc"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool with_border { get { return (bool)this["with_border"]; } set { this["with_border"] = value; } }
        /// <summary>
        /// The ampersand is part of the stored text. On a Windows Forms control it marks the next
        /// letter as the access key instead of being drawn. A translated text written here supplies
        /// its own ampersand or none.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("&Webcam")]
        public string txt3 { get { return (string)this["txt3"]; } set { this["txt3"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Community")]
        public string txt4 { get { return (string)this["txt4"]; } set { this["txt4"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Plugins")]
        public string txt5 { get { return (string)this["txt5"]; } set { this["txt5"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Translate Picture2avi")]
        public string txt6 { get { return (string)this["txt6"]; } set { this["txt6"] = value; } }
        /// <summary>
        /// The \" escapes put real quote marks around Administrator in the default text.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Run video creation as \"Administrator\" if needed (Vista)")]
        public string txt23 { get { return (string)this["txt23"]; } set { this["txt23"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Show additional video creation info")]
        public string txt24 { get { return (string)this["txt24"]; } set { this["txt24"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Options:")]
        public string txt25 { get { return (string)this["txt25"]; } set { this["txt25"] = value; } }
        /// <summary>
        /// Each \n is a newline character in the default, so this text runs over four lines
        /// wherever it is shown unchanged. A text that replaces it brings its own line breaks.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("The Picture2avi Pro modul\n\"createvideo.exe\" requires\nadminstrator priviliges.\nin order to run.")]
        public string txt27 { get { return (string)this["txt27"]; } set { this["txt27"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Run as administrator")]
        public string txt28 { get { return (string)this["txt28"]; } set { this["txt28"] = value; } }
        [UserScopedSetting, DefaultSettingValue("More priviliges required:")]
        public string txt29 { get { return (string)this["txt29"]; } set { this["txt29"] = value; } }
        /// <summary>
        /// Unlike most txt settings, txt34 has an empty default, and so do txt36 to txt39, txt41,
        /// txt42, txt45 to txt49, txt196 and txt197. These have no built-in text until something
        /// writes one.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string txt34 { get { return (string)this["txt34"]; } set { this["txt34"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Frame count")]
        public string txt35 { get { return (string)this["txt35"]; } set { this["txt35"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string txt36 { get { return (string)this["txt36"]; } set { this["txt36"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string txt37 { get { return (string)this["txt37"]; } set { this["txt37"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string txt38 { get { return (string)this["txt38"]; } set { this["txt38"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string txt39 { get { return (string)this["txt39"]; } set { this["txt39"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string txt41 { get { return (string)this["txt41"]; } set { this["txt41"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string txt42 { get { return (string)this["txt42"]; } set { this["txt42"] = value; } }
        /// <summary>
        /// txt43 and txt44 are a pair, "All pictures" and "Selected pictures", kept as two
        /// independent settings.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("All pictures")]
        public string txt43 { get { return (string)this["txt43"]; } set { this["txt43"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Selected pictures")]
        public string txt44 { get { return (string)this["txt44"]; } set { this["txt44"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string txt45 { get { return (string)this["txt45"]; } set { this["txt45"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string txt46 { get { return (string)this["txt46"]; } set { this["txt46"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string txt47 { get { return (string)this["txt47"]; } set { this["txt47"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string txt48 { get { return (string)this["txt48"]; } set { this["txt48"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string txt49 { get { return (string)this["txt49"]; } set { this["txt49"] = value; } }
        /// <summary>
        /// The two \n characters split this default into three lines: the shortcut in parentheses,
        /// then one sentence on each following line.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("(ALT+A)\nYou can select several files, if you hold down the shift-key while clicking the filenames.\nIt is also possible to add the entire contents of a folder. (ALT-E)")]
        public string txt98 { get { return (string)this["txt98"]; } set { this["txt98"] = value; } }
        /// <summary>
        /// Ends with " - ", so any text added after it stays set apart. txt100 repeats the word
        /// UNREADABLE! inside its own sentence, so translating one of the two without the other
        /// leaves them out of step.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("UNREADABLE! - ")]
        public string txt99 { get { return (string)this["txt99"]; } set { this["txt99"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Some files are of an unknown format, marked as UNREADABLE!")]
        public string txt100 { get { return (string)this["txt100"]; } set { this["txt100"] = value; } }
        [UserScopedSetting, DefaultSettingValue("\u00a0Select the picture file(s) for your video-clip:")]
        public string txt101 { get { return (string)this["txt101"]; } set { this["txt101"] = value; } }
        /// <summary>
        /// The default ends with a space, so text appended directly after it is separated from the
        /// exclamation mark.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Can't read file! ")]
        public string txt103 { get { return (string)this["txt103"]; } set { this["txt103"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Warning:")]
        public string txt104 { get { return (string)this["txt104"]; } set { this["txt104"] = value; } }
        [UserScopedSetting, DefaultSettingValue("<Unknown effect>")]
        public string txt105 { get { return (string)this["txt105"]; } set { this["txt105"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Codec found!")]
        public string txt106 { get { return (string)this["txt106"]; } set { this["txt106"] = value; } }
        [UserScopedSetting, DefaultSettingValue("You've found a working codec:")]
        public string txt107 { get { return (string)this["txt107"]; } set { this["txt107"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Codec not found. Please make sure it is capable of encoding with Video For Windows (VFW)!")]
        public string txt108 { get { return (string)this["txt108"]; } set { this["txt108"] = value; } }
        [UserScopedSetting, DefaultSettingValue("FOURCC not found:")]
        public string txt109 { get { return (string)this["txt109"]; } set { this["txt109"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Filename must end with \".avi\"")]
        public string txt110 { get { return (string)this["txt110"]; } set { this["txt110"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Error:")]
        public string txt111 { get { return (string)this["txt111"]; } set { this["txt111"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Failed, please check file output path!")]
        public string txt112 { get { return (string)this["txt112"]; } set { this["txt112"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Please add at least 1 file to the list first!")]
        public string txt113 { get { return (string)this["txt113"]; } set { this["txt113"] = value; } }
        [UserScopedSetting, DefaultSettingValue("The list will be cleared, continue?")]
        public string txt114 { get { return (string)this["txt114"]; } set { this["txt114"] = value; } }
        [UserScopedSetting, DefaultSettingValue("\u00a0Select a file containing path information of picture file(s).")]
        public string txt115 { get { return (string)this["txt115"]; } set { this["txt115"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Paste error!")]
        public string txt116 { get { return (string)this["txt116"]; } set { this["txt116"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Please select a folder containing the images you want to add. All the known image files in that folder will be added. (Subdirectories not included)")]
        public string txt117 { get { return (string)this["txt117"]; } set { this["txt117"] = value; } }
        /// <summary>
        /// txt118 to txt121 hold the same four push texts as txt165, txt166, txt167 and txt164.
        /// Each is its own setting, so changing or translating one leaves its twin as it was.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Push left to right")]
        public string txt118 { get { return (string)this["txt118"]; } set { this["txt118"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Push right to left")]
        public string txt119 { get { return (string)this["txt119"]; } set { this["txt119"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Push top to bottom")]
        public string txt120 { get { return (string)this["txt120"]; } set { this["txt120"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Push bottom to top")]
        public string txt121 { get { return (string)this["txt121"]; } set { this["txt121"] = value; } }
        /// <summary>
        /// txt122 to txt125 match txt170, txt168, txt171 and txt169 word for word. Here too each
        /// copy is stored and changed on its own.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Slide top left")]
        public string txt122 { get { return (string)this["txt122"]; } set { this["txt122"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Slide bottom left")]
        public string txt123 { get { return (string)this["txt123"]; } set { this["txt123"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Slide top right")]
        public string txt124 { get { return (string)this["txt124"]; } set { this["txt124"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Slide bottom right")]
        public string txt125 { get { return (string)this["txt125"]; } set { this["txt125"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Fade")]
        public string txt126 { get { return (string)this["txt126"]; } set { this["txt126"] = value; } }
        [UserScopedSetting, DefaultSettingValue("File list")]
        public string txt127 { get { return (string)this["txt127"]; } set { this["txt127"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Paste")]
        public string txt128 { get { return (string)this["txt128"]; } set { this["txt128"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Copy")]
        public string txt129 { get { return (string)this["txt129"]; } set { this["txt129"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Cut")]
        public string txt130 { get { return (string)this["txt130"]; } set { this["txt130"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Clipboard")]
        public string txt131 { get { return (string)this["txt131"]; } set { this["txt131"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Pictures")]
        public string txt132 { get { return (string)this["txt132"]; } set { this["txt132"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Add pictures")]
        public string txt133 { get { return (string)this["txt133"]; } set { this["txt133"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Remove pictures")]
        public string txt134 { get { return (string)this["txt134"]; } set { this["txt134"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Set frame count")]
        public string txt135 { get { return (string)this["txt135"]; } set { this["txt135"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Transition effects")]
        public string txt136 { get { return (string)this["txt136"]; } set { this["txt136"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Generate")]
        public string txt137 { get { return (string)this["txt137"]; } set { this["txt137"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Video")]
        public string txt138 { get { return (string)this["txt138"]; } set { this["txt138"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Convert")]
        public string txt139 { get { return (string)this["txt139"]; } set { this["txt139"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Extra")]
        public string txt140 { get { return (string)this["txt140"]; } set { this["txt140"] = value; } }
        [UserScopedSetting, DefaultSettingValue("How to add several files at once")]
        public string txt141 { get { return (string)this["txt141"]; } set { this["txt141"] = value; } }
        /// <summary>
        /// txt205 further down holds the same "FAQ" text as a separate setting.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("FAQ")]
        public string txt142 { get { return (string)this["txt142"]; } set { this["txt142"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Website")]
        public string txt143 { get { return (string)this["txt143"]; } set { this["txt143"] = value; } }
        [UserScopedSetting, DefaultSettingValue("License")]
        public string txt144 { get { return (string)this["txt144"]; } set { this["txt144"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Suggest features")]
        public string txt145 { get { return (string)this["txt145"]; } set { this["txt145"] = value; } }
        [UserScopedSetting, DefaultSettingValue("About")]
        public string txt146 { get { return (string)this["txt146"]; } set { this["txt146"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Set options")]
        public string txt147 { get { return (string)this["txt147"]; } set { this["txt147"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Quick help")]
        public string txt148 { get { return (string)this["txt148"]; } set { this["txt148"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Service")]
        public string txt149 { get { return (string)this["txt149"]; } set { this["txt149"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Options")]
        public string txt150 { get { return (string)this["txt150"]; } set { this["txt150"] = value; } }
        /// <summary>
        /// The default ends with a space, so text that follows it directly is kept apart from the
        /// colon.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("View: ")]
        public string txt151 { get { return (string)this["txt151"]; } set { this["txt151"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Preview pictures")]
        public string txt152 { get { return (string)this["txt152"]; } set { this["txt152"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Move file(s) in List:")]
        public string txt153 { get { return (string)this["txt153"]; } set { this["txt153"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Up")]
        public string txt154 { get { return (string)this["txt154"]; } set { this["txt154"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Down")]
        public string txt155 { get { return (string)this["txt155"]; } set { this["txt155"] = value; } }
        /// <summary>
        /// No txt156 exists, and other numbers are skipped in the same way (txt156, txt198, txt207
        /// to txt209, txt221). Reading a missing name through the indexer throws rather than
        /// returning an empty text.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Filename")]
        public string txt157 { get { return (string)this["txt157"]; } set { this["txt157"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Frames")]
        public string txt158 { get { return (string)this["txt158"]; } set { this["txt158"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Fades")]
        public string txt159 { get { return (string)this["txt159"]; } set { this["txt159"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Push")]
        public string txt160 { get { return (string)this["txt160"]; } set { this["txt160"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Slide")]
        public string txt161 { get { return (string)this["txt161"]; } set { this["txt161"] = value; } }
        /// <summary>
        /// txt162 and txt163 carry the same ampersand marker, placed before the A of "Add" and the
        /// e of "contents".
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("&Add pictures")]
        public string txt162 { get { return (string)this["txt162"]; } set { this["txt162"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Add cont&ents of folder")]
        public string txt163 { get { return (string)this["txt163"]; } set { this["txt163"] = value; } }
        /// <summary>
        /// txt164 to txt171 repeat the push and slide texts of txt118 to txt125 in a different
        /// order, so matching copies sit at different positions in the two runs.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Push bottom to top")]
        public string txt164 { get { return (string)this["txt164"]; } set { this["txt164"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Push left to right")]
        public string txt165 { get { return (string)this["txt165"]; } set { this["txt165"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Push right to left")]
        public string txt166 { get { return (string)this["txt166"]; } set { this["txt166"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Push top to bottom")]
        public string txt167 { get { return (string)this["txt167"]; } set { this["txt167"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Slide bottom left")]
        public string txt168 { get { return (string)this["txt168"]; } set { this["txt168"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Slide bottom right")]
        public string txt169 { get { return (string)this["txt169"]; } set { this["txt169"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Slide top left")]
        public string txt170 { get { return (string)this["txt170"]; } set { this["txt170"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Slide top right")]
        public string txt171 { get { return (string)this["txt171"]; } set { this["txt171"] = value; } }
        /// <summary>
        /// From here to txt177, each shortcut hint in parentheses is followed by a heading ending
        /// in a colon. txt178 is a heading with no hint before it, and from txt179 to txt190 the
        /// pattern resumes one number later, hint first and heading second.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("(CTRL+V) You can past image files from the windows explorer into the file list.")]
        public string txt172 { get { return (string)this["txt172"]; } set { this["txt172"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Paste items from the clipboard into the file list:")]
        public string txt173 { get { return (string)this["txt173"]; } set { this["txt173"] = value; } }
        [UserScopedSetting, DefaultSettingValue("(CTRL+C) The clipboard only holds the path of the image files.")]
        public string txt174 { get { return (string)this["txt174"]; } set { this["txt174"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Copy picture file locations:")]
        public string txt175 { get { return (string)this["txt175"]; } set { this["txt175"] = value; } }
        [UserScopedSetting, DefaultSettingValue("(CTRL+X) The clipboard only holds the path of the image files.")]
        public string txt176 { get { return (string)this["txt176"]; } set { this["txt176"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Cut pictures locations from the file list to the clipboard:")]
        public string txt177 { get { return (string)this["txt177"]; } set { this["txt177"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Add new pictures to the file list:")]
        public string txt178 { get { return (string)this["txt178"]; } set { this["txt178"] = value; } }
        [UserScopedSetting, DefaultSettingValue("(CTRL+ALT+R) Remove an entry in the file list. (No file is deleted!)")]
        public string txt179 { get { return (string)this["txt179"]; } set { this["txt179"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Remove pictures from the file list:")]
        public string txt180 { get { return (string)this["txt180"]; } set { this["txt180"] = value; } }
        [UserScopedSetting, DefaultSettingValue("(ALT+N) This funtion sets for how long an image is shown in the video.")]
        public string txt181 { get { return (string)this["txt181"]; } set { this["txt181"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Set the frame count for the selected images:")]
        public string txt182 { get { return (string)this["txt182"]; } set { this["txt182"] = value; } }
        [UserScopedSetting, DefaultSettingValue("(ALT+G) Here you can setup the video.")]
        public string txt183 { get { return (string)this["txt183"]; } set { this["txt183"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Open video creation menu:")]
        public string txt184 { get { return (string)this["txt184"]; } set { this["txt184"] = value; } }
        [UserScopedSetting, DefaultSettingValue("(ALT+1) You can set the effects frame count.")]
        public string txt185 { get { return (string)this["txt185"]; } set { this["txt185"] = value; } }
        /// <summary>
        /// The \" escapes put quotes around the effect name. txt188 and txt190 do the same for
        /// "push" and "slide".
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Insert \"fade\" transition effect:")]
        public string txt186 { get { return (string)this["txt186"]; } set { this["txt186"] = value; } }
        [UserScopedSetting, DefaultSettingValue("(ALT+2) You can set the effects frame count.")]
        public string txt187 { get { return (string)this["txt187"]; } set { this["txt187"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Insert \"push\" transition effect:")]
        public string txt188 { get { return (string)this["txt188"]; } set { this["txt188"] = value; } }
        [UserScopedSetting, DefaultSettingValue("(ALT+3) You can set the effects frame count.")]
        public string txt189 { get { return (string)this["txt189"]; } set { this["txt189"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Insert \"slide\" transition effect:")]
        public string txt190 { get { return (string)this["txt190"]; } set { this["txt190"] = value; } }
        [UserScopedSetting, DefaultSettingValue("New file list")]
        public string txt191 { get { return (string)this["txt191"]; } set { this["txt191"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Open file list")]
        public string txt192 { get { return (string)this["txt192"]; } set { this["txt192"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Save file list")]
        public string txt193 { get { return (string)this["txt193"]; } set { this["txt193"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Save file list as")]
        public string txt194 { get { return (string)this["txt194"]; } set { this["txt194"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Exit")]
        public string txt195 { get { return (string)this["txt195"]; } set { this["txt195"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string txt196 { get { return (string)this["txt196"]; } set { this["txt196"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string txt197 { get { return (string)this["txt197"]; } set { this["txt197"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Free batch command line tool")]
        public string txt199 { get { return (string)this["txt199"]; } set { this["txt199"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Video creation (command mode)")]
        public string txt200 { get { return (string)this["txt200"]; } set { this["txt200"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Type your Picture2avi Video creation commands here:")]
        public string txt201 { get { return (string)this["txt201"]; } set { this["txt201"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Command line")]
        public string txt202 { get { return (string)this["txt202"]; } set { this["txt202"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Install AVIgenerate.exe")]
        public string txt203 { get { return (string)this["txt203"]; } set { this["txt203"] = value; } }
        [UserScopedSetting, DefaultSettingValue("AVIgenerate license")]
        public string txt204 { get { return (string)this["txt204"]; } set { this["txt204"] = value; } }
        [UserScopedSetting, DefaultSettingValue("FAQ")]
        public string txt205 { get { return (string)this["txt205"]; } set { this["txt205"] = value; } }
        /// <summary>
        /// \n breaks the text before the part in parentheses. The single quotes need no escaping
        /// inside a C# string.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Please save the filelist first!\n(Click on the big '2' button)")]
        public string txt206 { get { return (string)this["txt206"]; } set { this["txt206"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Capture")]
        public string txt210 { get { return (string)this["txt210"]; } set { this["txt210"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Free selection")]
        public string txt211 { get { return (string)this["txt211"]; } set { this["txt211"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Fullscreen")]
        public string txt212 { get { return (string)this["txt212"]; } set { this["txt212"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Select a place for the .batch file to be created:")]
        public string txt213 { get { return (string)this["txt213"]; } set { this["txt213"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Update check")]
        public string txt214 { get { return (string)this["txt214"]; } set { this["txt214"] = value; } }
        /// <summary>
        /// \n splits this default into two lines. txt222 is a separate setting and is not changed
        /// along with this one.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("You have the latest version of Picture2avi!\nNo new updates available at the moment.")]
        public string txt215 { get { return (string)this["txt215"]; } set { this["txt215"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Default directories:")]
        public string txt216 { get { return (string)this["txt216"]; } set { this["txt216"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Path for freehand screenshots:")]
        public string txt217 { get { return (string)this["txt217"]; } set { this["txt217"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Path for fullscreen screenshots:")]
        public string txt218 { get { return (string)this["txt218"]; } set { this["txt218"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Path for webcam images:")]
        public string txt219 { get { return (string)this["txt219"]; } set { this["txt219"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Path for scanner images:")]
        public string txt220 { get { return (string)this["txt220"]; } set { this["txt220"] = value; } }
        [UserScopedSetting, DefaultSettingValue("A new version of Picture2avi is available!")]
        public string txt222 { get { return (string)this["txt222"]; } set { this["txt222"] = value; } }
        /// <summary>
        /// The only interface text here named by a word instead of a number. It starts as "Cancel"
        /// and is read and written through the indexer like every txt setting.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Cancel")]
        public string txtCancel { get { return (string)this["txtCancel"]; } set { this["txtCancel"] = value; } }
    }
}
