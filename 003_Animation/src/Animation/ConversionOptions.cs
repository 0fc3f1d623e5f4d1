/*
 * Collects AVIFile and multimedia constants, packed structures that mirror native layouts, and
 * P/Invoke declarations for avifil32.dll and winmm.dll. Callers fill a structure, pass it by ref
 * to the matching extern method and read an int code back; the recorder treats 0 as success.
 * Stream type codes are built once at type initialization by MakeFourCC from four characters.
 * Overloads of the format methods choose the native format layout by the structure type passed.
 */
namespace Animation {
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.InteropServices;

    public class ConversionOptions
    {
        public const int FileIndexMustUse = 0x20;
        /// <summary>
        /// Computed once when the class is first used; each value packs its four letters
        /// little-endian, so 'v','i','d','s' becomes 0x73646976.
        /// </summary>
        readonly public static int VideoStreamType = MakeFourCC('v', 'i', 'd', 's');
        readonly public static int AudioStreamType = MakeFourCC('a', 'u', 'd', 's');
        readonly public static int MidiStreamType = MakeFourCC('m', 'i', 'd', 's');
        readonly public static int TextStreamType = MakeFourCC('t', 'x', 't', 's');
        /// <summary>
        /// Open-mode bits meant to be combined with |, as the recorder does with OpenCreate |
        /// OpenWrite to get 0x1001.
        /// </summary>
        public const int OpenWrite = 1;
        public const int OpenReadWrite = 2;
        public const int OpenCreate = 0x1000;
        /// <summary>
        /// The two bytes 'B' and 'M' read as a little-endian 16-bit value.
        /// </summary>
        public const int BitmapFileSignature = 0x4d42;
        public const int ShareExclusive = 1;
        public const int ShareDenyWrite = 2;
        public const int ShareDenyRead = 4;
        public const int OpenFlagEight = 8;
        public const int OpenFlagSixteen = 0x10;
        /// <summary>
        /// Static but not const, so any code can change it at run time and all later readers see
        /// the new value.
        /// </summary>
        public static int DefaultBufferSize = 0x400;
        /// <summary>
        /// Single-bit flags 1, 2 and 4, which can be combined without overlapping.
        /// </summary>
        public const uint FlagFirst = 1;
        public const uint FlagSecond = 2;
        public const uint FlagThird = 4;

        /// <summary>
        /// Puts the low byte of each char into one int, first in bits 0–7 and fourth in bits 24–31.
        /// The byte cast drops any higher bits, so a non-ASCII character loses information. A
        /// fourth character above 0x7F sets the sign bit and makes the result negative.
        /// </summary>
        public static int MakeFourCC(char first, char second, char third, char fourth)
        {
            return ((byte)first | ((byte)second << 8)) | (((byte)third << 0x10) | ((byte)fourth << 0x18));
        }

        /// <summary>
        /// Pack=1 removes all padding, so each layout here is the plain sum of its field sizes;
        /// NativeRect is four uints, 16 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct NativeRect
        {
            public uint Left;
            public uint Top;
            public uint Right;
            public uint Bottom;
        }

        /// <summary>
        /// The fields add up to 40 bytes: three ints, two shorts and six ints.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct BitmapInfoHeader
        {
            public int Size;
            public int Width;
            public int Height;
            public short Planes;
            public short BitCount;
            public int Compression;
            public int SizeImage;
            public int XPelsPerMeter;
            public int YPelsPerMeter;
            public int ClrUsed;
            public int ClrImportant;
        }

        /// <summary>
        /// Declared without StructLayout, so the default sequential layout and packing for structs
        /// apply.
        /// </summary>
        public struct WaveFormatEx
        {
            public short FormatTag;
            public short Channels;
            public int SamplesPerSecond;
            public int AverageBytesPerSecond;
            public short BlockAlign;
            public short BitsPerSample;
            public short ExtraSize;
        }

        /// <summary>
        /// Field layout of a stream information record; with Pack=1 it occupies 204 bytes, 76 bytes
        /// of fixed fields plus 128 for the 64 ushort units of Name.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct ScaleRatio
        {
            public int FourCCType;
            public int FourCCHandler;
            public int Flags;
            public int Capabilities;
            public short Priority;
            public short Language;
            public int Scale;
            public int Rate;
            public int Start;
            public int Length;
            public int InitialFrames;
            public int SuggestedBufferSize;
            public int Quality;
            public int SampleSize;
            public NativeRect Frame;
            public int EditCount;
            public int FormatChangeCount;
            /// <summary>
            /// Marshaled inline as 64 elements rather than as a pointer.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
            public ushort[] Name;
        }

