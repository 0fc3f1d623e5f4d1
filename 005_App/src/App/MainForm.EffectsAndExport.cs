/*
 * Turns transition-effect names into effect constants, handles the main form's menu and toolbar
 * clicks, and drives the export, new-session, file-open and archive-save actions.
 * GetTransitionEffect builds a name-to-index table once, caches it in LookupTables.NameIndex, and
 * maps each index to a constant through a switch. RunExportJob is the export path: it checks that
 * the grid has rows, may run a codec scan or custom-codec check and then call itself again, shows
 * ConverterForm, and hands the grid to a MainForm2 converter. The methods share
 * AppSettings.Default, the grid and the session directory fields, and they save settings right
 * after changing them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using App.Configuration;
using ComponentFactory.Krypton.Toolkit;

namespace App
{
	public partial class MainForm : KryptonForm
	{
		/// <summary>
		/// Returns the effect constant for a known name. For a null or unknown name it instead
		/// writes a fallback text into the first cell of the grid's last row and returns the
		/// initial decoded value. Any exception is logged and that initial value is returned.
		/// </summary>
		private string GetTransitionEffect(string command)
		{
			string result = StringCodec.DecodeString("");
			try
			{
				if (command != null)
				{
					// The table is built on first use and kept in LookupTables.NameIndex, so later
					// calls reuse the same instance.
					Dictionary<string, int> dictionary = LookupTables.NameIndex;
					if (dictionary == null)
					{
						// The initializer adds entries with Add, so each decoded name must be
						// distinct or construction throws and the catch logs it. Indexes 0 to 58
						// must match the case labels below.
						Dictionary<string, int> dictionary2 = new Dictionary<string, int>(59)
						{
							{StringCodec.DecodeString("{łɂ͆ф"), 0},
							{StringCodec.DecodeString(""), 1},
							{StringCodec.DecodeString(""), 2},
							{StringCodec.DecodeString(""), 3},
							{StringCodec.DecodeString(""), 4},
							{StringCodec.DecodeString(""), 5},
							{StringCodec.DecodeString(""), 6},
							{StringCodec.DecodeString(""), 7},
							{StringCodec.DecodeString(""), 8},
							{StringCodec.DecodeString(""), 9},
							{StringCodec.DecodeString(""), 10},
							{StringCodec.DecodeString(""), 11},
							{StringCodec.DecodeString(""), 12},
							{StringCodec.DecodeString(""), 13},
							{StringCodec.DecodeString(""), 14},
							{StringCodec.DecodeString(""), 15},
							{StringCodec.DecodeString(""), 16},
							{StringCodec.DecodeString(""), 17},
							{StringCodec.DecodeString(""), 18},
							{StringCodec.DecodeString(""), 19},
							{StringCodec.DecodeString(""), 20},
							{StringCodec.DecodeString(""), 21},
							{StringCodec.DecodeString("zŀɐ̰"), 22},
							{StringCodec.DecodeString("zŀɐ̳"), 23},
							{StringCodec.DecodeString("zŀɐ̲"), 24},
							{StringCodec.DecodeString(""), 25},
							{StringCodec.DecodeString(""), 26},
							{StringCodec.DecodeString(""), 27},
							{StringCodec.DecodeString(""), 28},
							{StringCodec.DecodeString(""), 29},
							{StringCodec.DecodeString("}ŏɃ"), 30},
							{StringCodec.DecodeString(""), 31},
							{StringCodec.DecodeString(""), 32},
							{StringCodec.DecodeString(""), 33},
							{StringCodec.DecodeString(""), 34},
							{StringCodec.DecodeString(""), 35},
							{StringCodec.DecodeString(""), 36},
							{StringCodec.DecodeString("zőɁ͓"), 37},
							{StringCodec.DecodeString("{ŖɆ́ѕ"), 38},
							{StringCodec.DecodeString(""), 39},
							{StringCodec.DecodeString(""), 40},
							{StringCodec.DecodeString(""), 41},
							{StringCodec.DecodeString(""), 42},
							{StringCodec.DecodeString(""), 43},
							{StringCodec.DecodeString(""), 44},
							{StringCodec.DecodeString(""), 45},
							{StringCodec.DecodeString(""), 46},
							{StringCodec.DecodeString(""), 47},
							{StringCodec.DecodeString(""), 48},
							{StringCodec.DecodeString(""), 49},
							{StringCodec.DecodeString(""), 50},
							{StringCodec.DecodeString(""), 51},
							{StringCodec.DecodeString(""), 52},
							{StringCodec.DecodeString(""), 53},
							{StringCodec.DecodeString(""), 54},
							{StringCodec.DecodeString(""), 55},
							{StringCodec.DecodeString(""), 56},
							{StringCodec.DecodeString("{œɂ͔ф"), 57},
							{StringCodec.DecodeString(""), 58}
						};
						dictionary = (LookupTables.NameIndex = dictionary2);
					}
					int num;
					// A name found in the table returns at once from its case, so the fallback
					// below runs only on a miss or a null command.
					if (dictionary.TryGetValue(command, out num))
					{
						switch (num)
						{
						case 0:
							result = constFADE;
							return result;
						case 1:
							result = constPUSHBOTTOMTOTOP;
							return result;
						case 2:
							result = constPUSHTOPTOBOTTOM;
							return result;
						case 3:
							result = constPUSHLEFTTORIGHT;
							return result;
						case 4:
							result = constPUSHRIGHTTOLEFT;
							return result;
						case 5:
							result = constSLIDEDIAGBL;
							return result;
						case 6:
							result = constSLIDEDIAGBR;
							return result;
						case 7:
							result = constSLIDEDIAGTL;
							return result;
						case 8:
							result = constSLIDEDIAGTR;
							return result;
						case 9:
							result = constSLIDEDIAGLR;
							return result;
						case 10:
							result = constSLIDEDIAGRL;
							return result;
						case 11:
							result = constSLIDEDIAGTB;
							return result;
						case 12:
							result = constSLIDEDIAGBT;
							return result;
						case 13:
							result = constBLINDS;
							return result;
						case 14:
							result = constBLOOD;
							return result;
						case 15:
							result = constWOBBLE;
							return result;
						case 16:
							result = constBRIGHTFADE;
							return result;
						case 17:
							result = constBSWIRL2;
							return result;
						case 18:
							result = constHIGHLIGHT;
							return result;
						case 19:
							result = constCBLUR;
							return result;
						case 20:
							result = constCIRCLE;
							return result;
						case 21:
							result = constCLOUD;
							return result;
						case 22:
							result = constCR1;
							return result;
						case 23:
							result = constCR2;
							return result;
						case 24:
							result = constCR3;
							return result;
						case 25:
							result = constFISHEYE;
							return result;
						case 26:
							result = constDISOLVE;
							return result;
						case 27:
							result = constFISHEYE2;
							return result;
						case 28:
							result = constELLIPSE;
							return result;
						case 29:
							result = constTwirlMicro;
							return result;
						case 30:
							result = constMB;
							return result;
						case 31:
							result = constPANORAMA;
							return result;
						case 32:
							result = constPANORAMA_H;
							return result;
						case 33:
							result = constPANORAMA_V;
							return result;
						case 34:
							result = constZOOMFADE;
							return result;
						case 35:
							result = constTWIRL_IN;
							return result;
						case 36:
							result = constPIXEL_OUT;
							return result;
						case 37:
							result = constRCR;
							return result;
						case 38:
							result = constRECT;
							return result;
						case 39:
							result = constSIDEFADE;
							return result;
						case 40:
							result = constTwirlOver;
							return result;
						case 41:
							result = constSHRINK;
							return result;
						case 42:
							result = constPIXEL1;
							return result;
						case 43:
							result = constSMOOTHSWIRL2;
							return result;
						case 44:
							result = constSMOOTHSWIRL3;
							return result;
						case 45:
							result = constSMOOTHSWIRL4;
							return result;
						case 46:
							result = constSPIRAL;
							return result;
						case 47:
							result = constSPLIT;
							return result;
						case 48:
							result = constSPLIT_H;
							return result;
						case 49:
							result = constSPLIT_Q;
							return result;
						case 50:
							result = constSWIRL1;
							return result;
						case 51:
							result = constSWIRL2;
							return result;
						case 52:
							result = constSWIRL3;
							return result;
						case 53:
							result = constSWIRL4;
							return result;
						case 54:
							result = constSWIRLGRID1;
							return result;
						case 55:
							result = constSWIRLGRID2;
							return result;
						case 56:
							result = constWATER;
							return result;
						case 57:
							result = constWAVE;
							return result;
						case 58:
							result = constWIGGLE;
							return result;
						}
					}
				}
				// With no grid rows, Rows.Count - 1 is -1, the indexer throws, and the catch below
				// logs it.
				if (AppSettings.Default.Lang == StringCodec.DecodeString("gů"))
				{
					grid[0, grid.Rows.Count - 1].Value = StringCodec.DecodeString("");
				}
				else
				{
					grid[0, grid.Rows.Count - 1].Value = AppSettings.Default.txt105;
				}
			}
			catch (Exception ex)
			{
				ErrorLogger.Log(StringCodec.DecodeString("") + ex.ToString());
			}
			return result;
		}

		private void OnEmptyHandlerOne(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The refresh button, menu item and tool item all call ShowAddPicturesDialog, so the three
		/// behave the same.
		/// </summary>
		private void OnRefreshClick(object sender, EventArgs e)
		{
			ShowAddPicturesDialog();
		}

		private void OnDisableExportClick(object sender, EventArgs e)
		{
			CutSelectedToClipboard(false);
		}

		private void OnEmptyHandlerTwo(object sender, EventArgs e)
		{
		}

		private void OnEmptyHandlerThree(object sender, EventArgs e)
		{
		}

		private void OnEmptyHandlerFour(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Process.Start with a file and an argument string runs the first with the second as its
		/// command line.
		/// </summary>
		private void OnOpenWebsiteClick(object sender, EventArgs e)
		{
			Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
		}

		private void OnEmptyHandlerFive(object sender, EventArgs e)
		{
		}

		private void OnEmptyHandlerSix(object sender, EventArgs e)
		{
		}

		private void OnEmptyHandlerSeven(object sender, EventArgs e)
		{
		}

		private void OnEmptyHandlerEight(object sender, EventArgs e)
		{
		}

		private void OnEmptyHandlerNine(object sender, EventArgs e)
		{
		}

		private void OnEmptyHandlerTen(object sender, EventArgs e)
		{
		}

		private void OnFormClosingHandler(object sender, CancelEventArgs e)
		{
		}

		private void OnRefreshMenuClick(object sender, EventArgs e)
		{
			ShowAddPicturesDialog();
		}

		private void OnRefreshToolClick(object sender, EventArgs e)
		{
			ShowAddPicturesDialog();
		}

		/// <summary>
		/// If the first launch throws, the second pair is tried. The fallback is not guarded, so a
		/// failure there leaves this handler.
		/// </summary>
		private void OnOpenLinkOneClick(object sender, EventArgs e)
		{
			try
			{
				Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
			}
			catch (Exception)
			{
				Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
			}
		}

		private void OnOpenLinkTwoClick(object sender, EventArgs e)
		{
			try
			{
				Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
			}
			catch (Exception)
			{
				Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
			}
		}

		private void OnOpenLinkThreeClick(object sender, EventArgs e)
		{
			try
			{
				Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
			}
			catch (Exception)
			{
				Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
			}
		}

		/// <summary>
		/// Despite the handler's name, this click opens the help form.
		/// </summary>
		private void OnRebuildClick(object sender, EventArgs e)
		{
			ShowHelpForm();
		}

		private void OnOpenOptionsClick(object sender, EventArgs e)
		{
			OptionsForm optionsForm = new OptionsForm();
			optionsForm.ShowDialog();
		}

		/// <summary>
		/// DeutscheVersion picks which pair of launch targets is used. Each branch has its own
		/// unguarded fallback if its first launch throws.
		/// </summary>
		private void OnOpenHelpClick(object sender, EventArgs e)
		{
			if (AppSettings.Default.DeutscheVersion)
			{
				try
				{
					Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
				}
				catch (Exception)
				{
					Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
				}
			}
			else
			{
				try
				{
					Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
				}
				catch (Exception)
				{
					Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
				}
			}
		}

		private void OnEmptyHandlerEleven(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The scan form is shown without blocking, ScanCodecs runs on the UI thread, and the form
		/// is closed when the scan returns.
		/// </summary>
		private void RunCodecScan()
		{
			try
			{
				ElevationForm codecScanForm = new ElevationForm();
				codecScanForm.Show();
				codecScanForm.ScanCodecs();
				codecScanForm.Close();
			}
			catch (Exception ex)
			{
				ErrorLogger.Log(StringCodec.DecodeString("") + ex.ToString());
			}
		}

		/// <summary>
		/// Starts at true, so a check that throws counts as a pass and only the log records the
		/// failure.
		/// </summary>
		private bool CheckCustomCodec()
		{
			bool result = true;
			try
			{
				result = new ElevationForm().CheckCodec(AppSettings.Default.custom_str);
			}
			catch (Exception ex)
			{
				ErrorLogger.Log(StringCodec.DecodeString("") + ex.ToString());
			}
			return result;
		}

		/// <summary>
		/// Export entry point. Every re-run after a scan or custom-codec check first clears its
		/// flag and saves it, which stops the recursion on the next call. With an empty grid it
		/// only shows a message.
		/// </summary>
		private void RunExportJob()
		{
			try
			{
				new FileScanner();
				if (grid.Rows.Count > 0)
				{
					if (AppSettings.Default.Scan)
					{
						// Scan is cleared and saved before RunCodecScan and the recursive call, so
						// the re-run reaches the converter dialog instead of scanning forever.
						AppSettings.Default.Scan = false;
						AppSettings.Default.Save();
						RunCodecScan();
						RunExportJob();
					}
					else
					{
						bool startRequested = false;
						// The dialog is filled with the codec list and the saved output path and
						// compression index before it opens modally.
						ConverterForm converterForm = new ConverterForm();
						converterForm.LoadCodecList();
						converterForm.SetOutputPath(AppSettings.Default.defOutPath);
						converterForm.SetCompressionIndex(AppSettings.Default.defCompression);
						converterForm.ShowDialog();
						new AboutForm();
						ImageResizer imageResizer = new ImageResizer();
						imageResizer.SetBorderEnabled(AppSettings.Default.with_border);
						imageResizer.SetResizeMode(AppSettings.Default.Num9);
						// Scan is read again after the dialog closes, so a value set while it was
						// open leads to a scan and a new export run.
						if (AppSettings.Default.Scan)
						{
							AppSettings.Default.Scan = false;
							AppSettings.Default.Save();
							RunCodecScan();
							RunExportJob();
						}
						else if (AppSettings.Default.custom)
						{
							// The custom-codec check result picks which message is shown: decoded
							// texts for the matching language code, settings texts otherwise.
							// Custom is then cleared and the export restarts, so the converter
							// dialog appears again.
							if (AppSettings.Default.Lang == StringCodec.DecodeString("gů"))
							{
								if (CheckCustomCodec())
								{
									MessageBox.Show(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
								}
								else
								{
									MessageBox.Show(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
								}
							}
							else if (CheckCustomCodec())
							{
								MessageBox.Show(AppSettings.Default.txt106, AppSettings.Default.txt107);
							}
							else
							{
								MessageBox.Show(AppSettings.Default.txt108, AppSettings.Default.txt109);
							}
							AppSettings.Default.custom = false;
							AppSettings.Default.Save();
							RunExportJob();
						}
						else
						{
							// Conversion goes ahead only when the dialog reports that start was
							// requested. Closing it any other way ends the job without work.
							startRequested = converterForm.IsStartRequested();
							if (startRequested)
							{
								Cursor = Cursors.WaitCursor;
								try
								{
									MainForm2 converter = new MainForm2();
									// The text before the last bracket of the output path, plus a
									// separator, is tested as a folder. The non-short-circuit &
									// evaluates both sides.
									string destinationFile = TextOP.GetTextBeforeLastBracket(AppSettings.Default.defOutPath) + StringCodec.DecodeString("]");
									// The saved output path gets the Personal folder prepended
									// only when that folder is missing and its text is shorter
									// than 3 characters, e.g. a 2-character prefix. The change is
									// saved at once.
									if (!Directory.Exists(destinationFile) & destinationFile.Length < 3)
									{
										AppSettings.Default.defOutPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + StringCodec.DecodeString("]") + AppSettings.Default.defOutPath;
										AppSettings.Default.Save();
									}
									// The path tested above is discarded here, and the possibly
									// updated saved output path is used instead.
									destinationFile = AppSettings.Default.defOutPath;
									// OutputKind picks the format code. A kind not listed,
									// including a custom one, takes AppSettings.Default.custom_str
									// as given.
									switch (converterForm.OutputKind)
									{
									case ConverterForm.OutputFormat.Gif:
										converter.checkthis = StringCodec.DecodeString("*ńɋ͇");
										break;
									case ConverterForm.OutputFormat.Ogv:
										converter.checkthis = StringCodec.DecodeString("*ŌɅ͗");
										break;
									case ConverterForm.OutputFormat.Png2:
										converter.checkthis = StringCodec.DecodeString("*œɌ͆");
										break;
									case ConverterForm.OutputFormat.Bmp:
										converter.checkthis = StringCodec.DecodeString("*Łɏ͑");
										break;
									default:
										converter.checkthis = AppSettings.Default.custom_str;
										break;
									}
									// ElevateIfNeeded runs after checkthis is set and before UAC
									// is read below.
									converter.ElevateIfNeeded();
									// The comparison uses the upper-cased checkthis, so a custom
									// string matching one of these three codes in any case also
									// has its extension replaced. Ogv and other custom values keep
									// the path unchanged.
									if (converter.checkthis.ToUpper() == StringCodec.DecodeString("*œɌ͆"))
									{
										destinationFile = TextOP.ReplaceExtension(destinationFile, StringCodec.DecodeString("*œɌ͆"), true);
									}
									if (converter.checkthis.ToUpper() == StringCodec.DecodeString("*Łɏ͑"))
									{
										destinationFile = TextOP.ReplaceExtension(destinationFile, StringCodec.DecodeString("*Łɏ͑"), true);
									}
									if (converter.checkthis.ToUpper() == StringCodec.DecodeString("*ńɋ͇"))
									{
										destinationFile = TextOP.ReplaceExtension(destinationFile, StringCodec.DecodeString("*ńɋ͇"), true);
									}
									// The converter gets the isPro flag and the grid itself as its
									// data.
									converter.full = isPro;
									converter.data = grid;
									// StartConversion is called here only when UAC is false after
									// ElevateIfNeeded.
									if (!converter.UAC)
									{
										converter.StartConversion();
									}
								}
								catch (Exception)
								{
									Cursor = Cursors.Arrow;
									if (AppSettings.Default.Lang == StringCodec.DecodeString("gů"))
									{
										MessageBox.Show(StringCodec.DecodeString(""), StringCodec.DecodeString("CŷɶͬѰԠ"));
									}
									else
									{
										MessageBox.Show(AppSettings.Default.txt112, AppSettings.Default.txt111);
									}
								}
								Cursor = Cursors.Arrow;
							}
						}
					}
				}
				else if (AppSettings.Default.Lang == StringCodec.DecodeString("gů"))
				{
					MessageBox.Show(StringCodec.DecodeString(""));
				}
				else
				{
					MessageBox.Show(AppSettings.Default.txt113);
				}
			}
			catch (Exception ex2)
			{
				ErrorLogger.Log(StringCodec.DecodeString("") + ex2.ToString());
			}
		}

		private void OnExportClick(object sender, EventArgs e)
		{
			RunExportJob();
		}

		/// <summary>
		/// Asks for confirmation first. The decoded texts are used for the matching language code
		/// and settings texts otherwise.
		/// </summary>
		private void OnNewSessionClick(object sender, EventArgs e)
		{
			try
			{
				string question = StringCodec.DecodeString("");
				string caption = StringCodec.DecodeString("");
				if (AppSettings.Default.Lang != StringCodec.DecodeString("gů"))
				{
					question = AppSettings.Default.txt114;
					caption = AppSettings.Default.txt104;
				}
				DialogResult dialogResult = MessageBox.Show(question, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dialogResult == DialogResult.Yes)
				{
					// A new GUID gives each session its own folder under sessiongGUIDdir, so files
					// from earlier sessions never land in the new one. The existence check only
					// guards against a folder already being there.
					myNewGUIDdir = Guid.NewGuid().ToString() + StringCodec.DecodeString("+Űɦͯѱ");
					myNewGUIDdir = Path.Combine(sessiongGUIDdir, myNewGUIDdir);
					if (!Directory.Exists(myNewGUIDdir))
					{
						Directory.CreateDirectory(myNewGUIDdir);
					}
					// The reset clears the extra button's image, the title and every grid row. It
					// disables Save and turns off DoAudio, then saves the settings.
					btnExtra.Image = null;
					base.Text = StringCodec.DecodeString("");
					grid.Rows.Clear();
					menuSave.Enabled = false;
					AppSettings.Default.DoAudio = false;
					AppSettings.Default.Save();
				}
			}
			catch (Exception ex)
			{
				ErrorLogger.Log(StringCodec.DecodeString("") + ex.ToString());
			}
		}

		private void OnBrowseCsvClick(object sender, EventArgs e)
		{
			try
			{
				dialogOpen.AddExtension = true;
				// The Personal folder is the default start folder. A saved CSV path replaces it
				// only when that folder exists and differs from the decoded default text.
				if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal)))
				{
					dialogOpen.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				}
				if (Directory.Exists(AppSettings.Default.defCSVPath) && AppSettings.Default.defCSVPath != StringCodec.DecodeString(""))
				{
					dialogOpen.InitialDirectory = AppSettings.Default.defCSVPath;
				}
				dialogOpen.Filter = TextOP.GetOpenFilter();
				// FilterIndex is 1-based, so 3 selects the third entry of the filter string from
				// TextOP.GetOpenFilter.
				dialogOpen.FilterIndex = 3;
				if (AppSettings.Default.Lang == StringCodec.DecodeString("gů"))
				{
					dialogOpen.Title = StringCodec.DecodeString("");
				}
				else
				{
					dialogOpen.Title = AppSettings.Default.txt115;
				}
				dialogOpen.ValidateNames = true;
				// The dialog result is not read in this method.
				dialogOpen.ShowDialog();
			}
			catch (Exception ex)
			{
				ErrorLogger.Log(StringCodec.DecodeString("") + ex.ToString());
			}
		}

		private void OnSaveArchiveClick(object sender, EventArgs e)
		{
			try
			{
				// The target file is deleted first, and any deletion error is swallowed so the
				// archive is still built.
				try
				{
					File.Delete(filename);
				}
				catch (Exception)
				{
				}
				UpdateProgressForm archiveForm = new UpdateProgressForm();
				ArchiveBuilder archiveBuilder = new ArchiveBuilder();
				// Build gets the target name, the grid and the session, main and current-session
				// folders. The path it returns is passed to the progress form as tempZIP alongside
				// the destination.
				archiveForm.tempZIP = archiveBuilder.Build(filename, grid, sessiongGUIDdir, mainPath, myNewGUIDdir);
				archiveForm.destFile = filename;
				// The timer starts before the modal ShowDialog, so it is already running while the
				// progress form is shown.
				archiveForm.StartTimer();
				archiveForm.ShowDialog();
			}
			catch (Exception ex2)
			{
				ErrorLogger.Log(StringCodec.DecodeString("") + ex2.ToString());
			}
		}
	}
}
