/*
 * Holds one current file name, set directly, built from the clock or cut from a full path; the
 * build and cut methods overwrite it and also return it.
 */
using System;

namespace p2aStarter
{
    public class FileNamesClass
    {
        private String filename = "";


        public String getSingleFilename()
        {
            return this.filename;
        }

        public void setSingleFilename(String value)
        {
            this.filename = value;
        }
        

        public String generateNewSingleFilename()
        {
            String sz;
            // TimeOfDay prints as hh:mm:ss first, so 14:05:09.5 becomes Screenshot (14-05-09).BMP.
            sz = System.DateTime.Now.TimeOfDay.ToString();
            this.filename = "Screenshot (" + sz.Substring(0, 2) + "-" + sz.Substring(3, 2) + "-" + sz.Substring(6, 2) + ").BMP";
            
            return this.filename;
        }

        public String convertFullPathToSingleFilename(String value)
        {
            int lastBackslash = 0;
            
            // LastIndexOf gives -1 when there is no backslash, so the whole value is kept;
            // C:\a\b.bmp yields b.bmp.
            lastBackslash = value.LastIndexOf("\\");
            this.filename = value.Substring(lastBackslash + 1, value.Length - lastBackslash - 1);

            return this.filename;
        }
    }
}