        /// <summary>
        /// Packs to 14 bytes: an int and two shorts between a leading short and a trailing int.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct LegacyStreamInfo
        {
            public short Type;
            public int Size;
            public short Channels;
            public short BitsPerSample;
            public int SamplesPerSecond;
        }

        /// <summary>
        /// Eleven ints precede a 64-element inline FileType array.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct AviFileInfo
        {
            public int MaxBytesPerSecond;
            public int PaddingGranularity;
            public int Flags;
            public int Streams;
            public int SuggestedBufferSize;
            public int Width;
            public int Height;
            public int Scale;
            public int Rate;
            public int Length;
            public int EditCount;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
            public char[] FileType;
        }

        /// <summary>
        /// Value-type form passed by ref to AVIMakeCompressedStream; its two IntPtr fields make it
        /// 44 bytes in a 32-bit process and 52 in a 64-bit one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct AviCompressOptions
        {
            public uint FourCCType;
            public uint FourCCHandler;
            public uint KeyFrameInterval;
            public uint Quality;
            public uint BytesPerSecond;
            public uint Flags;
            public IntPtr FormatPointer;
            public uint FormatSize;
            public IntPtr ParametersPointer;
            public uint ParametersSize;
            public uint InterleaveInterval;
        }

        /// <summary>
        /// Class twin of AviCompressOptions. Because it is a reference type, passing it by ref
        /// gives native code the address of a pointer to the fields, which is the
        /// pointer-to-pointer form the save calls below take for their options.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public class AviCompressOptionsNative
        {
            public uint FourCCType;
            public uint FourCCHandler;
            public uint KeyFrameInterval;
            public uint Quality;
            public uint BytesPerSecond;
            public uint Flags;
            public IntPtr FormatPointer;
            public uint FormatSize;
            public IntPtr ParametersPointer;
            public uint ParametersSize;
            public uint InterleaveInterval;

            /// <summary>
            /// Copies all eleven fields into a new struct, so later changes to this object do not
            /// affect the result; the two pointers are copied as addresses, not the memory they
            /// point to.
            /// </summary>
            public ConversionOptions.AviCompressOptions ToCompressOptions()
            {
                ConversionOptions.AviCompressOptions options;
                options = default(ConversionOptions.AviCompressOptions);
                options.FourCCType = this.FourCCType;
                options.FourCCHandler = this.FourCCHandler;
                options.KeyFrameInterval = this.KeyFrameInterval;
                options.Quality = this.Quality;
                options.BytesPerSecond = this.BytesPerSecond;
                options.Flags = this.Flags;
                options.FormatPointer = this.FormatPointer;
                options.FormatSize = this.FormatSize;
                options.ParametersPointer = this.ParametersPointer;
                options.ParametersSize = this.ParametersSize;
                options.InterleaveInterval = this.InterleaveInterval;
                return options;
            }
        }

