/*
 * Keeps one file name that is returned, replaced, or overwritten by a derived value; whichever
 * call ran last decides what GetFileName returns.
 */
namespace App
{
    internal class FileNameBuilder
    {
        public string GetFileName()
        {
            return filename;
        }
        public void SetFileName(string name)
        {
            filename = name;
        }
        public string BuildTimestampedName()
        {
            // TimeOfDay.ToString gives text like 09:05:07.1234567. The substrings at 0, 3 and 6
            // take 09, 05 and 07 and skip the colons.
            string time = System.DateTime.Now.TimeOfDay.ToString();
            filename = System.Windows.Forms.Application.ProductName
                + StringCodec.DecodeString("\"ĩ")
                + time.Substring(0, 2)
                + StringCodec.DecodeString(",")
                + time.Substring(3, 2)
                + StringCodec.DecodeString(",")
                + time.Substring(6, 2)
                + StringCodec.DecodeString(",ĪɁ\u034Fё");
            return filename;
        }
        public string ExtractFileName(string path)
        {
            int index = 0;
            // If the separator is absent, LastIndexOf returns -1 and the whole path is kept.
            index = path.LastIndexOf(StringCodec.DecodeString("]"));
            filename = path.Substring(index + 1, path.Length - index - 1);
            return filename;
        }
        private string filename = StringCodec.DecodeString("");
    }
}
