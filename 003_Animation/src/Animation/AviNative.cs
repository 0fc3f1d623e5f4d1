/*
 * Declares P/Invoke entry points into the Windows AVIFile library for writing AVI video. The calls
 * run in this order: AVIFileInit first, then open the file, create and optionally compress a
 * stream, set its format and write frames, release the stream and then the file, and finish with
 * AVIFileExit.
 */
using System;
using System.Runtime.InteropServices;

namespace Animation
{
	class AviNative
	{
		[DllImport("avifil32.dll")]
		public static extern void AVIFileInit();

		/// <summary>
		/// Returns an HRESULT that is zero on success; an int handler argument lets callers pass 0
		/// for the default.
		/// </summary>
		[DllImport("avifil32.dll")]
		public static extern int AVIFileOpenW(ref IntPtr ppfile, [MarshalAs(UnmanagedType.LPWStr)] string szFile, int uMode, int pclsidHandler);

		[DllImport("avifil32.dll")]
		public static extern int AVIFileCreateStream(IntPtr pfile, out IntPtr ppavi, ref AviStreamInfo psi);

		[DllImport("avifil32.dll")]
		public static extern int AVIMakeCompressedStream(out IntPtr ppsCompressed, IntPtr ppsSource, ref AviCompressOptions lpOptions, int pclsidHandler);

		[DllImport("avifil32.dll")]
		public static extern int AVIStreamSetFormat(IntPtr pavi, int lPos, ref AviStreamFormat lpFormat, int cbFormat);

		[DllImport("avifil32.dll")]
		public unsafe static extern int AVISaveOptions(int hWnd, uint flags, int streams, IntPtr* ppavi, AviCompressOptions** plpOptions);

		/// <summary>
		/// lpBuffer and cbBuffer hold one frame's bytes; the written-count parameters are ints, so
		/// callers pass 0 and receive no counts.
		/// </summary>
		[DllImport("avifil32.dll")]
		public static extern int AVIStreamWrite(IntPtr aviStream, int lStart, int lSamples, IntPtr lpBuffer, int cbBuffer, int uFlags,
			int plSampWritten, int plBytesWritten);

		[DllImport("avifil32.dll")]
		public static extern int AVIStreamRelease(IntPtr pavi);

		[DllImport("avifil32.dll")]
		public static extern int AVIFileRelease(IntPtr pfile);

		[DllImport("avifil32.dll")]
		public static extern void AVIFileExit();
	}
}
