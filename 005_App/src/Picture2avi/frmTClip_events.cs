/*
 * Connects the picture-list form's buttons, menus, drag-and-drop and clipboard to the DataGridView
 * named grid. Each grid row holds a display name in column 0, a full path or "~" effect command in
 * column 1, and a second list field in column 2. Lists are loaded by dialogOpen_FileOk, which
 * parses separated lines and also restores the audio settings, and are written by
 * CSVspeichernClass on Save or Save As. video_Make drives generation: it shows the clip settings
 * dialog, may run a codec check and restart itself, then hands the grid to frmMakingVid. Each user
 * message uses an English text or a localized settings string, chosen by Lang.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Collections.Specialized;
using System.IO;
using p2aStarter;

namespace Picture2avi
{
    public partial class frmTClip
    {
        /// <summary>
        /// Resets the lc and contract settings and saves them at once. Nothing else on the form
        /// changes.
        /// </summary>
        private void btnExtra_Click_1(object sender, EventArgs e)
        {
            Properties.Settings.Default.lc = "00000000000000000000";
            Properties.Settings.Default.contract = false;
            Properties.Settings.Default.Save();
        }

        #region "Open and Save dataGridView data in a csv file"

        /// <summary>
        /// Runs when the Save As dialog is confirmed. The chosen path becomes the current filename,
        /// so a later plain Save (menuSave_Click) writes to the same file. The grid is then written
        /// and the argument text box is rebuilt from that path.
        /// </summary>
        private void dialogSave_FileOk(Object sender, CancelEventArgs e)
        {
            // filename is the form's current list path, shared by Save, Save As and the argument
            // text that video_Make refreshes.
            filename = dialogSave.FileName;
            Text = "Picture2avi Pro - " + filename;
            menuSave.Enabled = true;

            CSVspeichernClass csv = new CSVspeichernClass();
            csv.speichern(filename, grid, true);

            ArgsClass ac = new ArgsClass();
            ribTextBox.Text = ac.getCommaCmdArgs(filename);

        }

        /// <summary>
        /// Runs when the Open dialog is confirmed. The grid is cleared first, so a read error
        /// leaves only the rows parsed before it. Each line is one entry: "++path" sets the audio
        /// track with DoAudio on, "+-path" sets it with DoAudio off, and anything else becomes a
        /// row.
        /// </summary>
        private void dialogOpen_FileOk(Object sender, CancelEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            StreamReader reader = null;
            try
            {
                grid.Rows.Clear();

                filename = dialogOpen.FileName;
                // Stores the list's folder, which menuOpen_Click uses as the dialog's starting
                // folder next time.
                Properties.Settings.Default.defCSVPath = TextOP.convertFullPathToSinglePath(dialogOpen.FileName);
                Properties.Settings.Default.Save();

                reader = File.OpenText(filename);
                string line = reader.ReadLine();



                while (!(line == null))
                {
                    // Either ';' or ',' separates fields, so "img.jpg;30" and "img.jpg,30" both
                    // give the fields "img.jpg" and "30".
                    string[] fields = line.Split(';', ',');

                    // The "++" test comes first, so a line starting "++" never reaches the "+-"
                    // branch. The final else covers both "~" effect lines and picture paths.
                    if (fields[0].Substring(0, "++".Length) == "++")
                    {
                        // The audio path is the first field with its marker removed. Any later
                        // fields on an audio line are ignored.
                        Properties.Settings.Default.audio = fields[0].Replace("++", "");
                        Properties.Settings.Default.DoAudio = true;
                        Properties.Settings.Default.Save();
                    }
                    else if (fields[0].Substring(0, "+-".Length) == "+-")
                    {
                        Properties.Settings.Default.audio = fields[0].Replace("+-", "");
                        Properties.Settings.Default.DoAudio = false;
                        Properties.Settings.Default.Save();
                    }
                    else
                    {

                        // The new row is always the last one, so every following cell access uses
                        // Rows.Count - 1.
                        grid.Rows.Add(1);

                        if (fields[0].Substring(0, "~".Length) == "~")
                        {
                            // Effect rows show the effect's display name, while the raw command
                            // stays in column 1 and is saved back as read.
                            grid[0, grid.Rows.Count - 1].Value = getEffectName(fields[0]);
                        }
                        else
                        {
                            // Picture rows show only the file name, while column 1 keeps the full
                            // path.
                            grid[0, grid.Rows.Count - 1].Value = TextOP.convertFullPathToSingleFilename(fields[0]);
                        }
                        grid[1, grid.Rows.Count - 1].Value = fields[0];
                        // Column 2 gets the second field, or "20" when the line has no separator.
                        // For example, "C:\a.jpg" alone gives 20.
                        if (fields.Length < 2) grid[2, grid.Rows.Count - 1].Value = "20"; else grid[2, grid.Rows.Count - 1].Value = fields[1];



                        //preview first picture
                        try
                        {
                            // The preview loads the row just added. Image.FromStream throws
                            // ArgumentException for data that is not an image. A missing file
                            // throws a different exception type, which reaches the outer catch.
                            if (grid[1, grid.Rows.Count - 1].Value.ToString().Substring(0, 1) != "~")
                            {
                                // Every readable picture replaces the button image, so after the
                                // loop btnExtra holds the last picture in the list unless the
                                // chkExtra test after the loop clears it.
                                btnExtra.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(grid[1, grid.Rows.Count - 1].Value.ToString())));
                            }

                        }
                        catch (ArgumentException)
                        {
                            //unreadable file - not a picture

                            if (Properties.Settings.Default.Lang == "en")
                            {
                                // Only the display name is marked. The row stays in the list with
                                // its path intact.
                                grid[0, grid.Rows.Count - 1].Value = "UNREADABLE! - " + grid[0, grid.Rows.Count - 1].Value;
                            }
                            else
                            {
                                grid[0, grid.Rows.Count - 1].Value = Properties.Settings.Default.txt99 + grid[0, grid.Rows.Count - 1].Value;
                            }

                        }

                    }
                    line = reader.ReadLine();
                }
                reader.Close();
                menuSave.Enabled = true;

                Text = "Picture2avi Pro - " + filename;

                ArgsClass ac = new ArgsClass();
                ribTextBox.Text = ac.getCommaCmdArgs(filename);
            }
            catch (Exception ex)
            {
                if (Properties.Settings.Default.Lang == "en")
                {
                    // ex.ToString() shows the exception type, message and stack trace in the box.
                    MessageBox.Show("Can't read file! " + ex.ToString(), "Warning:");
                }
                else
                {
                    MessageBox.Show(Properties.Settings.Default.txt103 + ex.ToString(), Properties.Settings.Default.txt104);
                }
            }
            finally
            {
                // Closed after a read error too.
                if (reader != null) reader.Close();
            }
            // Runs on success and on failure alike. The preview image is kept only while chkExtra
            // is checked.
            if (!chkExtra.Checked) btnExtra.Image = null;
            this.Cursor = Cursors.Arrow;
        }



        /// <summary>
        /// Maps a "~" command from the list file to the effect's display name. Unknown commands
        /// return the unknown-effect mark.
        /// </summary>
        private string getEffectName(string command)
        {
            // Every branch of the switch assigns name, default included, so the empty start value
            // is never returned.
            string name = "";
            // The whole first field is matched, so it must equal a command constant exactly. A
            // string switch compares ordinally and is case-sensitive.
            switch (command)
            {
                case commandFADE: name = constFADE; break;
                case commandPUSHBOTTOMTOTOP: name = constPUSHBOTTOMTOTOP; break;
                case commandPUSHTOPTOBOTTOM: name = constPUSHTOPTOBOTTOM; break;
                case commandPUSHLEFTTORIGHT: name = constPUSHLEFTTORIGHT; break;
                case commandPUSHRIGHTTOLEFT: name = constPUSHRIGHTTOLEFT; break;
                case commandSLIDEDIAGBL: name = constSLIDEDIAGBL; break;
                case commandSLIDEDIAGBR: name = constSLIDEDIAGBR; break;
                case commandSLIDEDIAGTL: name = constSLIDEDIAGTL; break;
                case commandSLIDEDIAGTR: name = constSLIDEDIAGTR; break;
                case commandSLIDEDIAGLR: name = constSLIDEDIAGLR; break;
                case commandSLIDEDIAGRL: name = constSLIDEDIAGRL; break;
                case commandSLIDEDIAGTB: name = constSLIDEDIAGTB; break;
                case commandSLIDEDIAGBT: name = constSLIDEDIAGBT; break;
                case commandBLINDS: name = constBLINDS; break;
                case commandBLOOD: name = constBLOOD; break;
                case commandWOBBLE: name = constWOBBLE; break;
                case commandBRIGHTFADE: name = constBRIGHTFADE; break;
                case commandBSWIRL2: name = constBSWIRL2; break;
                case commandHIGHLIGHT: name = constHIGHLIGHT; break;
                case commandCBLUR: name = constCBLUR; break;
                case commandCIRCLE: name = constCIRCLE; break;
                case commandCLOUD: name = constCLOUD; break;
                case commandCR1: name = constCR1; break;
                case commandCR2: name = constCR2; break;
                case commandCR3: name = constCR3; break;
                case commandFISHEYE: name = constFISHEYE; break;
                case commandDISOLVE: name = constDISOLVE; break;
                case commandFISHEYE2: name = constFISHEYE2; break;
                case commandELLIPSE: name = constELLIPSE; break;
                case commandTwirlMicro: name = constTwirlMicro; break;
                case commandMB: name = constMB; break;
                case commandPANORAMA: name = constPANORAMA; break;
                case commandPANORAMA_H: name = constPANORAMA_H; break;
                case commandPANORAMA_V: name = constPANORAMA_V; break;
                case commandZOOMFADE: name = constZOOMFADE; break;
                case commandTWIRL_IN: name = constTWIRL_IN; break;
                case commandPIXEL_OUT: name = constPIXEL_OUT; break;
                case commandRCR: name = constRCR; break;
                case commandRECT: name = constRECT; break;
                case commandSIDEFADE: name = constSIDEFADE; break;
                case commandTwirlOver: name = constTwirlOver; break;
                case commandSHRINK: name = constSHRINK; break;
                case commandPIXEL1: name = constPIXEL1; break;
                case commandSMOOTHSWIRL2: name = constSMOOTHSWIRL2; break;
                case commandSMOOTHSWIRL3: name = constSMOOTHSWIRL3; break;
                case commandSMOOTHSWIRL4: name = constSMOOTHSWIRL4; break;
                case commandSPIRAL: name = constSPIRAL; break;
                case commandSPLIT: name = constSPLIT; break;
                case commandSPLIT_H: name = constSPLIT_H; break;
                case commandSPLIT_Q: name = constSPLIT_Q; break;
                case commandSWIRL1: name = constSWIRL1; break;
                case commandSWIRL2: name = constSWIRL2; break;
                case commandSWIRL3: name = constSWIRL3; break;
                case commandSWIRL4: name = constSWIRL4; break;
                case commandSWIRLGRID1: name = constSWIRLGRID1; break;
                case commandSWIRLGRID2: name = constSWIRLGRID2; break;
                case commandWATER: name = constWATER; break;
                case commandWAVE: name = constWAVE; break;
                case commandWIGGLE: name = constWIGGLE; break;
                // Any "~" field that matches no constant ends here. The row still loads, showing
                // the unknown-effect mark.
                default:
                    {
                        if (Properties.Settings.Default.Lang == "en")
                        {
                            name = "<Unknown effect>";
                        }
                        else
                        {
                            name = Properties.Settings.Default.txt105;
                        }
                        break;
                    }
            }

            return name;
        }
        #endregion


        //Picture tab
        private void picturesToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            picAdd();
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Remove passes false to picRemove, and Cut passes true.
            picRemove(false);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        //Inet Tab
        private void websiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void framecountToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }



        //internet tab
        private void fAQToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts Internet Explorer directly, with no Firefox attempt, unlike btnFAQ_Click.
            System.Diagnostics.Process.Start("IExplore.exe", "http://www.videomaker.example/faq.html");
        }

        private void updatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void suggestFeatureToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void suggestFeaturesToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }


        //grid
        private void grid_DragLeave(object sender, EventArgs e)
        {

        }

        //main buttons
        private void btnRemove_Click(object sender, EventArgs e)
        {
            picRemove(false);
        }


        private void btnFrames_Click(object sender, EventArgs e)
        {
            framecount();
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
        }

        //menu
        private void cmsAdd_Opening(object sender, CancelEventArgs e)
        {
        }

        private void addMenuItem_Click(object sender, EventArgs e)
        {
            picAdd();
        }

        private void btnBigAddPictures_Click(object sender, EventArgs e)
        {
            picAdd();
        }

        private void btnWebsite_Click(object sender, EventArgs e)
        {
            // Process.Start throws when Firefox cannot be started, and the catch then retries with
            // Internet Explorer. The Updates, Suggest and FAQ buttons use the same pattern.
            try
            { System.Diagnostics.Process.Start("Firefox.exe", "http://www.videomaker.example"); }
            catch (Exception) { System.Diagnostics.Process.Start("IExplore.exe", "http://www.videomaker.example"); }
        }

        private void btnUpdates_Click(object sender, EventArgs e)
        {
            try
            { System.Diagnostics.Process.Start("Firefox.exe", "http://www.videomaker.example"); }
            catch (Exception) { System.Diagnostics.Process.Start("IExplore.exe", "http://www.videomaker.example"); }
        }

        private void btnSuggest_Click(object sender, EventArgs e)
        {
            try
            { System.Diagnostics.Process.Start("Firefox.exe", "http://www.videomaker.example"); }
            catch (Exception) { System.Diagnostics.Process.Start("IExplore.exe", "http://www.videomaker.example"); }
        }




        private void btnAboutInfo_Click(object sender, EventArgs e)
        {
            about();
        }



        private void btnHowToAddFiles_Click(object sender, EventArgs e)
        {
            frmSeveralClass f = new frmSeveralClass();
            // Modal: the handler returns only after that window closes.
            f.ShowDialog();
        }

        private void btnFAQ_Click(object sender, EventArgs e)
        {
            // DeutscheVersion selects the German FAQ page; otherwise the English page opens.
            if (Properties.Settings.Default.DeutscheVersion)
            {
                try
                { System.Diagnostics.Process.Start("Firefox.exe", "http://www.videomaker.example/de/faq.html"); }
                catch (Exception) { System.Diagnostics.Process.Start("IExplore.exe", "http://www.videomaker.example/de/faq.html"); }
            }
            else
            {

                try
                { System.Diagnostics.Process.Start("Firefox.exe", "http://www.videomaker.example/faq.html"); }
                catch (Exception) { System.Diagnostics.Process.Start("IExplore.exe", "http://www.videomaker.example/faq.html"); }
            }
        }

        #region "AVI"
        private void btnAVI_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs the full codec scan. The scan form is shown, start_check runs synchronously on the
        /// UI thread, and the form is closed when that call returns.
        /// </summary>
        private void startCodecCheck()
        {
            frmCodecScanClass codec = new frmCodecScanClass();
            codec.Show();
            codec.start_check();
            codec.Close();
        }

        /// <summary>
        /// Tests only the codec named by custom_str, using one_check on a form that is never shown.
        /// </summary>
        private bool checkThatCodec()
        {
            frmCodecScanClass codec = new frmCodecScanClass();
            return codec.one_check(Properties.Settings.Default.custom_str);
        }

        /// <summary>
        /// Builds the video from the grid; with no rows it only shows a message. A pending Scan or
        /// custom flag is cleared and saved, its check runs, and the method calls itself again.
        /// That restart repeats the whole flow, settings dialog included.
        /// </summary>
        private void video_Make()
        {
            if (grid.Rows.Count > 0)
            {

                if (Properties.Settings.Default.Scan)
                {
                    // The flag is cleared and saved before the recursive call. Without this, the
                    // call would find Scan still set and recurse without end.
                    Properties.Settings.Default.Scan = false;
                    Properties.Settings.Default.Save();
                    startCodecCheck();
                    video_Make();
                    return;
                }

                clipSettingsClass csc = new clipSettingsClass();


                // addCPack is called only while chkExtra is visible.
                if (chkExtra.Visible) csc.addCPack();

                csc.setOutputPath(Properties.Settings.Default.defOutPath);
                csc.setDefCompr(Properties.Settings.Default.defCompression);

                // Modal: everything below reads settings as they stand after the dialog closes.
                csc.ShowDialog();

                ArgsClass ac = new ArgsClass();
                ribTextBox.Text = ac.getCommaCmdArgs(filename);



                resizerClass res = new resizerClass();
                res.borderYesNo(Properties.Settings.Default.with_border);
                res.setResizeMode(Properties.Settings.Default.Num9);

                // Scan is tested again after the dialog. As above, clearing it before restarting
                // keeps the restart out of this branch.
                if (Properties.Settings.Default.Scan)
                {
                    Properties.Settings.Default.Scan = false;
                    Properties.Settings.Default.Save();
                    startCodecCheck();
                    video_Make();
                    return;
                }

                // The custom flag asks for a test of the single codec named by custom_str instead
                // of a video. The result is shown, custom is cleared and saved, and the flow
                // restarts.
                if (Properties.Settings.Default.custom)
                {
                    if (Properties.Settings.Default.Lang == "en")
                    {

                        if (checkThatCodec())
                        {
                            MessageBox.Show("Codec found!", "You've found a working codec:");
                        }
                        else
                        {
                            MessageBox.Show("Codec not found. Please make sure it is capable of encoding with Video For Windows (VFW)!", "FOURCC not found:");
                        }

                    }
                    else
                    {
                        if (checkThatCodec())
                        {
                            MessageBox.Show(Properties.Settings.Default.txt106, Properties.Settings.Default.txt107);
                        }
                        else
                        {
                            MessageBox.Show(Properties.Settings.Default.txt108, Properties.Settings.Default.txt109);
                        }
                    }
                    Properties.Settings.Default.custom = false;
                    Properties.Settings.Default.Save();
                    video_Make();
                    return;
                }




                // Generation runs only when getBeginn returns true; otherwise the method ends with
                // no message.
                if (csc.getBeginn())
                {
                    this.Cursor = Cursors.WaitCursor;
                    try
                    {
                        frmMakingVid dlg = new frmMakingVid();
                        // path is the output directory plus a trailing backslash. It is used only
                        // for the existence test below.
                        string path = TextOP.convertFullPathToSinglePath(Properties.Settings.Default.defOutPath) + "\\";
                        // & evaluates both operands. A non-existing path shorter than three
                        // characters is rewritten; for example, an empty directory part gives "\",
                        // so "clip.avi" becomes the Personal folder plus "\clip.avi".
                        if ((!Directory.Exists(path)) & (path.Length < 3))
                        {
                            //presumably it's a single filename without a directory
                            Properties.Settings.Default.defOutPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + Properties.Settings.Default.defOutPath;
                            Properties.Settings.Default.Save();
                        }

                        // From here on, path holds the full output file path, which may have just
                        // been rewritten above.
                        path = Properties.Settings.Default.defOutPath;


                        // checkthis is set before go(), and UAC is read only after go() returns.
                        dlg.checkthis = Properties.Settings.Default.custom_str;
                        dlg.go();

                        // The last four characters are upper-cased and stripped of spaces before
                        // the comparison, so "Movie.Avi" passes and "movie.mp4" fails. A path
                        // shorter than four characters makes Substring throw, and the catch below
                        // reports that as an output path failure.
                        if (path.Substring(path.Length - 4, 4).ToUpper().Replace(" ", "") == ".AVI")
                        {
                            // dlg receives the pro field and the grid before Create is called.
                            dlg.full = pro;
                            dlg.data = grid;
                            if (!dlg.UAC)
                            {
                                dlg.Create();
                            }
                        }
                        else
                        {
                            this.Cursor = Cursors.Arrow;
                            if (Properties.Settings.Default.Lang == "en")
                            {
                                MessageBox.Show("Filename must end with \".avi\"", "Error:");
                            }
                            else
                            {
                                MessageBox.Show(Properties.Settings.Default.txt110, Properties.Settings.Default.txt111);
                            }
                            // When the extension check fails, the progress form is closed without
                            // creating anything.
                            dlg.Close();
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception from the block, including one from frmMakingVid, ends here
                        // with the cursor restored and an output-path message.
                        this.Cursor = Cursors.Arrow;
                        if (Properties.Settings.Default.Lang == "en")
                        {
                            MessageBox.Show("Failed, please check file output path!", "Error!");
                        }
                        else
                        {
                            MessageBox.Show(Properties.Settings.Default.txt112, Properties.Settings.Default.txt111);
                        }
                    }
                    // Restores the cursor on the success path as well.
                    this.Cursor = Cursors.Arrow;


                }

            }
            else
            {
                if (Properties.Settings.Default.Lang == "en")
                {
                    MessageBox.Show("Please add at least 1 file to the list first!");
                }
                else
                {
                    MessageBox.Show(Properties.Settings.Default.txt113);
                }
            }
        }

        private void btnVideo_Click(object sender, EventArgs e)
        {
            video_Make();
        }

        #endregion

        //menu new / open / save

        private void menuNew_Click(object sender, EventArgs e)
        {

            // The English texts are the defaults. Any Lang other than "en" swaps in the localized
            // settings strings.
            string warntext1 = "The list will be cleared, continue?";
            string warntext2 = "Warning!";

            if (Properties.Settings.Default.Lang != "en")
            {
                warntext1 = Properties.Settings.Default.txt114;
                warntext2 = Properties.Settings.Default.txt104;
            }

            DialogResult dr = MessageBox.Show(warntext1, warntext2,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // Only Yes clears the list. filename keeps its old value, while Save stays disabled
            // until a list is opened or saved again.
            if (dr == DialogResult.Yes)
            {
                btnExtra.Image = null;
                Text = "Picture2avi";
                grid.Rows.Clear();
                menuSave.Enabled = false;
                // Turns off the audio selection that a previous list may have set through its "++"
                // line.
                Properties.Settings.Default.DoAudio = false;
                Properties.Settings.Default.Save();
            }







        }

        private void menuOpen_Click(object sender, EventArgs e)
        {
            //add csv-file

            dialogOpen.AddExtension = true;
            // The starting folder is Personal by default. When defCSVPath is set, it is replaced
            // by the folder of the last opened list.
            if (Directory.Exists(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal)))
                dialogOpen.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (Properties.Settings.Default.defCSVPath != "")
                dialogOpen.InitialDirectory = Properties.Settings.Default.defCSVPath;

            dialogOpen.Filter = TextOP.openListFilter();
            // FilterIndex is 1-based, so 3 selects the third filter in openListFilter's string.
            dialogOpen.FilterIndex = 3;
            if (Properties.Settings.Default.Lang == "en")
            {
                dialogOpen.Title = "\u00A0Select a file containing path information of picture file(s).";
            }
            else
            {
                dialogOpen.Title = Properties.Settings.Default.txt115;
            }
            dialogOpen.ValidateNames = true;

            // The return value is ignored. Loading happens in dialogOpen_FileOk, which the dialog
            // raises only on confirmation.
            dialogOpen.ShowDialog();

        }

        /// <summary>
        /// Overwrites the current list file. menuSave is enabled by Open and Save As and disabled
        /// by New.
        /// </summary>
        private void menuSave_Click(object sender, EventArgs e)
        {
            CSVspeichernClass csv = new CSVspeichernClass();
            csv.speichern(filename, grid, true);
        }

        private void menuSaveAs_Click(object sender, EventArgs e)
        {
            // Pre-fills the dialog with the current list path. The write itself happens in
            // dialogSave_FileOk.
            dialogSave.FileName = filename;
            dialogSave.AddExtension = true;
            dialogSave.Filter = TextOP.openListFilter();
            dialogSave.FilterIndex = 3;
            if (Properties.Settings.Default.Lang == "en")
            {
                dialogSave.Title = "\u00A0Select a file containing path information of picture file(s).";
            }
            else
            {
                dialogSave.Title = Properties.Settings.Default.txt115;
            }
            dialogSave.ValidateNames = true;

            dialogSave.ShowDialog();
        }

        /// <summary>
        /// Moves each selected run of rows up by one. For every unselected row directly above a
        /// run, an empty row is inserted just below the run, and the second loop deletes that row
        /// above. A run starting at row 0 has no row above it and does not move. Rows.Count is
        /// re-read on every pass, so rows inserted during the scan are scanned too.
        /// </summary>
        private void btnGoUp_Click_1(object sender, EventArgs e)
        {
            if (grid.Rows.Count > 0)
            {
                if (grid.SelectedRows.Count > 0)
                {

                    int[] selectedVal = new int[20000];
                    int n = 0;

                    for (int i = 0; i < grid.Rows.Count - 1; i++)
                    {
                        if ((grid[0, i].Selected == false) & (grid[0, i + 1].Selected))
                        {
                            n = n + 1;
                            selectedVal[n] = i;

                            // The run ends at the last row, so there is no row below it and the
                            // empty row is appended instead.
                            if (i + 1 == grid.Rows.Count - 1)
                            {
                                grid.Rows.Insert(grid.Rows.Count, new object[] { });
                                copyGridRow(grid.Rows.Count - 1, selectedVal[n]);
                            }
                            else
                            {
                                // The empty row goes at the first unselected row after the run,
                                // just below it. copyGridRow gets that position and the row above
                                // the run.
                                for (int f = i + 1; f < grid.Rows.Count; f++)
                                {
                                    if (grid[0, f].Selected == false)
                                    {
                                        grid.Rows.Insert(f, new object[] { });
                                        copyGridRow(f, selectedVal[n]);
                                        break;
                                    }
                                    else
                                    {
                                        // Every row from the run to the end is selected, so the
                                        // empty row is appended.
                                        if (f == grid.Rows.Count - 1)
                                        {
                                            grid.Rows.Insert(grid.Rows.Count, new object[] { });
                                            copyGridRow(grid.Rows.Count - 1, selectedVal[n]);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }


                    // Indices were recorded top-down, and each earlier removal shifts later rows
                    // up by one, hence the -(i-1). Example: rows A, B*, C, D* record 0 and 3, then
                    // gain two inserted rows; the loop removes index 0, then 3-1=2.
                    for (int i = 1; i <= n; i++)
                    {
                        grid.Rows.RemoveAt(selectedVal[i] - (i - 1));
                    }

                }
            }
        }

        /// <summary>
        /// Moves each selected run of rows down by one. A run that ends at the last row has no row
        /// below it and stays in place.
        /// </summary>
        private void btnGoDown_Click_1(object sender, EventArgs e)
        {

            if (grid.Rows.Count > 0)
            {
                if (grid.SelectedRows.Count > 0)
                {

                    int[] selectedVal = new int[20000];
                    int n = 0;

                    // Scans upward for an unselected row i directly below a selected row, which
                    // marks the bottom end of a selected run. Each run gets an empty row inserted
                    // just above it, and copyGridRow is given that new row and the row below the
                    // run. The second loop then removes that lower row, so the run moves down by
                    // one.
                    for (int i = grid.Rows.Count - 1; i >= 1; i--)
                    {
                        if ((grid[0, i].Selected == false) & (grid[0, i - 1].Selected))
                        {
                            n = n + 1;
                            selectedVal[n] = i;
                            for (int f = i - 1; f >= 0; f--)
                            {

                                if (grid[0, f].Selected == false)
                                {
                                    grid.Rows.Insert(f + 1, new object[] { });
                                    copyGridRow(f + 1, selectedVal[n] + 1);
                                    break;
                                }
                                else
                                {
                                    if (f == 0)
                                    {
                                        grid.Rows.Insert(0, new object[] { });
                                        copyGridRow(0, selectedVal[n] + 1);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Runs were recorded bottom-up, and each inserted row lies above the recorded
                    // row of its own run and of every run recorded before it. The i-th recorded
                    // row has therefore moved down by n-i+1. Removing the lowest row first leaves
                    // the higher indices valid. Example: A*, B, C*, D records 3 then 1; after two
                    // insertions the loop removes 3+2=5, then 1+1=2.
                    int itemOffset = 0;
                    for (int i = 1; i <= n; i++)
                    {
                        itemOffset = selectedVal[i];
                        itemOffset = itemOffset + (n - i + 1);
                        grid[0, itemOffset].Value = grid[0, itemOffset].Value + " WEG!" + selectedVal[i].ToString() + " N:" + i.ToString();
                        grid.Rows.RemoveAt(itemOffset);
                    }
                }
            }


        }

        /// <summary>
        /// Each click, like each key release below, refreshes the preview through PreviewPicture.
        /// </summary>
        private void kGrid_Click(object sender, EventArgs e)
        {
            PreviewPicture();
        }

        private void kGrid_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // FileDrop data is an array of full paths. frames holds a single empty entry and
                // the position is -1, as for a file paste with no row selected.
                string[] pics = (string[])e.Data.GetData(DataFormats.FileDrop);
                string[] frames = new string[1];
                frames[0] = "";
                addFiles(pics, frames, -1);
                // Restores the white background that DragEnter turned green.
                grid.BackgroundColor = System.Drawing.Color.White;
            }


        }

        private void kGrid_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Only file drops are accepted. The green background stays until DragLeave or
                // DragDrop resets it.
                e.Effect = DragDropEffects.Move;
                grid.BackgroundColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void kGrid_DragLeave(object sender, EventArgs e)
        {
            grid.BackgroundColor = System.Drawing.Color.White;
        }



        private void kGrid_KeyUp(object sender, KeyEventArgs e)
        {
            PreviewPicture();
        }

        //settings
        private void chkExtra_Click(object sender, EventArgs e)
        {
            // Same rule as after loading a list: with chkExtra unchecked there is no preview
            // image.
            if (!chkExtra.Checked) btnExtra.Image = null;
        }


        private void menuExit_Click(object sender, EventArgs e)
        {
            // noclose is saved as false before Close is called.
            Properties.Settings.Default.noclose = false;
            Properties.Settings.Default.Save();
            this.Close();
        }

        /// <summary>
        /// Pastes either a file drop list or text in the "Files;path;value;..." form that
        /// btnClipCopy_Click writes.
        /// </summary>
        private void btnClipPaste_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            if (Clipboard.ContainsFileDropList() == true)
            {
                // The paths are copied into a plain string array for addFiles, and GetFileDropList
                // is read again for each one.
                string[] files = new string[Clipboard.GetFileDropList().Count];

                for (int i = 0; i < Clipboard.GetFileDropList().Count; i++)
                {
                    files[i] = Clipboard.GetFileDropList()[i].ToString();
                }

                string[] frames = new string[1];
                frames[0] = "";
                // When a row is selected, pasted entries go in at the first selected row's index.
                // Otherwise -1 is passed.
                if (grid.SelectedRows.Count > 0)
                {
                    //we have to paste, what would be cuted paragraph
                    addFiles(files, frames, grid.SelectedRows[0].Index);
                }
                else
                {
                    addFiles(files, frames, -1);
                }


            }
            else if (Clipboard.ContainsText() == true)
            {
                // Text of seven characters or fewer is ignored, as is longer text that does not
                // start with "Files;", with no message in either case.
                if (Clipboard.GetText().Length > 7)
                {
                    try
                    {
                        if (Clipboard.GetText().Substring(0, 6) == "Files;")
                        {
                            int m = 0;
                            string[] lines = Clipboard.GetText().Split(';');
                            string[] files;
                            string[] frames;
                            // The parts after "Files" are taken as path/value pairs.
                            // "Files;a.jpg;20;b.jpg;30" splits into 5 parts and gives (5-1)/2 = 2
                            // entries. An odd number of parts after "Files" runs past an array
                            // end, and the catch reports it as a paste error.
                            files = new string[(lines.Length - 1) / 2];
                            frames = new string[(lines.Length - 1) / 2];


                            for (int i = 1; i < lines.Length; i = i + 2)
                            {
                                files[m] = lines[i];
                                frames[m] = lines[i + 1];
                                m++;
                            }
                            if (grid.SelectedRows.Count > 0)
                            {
                                //we have to paste, what would be cuted paragraph
                                addFiles(files, frames, grid.SelectedRows[0].Index);
                            }
                            else
                            {
                                addFiles(files, frames, -1);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        if (Properties.Settings.Default.Lang == "en")
                        {
                            MessageBox.Show("Paste error!");
                        }
                        else
                        {
                            MessageBox.Show(Properties.Settings.Default.txt116);
                        }
                    }

                }
            }
            this.Cursor = Cursors.Default;
        }

        private void btnClipCut_Click(object sender, EventArgs e)
        {
            // Cut passes true to picRemove, where Remove passes false.
            picRemove(true);
        }

        /// <summary>
        /// Builds the clipboard text that btnClipPaste_Click reads: "Files" followed by
        /// ";path;value" for each selected row. For example, two rows give
        /// "Files;a.jpg;20;b.jpg;30". SelectedRows is walked from its last entry to its first.
        /// </summary>
        private void btnClipCopy_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            string clipText = "Files";

            // Empties the clipboard before the new text is set.
            Clipboard.Clear();

            int intCountSelectedRows = grid.SelectedRows.Count;

            for (int i = intCountSelectedRows - 1; i >= 0; --i)
            {
                clipText = clipText + ";";
                // Both columns are read with Value.ToString(), so each selected row needs non-null
                // values in columns 1 and 2.
                clipText = clipText + grid[1, grid.SelectedRows[i].Index].Value.ToString() + ";";
                clipText = clipText + grid[2, grid.SelectedRows[i].Index].Value.ToString();
            }

            Clipboard.SetText(clipText);
            this.Cursor = Cursors.Default;
        }

    }
}