        /// <summary>
        /// Must be called before the other AVIFile functions and balanced by AVIFileExit.
        /// </summary>
        [DllImport("avifil32.dll")]
        public static extern void AVIFileInit();
        /// <summary>
        /// uMode takes the Open* bits defined above.
        /// </summary>
        [DllImport("avifil32.dll")]
        public static extern int AVIFileOpen(ref int ppfile, string szFile, int uMode, int pclsidHandler);
        [DllImport("avifil32.dll")]
        public static extern int AVIFileGetStream(int ppfile, out IntPtr ppavi, int fccType, int lParam);
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamStart(int pAvi);
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamLength(int pAvi);
        /// <summary>
        /// lSize tells native code how many bytes of ScaleRatio it may fill, which with this
        /// packing is 204.
        /// </summary>
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamInfo(IntPtr pAvi, ref ScaleRatio psi, int lSize);
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamGetFrameOpen(IntPtr pAvi, ref BitmapInfoHeader lpbiWanted);
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamGetFrame(int pGetFrame, int lPos);
        [DllImport("avifil32.dll")]
        public static extern int AVIFileCreateStream(int pfile, out IntPtr ppavi, ref ScaleRatio ps);
        [DllImport("avifil32.dll")]
        public static extern int CreateEditableStream(ref IntPtr ppsEditable, IntPtr psSource);
        [DllImport("avifil32.dll")]
        public static extern int EditStreamCut(IntPtr pAvi, ref int plStart, ref int plLength, ref IntPtr ppResult);
        [DllImport("avifil32.dll")]
        public static extern int EditStreamCopy(IntPtr pAvi, ref int plStart, ref int plLength, ref IntPtr ppResult);
        [DllImport("avifil32.dll")]
        public static extern int EditStreamPaste(IntPtr pAvi, ref int plPos, ref int plLength, IntPtr pstream, int lStart, int lEnd);
        [DllImport("avifil32.dll")]
        public static extern int EditStreamSetInfo(IntPtr pAvi, ref ScaleRatio psi, int lSize);
        [DllImport("avifil32.dll")]
        public static extern int AVIMakeFileFromStreams(ref IntPtr ppfile, int nStreams, ref IntPtr ppaviStreams);
        /// <summary>
        /// The overloads differ only in the format structure, so the C# type passed chooses a video
        /// or an audio format layout; cbFormat gives its byte size, such as 40 for
        /// BitmapInfoHeader.
        /// </summary>
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamSetFormat(IntPtr pavi, int lPos, ref BitmapInfoHeader lpFormat, int cbFormat);
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamSetFormat(IntPtr pavi, int lPos, ref WaveFormatEx lpFormat, int cbFormat);
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamReadFormat(IntPtr pavi, int lPos, ref BitmapInfoHeader lpFormat, ref int cbFormat);
        /// <summary>
        /// Taking lpFormat as an int lets a caller pass 0, so that only cbFormat is filled with the
        /// size the format needs.
        /// </summary>
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamReadFormat(IntPtr pavi, int lPos, int lpFormat, ref int cbFormat);
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamReadFormat(IntPtr pavi, int lPos, ref WaveFormatEx lpFormat, ref int cbFormat);
        /// <summary>
        /// Writes lSamples samples starting at lStart from lpBuffer; the recorder passes 0 for
        /// dwFlags and for both count parameters.
        /// </summary>
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamWrite(IntPtr pavi, int lStart, int lSamples, IntPtr lpBuffer, int cbBuffer, int dwFlags, int plSampWritten, int plBytesWritten);
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamGetFrameClose(int pGetFrame);
        /// <summary>
        /// Each stream handle obtained from a create or make call needs one release.
        /// </summary>
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamRelease(IntPtr pAvi);
        [DllImport("avifil32.dll")]
        public static extern int AVIFileRelease(int pfile);
        [DllImport("avifil32.dll")]
        public static extern void AVIFileExit();
        [DllImport("avifil32.dll")]
        public static extern int AVIMakeCompressedStream(out IntPtr ppsCompressed, IntPtr psSource, ref AviCompressOptions lpOptions, int pclsidHandler);
        /// <summary>
        /// Shows the compression options dialog for the given streams and returns whether the user
        /// confirmed; options it allocates are freed with AVISaveOptionsFree.
        /// </summary>
        [DllImport("avifil32.dll")]
        public static extern bool AVISaveOptions(IntPtr hwnd, uint flags, int streams, ref IntPtr ppsSrc, ref AviCompressOptionsNative plpOptions);
        [DllImport("avifil32.dll")]
        public static extern long AVISaveOptionsFree(int streams, ref AviCompressOptionsNative plpOptions);
        [DllImport("avifil32.dll")]
        public static extern int AVIFileInfo(int pfile, ref AviFileInfo pfi, int lSize);
        /// <summary>
        /// The only winmm import; it converts a string such as "vids" into a FOURCC code, as an
        /// alternative to MakeFourCC.
        /// </summary>
        [DllImport("winmm.dll")]
        public static extern int mmioStringToFOURCCA(string sz, int uFlags);
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamRead(IntPtr pAvi, int lStart, int lSamples, IntPtr lpBuffer, int cbBuffer, int plBytes, int plSamples);
        [DllImport("avifil32.dll")]
        public static extern int AVISaveV(string szFile, short handler, short keyframe, short streams, ref IntPtr ppsSrc, ref AviCompressOptionsNative plpOptions);
    }
}
