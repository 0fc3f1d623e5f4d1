/*
 * Produces a sequence of transition frames that go from a first image to a second image, and keeps
 * them in an array that callers read back with GetFrame. FrameCount must be set before any
 * rendering call, because its setter allocates the array that the blend, slide and external
 * renderers fill by index; ApplyEffect replaces the array instead. Cross-fades are computed per
 * pixel, slides are drawn with GDI+ through RunTransition, and mixer effects are handed to
 * FrameMixer. RenderExternalEffect saves the images, runs a program over them and loads the frames
 * it writes. Every renderer takes sizes from the first image and expects the second to match.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace Animation
{
	class AnimationBuilder
	{
		/// <summary>
		/// Bitmap shown at the start of every transition; it is the full-weight side of the blend
		/// and the size reference for every canvas.
		/// </summary>
		private System.Drawing.Bitmap firstImage;
		private System.Drawing.Bitmap secondImage;

		/// <summary>
		/// One image per frame; entries stay null until a renderer fills them.
		/// </summary>
		private System.Drawing.Image[] frames;
		private int frameCount;
		/// <summary>
		/// Prepended to every temporary file name that RenderExternalEffect writes, searches for
		/// and deletes.
		/// </summary>
		private string filePrefix;

		/// <summary>
		/// Passed as the last argument to the external program; nothing in this class changes it
		/// from 1.
		/// </summary>
		private int loopCount = 1;

		/// <summary>
		/// The prefix is used only to name temporary files in RenderExternalEffect.
		/// </summary>
		public AnimationBuilder(string prefix)
		{
			filePrefix = prefix;
		}
		public System.Drawing.Image FirstImage
		{
			get { return firstImage; }
			// The cast means an Image that is not a Bitmap throws InvalidCastException; the bitmap
			// is kept by reference, not copied.
			set { firstImage = (System.Drawing.Bitmap)(value); }
		}
		public System.Drawing.Image SecondImage
		{
			get { return secondImage; }
			set { secondImage = (System.Drawing.Bitmap)(value); }
		}
		public int FrameCount
		{
			get { return frameCount; }
			set
			{
				// Every assignment allocates a fresh array and discards frames already rendered,
				// so set it before rendering, not between rendering and reading.
				frameCount = value;
				frames = new System.Drawing.Image[frameCount];
			}
		}
		/// <summary>
		/// Indexes up to the upper bound return the stored frame, which is null if nothing rendered
		/// it; larger indexes return a new clone of the first image, so callers may read past the
		/// end. A negative index throws, and a call before FrameCount is set throws because frames
		/// is null.
		/// </summary>
		public System.Drawing.Image GetFrame(int index)
		{
			return (index <= this.frames.GetUpperBound(0)) ? frames[index] : (System.Drawing.Image)this.firstImage.Clone();
		}
		/// <summary>
		/// Locks all three bitmaps as 24-bit RGB, writes each frame's blended bytes into result and
		/// clones result into frames. Stride, padding, width and height all come from the first
		/// image. Always returns true.
		/// </summary>
		public unsafe bool BlendFrames()
		{
			// Starts as a copy of the first image and is reused as the scratch buffer for every
			// frame.
			System.Drawing.Bitmap result = new System.Drawing.Bitmap(this.firstImage);

			System.Drawing.Imaging.BitmapData firstData = firstImage.LockBits(new System.Drawing.Rectangle(0, 0, firstImage.Width, firstImage.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			System.Drawing.Imaging.BitmapData secondData = secondImage.LockBits(new System.Drawing.Rectangle(0, 0, secondImage.Width, secondImage.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			System.Drawing.Imaging.BitmapData resultData = result.LockBits(new System.Drawing.Rectangle(0, 0, firstImage.Width, firstImage.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

			int alpha = 255;
			// Example: FrameCount 10 gives 255 / 10 = 25.5, which Math.Round rounds to the even
			// value 26, so alpha runs 255, 229, 203 … 21 over frames 0 to 8.
			int alphaStep = (int)System.Math.Round((double)alpha / (double)this.frameCount);

			int stride = firstData.Stride;
			// Rows in locked data are padded to a multiple of four bytes, so the pointers skip the
			// gap after each row; width 101 uses 303 bytes, stride is 304 and padding is 1.
			int padding = stride - (firstImage.Width * 3);
			int width = firstImage.Width;

			int frame = 0;
			for (; frame < this.frameCount; frame++)
			{
				// Pointers restart at the top-left of each bitmap for every frame, because the
				// whole image is recomputed with the new alpha.
				byte* firstPixel = (byte*)(void*)firstData.Scan0;
				byte* secondPixel = (byte*)(void*)secondData.Scan0;
				byte* resultPixel = (byte*)(void*)resultData.Scan0;
				int y = 0;
				for (; y < firstImage.Height; y++)
				{
					int x = 0;
					for (; x < width; x++)
					{
						// In 24bpp data the bytes are ordered blue, green, red, hence index 2 for
						// red and 0 for blue.
						int firstRed = firstPixel[2];
						int firstGreen = firstPixel[1];
						int firstBlue = firstPixel[0];

						int secondRed = secondPixel[2];
						int secondGreen = secondPixel[1];
						int secondBlue = secondPixel[0];

						// Weighted average with weight alpha on the first image: 255 gives the
						// first pixel and 0 the second. For alpha 128, first 200 and second 0, the
						// result is 25600 / 255 = 100 after integer truncation.
						int red = (alpha * firstRed + (255 - alpha) * secondRed) / 255;
						int green = (alpha * firstGreen + (255 - alpha) * secondGreen) / 255;
						int blue = (alpha * firstBlue + (255 - alpha) * secondBlue) / 255;

						resultPixel[0] = (byte)blue;
						resultPixel[1] = (byte)green;
						resultPixel[2] = (byte)red;

						firstPixel = firstPixel + 3;
						secondPixel = secondPixel + 3;
						resultPixel = resultPixel + 3;
					}
					firstPixel = firstPixel + padding;
					secondPixel = secondPixel + padding;
					resultPixel = resultPixel + padding;
				}

				// Unlocking puts the bytes just written into the bitmap before Clone copies it,
				// and the bitmap is locked again for the next frame; the unlock after the loop
				// pairs with this last lock.
				result.UnlockBits(resultData);
				this.frames[frame] = (System.Drawing.Image)result.Clone();
				resultData = result.LockBits(new System.Drawing.Rectangle(0, 0, firstImage.Width, firstImage.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

				// After frame FrameCount − 2, alpha is forced to 0 so the last frame is exactly
				// the second image. In the 10-frame example it would become 21 − 26 = −5 and is
				// set to 0 instead.
				alpha = alpha - alphaStep;
				if (frame == (this.FrameCount - 2))
					alpha = 0;
			}
			// The source locks are held across all frames and released only here.
			firstImage.UnlockBits(firstData);
			secondImage.UnlockBits(secondData);
			result.UnlockBits(resultData);
			return true;
		}

		/// <summary>
		/// For each of the first FrameCount − 1 frames, the first image is shifted vertically by
		/// frame × step and the second fills the band it uncovers; the last frame is the whole
		/// second image. Example: height 100 and FrameCount 5 give step 25, offsets 0, 25, 50 and
		/// 75 for frames 0 to 3, and frame 4 is the second image. Always returns true.
		/// </summary>
		private bool SlideVertical(bool upward)
		{
			System.Drawing.Bitmap canvas = new System.Drawing.Bitmap(firstImage.Width, firstImage.Height);
			System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(canvas);

			float step = (float)(firstImage.Height / (double)(this.frameCount - 1));
			// The canvas is cleared only once, so each frame is drawn over the previous one before
			// it is cloned.
			graphics.Clear(Color.Transparent);

			for (float frame = 0.0f; frame < (this.frameCount - 1); frame++)
			{
				if (upward)
				{
					// Upward: the source rectangle starts frame × step rows down in the first
					// image, moving it up, while the second image is placed at y = height − frame
					// × step and rises from the bottom.
					graphics.DrawImage(firstImage, new System.Drawing.Rectangle(0, 0, firstImage.Width, firstImage.Height), 0, (int)(frame * step), firstImage.Width, firstImage.Height, System.Drawing.GraphicsUnit.Pixel);
					graphics.DrawImage(this.secondImage, new System.Drawing.Rectangle(0, (int)(secondImage.Height - frame * step), secondImage.Width, secondImage.Height), 0, 0, secondImage.Width, secondImage.Height, System.Drawing.GraphicsUnit.Pixel);
				}
				else
				{
					// Downward: the second image's source starts at height − frame × step, so its
					// lower part shows at the top, and the first image is drawn frame × step rows
					// lower.
					graphics.DrawImage(secondImage, new System.Drawing.Rectangle(0, 0, firstImage.Width, firstImage.Height), 0, (int)(firstImage.Height - frame * step), firstImage.Width, firstImage.Height, System.Drawing.GraphicsUnit.Pixel);
					graphics.DrawImage(firstImage, new System.Drawing.Rectangle(0, (int)(frame * step), secondImage.Width, secondImage.Height), 0, 0, secondImage.Width, secondImage.Height, System.Drawing.GraphicsUnit.Pixel);
				}
				// The loop counter is a float, so it is truncated to index the array.
				this.frames[(int)frame] = (System.Drawing.Image)canvas.Clone();
			}
			// The last frame is the second image over the full canvas, so the sequence ends
			// exactly on it.
			graphics.DrawImage(this.secondImage, new System.Drawing.Rectangle(0, 0, firstImage.Width, firstImage.Height), 0, 0, firstImage.Width, firstImage.Height, System.Drawing.GraphicsUnit.Pixel);
			this.frames[this.frameCount - 1] = (System.Drawing.Image)canvas.Clone();
			return true;
		}

		/// <summary>
		/// Horizontal counterpart of SlideVertical based on width; leftward selects the direction.
		/// For width 200 and FrameCount 5, step is 50, frames 0 to 3 shift by 0, 50, 100 and 150
		/// pixels, and frame 4 is the second image.
		/// </summary>
		private bool SlideHorizontal(bool leftward)
		{
			System.Drawing.Bitmap canvas = new System.Drawing.Bitmap(firstImage.Width, firstImage.Height);
			System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(canvas);

			float step = (float)(firstImage.Width / (double)(frameCount - 1));
			graphics.Clear(Color.Transparent);

			for (int frame = 0; frame < this.frameCount - 1; frame++)
			{
				if (leftward)
				{
					// Leftward: the first image's source begins frame × step columns in, moving it
					// left, and the second image enters from x = width − frame × step.
					graphics.DrawImage(firstImage, new System.Drawing.Rectangle(0, 0, firstImage.Width, firstImage.Height), (float)(frame * step), 0, firstImage.Width, firstImage.Height, System.Drawing.GraphicsUnit.Pixel);
					graphics.DrawImage(this.secondImage, new System.Drawing.Rectangle((int)(secondImage.Width - (float)(frame * step)), 0, secondImage.Width, secondImage.Height), 0, 0, secondImage.Width, secondImage.Height, System.Drawing.GraphicsUnit.Pixel);
				}
				else
				{
					// Rightward: the right part of the second image is drawn at the left edge and
					// the first image is pushed frame × step columns right.
					graphics.DrawImage(secondImage, new System.Drawing.Rectangle(0, 0, firstImage.Width, firstImage.Height), (firstImage.Width - (float)frame * step), 0, firstImage.Width, firstImage.Height, System.Drawing.GraphicsUnit.Pixel);
					graphics.DrawImage(firstImage, new System.Drawing.Rectangle((int)((float)frame * step), 0, secondImage.Width, secondImage.Height), 0, 0, secondImage.Width, secondImage.Height, System.Drawing.GraphicsUnit.Pixel);
				}
				this.frames[frame] = (System.Drawing.Image)canvas.Clone();
			}
			graphics.DrawImage(this.secondImage, new System.Drawing.Rectangle(0, 0, firstImage.Width, firstImage.Height), 0, 0, firstImage.Width, firstImage.Height, System.Drawing.GraphicsUnit.Pixel);
			this.frames[this.frameCount - 1] = (System.Drawing.Image)canvas.Clone();
			return true;
		}
		/// <summary>
		/// Keeps the first image still and slides the second over it from the corner named by
		/// effect, by stepX and stepY per frame toward (0, 0); the last frame is the whole second
		/// image. For any other effect, frames 0 to FrameCount − 2 show only the first image.
		/// </summary>
		private bool SlideDiagonal(FrameEffect effect)
		{
			System.Drawing.Bitmap canvas = new System.Drawing.Bitmap(firstImage.Width, firstImage.Height);
			System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(canvas);
			float stepX = (float)(firstImage.Width / (double)(this.frameCount - 1));
			float stepY = (float)(firstImage.Height / (double)(this.frameCount - 1));
			graphics.Clear(Color.Transparent);
			for (int frame = 0; frame < this.frameCount - 1; frame++)
			{
				// Redrawing the first image every frame erases the second image's previous
				// position.
				graphics.DrawImage(firstImage, new System.Drawing.Rectangle(0, 0, firstImage.Width, firstImage.Height), 0, 0, firstImage.Width, firstImage.Height, System.Drawing.GraphicsUnit.Pixel);
				switch (effect)
				{
					case FrameEffect.SlideFromLowerLeft:
						// For width 100, height 80 and FrameCount 5, stepX is 25 and stepY is 20,
						// so frame 0 puts the second image at (−100, 80), fully off the canvas,
						// and frame 3 puts it at (−25, 20).
						graphics.DrawImage(this.secondImage, new System.Drawing.Rectangle((int)(frame * stepX - secondImage.Width), (int)(secondImage.Height - frame * stepY), secondImage.Width, secondImage.Height), 0, 0, secondImage.Width, secondImage.Height, System.Drawing.GraphicsUnit.Pixel);
						break;
					case FrameEffect.SlideFromLowerRight:
						// From the lower right, both offsets shrink from (width, height) toward
						// zero.
						graphics.DrawImage(this.secondImage, new System.Drawing.Rectangle((int)(secondImage.Width - frame * stepX), (int)(secondImage.Height - frame * stepY), secondImage.Width, secondImage.Height), 0, 0, secondImage.Width, secondImage.Height, System.Drawing.GraphicsUnit.Pixel);
						break;
					case FrameEffect.SlideFromUpperLeft:
						// From the upper left, both offsets grow from (−width, −height) toward
						// zero.
						graphics.DrawImage(this.secondImage, new System.Drawing.Rectangle((int)(frame * stepX - secondImage.Width), (int)(frame * stepY - secondImage.Height), secondImage.Width, secondImage.Height), 0, 0, secondImage.Width, secondImage.Height, System.Drawing.GraphicsUnit.Pixel);
						break;
					case FrameEffect.SlideFromUpperRight:
						// From the upper right, x shrinks from width while y grows from −height.
						graphics.DrawImage(this.secondImage, new System.Drawing.Rectangle((int)(secondImage.Width - frame * stepX), (int)(frame * stepY - secondImage.Height), secondImage.Width, secondImage.Height), 0, 0, secondImage.Width, secondImage.Height, System.Drawing.GraphicsUnit.Pixel);
						break;
				}
				this.frames[frame] = (System.Drawing.Image)canvas.Clone();
			}
			graphics.DrawImage(this.secondImage, new System.Drawing.Rectangle(0, 0, firstImage.Width, firstImage.Height), 0, 0, firstImage.Width, firstImage.Height, System.Drawing.GraphicsUnit.Pixel);
			this.frames[this.frameCount - 1] = (System.Drawing.Image)canvas.Clone();
			return true;
		}

		/// <summary>
		/// Clears earlier temporary files and saves the source images as PNG files named with the
		/// prefix and a fresh GUID. It then starts the program with the frame count, GUID, effect
		/// code, paths and loop count, waits for it to exit, and loads FrameCount numbered images.
		/// Any exception is rethrown to the caller; otherwise it returns true.
		/// </summary>
		public bool RenderExternalEffect(FrameEffect effect)
		{
			try
			{
				System.Drawing.Bitmap canvas = new System.Drawing.Bitmap(firstImage.Width, firstImage.Height);
				System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(canvas);
				graphics.Clear(Color.Transparent);

				graphics.DrawImage(this.secondImage, new System.Drawing.Rectangle(0, 0, firstImage.Width, firstImage.Height), 0, 0, firstImage.Width, firstImage.Height, System.Drawing.GraphicsUnit.Pixel);

				System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();

				System.Diagnostics.Process process = null;
				// With shell execution on, the verb set below is applied by the shell and the
				// program gets its own window.
				startInfo.UseShellExecute = true;
				startInfo.CreateNoWindow = false;
				// The program and all temporary files are located in the folder of the running
				// executable.
				string exePath = System.Windows.Forms.Application.ExecutablePath;
				string directory = System.IO.Path.GetDirectoryName(exePath);
				startInfo.WorkingDirectory = directory + @"";
				startInfo.FileName = System.IO.Path.Combine(directory + @"", @"");
				startInfo.Verb = StringDecoder.Decode("K\u0173\u0267\u036F");

				try
				{
					// Leftover files matching the prefix pattern are removed first; an
					// IOException, such as a file in use, is ignored, while any other exception is
					// rethrown.
					string[] oldFiles = System.IO.Directory.GetFiles(directory + @"", @"" + filePrefix + StringDecoder.Decode("]\u012B"));
					for (int i = 0; i < oldFiles.Length; i++)
					{
						string oldFile = oldFiles[i];
						System.IO.File.Delete(oldFile);
					}
				}
				catch (System.IO.IOException)
				{
				}
				catch (Exception ex)
				{
					throw ex;
				}

				// A new GUID per call keeps this run's files apart; the same GUID goes into the
				// arguments and is used to find the frames the program writes.
				Guid guid = Guid.NewGuid();
				firstImage.Save(directory + @"" + filePrefix + StringDecoder.Decode("^") + guid.ToString() + @".PNG", System.Drawing.Imaging.ImageFormat.Png);
				secondImage.Save(directory + @"" + filePrefix + StringDecoder.Decode("^") + guid.ToString() + @".PNG", System.Drawing.Imaging.ImageFormat.Png);
				// This starting value equals the Transition38 code, so any effect not listed below
				// uses it.
				string effectCode = StringDecoder.Decode("3\u0122\u0231");
				switch (effect)
				{
					case FrameEffect.Transition38:
						effectCode = StringDecoder.Decode("3\u0122\u0231");
						break;
					case FrameEffect.Transition39:
						effectCode = StringDecoder.Decode("3\u0122\u0230");
						break;
					case FrameEffect.Transition40:
						effectCode = StringDecoder.Decode("3\u0122\u0233");
						break;
					case FrameEffect.Transition41:
						effectCode = StringDecoder.Decode("3\u0122\u0232");
						break;
					case FrameEffect.Transition42:
						effectCode = StringDecoder.Decode("3\u0122\u0235");
						break;
					case FrameEffect.Transition43:
						effectCode = StringDecoder.Decode("2\u0122\u0231");
						break;
					case FrameEffect.Transition44:
						effectCode = StringDecoder.Decode("2\u0122\u0230");
						break;
					case FrameEffect.Transition45:
						effectCode = StringDecoder.Decode("1\u0122\u0231");
						break;
					case FrameEffect.Transition46:
						effectCode = StringDecoder.Decode("1\u0122\u0230");
						break;
					case FrameEffect.Transition47:
						effectCode = StringDecoder.Decode("0\u0122\u0231");
						break;
					case FrameEffect.Transition48:
						effectCode = StringDecoder.Decode("1\u0122\u0230");
						break;
					case FrameEffect.Transition49:
						effectCode = StringDecoder.Decode("0\u0122\u0231");
						break;
					case FrameEffect.Transition50:
						effectCode = StringDecoder.Decode("0\u0122\u0230");
						break;
					case FrameEffect.Transition51:
						effectCode = StringDecoder.Decode("0\u0122\u0233");
						break;
					case FrameEffect.Transition52:
						effectCode = StringDecoder.Decode("7\u0122\u0231");
						break;
					case FrameEffect.Transition53:
						effectCode = StringDecoder.Decode("7\u0122\u0230");
						break;
					case FrameEffect.Transition54:
						effectCode = StringDecoder.Decode("6\u0122\u0231");
						break;
					case FrameEffect.Transition55:
						effectCode = StringDecoder.Decode("6\u0122\u0230");
						break;
					case FrameEffect.Transition56:
						effectCode = StringDecoder.Decode("6\u0122\u0233");
						break;
					case FrameEffect.Transition57:
						effectCode = StringDecoder.Decode("5\u0122\u0231");
						break;
					case FrameEffect.Transition58:
						effectCode = StringDecoder.Decode("5\u0122\u0230");
						break;
					case FrameEffect.Transition59:
						effectCode = StringDecoder.Decode("5\u0122\u0233");
						break;
					case FrameEffect.Transition60:
						effectCode = StringDecoder.Decode("5\u0122\u0232");
						break;
					case FrameEffect.Transition61:
						effectCode = StringDecoder.Decode("5\u0122\u0235");
						break;
					case FrameEffect.Transition62:
						effectCode = StringDecoder.Decode("5\u0122\u0234");
						break;
					case FrameEffect.Transition63:
						effectCode = StringDecoder.Decode("4\u0122\u0231");
						break;
					case FrameEffect.Transition64:
						effectCode = StringDecoder.Decode("4\u0122\u0230");
						break;
					case FrameEffect.Transition65:
						effectCode = StringDecoder.Decode("4\u0122\u0233");
						break;
					case FrameEffect.Transition66:
						effectCode = StringDecoder.Decode(";\u0122\u0231");
						break;
					case FrameEffect.Transition67:
						effectCode = StringDecoder.Decode(";\u0122\u0230");
						break;
					case FrameEffect.Transition68:
						effectCode = StringDecoder.Decode(";\u0122\u0233");
						break;
					case FrameEffect.Transition69:
						effectCode = StringDecoder.Decode(":\u0122\u0231");
						break;
					case FrameEffect.Transition70:
						effectCode = StringDecoder.Decode(":\u0122\u0230");
						break;
					case FrameEffect.Transition71:
						effectCode = StringDecoder.Decode(":\u0122\u0233");
						break;
					case FrameEffect.Transition72:
						effectCode = StringDecoder.Decode("5\u0133\u0222\u0331");
						break;
					case FrameEffect.Transition73:
						effectCode = StringDecoder.Decode("5\u0133\u0222\u0330");
						break;
					case FrameEffect.Transition74:
						effectCode = StringDecoder.Decode("5\u0133\u0222\u0333");
						break;
					case FrameEffect.Transition75:
						effectCode = StringDecoder.Decode("5\u0133\u0222\u0332");
						break;
					case FrameEffect.Transition76:
						effectCode = StringDecoder.Decode("5\u0133\u0222\u0335");
						break;
					case FrameEffect.Transition77:
						effectCode = StringDecoder.Decode("5\u0133\u0222\u0334");
						break;
					case FrameEffect.Transition78:
						effectCode = StringDecoder.Decode("5\u0133\u0222\u0337");
						break;
					case FrameEffect.Transition79:
						effectCode = StringDecoder.Decode("5\u0133\u0222\u0336");
						break;
					case FrameEffect.Transition80:
						effectCode = StringDecoder.Decode("5\u0132\u0222\u0331");
						break;
					case FrameEffect.Transition81:
						effectCode = StringDecoder.Decode("5\u0131\u0222\u0331");
						break;
					case FrameEffect.Transition82:
						effectCode = StringDecoder.Decode("5\u0131\u0222\u0330");
						break;
					case FrameEffect.Transition83:
						effectCode = StringDecoder.Decode("5\u0131\u0222\u0333");
						break;
					case FrameEffect.Transition84:
						effectCode = StringDecoder.Decode("5\u0131\u0222\u0332");
						break;
					case FrameEffect.Transition85:
						effectCode = StringDecoder.Decode("5\u0130\u0222\u0331");
						break;
					case FrameEffect.Transition86:
						effectCode = StringDecoder.Decode("5\u0130\u0222\u0330");
						break;
					case FrameEffect.Transition87:
						effectCode = StringDecoder.Decode("5\u0130\u0222\u0333");
						break;
					case FrameEffect.Transition88:
						effectCode = StringDecoder.Decode("5\u0130\u0222\u0332");
						break;
				}
				// Joins the frame count, GUID, effect code, directory with one character replaced,
				// prefix-and-GUID file stem and loop count, with StringDecoder separators between
				// them.
				startInfo.Arguments = this.frameCount.ToString() + StringDecoder.Decode("!") + guid.ToString() + StringDecoder.Decode("!") + effectCode + StringDecoder.Decode("#\u0133\u0221") + directory.Replace(StringDecoder.Decode("!"), StringDecoder.Decode("-")) + @"" + filePrefix + StringDecoder.Decode("^") + guid.ToString() + @"" + directory.Replace(StringDecoder.Decode("!"), StringDecoder.Decode("-")) + @"" + filePrefix + StringDecoder.Decode("^") + guid.ToString() + @"" + filePrefix + StringDecoder.Decode("!") + this.loopCount.ToString();

				System.Console.WriteLine(@"" + this.frameCount.ToString() + @" " + effect.ToString() + StringDecoder.Decode("("));
				startInfo.RedirectStandardOutput = false;
				// WaitForExit blocks until the program ends, so frames are read only after it has
				// finished.
				process = System.Diagnostics.Process.Start(startInfo);
				process.WaitForExit();
				try
				{
					// The process has already exited here, so an exception from Kill is ignored.
					process.Kill();
				}
				catch (Exception)
				{
				}
				process.Close();

				// Files are numbered from 1, so frames[0] comes from file 1; if any of the
				// FrameCount files is missing, FromFile throws and the whole call fails.
				for (int index = 0; index < this.frameCount; index++)
				{
					this.frames[index] = System.Drawing.Image.FromFile(directory + @"" + filePrefix + StringDecoder.Decode("^") + guid.ToString() + StringDecoder.Decode("^") + (index + 1).ToString() + StringDecoder.Decode("*\u0173\u026C\u0366"));
				}
				try
				{
					// Temporary files are removed again after loading, and any failure is ignored.
					string[] tempFiles = System.IO.Directory.GetFiles(directory + @"", @"" + filePrefix + StringDecoder.Decode("]\u012B"));
					for (int i = 0; i < tempFiles.Length; i++)
					{
						string tempFile = tempFiles[i];
						System.IO.File.Delete(tempFile);
					}
				}
				catch (Exception)
				{
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return true;
		}

		/// <summary>
		/// Hands generation to FrameMixer, with the second image as the animated image and the
		/// first as the fade image, and stores the array it returns. GetFrame's bound check then
		/// follows that array's length. Always returns true.
		/// </summary>
		public bool ApplyEffect(FrameEffect effect)
		{
			System.Drawing.Bitmap canvas = new System.Drawing.Bitmap(firstImage.Width, firstImage.Height);
			System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(canvas);
			FrameMixer mixer = new FrameMixer();
			mixer.AnimatedImage = this.secondImage;
			mixer.AnimatedFadeImage = this.firstImage;
			this.frames = mixer.GenerateAllFrames(this.frameCount, effect, this.firstImage, this.secondImage);
			return true;
		}

		/// <summary>
		/// Sends the push and diagonal slide effects to the matching slide method; any other effect
		/// leaves frames unchanged. The slide results are ignored and true is always returned.
		/// </summary>
		public bool RunTransition(FrameEffect effect)
		{
			switch (effect)
			{
				case FrameEffect.PushUp:
					SlideVertical(true);
					break;
				case FrameEffect.SlideFromLowerLeft:
					SlideDiagonal(effect);
					break;
				case FrameEffect.SlideFromLowerRight:
					SlideDiagonal(effect);
					break;
				case FrameEffect.SlideFromUpperLeft:
					SlideDiagonal(effect);
					break;
				case FrameEffect.SlideFromUpperRight:
					SlideDiagonal(effect);
					break;
				case FrameEffect.PushLeft:
					SlideHorizontal(true);
					break;
				case FrameEffect.PushRight:
					SlideHorizontal(false);
					break;
				case FrameEffect.PushDown:
					SlideVertical(false);
					break;
			}
			return true;
		}
	}
}
