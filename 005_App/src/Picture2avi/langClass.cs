using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace Picture2avi
{
    /// <summary>
    /// The language texts Settings.txt1..maxtxt (English by default). A language's texts are line n =
    /// text n of custom_lang\custom_lang_&lt;lang&gt;.txt beside the program, "#N#" standing for a new
    /// line; a language without that file keeps the English texts.
    /// </summary>
    public class langClass
    {
        // The highest N of the txtN settings.
        public int maxtxt = 222;

        private string customFile(string lang)
        {
            return Application.StartupPath + "\\custom_lang\\custom_lang_" + lang + ".txt";
        }

        public void makeLang(string lang)
        {
            for (int i = 1; i <= maxtxt; i++)
                if (Properties.Settings.Default.Properties["txt" + i] != null)
                    Properties.Settings.Default["txt" + i] = getLangText(i, lang, true);
        }

        /// <summary>Text number of lang, with real line breaks when newlines is set, else with "#N#".</summary>
        public string getLangText(int number, string lang, bool newlines)
        {
            SettingsProperty property = Properties.Settings.Default.Properties["txt" + number];
            if (property == null) return "";
            string text = (string)property.DefaultValue;
            if (File.Exists(customFile(lang)))
            {
                string[] lines = File.ReadAllLines(customFile(lang));
                if (number <= lines.Length) text = lines[number - 1].Replace("#N#", "\n");
            }
            return newlines ? text : text.Replace("\n", "#N#");
        }

        public void savecustom(string data, string lang)
        {
            Directory.CreateDirectory(Application.StartupPath + "\\custom_lang");
            File.WriteAllText(customFile(lang), data);
        }
    }
}
