namespace Picture2avi
{
    /// <summary>
    /// App.ImageResizer under the program's name and method names.
    /// </summary>
    internal class resizerClass : App.ImageResizer
    {
        public void borderYesNo(bool border)
        {
            SetBorderEnabled(border);
        }

        public void setResizeMode(int mode)
        {
            SetResizeMode(mode);
        }
    }
}
