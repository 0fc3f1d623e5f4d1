namespace Picture2avi
{
    /// <summary>
    /// A video capture driver found by DeviceManager.
    /// </summary>
    public class Device
    {
        public int Index;
        public string Name = "";
        public string Version = "";

        public Device(int index)
        {
            Index = index;
        }
    }
}
