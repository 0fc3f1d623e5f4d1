/*
 * Asks avicap32 for capture driver descriptions at indexes 0 to 9 and keeps the ones it finds in a
 * static list, which GetDevice then reads from.
 */
using System;
using System.Runtime.InteropServices;

namespace Picture2avi
{
	public class DeviceManager
	{
        static System.Collections.ArrayList devices = new System.Collections.ArrayList();

		
		[DllImport("avicap32.dll",CharSet=CharSet.Ansi) ]
		protected static extern bool capGetDriverDescriptionA 
            (short wDriverIndex, 
             [MarshalAs (UnmanagedType.VBByRefStr)]
             ref String lpszName, 
             int cbName, 
             [MarshalAs (UnmanagedType.VBByRefStr)]
             ref String lpszVer, 
             int cbVer); 

		public static Device[] GetAllDevices()
		{			
			// The buffers are padded to 100 characters to match the sizes passed as cbName and
			// cbVer, and Trim removes the padding.
			string dName = "".PadRight(100);
			string dVersion = "".PadRight(100);
			devices.Clear();
			for (short i = 0; i < 10; i++) 
			{
				if (capGetDriverDescriptionA(i, ref dName, 100, ref dVersion, 100)) 
				{
					Device device = new Device(i);
					device.Name = dName.Trim();
					device.Version = dVersion.Trim();
					
					devices.Add(device);
				}
			}
			return (Device[])devices.ToArray(typeof(Device));
		}

		public static Device GetDevice(int deviceIndex)
		{
            // The index is a position in the list filled by the last GetAllDevices call, which may
            // differ from the driver index when some indexes were skipped.
            return (Device)devices[deviceIndex];
		}
	}
}
