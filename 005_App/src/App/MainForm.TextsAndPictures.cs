/*
 * Fills the main form's ribbon, menus, grid headers and tooltips with localized text from
 * AppSettings, and manages the picture file list shown in the grid. Adding pictures runs from the
 * add click through ShowAddPicturesDialog, which sets up and opens diaAdd. OnAddDialogFileOk then
 * saves the folder and calls AddFilesToGrid, which copies each chosen file into the myNewGUIDdir
 * working folder and writes one grid row per file. A row's columns are used as: 0 display name, 1
 * path of the working copy, 2 frame count, 3 a decoded constant, 4 the copy's bare file name.
 * ApplyFrameCount asks FrameCountForm for a count and writes it into all rows or only the selected
 * ones, and most methods log their exceptions through ErrorLogger instead of letting them escape.
 */
using System;
using System.ComponentModel;
using System.Media;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;
using System.Resources;
using App.Configuration;

namespace App
{
    /// <summary>
    /// This is the Main form of the application
    /// </summary>
    public partial class MainForm : KryptonForm
    {
        /// <summary>
        /// Assign the Texts to the related Controls - Used by the Language functionality
        /// </summary>
        private void LoadLocalizedText()
        {
           
            // All assignments share one try block, so a failure at any of them skips every
            // assignment after it. The exception is only logged, so the form keeps whatever text
            // those later controls already had.
            try
            {
                btnBigAddPictures.ToolTipBody = AppSettings.Default.txt98;
                tabPagePreview.Text = AppSettings.Default.txt152;

                // These const-named members are assigned here at run time, so they hold the
                // direction and fade names of whichever language was loaded last.
                constPUSHLEFTTORIGHT = AppSettings.Default.txt118;
                constPUSHRIGHTTOLEFT = AppSettings.Default.txt119;
                constPUSHTOPTOBOTTOM = AppSettings.Default.txt120;
                constPUSHBOTTOMTOTOP = AppSettings.Default.txt121;
                constSLIDEDIAGTL = AppSettings.Default.txt122;
                constSLIDEDIAGBL = AppSettings.Default.txt123;
                constSLIDEDIAGTR = AppSettings.Default.txt124;
                constSLIDEDIAGBR = AppSettings.Default.txt125;
                constFADE = AppSettings.Default.txt126;
                // The same setting, txt127, labels both the file list tab and its tab page.
                tabFileList.Text = AppSettings.Default.txt127;
                
                // Ribbon items take TextLine1, while plain tabs and menu items take Text.
                tabPageFileList.Text = AppSettings.Default.txt127;
                btnClipPaste.TextLine1 = AppSettings.Default.txt128;
                kryptonRibbonGroupButtonClipCopy.TextLine1 = AppSettings.Default.txt129;
                kryptonRibbonGroupButtonClipCut.TextLine1 = AppSettings.Default.txt130;

                ribbonGroupFileList.TextLine1 = AppSettings.Default.txt131;
                ribbonGroupPictures.TextLine1 = AppSettings.Default.txt132;
                btnBigAddPictures.TextLine1 = AppSettings.Default.txt133;
                btnRemove2.TextLine1 = AppSettings.Default.txt134;

                btnFrames.TextLine1 = AppSettings.Default.txt135;
                ribgrpPushSlide.TextLine1 = AppSettings.Default.txt136;
                // The video button's label joins two settings strings with a decoded separator
                // between them.
                btnVideo.TextLine1 = AppSettings.Default.txt137 + StringCodec.DecodeString("!") + AppSettings.Default.txt138;

                ribbonGroupConvert.TextLine1 = AppSettings.Default.txt139;

                tabHelp.Text = AppSettings.Default.txt140;
                btnHowToAddFiles.TextLine1 = AppSettings.Default.txt141;
                btnFAQ.TextLine1 = AppSettings.Default.txt142;
                btnWebsite.TextLine1 = AppSettings.Default.txt143;
                btnLicense.TextLine1 = AppSettings.Default.txt144;
                btnAboutInfo.TextLine1 = AppSettings.Default.txt146;
                
                btnOptions.TextLine1 = AppSettings.Default.txt147;
                RibbonGroupQuickHelp.TextLine1 = AppSettings.Default.txt148;
                ribbonGroupService.TextLine1 = AppSettings.Default.txt149;
                groupOptions.TextLine1 = AppSettings.Default.txt150;

                grpMove.Text = AppSettings.Default.txt153;
                btnGoUp.Text = AppSettings.Default.txt154;
                btnGoDown.Text = AppSettings.Default.txt155;

                // Only columns 0 and 2 get headers here, and these indices must match the ones
                // AddFilesToGrid uses for the display name and the frame count.
                grid.Columns[0].HeaderText = AppSettings.Default.txt157;
                grid.Columns[2].HeaderText = AppSettings.Default.txt158;

                ribbtnFader.TextLine1 = AppSettings.Default.txt159;
                ribbtnPush.TextLine1 = AppSettings.Default.txt160;
                ribbtnSlide.TextLine1 = AppSettings.Default.txt161;

                addMenuItem.Text = AppSettings.Default.txt162;
                addFolderMenuItem.Text = AppSettings.Default.txt163;

                btnPushBottomTop.Text = AppSettings.Default.txt164;
                btnPushLeftRight.Text = AppSettings.Default.txt165;
                btnPushRightLeft.Text = AppSettings.Default.txt166;
                btnPushTopBottom.Text = AppSettings.Default.txt167;

                btnSlideBL.Text = AppSettings.Default.txt168;
                btnSlideBR.Text = AppSettings.Default.txt169;
                btnSlideTL.Text = AppSettings.Default.txt170;
                btnSlideTR.Text = AppSettings.Default.txt171;

                btnClipPaste.ToolTipBody = AppSettings.Default.txt172;
                btnClipPaste.ToolTipTitle = AppSettings.Default.txt173;
                kryptonRibbonGroupButtonClipCopy.ToolTipBody = AppSettings.Default.txt174;
                kryptonRibbonGroupButtonClipCopy.ToolTipTitle = AppSettings.Default.txt175;
                kryptonRibbonGroupButtonClipCut.ToolTipBody = AppSettings.Default.txt176;
                kryptonRibbonGroupButtonClipCut.ToolTipTitle = AppSettings.Default.txt177;

                btnBigAddPictures.ToolTipTitle = AppSettings.Default.txt178;
                btnRemove2.ToolTipBody = AppSettings.Default.txt179;
                btnRemove2.ToolTipTitle = AppSettings.Default.txt180;

                btnFrames.ToolTipBody = AppSettings.Default.txt181;
                btnFrames.ToolTipTitle = AppSettings.Default.txt182;
                btnVideo.ToolTipBody = AppSettings.Default.txt183;
                btnVideo.ToolTipTitle = AppSettings.Default.txt184;

                ribbtnFader.ToolTipBody = AppSettings.Default.txt185;
                ribbtnFader.ToolTipTitle = AppSettings.Default.txt186;

                ribbtnPush.ToolTipBody = AppSettings.Default.txt187;
                ribbtnPush.ToolTipTitle = AppSettings.Default.txt188;

                ribbtnSlide.ToolTipBody = AppSettings.Default.txt189;
                ribbtnSlide.ToolTipTitle = AppSettings.Default.txt190;

                menuNew.Text= AppSettings.Default.txt191;

                menuOpen.Text = AppSettings.Default.txt192;
                menuSave.Text = AppSettings.Default.txt193;
                menuSaveAs.Text = AppSettings.Default.txt194;
                menuExit.Text = AppSettings.Default.txt195;

                btnRecScreen.TextLine1 = AppSettings.Default.txt210;

                contextFreeInRealtime.Text = AppSettings.Default.txt211;
                contextFullscreenCapture.Text = AppSettings.Default.txt212;

                btnUpdate.TextLine1 = AppSettings.Default.txt214;

                kryptonRibbonGroupButtonLang.TextLine1 = AppSettings.Default.txt300Language;
                 
                ribbtnShapes.TextLine1 = AppSettings.Default.txt301Shapes;
                ribbtnSplits.TextLine1 = AppSettings.Default.txt302Splits;
                ribbtnTwirls.TextLine1 = AppSettings.Default.txt303Twirls;
                // The special-effects button takes its label from txt304Droping.
                ribbtnSpecial.TextLine1 = AppSettings.Default.txt304Droping;

                //SPECIALS
                kryptonRibbonGroupButtonSpecialWater.TextLine1 = AppSettings.Default.txt305Water;
                // Each special-effect button takes its caption from its own numbered setting.
                kryptonRibbonGroupButtonSpecialFishEye.TextLine1 = AppSettings.Default.txt306FishEye;
                kryptonRibbonGroupButtonSpecialDisolve.TextLine1 = AppSettings.Default.txt307Disolve;
                kryptonRibbonGroupButtonSpecialCloud.TextLine1 = AppSettings.Default.txt308Clouds;
                kryptonRibbonGroupButtonSpecialWobble.TextLine1 = AppSettings.Default.txt309Wobble;
                kryptonRibbonGroupButtonSpecailWiggle.TextLine1 = AppSettings.Default.txt310Wiggle;
                kryptonRibbonGroupButtonSpecialWave.TextLine1 = AppSettings.Default.txt311Wave;
                kryptonRibbonGroupButtonSpecialHighlight.TextLine1 = AppSettings.Default.txt312Highlight;
                // Some buttons split their caption over TextLine1 and TextLine2, each taken from a
                // separate setting.
                kryptonRibbonGroupButtonSpecialPixelIn.TextLine1 = AppSettings.Default.txt313Pixel1;
                kryptonRibbonGroupButtonSpecialPixelIn.TextLine2 = AppSettings.Default.txt314PixelIn1;
                kryptonRibbonGroupButtonSpecailPixel.TextLine1 = AppSettings.Default.txt315Pixel2;
                kryptonRibbonGroupButtonSpecailPixel.TextLine2 = AppSettings.Default.txt316PixelIn2;
                kryptonRibbonGroupButtonSpecailShrink.TextLine1 = AppSettings.Default.txt317Shrink;
                kryptonRibbonGroupButtonSpecialSideFade.TextLine1 = AppSettings.Default.txt318Side;
                kryptonRibbonGroupButtonSpecialSideFade.TextLine2 = AppSettings.Default.txt319Fade;
                kryptonRibbonGroupButtonSpecialZoomfade.TextLine1 = AppSettings.Default.txt320Zoom;
                kryptonRibbonGroupButtonSpecialZoomfade.TextLine2 = AppSettings.Default.txt321Fade;
                kryptonRibbonGroupButtonSpecialBrightfade.TextLine1 = AppSettings.Default.txt322Bright;
                kryptonRibbonGroupButtonSpecialBrightfade.TextLine2 = AppSettings.Default.txt323Fade;
                kryptonRibbonGroupButtonSpecialBlinds.TextLine1 = AppSettings.Default.txt324Blind;
                kryptonRibbonGroupButtonSpecialSpiral.TextLine1 = AppSettings.Default.txt325Spiral;
                kryptonRibbonGroupButtonSpecailCBlur.TextLine1 = AppSettings.Default.txt326CircularBlur;
                // The circular blur button's second line comes from a decoded constant rather than
                // from a setting.
                kryptonRibbonGroupButtonSpecailCBlur.TextLine2 = StringCodec.DecodeString("");

                contextSplitVertical.Text = AppSettings.Default.txt327SplitVertical;
                contextSplit.Text = AppSettings.Default.txt328Split;
                contextSplitHorizontal.Text = AppSettings.Default.txt329SplitHorizontal;
                contextPanoramaBlocks.Text = AppSettings.Default.txt330PanoramaBlocks;
                contextPanoramaHorizontal.Text = AppSettings.Default.txt331PanoramaHorizontal;
                contextPanoramaVertical.Text = AppSettings.Default.txt332PanoramaVertical;
                contextTwirlMicro.Text = AppSettings.Default.txt333MicroTwirl;
                contextTwirlOver.Text = AppSettings.Default.txt334TwirlOver;
                contextTwirlIn.Text = AppSettings.Default.txt335TwirlIn;
                contextCircle.Text =AppSettings.Default.txt336Circle;
                contextEllipse.Text = AppSettings.Default.txt337Ellipse;
                contextRaCircle.Text = AppSettings.Default.txt338RandomCircle;
                contextRec.Text = AppSettings.Default.txt339Box;

                // For three specific language codes, the buy button's Text and Tag and
                // kryptonContextMenuItem1's Text come from decoded constants. For any other
                // language these three values are not touched here. The checks are separate ifs,
                // so each one is tested on its own.
                if (AppSettings.Default.Lang == StringCodec.DecodeString("fŤ"))
                {
                    kryptonButtonBuyNow.Text = StringCodec.DecodeString("");
                    kryptonButtonBuyNow.Tag = StringCodec.DecodeString("Fń");
                    kryptonContextMenuItem1.Text=StringCodec.DecodeString("");
                }
                if(AppSettings.Default.Lang==StringCodec.DecodeString("lŭ"))
                {
                    kryptonButtonBuyNow.Text =StringCodec.DecodeString("");
                    kryptonButtonBuyNow.Tag =StringCodec.DecodeString("Lō");
                    kryptonContextMenuItem1.Text = StringCodec.DecodeString("");
                }

                if (AppSettings.Default.Lang == StringCodec.DecodeString("gů"))
                {
                    kryptonButtonBuyNow.Text = StringCodec.DecodeString("");
                    kryptonButtonBuyNow.Tag = StringCodec.DecodeString("Gŏ");
                    kryptonContextMenuItem1.Text = StringCodec.DecodeString("");
                }
            }
            catch (Exception ae)
            {
            // The decoded prefix is put in front of the full exception text before it goes to the
            // log.
            ErrorLogger.Log(StringCodec.DecodeString("") + ae.ToString());

            }
        }

