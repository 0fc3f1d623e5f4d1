/*
 * Produces a sequence of transition frames that turn one image into another: frame 0 shows ImageA,
 * or starts from it, and the last frame shows ImageB. The frames come from one of four sources: a
 * per-pixel cross-fade done in unsafe code, GDI+ slides that move one image over the other, an
 * external helper executable that reads both images from PNG files and writes numbered frame files
 * back, or a FrameGenerator object. Callers set ImageA, ImageB and MaxFrames first, because
 * MaxFrames allocates the shared frames array that each generator fills at indexes 0 to
 * MaxFrames-1; GetFrame then reads the results.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
namespace App.Imaging
{
    /// <summary>
    /// Holds the two source bitmaps and the generated frames; every generating method reads imageA
    /// and imageB and writes into frames, so a new run overwrites the frames of the previous one.
    /// </summary>
    class AnimationFrames
    {
        private Bitmap imageA;
        private Bitmap imageB;
        /// <summary>
        /// Filled by the generators; null until MaxFrames is set, and replaced outright by
        /// GenerateWithAnimator.
        /// </summary>
        private Image[] frames;
        /// <summary>
        /// Backing value of MaxFrames; the cross-fade, the slides and the export all size their
        /// loops and last index from it.
        /// </summary>
        private int TotalFrames;
        /// <summary>
        /// Put into every temporary file name and search pattern of ExportAnimation, so instances
        /// with different prefixes do not delete or read each other's files.
        /// </summary>
        private string filePrefix;
        /// <summary>
        /// Passed unchanged as the last command-line argument to the helper process; nothing in
        /// this class changes it.
        /// </summary>
        private int renderMode = 1;
        public AnimationFrames(string prefix)
        {
            this.filePrefix = prefix;
        }
        public Image ImageA
        {
            get { return imageA; }
            // The cast means only a Bitmap can be assigned; any other Image type throws
            // InvalidCastException here.
            set { imageA = (Bitmap)value; }
        }
        public Image ImageB
        {
            get { return imageB; }
            set { imageB = (Bitmap)value; }
        }
        public int MaxFrames
        {
            get { return TotalFrames; }
            set
            {
                // Setting this allocates a fresh empty array, so frames made before are dropped;
                // set it before generating, not after.
                TotalFrames = value;
                frames = new Image[TotalFrames];
            }
        }

        /// <summary>
        /// Returns the stored frame itself, not a copy, so disposing it affects the array.
        /// </summary>
        public Image GetFrame(int frame)
        {
            // An index past the end gives a new copy of imageA instead of throwing; a negative
            // index still throws from the array access.
            if (frame > frames.GetUpperBound(0))
            {
                return (Image)imageA.Clone();
            }

            return frames[frame];
        }
        /// <summary>
        /// Cross-fades from imageA to imageB by mixing each colour channel with a weight that drops
        /// from 255 to 0 over TotalFrames steps; all three bitmaps are read and written as 24-bit
        /// RGB through locked buffers.
        /// </summary>
        public bool BlendFrames()
        {

            // Create the blank bitmap
            Bitmap b = new Bitmap(imageA);

            // Lock the bit depths so it doesn't miss any here.

            BitmapData imgData = imageA.LockBits(
                                 new Rectangle(0, 0, imageA.Width, imageA.Height),
                                 ImageLockMode.ReadWrite,
                                 PixelFormat.Format24bppRgb);

            // The loops below walk this buffer with imageA's width, height and stride, so imageB
            // is expected to have the same size as imageA.
            BitmapData dataB = imageB.LockBits(
                                 new Rectangle(0, 0, imageB.Width, imageB.Height),
                                 ImageLockMode.ReadWrite,
                                 PixelFormat.Format24bppRgb);

            // The output bitmap is a copy of imageA, so its locked layout matches imgData and the
            // same stride and offset apply to it.
            BitmapData outData = b.LockBits(
                                 new Rectangle(0, 0, imageA.Width, imageA.Height),
                                 ImageLockMode.ReadWrite,
                                 PixelFormat.Format24bppRgb);

            // Initial values
            int fade = 0xff;


            // The weight lost per frame. With 10 frames, 255 / 10 = 25.5 rounds to 26, giving
            // weights 255, 229, 203 and so on down to 47 by frame 8.
            int fadeDiff = (int)Math.Round((double)fade / (double)TotalFrames);


            // Setup buffers
            int Stride = imgData.Stride;

            unsafe
            {
                // Rows are padded up to a multiple of 4 bytes, so this is the number of padding
                // bytes to skip at the end of each row. With a width of 10, the pixels take 30
                // bytes and the stride is 32, leaving 2.
                int nOffset = Stride - imageA.Width * 3;

                // Loop
                for (int f = 0; f < TotalFrames; f++)
                {
                    // Pointers
                    byte* p1 = (byte*)imgData.Scan0;
                    // All three pointers go back to the first row on every frame, because each
                    // pass reads the same two sources and rewrites the whole output.
                    byte* p2 = (byte*)dataB.Scan0;
                    byte* p3 = (byte*)outData.Scan0;

                    // Despite its name, this counter runs over rows; the outer counter f is the
                    // frame index.
                    for (int frame = 0; frame < imageA.Height; frame++)
                    {
                        // Each pixel takes three bytes, stored in the order blue, green, red in
                        // 24-bit format, which is why offset 0 is read as blue and offset 2 as
                        // red.
                        for (int pixel = 0; pixel < imageA.Width; ++pixel)
                        {
                            // Bytes are read into ints so that fade times channel, at most 255 ×
                            // 255, cannot overflow before the division.
                            int b1 = *(p1);
                            int g1 = *(p1 + 1);
                            int r1 = *(p1 + 2);
                            int b2 = *p2;
                            int g2 = *(p2 + 1);
                            int r2 = *(p2 + 2);

                            // Merge the 2 colors
                            int finalR = ((fade * r1) + ((255 - fade) * r2)) / 255;
                            // A weight of 255 gives the imageA channel unchanged and 0 gives the
                            // imageB channel. At fade 128 with r1 = 200 and r2 = 0, the result is
                            // 25600 / 255 = 100.
                            int finalG = ((fade * g1) + ((255 - fade) * g2)) / 255;
                            // The weighted sum is at most 255 × 255, so dividing by 255 keeps
                            // every result within 0 to 255 and the byte cast never wraps.
                            int finalB = ((fade * b1) + ((255 - fade) * b2)) / 255;

                            // And set the outData buffer
                            *p3 = (byte)finalB; p3[1] = (byte)finalG; p3[2] = (byte)finalR;

                            // Steps all three pointers to the next pixel together, keeping them
                            // aligned on the same position in each image.
                            p1 += 3; p2 += 3; p3 += 3;
                        }

                        // Skips the row padding so each pointer lands on the first pixel of the
                        // next row.
                        p1 += nOffset;
                        p2 += nOffset;
                        p3 += nOffset;
                    }

                    // The bitmap must be unlocked before Clone can read it; it is locked again
                    // right after for the next pass, so every lock stays paired with an unlock.
                    b.UnlockBits(outData);

                    // Add to array
                    frames[f] = (Image)b.Clone();

                    // Get new bltData
                    outData = b.LockBits(
                               new Rectangle(0, 0, imageA.Width, imageA.Height),
                               ImageLockMode.ReadWrite,
                               PixelFormat.Format24bppRgb);

                    // Decrease alpha by a listed amount
                    fade = Math.Max(fade - fadeDiff, 0);

                    // On the second-to-last pass the weight is forced to 0, so the final frame is
                    // exactly imageB whatever rounding left. With 10 frames, frame 8 uses 47 and
                    // frame 9 uses 0.
                    if (f == MaxFrames - 2)
                    {
                        fade = 0;
                    }
                }
            }

            // Unlock bitdepths.

            imageA.UnlockBits(imgData);
            // Releases the source locks only after all frames are done, because both buffers are
            // read on every pass.
            imageB.UnlockBits(dataB);
            // Releases the lock taken at the end of the last pass.
            b.UnlockBits(outData);

            return true;

        }

        /// <summary>
        /// Moves one image out and the other in along the vertical axis, by the same step each
        /// frame. The last frame is always a full draw of imageB.
        /// </summary>
        bool SlideVertical(bool upward)
        {
            Bitmap buffer = new Bitmap(
                                    imageA.Width,
                                    imageA.Height);

            // One surface is reused for every frame; each frame is drawn over the previous one and
            // then cloned, so the array holds separate copies.
            Graphics surface = System.Drawing.Graphics.FromImage(buffer);

            // Pixels moved per frame, chosen so the move is complete at frame MaxFrames-1. With a
            // height of 100 and 5 frames, the step is 25 and the offsets are 0, 25, 50 and 75.
            // With MaxFrames 1 the loop does not run and the only frame is imageB.
            float speed = (float)((float)imageA.Height / ((float)this.MaxFrames - 1));

            // Clear the image.
            surface.Clear(System.Drawing.Color.Transparent);

            // Now draw images accordingly

            for (float count = 0; count < ((float)this.MaxFrames - 1); count++)
            {
                // Upward: imageA is drawn from source row count*speed, so its content moves up,
                // and imageB is placed starting at height − count*speed, so it rises from below.
                // At count 0, imageB starts at the bottom edge and the frame shows imageA.
                if (upward)
                {
                    // Draw image a as a constant.
                    surface.DrawImage(imageA, new Rectangle(0, 0, imageA.Width, imageA.Height),
                                       0, (int)((float)count * speed),
                                       imageA.Width, imageA.Height,
                                       GraphicsUnit.Pixel);

                    // The destination rectangle keeps imageB's full size and only its top edge
                    // moves, so the part below the buffer is clipped.
                    surface.DrawImage(imageB, // We are adding this to a specific size of nothing with an image height of 0 to start with.
                                       new Rectangle(
                                       0,
                                       (int)((float)imageB.Height - ((float)count * speed)),
                                       imageB.Width,
                                       imageB.Height),
                                       // This is the pixel size based on the fact we are fading it out on the bottom
                                       0, 0,
                                       imageB.Width,
                                       imageB.Height,
                                       GraphicsUnit.Pixel
                                      );

                }
                else
                {
                    // Draw image b first as a constant
                    surface.DrawImage(imageB, new Rectangle(0, 0, imageA.Width, imageA.Height),
                                       0, (int)(imageA.Height - ((float)count * speed)),
                                       imageA.Width, imageA.Height,
                                       GraphicsUnit.Pixel);

                    // Downward: imageA's top edge is moved down by count*speed, while imageB,
                    // drawn underneath from source row height − count*speed, shows its lower part
                    // sliding in from the top.
                    surface.DrawImage(imageA, // We are adding this to a specific size of nothing with an image height of 0 to start with.
                                    new Rectangle(
                                    0,
                                    (int)((float)count * speed),
                                    imageB.Width,
                                    imageB.Height),
                                    // This is the pixel size based on the fact we are fading it out on the bottom
                                    0, 0,
                                    imageB.Width,
                                    imageB.Height,
                                    GraphicsUnit.Pixel
                                   );
                }

                // The float counter holds whole numbers only, so the cast gives the exact index 0
                // to MaxFrames-2.
                frames[(int)count] = (Image)buffer.Clone();

            }

            // Covers the whole buffer with imageB so the stored last frame is the finished
            // transition.
            surface.DrawImage(imageB, // We are adding this to a specific size of nothing with an image height of 0 to start with.
                                       new Rectangle(0, 0, imageA.Width, imageA.Height),
                                       0, 0,
                                       imageA.Width, imageA.Height,
                                       GraphicsUnit.Pixel
                                      );


            // Filling the last slot separately is what makes the loop stop one frame short.
            frames[TotalFrames - 1] = (Image)buffer.Clone();


            return true;

        }

        /// <summary>
        /// The same slide along the horizontal axis: the step is width / (MaxFrames − 1), and the
        /// last frame is again a full imageB.
        /// </summary>
        bool SlideHorizontal(bool leftward)
        {
            Bitmap buffer = new Bitmap(
                                    imageA.Width,
                                    imageA.Height);

            Graphics surface = System.Drawing.Graphics.FromImage(buffer);

            float speed = (float)((float)imageA.Width / ((float)this.MaxFrames - 1));

            // Clear the image.
            surface.Clear(System.Drawing.Color.Transparent);

            // Now draw images accordingly
            for (int count = 0; count < this.MaxFrames - 1; count++)
            {


                // Leftward: imageA's source starts count*speed pixels in, so its content moves
                // left, and imageB is placed starting at width − count*speed, so it comes in from
                // the right. With a width of 200 and 5 frames, imageB's left edge is at 200, 150,
                // 100 and 50.
                if (leftward)
                {
                    // Draw image a as a constant.
                    surface.DrawImage(imageA, new Rectangle(0, 0, imageA.Width, imageA.Height),
                                       count * speed, 0,
                                       imageA.Width, imageA.Height,
                                       GraphicsUnit.Pixel);

                    surface.DrawImage(imageB, // We are adding this to a specific size of nothing with an image height of 0 to start with.
                                       new Rectangle(
                                       (int)((float)imageB.Width - ((float)count * speed)),
                                       0, imageB.Width,
                                       imageB.Height),
                                       // This is the pixel size based on the fact we are fading it out on the bottom
                                       0, 0,
                                       imageB.Width,
                                       imageB.Height,
                                       GraphicsUnit.Pixel
                                      );

                }
                else
                {
                    // Draw image b first as a constant
                    surface.DrawImage(imageB, new Rectangle(0, 0, imageA.Width, imageA.Height),
                                       imageA.Width - count * speed, 0,
                                       imageA.Width, imageA.Height,
                                       GraphicsUnit.Pixel);

                    // Rightward: imageA's left edge is moved right while imageB, drawn underneath
                    // from source column width − count*speed, shows its right part sliding in from
                    // the left.
                    surface.DrawImage(imageA, // We are adding this to a specific size of nothing with an image height of 0 to start with.
                                    new Rectangle(
                                    (int)((float)count * speed),
                                    0,
                                    imageB.Width,
                                    imageB.Height),
                                    // This is the pixel size based on the fact we are fading it out on the bottom
                                    0, 0,
                                    imageB.Width,
                                    imageB.Height,
                                    GraphicsUnit.Pixel
                                   );
                }

                // Stores a copy, because the same buffer is drawn over for the next frame.
                frames[count] = (Image)buffer.Clone();

            }

            surface.DrawImage(imageB, // We are adding this to a specific size of nothing with an image height of 0 to start with.
                                       new Rectangle(0, 0, imageA.Width, imageA.Height),
                                       0, 0,
                                       imageA.Width, imageA.Height,
                                       GraphicsUnit.Pixel
                                      );


            // Last frame is a plain imageB, as in the vertical slide.
            frames[TotalFrames - 1] = (Image)buffer.Clone();

            return true;
        }

        /// <summary>
        /// Slides imageB in from a corner over a full imageA, moving it by a fixed step on both
        /// axes each frame. Only the four Angle selectors move imageB; any other value leaves every
        /// frame except the last as plain imageA.
        /// </summary>
        bool SlideDiagonal(Selector side)
        {
            Bitmap buffer = new Bitmap(
                                    imageA.Width,
                                    imageA.Height);

            Graphics surface = System.Drawing.Graphics.FromImage(buffer);

            float weightX = (float)((float)imageA.Width / ((float)this.MaxFrames - 1));
            // With a width of 200, a height of 100 and 5 frames, the steps are 50 and 25, so
            // imageB arrives at 0,0 exactly at the final frame.
            float weightY = (float)((float)imageA.Height / ((float)this.MaxFrames - 1));
            // Clear the image.
            surface.Clear(System.Drawing.Color.Transparent);

            // Now draw images accordingly

            for (int i = 0; i < this.MaxFrames - 1; i++)
            {
                // Redraws imageA over the whole buffer first, which clears what the previous frame
                // left before imageB is placed again.
                surface.DrawImage(imageA, new Rectangle(0, 0, imageA.Width, imageA.Height),
                           0, 0,
                           imageA.Width, imageA.Height,
                           GraphicsUnit.Pixel);

                switch (side)
                {
                    // imageB's origin goes from −width to 0 on x and from height to 0 on y, so it
                    // enters from the lower left. In the example, frame 2 places it at −100, 50.
                    case Selector.AngleRight:

                        surface.DrawImage(imageB, // We are adding this to a specific size of nothing with an image height of 0 to start with.
                              new Rectangle(
                              (int)((float)i * weightX - imageB.Width),
                              (int)(imageB.Height - (float)i * weightY),
                              imageB.Width,
                              imageB.Height),
                              // This is the pixel size based on the fact we are fading it out on the bottom
                              0, 0,
                              imageB.Width,
                              imageB.Height,
                              GraphicsUnit.Pixel
                             );
                        break;

                    // The x origin goes from width down to 0 and y from height down to 0, so
                    // imageB enters from the lower right.
                    case Selector.AngleLeft:

                        surface.DrawImage(imageB, // We are adding this to a specific size of nothing with an image height of 0 to start with.
                               new Rectangle(
                               (int)((float)imageB.Width - ((float)i * weightX)),
                               (int)(imageB.Height - (float)i * weightY),
                               imageB.Width,
                               imageB.Height),
                               // This is the pixel size based on the fact we are fading it out on the bottom
                               0, 0,
                               imageB.Width,
                               imageB.Height,
                               GraphicsUnit.Pixel
                              );

                        break;

                    // Both origins go from minus the image size up to 0, so imageB enters from the
                    // upper left.
                    case Selector.AngleTop:
                        surface.DrawImage(imageB, // We are adding this to a specific size of nothing with an image height of 0 to start with.
                               new Rectangle(
                               (int)((float)i * weightX - imageB.Width),
                               (int)((float)i * weightY - imageB.Height),
                               imageB.Width,
                               imageB.Height),
                               // This is the pixel size based on the fact we are fading it out on the bottom
                               0, 0,
                               imageB.Width,
                               imageB.Height,
                               GraphicsUnit.Pixel
                              );

                        break;

                    // x goes from width down to 0 and y from −height up to 0, so imageB enters
                    // from the upper right.
                    case Selector.AngleBottom:
                        surface.DrawImage(imageB, // We are adding this to a specific size of nothing with an image height of 0 to start with.
                               new Rectangle(
                               (int)(imageB.Width - (float)i * weightX),
                               (int)((float)i * weightY - imageB.Height),
                               imageB.Width,
                               imageB.Height),
                               // This is the pixel size based on the fact we are fading it out on the bottom
                               0, 0,
                               imageB.Width,
                               imageB.Height,
                               GraphicsUnit.Pixel
                              );

                        break;


                }


                // Only indexes 0 to MaxFrames-2 are filled here; the full imageB goes into the
                // last one below.
                frames[i] = (Image)buffer.Clone();

            }


            // Draws imageB over the whole buffer for the final frame.
            surface.DrawImage(imageB, new Rectangle(0, 0, imageA.Width, imageA.Height),
                                       0, 0,
                                       imageA.Width, imageA.Height,
                                       GraphicsUnit.Pixel);


            // The last frame is a full imageB whichever selector was given.
            frames[TotalFrames - 1] = (Image)buffer.Clone();

            return true;
        }

        /// <summary>
        /// Hands the transition to an external executable in the application folder. Both images
        /// are written as PNG files named with the prefix and a new Guid, the tool is started and
        /// waited for, the frame files it wrote are loaded into frames, and then the temporary
        /// files are deleted.
        /// </summary>
        public bool ExportAnimation(Selector Method)
        {

            try
            {

                // This buffer is drawn on but not used again in this method.
                Bitmap buffer = new Bitmap(
                                        imageA.Width,
                                        imageA.Height);

                Graphics surface = System.Drawing.Graphics.FromImage(buffer);

                surface.Clear(System.Drawing.Color.Transparent);

                surface.DrawImage(imageB, new Rectangle(0, 0, imageA.Width, imageA.Height),
                                   0, 0,
                                   imageA.Width, imageA.Height,
                                   GraphicsUnit.Pixel);


                // Send the 2 images to the ipmc tool to create a vectorish animation.
                ProcessStartInfo procStartInfo = new ProcessStartInfo();
                Process proc = null;

                // The shell starts the tool so that a Verb can be set; that needs UseShellExecute
                // to be true.
                procStartInfo.UseShellExecute = true;
                procStartInfo.CreateNoWindow = false;

                // The tool and all temporary files live in the folder of the running executable,
                // not in the current directory.
                string executablePath = System.Windows.Forms.Application.ExecutablePath;
                string spath = System.IO.Path.GetDirectoryName(executablePath);

                procStartInfo.WorkingDirectory = spath + System.IO.Path.DirectorySeparatorChar;
                procStartInfo.FileName = System.IO.Path.Combine(
                    spath + System.IO.Path.DirectorySeparatorChar,
                    "media_converter.exe");

                procStartInfo.Verb = StringDecoder.Decode("Kųɧͯ");

                // Clears files left by an earlier run with this prefix before new ones are
                // written. An IOException, such as a file still held open, is ignored so the
                // export goes on; any other exception is thrown again.
                try
                {
                    // To avoid memory issues, delete all IPMC Files.
                    string[] IPMCFiles = System.IO.Directory.GetFiles(spath + System.IO.Path.DirectorySeparatorChar, "fennenix.media_converter.tmp." +
                        this.filePrefix + StringDecoder.Decode("]ī"));
                    foreach (string file in IPMCFiles)
                    {
                        System.IO.File.Delete(file);
                    }
                }
                catch (System.IO.IOException)
                {

                }
                catch (System.Exception ei)
                {
                    throw ei;
                }


                // First create a new unique id.
                Guid guid = Guid.NewGuid();

                // First save both files as PNG (to keep transparency).
                ImageA.Save(spath + System.IO.Path.DirectorySeparatorChar + "fennenix.media_converter.tmp." + this.filePrefix + StringDecoder.Decode("^") + guid.ToString() + ".resz_4.png", System.Drawing.Imaging.ImageFormat.Png);
                imageB.Save(spath + System.IO.Path.DirectorySeparatorChar + "fennenix.media_converter.tmp." + this.filePrefix + StringDecoder.Decode("^") + guid.ToString() + ".resz_5.png", System.Drawing.Imaging.ImageFormat.Png);

                // The value used when Method matches no case below; the default branch keeps it.
                string transition = StringDecoder.Decode("3Ģȱ");

                switch (Method)
                {
                    default:
                        break;

                    case Selector.Storm: transition = StringDecoder.Decode("3Ģȱ"); break;
                    case Selector.Shades: transition = StringDecoder.Decode("3ĢȰ"); break;
                    case Selector.Honeycomb: transition = StringDecoder.Decode("3Ģȳ"); break;
                    case Selector.Vortex: transition = StringDecoder.Decode("3ĢȲ"); break;
                    case Selector.Fanout: transition = StringDecoder.Decode("3Ģȵ"); break;
                    case Selector.BlindsHorizontal: transition = StringDecoder.Decode("2Ģȱ"); break;
                    case Selector.BlindsVertical: transition = StringDecoder.Decode("2ĢȰ"); break;
                    case Selector.CheckerHorizontal: transition = StringDecoder.Decode("1Ģȱ"); break;
                    case Selector.CheckerVertical: transition = StringDecoder.Decode("1ĢȰ"); break;
                    case Selector.SplitHorizontal: transition = StringDecoder.Decode("0Ģȱ"); break;
                    case Selector.CheckerDiagonal: transition = StringDecoder.Decode("1ĢȰ"); break;
                    case Selector.SplitVertical: transition = StringDecoder.Decode("0Ģȱ"); break;
                    case Selector.SplitInward: transition = StringDecoder.Decode("0ĢȰ"); break;
                    case Selector.SplitOutward: transition = StringDecoder.Decode("0Ģȳ"); break;
                    case Selector.ZoomIn: transition = StringDecoder.Decode("7Ģȱ"); break;
                    case Selector.ZoomOut: transition = StringDecoder.Decode("7ĢȰ"); break;
                    case Selector.SpiralIn: transition = StringDecoder.Decode("6Ģȱ"); break;
                    case Selector.SpiralOut: transition = StringDecoder.Decode("6ĢȰ"); break;
                    case Selector.SpiralCenter: transition = StringDecoder.Decode("6Ģȳ"); break;
                    case Selector.WipeLeft: transition = StringDecoder.Decode("5Ģȱ"); break;
                    case Selector.WipeRight: transition = StringDecoder.Decode("5ĢȰ"); break;
                    case Selector.WipeUp: transition = StringDecoder.Decode("5Ģȳ"); break;
                    case Selector.WipeDown: transition = StringDecoder.Decode("5ĢȲ"); break;
                    case Selector.WipeInward: transition = StringDecoder.Decode("5Ģȵ"); break;
                    case Selector.WipeOutward: transition = StringDecoder.Decode("5Ģȴ"); break;
                    case Selector.IrisCircle: transition = StringDecoder.Decode("4Ģȱ"); break;
                    case Selector.IrisDiamond: transition = StringDecoder.Decode("4ĢȰ"); break;
                    case Selector.IrisStar: transition = StringDecoder.Decode("4Ģȳ"); break;
                    case Selector.WaveHorizontal: transition = StringDecoder.Decode(";Ģȱ"); break;
                    case Selector.WaveVertical: transition = StringDecoder.Decode(";ĢȰ"); break;
                    case Selector.WaveRadial: transition = StringDecoder.Decode(";Ģȳ"); break;
                    case Selector.RippleSmall: transition = StringDecoder.Decode(":Ģȱ"); break;
                    case Selector.RippleMedium: transition = StringDecoder.Decode(":ĢȰ"); break;
                    case Selector.RippleLarge: transition = StringDecoder.Decode(":Ģȳ"); break;

                    case Selector.ClockTopLeft: transition = StringDecoder.Decode("5ĳȢ̱"); break;
                    case Selector.ClockTop: transition = StringDecoder.Decode("5ĳȢ̰"); break;
                    case Selector.ClockTopRight: transition = StringDecoder.Decode("5ĳȢ̳"); break;
                    case Selector.ClockRight: transition = StringDecoder.Decode("5ĳȢ̲"); break;
                    case Selector.ClockBottomRight: transition = StringDecoder.Decode("5ĳȢ̵"); break;
                    case Selector.ClockBottom: transition = StringDecoder.Decode("5ĳȢ̴"); break;
                    case Selector.ClockBottomLeft: transition = StringDecoder.Decode("5ĳȢ̷"); break;
                    case Selector.ClockLeft: transition = StringDecoder.Decode("5ĳȢ̶"); break;
                    case Selector.ClockCenter: transition = StringDecoder.Decode("5ĲȢ̱"); break;

                    case Selector.RoundTopLeft: transition = StringDecoder.Decode("5ıȢ̱"); break;
                    case Selector.RoundTopRight: transition = StringDecoder.Decode("5ıȢ̰"); break;
                    case Selector.RoundBottomRight: transition = StringDecoder.Decode("5ıȢ̳"); break;
                    case Selector.RoundBottomLeft: transition = StringDecoder.Decode("5ıȢ̲"); break;
                    case Selector.SquareTopLeft: transition = StringDecoder.Decode("5İȢ̱"); break;
                    case Selector.SquareTopRight: transition = StringDecoder.Decode("5İȢ̰"); break;
                    case Selector.SquareBottomRight: transition = StringDecoder.Decode("5İȢ̳"); break;
                    case Selector.SquareBottomLeft: transition = StringDecoder.Decode("5İȢ̲"); break;
                }

                // The command line is built from the frame count, the Guid, the transition code
                // and the two quoted PNG paths, then an output name built from the prefix and
                // renderMode. The paths use a hard-coded backslash rather than
                // DirectorySeparatorChar.
                procStartInfo.Arguments = this.TotalFrames + StringDecoder.Decode("!") + guid.ToString() + StringDecoder.Decode("!") + transition + StringDecoder.Decode("#ĳȡ") +
                                                    spath.Replace(StringDecoder.Decode("!"), StringDecoder.Decode("-")) + "\\" +
                                                    "fennenix.media_converter.tmp." + this.filePrefix + StringDecoder.Decode("^") + guid.ToString() + ".resz_4.png" + "\" \"" +
                                                    spath.Replace(StringDecoder.Decode("!"), StringDecoder.Decode("-")) + "\\" +
                                                    "fennenix.media_converter.tmp." + this.filePrefix + StringDecoder.Decode("^") + guid.ToString() + ".resz_5.png" + "\" \"" +
                                                    "fennenix.media_converter.tmp." + this.filePrefix + StringDecoder.Decode("!") + this.renderMode;


                // Writes the frame count and selector to the console for tracing; it does not
                // affect the run.
                Console.WriteLine("arguments " + this.TotalFrames + " " + Method + StringDecoder.Decode("("));

                procStartInfo.RedirectStandardOutput = false;

                // Start the process.
                proc = System.Diagnostics.Process.Start(procStartInfo);

                // And wait for it to exit.

                proc.WaitForExit();

                // The process has already exited here, so Kill normally throws; that exception is
                // ignored and Close then frees the handle.
                try
                {
                    proc.Kill();
                }
                catch (Exception e)
                {
                }
                // Frees the process handle; the frame files are read only after this, once the
                // tool has finished writing.
                proc.Close();


                // Using the IPMC files generated, create the files.
                for (int i = 0; i <= this.MaxFrames - 1; i++)
                {
                    // The tool numbers its output files from 1, so array slot i reads file i + 1;
                    // for 5 frames, files 1 to 5 fill slots 0 to 4. A missing file throws, and the
                    // outer catch passes it on.
                    frames[i] = Image.FromFile(spath + System.IO.Path.DirectorySeparatorChar +
                    "fennenix.media_converter.tmp." + this.filePrefix + StringDecoder.Decode("^") + guid.ToString() +
                    StringDecoder.Decode("^") + (i + 1).ToString() + StringDecoder.Decode("*ųɬͦ"));
                }


                // Deletes the temporary files with the same search pattern as the cleanup before
                // the run. Any failure is ignored, so files still open, such as frames loaded with
                // Image.FromFile, may stay until a later call removes them.
                try
                {
                    // Now delete all IPMC Files.
                    string[] IPMCFiles = System.IO.Directory.GetFiles(spath + System.IO.Path.DirectorySeparatorChar, "fennenix.media_converter.tmp." +
                        this.filePrefix + StringDecoder.Decode("]ī"));
                    foreach (string file in IPMCFiles)
                    {
                        System.IO.File.Delete(file);
                    }
                }
                catch (System.Exception e)
                {

                }

            }

            catch (Exception ee)
            {
                // Any failure in the export reaches the caller as an exception; the method returns
                // true only when every step succeeded.
                throw ee;
            }

            return true;
        }


        /// <summary>
        /// Passes frame creation to a FrameGenerator, giving it imageB as the animated image and
        /// imageA as the fade image, along with MaxFrames and the selector.
        /// </summary>
        public bool GenerateWithAnimator(Selector Method)
        {

            Bitmap buffer = new Bitmap(
                                    imageA.Width,
                                    imageA.Height);

            Graphics surface = System.Drawing.Graphics.FromImage(buffer);

            // The buffer and surface above are not passed to the generator.
            FrameGenerator generator = new FrameGenerator();

            generator.AnimatedImage = imageB;
            generator.AnimatedFadeImage = imageA;
            // Replaces the array that MaxFrames allocated with the one the generator returns, so
            // GetFrame's bounds now follow that array.
            frames = generator.GenerateAllFrames(this.MaxFrames, Method, imageA, imageB);



            return true;
        }

        /// <summary>
        /// Maps a direction selector to the matching in-process slide: Left and Right pick the
        /// vertical slide and Top and Bottom the horizontal one, each with the flag set as shown.
        /// Any other selector draws nothing and leaves frames as it was, and the method still
        /// returns true.
        /// </summary>
        public bool RenderTransition(Selector side)
        {
            switch (side)
            {
                case Selector.Left: SlideVertical(false); break;
                case Selector.Right: SlideVertical(true); break;
                case Selector.Bottom: SlideHorizontal(false); break;
                case Selector.Top: SlideHorizontal(true); break;

                // The four Angle selectors are passed through so SlideDiagonal can pick the corner
                // itself.
                case Selector.AngleRight: SlideDiagonal(side); break;
                case Selector.AngleLeft: SlideDiagonal(side); break;
                case Selector.AngleTop: SlideDiagonal(side); break;
                case Selector.AngleBottom: SlideDiagonal(side); break;
            }

            return true;
        }

    }
}
