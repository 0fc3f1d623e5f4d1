/*
 * Lists the video capture drivers reported by avicap32 for driver indexes 0 to 9 and caches them
 * in one static list. GetDevices clears and rebuilds that list on every call. GetDevice reads the
 * list by position, so GetDevices has to run first.
 */
namespace App
{
    public class CaptureDeviceList
    {
        [System.Runtime.InteropServices.DllImport("avicap32.dll", EntryPoint = "capGetDriverDescriptionA")]
        protected static extern bool capGetDriverDescriptionA(short driverIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string name, int nameLength, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string version, int versionLength);
        public static CaptureDevice[] GetDevices()
        {
            // The native call writes into these strings, so both are padded to the 100 characters
            // passed as their lengths.
            string name = StringCodec.DecodeString("").PadRight(100);
            string version = StringCodec.DecodeString("").PadRight(100);
            devices.Clear();
            for (short index = 0; index < 10; index++)
            {
                if (capGetDriverDescriptionA(index, ref name, 100, ref version, 100))
                {
                    CaptureDevice device = new CaptureDevice(index);
                    device.Name = name.Trim();
                    device.Version = version.Trim();
                    devices.Add(device);
                }
            }
            return (CaptureDevice[])devices.ToArray(typeof(CaptureDevice));
        }
        public static CaptureDevice GetDevice(int index)
        {
            // The index is a position in the cached list, not a driver index: if only drivers 0
            // and 3 answer, GetDevice(1) returns driver 3. An index outside the list throws.
            return (CaptureDevice)devices[index];
        }
        private static System.Collections.ArrayList devices = new System.Collections.ArrayList();
    }
}