        /// <summary>
        /// Copy one row of the FileList (DataGridView) over another row
        /// </summary>
        /// <param name="insertIndex"></param>
        /// <param name="selectedIndex"></param>
        private void CopyGridRow(int insertIndex, int selectedIndex)
        {
           
            // Overwrites the five cells of row insertIndex with those of row selectedIndex and
            // adds no row. For example, CopyGridRow(2, 5) makes row 2 hold row 5's values and
            // leaves row 5 as it was. Both indices must be existing rows. An out-of-range index
            // throws and is logged, and any columns copied before the failure stay changed.
            try
            {
                grid[0, insertIndex].Value = grid[0, selectedIndex].Value;
                grid[1, insertIndex].Value = grid[1, selectedIndex].Value;
                grid[2, insertIndex].Value = grid[2, selectedIndex].Value;

                grid[3, insertIndex].Value = grid[3, selectedIndex].Value;
                grid[4, insertIndex].Value = grid[4, selectedIndex].Value;
            }
            catch (Exception ac)
            {
                ErrorLogger.Log(StringCodec.DecodeString("") + ac.ToString());
            }
        }

        /// <summary>
        /// The main file-adding subroutine
        /// pictureFileNames is a string array holding the file names
        /// framecnts is a string array 
        /// atIndex - if the user wants to add one picture at selected row, this is the Index of seclected row.Otherwise we call it with -1. 
        ///
        /// This method works for both add one or more pictures methods 
        /// </summary>
        /// <param name="pictureFileNames"></param>
        /// <param name="framecnts"></param>
        /// <param name="atIndex"></param>
        private void AddFilesToGrid(string[] pictureFileNames, string[] framecnts,int atIndex)
        {
        
            try
            {
                // Stays true while no row has failed. Any failure sets it to false, which at the
                // end switches from showing the preview to showing the error message.
                bool firstTimeErrorInsert = true;

                // Holds the unique file name given to the current file's working copy.
                string fn = StringCodec.DecodeString("");

                // The working folder is created on demand so that File.Copy below has a target.
                if (Directory.Exists(myNewGUIDdir) == false)
                {
                    Directory.CreateDirectory(myNewGUIDdir);
                }

                //add to the end of the reference list 
                if (atIndex == -1)
                {
                    // Append branch: each file gets a new last row, which grid.Rows.Count - 1
                    // addresses through the rest of the loop.
                    for (int i = 0; i < pictureFileNames.Length; ++i)
                    {
                        grid.Rows.Add(1);

                        //0 column - show picture name on screen
                        grid[0, grid.Rows.Count - 1].Value = TextOP.GetSafeFileBaseName(pictureFileNames[i]);

                        // The copy's name comes from BuildUniqueFileName. Its full path is
                        // myNewGUIDdir, then a decoded separator, then fn, the same shape used in
                        // columns 1 and 4 and when deleting.
                        fn = TextOP.BuildUniqueFileName(pictureFileNames[i]);

                        // If the copy fails, columns 1 and 4 stay empty unless the source name
                        // starts with the decoded marker. In that case the source name itself goes
                        // into column 1.
                        try
                        {
                            System.IO.File.Copy(pictureFileNames[i], myNewGUIDdir + StringCodec.DecodeString("]") + fn);
                            //1 col - path of the copy of the original picture  
                            grid[1, grid.Rows.Count - 1].Value = myNewGUIDdir + StringCodec.DecodeString("]") + fn;
                            //4 - only the file name (no path) of the copy we made
                            grid[4, grid.Rows.Count - 1].Value = fn;
                        }
                        catch (Exception)
                        {
                            if ((pictureFileNames[i].Substring(0, 1) == StringCodec.DecodeString("\u007F")))//video file - original is our copy 
                            {
                                grid[1, grid.Rows.Count - 1].Value = pictureFileNames[i];
                                //0 col
                                grid[0, grid.Rows.Count - 1].Value = GetTransitionEffect(pictureFileNames[i]);
                            }
                        }

                        // Only framecnts[0] is checked. When it matches the decoded constant,
                        // every row gets defFNoText. Otherwise framecnts[i] is read, so framecnts
                        // must then have at least as many entries as pictureFileNames.
                        if (framecnts[0] == StringCodec.DecodeString(""))
                        {
                            grid[2, grid.Rows.Count - 1].Value = defFNoText;
                        }
                        else
                        {
                            grid[2, grid.Rows.Count - 1].Value = framecnts[i];
                        }

                        // If column 1 is still null because the copy failed without the marker,
                        // ToString throws NullReferenceException. That is rethrown to the catch
                        // below, which marks the row as failed. A marked path instead has its
                        // column 0 replaced by GetTransitionEffect's result.
                        try
                        {
                            try
                            {
                                if (grid[1, grid.Rows.Count - 1].Value.ToString().Length > 1 && grid[1, grid.Rows.Count - 1].Value.ToString().Substring(0, 1) == StringCodec.DecodeString("\u007F"))
                                {
                                    grid[0, grid.Rows.Count - 1].Value = GetTransitionEffect(grid[1, grid.Rows.Count - 1].Value.ToString());
                                }
                            }
                            catch (NullReferenceException nre)
                            {
                                throw nre;
                            }
                            catch (Exception innerEx)
                            {
                                throw innerEx;
                            }
                        }
                        catch (Exception ae)
                        {
                            // Removes the working copy named in column 4. Errors while deleting,
                            // for example when no copy was made, are ignored.
                            try
                            {
                                File.Delete(myNewGUIDdir + StringCodec.DecodeString("]") + grid[4, grid.Rows.Count - 1].Value);
                            }
                            catch (Exception)
                            { }

                            // The failed row stays in the grid, with its display name prefixed by
                            // a failure text. That text is a decoded constant for one language and
                            // txt99 for all others.
                            if (AppSettings.Default.Lang == StringCodec.DecodeString("gů"))
                            {
                                grid[0, grid.Rows.Count - 1].Value = StringCodec.DecodeString("") + grid[0, grid.Rows.Count - 1].Value;
                            }
                            else
                            {
                                grid[0, grid.Rows.Count - 1].Value = AppSettings.Default.txt99 + grid[0, grid.Rows.Count - 1].Value;
                            }

                            firstTimeErrorInsert = false;
                        }

                        // Column 3 is written for every appended row, failed rows included.
                        grid[3, grid.Rows.Count - 1].Value = StringCodec.DecodeString("");
                    }
                }
                else
                {
                    //When we are here, we have to INSERT the selected files (pictureFileNames elements)at and after the selected row 
                    string fileNameLenStr = StringCodec.DecodeString("");

                    // Worked example: with atIndex 2 and files A, B, C, C is inserted at 3. B is
                    // then inserted at 3 and pushes C to 4, and A at 3 pushes both down, leaving
                    // A, B, C at rows 3, 4, 5.
                    for (int i = pictureFileNames.Length - 1; i > -1; --i)
                    {
                        //Reverse loop here is because I add the new items with a hardcoded Index here. 
                        //I mean if I would not do that, the last row user selected would be the last - after the insert
                        grid.Rows.Insert(atIndex + 1,new object[] { });

                        //0 column - show picture name on screen
                        grid[0, atIndex+1].Value = TextOP.GetSafeFileBaseName(pictureFileNames[i]);

                        // Rows are always addressed as atIndex + 1, because each insert puts the
                        // current file at that position.
                        fn = TextOP.BuildUniqueFileName(pictureFileNames[i]);

                        try
                        {
                            // Same copy rules as the append branch. A failed copy without the
                            // marker leaves column 1 null.
                            System.IO.File.Copy(pictureFileNames[i], myNewGUIDdir + StringCodec.DecodeString("]") + fn);
                            //1 col - path of the copy of the original picture  
                            grid[1, atIndex + 1].Value = myNewGUIDdir + StringCodec.DecodeString("]") + fn;
                            //4 - only the file name (no path) of the copy we made
                            grid[4, atIndex + 1].Value = fn;
                        }
                        catch (Exception)
                        {
                            if ((pictureFileNames[i].Substring(0, 1) == StringCodec.DecodeString("\u007F")))//video file - original is our copy 
                            { 
                            grid[1, atIndex + 1].Value = pictureFileNames[i];
                            //0 col
                            grid[0, atIndex + 1].Value = GetTransitionEffect(pictureFileNames[i]);
                            }
                        }

                        // Same frame count rule as the append branch, with framecnts indexed by
                        // the same i as the file.
                        if (framecnts[0] == StringCodec.DecodeString(""))
                        {
                            grid[2, atIndex + 1].Value = defFNoText;
                        }
                        else
                        {
                            grid[2, atIndex + 1].Value = framecnts[i];
                        }

                        try
                        {
                            try
                            {
                                // A null column 1 throws here on ToString, so a failed copy is
                                // flagged as a failed row.
                                string picturePath = grid[1, atIndex + 1].Value.ToString();

                                if(picturePath==null)
                                {
                                    picturePath = StringCodec.DecodeString("");
                                }

                                fileNameLenStr = picturePath;
                                // A path of length 0 or 1 skips both checks below and counts as a
                                // success.
                                if (fileNameLenStr.Length > 1)
                                {
                                    if (grid[1, atIndex + 1].Value.ToString().Substring(0, 1) == StringCodec.DecodeString("\u007F"))
                                    {
                                        grid[0, atIndex + 1].Value = GetTransitionEffect((grid[1, atIndex + 1].Value.ToString()));
                                    }
                                    else
                                    {
                                        // For an unmarked path, the source file is read whole and
                                        // decoded into btnExtra.Image. A file that is not a
                                        // readable image throws and flags the row, a check the
                                        // append branch does not make.
                                        btnExtra.Image = Image.FromStream(new MemoryStream((File.ReadAllBytes(pictureFileNames[i]))));
                                    }
                                }
                            }
                            catch (NullReferenceException nre)
                            {
                                throw nre;
                            }
                            catch (Exception innerEx)
                            {
                                throw innerEx;
                            }
                        }
                        catch (Exception ae)
                        {
                            // Unlike the append branch, this branch neither deletes the copy on
                            // failure nor writes column 3.
                            if (AppSettings.Default.Lang == StringCodec.DecodeString("gů"))
                            {
                                grid[0, atIndex + 1].Value = StringCodec.DecodeString("") + grid[0, atIndex + 1].Value;
                            }
                            else
                            {
                                grid[0, atIndex + 1].Value = AppSettings.Default.txt99 + grid[0, atIndex + 1].Value;
                            }

                            firstTimeErrorInsert = false;
                        }
                    }
                }

                // With no failed row, the preview shows row 0 whatever rows were added. Otherwise
                // a language-dependent message is shown and btnExtra's image is cleared.
                if (firstTimeErrorInsert)
                {
                    ShowPreviewImage(0);
                }
                else
                {
                    if (AppSettings.Default.Lang == StringCodec.DecodeString("gů"))
                    {
                        MessageBox.Show(StringCodec.DecodeString(""));
                    }
                    else
                    {
                        MessageBox.Show(AppSettings.Default.txt100);
                    }

                    btnExtra.Image = null;
                }
            }
            catch (Exception ex)
            {
                // Errors outside the per-file handling, such as failing to create the working
                // folder, end the whole add. The full exception text is shown to the user and also
                // logged.
                MessageBox.Show(ex.ToString());

                ErrorLogger.Log(StringCodec.DecodeString("") + ex.ToString());
            }
        }

