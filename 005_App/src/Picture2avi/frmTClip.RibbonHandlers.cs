/*
 * Event handlers for the main form's ribbon, menus, context menus, tray icon and window messages.
 * Most of them go through a few shared helpers. Capture dialogs and the webcam form return a saved
 * image path in the webc setting, which the caller adds with addOneFile and then clears. addEffect
 * inserts a transition row above the grid selection, and langchange swaps the visible language
 * buttons and reapplies the texts. Screen captures hide the form, set fullwaitMode and enable
 * timFullWait, so the tick runs the chosen capture only after the form has left the screen.
 * ribbtnOK_Click turns the ribbon text box into a CreateVideo.exe command line.
 */
using p2aStarter;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing.Imaging;
using ComponentFactory.Krypton.Toolkit;

namespace Picture2avi
{
	public partial class frmTClip : KryptonForm
	{
		#region "manual click handlers region"
		
		/// <summary>
		/// Runs the webcam dialog modally and adds whatever image it saved. The dialog reports the
		/// saved path through the webc setting, which is empty when nothing was saved. Clearing and
		/// saving webc afterwards stops a later dialog from re-adding the same file.
		/// </summary>
		private void addWebcamMenuItem_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			frmWebcam objWebcamFrm = new frmWebcam();
			objWebcamFrm.ShowDialog();
			string savedFile = Properties.Settings.Default.webc;
			if ((savedFile != "")) {
				addOneFile(savedFile);
			}
			Properties.Settings.Default.webc = "";
			Properties.Settings.Default.Save();
			Cursor = Cursors.Arrow;
		}
		
		private void addFolderMenuItem_Click(object sender, EventArgs e)
		{
			diaFolder.ShowNewFolderButton = false;
			if ((Properties.Settings.Default.Lang == "en")) {
				diaFolder.Description = "Please select a folder containing the images you want to add. All the known image files in that folder will be added. (Subdirectories not included)";
			} else {
				diaFolder.Description = Properties.Settings.Default.txt117;
			}
			// Cancelling the dialog or choosing no folder skips all work, including the cursor
			// changes.
			if ((diaFolder.ShowDialog() == DialogResult.OK) && (!(diaFolder.SelectedPath == ""))) {
				try {
					Cursor = Cursors.WaitCursor;
					ArrayList pictureFiles = new ArrayList();
					// Only the top level of the folder is scanned, and files are passed on in the
					// order GetFiles returns them.
					foreach (string fileName in Directory.GetFiles(diaFolder.SelectedPath)) {
						// The text after the last dot is uppercased, so "a.Jpg" gives "JPG". A
						// name with no dot gives LastIndexOf -1, so the whole uppercased path is
						// compared and falls through the switch.
						string extension = fileName.Substring(fileName.LastIndexOf(".") + 1).ToUpper();
						switch (extension) {
							case "BMP":
							case "JPG":
							case "JPEG":
							case "TIF":
							case "TIFF":
							case "EXIF":
							case "GIF":
							case "PNG":
							case "WMF":
							case "ICO":
								pictureFiles.Add(fileName);
								break;
						}
					}
					// These are the same single-empty-string frames array and -1 argument that
					// addOneFile passes to addFiles.
					string[] frames = new string[1];
					frames[0] = "";
					string[] files = (string[])pictureFiles.ToArray(typeof(string));
					addFiles(files, frames, -1);
					//draw the font symbol in the ribbon
					if ((!(chkExtra.Checked))) {
						btnExtra.Image = null;
					}
				} catch (Exception ex) {
					// Any failure while scanning or adding is shown with its full exception text.
					// The catch does not rethrow, so the arrow cursor below is still restored.
					MessageBox.Show("ERROR: Exception " + ex.ToString());
				}
				Cursor = Cursors.Arrow;
			}
		}
		
		private void diaFolder_HelpRequest(object sender, EventArgs e)
		{
		}
		
		private void btnLicense_Click(object sender, EventArgs e)
		{
			frmAGREEClass ag = new frmAGREEClass();
			ag.ShowDialog();
		}
		
		private void chkExtra_CheckedChanged_1(object sender, EventArgs e)
		{
			PreviewPicture();
		}
		
		private void btnOptions_Click_1(object sender, EventArgs e)
		{
			frmOptions options = new frmOptions();
			options.ShowDialog();
		}
		
		private void grid_CellContentClick_1(object sender, DataGridViewCellEventArgs e)
		{
		}
		
		/// <summary>
		/// Each effect button passes addEffect a pair: the short command code stored in column 1
		/// and the display text stored in column 0.
		/// </summary>
		private void btnPushLeftRight_Click(object sender, EventArgs e)
		{
			addEffect(commandPUSHLEFTTORIGHT, constPUSHLEFTTORIGHT);
		}
		
