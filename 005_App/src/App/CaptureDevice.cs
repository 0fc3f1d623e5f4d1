namespace App
{
    /// <summary>
    /// The program's Device under the name CaptureDeviceList uses.
    /// </summary>
    public class CaptureDevice : Picture2avi.Device
    {
        public CaptureDevice(int index) : base(index)
        {
        }
    }
}
