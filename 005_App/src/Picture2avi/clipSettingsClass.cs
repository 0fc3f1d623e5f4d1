using System;
using System.Windows.Forms;

namespace Picture2avi
{
    /// <summary>
    /// The video settings dialog opened by video_Make; getBeginn tells whether to make the video.
    /// </summary>
    public class clipSettingsClass : Form
    {
        public void addCPack()
        {
            throw new NotImplementedException();
        }

        public void setOutputPath(string path)
        {
            throw new NotImplementedException();
        }

        public void setDefCompr(int index)
        {
            throw new NotImplementedException();
        }

        public bool getBeginn()
        {
            throw new NotImplementedException();
        }
    }
}