		/// <summary>
		/// The ribbon's main Push button inserts the same left-to-right push as btnPushLeftRight.
		/// </summary>
		private void ribbtnPush_Click(object sender, EventArgs e)
		{
			addEffect(commandPUSHLEFTTORIGHT, constPUSHLEFTTORIGHT);
		}
		
		private void btnPushRightLeft_Click(object sender, EventArgs e)
		{
			addEffect(commandPUSHRIGHTTOLEFT, constPUSHRIGHTTOLEFT);
		}
		
		private void btnPushTopBottom_Click(object sender, EventArgs e)
		{
			addEffect(commandPUSHTOPTOBOTTOM, constPUSHTOPTOBOTTOM);
		}
		
		private void btnPushBottomTop_Click(object sender, EventArgs e)
		{
			addEffect(commandPUSHBOTTOMTOTOP, constPUSHBOTTOMTOTOP);
		}
		
		private void btnSlideTL_Click(object sender, EventArgs e)
		{
			addEffect(commandSLIDEDIAGTL, constSLIDEDIAGTL);
		}
		
		private void btnSlideBL_Click(object sender, EventArgs e)
		{
			addEffect(commandSLIDEDIAGBL, constSLIDEDIAGBL);
		}
		
		private void btnSlideTR_Click(object sender, EventArgs e)
		{
			addEffect(commandSLIDEDIAGTR, constSLIDEDIAGTR);
		}
		
		/// <summary>
		/// The ribbon's main Slide button inserts the same top-right diagonal slide as btnSlideTR.
		/// </summary>
		private void ribbtnSlide_Click(object sender, EventArgs e)
		{
			addEffect(commandSLIDEDIAGTR, constSLIDEDIAGTR);
		}
		
		private void btnSlideBR_Click(object sender, EventArgs e)
		{
			addEffect(commandSLIDEDIAGBR, constSLIDEDIAGBR);
		}
		
		/// <summary>
		/// Inserts a new row directly above the selected row, filled with fulltext, shortCode and
		/// "40" in columns 0 to 2. If nothing is selected, the last row is used. For example, with
		/// row 3 selected, Insert(3) pushes the selected row to index 4, so SelectedRows[0].Index -
		/// 1 is 3, the new row. An empty grid gets nothing.
		/// </summary>
		private void addEffect(string shortCode, string fulltext)
		{
			if ((grid.Rows.Count > 0)) {
				// Rows are selected as rows: Mono's cell Selected leaves the row unselected.
				if ((grid.SelectedRows.Count == 0)) {
					grid.Rows[grid.Rows.Count - 1].Selected = true;
				}
				if (((grid.SelectedRows[0].Index > -1) & (grid.SelectedRows[0].Index < grid.Rows.Count))) {
					grid.Rows.Insert(grid.SelectedRows[0].Index);
					grid[0, grid.SelectedRows[0].Index - 1].Value = fulltext;
					grid[1, grid.SelectedRows[0].Index - 1].Value = shortCode;
					grid[2, grid.SelectedRows[0].Index - 1].Value = "40";
					// The new row is selected while the old row is still selected, and the block
					// below then clears the selection of whichever row SelectedRows[0] reports.
					grid.Rows[grid.SelectedRows[0].Index - 1].Selected = true;
				}
				if (((grid.SelectedRows[0].Index >= -1) & (grid.SelectedRows[0].Index < (grid.Rows.Count + 1)))) {
					grid.Rows[grid.SelectedRows[0].Index].Selected = false;
				}
			}
		}
		
