/*
 * Declares the avifil32 and winmm entry points and the structs they take, plus Check, which turns
 * a nonzero result into an exception. Most calls return a result code that callers pass to Check;
 * AVIStreamLength returns a count, and the frame-reader calls return pointers that Document tests
 * against zero. Three entry points are declared twice so the same function can take different
 * struct types.
 */
namespace Animation
{
    using System;
    using System.Runtime.InteropServices;

    // The avifil32/winmm calls of the AVI wrapper (DocumentFile, Document, NativeExporter).
    public class NativeMethods
    {
        // WAVEFORMATEX
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DeviceInfo { public short FormatTag; public short Channels; public int SamplesPerSecond; public int AverageBytesPerSecond; public short BlockAlign; public short BitsPerSample; public short ExtraSize; }

        // AVISTREAMINFOW
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ImageHeader
        {
            /// <summary>
            /// Pack 1 keeps the fields back to back in AVISTREAMINFOW order; Rate divided by Scale
            /// gives frames or samples per second.
            /// </summary>
            public int FourCCType, FourCCHandler, Flags, Capabilities; public short Priority, Language; public int Scale, Rate, Start, Length, InitialFrames, SuggestedBufferSize, Quality, SampleSize;
            public ConversionOptions.NativeRect Frame; public int EditCount, FormatChangeCount;
            /// <summary>
            /// A fixed 64-character UTF-16 buffer, laid out inline in the struct.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)] public ushort[] Name;
        }

        // AVICOMPRESSOPTIONS
        [StructLayout(LayoutKind.Sequential)]
        public class ExportParams { public uint FourCCType, FourCCHandler, KeyFrameInterval, Quality, BytesPerSecond, Flags; public IntPtr FormatPointer; public uint FormatSize; public IntPtr ParametersPointer; public uint ParametersSize, InterleaveInterval; }

        [DllImport("avifil32.dll")]
        public static extern int AVIStreamRelease(IntPtr stream);
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamReadFormat(IntPtr stream, int position, ref DeviceInfo format, ref int size);
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamInfo(IntPtr stream, ref ImageHeader info, int size);
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamRead(IntPtr stream, int start, int samples, IntPtr buffer, int size, int bytes, int samplesRead);
        [DllImport("winmm.dll")]
        public static extern int mmioStringToFOURCCA(string text, int flags);
        /// <summary>
        /// ref IntPtr passes the address of a single stream handle, and ref on the class
        /// ExportParams passes a pointer to its pointer: the one-element list of streams and
        /// options that AVISaveV takes.
        /// </summary>
        [DllImport("avifil32.dll")]
        public static extern int AVISaveV(string file, int handler, int callback, int streams, ref IntPtr stream, ref ExportParams options);

        [DllImport("avifil32.dll")]
        public static extern void AVIFileInit();
        [DllImport("avifil32.dll")]
        public static extern void AVIFileExit();
        /// <summary>
        /// The name is passed as UTF-16, and mode carries the open flags.
        /// </summary>
        [DllImport("avifil32.dll")]
        public static extern int AVIFileOpenW(out IntPtr file, [MarshalAs(UnmanagedType.LPWStr)] string fileName, int mode, IntPtr handler);
        [DllImport("avifil32.dll")]
        public static extern int AVIFileGetStream(IntPtr file, out IntPtr stream, int type, int index);
        [DllImport("avifil32.dll")]
        public static extern int AVIFileCreateStream(IntPtr file, out IntPtr stream, ref ConversionOptions.ScaleRatio info);
        [DllImport("avifil32.dll")]
        public static extern int AVIFileRelease(IntPtr file);
        /// <summary>
        /// ExportParams is a class, so it is passed by reference as the options pointer even
        /// without ref.
        /// </summary>
        [DllImport("avifil32.dll")]
        public static extern int AVIMakeCompressedStream(out IntPtr compressed, IntPtr stream, ExportParams options, IntPtr handler);
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamInfo(IntPtr stream, ref ConversionOptions.ScaleRatio info, int size);
        /// <summary>
        /// Returns the length directly rather than a result code, so it is not passed to Check.
        /// </summary>
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamLength(IntPtr stream);
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamReadFormat(IntPtr stream, int position, ref ConversionOptions.BitmapInfoHeader format, ref int size);
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamSetFormat(IntPtr stream, int position, ref ConversionOptions.BitmapInfoHeader format, int size);
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamSetFormat(IntPtr stream, int position, ref ConversionOptions.WaveFormatEx format, int size);
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamWrite(IntPtr stream, int start, int samples, IntPtr buffer, int size, int flags, IntPtr samplesWritten, IntPtr bytesWritten);
        /// <summary>
        /// Returns a frame reader, or zero on failure.
        /// </summary>
        [DllImport("avifil32.dll")]
        public static extern IntPtr AVIStreamGetFrameOpen(IntPtr stream, ref ConversionOptions.BitmapInfoHeader format);
        /// <summary>
        /// Returns a pointer to a packed bitmap (the header, then the pixels), or zero on failure.
        /// </summary>
        [DllImport("avifil32.dll")]
        public static extern IntPtr AVIStreamGetFrame(IntPtr frames, int position);
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamGetFrameClose(IntPtr frames);
        [DllImport("avifil32.dll")]
        public static extern int CreateEditableStream(out IntPtr editable, IntPtr source);
        [DllImport("avifil32.dll")]
        public static extern int EditStreamCopy(IntPtr stream, ref int start, ref int length, out IntPtr result);
        [DllImport("avifil32.dll")]
        public static extern int EditStreamCut(IntPtr stream, ref int start, ref int length, out IntPtr result);
        [DllImport("avifil32.dll")]
        public static extern int EditStreamPaste(IntPtr stream, ref int position, ref int length, IntPtr source, int start, int end);
        [DllImport("avifil32.dll")]
        public static extern int EditStreamSetInfo(IntPtr stream, ref ConversionOptions.ScaleRatio info, int size);

        /// <summary>
        /// Any nonzero result throws, with the code in eight hex digits: -2147467259 becomes
        /// "avifil32 error 0x80004005".
        /// </summary>
        internal static void Check(int result)
        {
            if (result != 0)
            {
                throw new Exception("avifil32 error 0x" + result.ToString("X8"));
            }
        }
    }
}
