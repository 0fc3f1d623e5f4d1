using System;

namespace Picture2avi
{
    /// <summary>
    /// The language texts (Settings.txtN). Until the language texts are written, makeLang leaves
    /// the English defaults in place.
    /// </summary>
    public class langClass
    {
        public int maxtxt;

        public void makeLang(string lang)
        {
        }

        public string getLangText(int number, string lang, bool custom)
        {
            throw new NotImplementedException();
        }

        public void savecustom(string data, string lang)
        {
            throw new NotImplementedException();
        }
    }
}