		private void cmsPush_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}
		
		/// <summary>
		/// Saves the language before calling langchange, which also stores the lowercased code and
		/// saves again.
		/// </summary>
		private void btnEnglish_Click_1(object sender, EventArgs e)
		{
			Properties.Settings.Default.Lang = "en";
			Properties.Settings.Default.Save();
			langchange("en");
		}
		
		private void btnFrench_Click_1(object sender, EventArgs e)
		{
			Properties.Settings.Default.Lang = "fr";
			Properties.Settings.Default.Save();
			langchange("fr");
		}
		
		private void btnDeutsch_Click_1(object sender, EventArgs e)
		{
			Properties.Settings.Default.Lang = "de";
			Properties.Settings.Default.Save();
			langchange("de");
		}
		
		/// <summary>
		/// Copies AVIgenerate.exe and its license from the current working directory into the
		/// chosen folder, then runs it there. The dialog result is not checked; the
		/// Directory.Exists test alone decides whether anything happens. Existing copies in the
		/// target are overwritten.
		/// </summary>
		private void ribbtnEXE_Click(object sender, EventArgs e)
		{
			diaAVIgen.SelectedPath = Environment.SpecialFolder.MyComputer.ToString();
			diaAVIgen.ShowDialog();
			
			string _strAVIDirectory = diaAVIgen.SelectedPath;
			if ((Directory.Exists(_strAVIDirectory) == true)) {
				File.Copy("AVIgenerate.exe", _strAVIDirectory + "\\AVIgenerate.exe", true);
				File.Copy("ag-license.txt", _strAVIDirectory + "\\ag-license.txt", true);
				ProcessStartInfo AVIcreatorP = new ProcessStartInfo();
				AVIcreatorP.FileName = "cmd.exe";
				AVIcreatorP.WorkingDirectory = _strAVIDirectory;
				// "/k" keeps the console window open after AVIgenerate.exe exits, so its output
				// stays readable.
				AVIcreatorP.Arguments = " /k AVIgenerate.exe";
				Process MyProcess = Process.Start(AVIcreatorP);
				// Process.Close only releases this object's handle; it does not end the started
				// program.
				if ((MyProcess.Responding == false)) {
					MyProcess.Close();
				}
			}
		}
		
		private void ribbtnAVIgenlicense_Click(object sender, EventArgs e)
		{
			// The path is wrapped in quotes so a startup folder containing spaces reaches notepad
			// as one argument.
			Process.Start("notepad.exe", "\"" + Application.StartupPath + "\\ag-license.txt\"");
		}
		
		private void ribbtnAVIgenFAQ_Click(object sender, EventArgs e)
		{
			Process.Start("notepad.exe", "\"" + Application.StartupPath + "\\faq.txt\"");
		}
		
		/// <summary>
		/// Starts CreateVideo.exe from the program's own folder. The ribbon text box holds the list
		/// file and the options separated by ";". Spaces are first turned into commas, so each part
		/// survives as one command-line token. For example, "my list.csv";m.avi /W:320 splits into
		/// "my,list.csv" and m.avi,/W:320. The first part, with quotes removed and commas turned
		/// back into spaces, is the list file to copy.
		/// </summary>
		private void ribbtnOK_Click(object sender, EventArgs e)
		{
			try {
				ProcessStartInfo ProcessStarter_Info = new ProcessStartInfo();
				ProcessStarter_Info.UseShellExecute = true;
				ProcessStarter_Info.RedirectStandardOutput = false;
				//False bedeutet, es wird in der Konsole geschrieben.
				ProcessStarter_Info.CreateNoWindow = false;
				ProcessStarter_Info.WorkingDirectory = Environment.CurrentDirectory;
				string _FileName = Application.ExecutablePath;
				string _parentDirectory = Path.GetDirectoryName(_FileName);
				//the second make-program should be in the same directory as the first:
				ProcessStarter_Info.FileName = Path.Combine(_parentDirectory, "CreateVideo.exe");
				
				string commandText = ribTextBox.Text.Replace(" ", ",");
				string[] args = commandText.Split(";".ToCharArray());
				
				// "unknown.csv" as the list name means the file list was never saved, so only a
				// prompt is shown.
				if ((args[0].Replace("\"", "").ToLower() == "unknown.csv")) {
					if ((Properties.Settings.Default.Lang == "de")) {
						MessageBox.Show(Properties.Settings.Default.txt206);
					} else {
						MessageBox.Show("Please save the filelist first!\n(Click on the big '2' button)");
					}
				} else if ((args.Length > 1)) {
					//the second make-program is allowed to overwrite the temporary.csv file:
					File.Copy(args[0].Replace("\"", "").Replace(",", " "), _parentDirectory + "\\out.tmp", true);
					
					
					// The line count of the copied list is passed to CreateVideo.exe as its second
					// argument.
					int documentRows = 0;
					System.IO.StreamReader reader = new StreamReader(_parentDirectory + "\\out.tmp");
					while ((reader.EndOfStream == false)) {
						reader.ReadLine();
						documentRows++;
					}
					reader.Close();
					
					// Arguments begin with the showInfo setting, the line count, the language code
					// and the out.tmp path, with spaces in that path again encoded as commas.
					// UseShellExecute is true, so the Verb chosen below takes effect.
					ProcessStarter_Info.Arguments = Properties.Settings.Default.showInfo + " " + documentRows.ToString() + " " + Properties.Settings.Default.Lang + " " + Path.Combine(_parentDirectory, "out.tmp").Replace(" ", ",") + " ";
					if ((Environment.OSVersion.Version.Major >= 6)) {
						//NOTE: On Vista , the attribute must be set to
						//admin priviledges, otherwise a access to file error will result.
						ProcessStarter_Info.Verb = Properties.Settings.Default.execParam;
					} else {
						// NOT Vista
						ProcessStarter_Info.Verb = "OPEN";
					}
					
					//CreateVideo.exe /REG:0 /SKIP:0 /FASTSAVE:1 tmp123.csv m.avi /F:RGB /AVISHRINKRECT /W:320 /H:240 /D:10 /REG
					for (int k = 1; (k <= (args.Length - 1)); k++) {
						ProcessStarter_Info.Arguments = ProcessStarter_Info.Arguments + " " + args[k];
					}
					
					// The pro flag adds the /REG switch after the user's own options.
					if (pro) ProcessStarter_Info.Arguments += " /REG";
					
					Process MyProcess = Process.Start(ProcessStarter_Info);
					if ((MyProcess.Responding == false)) {
						MyProcess.Close();
					}
				}
			} catch (Exception ex) {
				// Failures in copying, counting or starting are all reported here, with the
				// exception text.
				MessageBox.Show("An Error calling Process! " + ex.ToString());
			}
		}
		
		private void diaAVIgen_HelpRequest(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// Acts only while the label is empty. If starting Firefox throws, for example because it
		/// cannot be found, the same address is opened in Internet Explorer instead.
		/// </summary>
		private void lblAdvert_Click(object sender, EventArgs e)
		{
			if (lblAdvert.Text == "") {
				try {
					Process.Start("Firefox.exe", advert_url);
				} catch (Exception) {
					Process.Start("IExplore.exe", advert_url);
				}
			}
		}
		
		private void kryptonRibbonGroupButton4_Click(object sender, EventArgs e)
		{
		}
		
		private void kryptonRibbonGroupButton3_Click(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// Writes go.bat into the chosen folder, overwriting any existing one. The script copies
		/// make2avi.exe as make1.exe from this program's startup folder into the folder it is run
		/// from. It lists the matching images into dummy.csv, runs make1 with the SET values near
		/// the top, then deletes both temporary files. As with the AVIgenerate button, only
		/// Directory.Exists decides whether the file is written.
		/// </summary>
		private void ribBtnCreateBatch_Click(object sender, EventArgs e)
		{
			diaBatch.SelectedPath = Environment.SpecialFolder.MyComputer.ToString();
			if ((Properties.Settings.Default.Lang == "en")) {
				diaBatch.Description = "Select a place for the .batch file to be created:";
			} else {
				diaBatch.Description = Properties.Settings.Default.txt213;
			}
			diaBatch.ShowDialog();
			string _avifolder = diaBatch.SelectedPath;
			if ((Directory.Exists(_avifolder) == true)) {
				// The startup path is embedded when the script is generated, so the script stops
				// working if the program is moved.
				string allCommands = "@echo off\r\n" + 
					"\r\n" + 
					"rem       go.bat (C) 2009 Jane Doe\r\n" + 
					"\r\n" + 
					"rem       Just copy this .bat into a directory containing images, to make \r\n" + 
					"rem       an avi-file out of every image in the directory.\r\n" + 
					"\r\n" + 
					"SET input_files=*.jpg\r\n" + 
					"\r\n" + 
					"SET avi_filename=test1.avi\r\n" + 
					"\r\n" + 
					"SET framecount=13\r\n" + 
					"\r\n" + 
					"SET width=320\r\n" + 
					"SET height=280\r\n" + 
					"\r\n" + 
					"rem       Set the FOURCC of your .avi codec: (for example: DIVX, IYUV, XVID, ...)\r\n" + 
					"\r\n" + 
					"SET fourCC=IYUV\r\n" + 
					"\r\n" + 
					"rem       Following additional parameters are possible:\r\n" + 
					"rem \r\n" + 
					"rem       /O   Output in feedback file.\r\n" + 
					"rem       /S   Generate a single AVI for every image in the list.\r\n" + 
					"rem       /I   Invert colors.\r\n" + 
					"rem       /A   Preserve aspect ratio of image\r\n" + 
					"rem       /M   Mirror effect\r\n" + 
					"rem       /B   Draw border\r\n" + 
					"rem\r\n" + 
					"rem       /WAV:filename.wav Set an audio file. \r\n" + 
					"\r\n" + 
					"SET other_parameters=/A\r\n" + 
					"\r\n" + 
					"\r\n" + 
					"\r\n" + 
					"\r\n" + 
					"\r\n" + 
					"@rem ---------------------------------------------------------\r\n" + 
					"@del dummy.csv\r\n" + 
					"@del make1.exe\r\n" + 
					"SET OLD_PATH=%CD%\r\n" + 
					"SET prg_path=" + Application.StartupPath + "\r\n" + 
					"cd /D \"%prg_path%\"\r\n" + 
					"copy make2avi.exe make1.exe /Y >nul\r\n" + 
					"xcopy \"%prg_path%\\make1.exe\" \"%OLD_PATH%\" /Y /R /Q >nul\r\n" + 
					"cd /D \"%OLD_PATH%\" \r\n" + 
					"dir %input_files% /X /B>dummy.csv\r\n" + 
					"echo on\r\n" + 
					"make1 dummy.csv %avi_filename% /F:%fourCC% /W:%width% /H:%height% /D:%framecount% %other_parameters% /REG\r\n" + 
					"@del dummy.csv\r\n" + 
					"@del make1.exe\r\n" + 
					"@rem ---------------------------------------------------------\r\n" + 
					"pause";
				File.WriteAllText(_avifolder + "\\go.bat", allCommands);
				
				MessageBox.Show("go.bat created in " + _avifolder);
			}
		}
		
		/// <summary>
		/// Adds a single file through addFiles, then clears every row selection, selects the last
		/// row and refreshes the preview. Any exception from adding, selecting or previewing shows
		/// the same file-write message.
		/// </summary>
		private void addOneFile(string file)
		{
			try {
				string[] files = new string[1];
				
			string[] frames = new string[1];
			frames[0] = "";
				files[0] = file;

				addFiles(files, frames, -1);

				for (int theCurrent = 0; (theCurrent < (grid.Rows.Count)); theCurrent++) {
					grid.Rows[theCurrent].Selected = false;
				}
				if ((grid.Rows.Count > 2)) {
					if ((grid.Rows[(grid.Rows.Count - 2)].Selected == true)) {
						grid.Rows[(grid.Rows.Count - 2)].Selected = false;
					}
					
				}
				grid.Rows[(grid.Rows.Count - 1)].Selected = true;
				PreviewPicture();
			} catch (Exception) {
				MessageBox.Show("File write error, please check file write path!", "Error:");
			}
		}
		
		private void btnRecScreen_Click(object sender, EventArgs e)
		{
			freehandCapture();
		}
		
		/// <summary>
		/// The timer tick, not this method, performs the capture, so the hidden form is gone from
		/// the screen before the overlay appears. Mode 3 selects the freehand overlay.
		/// </summary>
		private void freehandCapture()
		{
			Cursor = Cursors.WaitCursor;
			Hide();
			fullwaitMode = 3;
			timFullWait.Enabled = true;
		}
		
		/// <summary>
		/// The timer is disabled first, so each Hide-and-enable sequence produces exactly one
		/// capture. Mode 0 saves a full-screen PNG and adds it. Mode 1 opens the save box for a
		/// full-screen image. Mode 3 opens the overlay with box mode 1. Mode 2 runs nothing.
		/// </summary>
		private void timFullWait_Tick(object sender, EventArgs e)
		{
			timFullWait.Enabled = false;
			switch (fullwaitMode) {
				case (0):
					FullscreenToClipboard();
					break;
				case (1):
					FullscreenToFile();
					break;
				case (2):
					break;
				case (3):
					whatToDoWithBox = 1;
					showScreenOverlay();
					break;
			}
		}
		
		/// <summary>
		/// Grabs the whole screen, lets the save box handle it, and adds the file the box reports
		/// through webc. It then restores the cursor and the form that the context handler hid.
		/// </summary>
		private void FullscreenToFile()
		{
			Grabber grabber = new Grabber();
			frmFileBoxClass fileBox = new frmFileBoxClass();
			fileBox.AssignPBOX(grabber.Bildschirm());
			fileBox.ShowDialog();
			string savedFile = Properties.Settings.Default.webc;
			if ((savedFile != "")) {
				addOneFile(savedFile);
			}
			Properties.Settings.Default.webc = "";
			Properties.Settings.Default.Save();
			Cursor = Cursors.Arrow;
			Visible = true;
		}
		
		/// <summary>
		/// whatToDoWithBox tells the overlay what to do with the drawn box: callers here pass 0 for
		/// file, 1 for freehand and 2 for printer. Any saved path is read from webc, added and
		/// cleared, and then the form is shown again.
		/// </summary>
		private void showScreenOverlay()
		{
			frmScreenCloneClass screenClone = new frmScreenCloneClass();
			screenClone.whatToDoWithBox = whatToDoWithBox;
			screenClone.ShowDialog();
			Cursor = Cursors.WaitCursor;
			string savedFile = Properties.Settings.Default.webc;
			if ((savedFile != "")) {
				addOneFile(savedFile);
			}
			Properties.Settings.Default.webc = "";
			Properties.Settings.Default.Save();
			Visible = true;
			Cursor = Cursors.Arrow;
		}
		
		private void timGo_Tick(object sender, EventArgs e)
		{
		}
		
		private void timWiederZeigen_Tick(object sender, EventArgs e)
		{
		}
		
		private void contextFreeInRealtime_Click(object sender, EventArgs e)
		{
			freehandCapture();
		}
		
		/// <summary>
		/// Mode 0 makes the timer tick run FullscreenToClipboard.
		/// </summary>
		private void contextFullscreenCapture_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			Hide();
			fullwaitMode = 0;
			timFullWait.Enabled = true;
		}
		
		/// <summary>
		/// Saves the whole screen as a PNG in the PfadSShotFull folder and adds it to the list. The
		/// name is built from the current day, month, year, hour, minute, second and millisecond,
		/// which are not zero-padded. The form is shown again even when saving fails.
		/// </summary>
		private void FullscreenToClipboard()
		{
			Grabber grabber = new Grabber();
			Image currentScreen = grabber.Bildschirm();
			string tmpfilename = (Properties.Settings.Default.PfadSShotFull + "\\" + DateTime.Now.Day + "_" + DateTime.Now.Month + "_" + DateTime.Now.Year + " " + DateTime.Now.Hour + "h " + DateTime.Now.Minute + "m " + DateTime.Now.Second + "s " + DateTime.Now.Millisecond + "ms Screenshot.png");
			try {
				// CreateDirectory does nothing if the folder already exists, so this is safe to
				// repeat on every capture.
				Directory.CreateDirectory(Properties.Settings.Default.PfadSShotFull);
				// Through a FileStream, so the backslash path works under Mono too.
				using (FileStream fs = File.Create(tmpfilename)) currentScreen.Save(fs, System.Drawing.Imaging.ImageFormat.Png);
				addOneFile(tmpfilename);
			} catch (Exception) {
				MessageBox.Show("File write error, please check file write path!", "Error:");
			}
			
			Visible = true;
			Cursor = Cursors.Arrow;
		}
		
		#endregion
		
		
		/// <summary>
		/// The update check downloads a short text, decodes it as ASCII and splits it on "#". Field
		/// 0 is a version number, and any value above 8, or exactly -99, counts as an update. Field
		/// 1 is the page to open. A German UI language or German install language picks the German
		/// file, and pro picks the pro variants.
		/// </summary>
		private void btnUpdate_Click(object sender, EventArgs e)
		{
			try {
				string tmpStrUpdate = "http://updates.example/update_check.data";
				if ((Properties.Settings.Default.Lang == "de" | Properties.Settings.Default.instlang == "de")) {
					tmpStrUpdate = "http://updates.example/update_de_check.data";
				}
				if ((pro)) {
					tmpStrUpdate = "http://updates.example/pro_update_check.data";
					if ((Properties.Settings.Default.Lang == "de" | Properties.Settings.Default.instlang == "de")) {
						tmpStrUpdate = "http://updates.example/pro_update_de_check.data";
					}
				}
				
				byte[] updateData = myWebClient.DownloadData(tmpStrUpdate);
				string updateText = System.Text.Encoding.ASCII.GetString(updateData);
				string[] fields = updateText.Split("#".ToCharArray());
				// A non-numeric field 0, a download failure or a missing field ends in the outer
				// "Can't find new Updates!" message.
				int newVersion = System.Convert.ToInt32(fields[0]);
				if ((newVersion > 8 | newVersion == -99)) {
					// Spaces in the page address are percent-encoded before parsing. Only absolute
					// http or https addresses are opened in the default browser; anything else
					// reports a failed check.
					string tmpNewsURL = fields[1].Replace(" ", "%20");
					try {
						Uri newsUri;
						if ((!Uri.TryCreate(tmpNewsURL.Trim(), UriKind.Absolute, out newsUri)) || (newsUri.Scheme != Uri.UriSchemeHttp && newsUri.Scheme != Uri.UriSchemeHttps)) {
							MessageBox.Show("Check update failed!");
							return;
						}
						if ((Properties.Settings.Default.Lang == "en")) {
							MessageBox.Show("A new version of Picture2avi is available!", "Updates:");
						} else {
							MessageBox.Show(Properties.Settings.Default.txt222, "Updates:");
						}
						Process.Start(TextOP.GetDefaultBrowserPath(), newsUri.AbsoluteUri);
					} catch (Exception) {
						MessageBox.Show("Check update failed!");
					}
				} else {
					if ((Properties.Settings.Default.Lang == "en")) {
						MessageBox.Show("You have the latest version of Picture2avi!\nNo new updates available at the moment.", "Updates:");
					} else {
						MessageBox.Show(Properties.Settings.Default.txt215, "Update:");
					}
				}
			} catch (Exception) {
				MessageBox.Show("Can't find new Updates!");
			}
		}
		
		private void grpCreatePlugin_DialogBoxLauncherClick(object sender, EventArgs e)
		{
		}
		
		private void diaBatch_HelpRequest(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// Mode 1 makes the timer tick run FullscreenToFile.
		/// </summary>
		private void contextFullscreen2File_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			Hide();
			fullwaitMode = 1;
			timFullWait.Enabled = true;
		}
		
		/// <summary>
		/// Unlike the timer-driven captures, this opens the overlay immediately after Hide.
		/// showScreenOverlay has already added and cleared any path in webc, so this check sees an
		/// empty value unless something sets webc again.
		/// </summary>
		private void contextSelection2File_Click(object sender, EventArgs e)
		{
			Hide();
			whatToDoWithBox = 0;
			showScreenOverlay();
			string savedFile = Properties.Settings.Default.webc;
			if ((!(savedFile == ""))) {
				addOneFile(savedFile);
			}
			Properties.Settings.Default.webc = "";
			Properties.Settings.Default.Save();
			Cursor = Cursors.Arrow;
		}
		
		/// <summary>
		/// Mode 2 sends the selection to the printer. showScreenOverlay itself shows the form again
		/// afterwards.
		/// </summary>
		private void contextSelection2Printer_Click(object sender, EventArgs e)
		{
			Hide();
			whatToDoWithBox = 2;
			showScreenOverlay();
		}
		
		private void kryptonRibbonGroup1_DialogBoxLauncherClick(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// After the translation dialog closes, the current language is reapplied so edited texts
		/// take effect.
		/// </summary>
		private void btnTranslate_Click(object sender, EventArgs e)
		{
			frmTranslate _translationform = new frmTranslate();
			_translationform.ShowDialog();
			langchange(Properties.Settings.Default.Lang.ToLower());
		}
		
		private void kryptonRibbonGroupButton5_Click(object sender, EventArgs e)
		{
		}
		
		private void kryptonRibbonGroupButton4_Click_1(object sender, EventArgs e)
		{
		}
		
		private void kryptonRibbonGroupButton9_Click(object sender, EventArgs e)
		{
		}
		
		private void ribbonGroupFileList_DialogBoxLauncherClick(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// Runs on every activation of the form. It deletes starter.tmp from the startup folder and
		/// every .appref-ms and .url file in the Picture2avi folder under the Start menu Programs
		/// folder. Each step has its own swallowed catch, so a missing file or folder does not stop
		/// the later steps.
		/// </summary>
		private void frmTClip_Activated(object sender, EventArgs e)
		{
			try {
				// Remove the exist file
				File.Delete(Application.StartupPath + "\\starter.tmp");
			} catch (Exception) {
			}
			try {
				// GET THE FILES
				string[] FilesToDel = System.IO.Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + "\\Picture2avi", "*.appref-ms");
				
				// If file is found
				foreach (string fileName in FilesToDel) {
					File.Delete(fileName);
				}
			} catch (Exception) {
			}
			try {
				string[] FilesToDel2 = System.IO.Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + "\\Picture2avi", "*.url");
				// If file is found
				foreach (string fileName2 in FilesToDel2) {
					File.Delete(fileName2);
				}
			} catch (Exception) {
			}
		
		}
		
		private void btnItaly_Click(object sender, EventArgs e)
		{
			langchange("it");
		}
		
		/// <summary>
		/// Hides a fixed set of language buttons, then shows the button matching lg and the one
		/// matching the install language, so at most two of these stay visible. Buttons left out of
		/// the hide list, such as Deutsch, English, Netherlands and Chinese, keep their current
		/// visibility. Codes with no button, such as "sa" or "jp", only change the saved language.
		/// </summary>
		private void langchange(string lg)
		{
			btnCzech.Visible = false;
			btnDanish.Visible = false;
			btnSpanish.Visible = false;
			btnFinnish.Visible = false;
			btnFrench.Visible = false;
			btnHungarian.Visible = false;
			btnItaly.Visible = false;
			btnNorwegian.Visible = false;
			btnPoland.Visible = false;
			btnPortugese.Visible = false;
			btnRussia.Visible = false;
			btnSlovenian.Visible = false;
			// These comparisons use lg exactly as passed, while the value saved below is
			// lowercased.
			if ((lg == "cz")) {
				btnCzech.Visible = true;
			}
			if ((lg == "de")) {
				btnDeutsch.Visible = true;
			}
			if ((lg == "dk")) {
				btnDanish.Visible = true;
			}
			if ((lg == "en")) {
				btnEnglish.Visible = true;
			}
			if ((lg == "es")) {
				btnSpanish.Visible = true;
			}
			if ((lg == "fi")) {
				btnFinnish.Visible = true;
			}
			if ((lg == "fr")) {
				btnFrench.Visible = true;
			}
			if ((lg == "hu")) {
				btnHungarian.Visible = true;
			}
			if ((lg == "it")) {
				btnItaly.Visible = true;
			}
			if ((lg == "nl")) {
				btnNetherlands.Visible = true;
			}
			if ((lg == "no")) {
				btnNorwegian.Visible = true;
			}
			if ((lg == "po")) {
				btnPoland.Visible = true;
			}
			if ((lg == "pt")) {
				btnPortugese.Visible = true;
			}
			if ((lg == "ru")) {
				btnRussia.Visible = true;
			}
			if ((lg == "sl")) {
				btnSlovenian.Visible = true;
			}
			if ((lg == "cn")) {
				btnChinese.Visible = true;
			}
			if ((Properties.Settings.Default.instlang == "cz")) {
				btnCzech.Visible = true;
			}
			if ((Properties.Settings.Default.instlang == "de")) {
				btnDeutsch.Visible = true;
			}
			if ((Properties.Settings.Default.instlang == "dk")) {
				btnDanish.Visible = true;
			}
			if ((Properties.Settings.Default.instlang == "en")) {
				btnEnglish.Visible = true;
			}
			if ((Properties.Settings.Default.instlang == "es")) {
				btnSpanish.Visible = true;
			}
			if ((Properties.Settings.Default.instlang == "fi")) {
				btnFinnish.Visible = true;
			}
			if ((Properties.Settings.Default.instlang == "fr")) {
				btnFrench.Visible = true;
			}
			if ((Properties.Settings.Default.instlang == "hu")) {
				btnHungarian.Visible = true;
			}
			if ((Properties.Settings.Default.instlang == "it")) {
				btnItaly.Visible = true;
			}
			if ((Properties.Settings.Default.instlang == "nl")) {
				btnNetherlands.Visible = true;
			}
			if ((Properties.Settings.Default.instlang == "no")) {
				btnNorwegian.Visible = true;
			}
			if ((Properties.Settings.Default.instlang == "po")) {
				btnPoland.Visible = true;
			}
			if ((Properties.Settings.Default.instlang == "pt")) {
				btnPortugese.Visible = true;
			}
			if ((Properties.Settings.Default.instlang == "ru")) {
				btnRussia.Visible = true;
			}
			if ((Properties.Settings.Default.instlang == "sl")) {
				btnSlovenian.Visible = true;
			}
			if ((Properties.Settings.Default.instlang == "cn")) {
				btnChinese.Visible = true;
			}
			
			// Saving before makeLang means the language texts are built from the code just stored;
			// setTClipLang then applies them to this form.
			Properties.Settings.Default.Lang = lg.ToLower();
			Properties.Settings.Default.Save();
			
			tabFileList.Show();
			
			langClass _tmpLang = new langClass();
			_tmpLang.makeLang(Properties.Settings.Default.Lang.ToLower());
			setTClipLang();
		}
		
		
		private void btnSpanish_Click(object sender, EventArgs e)
		{
			langchange("es");
		}
		
		private void btnRussia_Click(object sender, EventArgs e)
		{
			langchange("ru");
		}
		
		private void btnPoland_Click(object sender, EventArgs e)
		{
			langchange("po");
		}
		
		private void btnPortugese_Click(object sender, EventArgs e)
		{
			langchange("pt");
		}
		
		private void btnNetherlands_Click(object sender, EventArgs e)
		{
			langchange("nl");
		}
		
		private void btnChinese_Click(object sender, EventArgs e)
		{
			langchange("cn");
		}
		
		private void btnArabic_Click(object sender, EventArgs e)
		{
			langchange("sa");
		}
		
		private void btnJapanese_Click(object sender, EventArgs e)
		{
			langchange("jp");
		}
		
		private void btnKorean_Click(object sender, EventArgs e)
		{
			langchange("kr");
		}
		
		private void btnRomania_Click(object sender, EventArgs e)
		{
			langchange("ro");
		}
		
		private void btnTurkey_Click(object sender, EventArgs e)
		{
			langchange("tr");
		}
		
		private void btnCzech_Click(object sender, EventArgs e)
		{
			langchange("cz");
		}
		
		private void btnFinnish_Click(object sender, EventArgs e)
		{
			langchange("fi");
		}
		
		private void btnDanish_Click(object sender, EventArgs e)
		{
			langchange("dk");
		}
		
		private void btnHungarian_Click(object sender, EventArgs e)
		{
			langchange("hu");
		}
		
		private void btnNorwegian_Click(object sender, EventArgs e)
		{
			langchange("no");
		}
		
		private void btnSlovenian_Click(object sender, EventArgs e)
		{
			langchange("sl");
		}
		
		private void frmTClip_FormClosed(object sender, FormClosedEventArgs e)
		{
		}
		
		/// <summary>
		/// With the noclose setting on, closing is cancelled and the form is hidden behind the tray
		/// icon instead. The tray icon's left click brings it back.
		/// </summary>
		private void frmTClip_FormClosing(object sender, FormClosingEventArgs e)
		{
			if ((Properties.Settings.Default.noclose == true)) {
				e.Cancel = true;
				this.Visible = false;
				notifyIcon.Visible = true;
			}
		}
		
		private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
		{
			if ((e.Button == System.Windows.Forms.MouseButtons.Left)) {
				this.Visible = true;
			}
		}
		
		/// <summary>
		/// WM_SHOWME brings this window to the front, and every message, including that one, is
		/// still passed on to the base handler.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			if (m.Msg == Picture2avi.NativeMethods.WM_SHOWME) {
				this.ShowMe();
			}
			base.WndProc(ref m);
		}
		
		/// <summary>
		/// Switching TopMost on and back raises the window above others without leaving it topmost
		/// (on Windows; under X11 Activate raises it). A minimized window is restored first.
		/// </summary>
		private void ShowMe()
		{
			if ((WindowState == FormWindowState.Minimized)) {
				WindowState = FormWindowState.Normal;
			}
			// get our current "TopMost" value (ours will always be false though)
			bool top = this.TopMost;
			// make our form jump to the top of everything
			this.TopMost = true;
			// set it back to whatever it was
			this.TopMost = top;
			// Visible is set because a form hidden to the tray would stay hidden by the TopMost
			// toggle alone.
			this.Visible = true;
			this.Activate();
		}
	}
}
