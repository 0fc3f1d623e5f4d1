/*
 * Gives typed access to the starter's images; reading a property looks the image up by name in the
 * embedded resources through one shared ResourceManager.
 */
using System.Drawing;
using System.Resources;

namespace p2aStarter.Properties
{
    /// <summary>
    /// The starter's images, read from Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceMan = new ResourceManager("p2aStarter.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap icon2 { get { return (Bitmap)resourceMan.GetObject("icon2"); } }
    }
}
