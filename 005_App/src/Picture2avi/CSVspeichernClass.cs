using System.Windows.Forms;

namespace Picture2avi
{
    /// <summary>
    /// Saves the picture list: App.FrameExporter under the program's name.
    /// </summary>
    internal class CSVspeichernClass : App.FrameExporter
    {
        public void speichern(string fileName, DataGridView grid, bool option)
        {
            Export(fileName, grid, option, false);
        }
    }
}