        /// <summary>
        /// After the user confirms the add dialog, remember its folder 
        /// and add the chosen files to the end of the list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAddDialogFileOk(object sender, CancelEventArgs e)
        {
            // The value TextOP.GetTextBeforeLastBracket takes from diaAdd.FileName is saved as
            // defAddPicPath. ShowAddPicturesDialog uses it as the starting folder when that
            // directory exists.
            try
            {
                AppSettings.Default.defAddPicPath = TextOP.GetTextBeforeLastBracket(diaAdd.FileName);
                AppSettings.Default.Save();

                // A one-element array holding the constant that AddFilesToGrid compares
                // framecnts[0] against. Every chosen file therefore gets defFNoText, and the index
                // -1 appends them at the end of the list.
                string[] frameCounts = new string[1];
                frameCounts[0] = StringCodec.DecodeString("");

                //call the file add subroutine
                //files, frames, insert index 
                AddFilesToGrid(diaAdd.FileNames, frameCounts, -1);
            }
            catch (Exception ex)
            {
                // A failure here, including one from saving settings, is only logged and no files
                // are added.
                ErrorLogger.Log(StringCodec.DecodeString("") + ex.ToString());
            }
        }

        /// <summary>
        /// After the user clicks on one or more rows and presses the Frame Count Set button, 
        /// we open the fnumber form and we use the user's/defaultset data.
        /// Works for single row selection and multiple row selection. 
        /// </summary>
        private void ApplyFrameCount()
        {
            try
            {
                // The form is opened modally with the current default count. Its results are read
                // back from AppSettings after it closes, not from the form object.
                FrameCountForm frameCountForm = new FrameCountForm();
                frameCountForm.isFull = true;
                
                frameCountForm.SetFrameNumberText(defFNoText);
                frameCountForm.ShowDialog();
                frameCountForm.Dispose();
                // The default count is updated before the scope is checked, so even the doNothing
                // case changes the count that later added files get.
                defFNoText = AppSettings.Default.framecnt;
                // doNothing is checked first and wins over doAll. If neither is set, only the
                // selected rows are changed.
                if (AppSettings.Default.doNothing)
                {

                }
                else if (AppSettings.Default.doAll)
                {
                    //Change frames for ALL files 

                    for (int i = 0; i < grid.Rows.Count; ++i)
                    {
                        // Writes the count into column 2 of every row.
                        grid[2, i].Value = defFNoText;
                    }
                }
                else
                {
                    //Change frames for selected files 

                    for (int i = 0; i < grid.SelectedRows.Count; ++i)
                    {
                        // SelectedRows gives row objects, and their Index finds each grid row. If
                        // no row is selected, no value changes.
                        grid[2, grid.SelectedRows[i].Index].Value = defFNoText;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Log(StringCodec.DecodeString("") + ex.ToString());
            }
        }

        /// <summary>
        /// Frame count click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFrameCountClick(object sender, EventArgs e)
        {

            // All frame count logic, including error logging, lives in ApplyFrameCount.
            ApplyFrameCount();
        }

        /// <summary>
        /// Show the file select with the last used folder or the myPictures if there is no last used folder
        /// </summary>
        private void ShowAddPicturesDialog()
        {
            try
            {
                // The file name is cleared so an earlier choice is not shown again.
                diaAdd.FileName = StringCodec.DecodeString("");
                // My Pictures is the fallback starting folder, used only when it exists.
                if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures)))
                {
                    diaAdd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                }

                // A saved folder overrides My Pictures, but only if it still exists and differs
                // from the decoded constant.
                if (Directory.Exists(AppSettings.Default.defAddPicPath) && AppSettings.Default.defAddPicPath != StringCodec.DecodeString(""))
                {
                    diaAdd.InitialDirectory = AppSettings.Default.defAddPicPath;
                }

                diaAdd.AddExtension = true;
                // The filter string comes from TextOP.aaq. FilterIndex is 1-based, so 2 selects
                // its second entry.
                diaAdd.Filter = TextOP.aaq();
                diaAdd.FilterIndex = 2;

                // One language takes its title from a decoded constant, and all others use txt101.
                if (AppSettings.Default.Lang == StringCodec.DecodeString("gů"))
                {
                    diaAdd.Title = StringCodec.DecodeString("");
                }
                else
                {
                    diaAdd.Title = AppSettings.Default.txt101;
                }

                // No files are read after ShowDialog here. OnAddDialogFileOk reads
                // diaAdd.FileNames, and afterwards focus goes back to the grid.
                diaAdd.ValidateNames = true;

                //add
                diaAdd.ShowDialog();

                //focus on the file grid 
                grid.Focus();
            }
            catch (Exception ex)
            {
                // Failures in setting up or showing the dialog are only logged.
                ErrorLogger.Log(StringCodec.DecodeString("") + ex.ToString());
            }
        }

        /// <summary>
        /// Click event for the add-picture-from-file menuitem item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAddPicturesClick(object sender, EventArgs e)
        {

            // All dialog setup and error handling lives in ShowAddPicturesDialog.
            ShowAddPicturesDialog();       
        }
    }
}
