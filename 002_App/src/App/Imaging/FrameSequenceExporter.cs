/*
 * Turns a source data file into video, image-sequence or recorder output. RunBatch reads three
 * parallel lists from the file: entries, durations and extra text. It picks a codec when asked to,
 * then hands off to ExportSequence, which walks the lists by the same index. An entry whose
 * uppercased name is in a static name table becomes an animated effect built from its neighbouring
 * images, and any other entry is loaded as an image file and repeated for its duration. Each
 * finished frame goes to numbered BMP or PNG files, to a FrameRecorder, or to an AnimationWriter,
 * chosen by the codec string. Audio can then be added to the writer output.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using App.Resources;
using ImageFilters;

namespace App.Imaging
{
	/// <summary>
	/// Holds the three lists filled by RunBatch and read by ExportSequence, so ExportSequence is
	/// only reached through RunBatch after the lists are loaded and checked.
	/// </summary>
	internal class FrameSequenceExporter
	{
		public FrameSequenceExporter()
		{
		}

		/// <summary>
		/// Clears and reloads the entry, duration and extra lists, then exports. Returns false
		/// without exporting when reading throws, when the entry and duration counts differ, or
		/// when there are no entries. Otherwise it returns the export result. When codec equals the
		/// auto-select value, each candidate is test-encoded at the requested size in a fixed
		/// order, and the first that passes replaces codec. Exceptions thrown by ExportSequence or
		/// TestCodec reach the caller.
		/// </summary>
		internal bool RunBatch(string sourcePath, string outputPath, int width, int height, string codec, bool applyFilter, bool keepAspect, bool addBorder, bool addReflection, bool addClosingFrames, bool filePerEntry, string wavFile, string defaultFrames, bool closingForImages, int frameDelay, int repeatCount, int quality, bool durationsInMilliseconds)
		{
			bool result = true;
			// The lists are cleared first so a failed read cannot leave entries from an earlier
			// batch in place.
			this.entries.Clear();
			this.durations.Clear();
			this.extras.Clear();
			Animation.DataFileReader loader = new Animation.DataFileReader();
			try
			{
				this.entries = loader.ReadPairs(sourcePath, defaultFrames);
				this.durations = loader.GetSecondColumn(sourcePath);
				this.extras = loader.GetExtras(sourcePath);
			}
			catch (Exception)
			{
				Console.WriteLine(StringDecoder.Decode("ȻɥʚͿ") + sourcePath + StringDecoder.Decode("\u000B"));
				result = false;
			}
			// The counts must match because ExportSequence reads durations[i] for every
			// entries[i]. An empty list is rejected because ExportSequence reads entries[0] when
			// building per-entry file names.
			if (this.entries.Count != this.durations.Count || this.entries.Count == 0)
			{
				result = false;
			}
			if (result)
			{
				// This value asks for automatic selection, and the nested checks below try
				// candidates until one passes TestCodec.
				if (codec == StringDecoder.Decode("Fņɑ͕"))
				{
					if (this.TestCodec(IdCodec.ToFourCc(StringDecoder.Decode("@Ŋɔ͙")), height, width))
					{
						codec = StringDecoder.Decode("@Ŋɔ͙");
					}
					else
					{
						if (this.TestCodec(IdCodec.ToFourCc(StringDecoder.Decode("\\ŕɋͅ")), height, width))
						{
							codec = StringDecoder.Decode("\\ŕɋͅ");
						}
						else
						{
							if (this.TestCodec(IdCodec.ToFourCc(StringDecoder.Decode("SŎɔ̲")), height, width))
							{
								codec = StringDecoder.Decode("SŎɔ̲");
							}
							else
							{
								if (this.TestCodec(IdCodec.ToFourCc(StringDecoder.Decode("SŎɔ̳")), height, width))
								{
									codec = StringDecoder.Decode("SŎɔ̳");
								}
								else
								{
									if (this.TestCodec(IdCodec.ToFourCc(StringDecoder.Decode("SŎɔ̰")), height, width))
									{
										codec = StringDecoder.Decode("SŎɔ̰");
									}
									else
									{
										if (this.TestCodec(IdCodec.ToFourCc(StringDecoder.Decode("Iķɑ̳")), height, width))
										{
											codec = StringDecoder.Decode("Iķɑ̳");
										}
										else
										{
											if (this.TestCodec(IdCodec.ToFourCc(StringDecoder.Decode("Gŕɋͅ")), height, width))
											{
												codec = StringDecoder.Decode("Gŕɋͅ");
											}
											else
											{
												if (this.TestCodec(IdCodec.ToFourCc(StringDecoder.Decode("MŚɗ͗")), height, width))
												{
													codec = StringDecoder.Decode("MŚɗ͗");
												}
												else
												{
													// If no candidate passes, codec becomes the value
													// that ValidateSource and ExportSequence treat as
													// "no codec", leaving the codec id at IdCodec.None.
													codec = StringDecoder.Decode("JŌɌ̈́");
												}
											}
										}
									}
								}
							}
						}
					}
					Console.WriteLine(StringDecoder.Decode("ȻɥʚͿ") + codec);
				}
				result = this.ExportSequence(sourcePath, outputPath, width, height, codec, applyFilter, keepAspect, addBorder, addReflection, addClosingFrames, filePerEntry, wavFile, defaultFrames, closingForImages, frameDelay, repeatCount, quality, durationsInMilliseconds);
			}
			else
			{
				Console.Write(StringDecoder.Decode("ɻʆɱɾͻџԳ؟"));
			}
			return result;
		}

		/// <summary>
		/// Returns true without testing for the "no codec" value. Otherwise it converts the string
		/// to a FourCC and test-encodes it. TestCodec takes height before width, so this probe uses
		/// height 320 and width 280. It logs the outcome and returns false only when the probe
		/// fails.
		/// </summary>
		internal bool ValidateSource(string codec)
		{
			bool result = true;
			uint codecId = IdCodec.None;
			if (codec != StringDecoder.Decode("JŌɌ̈́"))
			{
				codecId = IdCodec.ToFourCc(codec);
				if (this.TestCodec(codecId, 320, 280))
				{
					Console.WriteLine(StringDecoder.Decode("ȻɥʚͿ") + codec + StringDecoder.Decode("("));
				}
				else
				{
					Console.WriteLine(StringDecoder.Decode("Ƚɬȹͺђԣ؝") + codec + StringDecoder.Decode("П"));
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Renders every entry into frames and sends them to the output that codec selects. Errors
		/// inside the frame loop are caught, logged and turned into a false result, and output is
		/// still finalized afterwards. A writer that did not succeed throws, and that exception is
		/// rethrown to the caller before audio is considered. Audio failure is logged and does not
		/// change the result.
		/// </summary>
		private bool ExportSequence(string sourcePath, string outputPath, int width, int height, string codec, bool applyFilter, bool keepAspect, bool addBorder, bool addReflection, bool addClosingFrames, bool filePerEntry, string wavFile, string defaultFrames, bool closingForImages, int frameDelay, int repeatCount, int quality, bool durationsInMilliseconds)
		{
			string frameName = string.Empty;
			FrameRecorder recorder = new FrameRecorder();
			bool result = true;
			// Audio is wanted whenever wavFile differs from this sentinel value. It is still added
			// only for codecs that use an AnimationWriter.
			bool addAudio = wavFile != StringDecoder.Decode("Ƴɏȭͽ");
			Color borderColor = Color.Black;
			// Border settings are fixed here and used for both effect neighbours and image frames.
			int borderWidth = 25;
			PathFormatter formatter = new PathFormatter();
			// The sanitized user name is handed to AnimationFrames, and it also overwrites the
			// userTag field.
			this.userTag = formatter.SanitizeFileName(Environment.UserName);
			AnimationFrames animation = new AnimationFrames(this.userTag);
			StyledTextRenderer textRenderer = new StyledTextRenderer();
			try
			{
				Console.WriteLine(StringDecoder.Decode("KňȮ̡") + this.entries.Count + StringDecoder.Decode("Ͽ"));
				new PlaceholderControl();
				ImageProcessor processor = new ImageProcessor();
				// The resize mode is 1 when the aspect ratio is kept and 0 otherwise. Every later
				// processor.Resize call uses this mode.
				if (keepAspect)
				{
					processor.SetMode(1);
				}
				else
				{
					processor.SetMode(0);
				}
				// The codec id stays IdCodec.None for the "no codec" value. It is passed unchanged
				// to every AnimationWriter created below.
				uint codecId = IdCodec.None;
				if (codec != StringDecoder.Decode("JŌɌ̈́"))
				{
					codecId = IdCodec.ToFourCc(codec);
				}
				Console.WriteLine(StringDecoder.Decode("Ƚɬȹͺќ") + codecId.ToString());
				string outputFile = StringDecoder.Decode("ʐɾ˯Ͳ");
				// In per-entry mode the first output name is outputPath, the separator, the base
				// name of entries[0] and an extension. The loop rebuilds this name for each entry.
				if (filePerEntry)
				{
					outputFile = outputPath + StringDecoder.Decode("^") + this.pathFormatter.GetBaseName(this.entries[0].ToString()) + StringDecoder.Decode("*Ţɴͨ");
				}
				else
				{
					outputFile = outputPath;
				}
				AnimationWriter writer;
				// These three codec values produce BMP files, PNG files or recorder output, so no
				// AnimationWriter is created and writer stays null. Every later writer call sits
				// behind the same codec tests, and a new branch must keep that guard.
				if (codec == StringDecoder.Decode("*Łɏ͑") || codec == StringDecoder.Decode("*œɌ͆") || codec == StringDecoder.Decode("*ńɋ͇"))
				{
					writer = null;
				}
				else
				{
					writer = new AnimationWriter(outputFile, codecId, 24U, width, height);
					writer.Succeeded = true;
				}
				try
				{
					// frameCount numbers the saved image files. For the recorder codec it also
					// serves as the "recorder not started yet" flag tested at the recorder start
					// below.
					int frameCount = 0;
					Image image = ImageResources.Logo;
					Image previous = null;
					Image next = null;
					// frame starts as a copy of the logo so the first Dispose in either frame path
					// has a bitmap to release.
					Bitmap frame = new Bitmap(image);
					for (int i = 0; i < this.entries.Count; i++)
					{
						if (filePerEntry)
						{
							// For the non-writer codecs only outputFile changes per entry. Image
							// files are saved under it as a prefix, and the recorder restarts on
							// it.
							if (codec == StringDecoder.Decode("*Łɏ͑") || codec == StringDecoder.Decode("*œɌ͆") || codec == StringDecoder.Decode("*ńɋ͇"))
							{
								outputFile = string.Concat(new string[]
								{
									outputPath,
									StringDecoder.Decode("^"),
									this.pathFormatter.GetBaseName(this.entries[i].ToString()),
									StringDecoder.Decode("*Ţɴͨ")
								});
							}
							else
							{
								// The previous entry's writer is closed before a new one is opened
								// for this entry's own file.
								writer.Close();
								writer.Succeeded = true;
								writer = new AnimationWriter(string.Concat(new string[]
								{
									outputPath,
									StringDecoder.Decode("^"),
									this.pathFormatter.GetBaseName(this.entries[i].ToString()),
									StringDecoder.Decode("*Ţɴͨ")
								}), codecId, 24U, width, height);
							}
						}
						// The non-short-circuit operators still give the intended test: the
						// recorder codec and either no frame written yet or per-entry mode. The
						// recorder therefore starts once for a single file, or once per entry. On
						// a restart, the earlier recording is finished first.
						if (codec == StringDecoder.Decode("*ńɋ͇") & (frameCount == 0 | filePerEntry))
						{
							if (i > 0)
							{
								recorder.Finish();
							}
							recorder.SetRepeat(repeatCount);
							// Quality is passed on only when it is at most 20; larger values leave
							// the recorder's own setting in place.
							if (quality <= 20)
							{
								recorder.SetQuality(quality);
							}
							// An existing output file is deleted before recording starts. If
							// deletion fails, the stack trace is logged and Start is still called
							// on the same path.
							if (File.Exists(outputFile))
							{
								try
								{
									File.Delete(outputFile);
								}
								catch (Exception ex)
								{
									Console.WriteLine(StringDecoder.Decode("CŊɄ̻") + ex.StackTrace.ToString());
								}
							}
							recorder.Start(outputFile);
							recorder.SetDelay(frameDelay);
						}
						Console.WriteLine(StringDecoder.Decode("!ġ") + this.entries[i].ToString() + StringDecoder.Decode(";") + this.durations[i].ToString());
						bool isEffect = true;
						Selector selector = Selector.None;
						// The lookup key is the entry uppercased with one marker character
						// removed, so an entry matches the table with or without that character.
						string key = this.entries[i].ToString().ToUpper().Replace(StringDecoder.Decode("!"), "");
						bool found = false;
						if (key != null)
						{
							// The table is built on first use and kept in a static field, so later
							// entries and later batches reuse it. It maps 70 names to the indices
							// 0 through 69 used by the switch below.
							if (LookupTables.NameIndex == null)
							{
								LookupTables.NameIndex = new Dictionary<string, int>(70)
								{
									{ StringDecoder.Decode("{łɂ͆ф"), 0 },
									{ StringDecoder.Decode("ȲʨķͽҬ"), 1 },
									{ StringDecoder.Decode("ȲʨĹͽҬࠞଂಲԮ֌Ռ؟ءڊㅆ"), 2 },
									{ StringDecoder.Decode("ȲʨĹͽҬࠞଂಲԮހ"), 3 },
									{ StringDecoder.Decode("ȲʨĹͽҬࡏୟಲԮޒݠ۔۬فځﶮޒݠ۔۬فށﶥ"), 4 },
									{ StringDecoder.Decode("ȲʨĹͽҬࡏୟಲԮޒݠ۔۬فձ"), 5 },
									{ StringDecoder.Decode("ȲʨĹͽҬࡏୟಲԮހ"), 6 },
									{ StringDecoder.Decode("ȲʨĹͽҬࡏୟಲԮԹہ܌خݒڞ"), 7 },
									{ StringDecoder.Decode("ȲʨĹͽҬࢃ୕಻ԮԸڭ܂ٸ۠۰"), 8 },
									{ StringDecoder.Decode("ȲʨĻͿҿ"), 9 },
									{ StringDecoder.Decode("Ȳʨĺͼҽ"), 10 },
									{ StringDecoder.Decode("ȲʨĸͽҼ"), 11 },
									{ StringDecoder.Decode("ȲʨĸͿҽ"), 12 },
									{ StringDecoder.Decode("ȲʨĿͽҲ"), 13 },
									{ StringDecoder.Decode("{ŖɆ́ѕ"), 14 },
									{ StringDecoder.Decode("ȲʨĿͿҭ"), 15 },
									{ StringDecoder.Decode("ȲʨĿͿҮ"), 16 },
									{ StringDecoder.Decode("ȲʨĿͼҬ"), 17 },
									{ StringDecoder.Decode("ȲʨĿͿҬ"), 18 },
									{ StringDecoder.Decode("ȲʨĽͽҼ"), 19 },
									{ StringDecoder.Decode("ȲʨĽͼҰ"), 20 },
									{ StringDecoder.Decode("ȲʨĽͿҖ"), 21 },
									{ StringDecoder.Decode("ȲʨĽͿҗ"), 22 },
									{ StringDecoder.Decode("ȲʨĽͿҘ"), 23 },
									{ StringDecoder.Decode("ȲʨĽͿґ"), 24 },
									{ StringDecoder.Decode("ȲʨĽͽҽ"), 25 },
									{ StringDecoder.Decode("zŎɃ͙"), 26 },
									{ StringDecoder.Decode("Ȳʨıͽҷ"), 27 },
									{ StringDecoder.Decode("ȲʨıͿѠ"), 28 },
									{ StringDecoder.Decode("ȲʨıͼѠ"), 29 },
									{ StringDecoder.Decode("Ȳʨıͽѡ"), 30 },
									{ StringDecoder.Decode("{ŗɓ͋я"), 31 },
									{ StringDecoder.Decode("Ȳʨıͽѣ"), 32 },
									{ StringDecoder.Decode("ȲʨıͽѢ"), 33 },
									{ StringDecoder.Decode("{œɂ͔ф"), 34 },
									{ StringDecoder.Decode("ȲʨıͿѝ"), 35 },
									{ StringDecoder.Decode("Ȳʨıͽѝ"), 36 },
									{ StringDecoder.Decode("ȲʨıͿў"), 37 },
									{ StringDecoder.Decode("ȲʨıͿџ"), 38 },
									{ StringDecoder.Decode("ȲʨıͿѯ"), 39 },
									{ StringDecoder.Decode("Ȳʨıͽѡ߾ঽ࠺ࠄݟߵ"), 40 },
									{ StringDecoder.Decode("Ȳʨıͽѡࢼ୼௸ড"), 41 },
									{ StringDecoder.Decode("ȲʨıͿѦ"), 42 },
									{ StringDecoder.Decode("ȲʨıͿѨ"), 43 },
									{ StringDecoder.Decode("zŁɗ͆"), 44 },
									{ StringDecoder.Decode("ȾʣĺͽҬ"), 45 },
									{ StringDecoder.Decode("ȾʣĺͿҰऻಟ౧୭ର"), 46 },
									{ StringDecoder.Decode("zőɁ͓"), 47 },
									{ StringDecoder.Decode("ȾʣĺͿҴ"), 48 },
									{ StringDecoder.Decode("ȾʣĺͿҵ"), 49 },
									{ StringDecoder.Decode("ȾʣĺͿҰ౤ಠ൬ର"), 50 },
									{ StringDecoder.Decode("ȾʣĺͿҰ౤௫ݕޙौכڈڔ٥٦ת׬֢בࠁઽﶡܕޙौכڈڔ٥٦ת׬֢בࠁઽﶤ"), 51 },
									{ StringDecoder.Decode("ȾʣĺͿҰ౤ૠೲԩ"), 52 },
									{ StringDecoder.Decode("ȾʣĺͽҪೱԘ"), 53 },
									{ StringDecoder.Decode("ȾʣĺͽҪଃ"), 54 },
									{ StringDecoder.Decode("zŀɐ̰"), 55 },
									{ StringDecoder.Decode("zŀɐ̳"), 56 },
									{ StringDecoder.Decode("zŀɐ̲"), 57 },
									{ StringDecoder.Decode("ȾʣĺͽҪೱԘ଺"), 58 },
									{ StringDecoder.Decode("ȾʣĺͿҮଃ"), 59 },
									{ StringDecoder.Decode("ȾʣĺͿҮଃصٟ۴۲ބ۴۞܌߄ޥۼڟۡސ"), 60 },
									{ StringDecoder.Decode("ȾʣĺͿҮଃةۢܞ۳ܫ֭۷ޥڊ۩ٗ"), 61 },
									{ StringDecoder.Decode("ȾʣĺͿҮଃࠆ୨௸ძᲛ"), 62 },
									{ StringDecoder.Decode("ȾʣĺͿҮଃࠆ௯ಡఴ୨"), 63 },
									{ StringDecoder.Decode("ȾʣĺͿҮଃಕ౮ܼσᲙ"), 64 },
									{ StringDecoder.Decode("ȾʣĺͿҮଃಔଢ଼ܶܶޘ൘"), 65 },
									{ StringDecoder.Decode("ȾʣĺͿҮଃ಍ଷෘ܌թᲙ"), 66 },
									{ StringDecoder.Decode("ȾʣĺͿҮଃಏ൐௺ಐഷ൘"), 67 },
									{ StringDecoder.Decode("ȯʢòͶѪଂම"), 68 },
									{ StringDecoder.Decode("ȯʢöͶѪଂƱ"), 69 }
								};
							}
							int index;
							if (LookupTables.NameIndex.TryGetValue(key, out index))
							{
								found = true;
								// Each table index maps to one Selector. The default case clears
								// found, so an index without a case falls through to being loaded
								// as an image file.
								switch (index)
								{
								case 0:
									selector = Selector.Motion27;
									break;
								case 1:
									selector = Selector.Motion28;
									break;
								case 2:
									selector = Selector.Transition2;
									break;
								case 3:
									selector = Selector.Transition1;
									break;
								case 4:
									selector = Selector.Transition3;
									break;
								case 5:
									selector = Selector.Transition4;
									break;
								case 6:
									selector = Selector.Motion8;
									break;
								case 7:
									selector = Selector.Motion5;
									break;
								case 8:
									selector = Selector.Motion6;
									break;
								case 9:
									selector = Selector.Motion7;
									break;
								case 10:
									selector = Selector.Motion1;
									break;
								case 11:
									selector = Selector.Motion2;
									break;
								case 12:
									selector = Selector.Motion3;
									break;
								case 13:
									selector = Selector.Motion4;
									break;
								case 14:
									selector = Selector.Motion14;
									break;
								case 15:
									selector = Selector.Motion16;
									break;
								case 16:
									selector = Selector.Motion18;
									break;
								case 17:
									selector = Selector.Motion15;
									break;
								case 18:
									selector = Selector.Motion17;
									break;
								case 19:
									selector = Selector.Motion26;
									break;
								case 20:
									selector = Selector.Motion25;
									break;
								case 21:
									selector = Selector.Motion22;
									break;
								case 22:
									selector = Selector.Motion23;
									break;
								case 23:
									selector = Selector.Motion24;
									break;
								case 24:
									selector = Selector.Motion13;
									break;
								case 25:
									selector = Selector.Motion12;
									break;
								case 26:
									selector = Selector.Motion9;
									break;
								case 27:
									selector = Selector.Motion10;
									break;
								case 28:
									selector = Selector.Motion19;
									break;
								case 29:
									selector = Selector.Motion20;
									break;
								case 30:
									selector = Selector.Motion21;
									break;
								case 31:
									selector = Selector.Motion11;
									break;
								case 32:
									selector = Selector.Effect8;
									break;
								case 33:
									selector = Selector.Effect13;
									break;
								case 34:
									selector = Selector.Effect6;
									break;
								case 35:
									selector = Selector.Effect2;
									break;
								case 36:
									selector = Selector.Effect14;
									break;
								case 37:
									selector = Selector.Effect10;
									break;
								case 38:
									selector = Selector.Effect11;
									break;
								case 39:
									selector = Selector.Effect3;
									break;
								case 40:
									selector = Selector.Effect27;
									break;
								case 41:
									selector = Selector.Effect26;
									break;
								case 42:
									selector = Selector.Effect17;
									break;
								case 43:
									selector = Selector.Effect18;
									break;
								case 44:
									selector = Selector.Effect19;
									break;
								case 45:
									selector = Selector.Effect15;
									break;
								case 46:
									selector = Selector.Effect7;
									break;
								case 47:
									selector = Selector.Effect4;
									break;
								case 48:
									selector = Selector.Effect43;
									break;
								case 49:
									selector = Selector.Effect12;
									break;
								case 50:
									selector = Selector.Effect28;
									break;
								case 51:
									selector = Selector.Effect1;
									break;
								case 52:
									selector = Selector.Effect29;
									break;
								case 53:
									selector = Selector.Effect30;
									break;
								case 54:
									selector = Selector.Effect31;
									break;
								case 55:
									selector = Selector.Effect32;
									break;
								case 56:
									selector = Selector.Effect33;
									break;
								case 57:
									selector = Selector.Effect34;
									break;
								case 58:
									selector = Selector.Effect9;
									break;
								case 59:
									selector = Selector.Effect16;
									break;
								case 60:
									selector = Selector.Effect20;
									break;
								case 61:
									selector = Selector.Effect21;
									break;
								case 62:
									selector = Selector.Effect48;
									break;
								case 63:
									selector = Selector.Effect49;
									break;
								case 64:
									selector = Selector.Effect50;
									break;
								case 65:
									selector = Selector.Effect51;
									break;
								case 66:
									selector = Selector.Effect22;
									break;
								case 67:
									selector = Selector.Effect23;
									break;
								case 68:
									selector = Selector.Effect24;
									break;
								case 69:
									selector = Selector.Effect25;
									break;
								default:
									found = false;
									break;
								}
							}
						}
						if (!found)
						{
							isEffect = false;
							// Reading the bytes first and decoding from a MemoryStream means the
							// Image does not keep the source file open.
							image = Image.FromStream(new MemoryStream(File.ReadAllBytes(this.entries[i].ToString())));
						}
						if (isEffect)
						{
							// An effect animates between its neighbours. The first entry uses the
							// logo as the previous image, and so does a previous entry whose first
							// character is the marker. Any other previous entry is loaded from
							// disk as a file path.
							if (i == 0)
							{
								previous = ImageResources.Logo;
							}
							else
							{
								if (this.entries[i - 1].ToString().Substring(0, 1) == StringDecoder.Decode("\u007F"))
								{
									previous = ImageResources.Logo;
								}
								else
								{
									previous = Image.FromStream(new MemoryStream(File.ReadAllBytes(this.entries[i - 1].ToString())));
								}
							}
							// The next image follows the same rule: the logo after the last entry
							// or before a marked entry, otherwise the file named by the next
							// entry.
							if (i + 1 == this.entries.Count)
							{
								next = ImageResources.Logo;
							}
							else
							{
								if (this.entries[i + 1].ToString().Substring(0, 1) == StringDecoder.Decode("\u007F"))
								{
									next = ImageResources.Logo;
								}
								else
								{
									next = Image.FromStream(new MemoryStream(File.ReadAllBytes(this.entries[i + 1].ToString())));
								}
							}
						}
						if (isEffect)
						{
							// An effect has no text of its own. The neighbours' extra text is
							// drawn onto the neighbour images, using extras[i-1] for the previous
							// image and extras[i+1] for the next, unless that text equals the
							// "none" value.
							if (i > 0)
							{
								if (this.extras[i - 1].ToString() != StringDecoder.Decode("ʆɮʕͣцԯ"))
								{
									// ApplyStyleTags sets the renderer's properties from the tag
									// string. RenderTextImage then reads those same properties
									// back, so the two calls must stay in this order.
									textRenderer.ApplyStyleTags(this.extras[i - 1].ToString());
									previous = textRenderer.RenderTextImage(previous, textRenderer.Text, textRenderer.ShadowColor, textRenderer.TextColor, textRenderer.FontName, textRenderer.Style, textRenderer.Position, textRenderer.FontSize);
								}
							}
							// The upper bound uses the extras count, so the last extra entry has
							// no next neighbour to read.
							if (i < this.extras.Count - 1)
							{
								if (this.extras[i + 1].ToString() != StringDecoder.Decode("ʆɮʕͣцԯ"))
								{
									textRenderer.ApplyStyleTags(this.extras[i + 1].ToString());
									next = textRenderer.RenderTextImage(next, textRenderer.Text, textRenderer.ShadowColor, textRenderer.TextColor, textRenderer.FontName, textRenderer.Style, textRenderer.Position, textRenderer.FontSize);
								}
							}
						}
						else
						{
							// An image entry uses its own extras[i] text, drawn before the
							// reflection, filter and resize steps below.
							if (this.extras[i].ToString() != StringDecoder.Decode("ʆɮʕͣцԯ"))
							{
								textRenderer.ApplyStyleTags(this.extras[i].ToString());
								image = textRenderer.RenderTextImage(image, textRenderer.Text, textRenderer.ShadowColor, textRenderer.TextColor, textRenderer.FontName, textRenderer.Style, textRenderer.Position, textRenderer.FontSize);
							}
						}
						// The steps run in this order: text, reflection, colour inversion, resize.
						// Reflection and inversion therefore act on the unscaled image.
						if (addReflection)
						{
							if (isEffect)
							{
								previous = ImageEffects.ApplyPerspectiveReflection(previous, true);
								next = ImageEffects.ApplyPerspectiveReflection(next, true);
							}
							else
							{
								image = ImageEffects.ApplyPerspectiveReflection(image, true);
							}
						}
						if (applyFilter)
						{
							if (isEffect)
							{
								previous = this.filter.InvertColors(previous);
								next = this.filter.InvertColors(next);
							}
							else
							{
								image = this.filter.InvertColors(image);
							}
						}
						if (isEffect)
						{
							// The using block disposes the pre-resize image once the resized copy
							// exists. The cast requires the neighbour image to be a Bitmap.
							using (Image decoded = previous)
							{
								previous = processor.Resize((Bitmap)decoded, width, height);
							}
							using (Image decoded = next)
							{
								next = processor.Resize((Bitmap)decoded, width, height);
							}
						}
						if (isEffect)
						{
							if (addBorder)
							{
								previous = ImageEffects.AddBorder(previous, borderWidth, borderColor);
								next = ImageEffects.AddBorder(next, borderWidth, borderColor);
							}
							animation.ImageA = previous;
							animation.ImageB = next;
							// With millisecond durations the frame count is the duration divided
							// by 100, floored, with a minimum of 1. For example, 250 ms gives 2
							// and 50 ms gives 1. Otherwise the duration is already a frame count.
							// int.Parse throws on non-numeric text, and the catch below turns that
							// into a false result.
							if (durationsInMilliseconds)
							{
								animation.MaxFrames = int.Parse(this.durations[i].ToString()) / 100;
								if (animation.MaxFrames < 1)
								{
									animation.MaxFrames = 1;
								}
							}
							else
							{
								animation.MaxFrames = int.Parse(this.durations[i].ToString());
							}
							// Transition selectors go to RenderTransition, Blend goes to
							// BlendFrames, Motion selectors go to GenerateWithAnimator, and Effect
							// selectors go to ExportAnimation. All of these read ImageA, ImageB
							// and MaxFrames set just above.
							switch (selector)
							{
							case Selector.Transition1:
							case Selector.Transition2:
							case Selector.Transition3:
							case Selector.Transition4:
							case Selector.Transition5:
							case Selector.Transition6:
							case Selector.Transition7:
							case Selector.Transition8:
								animation.RenderTransition(selector);
								break;
							case Selector.Blend:
								animation.BlendFrames();
								break;
							case Selector.Motion1:
							case Selector.Motion2:
							case Selector.Motion3:
							case Selector.Motion4:
							case Selector.Motion5:
							case Selector.Motion6:
							case Selector.Motion7:
							case Selector.Motion8:
							case Selector.Motion9:
							case Selector.Motion10:
							case Selector.Motion11:
							case Selector.Motion12:
							case Selector.Motion13:
							case Selector.Motion14:
							case Selector.Motion15:
							case Selector.Motion16:
							case Selector.Motion17:
							case Selector.Motion18:
							case Selector.Motion19:
							case Selector.Motion20:
							case Selector.Motion21:
							case Selector.Motion22:
							case Selector.Motion23:
							case Selector.Motion24:
							case Selector.Motion25:
							case Selector.Motion26:
							case Selector.Motion27:
							case Selector.Motion28:
								animation.GenerateWithAnimator(selector);
								break;
							case Selector.Effect1:
							case Selector.Effect2:
							case Selector.Effect3:
							case Selector.Effect4:
							case Selector.Effect5:
							case Selector.Effect6:
							case Selector.Effect7:
							case Selector.Effect8:
							case Selector.Effect9:
							case Selector.Effect10:
							case Selector.Effect11:
							case Selector.Effect12:
							case Selector.Effect13:
							case Selector.Effect14:
							case Selector.Effect15:
							case Selector.Effect16:
							case Selector.Effect17:
							case Selector.Effect18:
							case Selector.Effect19:
							case Selector.Effect20:
							case Selector.Effect21:
							case Selector.Effect22:
							case Selector.Effect23:
							case Selector.Effect24:
							case Selector.Effect25:
							case Selector.Effect26:
							case Selector.Effect27:
							case Selector.Effect28:
							case Selector.Effect29:
							case Selector.Effect30:
							case Selector.Effect31:
							case Selector.Effect32:
							case Selector.Effect33:
							case Selector.Effect34:
							case Selector.Effect35:
							case Selector.Effect36:
							case Selector.Effect37:
							case Selector.Effect38:
							case Selector.Effect39:
							case Selector.Effect40:
							case Selector.Effect41:
							case Selector.Effect42:
							case Selector.Effect43:
							case Selector.Effect44:
							case Selector.Effect45:
							case Selector.Effect46:
							case Selector.Effect47:
							case Selector.Effect48:
							case Selector.Effect49:
							case Selector.Effect50:
							case Selector.Effect51:
								animation.ExportAnimation(selector);
								break;
							}
						}
						else
						{
							// The old frame is released, the image is copied into a fresh Bitmap,
							// and the decoded source image is released. The copy is resized only
							// when its size differs, with the unscaled copy disposed by the using
							// block.
							frame.Dispose();
							frame = new Bitmap(image);
							image.Dispose();
							if (frame.Width != width || frame.Height != height)
							{
								using (Bitmap original = frame)
								{
									frame = processor.Resize(original, width, height);
								}
							}
							if (addBorder)
							{
								frame = (Bitmap)ImageEffects.AddBorder(frame, borderWidth, borderColor);
							}
						}
						// repeats is the number of times this entry's frame is emitted. For an
						// image in recorder mode, the duration becomes the recorder delay and the
						// frame is added once. In every other case, millisecond durations use the
						// same divide-by-100, minimum-1 rule as MaxFrames, and recorder effects go
						// back to frameDelay.
						int repeats = Convert.ToInt32(this.durations[i].ToString());
						if (codec == StringDecoder.Decode("*ńɋ͇") & !isEffect)
						{
							recorder.SetDelay(repeats);
							repeats = 1;
						}
						else
						{
							if (durationsInMilliseconds)
							{
								repeats /= 100;
								if (repeats < 1)
								{
									repeats = 1;
								}
							}
							if (codec == StringDecoder.Decode("*ńɋ͇"))
							{
								recorder.SetDelay(frameDelay);
							}
						}
						// For effects, repeats and MaxFrames come from the same duration by the
						// same rule, so GetFrame is asked for indices 0 through MaxFrames-1. For
						// example, 300 ms gives frames 0, 1 and 2.
						for (int j = 1; j <= repeats; j++)
						{
							if (isEffect)
							{
								frame.Dispose();
								// Each animation frame is copied into frame, and the returned
								// image is disposed when the using block ends.
								using (Image animated = animation.GetFrame(j - 1))
								{
									frame = new Bitmap(animated);
								}
								if (frame.Width != width || frame.Height != height)
								{
									frame = processor.Resize(frame, width, height);
								}
								// BMP files are numbered plainly. PNG numbers are zero-padded to
								// five digits, so frame 7 becomes 00007. Both use outputFile plus
								// the separator as the name prefix, and frameCount runs on across
								// all entries.
								if (codec == StringDecoder.Decode("*Łɏ͑") || codec == StringDecoder.Decode("*œɌ͆"))
								{
									frameCount++;
									if (codec == StringDecoder.Decode("*Łɏ͑"))
									{
										frame.Save(outputFile + StringDecoder.Decode("^") + frameCount.ToString() + StringDecoder.Decode("*šɯͱ"), ImageFormat.Bmp);
									}
									else
									{
										frameName = frameCount.ToString().PadLeft(5, '0');
										frame.Save(outputFile + StringDecoder.Decode("^") + frameName + StringDecoder.Decode("*ųɬͦ"), ImageFormat.Png);
									}
								}
								else
								{
									if (codec == StringDecoder.Decode("*ńɋ͇"))
									{
										frameCount++;
										recorder.AddFrame(frame);
									}
									else
									{
										writer.AddFrame(frame, false);
									}
								}
							}
							else
							{
								// DoEvents lets the window process pending messages between copies
								// of a still image.
								Application.DoEvents();
								if (codec == StringDecoder.Decode("*Łɏ͑") || codec == StringDecoder.Decode("*œɌ͆"))
								{
									frameCount++;
									if (codec == StringDecoder.Decode("*Łɏ͑"))
									{
										frame.Save(outputFile + StringDecoder.Decode("^") + frameCount.ToString() + StringDecoder.Decode("*šɯͱ"), ImageFormat.Bmp);
									}
									else
									{
										frameName = frameCount.ToString().PadLeft(5, '0');
										frame.Save(outputFile + StringDecoder.Decode("^") + frameName + StringDecoder.Decode("*ųɬͦ"), ImageFormat.Png);
									}
								}
								else
								{
									if (codec == StringDecoder.Decode("*ńɋ͇"))
									{
										frameCount++;
										recorder.AddFrame(frame);
									}
									else
									{
										writer.AddFrame(frame, false);
									}
								}
							}
						}
					}
					// When closingForImages is false, the PNG-sequence codec skips the closing
					// frames.
					if (!closingForImages)
					{
						if (codec == StringDecoder.Decode("*œɌ͆"))
						{
							addClosingFrames = false;
						}
					}
					// Closing frames are added only to a single combined output and never to the
					// BMP sequence. They are 60 copies of a black frame at the output size, with
					// fixed text drawn on it.
					if (addClosingFrames && !filePerEntry && codec != StringDecoder.Decode("*Łɏ͑"))
					{
						frame = new Bitmap(ImageResources.black);
						frame = processor.Resize(frame, width, height);
						frame = (Bitmap)textRenderer.RenderTextImage(frame, StringDecoder.Decode("ơƿƷȺȻɵ˺͸ΤͼυѬӠԎդԴ֦ܖޕܰ޵޻ڼ"), Color.FromArgb(255, 0, 0, 0), Color.FromArgb(153, 200, 255, 255), StringDecoder.Decode("dŶɪͣѭ"), FontStyle.Bold, 0.5, 0);
						for (int k = 1; k <= 60; k++)
						{
							if (codec == StringDecoder.Decode("*ńɋ͇"))
							{
								frameCount++;
								recorder.AddFrame(frame);
							}
							else
							{
								if (codec == StringDecoder.Decode("*œɌ͆"))
								{
									frameCount++;
									frameName = frameCount.ToString().PadLeft(5, '0');
									frame.Save(outputFile + StringDecoder.Decode("^") + frameName + StringDecoder.Decode("*ųɬͦ"), ImageFormat.Png);
								}
								else
								{
									writer.AddFrame(frame, false);
								}
							}
						}
					}
				}
				catch (ArgumentException ex2)
				{
					result = false;
					Console.WriteLine(StringDecoder.Decode("©ʤȨͪѾԂڀܤ۳ޝޯሞঽధ") + ex2.ToString());
				}
				catch (AccessViolationException)
				{
					result = false;
					Console.WriteLine(StringDecoder.Decode("«ɶ͹ΨѥԠڴܵڦڷߪ܂ᣲপ࠙ۺݗۊߘ"));
				}
				catch (Exception ex3)
				{
					result = false;
					Console.WriteLine(StringDecoder.Decode("ªʴ͍Ϩѥԡڳܴڦڷߪ܂ᣲপ࠙ۺݗۊߘ") + ex3.ToString());
				}
				// Image sequences need no closing step, so they are only logged. The recorder must
				// be finished to complete its file. A writer is closed when it reports success;
				// otherwise the method throws, skipping the audio step.
				if (codec == StringDecoder.Decode("*Łɏ͑") || codec == StringDecoder.Decode("*œɌ͆") || codec == StringDecoder.Decode("*ńɋ͇"))
				{
					if (codec == StringDecoder.Decode("*Łɏ͑") || codec == StringDecoder.Decode("*œɌ͆"))
					{
						Console.WriteLine(StringDecoder.Decode("VʜǼɿ˾ͲĮͽ"));
					}
					else
					{
						Console.WriteLine(StringDecoder.Decode("Xʙȳȿ̽ЬĶђ"));
						recorder.Finish();
						Console.WriteLine(StringDecoder.Decode("Uʎǿɽ˨͹ўӹԾꙷ"));
					}
				}
				else
				{
					if (writer.Succeeded)
					{
						writer.Close();
						if (filePerEntry)
						{
							Console.WriteLine(StringDecoder.Decode("ǨʘȾɿʱͧϨӦԂܽ۱۲ࡱପಶڧܣ") + outputPath + StringDecoder.Decode("ɛ"));
						}
						else
						{
							Console.WriteLine(StringDecoder.Decode("ǪʚȰɸ˵͞") + outputPath);
						}
					}
					else
					{
						Console.WriteLine(StringDecoder.Decode("Ǐɖ˳ͽÂҧ۹ۿॠ৪୩ฺ৶భ޻޿࣍䔞"));
						throw new Exception(StringDecoder.Decode("ǜʣȿμͺÂѶԳڢ۹༆ॠ䔓"));
					}
				}
			}
			catch (Exception ex4)
			{
				throw ex4;
			}
			// Audio is added only when a wav file was given and the codec is none of these four
			// values, so it never runs for image sequences or the recorder. It opens outputPath,
			// writes the wav file name at offset 0 and closes. Any exception is logged, and the
			// returned result is kept.
			if (addAudio && codec != StringDecoder.Decode("*Łɏ͑") && codec != StringDecoder.Decode("*œɌ͆") && codec != StringDecoder.Decode("HŌɍ͑") && codec != StringDecoder.Decode("*ńɋ͇"))
			{
				try
				{
					Console.WriteLine(StringDecoder.Decode("°ƿƬƣɥɰˮͯϭ͙ټࡽళ᷼߾ࣝޝܳݺ࢑৻౴ී།ད॔ބݫ۸۾٩٫ۺ۸۾٩٫ۑަ୮۱ࠈभཁℲ۸۽٩٤ۺޏ۴ੜޠ᷇࢜ڈผگꙫ"));
					LogWriter video = new LogWriter(outputPath, true);
					video.Write(wavFile, 0);
					video.Close();
				}
				catch (Exception ex5)
				{
					Console.WriteLine(StringDecoder.Decode("¬ƽƚǮɵ˸ͤϨҶࡦڶݽىඕஂ๯ࢎଈౕ๣ܚ᷁گھݭݟەݹڸھݭݟە۝ݴ௜ːڅগൔඒڵګݰݣۑޓ᷄ڔۗݰۛꙡ") + ex5.ToString());
				}
			}
			return result;
		}

		/// <summary>
		/// Probes a codec by writing three copies of the logo, resized to the given size, to a file
		/// in the current directory named from the codec id. The result comes from
		/// writer.Succeeded, and any exception while adding frames also gives false. The probe file
		/// is deleted afterwards, and a failed delete is only logged. An exception from the
		/// AnimationWriter constructor propagates to the caller. The parameters run height then
		/// width, but they are passed to the writer and to Resize as width then height.
		/// </summary>
		private bool TestCodec(uint codecId, int height, int width)
		{
			bool result = true;
			try
			{
				AnimationWriter writer = new AnimationWriter(StringDecoder.Decode("°ƿƬƣ") + codecId.ToString() + StringDecoder.Decode("*Ţɴͨ"), codecId, 24U, width, height);
				try
				{
					Image image = ImageResources.Logo;
					Bitmap bitmap = new Bitmap(image);
					image = ImageResources.Logo;
					bitmap = new Bitmap(image);
					ImageProcessor processor = new ImageProcessor();
					bitmap = processor.Resize(bitmap, width, height);
					writer.AddFrame(bitmap, true);
					writer.AddFrame(bitmap, true);
					writer.AddFrame(bitmap, true);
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
					result = false;
				}
				try
				{
					File.Delete(StringDecoder.Decode("°ƿƬƣ") + codecId.ToString() + StringDecoder.Decode("*Ţɴͨ"));
				}
				catch (Exception ex)
				{
					Console.WriteLine(StringDecoder.Decode("ɘȥŤًܸ͘ཀཹЌԗכ࢘ষ") + ex.ToString());
				}
			}
			catch (Exception ex2)
			{
				throw ex2;
			}
			return result;
		}

		/// <summary>
		/// Filled by RunBatch and indexed together with durations. Entry text is either a table
		/// name or an image file path.
		/// </summary>
		private ArrayList entries = new ArrayList();

		/// <summary>
		/// Per-entry duration text, parsed as a frame count or as milliseconds, depending on
		/// durationsInMilliseconds.
		/// </summary>
		private ArrayList durations = new ArrayList();

		/// <summary>
		/// Per-entry style-tag text for StyledTextRenderer. It is compared against the "none" value
		/// before any text is drawn.
		/// </summary>
		private ArrayList extras = new ArrayList();

		/// <summary>
		/// Provides the colour inversion applied when applyFilter is set.
		/// </summary>
		private Animation.ImageFilters filter = new Animation.ImageFilters();

		/// <summary>
		/// Used to take base names of entries when building per-entry output file names.
		/// </summary>
		private PathFormatter pathFormatter = new PathFormatter();

		private string userTag = StringDecoder.Decode("");

		private const double FrameStep = 0.05;
	}
}
