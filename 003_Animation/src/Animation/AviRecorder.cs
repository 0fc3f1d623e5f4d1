/*
 * Writes a sequence of bitmaps into an AVI file through the AVIFile API. The constructor
 * initializes the library, opens or creates the file and fixes the frame size and row stride. The
 * first WriteFrame call creates a raw stream and a compressed stream over it, and each frame is
 * then written to the compressed stream at the next index. Any failure sets Succeeded to false,
 * after which writes do nothing. Close must be called at the end to release the streams, the file
 * and the library.
 */
namespace Animation {
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;

    public class AviRecorder {
        private IntPtr fileHandle;
        private IntPtr stream;
        /// <summary>
        /// Frames are written here; it wraps stream and compresses with the codec named by
        /// codecHandler.
        /// </summary>
        private IntPtr compressedStream;
        private uint frameRate;
        /// <summary>
        /// Index of the next frame; while it is zero the streams have not been created yet.
        /// </summary>
        private int frameIndex;
        private uint width;
        private uint height;
        /// <summary>
        /// Bytes per row of a 24-bit frame as GDI+ lays it out, rounded up to a multiple of four;
        /// for example width 101 gives 303 bytes, padded to 304.
        /// </summary>
        private uint stride;
        private uint streamType;
        private uint codecHandler;
        /// <summary>
        /// Last AVIFile return code; zero is treated as success and each call overwrites it.
        /// </summary>
        private int result;
        /// <summary>
        /// Once false it stays false, and every later write is skipped.
        /// </summary>
        public bool Succeeded = true;
        public string ErrorMessage = "";
        public AviRecorder(string fileName, uint handler, uint rate, int frameWidth, int frameHeight) {
            if (Succeeded)
            {
                streamType = App.Imaging.IdCodec.ToFourCc(StringDecoder.Decode("RUW.aiSZl.qA2"));
                codecHandler = handler;
                frameRate = rate;
                width = (uint)frameWidth;
                height = (uint)frameHeight;
                // A throwaway bitmap of the same size and format is locked only to learn the
                // stride GDI+ uses, so buffer sizes given to AVIStreamWrite match the locked frame
                // data.
                Bitmap bitmap = new Bitmap(frameWidth, frameHeight, PixelFormat.Format24bppRgb);
                BitmapData bitmapdata = bitmap.LockBits(new Rectangle(0, 0, frameWidth, frameHeight), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                stride = (uint)bitmapdata.Stride;
                bitmap.UnlockBits(bitmapdata);
                bitmap.Dispose();
                // Must come before any other AVIFile call; Close balances it with AVIFileExit.
                AviNative.AVIFileInit();
                result = AviNative.AVIFileOpenW(ref fileHandle, fileName, ConversionOptions.OpenCreate | ConversionOptions.OpenWrite, 0);
                if (result != 0)
                {
                    // On failure only a console message is printed, and Succeeded being false
                    // turns every later write into a no-op.
                    string text = StringDecoder.Decode("cUJ.aiCAH.ynP.aiMFU.xxe");
                    Console.WriteLine(text);
                    Succeeded = false;
                }
            }
        }

        public void WriteFrame(Bitmap frame, bool silent) {
            if (Succeeded)
            {
                // Streams are created lazily on the first frame, so a recorder that writes nothing
                // still opens the file but adds no stream.
                if (frameIndex == 0)
                {
                    this.CreateStream();
                    this.CreateCompressedStream();
                }
                // Rotating 180 degrees and flipping horizontally flips the caller's bitmap
                // vertically in place, because the format set later has a positive height, which
                // DIB readers treat as bottom-up rows.
                frame.RotateFlip(RotateFlipType.Rotate180FlipX);
                // The frame must be at least width by height as given to the constructor; locking
                // it as 24bpp yields rows of exactly stride bytes.
                BitmapData bitmapdata = frame.LockBits(new Rectangle(0, 0, (int)width, (int)height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                try
                {
                    // Writes one sample at index frameIndex with a buffer of stride times height
                    // bytes, e.g. 304 × 50 = 15200.
                    result = AviNative.AVIStreamWrite(compressedStream, frameIndex, 1, bitmapdata.Scan0, (int)(stride * height), 0, 0, 0);
                }
                catch (Exception)
                {
                    ErrorMessage = StringDecoder.Decode("82.aiHH9W");
                    Succeeded = false;
                }
                if (result != 0)
                {
                    this.ErrorMessage = StringDecoder.Decode("87.456867.26");
                    Succeeded = false;
                }
                frame.UnlockBits(bitmapdata);
                // Advances even after a failed write; later calls are skipped anyway because
                // Succeeded is false.
                frameIndex++;
            }
            else if (!silent)
            {
                // The failure message is printed on each call unless silent is true.
                Console.WriteLine(StringDecoder.Decode("찌윾쏩鱊冗﨤獹ꭹ騬ퟌ劗"));
            }
        }

        public void Close() {
            // Each handle is released only when it is nonzero.
            if (this.stream != IntPtr.Zero)
            {
                AviNative.AVIStreamRelease(this.stream);
            }
            if (this.compressedStream != IntPtr.Zero)
            {
                IntPtr compressed = this.compressedStream;
                AviNative.AVIStreamRelease(compressed);
            }
            if (this.fileHandle != IntPtr.Zero)
            {
                IntPtr pfile = this.fileHandle;
                AviNative.AVIFileRelease(pfile);
            }
            // Balances AVIFileInit from the constructor, so Close is needed even when no frame was
            // written.
            AviNative.AVIFileExit();
        }

        private void CreateStream() {
            if (Succeeded)
            {
                // Rate divided by Scale gives frames per second, so Scale 1 makes frameRate the
                // frame rate. The suggested buffer holds one full frame, and the frame rectangle
                // spans width by height. Quality uint.MaxValue is -1 as a signed value, which
                // AVIFile reads as the codec's default quality.
                AviStreamInfo info = new AviStreamInfo {
                    FourCCType = this.streamType,
                    FourCCHandler = this.codecHandler,
                    Scale = 1,
                    Rate = this.frameRate,
                    SuggestedBufferSize = this.height * this.stride,
                    Quality = uint.MaxValue,
                    FrameBottom = this.height,
                    FrameRight = this.width
                };
                try
                {
                    // The out handle lands directly in the stream field, which Close later
                    // releases.
                    result = AviNative.AVIFileCreateStream(this.fileHandle, out this.stream, ref info);
                }
                catch (Exception exception)
                {
                    Console.WriteLine(StringDecoder.Decode("￟룹觸ꁲ") + exception.ToString());
                    Succeeded = false;
                }
            }
        }

        private void CreateCompressedStream() {
            if (this.Succeeded)
            {
                try
                {
                    AviCompressOptions options = new AviCompressOptions {
                        FourCCType = this.streamType,
                        FourCCHandler = this.codecHandler,
                        FormatPointer = new IntPtr(0),
                        ParametersPointer = new IntPtr(0)
                    };
                    // Wraps the raw stream so that frames written to compressedStream are encoded
                    // by the handler's codec before they reach the file.
                    this.result = AviNative.AVIMakeCompressedStream(out this.compressedStream, this.stream, ref options, 0);
                    // Describes each input frame as a 40-byte bitmap header with one plane, 24
                    // bits per pixel and stride × height bytes; the positive height means
                    // bottom-up rows, matching the flip in WriteFrame.
                    AviStreamFormat format = new AviStreamFormat {
                        Size = 40,
                        Width = (int)this.width,
                        Height = (int)this.height,
                        Planes = 1,
                        BitCount = 24,
                        ImageSize = this.stride * this.height
                    };
                    // The format has to be set before the first AVIStreamWrite, which is why
                    // WriteFrame creates both streams before writing frame 0.
                    this.result = AviNative.AVIStreamSetFormat(this.compressedStream, 0, ref format, 40);
                }
                catch (Exception)
                {
                    this.Succeeded = false;
                }
            }
        }
    }
}
