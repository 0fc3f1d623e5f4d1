namespace Picture2avi
{
    /// <summary>
    /// Path and file dialog helpers (frmTClip.TextOP): App.PathTools and p2aStarter's
    /// FileNamesClass under the program's method names.
    /// </summary>
    internal class TextOperationsClass : App.PathTools
    {
        // The code splits paths at "\\"; paths from Mono's dialogs and file lists use '/'.
        public string convertFullPathToSingleFilename(string path)
        {
            return new p2aStarter.FileNamesClass().convertFullPathToSingleFilename(path.Replace(System.IO.Path.DirectorySeparatorChar, '\\'));
        }

        public string convertFullPathToSinglePath(string path)
        {
            return GetTextBeforeLastBracket(path.Replace(System.IO.Path.DirectorySeparatorChar, '\\')).Replace('\\', System.IO.Path.DirectorySeparatorChar);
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
