namespace Picture2avi
{
    /// <summary>
    /// Path and file dialog helpers (frmTClip.TextOP): App.PathTools and p2aStarter's
    /// FileNamesClass under the program's method names.
    /// </summary>
    internal class TextOperationsClass : App.PathTools
    {
        public string convertFullPathToSingleFilename(string path)
        {
            return new p2aStarter.FileNamesClass().convertFullPathToSingleFilename(path);
        }

        public string convertFullPathToSinglePath(string path)
        {
            return GetTextBeforeLastBracket(path);
        }

        public string DeleteBackslash(string path)
        {
            return TrimFromLastBracket(path);
        }

        public string GetDefaultBrowserPath()
        {
            return ReadRegistryCommand();
        }

        public string openFilter()
        {
            return "All files (*.*)|*.*|Pictures|*.bmp;*.jpg;*.jpeg;*.tif;*.tiff;*.exif;*.gif;*.png;*.wmf;*.ico";
        }

        public string openListFilter()
        {
            return "All files (*.*)|*.*|Text files (*.txt)|*.txt|Picture lists (*.csv)|*.csv";
        }
    }
}
