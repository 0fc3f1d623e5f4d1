namespace Picture2avi
{
    /// <summary>
    /// The frame count dialog: App.FrameCountForm under the program's name.
    /// </summary>
    public class frmFCountClass : App.FrameCountForm
    {
        public void setFNumber(string number)
        {
            SetFrameNumberText(number);
        }
    }
}
