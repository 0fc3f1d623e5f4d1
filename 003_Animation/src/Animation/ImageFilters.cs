/*
 * Inverts and flips 24-bit RGB bitmaps by locking their pixel memory and walking it with unsafe
 * pointers. InvertColors copies the source image and replaces every colour byte with 255 minus
 * that byte. FlipImage builds a table holding, for each pixel, a relative offset to the pixel it
 * should show, and passes it to RemapPixels. RemapPixels reads from a cloned snapshot of the
 * bitmap and writes into the original, so a pixel already overwritten is never read back as a
 * source.
 */
namespace Animation {
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;

    internal class ImageFilters {

        public System.Drawing.Bitmap InvertColors(System.Drawing.Image source) {
            // Copying the source into a new Bitmap leaves the caller's image unchanged; the
            // returned bitmap belongs to the caller.
            System.Drawing.Bitmap image = new Bitmap(source);
            try {
                //RGB 24bit-Format
                BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height),
                    System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                int stride = data.Stride;
                IntPtr iptr = data.Scan0;

                unsafe {
                    byte* ptr = (byte*)(void*)iptr;
                    // Rows in locked bitmap memory can be padded, so stride may exceed the pixel
                    // bytes per row; for example, width 5 gives 15 pixel bytes and, with a stride
                    // of 16, one padding byte to skip.
                    int rest = stride - image.Width * 3;
                    int nWidth = image.Width * 3;
                    for(int i = 0; i < image.Height; i++) {
                        // The inner loop counts bytes, not pixels, so the blue, green and red
                        // bytes are each inverted on their own; a byte of 200 becomes 55.
                        for(int j = 0; j < nWidth; j++) {
                            *ptr = (byte)(255 - *ptr);
                            ptr++;
                        }
                        // Skipping the padding puts ptr at the first byte of the next row.
                        ptr += rest;
                    }
                }

                // The inverted bytes are written back into the bitmap when the bits are unlocked.
                image.UnlockBits(data);
            } catch(Exception e) {
                throw e;
            }

            return image;
        }

        /// <summary>
        /// Each offsets entry, indexed [x, y], is added to that destination pixel's position to
        /// find its source pixel, so the array must cover at least width by height. The method
        /// returns true once every pixel is copied, and exceptions reach the caller.
        /// </summary>
        public unsafe static bool RemapPixels(System.Drawing.Bitmap bitmap, Point[,] offsets) {
            try {
                //create buffer for source bitmap
                Bitmap bitBuffer = (Bitmap)bitmap.Clone();
                BitmapData bitD1 = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                    ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
                BitmapData bitD2 = bitBuffer.LockBits(new Rectangle(0, 0, bitBuffer.Width, bitBuffer.Height),
                    ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

                // One stride serves both buffers, because the clone has the same size and the same
                // locked pixel format.
                int stride = bitD1.Stride;
                IntPtr ptr1 = bitD1.Scan0;
                IntPtr ptr2 = bitD2.Scan0;

                byte* t1 = (byte*)(void*)ptr1;
                byte* t2 = (byte*)(void*)ptr2;
                int rest = bitD1.Stride - bitmap.Width * 3;
                int width = bitmap.Width;
                int height = bitmap.Height;

                int x = 0;
                int y = 0;
                for(int j = 0; j < height; j++) {
                    for(int i = 0; i < width; i++) {
                        x = offsets[i, j].X;
                        y = offsets[i, j].Y;

                        *t1 = t2[(j + y) * stride + (i + x) * 3];
                        *(t1 + 1) = t2[(j + y) * stride + (i + x) * 3 + 1];
                        *(t1 + 2) = t2[(j + y) * stride + (i + x) * 3 + 2];

                        // t1 walks the destination in order, while t2 is only read by computed
                        // index.
                        t1 += 3;
                    }

                    t1 += rest;
                }

                //unlock image pixel buffers
                bitmap.UnlockBits(bitD1);
                bitBuffer.UnlockBits(bitD2);
                bitBuffer.Dispose();

            } catch(Exception e) {
                throw e;
            }

            return true;
        }

        internal System.Drawing.Image FlipImage(System.Drawing.Image source, bool horizontal, bool vertical) {
            Bitmap bitmap = new Bitmap(source);
            try {
                // Offsets are relative: the mirrored coordinate minus the pixel's own coordinate.
                Point[,] p = new Point[bitmap.Width, bitmap.Height];
                int widthOut = bitmap.Width;
                int heightOut = bitmap.Height;
                for(int j = 0; j < widthOut; j++) {
                    for(int i = 0; i < heightOut; i++) {
                        // For width 4 with horizontal set, column 0 gets offset 3 and column 3
                        // gets offset -3; with it unset every offset is 0, so the pixel stays
                        // where it is.
                        p[j, i].X = (horizontal ? (widthOut - (j + 1)) : j) - j;
                        p[j, i].Y = (vertical ? (heightOut - (i + 1)) : i) - i;
                    }
                }

                // The bitmap is changed in place, so the return value of RemapPixels is not
                // needed.
                RemapPixels(bitmap, p);
            } catch(Exception e) {
                throw e;
            }
            return bitmap;
        }
    }
}
