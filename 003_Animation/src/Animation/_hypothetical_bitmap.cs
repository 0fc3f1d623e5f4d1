namespace Animation {
    using System;
    using System.Runtime.InteropServices;

    public abstract class NativeHandleBase
    {
        protected int deviceIndex;
        protected IntPtr handle;
        protected IntPtr secondaryHandle;
        protected bool isClosed;

        internal int DeviceIndex
        {
            get
            {
                return deviceIndex;
            }
        }

        internal virtual IntPtr Handle
        {
            get
            {
                return handle;
            }
        }

        internal bool IsClosed
        {
            get
            {
                return isClosed;
            }
        }

        public virtual void Close()
        {
            if(isClosed)
            {
                NativeMethods.vv(secondaryHandle);
            }
            NativeMethods.vv(Handle);
        }

		public abstract void ExportStream(System.String path);
	}

    public class NativeExporter : NativeHandleBase {

		private NativeMethods.DeviceInfo info = new NativeMethods.DeviceInfo();

		public int Width
		{
			get
			{
				return info.wz;
			}
		}

		public int Height
		{
			get
			{
				return info.ww;
			}
		}

		public int Depth
		{
			get
			{
				return info.wv;
			}
		}

		public NativeExporter(int index, IntPtr nativeHandle)
		{
			deviceIndex = index;
			handle = nativeHandle;
			System.Int32 size = System.Runtime.InteropServices.Marshal.SizeOf(info);
			NativeMethods.vs(nativeHandle, 0, ref info, ref size);
			ReadHeader(nativeHandle);
		}

		private NativeMethods.ImageHeader ReadHeader(IntPtr source)
		{
			NativeMethods.ImageHeader header = new NativeMethods.ImageHeader();
			System.Int32 code;
			code = NativeMethods.vh(source, ref header, System.Runtime.InteropServices.Marshal.SizeOf(header));
			System.Int32 status = code;
			if (status != 0)
			{
				System.String message;
				message = StringDecoder.Decode("PHRAS0E_523") + code.ToString();
				System.Exception exception = new System.Exception(message);
				throw exception;
			}
			return header;
		}

		public NativeMethods.ImageHeader ReadHeader()
		{
			if(isClosed)
			{
				return ReadHeader(secondaryHandle);
			}
			else
			{
				return ReadHeader(handle);
			}
		}

		public NativeMethods.DeviceInfo ReadInfo()
		{
			NativeMethods.DeviceInfo result = new NativeMethods.DeviceInfo();
			System.Int32 size = System.Runtime.InteropServices.Marshal.SizeOf(result);
			NativeMethods.vs(handle, 0, ref result, ref size);
			return result;
		}

		public System.IntPtr AllocateBuffer(ref NativeMethods.ImageHeader header, ref NativeMethods.DeviceInfo deviceInfo, ref System.Int32 size)
		{
			header = ReadHeader();
			deviceInfo = ReadInfo();
			size = NativeMethods.vg(handle) * header.xo;
			System.IntPtr buffer;
			buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
			System.Int32 status = NativeMethods.wd(handle, 0, size, buffer, size, 0, 0);
			if (status != 0)
			{
				System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
				System.String message;
				message = StringDecoder.Decode("PHRAS0E_524") + status.ToString();
				System.Exception exception = new System.Exception(message);
				throw exception;
			}
			return buffer;
		}

		public override void ExportStream(System.String path)
		{
			NativeMethods.ExportParams options = new NativeMethods.ExportParams();
			options.yv = (System.UInt32)NativeMethods.wc(StringDecoder.Decode("PHRAS0E_525"), 0);
			options.yw = (System.UInt32)NativeMethods.wc(StringDecoder.Decode("PHRAS0E_526"), 0);
			options.yx = 0;
			options.yy = 0;
			options.za = 0;
			options.yz = 0;
			options.zb = new System.IntPtr(0);
			options.zc = 0;
			options.zd = new System.IntPtr(0);
			options.ze = 0;
			options.zf = 0;
			NativeMethods.we(path, 0, 0, 1, ref handle, ref options);
		}
	}
}
