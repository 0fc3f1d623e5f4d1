/*
 * Wraps native AVI stream handles used through the AVIFile functions. NativeHandleBase holds the
 * stream handle, an optional compressed handle and a device index, and Close releases them.
 * NativeExporter reads the stream's format into a DeviceInfo when it is built and exposes three of
 * its fields as properties. It can also read the stream header, copy the whole stream into an
 * unmanaged buffer, and save the stream to a file through AVISaveV.
 */
namespace Animation {
    using System;
    using System.Runtime.InteropServices;

    public abstract class NativeHandleBase
    {
        protected int deviceIndex;
        protected IntPtr handle;
        protected IntPtr compressedHandle;
        protected bool isCompressed;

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

        internal bool IsCompressed
        {
            get
            {
                return isCompressed;
            }
        }

        /// <summary>
        /// The compressed handle is released first, and only when isCompressed is set; then the
        /// handle returned by the virtual Handle property is released, so an override decides which
        /// handle that is.
        /// </summary>
        public virtual void Close()
        {
            if(isCompressed)
            {
                NativeMethods.AVIStreamRelease(compressedHandle);
            }
            NativeMethods.AVIStreamRelease(Handle);
        }

		public abstract void ExportStream(System.String path);
	}

    public class NativeExporter : NativeHandleBase {

		private NativeMethods.DeviceInfo info = new NativeMethods.DeviceInfo();

		public int Width
		{
			get
			{
				return info.BitsPerSample;
			}
		}

		public int Height
		{
			get
			{
				return info.SamplesPerSecond;
			}
		}

		public int Depth
		{
			get
			{
				return info.Channels;
			}
		}

		public NativeExporter(int index, IntPtr nativeHandle)
		{
			deviceIndex = index;
			handle = nativeHandle;
			// The size goes in by reference because the format read takes the buffer size and can
			// report back the size it used.
			System.Int32 size = System.Runtime.InteropServices.Marshal.SizeOf(info);
			NativeMethods.AVIStreamReadFormat(nativeHandle, 0, ref info, ref size);
			// The returned header is not kept, but the call makes construction throw when the
			// stream header cannot be read.
			ReadHeader(nativeHandle);
		}

		private NativeMethods.ImageHeader ReadHeader(IntPtr source)
		{
			NativeMethods.ImageHeader header = new NativeMethods.ImageHeader();
			System.Int32 code = NativeMethods.AVIStreamInfo(source, ref header, System.Runtime.InteropServices.Marshal.SizeOf(header));
			// Any nonzero status counts as failure and is reported with the numeric code appended
			// to the message.
			if (code != 0)
			{
				throw new System.Exception(StringDecoder.Decode("PHRAS0E_523") + code.ToString());
			}
			return header;
		}

		public NativeMethods.ImageHeader ReadHeader()
		{
			// When the stream is flagged as compressed, the header comes from the compressed
			// handle instead of the plain one.
			if(isCompressed)
			{
				return ReadHeader(compressedHandle);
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
			NativeMethods.AVIStreamReadFormat(handle, 0, ref result, ref size);
			return result;
		}

		public System.IntPtr AllocateBuffer(ref NativeMethods.ImageHeader header, ref NativeMethods.DeviceInfo deviceInfo, ref System.Int32 size)
		{
			header = ReadHeader();
			deviceInfo = ReadInfo();
			// The buffer size is the stream length times the sample size from the header; for
			// example, 100 samples of 4 bytes give 400 bytes.
			size = NativeMethods.AVIStreamLength(handle) * header.SampleSize;
			System.IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
			System.Int32 status = NativeMethods.AVIStreamRead(handle, 0, size, buffer, size, 0, 0);
			if (status != 0)
			{
				// The buffer is freed before the exception is thrown, so the caller owns it only
				// on success and must then release it with FreeHGlobal.
				System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
				throw new System.Exception(StringDecoder.Decode("PHRAS0E_524") + status.ToString());
			}
			return buffer;
		}

		public override void ExportStream(System.String path)
		{
			NativeMethods.ExportParams options = new NativeMethods.ExportParams();
			// Both FourCC codes are built from decoded strings and set the file type and the
			// handler used for saving.
			options.FourCCType = (System.UInt32)NativeMethods.mmioStringToFOURCCA(StringDecoder.Decode("PHRAS0E_525"), 0);
			options.FourCCHandler = (System.UInt32)NativeMethods.mmioStringToFOURCCA(StringDecoder.Decode("PHRAS0E_526"), 0);
			// The zero values and null pointers leave keyframe interval, quality, data rate,
			// format and codec parameters unset.
			options.KeyFrameInterval = 0;
			options.Quality = 0;
			options.Flags = 0;
			options.BytesPerSecond = 0;
			options.FormatPointer = new System.IntPtr(0);
			options.FormatSize = 0;
			options.ParametersPointer = new System.IntPtr(0);
			options.ParametersSize = 0;
			options.InterleaveInterval = 0;
			// A single stream is saved, passing the plain handle by reference together with the
			// options.
			NativeMethods.AVISaveV(path, 0, 0, 1, ref handle, ref options);
		}
	}
}
