/*
 * Main window of a tool that turns a list of pictures into an AVI clip. A grid holds one row per
 * entry: a display name, either a file path or a "~" effect command, and a frame count. Load
 * settles the licence state, the language, default folders, counters, the codec check and an
 * online update and advert check, in that order. Adding pictures runs from picAdd through the
 * dialog's FileOk event into addFiles, which marks unreadable rows. picRemove takes selected rows
 * out and can put them on the clipboard, and PreviewPicture shows the selected row in btnExtra.
 * defFNoText holds the default frame count that new rows receive, and Settings.Default.Lang
 * decides between built-in English text and the txtNNN settings strings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ComponentFactory.Krypton.Toolkit;

using System.Media;

using System.Text;

namespace Picture2avi
{
    public partial class frmTClip : KryptonForm
    {
        // Edition: pro starts true so that Load runs the key check; without a valid key Load
        // sets it false (shareware).
        private bool pro = true;
        /// <summary>
        /// Picks the trial update file in Load; together with pro being false, it makes timStart
        /// open the registration dialog.
        /// </summary>
        private bool trialMode = false;
        /// <summary>
        /// Passed to ArgsClass.getCommaCmdArgs in Load, and the result fills ribTextBox.
        /// </summary>
        private string filename = "unknown.csv";
        /// <summary>
        /// Default frame count text, loaded from the framecnt setting. addFiles writes it into
        /// column 2 of new rows, and framecount writes it into existing rows.
        /// </summary>
        private string defFNoText = "";
        /// <summary>
        /// Counts timStart ticks: the first tick does start-up cleanup, and the eleventh ends the
        /// start phase.
        /// </summary>
        private int startTicks;
        /// <summary>
        /// One client used for both downloads in Load: the update file and the advert image.
        /// </summary>
        private System.Net.WebClient myWebClient = new System.Net.WebClient();
        /// <summary>
        /// Fields 2 and 3 of the update file, with spaces replaced by %20. In this form, only the
        /// image URL is used.
        /// </summary>
        private string advert_img_url = "";
        private string advert_url = "";
        private byte fullwaitMode;
        private int whatToDoWithBox;
        /// <summary>
        /// Helper for splitting paths into folder and file name, for the open-dialog filter and for
        /// the default browser path.
        /// </summary>
        private TextOperationsClass TextOP = new TextOperationsClass();

        /// <summary>
        /// Column 1 of the grid holds either a file path or one of these values. addFiles and
        /// PreviewPicture treat any value whose first character is "~" as an effect, not a file.
        /// </summary>
        private const string commandPUSHLEFTTORIGHT = "~PUSHLEFTTORIGHT";
        private const string commandPUSHRIGHTTOLEFT = "~PUSHRIGHTTOLEFT";
        private const string commandPUSHTOPTOBOTTOM = "~PUSHTOPTOBOTTOM";
        private const string commandPUSHBOTTOMTOTOP = "~PUSHBOTTOMTOTOP";
        private const string commandSLIDEDIAGTL = "~SLIDEDIAGTL";
        private const string commandSLIDEDIAGBL = "~SLIDEDIAGBL";
        private const string commandSLIDEDIAGTR = "~SLIDEDIAGTR";
        private const string commandSLIDEDIAGBR = "~SLIDEDIAGBR";
        private const string commandSLIDEDIAGLR = "~SLIDEDIAGLR";
        private const string commandSLIDEDIAGRL = "~SLIDEDIAGRL";
        private const string commandSLIDEDIAGTB = "~SLIDEDIAGTB";
        private const string commandSLIDEDIAGBT = "~SLIDEDIAGBT";
        private const string commandFADE = "~FADE";
        private const string commandRECT = "~RECT";
        private const string commandSPLIT = "~SPLIT_V";
        private const string commandSPLIT_Q = "~SPLIT_Q";
        private const string commandSPLIT_H = "~SPLIT_H";
        private const string commandSPIRAL = "~SPIRAL";
        private const string commandPANORAMA = "~PANORAMA";
        private const string commandPANORAMA_H = "~PANORAMA_H";
        private const string commandPANORAMA_V = "~PANORAMA_V";
        private const string commandELLIPSE = "~ELLIPSE";
        private const string commandCIRCLE = "~CIRCLE";
        private const string commandBLOOD = "~BLOOD";
        private const string commandWATER = "~WATER";
        private const string commandWAVE = "~WAVE";
        private const string commandBLINDS = "~BLINDS";
        private const string commandDISOLVE = "~DISOLVE";
        private const string commandFISHEYE2 = "~FISHEYE2";
        private const string commandCLOUD = "~CLOUD";
        private const string commandTwirlMicro = "~MICROTWIRL";
        private const string commandMB = "~MB";
        private const string commandZOOMFADE = "~ZOOMFADE";
        private const string commandTWIRL_IN = "~TWIRLIN";
        private const string commandPIXEL_OUT = "~PIXEL_OUT";
        private const string commandWOBBLE = "~WOBBLE";
        private const string commandWIGGLE = "~WIGGLE";
        private const string commandRCR = "~RCR";
        private const string commandSIDEFADE = "~SIDEFADE";
        private const string commandTwirlOver = "~TWIRLOVER";
        private const string commandSHRINK = "~SHRINK";
        private const string commandBRIGHTFADE = "~BRIGHTFADE";
        private const string commandBSWIRL2 = "~BSWIRL2";
        private const string commandHIGHLIGHT = "~HIGHLIGHT";
        private const string commandCR1 = "~CR1";
        private const string commandCR2 = "~CR2";
        private const string commandCR3 = "~CR3";
        private const string commandFISHEYE = "~FISHEYE";
        private const string commandCBLUR = "~CBLUR";
        private const string commandSWIRLGRID1 = "SWIRLGRID1";
        private const string commandSWIRLGRID2 = "SWIRLGRID2";
        private const string commandSWIRL1 = "~SWIRL1";
        private const string commandSWIRL2 = "~SWIRL2";
        private const string commandSWIRL3 = "~SWIRL3";
        private const string commandSWIRL4 = "~SWIRL4";
        private const string commandPIXEL1 = "~PIXELS";
        private const string commandSMOOTHSWIRL2 = "~SMOOTHSWIRL2";
        private const string commandSMOOTHSWIRL3 = "~SMOOTHSWIRL3";
        private const string commandSMOOTHSWIRL4 = "~SMOOTHSWIRL4";

        // Display names of the effects; setTClipLang replaces nine of them.
        private string constPUSHLEFTTORIGHT = "Push left to right";
        private string constPUSHRIGHTTOLEFT = "Push right to left";
        private string constPUSHTOPTOBOTTOM = "Push top to bottom";
        private string constPUSHBOTTOMTOTOP = "Push bottom to top";
        private string constSLIDEDIAGTL = "Slide top left";
        private string constSLIDEDIAGBL = "Slide bottom left";
        private string constSLIDEDIAGTR = "Slide top right";
        private string constSLIDEDIAGBR = "Slide bottom right";
        private string constSLIDEDIAGLR = "left right";
        private string constSLIDEDIAGRL = "right left";
        private string constSLIDEDIAGTB = "top bottom";
        private string constSLIDEDIAGBT = "bottom top";
        private string constFADE = "Fade";
        private string constRECT = "Box";
        private string constSPLIT = "Split vertical";
        private string constSPLIT_Q = "Split";
        private string constSPLIT_H = "Split horizontal";
        private string constSPIRAL = "Spiral";
        private string constPANORAMA = "Panorama blocks";
        private string constPANORAMA_H = "Panorama horizontal";
        private string constPANORAMA_V = "Panorama vertical";
        private string constELLIPSE = "Ellipse";
        private string constCIRCLE = "Circle";
        private string constBLOOD = "Blood";
        private string constWATER = "Water";
        private string constWAVE = "Wave";
        private string constBLINDS = "Blinds";
        private string constDISOLVE = "Disolve";
        private string constFISHEYE2 = "";
        private string constCLOUD = "Cloud";
        private string constTwirlMicro = "Micro twirl";
        private string constMB = "";
        private string constZOOMFADE = "Zoomfade";
        private string constTWIRL_IN = "Twirl in";
        private string constPIXEL_OUT = "";
        private string constWOBBLE = "Wobble";
        private string constWIGGLE = "Wiggle";
        private string constRCR = "Random Circle";
        private string constSIDEFADE = "Sidefade";
        private string constTwirlOver = "Twirl over";
        private string constSHRINK = "Shrink";
        private string constBRIGHTFADE = "Brightfade";
        private string constBSWIRL2 = "";
        private string constHIGHLIGHT = "Highlight";
        private string constCR1 = "";
        private string constCR2 = "";
        private string constCR3 = "";
        private string constFISHEYE = "Fish-eye";
        private string constCBLUR = "Circular blur";
        private string constSWIRLGRID1 = "";
        private string constSWIRLGRID2 = "";
        private string constSWIRL1 = "";
        private string constSWIRL2 = "";
        private string constSWIRL3 = "";
        private string constSWIRL4 = "";
        private string constPIXEL1 = "Pixel";
        private string constSMOOTHSWIRL2 = "";
        private string constSMOOTHSWIRL3 = "";
        private string constSMOOTHSWIRL4 = "";

        /// <summary>
        /// Layout runs right after InitializeComponent, so the first paint already has the panel,
        /// advert and grid in place.
        /// </summary>
        public frmTClip()
        {
            InitializeComponent();
            SizeCheck();
        }

        /// <summary>
        /// Lays out the controls that have no anchors: the panel at the right edge, the advert at
        /// the bottom and the grid between them.
        /// </summary>
        private void SizeCheck()
        {
            // A minimized form has a collapsed client area, and the arithmetic below would then
            // give sizes that make no sense.
            if (WindowState == FormWindowState.Minimized) return;
            // Order matters: the grid's width depends on panelControl.Left and its height on
            // lblAdvert.Top. For example, with an 800x600 client area, a 200-wide panel and a
            // 60-high advert, the panel sits at x=588, the advert at y=540, and a grid at x=12
            // becomes 564 wide.
            panelControl.Left = ClientSize.Width - panelControl.Width - 12;
            panelControl.Height = ClientSize.Height - panelControl.Top;
            lblAdvert.Top = ClientSize.Height - lblAdvert.Height;
            grid.Width = panelControl.Left - grid.Left - 12;
            grid.Height = lblAdvert.Top - grid.Top;
        }

        /// <summary>
        /// Maximize and restore do not raise ResizeEnd, so Resize also runs the layout; ResizeEnd
        /// covers the end of a drag.
        /// </summary>
        private void frmTClip_Resize(object sender, EventArgs e)
        {
            SizeCheck();
        }

        private void frmTClip_ResizeBegin(object sender, EventArgs e)
        {
        }


        private void frmTClip_ResizeEnd(object sender, EventArgs e)
        {
            
            SizeCheck();
        }
      
        /// <summary>
        /// Start-up sequence. It does the licence check, applies the language, fills empty path
        /// settings, stores the counters, runs the codec check, then does the update and advert
        /// download. Every failure in the network part is caught and ignored.
        /// </summary>
        private void frmTClip_Load(object sender, EventArgs e)
        {
            if (pro)
            {
                btnPro.Visible = false;
                lblAdvert.Visible = false;
                // Up to three rounds. A round whose key still fails reads license.key from the
                // program folder; a missing or unreadable file leaves key unchanged. If the key
                // still fails, the round shows frmProEnter. Once a key passes, the remaining
                // rounds do nothing.
                string key = "";
                frmProEnter FSettings = new frmProEnter();
                for (int i = 0; i <= 2; i++)
                {
                    if (!FSettings.checkKey(key))
                    {

                        try
                        {
                            key = File.ReadAllText(Application.StartupPath + @"\license.key");
                        }
                        catch (Exception ex)
                        {
                        }
                        if (!FSettings.checkKey(key))
                        {
                            FSettings.ShowDialog();
                        }
                    }


                }
                // If the key still fails after the three rounds, the form switches to shareware:
                // pro becomes false, and the Pro button and advert become visible again.
                if (!FSettings.checkKey(key))
                {
                    MessageBox.Show("No valid Key, Shareware version activated");
                    pro = false;
                    btnPro.Visible = true;
                    lblAdvert.Visible = true;
                }

            }
            defFNoText = Picture2avi.Properties.Settings.Default.framecnt;
            string newinst = "en";
            // The contents of inst_lang.txt are lowercased and saved as instlang. They are then
            // compared exactly against the fifteen codes below, so spaces or a line break in the
            // file match no code, and the value is only stored.
            if (File.Exists(Application.StartupPath + @"\inst_lang.txt"))
            {
                newinst = File.ReadAllText(Application.StartupPath + @"\inst_lang.txt").ToLower();
                Picture2avi.Properties.Settings.Default.instlang = newinst;
                Picture2avi.Properties.Settings.Default.Save();


                if (newinst == "cz")
                {
                    langchange("cz");

                }
                if (newinst == "de")
                {
                    langchange("de");

                }
                if (newinst == "dk")
                {
                    langchange("dk");

                }

                if (newinst == "en")
                {
                    langchange("en");

                }

                if (newinst == "es")
                {
                    langchange("es");

                }
                if (newinst == "fi")
                {
                    langchange("fi");

                }

                if (newinst == "fr")
                {
                    langchange("fr");

                }
                if (newinst == "hu")
                {
                    langchange("hu");

                }
                if (newinst == "it")
                {
                    langchange("it");

                }

                if (newinst == "nl")
                {
                    langchange("nl");

                }
                if (newinst == "no")
                {
                    langchange("no");

                }
                if (newinst == "po")
                {
                    langchange("po");

                }
                if (newinst == "pt")
                {
                    langchange("pt");

                }
                if (newinst == "ru")
                {
                    langchange("ru");

                }
                if (newinst == "sl")
                {
                    langchange("sl");
                }
            }
            //first check paths
            if (Picture2avi.Properties.Settings.Default.PfadScreenShot == "")
            {
                Picture2avi.Properties.Settings.Default.PfadScreenShot = Application.StartupPath + @"\Screenshots";
                Picture2avi.Properties.Settings.Default.Save();
            }


            if (Picture2avi.Properties.Settings.Default.PfadSShotFull == "")
            {
                Picture2avi.Properties.Settings.Default.PfadSShotFull = Application.StartupPath + @"\Screenshots";
                Picture2avi.Properties.Settings.Default.Save();
            }


            if (Picture2avi.Properties.Settings.Default.PfadWebcam == "")
            {
                Picture2avi.Properties.Settings.Default.PfadWebcam = Application.StartupPath + @"\Webcam";
                Picture2avi.Properties.Settings.Default.Save();
            }

            if (Picture2avi.Properties.Settings.Default.PfadScan == "")
            {
                Picture2avi.Properties.Settings.Default.PfadScan = Application.StartupPath + @"\Scan";
                Picture2avi.Properties.Settings.Default.Save();
            }
            ArgsClass AC = new ArgsClass();
            ribTextBox.Text = AC.getCommaCmdArgs(filename);
            // A non-English Lang first has langClass.makeLang build its texts. Then langchange
            // runs with the saved Lang, after any call made for inst_lang.txt above, so the saved
            // Lang is the last one applied.
            if ( Picture2avi.Properties.Settings.Default.Lang != "en")
            {
                    
                        langClass lC = new langClass();

                        lC.makeLang( Picture2avi.Properties.Settings.Default.Lang.ToLower());

            }
            langchange(Picture2avi.Properties.Settings.Default.Lang);
            // English keeps the designer texts and only sets this tooltip. Any other language has
            // setTClipLang copy the txtNNN settings into the controls.
            if (Picture2avi.Properties.Settings.Default.Lang == "en")
            {

                btnBigAddPictures.ToolTipBody = "(ALT+A)\nYou can select several files, if you hold down the shift-key while clicking the filenames.\nIt is also possible to add the entire contents of a folder. (ALT-E)";

            }
            else
            {
                //now we adjust the language
                setTClipLang();

            }
            // Audio is switched off on every start; the Save below stores this together with the
            // other changes.
            Picture2avi.Properties.Settings.Default.DoAudio = false;
            // The placeholder "default" is replaced with sample.avi in the Documents folder. When
            // that folder does not exist, the file goes at the root of drive C.
            if ( Picture2avi.Properties.Settings.Default.defOutPath == "default" )
            {
                if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal)))
                {
                    Picture2avi.Properties.Settings.Default.defOutPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "sample.avi");
                }
                else
                {
                    Picture2avi.Properties.Settings.Default.defOutPath = @"c:\sample.avi";
                }
            }
            // The start counter only grows while below 100. For example, 99 becomes 100 and then
            // stays there on later starts.
            if (Picture2avi.Properties.Settings.Default.startcnt < 100)
            {
                int startcnt = Picture2avi.Properties.Settings.Default.startcnt;
                startcnt++;


                Picture2avi.Properties.Settings.Default.startcnt = startcnt;
            }
            Picture2avi.Properties.Settings.Default.Save();

            // The codec check only runs while the codecx setting still reads "None".
            if (Picture2avi.Properties.Settings.Default.codecx == "None")
            {
                startCodecCheck();

            }

            //check for updates
            try
            {
                // URL choice: German applies when either Lang or instlang is "de", trial overrides
                // the plain choice, and pro overrides everything.
                string updateURL = "http://www.updates.example/update_check.data";
                if (Picture2avi.Properties.Settings.Default.Lang == "de" | Picture2avi.Properties.Settings.Default.instlang == "de")
                {
                    updateURL = "http://www.updates.example/update_de_check.data";
                }
                if (trialMode)
                {

                    updateURL = "http://www.updates.example/update_trial_check.data";
                    if (Picture2avi.Properties.Settings.Default.Lang == "de" | Picture2avi.Properties.Settings.Default.instlang == "de")
                    {
                        updateURL = "http://www.updates.example/update_trial_de_check.data";
                    }

                }
                if (pro)
                {
                    updateURL = "http://www.updates.example/update_pro_check.data";
                }
                byte[] updateData = myWebClient.DownloadData(updateURL);
                string updateText = System.Text.Encoding.ASCII.GetString(updateData);
                // The reply is read as ASCII and split on '#'. Field 0 is the version number,
                // field 1 the download URL, field 2 the advert image and field 3 the advert link.
                // A non-numeric version or fewer than four fields throws, and the outer catch then
                // skips the advert as well.
                string[] fields = updateText.Split('#');
                int newversion = Convert.ToInt32(fields[0]);

                advert_img_url = fields[2].Replace(" ", @"%20");
                advert_url = fields[3].Replace(" ", @"%20");

                // Only a version above 8, or exactly -99, leads to the update notice. For example,
                // "9#..." shows it and "8#..." does not.
                if (newversion > 8 | newversion == -99)
                {
                    string dlurl = fields[1].Replace(" ", @"%20");
                    Uri dlUri;
                    // The unbraced if guards the whole try: only an absolute http or https link
                    // gets the message and a browser launch. The inner catch keeps a launch
                    // failure from skipping the advert step.
                    if (isWebUrl(dlurl, out dlUri))
                    try
                    {
                        if (Picture2avi.Properties.Settings.Default.Lang == "en")
                        {
                            MessageBox.Show("A new version of Picture2avi is available!", "Updates:");

                        }
                        else
                        {
                            MessageBox.Show(Picture2avi.Properties.Settings.Default.txt222, "Updates:");

                        }
                        // The link is passed quoted, so an address containing spaces or ampersands
                        // reaches the browser as a single argument.
                        System.Diagnostics.Process.Start(TextOP.GetDefaultBrowserPath(), "\"" + dlUri.AbsoluteUri + "\"");
                    }
                    catch (Exception ex)
                    { }
                }
                Uri advertImgUri;
                // A valid advert image replaces the label's text with the downloaded picture and
                // enables the label. When the download or decoding fails, the label stays as the
                // designer left it.
                if (advert_img_url != "" && isWebUrl(advert_img_url, out advertImgUri))
                {
                    byte[] imageArray = myWebClient.DownloadData(advertImgUri);

                    lblAdvert.Image = byteArrayToImage(imageArray);
                    lblAdvert.Text = "";
                    lblAdvert.Enabled = true;



                }
            }
            catch (Exception ex)
            {
            }
            // Polled only once Load is through: timStart ticks inside the key dialog's loop.
            timChecker.Enabled = true;
        }
        /// <summary>
        /// True only for absolute http or https URLs; relative paths, file: URIs and other schemes
        /// are rejected.
        /// </summary>
        private static bool isWebUrl(string url, out Uri uri)
        {
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
        /// <summary>
        /// The stream is deliberately left open: Image.FromStream needs it for the whole life of
        /// the image. Bytes that are not an image make FromStream throw.
        /// </summary>
        public Image byteArrayToImage(byte[] byteArrayIn)
        {
            MemoryStream ms = new MemoryStream(byteArrayIn);
            return Image.FromStream(ms);
        }
        /// <summary>
        /// Applies the non-English texts. btnPro gets a German or English literal, and everything
        /// else comes from numbered txtNNN settings. The header of grid column 1 is not changed
        /// here.
        /// </summary>
        private void setTClipLang()
        {
            if (Picture2avi.Properties.Settings.Default.Lang == "de")
            {
                btnPro.Text = "Brauchen Sie mehr Effekte? Holen Sie sich die Pro-Version von Picture2avi!";
            }
            else
            {
                btnPro.Text = "Need more effects?  Go and get the Picture2avi Pro version! ";
            }
            addWebcamMenuItem.Text = Picture2avi.Properties.Settings.Default.txt3;
            tabCommunity.Text = Picture2avi.Properties.Settings.Default.txt4;
            tabPlugins.Text = Picture2avi.Properties.Settings.Default.txt5;
            btnTranslate.TextLine1 = Picture2avi.Properties.Settings.Default.txt6;
            btnBigAddPictures.ToolTipBody = Picture2avi.Properties.Settings.Default.txt98;
            constPUSHLEFTTORIGHT = Picture2avi.Properties.Settings.Default.txt118;
            constPUSHRIGHTTOLEFT = Picture2avi.Properties.Settings.Default.txt119;
            constPUSHTOPTOBOTTOM = Picture2avi.Properties.Settings.Default.txt120;
            constPUSHBOTTOMTOTOP = Picture2avi.Properties.Settings.Default.txt121;
            constSLIDEDIAGTL = Picture2avi.Properties.Settings.Default.txt122;
            constSLIDEDIAGBL = Picture2avi.Properties.Settings.Default.txt123;
            constSLIDEDIAGTR = Picture2avi.Properties.Settings.Default.txt124;
            constSLIDEDIAGBR = Picture2avi.Properties.Settings.Default.txt125;
            constFADE = Picture2avi.Properties.Settings.Default.txt126;
            tabFileList.Text = Picture2avi.Properties.Settings.Default.txt127;
            btnClipPaste.TextLine1 = Picture2avi.Properties.Settings.Default.txt128;
            btnClipCopy.TextLine1 = Picture2avi.Properties.Settings.Default.txt129;
            btnClipCut.TextLine1 = Picture2avi.Properties.Settings.Default.txt130;
            ribbonGroupFileList.TextLine1 = Picture2avi.Properties.Settings.Default.txt131;
            ribbonGroupPictures.TextLine1 = Picture2avi.Properties.Settings.Default.txt132;
            btnBigAddPictures.TextLine1 = Picture2avi.Properties.Settings.Default.txt133;
            btnRemove.TextLine1 = Picture2avi.Properties.Settings.Default.txt134;
            btnFrames.TextLine1 = Picture2avi.Properties.Settings.Default.txt135;
            ribgrpPushSlide.TextLine1 = Picture2avi.Properties.Settings.Default.txt136;
            btnVideo.TextLine1 = Picture2avi.Properties.Settings.Default.txt137;
            btnVideo.TextLine2 = Picture2avi.Properties.Settings.Default.txt138;
            ribbonGroupConvert.TextLine1 = Picture2avi.Properties.Settings.Default.txt139;
            tabHelp.Text = Picture2avi.Properties.Settings.Default.txt140;
            btnHowToAddFiles.TextLine1 = Picture2avi.Properties.Settings.Default.txt141;
            btnFAQ.TextLine1 = Picture2avi.Properties.Settings.Default.txt142;
            btnWebsite.TextLine1 = Picture2avi.Properties.Settings.Default.txt143;
            btnLicense.TextLine1 = Picture2avi.Properties.Settings.Default.txt144;
            btnSuggest.TextLine1 = Picture2avi.Properties.Settings.Default.txt145;
            btnAboutInfo.TextLine1 = Picture2avi.Properties.Settings.Default.txt146;
            btnOptions.TextLine1 = Picture2avi.Properties.Settings.Default.txt147;
            RibbonGroupQuickHelp.TextLine1 = Picture2avi.Properties.Settings.Default.txt148;
            ribbonGroupService.TextLine1 = Picture2avi.Properties.Settings.Default.txt149;
            groupOptions.TextLine1 = Picture2avi.Properties.Settings.Default.txt150;
            grpMisc.Text = Picture2avi.Properties.Settings.Default.txt151;
            chkExtra.Text = Picture2avi.Properties.Settings.Default.txt152;
            grpMove.Text = Picture2avi.Properties.Settings.Default.txt153;
            btnGoUp.Text = Picture2avi.Properties.Settings.Default.txt154;
            btnGoDown.Text = Picture2avi.Properties.Settings.Default.txt155;
            grid.Columns[0].HeaderText = Picture2avi.Properties.Settings.Default.txt157;
            grid.Columns[2].HeaderText = Picture2avi.Properties.Settings.Default.txt158;
            ribbtnFader.TextLine1 = Picture2avi.Properties.Settings.Default.txt159;
            ribbtnPush.TextLine1 = Picture2avi.Properties.Settings.Default.txt160;
            ribbtnSlide.TextLine1 = Picture2avi.Properties.Settings.Default.txt161;
            addMenuItem.Text = Picture2avi.Properties.Settings.Default.txt162;
            addFolderMenuItem.Text = Picture2avi.Properties.Settings.Default.txt163;
            btnPushBottomTop.Text = Picture2avi.Properties.Settings.Default.txt164;
            btnPushLeftRight.Text = Picture2avi.Properties.Settings.Default.txt165;
            btnPushRightLeft.Text = Picture2avi.Properties.Settings.Default.txt166;
            btnPushTopBottom.Text = Picture2avi.Properties.Settings.Default.txt167;
            btnSlideBL.Text = Picture2avi.Properties.Settings.Default.txt168;
            btnSlideBR.Text = Picture2avi.Properties.Settings.Default.txt169;
            btnSlideTL.Text = Picture2avi.Properties.Settings.Default.txt170;
            btnSlideTR.Text = Picture2avi.Properties.Settings.Default.txt171;
            btnClipPaste.ToolTipBody = Picture2avi.Properties.Settings.Default.txt172;
            btnClipPaste.ToolTipTitle = Picture2avi.Properties.Settings.Default.txt173;
            btnClipCopy.ToolTipBody = Picture2avi.Properties.Settings.Default.txt174;
            btnClipCopy.ToolTipTitle = Picture2avi.Properties.Settings.Default.txt175;
            btnClipCut.ToolTipBody = Picture2avi.Properties.Settings.Default.txt176;
            btnClipCut.ToolTipTitle = Picture2avi.Properties.Settings.Default.txt177;
            btnBigAddPictures.ToolTipTitle = Picture2avi.Properties.Settings.Default.txt178;
            btnRemove.ToolTipBody = Picture2avi.Properties.Settings.Default.txt179;
            btnRemove.ToolTipTitle = Picture2avi.Properties.Settings.Default.txt180;
            btnFrames.ToolTipBody = Picture2avi.Properties.Settings.Default.txt181;
            btnFrames.ToolTipTitle = Picture2avi.Properties.Settings.Default.txt182;
            btnVideo.ToolTipBody = Picture2avi.Properties.Settings.Default.txt183;
            btnVideo.ToolTipTitle = Picture2avi.Properties.Settings.Default.txt184;
            ribbtnFader.ToolTipBody = Picture2avi.Properties.Settings.Default.txt185;
            ribbtnFader.ToolTipTitle = Picture2avi.Properties.Settings.Default.txt186;
            ribbtnPush.ToolTipBody = Picture2avi.Properties.Settings.Default.txt187;
            ribbtnPush.ToolTipTitle = Picture2avi.Properties.Settings.Default.txt188;
            ribbtnSlide.ToolTipBody = Picture2avi.Properties.Settings.Default.txt189;
            ribbtnSlide.ToolTipTitle = Picture2avi.Properties.Settings.Default.txt190;
            menuNew.Text = Picture2avi.Properties.Settings.Default.txt191;
            menuOpen.Text = Picture2avi.Properties.Settings.Default.txt192;
            menuSave.Text = Picture2avi.Properties.Settings.Default.txt193;
            menuSaveAs.Text = Picture2avi.Properties.Settings.Default.txt194;
            menuExit.Text = Picture2avi.Properties.Settings.Default.txt195;
            ribgrpAVIgen.TextLine1 = Picture2avi.Properties.Settings.Default.txt199;
            ribgrpComAVI.TextLine1 = Picture2avi.Properties.Settings.Default.txt200;
            riblabel.TextLine1 = Picture2avi.Properties.Settings.Default.txt201;
            ribCMD.Text = Picture2avi.Properties.Settings.Default.txt202;
            ribbtnEXE.TextLine1 = Picture2avi.Properties.Settings.Default.txt203;
            ribbtnAVIgenlicense.TextLine1 = Picture2avi.Properties.Settings.Default.txt204;
            ribbtnAVIgenFAQ.TextLine1 = Picture2avi.Properties.Settings.Default.txt205;
            btnRecScreen.TextLine1 = Picture2avi.Properties.Settings.Default.txt210;
            contextFreeInRealtime.Text = Picture2avi.Properties.Settings.Default.txt211;
            contextFullscreenCapture.Text = Picture2avi.Properties.Settings.Default.txt212;
            btnUpdate.TextLine1 = Picture2avi.Properties.Settings.Default.txt214;
        }
        /// <summary>
        /// Copies all three cells of row from into row to, overwriting them. Row from keeps its
        /// values.
        /// </summary>
        private void copyGridRow(int to, int from)
        {
            grid[0, to].Value = grid[0, from].Value;
            grid[1, to].Value = grid[1, from].Value;
            grid[2, to].Value = grid[2, from].Value;
        }
        /// <summary>
        /// Adds grid rows for files. With pos set to -1 the rows are appended; otherwise they are
        /// inserted right after row pos. frames is either a single empty string, meaning every row
        /// gets defFNoText, or one entry per file.
        /// </summary>
        private void addFiles(string[] files, string[] frames, int pos)
        {
            bool allgood = true;
            if (pos == -1)
            {
                for (int i = 0; i < files.Length; i++)
                {
                    grid.Rows.Add(1);
                    grid[0, grid.Rows.Count - 1].Value = TextOP.convertFullPathToSingleFilename(files[i]);
                    grid[1, grid.Rows.Count - 1].Value = files[i];
                    // When frames[0] is not empty, frames needs at least as many entries as files.
                    // This lookup sits outside the try.
                    if (frames[0] == "")
                    {
                        grid[2, grid.Rows.Count - 1].Value = defFNoText;
                    }
                    else
                    {
                        grid[2, grid.Rows.Count - 1].Value = frames[i];
                    }
                    try
                    {
                        // A value of one character or less is not checked at all. A "~" value gets
                        // its effect name, and any other value is loaded as an image, which both
                        // tests readability and leaves the last good picture in btnExtra.
                        if (grid[1, grid.Rows.Count - 1].Value.ToString().Length > 1)
                        {
                            if (grid[1, grid.Rows.Count - 1].Value.ToString().Substring(0, 1) == "~")
                            {
                                grid[0, grid.Rows.Count - 1].Value = getEffectName(grid[1, grid.Rows.Count - 1].Value.ToString());
                            }
                            else
                            { btnExtra.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(grid[1, grid.Rows.Count - 1].Value.ToString()))); }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A row that cannot be read stays in the grid, with a marker in front of
                        // its display name.
                        if (Picture2avi.Properties.Settings.Default.Lang == "en")
                        {
                            grid[0, grid.Rows.Count - 1].Value = "UNREADABLE!! - " + grid[0, grid.Rows.Count - 1].Value;
                        }
                        else
                        {
                            grid[0, grid.Rows.Count - 1].Value = Picture2avi.Properties.Settings.Default.txt99 + grid[0, grid.Rows.Count - 1].Value;
                        }
                        allgood = false;

                    }
                }
            }
            else
            {
                // Going backwards and always inserting at pos+1 keeps the original order. For
                // example, A,B,C with pos 4 inserts C at 5, then B at 5 (C moves to 6), then A at
                // 5, giving A,B,C in rows 5 to 7.
                for (int i = files.Length - 1; i > -1; i--)
                {
                    grid.Rows.Insert(pos + 1);
                    grid[0, pos + 1].Value = TextOP.convertFullPathToSingleFilename(files[i]);
                    grid[1, pos + 1].Value = files[i];
                    if (frames[0] == "")
                    {
                        grid[2, pos + 1].Value = defFNoText;
                    }
                    else
                    {
                        grid[2, pos + 1].Value = frames[i];
                    }
                    try
                    {
                        if (grid[1, pos + 1].Value.ToString().Length > 1)
                        {
                            if (grid[1, pos + 1].Value.ToString().Substring(0, 1) == "~")
                            {
                                grid[0, pos + 1].Value = getEffectName(grid[1, pos + 1].Value.ToString());
                            }
                            else
                            {
                                btnExtra.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(files[i])));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (Picture2avi.Properties.Settings.Default.Lang == "en")
                        {
                            grid[0, pos + 1].Value = "UNREADABLE! - " + grid[0, pos + 1].Value;
                        }
                        else
                        {
                            grid[0, pos + 1].Value = Picture2avi.Properties.Settings.Default.txt99 + grid[0, pos + 1].Value;
                        }
                        allgood = false;

                    }
                }
            }
            // If any row failed, the user is warned, the preview image is cleared and
            // PreviewPicture is skipped. Otherwise the preview is refreshed for the selected row.
            if (!allgood)
            {
                if (Picture2avi.Properties.Settings.Default.Lang == "en")
                {
                    MessageBox.Show("Some files are of an unknown format, marked as UNREADABLE!");
                }
                else
                {
                    MessageBox.Show(Picture2avi.Properties.Settings.Default.txt100);

                }
                btnExtra.Image = null;
                return;
            }
            PreviewPicture();
        }
        /// <summary>
        /// Runs only when the user confirms the dialog. It stores the folder of the first chosen
        /// file for the next picAdd and appends all chosen files with the default frame count.
        /// </summary>
        private void diaAdd_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

            //file names with path
            Picture2avi.Properties.Settings.Default.defAddPicPath = TextOP.convertFullPathToSinglePath(diaAdd.FileName);
            Picture2avi.Properties.Settings.Default.Save();
            string[] frames = new string[1];
            frames[0] = "";
            addFiles(diaAdd.FileNames, frames, -1);
        }
        /// <summary>
        /// After the count dialog closes, defFNoText is read back from the framecnt setting. When
        /// doNothing is false, doAll decides whether every row or only the selected rows get the
        /// new count.
        /// </summary>
        private void framecount()
        {
            frmFCountClass FCount = new frmFCountClass();
            FCount.isFull = true;
            FCount.setFNumber(defFNoText);
            
            FCount.ShowDialog();
            defFNoText = Picture2avi.Properties.Settings.Default.framecnt;
            if (Picture2avi.Properties.Settings.Default.doNothing == false)
            {
                if (Picture2avi.Properties.Settings.Default.doAll)
                {
                    for (int i = 0; i < grid.Rows.Count; i++)
                    {
                        grid[2, i].Value = defFNoText;
                    }
                }
                else
                {
                    int x = grid.SelectedRows.Count;
                    for (int i = 0; i <= x - 1; i++)
                    {
                        grid[2, grid.SelectedRows[i].Index].Value = defFNoText;
                    }
                }
            }
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
                framecount();
        }

       
        /// <summary>
        /// Sets up and shows the open dialog for pictures. The result of ShowDialog is not used
        /// here; chosen files reach the grid through diaAdd_FileOk.
        /// </summary>
        private void picAdd()
        {
            diaAdd.FileName = "";
            if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures)))
            {
                diaAdd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            }
            // A saved folder that still exists takes precedence over My Pictures.
            if (Directory.Exists(Picture2avi.Properties.Settings.Default.defAddPicPath) && Picture2avi.Properties.Settings.Default.defAddPicPath != "")
            {
                diaAdd.InitialDirectory = Picture2avi.Properties.Settings.Default.defAddPicPath;
            }
            diaAdd.AddExtension = true;
            diaAdd.Filter = TextOP.openFilter();
            // FilterIndex counts from 1, so the second entry of the filter string is preselected.
            diaAdd.FilterIndex = 2;
            if (Picture2avi.Properties.Settings.Default.Lang == "en")
            {
                diaAdd.Title = "\u00A0Select the picture file(s) for your video-clip:";
            }
            else
            {
                diaAdd.Title = Picture2avi.Properties.Settings.Default.txt101;
            }
            diaAdd.ValidateNames = true;
            diaAdd.ShowDialog();
            grid.Focus();
        }

        private void btnAdd_Click_1(object sender, EventArgs e)
        {
                picAdd();
        }
        /// <summary>
        /// Removes the selected rows and, when CopyToClipboard is true, replaces the clipboard with
        /// text of the form "Files;path;frames;path;frames...".
        /// </summary>
        private void picRemove(bool CopyToClipboard)
        {
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            string clipboard = "Files";

            if (CopyToClipboard)
            {
                Clipboard.Clear();
            }
            int j = grid.SelectedRows.Count;
            string[] ArrayClip = new string[j];
            // The loop always takes SelectedRows[0] because each removal shrinks the selection,
            // while j stays at the starting count. The array is filled from its end, so with two
            // rows selected, the first row taken lands in slot 1 and the second in slot 0.
            for (int i = j - 1; i >= 0; i--)
            {
                ArrayClip[i] = ";" + grid[1, grid.SelectedRows[0].Index].Value.ToString() + ";" + grid[2, grid.SelectedRows[0].Index].Value.ToString();
                grid.Rows.RemoveAt(grid.SelectedRows[0].Index);
            }
                // Refreshes the preview, since the previously selected rows are gone.
                PreviewPicture();
                for (int i = 0; i < ArrayClip.Length; i++)
                {
                    clipboard += ArrayClip[i];
                }
                if (CopyToClipboard)
                {
                    Clipboard.SetText(clipboard);
                }
                Cursor = System.Windows.Forms.Cursors.Default;

        }

 
        private void about()
        {
            frmAboutClass about = new frmAboutClass();
            about.ShowDialog();
        }
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Close();
        }


        /// <summary>
        /// Start-up timer. Tick 1 deletes the two marker files and reloads the default frame count.
        /// Ticks 2 to 10 only re-enable the move buttons. Tick 11 deletes stop.txt again, stops the
        /// timer, makes the form fully opaque and, for trial users without Pro, shows the
        /// registration dialog.
        /// </summary>
        private void timStart_Tick(object sender, EventArgs e)
        {
            startTicks++;
            if (startTicks == 1)
            {
                try
                {
                    // File.Delete does not throw for a missing file, so a message can only come
                    // from other failures such as denied access. Failures for starter.tmp are
                    // ignored silently.
                    File.Delete(Application.StartupPath + @"\starter.tmp");
                }
                catch (Exception ex)
                {
                }
                try
                {
                    File.Delete(Application.StartupPath + @"\stop.txt");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                defFNoText = Picture2avi.Properties.Settings.Default.framecnt;
            }
            else if (startTicks > 10)
            {
                try
                {
                    File.Delete(Application.StartupPath + @"\stop.txt");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                timStart.Enabled = false;
                AllowTransparency = false;
                Opacity = 1;
                if (trialMode & !pro)
                {
                    frmRegister fr = new frmRegister();
                    fr.trialMode = trialMode;
                    fr.ShowDialog();
                }
            }
            // Runs on every tick, so the move buttons are enabled from the first tick on.
            btnGoUp.Enabled = true;
            btnGoDown.Enabled = true;
        }
        /// <summary>
        /// Shows the first selected row in btnExtra, but only while chkExtra is checked; otherwise
        /// the image is left as it is. For an effect it shows the matching icon, and for a file it
        /// shows the picture itself. A value of one character or less also leaves the image
        /// unchanged, and any load failure clears it.
        /// </summary>
        private void PreviewPicture()
        {


            if (chkExtra.Checked)
            {
                if (grid.SelectedRows.Count > 0)
                {
                    try
                    {
                        if (grid[1, grid.SelectedRows[0].Index].Value.ToString().Length > 1)
                        {
                            if (grid[1, grid.SelectedRows[0].Index].Value.ToString().Substring(0, 1) == "~")
                            {
                                // Ten effects have their own icon; every other "~" value falls
                                // through to the generic Pro icon.
                                switch (grid[1, grid.SelectedRows[0].Index].Value.ToString())
                                {
                                    case commandFADE:
                                        btnExtra.Image = Properties.Resources._fade;
                                        break;
                                    case commandPUSHBOTTOMTOTOP:
                                        btnExtra.Image = Properties.Resources._pushBT;
                                        break;
                                    case commandPUSHTOPTOBOTTOM:
                                        btnExtra.Image = Properties.Resources._pushTB;
                                        break;
                                    case commandPUSHLEFTTORIGHT:
                                        btnExtra.Image = Properties.Resources._pushLR;
                                        break;
                                    case commandPUSHRIGHTTOLEFT:
                                        btnExtra.Image = Properties.Resources._pushRL;
                                        break;
                                    case commandSLIDEDIAGBL:
                                        btnExtra.Image = Properties.Resources._slideBL;
                                        break;
                                    case commandSLIDEDIAGBR:
                                        btnExtra.Image = Properties.Resources._slideBR;
                                        break;
                                    case commandSLIDEDIAGTL:
                                        btnExtra.Image = Properties.Resources._slideTL;
                                        break;
                                    case commandSLIDEDIAGTR:
                                        btnExtra.Image = Properties.Resources._slideTR;
                                        break;
                                    case commandCIRCLE:
                                        btnExtra.Image = Properties.Resources.shapes_circle1;
                                        break;
                                    default:
                                        btnExtra.Image = Properties.Resources._fade_pro;
                                        break;
                                }

                            }
                            else
                            {
                                // The file is read fully into memory first, so the picture does
                                // not depend on the file after loading.
                                btnExtra.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(grid[1, grid.SelectedRows[0].Index].Value.ToString())));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        btnExtra.Image = null;
                    }
                }
                else
                {
                    btnExtra.Image = null;
                }
            }
        }

        private void panelControl_Paint(object sender, PaintEventArgs e)
        {

        }



        private void grid_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Only toggles visibility. Checking the box shows whatever btnExtra already holds, because
        /// PreviewPicture is not called here.
        /// </summary>
        private void chkExtra_CheckedChanged(object sender, EventArgs e)
        {
            if (chkExtra.Checked)
            {
                btnExtra.Visible = true;
            }
            else
            {
                btnExtra.Visible = false;
            }
            
        }







    }
}
