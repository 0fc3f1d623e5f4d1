/*
 * Turns a data file of image paths or effect keywords, each paired with a frame count, into video
 * output. CreateVideo fills the shared images and durations lists from that file. When the codec
 * name asks for it, CreateVideo probes a list of candidate codecs with TestCodec, and it then
 * hands off to BuildVideo. BuildVideo walks the lists in order. A plain image is loaded, adjusted
 * and repeated for its count, while an effect keyword uses its neighbouring entries, or the logo,
 * as the two source images for an AnimationBuilder. BuildVideo relies on CreateVideo having just
 * refilled and validated both lists.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using App.Imaging;

namespace Animation {
	internal class SlideshowBuilder {
		/// <summary>
		/// Lookup table matched by position with EffectValues: the index of an upper-cased entry in
		/// this array selects the effect at the same index there.
		/// </summary>
		private static readonly string[] EffectKeys = new string[] {
			StringDecoder.Decode("{łɂ͆ф"), "", "", "", "", "", "", "", "", "", "", "", "", "",
			StringDecoder.Decode("{ŖɆ́ѕ"), "", "", "", "", "", "", "", "", "", "", "",
			StringDecoder.Decode("zŎɃ͙"), "", "", "", "",
			StringDecoder.Decode("{ŗɓ͋я"), "", "",
			StringDecoder.Decode("{œɂ͔ф"), "", "", "", "", "", "", "", "", "",
			StringDecoder.Decode("zŁɗ͆"), "", "",
			StringDecoder.Decode("zőɁ͓"), "", "", "", "", "", "", "",
			StringDecoder.Decode("zŀɐ̰"),
			StringDecoder.Decode("zŀɐ̳"),
			StringDecoder.Decode("zŀɐ̲"), "", "", "", "", "", "", "", "", "", "", "", ""
		};

		/// <summary>
		/// Effect chosen for an entry whose key sits at the same index in EffectKeys.
		/// </summary>
		private static readonly FrameEffect[] EffectValues = new FrameEffect[] {
			FrameEffect.Filter27, FrameEffect.Filter28, FrameEffect.Transition2, FrameEffect.Transition1,
			FrameEffect.Transition3, FrameEffect.Transition4, FrameEffect.Filter8, FrameEffect.Filter5,
			FrameEffect.Filter6, FrameEffect.Filter7, FrameEffect.Filter1, FrameEffect.Filter2,
			FrameEffect.Filter3, FrameEffect.Filter4, FrameEffect.Filter14, FrameEffect.Filter16,
			FrameEffect.Filter18, FrameEffect.Filter15, FrameEffect.Filter17, FrameEffect.Filter26,
			FrameEffect.Filter25, FrameEffect.Filter22, FrameEffect.Filter23, FrameEffect.Filter24,
			FrameEffect.Filter13, FrameEffect.Filter12, FrameEffect.Filter9, FrameEffect.Filter10,
			FrameEffect.Filter19, FrameEffect.Filter20, FrameEffect.Filter21, FrameEffect.Filter11,
			FrameEffect.Sequence8, FrameEffect.Sequence13, FrameEffect.Sequence6, FrameEffect.Sequence2,
			FrameEffect.Sequence14, FrameEffect.Sequence10, FrameEffect.Sequence11, FrameEffect.Sequence3,
			FrameEffect.Sequence27, FrameEffect.Sequence26, FrameEffect.Sequence17, FrameEffect.Sequence18,
			FrameEffect.Sequence19, FrameEffect.Sequence15, FrameEffect.Sequence7, FrameEffect.Sequence4,
			FrameEffect.Sequence43, FrameEffect.Sequence12, FrameEffect.Sequence28, FrameEffect.Sequence1,
			FrameEffect.Sequence29, FrameEffect.Sequence30, FrameEffect.Sequence31, FrameEffect.Sequence32,
			FrameEffect.Sequence33, FrameEffect.Sequence34, FrameEffect.Sequence9, FrameEffect.Sequence16,
			FrameEffect.Sequence20, FrameEffect.Sequence21, FrameEffect.Sequence48, FrameEffect.Sequence49,
			FrameEffect.Sequence50, FrameEffect.Sequence51, FrameEffect.Sequence22, FrameEffect.Sequence23,
			FrameEffect.Sequence24, FrameEffect.Sequence25
		};

		/// <summary>
		/// Entry i of images (a file path or effect key) pairs with entry i of durations (its frame
		/// count); both are replaced by each CreateVideo call.
		/// </summary>
		private ArrayList images = new ArrayList();
		private ArrayList durations = new ArrayList();
		private ImageFilters imageFilters = new ImageFilters();
		private PathFormatter pathSanitizer = new PathFormatter();
		/// <summary>
		/// Set from Environment.UserName in BuildVideo and handed to every AnimationBuilder.
		/// </summary>
		private string userName = "";

		public SlideshowBuilder() {
		}

		/// <summary>
		/// Returns false when the file cannot be parsed, when the two columns differ in length or
		/// when they are empty; otherwise it returns BuildVideo's result, which may instead throw
		/// if the writer fails.
		/// </summary>
		internal bool CreateVideo(string inputFile, string outputFile, int width, int height, string codecName, bool invertColors, bool keepAspect, bool border, bool mirror, bool extraOption, bool separateFiles, string wavFile, string defaultFrames) {
			bool result = true;
			images.Clear();
			durations.Clear();
			DataFileReader reader = new DataFileReader();
			try {
				// The file is read twice: once for path/count pairs (defaultFrames fills gaps per
				// the reader) and once for the count column alone.
				images = reader.ReadPairs(inputFile, defaultFrames);
				durations = reader.GetSecondColumn(inputFile);
			} catch (Exception)
			{
				Console.WriteLine("ERROR in CreateAVIWithSound: Failed parsing the imputfile " + inputFile + StringDecoder.Decode("\u000B"));
				result = false;
			}
			// BuildVideo indexes both lists with the same i and reads images[0] for separate-file
			// naming, so equal, non-empty lists are required.
			if ((images.Count != durations.Count) || (images.Count == 0))
			{
				result = false;
			}
			if (result)
			{
				// For this particular codec name, candidates are tried in order and the first one
				// that TestCodec accepts is used; if none pass, the name falls back to the default
				// set below, which BuildVideo maps to IdCodec.None.
				if (codecName == StringDecoder.Decode("Fņɑ͕"))
				{
					string[] candidates = new string[] {
						StringDecoder.Decode("@Ŋɔ͙"),
						StringDecoder.Decode("\\ŕɋͅ"),
						StringDecoder.Decode("SŎɔ̲"),
						StringDecoder.Decode("SŎɔ̳"),
						StringDecoder.Decode("SŎɔ̰"),
						StringDecoder.Decode("Iķɑ̳"),
						StringDecoder.Decode("Gŕɋͅ"),
						StringDecoder.Decode("MŚɗ͗")
					};
					codecName = StringDecoder.Decode("JŌɌ̈́");
					foreach (string candidate in candidates)
					{
						// TestCodec takes height before width, matching its own signature.
						if (TestCodec(IdCodec.ToFourCc(candidate), height, width))
						{
							codecName = candidate;
							break;
						}
					}
					Console.WriteLine("AVI-Image: " + codecName);
				}
				result = BuildVideo(inputFile, outputFile, width, height, codecName, invertColors, keepAspect, border, mirror, extraOption, separateFiles, wavFile, defaultFrames);
			} else
			{
				Console.Write("ERROR In CreateAVIWithSound, parsing error of input file.");
			}
			return result;
		}

		/// <summary>
		/// Returns true without testing when source is the default name; otherwise it succeeds only
		/// if a trial write works, here at width 280 and height 320 given TestCodec's (height,
		/// width) order.
		/// </summary>
		internal bool CheckSource(string source) {
			bool checkAvi = true;

			uint codec = IdCodec.None;
			bool notDefault = (source != StringDecoder.Decode("JŌɌ̈́"));

			if (notDefault)
			{
				codec = IdCodec.ToFourCc(source);
				if (TestCodec(codec, 320, 280))
				{
					Console.WriteLine(source + StringDecoder.Decode("("));
				} else
				{
					Console.WriteLine("ERROR: The AVI-Image = " + source + " file is missing!");
					checkAvi = false;
				}
			}
			return checkAvi;
		}

		private bool BuildVideo(string inputFile, string outputFile, int width, int height, string codecName, bool invertColors, bool keepAspect, bool border, bool mirror, bool extraOption, bool separateFiles, string wavFile, string defaultFrames) {
			bool result = true;
			// An empty wavFile means no audio step after the video is written.
			bool noWavFile = (wavFile == "");
			bool addAudio = !noWavFile;

			Color borderColor = Color.Black;
			// Border settings used for both still frames and effect source images whenever border
			// is set.
			int borderWidth = 25;

			userName = Environment.UserName;

			Console.WriteLine(StringDecoder.Decode("KňȮ̡") + images.Count + ".");
			new PlaceholderControl();
			ImageProcessor scaler = new ImageProcessor();
			if (keepAspect)
			{
				scaler.SetMode(1);
			}
			else
			{
				scaler.SetMode(0);
			}
			uint codec = IdCodec.None;
			// The default codec name leaves codec at IdCodec.None; any other name is converted to
			// a FourCC.
			if (codecName != StringDecoder.Decode("JŌɌ̈́"))
			{
				codec = IdCodec.ToFourCc(codecName);
			}
			string outputName;
			// With separateFiles, each entry gets its own file named from the output prefix and
			// the entry's base name; the writer opened for entry 0 here is closed and reopened
			// under the same name at i = 0 in the loop.
			if (separateFiles)
			{
				outputName = outputFile + StringDecoder.Decode("^") + pathSanitizer.GetBaseName(images[0].ToString()) + StringDecoder.Decode("*Ţɴͨ");
			}
			else
			{
				outputName = outputFile;
			}
			AnimationWriter writer = new AnimationWriter(outputName, codec, 24u, width, height);
			// Marked successful before any frames are written; it is checked after the loop to
			// decide between closing and throwing.
			writer.Succeeded = true;
			try
			{
				// current and frame start from the logo, so they hold a valid image before the
				// first entry is read.
				Image current = App.Resources.ImageResources.Logo;
				Image previous = null;
				Image next = null;
				Bitmap frame = new Bitmap(current);
				int i = 0;

				while (i < images.Count)
				{
					if (separateFiles)
					{
						writer.Close();
						writer.Succeeded = true;
						writer = new AnimationWriter(outputFile + StringDecoder.Decode("^") + pathSanitizer.GetBaseName(images[i].ToString()) + StringDecoder.Decode("*Ţɴͨ"), codec, 24u, width, height);
					}
					Console.WriteLine(StringDecoder.Decode("!ġ") + images[i].ToString() + StringDecoder.Decode(";") + durations[i].ToString());
					AnimationBuilder animation = new AnimationBuilder(userName);
					bool isEffect = true;
					FrameEffect effect = FrameEffect.Still;
					// The entry is upper-cased and a marker character is stripped before lookup; a
					// miss means the entry is treated as an image file path and loaded from its
					// bytes.
					string key = images[i].ToString().ToUpper().Replace(StringDecoder.Decode("!"), "");
					int keyIndex = Array.IndexOf(EffectKeys, key);
					if (keyIndex >= 0)
					{
						effect = EffectValues[keyIndex];
					}
					else
					{
						isEffect = false;
						current = Image.FromStream(new MemoryStream(File.ReadAllBytes(images[i].ToString())));
					}
					if (isEffect)
					{
						// Effects need a before and after image: entry i-1 and entry i+1, with the
						// logo used at either end of the list or when the neighbour begins with
						// the marker character. For example, an effect at i = 0 in a three-entry
						// list gets the logo as previous and images[1] as next.
						if (i - 1 >= 0)
						{
							if (images[i - 1].ToString().Substring(0, 1) == StringDecoder.Decode("\u007F"))
							{
								previous = App.Resources.ImageResources.Logo;
							}
							else
							{
								previous = Image.FromStream(new MemoryStream(File.ReadAllBytes(images[i - 1].ToString())));
							}
						}
						else
						{
							previous = App.Resources.ImageResources.Logo;
						}
						if (i + 1 < images.Count)
						{
							if (images[i + 1].ToString().Substring(0, 1) == StringDecoder.Decode("\u007F"))
							{
								next = App.Resources.ImageResources.Logo;
							}
							else
							{
								next = Image.FromStream(new MemoryStream(File.ReadAllBytes(images[i + 1].ToString())));
							}
						}
						else
						{
							next = App.Resources.ImageResources.Logo;
						}
					}
					// Adjustments run in a fixed order (mirror, invert, resize, border) and apply
					// to the neighbours for effects or to current for still images.
					if (mirror)
					{
						if (isEffect)
						{
							previous = global::ImageFilters.ImageEffects.ApplyPerspectiveReflection(previous, true);
							next = global::ImageFilters.ImageEffects.ApplyPerspectiveReflection(next, true);
						}
						else
						{
							current = global::ImageFilters.ImageEffects.ApplyPerspectiveReflection(current, true);
						}
					}
					if (invertColors)
					{
						if (isEffect)
						{
							previous = imageFilters.InvertColors(previous);
							next = imageFilters.InvertColors(next);
						}
						else
						{
							current = imageFilters.InvertColors(current);
						}
					}
					if (isEffect)
					{
						// Both effect sources are forced to the output size so the animation works
						// on matching dimensions.
						previous = scaler.Resize((Bitmap)previous, width, height);
						next = scaler.Resize((Bitmap)next, width, height);
					}
					if (isEffect)
					{
						if (border)
						{
							previous = global::ImageFilters.ImageEffects.AddBorder(previous, borderWidth, borderColor);
							next = global::ImageFilters.ImageEffects.AddBorder(next, borderWidth, borderColor);
						}
						animation.FirstImage = previous;
						animation.SecondImage = next;
						// A non-numeric count throws here and is caught by the general handler
						// below, ending the loop with a false result.
						animation.FrameCount = int.Parse(durations[i].ToString());
						// Transitions, Blend, the Filter group and the Sequence group each go to a
						// different AnimationBuilder method; Still prepares nothing.
						switch (effect)
						{
							case FrameEffect.Transition1:
							case FrameEffect.Transition2:
							case FrameEffect.Transition3:
							case FrameEffect.Transition4:
							case FrameEffect.Transition5:
							case FrameEffect.Transition6:
							case FrameEffect.Transition7:
							case FrameEffect.Transition8:
								animation.RunTransition(effect);
								break;
							case FrameEffect.Blend:
								animation.BlendFrames();
								break;
							case FrameEffect.Filter1:
							case FrameEffect.Filter2:
							case FrameEffect.Filter3:
							case FrameEffect.Filter4:
							case FrameEffect.Filter5:
							case FrameEffect.Filter6:
							case FrameEffect.Filter7:
							case FrameEffect.Filter8:
							case FrameEffect.Filter9:
							case FrameEffect.Filter10:
							case FrameEffect.Filter11:
							case FrameEffect.Filter12:
							case FrameEffect.Filter13:
							case FrameEffect.Filter14:
							case FrameEffect.Filter15:
							case FrameEffect.Filter16:
							case FrameEffect.Filter17:
							case FrameEffect.Filter18:
							case FrameEffect.Filter19:
							case FrameEffect.Filter20:
							case FrameEffect.Filter21:
							case FrameEffect.Filter22:
							case FrameEffect.Filter23:
							case FrameEffect.Filter24:
							case FrameEffect.Filter25:
							case FrameEffect.Filter26:
							case FrameEffect.Filter27:
							case FrameEffect.Filter28:
								animation.ApplyEffect(effect);
								break;
							case FrameEffect.Still:
								break;
							case FrameEffect.Sequence1:
							case FrameEffect.Sequence2:
							case FrameEffect.Sequence3:
							case FrameEffect.Sequence4:
							case FrameEffect.Sequence5:
							case FrameEffect.Sequence6:
							case FrameEffect.Sequence7:
							case FrameEffect.Sequence8:
							case FrameEffect.Sequence9:
							case FrameEffect.Sequence10:
							case FrameEffect.Sequence11:
							case FrameEffect.Sequence12:
							case FrameEffect.Sequence13:
							case FrameEffect.Sequence14:
							case FrameEffect.Sequence15:
							case FrameEffect.Sequence16:
							case FrameEffect.Sequence17:
							case FrameEffect.Sequence18:
							case FrameEffect.Sequence19:
							case FrameEffect.Sequence20:
							case FrameEffect.Sequence21:
							case FrameEffect.Sequence22:
							case FrameEffect.Sequence23:
							case FrameEffect.Sequence24:
							case FrameEffect.Sequence25:
							case FrameEffect.Sequence26:
							case FrameEffect.Sequence27:
							case FrameEffect.Sequence28:
							case FrameEffect.Sequence29:
							case FrameEffect.Sequence30:
							case FrameEffect.Sequence31:
							case FrameEffect.Sequence32:
							case FrameEffect.Sequence33:
							case FrameEffect.Sequence34:
							case FrameEffect.Sequence35:
							case FrameEffect.Sequence36:
							case FrameEffect.Sequence37:
							case FrameEffect.Sequence38:
							case FrameEffect.Sequence39:
							case FrameEffect.Sequence40:
							case FrameEffect.Sequence41:
							case FrameEffect.Sequence42:
							case FrameEffect.Sequence43:
							case FrameEffect.Sequence44:
							case FrameEffect.Sequence45:
							case FrameEffect.Sequence46:
							case FrameEffect.Sequence47:
							case FrameEffect.Sequence48:
							case FrameEffect.Sequence49:
							case FrameEffect.Sequence50:
							case FrameEffect.Sequence51:
								animation.RenderExternalEffect(effect);
								break;
						}
					}
					else
					{
						// A still image is copied once and reused for every repeated frame; it is
						// resized only when its size differs from the target, and the border is
						// added after resizing.
						frame = new Bitmap(current);
						if (frame.Width != width || frame.Height != height)
						{
							frame = scaler.Resize(frame, width, height);
						}
						if (border)
						{
							frame = (Bitmap)global::ImageFilters.ImageEffects.AddBorder(frame, borderWidth, borderColor);
						}
					}
					// Writes exactly durations[i] frames for this entry; effect frames are fetched
					// zero-based, so a count of 3 writes GetFrame(0), GetFrame(1) and GetFrame(2).
					int frameNumber = 1;
					while (frameNumber <= Convert.ToInt32(durations[i].ToString()))
					{
						if (isEffect)
						{
							frame = new Bitmap(animation.GetFrame(frameNumber - 1));
							// Animation output is resized again whenever its size differs from the
							// requested width and height.
							if (frame.Width != width || frame.Height != height)
							{
								frame = scaler.Resize(frame, width, height);
							}
							writer.AddFrame(frame, false);
						}
						else
						{
							writer.AddFrame(frame, false);
						}
						frameNumber++;
					}
					i++;
				}
			}
			catch (ArgumentException ex)
			{
				// Any exception stops the remaining entries; frames already written stay in the
				// writer, which is still closed below if it reports success.
				result = false;
				Console.WriteLine("ERROR: CreateAVIWithSound: Argument Error: " + ex.ToString());
			}
			catch (AccessViolationException)
			{
				result = false;
				Console.WriteLine("Error: Access violation, file in use or forbidden action");
			}
			catch (Exception ex)
			{
				result = false;
				Console.WriteLine("Other Error in CreateAVIWithSound " + ex.ToString());
			}
			// A writer failure is raised as an exception rather than returned, so it propagates
			// out of CreateVideo.
			if (writer.Succeeded)
			{
				writer.Close();
				if (separateFiles)
				{
					Console.WriteLine("AVI files with prefix " + outputFile + " created.");
				}
				else
				{
					Console.WriteLine("AVI file created: " + outputFile);
				}
			}
			else
			{
				Console.WriteLine("AVIWriter-Error occurred. Terminating.");
				throw new Exception("AVIWriter-Error. Unable to write avi file. Terminating.");
			}
			// The wav path is handed to a LogWriter keyed on outputFile; failures here are only
			// printed and do not change the returned result.
			if (addAudio)
			{
				try
				{
					Console.WriteLine("Attempt to open Log file.");
					LogWriter logWriter = new LogWriter(outputFile, true);
					logWriter.Write(wavFile, 0);
					logWriter.Close();
				}
				catch (Exception ex)
				{
					Console.WriteLine("Error writing to command.txt. Terminating. " + ex);
				}
			}
			return result;
		}

		/// <summary>
		/// Probes a codec by writing three copies of the logo, resized to the given size, into a
		/// trial file named from the codec number. It returns true only when no exception occurs
		/// and the writer reports success. The trial file is deleted in every case, and a delete
		/// failure is printed but ignored.
		/// </summary>
		private bool TestCodec(uint codec, int height, int width) {
			bool result = true;
			AnimationWriter writer = new AnimationWriter(codec.ToString() + StringDecoder.Decode("*Ţɴͨ"), codec, 24u, width, height);
			try
			{
				Image image = App.Resources.ImageResources.Logo;
				Bitmap bitmap = new Bitmap(image);
				ImageProcessor scaler = new ImageProcessor();
				bitmap = scaler.Resize(bitmap, width, height);
				for (int n = 0; n < 3; n++)
				{
					writer.AddFrame(bitmap, true);
				}
				if (writer.Succeeded)
				{
					writer.Close();
					result = true;
				}
				else
				{
					writer.Close();
					result = false;
				}
			}
			catch (Exception)
			{
				writer.Close();
				result = false;
			}
			try
			{
				File.Delete(codec.ToString() + StringDecoder.Decode("*Ţɴͨ"));
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
			}
			return result;
		}
	}
}
