using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Picture2avi.Properties
{
    /// <summary>
    /// The program's images: the same as App.Configuration.ImageResources, where five flags are
    /// named Flag*.
    /// </summary>
    internal class Resources : App.Configuration.ImageResources
    {
        internal static Bitmap cz { get { return FlagCzech; } }
        internal static Bitmap dk { get { return FlagDenmark; } }
        internal static Bitmap fi { get { return FlagFinland; } }
        internal static Bitmap hu { get { return FlagHungary; } }
        internal static Bitmap no { get { return FlagNorway; } }
    }

    /// <summary>
    /// Placeholder art: every image name gives the one blank picture (art/blank.png).
    /// </summary>
    internal class BlankResourceManager : ResourceManager
    {
        public override object GetObject(string name, CultureInfo culture)
        {
            return new Bitmap(typeof(BlankResourceManager).Assembly.GetManifestResourceStream("blank.png"));
        }
    }
}
