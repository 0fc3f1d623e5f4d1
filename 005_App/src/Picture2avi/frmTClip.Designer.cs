namespace Picture2avi
{
    public partial class frmTClip : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTClip));
            this.panelControl = new System.Windows.Forms.Panel();
            this.btnPro = new System.Windows.Forms.Button();
            this.grpMove = new System.Windows.Forms.GroupBox();
            this.btnGoDown = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnGoUp = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.grpMisc = new System.Windows.Forms.GroupBox();
            this.chkExtra = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.btnExtra = new System.Windows.Forms.PictureBox();
            this.imgcache = new System.Windows.Forms.PictureBox();
            this.diaAdd = new System.Windows.Forms.OpenFileDialog();
            this.timStart = new System.Windows.Forms.Timer(this.components);
            this.dialogSave = new System.Windows.Forms.SaveFileDialog();
            this.dialogOpen = new System.Windows.Forms.OpenFileDialog();
            this.ribbon = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.btnEnglish = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.btnDeutsch = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.btnChinese = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.btnSpanish = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.btnJapanese = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.btnFrench = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.btnPortugese = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.btnArabic = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.btnRussia = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.btnKorean = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.btnItaly = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.btnTurkey = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.btnPoland = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.btnNetherlands = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.btnRomania = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.btnCzech = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.btnDanish = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.btnFinnish = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.btnHungarian = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.btnNorwegian = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.btnSlovenian = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.menuNew = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.menuOpen = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.menuSave = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.menuSaveAs = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.menuExit = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.tabFileList = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.ribbonGroupFileList = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnClipPaste = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupLines1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.btnClipCut = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.btnClipCopy = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ribbonGroupPictures = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnBigAddPictures = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.cmsAdd = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.cmsAddItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.addMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.addFolderMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.addWebcamMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonRibbonGroupLines2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.btnRemove = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.btnFrames = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.btnTWAIN = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnRecScreen = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.cmsRecordScreen = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.contextMenuRealtime = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contextFreeInRealtime = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextFullscreenCapture = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextSeparator = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.contextMenuCustom = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contextFullscreen2File = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextSelection2File = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextSelection2Printer = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.btnScan = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ribgrpPushSlide = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple8 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ribbtnFader = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.cmsFade = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems5 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contextFade = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextSidefade = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextZoomfade = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextBrightFade = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ribbtnPush = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.cmsPush = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.MenuPushItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.btnPushTopBottom = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.btnPushBottomTop = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.btnPushLeftRight = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.btnPushRightLeft = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ribbtnSlide = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.cmsSlide = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.MenuSlideItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.btnSlideTL = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.btnSlideTB = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.btnSlideTR = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.btnSlideRL = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.btnSlideBR = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.btnSlideBT = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.btnSlideBL = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.btnSlideLR = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonRibbonGroupTriple13 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ribbtnShapes = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.cmsShapes = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems4 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contextCircle = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextEllipse = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextRaCircle = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextRec = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextShrink = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ribbtnSplits = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.cmsSplits = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contextSplitVertical = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextSplit = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextSplitHorizontal = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextPanoramaBlocks = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextPanoramaHorizontal = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextPanoramaVertical = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextBlinds = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ribbtnTwirls = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.cmsTwirl = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contextTwirlMicro = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextTwirlOver = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextSpiral = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextTwirlIn = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonRibbonGroupTriple14 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ribbtnSpecial = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.cmsSpecial = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contextBlood = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextWater = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextDisolve = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextCloud = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextWobble = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextWiggle = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextWave = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextFishEye = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextCircularBlur = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextPixel = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextHighlight = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ribbonGroupConvert = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.grpTripleConvert = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnVideo = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.tabPlugins = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.grpGetPlugin = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple12 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButton8 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.btnPluginTrans = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.ribCMD = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.ribgrpComAVI = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupLines7 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.riblabel = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel();
            this.ribTextBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTextBox();
            this.ribbtnOK = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ribgrpAVIgen = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupLines6 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.ribbtnEXE = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ribbtnAVIgenlicense = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ribbtnAVIgenFAQ = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple7 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ribBtnCreateBatch = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.tabCommunity = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.grpGetInvolved = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnTranslate = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.btnTwitter = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.btnFB = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple19 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnBugtrack = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton10 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton11 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.grpDev = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple10 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButton6 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton7 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButton1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple11 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButton4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.tabHelp = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.RibbonGroupQuickHelp = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupLines3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.btnHowToAddFiles = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.btnFAQ = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ribbonGroupService = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupLines4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.btnWebsite = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.btnLicense = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupLines5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.btnSuggest = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.btnAboutInfo = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupOptions = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple6 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnOptions = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.grpUpdate = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple9 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnUpdate = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonGalleryRange4 = new ComponentFactory.Krypton.Ribbon.KryptonGalleryRange();
            this.kryptonGalleryRange5 = new ComponentFactory.Krypton.Ribbon.KryptonGalleryRange();
            this.grid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.columFilename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnFrames = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.diaFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.sw = new System.Windows.Forms.Label();
            this.clipboardPaste = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.btnUpdates = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.diaAVIgen = new System.Windows.Forms.FolderBrowserDialog();
            this.lblAdvert = new System.Windows.Forms.Label();
            this.diaBatch = new System.Windows.Forms.FolderBrowserDialog();
            this.timFullWait = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.cmsIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.timChecker = new System.Windows.Forms.Timer(this.components);
            this.panelControl.SuspendLayout();
            this.grpMove.SuspendLayout();
            this.grpMisc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnExtra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgcache)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.cmsIcon.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.Controls.Add(this.btnPro);
            this.panelControl.Controls.Add(this.grpMove);
            this.panelControl.Controls.Add(this.grpMisc);
            this.panelControl.Location = new System.Drawing.Point(496, 149);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(136, 495);
            this.panelControl.TabIndex = 15;
            this.panelControl.Paint += new System.Windows.Forms.PaintEventHandler(this.panelControl_Paint);
            // 
            // btnPro
            // 
            this.btnPro.Font = new System.Drawing.Font("Arial Black", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPro.ForeColor = System.Drawing.Color.Teal;
            this.btnPro.Location = new System.Drawing.Point(8, 241);
            this.btnPro.Name = "btnPro";
            this.btnPro.Size = new System.Drawing.Size(117, 87);
            this.btnPro.TabIndex = 22;
            this.btnPro.Text = "Need more effects?  Go and get the Picture2avi Pro version! ";
            this.btnPro.UseVisualStyleBackColor = true;
            this.btnPro.Click += new System.EventHandler(this.btnPro_Click);
            // 
            // grpMove
            // 
            this.grpMove.Controls.Add(this.btnGoDown);
            this.grpMove.Controls.Add(this.btnGoUp);
            this.grpMove.ForeColor = System.Drawing.Color.SteelBlue;
            this.grpMove.Location = new System.Drawing.Point(5, 131);
            this.grpMove.Name = "grpMove";
            this.grpMove.Size = new System.Drawing.Size(121, 102);
            this.grpMove.TabIndex = 20;
            this.grpMove.TabStop = false;
            this.grpMove.Text = "Move file(s) in List:";
            // 
            // btnGoDown
            // 
            this.btnGoDown.Enabled = false;
            this.btnGoDown.Location = new System.Drawing.Point(6, 63);
            this.btnGoDown.Name = "btnGoDown";
            this.btnGoDown.Size = new System.Drawing.Size(109, 27);
            this.btnGoDown.TabIndex = 25;
            this.btnGoDown.Text = "Down";
            this.btnGoDown.Values.ExtraText = "";
            this.btnGoDown.Values.Image = null;
            this.btnGoDown.Values.ImageStates.ImageCheckedNormal = null;
            this.btnGoDown.Values.ImageStates.ImageCheckedPressed = null;
            this.btnGoDown.Values.ImageStates.ImageCheckedTracking = null;
            this.btnGoDown.Values.Text = "Down";
            this.btnGoDown.Click += new System.EventHandler(this.btnGoDown_Click_1);
            // 
            // btnGoUp
            // 
            this.btnGoUp.Enabled = false;
            this.btnGoUp.Location = new System.Drawing.Point(6, 32);
            this.btnGoUp.Name = "btnGoUp";
            this.btnGoUp.Size = new System.Drawing.Size(109, 25);
            this.btnGoUp.TabIndex = 24;
            this.btnGoUp.Text = "Up";
            this.btnGoUp.Values.ExtraText = "";
            this.btnGoUp.Values.Image = null;
            this.btnGoUp.Values.ImageStates.ImageCheckedNormal = null;
            this.btnGoUp.Values.ImageStates.ImageCheckedPressed = null;
            this.btnGoUp.Values.ImageStates.ImageCheckedTracking = null;
            this.btnGoUp.Values.Text = "Up";
            this.btnGoUp.Click += new System.EventHandler(this.btnGoUp_Click_1);
            // 
            // grpMisc
            // 
            this.grpMisc.Controls.Add(this.chkExtra);
            this.grpMisc.Controls.Add(this.btnExtra);
            this.grpMisc.ForeColor = System.Drawing.Color.SteelBlue;
            this.grpMisc.Location = new System.Drawing.Point(5, 3);
            this.grpMisc.Name = "grpMisc";
            this.grpMisc.Size = new System.Drawing.Size(121, 122);
            this.grpMisc.TabIndex = 21;
            this.grpMisc.TabStop = false;
            this.grpMisc.Text = "View: ";
            // 
            // chkExtra
            // 
            this.chkExtra.Checked = true;
            this.chkExtra.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExtra.Location = new System.Drawing.Point(9, 99);
            this.chkExtra.Name = "chkExtra";
            this.chkExtra.Size = new System.Drawing.Size(112, 20);
            this.chkExtra.TabIndex = 23;
            this.chkExtra.Text = "Preview pictures";
            this.chkExtra.Values.ExtraText = "";
            this.chkExtra.Values.Image = null;
            this.chkExtra.Values.Text = "Preview pictures";
            this.chkExtra.Click += new System.EventHandler(this.chkExtra_Click);
            this.chkExtra.CheckedChanged += new System.EventHandler(this.chkExtra_CheckedChanged_1);
            // 
            // btnExtra
            // 
            this.btnExtra.Location = new System.Drawing.Point(8, 16);
            this.btnExtra.Name = "btnExtra";
            this.btnExtra.Size = new System.Drawing.Size(109, 80);
            this.btnExtra.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnExtra.TabIndex = 19;
            this.btnExtra.TabStop = false;
            this.btnExtra.Click += new System.EventHandler(this.btnExtra_Click_1);
            // 
            // imgcache
            // 
            this.imgcache.Image = global::Picture2avi.Properties.Resources.two;
            this.imgcache.Location = new System.Drawing.Point(310, 309);
            this.imgcache.Name = "imgcache";
            this.imgcache.Size = new System.Drawing.Size(128, 121);
            this.imgcache.TabIndex = 18;
            this.imgcache.TabStop = false;
            this.imgcache.Visible = false;
            // 
            // diaAdd
            // 
            this.diaAdd.FileName = "openFileDialog1";
            this.diaAdd.Multiselect = true;
            this.diaAdd.FileOk += new System.ComponentModel.CancelEventHandler(this.diaAdd_FileOk);
            // 
            // timStart
            // 
            this.timStart.Enabled = true;
            this.timStart.Interval = 1;
            this.timStart.Tick += new System.EventHandler(this.timStart_Tick);
            // 
            // dialogSave
            // 
            this.dialogSave.FileName = " ";
            this.dialogSave.FileOk += new System.ComponentModel.CancelEventHandler(this.dialogSave_FileOk);
            // 
            // dialogOpen
            // 
            this.dialogOpen.FileOk += new System.ComponentModel.CancelEventHandler(this.dialogOpen_FileOk);
            // 
            // ribbon
            // 
            this.ribbon.Name = "ribbon";
            // 
            // ribbon.OverrideFocus
            // 
            this.ribbon.OverrideFocus.RibbonTab.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.OverrideFocus.RibbonTab.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.OverrideFocus.RibbonTab.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.OverrideFocus.RibbonTab.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.OverrideFocus.RibbonTab.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.OverrideFocus.RibbonTab.TextColor = System.Drawing.Color.Empty;
            this.ribbon.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalOffice2003;
            this.ribbon.QATButtons.AddRange(new System.ComponentModel.Component[] {
            this.btnEnglish,
            this.btnDeutsch,
            this.btnChinese,
            this.btnSpanish,
            this.btnJapanese,
            this.btnFrench,
            this.btnPortugese,
            this.btnArabic,
            this.btnRussia,
            this.btnKorean,
            this.btnItaly,
            this.btnTurkey,
            this.btnPoland,
            this.btnNetherlands,
            this.btnRomania,
            this.btnCzech,
            this.btnDanish,
            this.btnFinnish,
            this.btnHungarian,
            this.btnNorwegian,
            this.btnSlovenian});
            this.ribbon.QATUserChange = false;
            // 
            // ribbon.RibbonAppButton
            // 
            this.ribbon.RibbonAppButton.AppButtonImage = global::Picture2avi.Properties.Resources.two;
            this.ribbon.RibbonAppButton.AppButtonMenuItems.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.menuNew,
            this.menuOpen,
            this.menuSave,
            this.menuSaveAs,
            this.menuExit});
            this.ribbon.RibbonAppButton.AppButtonShowRecentDocs = false;
            this.ribbon.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.tabFileList,
            this.tabPlugins,
            this.ribCMD,
            this.tabCommunity,
            this.tabHelp});
            this.ribbon.SelectedContext = null;
            this.ribbon.SelectedTab = this.tabFileList;
            this.ribbon.Size = new System.Drawing.Size(649, 143);
            // 
            // ribbon.StateCheckedNormal
            // 
            this.ribbon.StateCheckedNormal.RibbonGroupArea.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateCheckedNormal.RibbonGroupArea.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateCheckedNormal.RibbonGroupArea.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateCheckedNormal.RibbonGroupArea.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateCheckedNormal.RibbonGroupArea.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateCheckedNormal.RibbonTab.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateCheckedNormal.RibbonTab.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateCheckedNormal.RibbonTab.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateCheckedNormal.RibbonTab.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateCheckedNormal.RibbonTab.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateCheckedNormal.RibbonTab.TextColor = System.Drawing.Color.Empty;
            // 
            // ribbon.StateCheckedTracking
            // 
            this.ribbon.StateCheckedTracking.RibbonTab.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateCheckedTracking.RibbonTab.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateCheckedTracking.RibbonTab.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateCheckedTracking.RibbonTab.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateCheckedTracking.RibbonTab.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateCheckedTracking.RibbonTab.TextColor = System.Drawing.Color.Empty;
            // 
            // ribbon.StateCommon
            // 
            this.ribbon.StateCommon.RibbonAppButton.BackColor1 = System.Drawing.Color.Blue;
            this.ribbon.StateCommon.RibbonAppButton.BackColor2 = System.Drawing.Color.MediumBlue;
            this.ribbon.StateCommon.RibbonAppButton.BackColor3 = System.Drawing.Color.Navy;
            this.ribbon.StateCommon.RibbonAppButton.BackColor4 = System.Drawing.Color.Chartreuse;
            this.ribbon.StateCommon.RibbonAppButton.BackColor5 = System.Drawing.Color.ForestGreen;
            this.ribbon.StateCommon.RibbonAppMenuDocs.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonAppMenuDocs.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonAppMenuDocs.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonAppMenuDocs.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonAppMenuDocs.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonAppMenuDocsEntry.TextColor = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonAppMenuDocsTitle.TextColor = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonAppMenuInner.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonAppMenuInner.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonAppMenuInner.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonAppMenuInner.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonAppMenuInner.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonAppMenuOuter.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonAppMenuOuter.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonAppMenuOuter.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonAppMenuOuter.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonAppMenuOuter.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGeneral.DisabledDark = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGeneral.DisabledLight = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGeneral.GroupDialogDark = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGeneral.GroupDialogLight = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGeneral.GroupSeparatorDark = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGeneral.GroupSeparatorLight = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGeneral.MinimizeBarDarkColor = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGeneral.MinimizeBarLightColor = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGeneral.QATButtonDarkColor = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGeneral.QATButtonLightColor = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGeneral.TabSeparatorColor = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGeneral.TabSeparatorContextColor = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupArea.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupArea.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupArea.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupArea.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupArea.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupButtonText.TextColor = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupCheckBoxText.TextColor = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupCollapsedBack.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupCollapsedBack.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupCollapsedBack.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupCollapsedBack.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupCollapsedBack.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupCollapsedBorder.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupCollapsedBorder.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupCollapsedBorder.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupCollapsedBorder.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupCollapsedBorder.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupCollapsedFrameBack.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupCollapsedFrameBack.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupCollapsedFrameBack.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupCollapsedFrameBack.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupCollapsedFrameBack.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupCollapsedFrameBorder.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupCollapsedFrameBorder.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupCollapsedFrameBorder.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupCollapsedFrameBorder.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupCollapsedFrameBorder.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupCollapsedText.TextColor = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupLabelText.TextColor = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupNormalBorder.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupNormalBorder.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupNormalBorder.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupNormalBorder.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupNormalBorder.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupNormalTitle.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupNormalTitle.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupNormalTitle.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupNormalTitle.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupNormalTitle.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupNormalTitle.TextColor = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonGroupRadioButtonText.TextColor = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonQATFullbar.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonQATFullbar.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonQATFullbar.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonQATFullbar.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonQATFullbar.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonQATMinibarActive.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonQATMinibarActive.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonQATMinibarActive.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonQATMinibarActive.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonQATMinibarActive.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonQATMinibarInactive.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonQATMinibarInactive.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonQATMinibarInactive.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonQATMinibarInactive.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonQATMinibarInactive.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonQATOverflow.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonQATOverflow.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonQATOverflow.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonQATOverflow.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonQATOverflow.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonTab.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonTab.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonTab.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonTab.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonTab.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateCommon.RibbonTab.TextColor = System.Drawing.Color.Empty;
            // 
            // ribbon.StateContextCheckedNormal
            // 
            this.ribbon.StateContextCheckedNormal.RibbonGroupArea.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateContextCheckedNormal.RibbonGroupArea.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateContextCheckedNormal.RibbonGroupArea.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateContextCheckedNormal.RibbonGroupArea.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateContextCheckedNormal.RibbonGroupArea.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateContextCheckedNormal.RibbonTab.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateContextCheckedNormal.RibbonTab.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateContextCheckedNormal.RibbonTab.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateContextCheckedNormal.RibbonTab.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateContextCheckedNormal.RibbonTab.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateContextCheckedNormal.RibbonTab.TextColor = System.Drawing.Color.Empty;
            // 
            // ribbon.StateContextCheckedTracking
            // 
            this.ribbon.StateContextCheckedTracking.RibbonTab.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateContextCheckedTracking.RibbonTab.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateContextCheckedTracking.RibbonTab.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateContextCheckedTracking.RibbonTab.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateContextCheckedTracking.RibbonTab.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateContextCheckedTracking.RibbonTab.TextColor = System.Drawing.Color.Empty;
            // 
            // ribbon.StateContextNormal
            // 
            this.ribbon.StateContextNormal.RibbonGroupCollapsedBack.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupCollapsedBack.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupCollapsedBack.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupCollapsedBack.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupCollapsedBack.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupCollapsedBorder.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupCollapsedBorder.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupCollapsedBorder.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupCollapsedBorder.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupCollapsedBorder.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupCollapsedFrameBack.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupCollapsedFrameBack.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupCollapsedFrameBack.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupCollapsedFrameBack.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupCollapsedFrameBack.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupCollapsedFrameBorder.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupCollapsedFrameBorder.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupCollapsedFrameBorder.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupCollapsedFrameBorder.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupCollapsedFrameBorder.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupCollapsedText.TextColor = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupNormalBorder.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupNormalBorder.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupNormalBorder.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupNormalBorder.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupNormalBorder.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupNormalTitle.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupNormalTitle.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupNormalTitle.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupNormalTitle.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupNormalTitle.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateContextNormal.RibbonGroupNormalTitle.TextColor = System.Drawing.Color.Empty;
            // 
            // ribbon.StateContextTracking
            // 
            this.ribbon.StateContextTracking.RibbonGroupCollapsedBack.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupCollapsedBack.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupCollapsedBack.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupCollapsedBack.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupCollapsedBack.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupCollapsedBorder.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupCollapsedBorder.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupCollapsedBorder.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupCollapsedBorder.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupCollapsedBorder.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupCollapsedFrameBack.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupCollapsedFrameBack.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupCollapsedFrameBack.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupCollapsedFrameBack.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupCollapsedFrameBack.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupCollapsedFrameBorder.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupCollapsedFrameBorder.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupCollapsedFrameBorder.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupCollapsedFrameBorder.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupCollapsedFrameBorder.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupCollapsedText.TextColor = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupNormalBorder.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupNormalBorder.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupNormalBorder.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupNormalBorder.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupNormalBorder.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupNormalTitle.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupNormalTitle.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupNormalTitle.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupNormalTitle.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupNormalTitle.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonGroupNormalTitle.TextColor = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonTab.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonTab.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonTab.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonTab.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonTab.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateContextTracking.RibbonTab.TextColor = System.Drawing.Color.Empty;
            // 
            // ribbon.StateDisabled
            // 
            this.ribbon.StateDisabled.RibbonGroupButtonText.TextColor = System.Drawing.Color.Empty;
            this.ribbon.StateDisabled.RibbonGroupCheckBoxText.TextColor = System.Drawing.Color.Empty;
            this.ribbon.StateDisabled.RibbonGroupLabelText.TextColor = System.Drawing.Color.Empty;
            this.ribbon.StateDisabled.RibbonGroupRadioButtonText.TextColor = System.Drawing.Color.Empty;
            // 
            // ribbon.StateNormal
            // 
            this.ribbon.StateNormal.RibbonAppButton.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonAppButton.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonAppButton.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonAppButton.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonAppButton.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupButtonText.TextColor = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupCheckBoxText.TextColor = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupCollapsedBack.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupCollapsedBack.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupCollapsedBack.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupCollapsedBack.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupCollapsedBack.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupCollapsedBorder.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupCollapsedBorder.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupCollapsedBorder.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupCollapsedBorder.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupCollapsedBorder.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupCollapsedFrameBack.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupCollapsedFrameBack.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupCollapsedFrameBack.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupCollapsedFrameBack.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupCollapsedFrameBack.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupCollapsedFrameBorder.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupCollapsedFrameBorder.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupCollapsedFrameBorder.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupCollapsedFrameBorder.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupCollapsedFrameBorder.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupCollapsedText.TextColor = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupLabelText.TextColor = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupNormalBorder.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupNormalBorder.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupNormalBorder.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupNormalBorder.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupNormalBorder.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupNormalTitle.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupNormalTitle.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupNormalTitle.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupNormalTitle.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupNormalTitle.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupNormalTitle.TextColor = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonGroupRadioButtonText.TextColor = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonTab.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonTab.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonTab.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonTab.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonTab.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateNormal.RibbonTab.TextColor = System.Drawing.Color.Empty;
            // 
            // ribbon.StatePressed
            // 
            this.ribbon.StatePressed.RibbonAppButton.BackColor1 = System.Drawing.Color.YellowGreen;
            this.ribbon.StatePressed.RibbonAppButton.BackColor2 = System.Drawing.Color.ForestGreen;
            this.ribbon.StatePressed.RibbonAppButton.BackColor3 = System.Drawing.Color.DarkGreen;
            this.ribbon.StatePressed.RibbonAppButton.BackColor4 = System.Drawing.Color.LawnGreen;
            this.ribbon.StatePressed.RibbonAppButton.BackColor5 = System.Drawing.Color.Chartreuse;
            // 
            // ribbon.StateTracking
            // 
            this.ribbon.StateTracking.RibbonAppButton.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonAppButton.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonAppButton.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonAppButton.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonAppButton.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupCollapsedBack.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupCollapsedBack.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupCollapsedBack.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupCollapsedBack.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupCollapsedBack.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupCollapsedBorder.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupCollapsedBorder.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupCollapsedBorder.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupCollapsedBorder.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupCollapsedBorder.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupCollapsedFrameBack.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupCollapsedFrameBack.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupCollapsedFrameBack.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupCollapsedFrameBack.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupCollapsedFrameBack.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupCollapsedFrameBorder.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupCollapsedFrameBorder.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupCollapsedFrameBorder.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupCollapsedFrameBorder.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupCollapsedFrameBorder.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupCollapsedText.TextColor = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupNormalBorder.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupNormalBorder.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupNormalBorder.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupNormalBorder.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupNormalBorder.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupNormalTitle.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupNormalTitle.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupNormalTitle.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupNormalTitle.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupNormalTitle.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonGroupNormalTitle.TextColor = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonTab.BackColor1 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonTab.BackColor2 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonTab.BackColor3 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonTab.BackColor4 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonTab.BackColor5 = System.Drawing.Color.Empty;
            this.ribbon.StateTracking.RibbonTab.TextColor = System.Drawing.Color.Empty;
            this.ribbon.TabIndex = 21;
            // 
            // btnEnglish
            // 
            this.btnEnglish.Image = ((System.Drawing.Image)(resources.GetObject("btnEnglish.Image")));
            this.btnEnglish.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnEnglish.Tag = null;
            this.btnEnglish.Text = "EN";
            this.btnEnglish.Click += new System.EventHandler(this.btnEnglish_Click_1);
            // 
            // btnDeutsch
            // 
            this.btnDeutsch.Image = ((System.Drawing.Image)(resources.GetObject("btnDeutsch.Image")));
            this.btnDeutsch.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnDeutsch.Tag = null;
            this.btnDeutsch.Text = "DE";
            this.btnDeutsch.Click += new System.EventHandler(this.btnDeutsch_Click_1);
            // 
            // btnChinese
            // 
            this.btnChinese.Image = ((System.Drawing.Image)(resources.GetObject("btnChinese.Image")));
            this.btnChinese.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnChinese.Tag = null;
            this.btnChinese.Click += new System.EventHandler(this.btnChinese_Click);
            // 
            // btnSpanish
            // 
            this.btnSpanish.Image = ((System.Drawing.Image)(resources.GetObject("btnSpanish.Image")));
            this.btnSpanish.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnSpanish.Tag = null;
            this.btnSpanish.Click += new System.EventHandler(this.btnSpanish_Click);
            // 
            // btnJapanese
            // 
            this.btnJapanese.Image = ((System.Drawing.Image)(resources.GetObject("btnJapanese.Image")));
            this.btnJapanese.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnJapanese.Tag = null;
            this.btnJapanese.Visible = false;
            this.btnJapanese.Click += new System.EventHandler(this.btnJapanese_Click);
            // 
            // btnFrench
            // 
            this.btnFrench.Image = ((System.Drawing.Image)(resources.GetObject("btnFrench.Image")));
            this.btnFrench.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnFrench.Tag = null;
            this.btnFrench.Click += new System.EventHandler(this.btnFrench_Click_1);
            // 
            // btnPortugese
            // 
            this.btnPortugese.Image = ((System.Drawing.Image)(resources.GetObject("btnPortugese.Image")));
            this.btnPortugese.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnPortugese.Tag = null;
            this.btnPortugese.Click += new System.EventHandler(this.btnPortugese_Click);
            // 
            // btnArabic
            // 
            this.btnArabic.Image = ((System.Drawing.Image)(resources.GetObject("btnArabic.Image")));
            this.btnArabic.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnArabic.Tag = null;
            this.btnArabic.Visible = false;
            this.btnArabic.Click += new System.EventHandler(this.btnArabic_Click);
            // 
            // btnRussia
            // 
            this.btnRussia.Image = ((System.Drawing.Image)(resources.GetObject("btnRussia.Image")));
            this.btnRussia.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnRussia.Tag = null;
            this.btnRussia.Click += new System.EventHandler(this.btnRussia_Click);
            // 
            // btnKorean
            // 
            this.btnKorean.Image = ((System.Drawing.Image)(resources.GetObject("btnKorean.Image")));
            this.btnKorean.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnKorean.Tag = null;
            this.btnKorean.Visible = false;
            this.btnKorean.Click += new System.EventHandler(this.btnKorean_Click);
            // 
            // btnItaly
            // 
            this.btnItaly.Image = ((System.Drawing.Image)(resources.GetObject("btnItaly.Image")));
            this.btnItaly.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnItaly.Tag = null;
            this.btnItaly.Click += new System.EventHandler(this.btnItaly_Click);
            // 
            // btnTurkey
            // 
            this.btnTurkey.Image = ((System.Drawing.Image)(resources.GetObject("btnTurkey.Image")));
            this.btnTurkey.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnTurkey.Tag = null;
            this.btnTurkey.Click += new System.EventHandler(this.btnTurkey_Click);
            // 
            // btnPoland
            // 
            this.btnPoland.Image = ((System.Drawing.Image)(resources.GetObject("btnPoland.Image")));
            this.btnPoland.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnPoland.Tag = null;
            this.btnPoland.Click += new System.EventHandler(this.btnPoland_Click);
            // 
            // btnNetherlands
            // 
            this.btnNetherlands.Image = ((System.Drawing.Image)(resources.GetObject("btnNetherlands.Image")));
            this.btnNetherlands.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnNetherlands.Tag = null;
            this.btnNetherlands.Click += new System.EventHandler(this.btnNetherlands_Click);
            // 
            // btnRomania
            // 
            this.btnRomania.Image = ((System.Drawing.Image)(resources.GetObject("btnRomania.Image")));
            this.btnRomania.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnRomania.Tag = null;
            this.btnRomania.Visible = false;
            this.btnRomania.Click += new System.EventHandler(this.btnRomania_Click);
            // 
            // btnCzech
            // 
            this.btnCzech.Image = global::Picture2avi.Properties.Resources.cz;
            this.btnCzech.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnCzech.Tag = null;
            this.btnCzech.Click += new System.EventHandler(this.btnCzech_Click);
            // 
            // btnDanish
            // 
            this.btnDanish.Image = global::Picture2avi.Properties.Resources.dk;
            this.btnDanish.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnDanish.Tag = null;
            this.btnDanish.Click += new System.EventHandler(this.btnDanish_Click);
            // 
            // btnFinnish
            // 
            this.btnFinnish.Image = global::Picture2avi.Properties.Resources.fi;
            this.btnFinnish.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnFinnish.Tag = null;
            this.btnFinnish.Click += new System.EventHandler(this.btnFinnish_Click);
            // 
            // btnHungarian
            // 
            this.btnHungarian.Image = global::Picture2avi.Properties.Resources.hu;
            this.btnHungarian.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnHungarian.Tag = null;
            this.btnHungarian.Click += new System.EventHandler(this.btnHungarian_Click);
            // 
            // btnNorwegian
            // 
            this.btnNorwegian.Image = global::Picture2avi.Properties.Resources.no;
            this.btnNorwegian.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnNorwegian.Tag = null;
            this.btnNorwegian.Click += new System.EventHandler(this.btnNorwegian_Click);
            // 
            // btnSlovenian
            // 
            this.btnSlovenian.Image = global::Picture2avi.Properties.Resources.sl;
            this.btnSlovenian.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnSlovenian.Tag = null;
            this.btnSlovenian.Click += new System.EventHandler(this.btnSlovenian_Click);
            // 
            // menuNew
            // 
            this.menuNew.ImageTransparentColor = System.Drawing.Color.Empty;
            this.menuNew.Text = "New file list";
            this.menuNew.Click += new System.EventHandler(this.menuNew_Click);
            // 
            // menuOpen
            // 
            this.menuOpen.ImageTransparentColor = System.Drawing.Color.Empty;
            this.menuOpen.Text = "Open file list";
            this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
            // 
            // menuSave
            // 
            this.menuSave.Enabled = false;
            this.menuSave.ImageTransparentColor = System.Drawing.Color.Empty;
            this.menuSave.Text = "Save file list";
            this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
            // 
            // menuSaveAs
            // 
            this.menuSaveAs.ImageTransparentColor = System.Drawing.Color.Empty;
            this.menuSaveAs.Text = "Save file list as";
            this.menuSaveAs.Click += new System.EventHandler(this.menuSaveAs_Click);
            // 
            // menuExit
            // 
            this.menuExit.ImageTransparentColor = System.Drawing.Color.Empty;
            this.menuExit.Text = "Exit";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // tabFileList
            // 
            this.tabFileList.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.ribbonGroupFileList,
            this.ribbonGroupPictures,
            this.ribgrpPushSlide,
            this.ribbonGroupConvert});
            this.tabFileList.KeyTip = "L";
            this.tabFileList.Tag = null;
            this.tabFileList.Text = "File list";
            // 
            // ribbonGroupFileList
            // 
            this.ribbonGroupFileList.AllowCollapsed = false;
            this.ribbonGroupFileList.Image = ((System.Drawing.Image)(resources.GetObject("ribbonGroupFileList.Image")));
            this.ribbonGroupFileList.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple1,
            this.kryptonRibbonGroupLines1});
            this.ribbonGroupFileList.MinimumWidth = 90;
            this.ribbonGroupFileList.Tag = null;
            this.ribbonGroupFileList.TextLine1 = "Clipboard";
            this.ribbonGroupFileList.DialogBoxLauncherClick += new System.EventHandler(this.ribbonGroupFileList_DialogBoxLauncherClick);
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnClipPaste});
            this.kryptonRibbonGroupTriple1.Tag = null;
            // 
            // btnClipPaste
            // 
            this.btnClipPaste.ImageLarge = global::Picture2avi.Properties.Resources.Paste;
            this.btnClipPaste.ImageSmall = global::Picture2avi.Properties.Resources.Paste1;
            this.btnClipPaste.KeyTip = "V";
            this.btnClipPaste.ShortcutKeys = System.Windows.Forms.Keys.V
                | System.Windows.Forms.Keys.Control;
            this.btnClipPaste.Tag = null;
            this.btnClipPaste.TextLine1 = "Paste";
            this.btnClipPaste.ToolTipBody = "(CTRL+V) You can past image files from the windows explorer into the file list.";
            this.btnClipPaste.ToolTipImage = global::Picture2avi.Properties.Resources.Paste;
            this.btnClipPaste.ToolTipTitle = "Paste items from the clipboard into the file list:";
            this.btnClipPaste.Click += new System.EventHandler(this.btnClipPaste_Click);
            // 
            // kryptonRibbonGroupLines1
            // 
            this.kryptonRibbonGroupLines1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnClipCut,
            this.btnClipCopy});
            this.kryptonRibbonGroupLines1.Tag = null;
            // 
            // btnClipCut
            // 
            this.btnClipCut.ImageLarge = global::Picture2avi.Properties.Resources.Cut1;
            this.btnClipCut.ImageSmall = global::Picture2avi.Properties.Resources.Cut;
            this.btnClipCut.KeyTip = "X";
            this.btnClipCut.ShortcutKeys = System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control;
            this.btnClipCut.Tag = null;
            this.btnClipCut.TextLine1 = "Cut";
            this.btnClipCut.ToolTipBody = "(CTRL+X) The clipboard only holds the path of the image files.";
            this.btnClipCut.ToolTipImage = global::Picture2avi.Properties.Resources.Cut1;
            this.btnClipCut.ToolTipTitle = "Cut pictures locations from the file list to the clipboard:";
            this.btnClipCut.Click += new System.EventHandler(this.btnClipCut_Click);
            // 
            // btnClipCopy
            // 
            this.btnClipCopy.ImageLarge = global::Picture2avi.Properties.Resources._2Copy;
            this.btnClipCopy.ImageSmall = global::Picture2avi.Properties.Resources.copy2;
            this.btnClipCopy.KeyTip = "C";
            this.btnClipCopy.ShortcutKeys = System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control;
            this.btnClipCopy.Tag = null;
            this.btnClipCopy.TextLine1 = "Copy";
            this.btnClipCopy.ToolTipBody = "(CTRL+C) The clipboard only holds the path of the image files.";
            this.btnClipCopy.ToolTipImage = global::Picture2avi.Properties.Resources._2Copy;
            this.btnClipCopy.ToolTipTitle = "Copy picture file locations:";
            this.btnClipCopy.Click += new System.EventHandler(this.btnClipCopy_Click);
            // 
            // ribbonGroupPictures
            // 
            this.ribbonGroupPictures.AllowCollapsed = false;
            this.ribbonGroupPictures.Image = ((System.Drawing.Image)(resources.GetObject("ribbonGroupPictures.Image")));
            this.ribbonGroupPictures.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple2,
            this.kryptonRibbonGroupLines2,
            this.btnTWAIN});
            this.ribbonGroupPictures.MinimumWidth = 150;
            this.ribbonGroupPictures.Tag = null;
            this.ribbonGroupPictures.TextLine1 = "Pictures";
            // 
            // kryptonRibbonGroupTriple2
            // 
            this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnBigAddPictures});
            this.kryptonRibbonGroupTriple2.Tag = null;
            // 
            // btnBigAddPictures
            // 
            this.btnBigAddPictures.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.btnBigAddPictures.ImageLarge = global::Picture2avi.Properties.Resources.Add;
            this.btnBigAddPictures.ImageSmall = global::Picture2avi.Properties.Resources.Add1;
            this.btnBigAddPictures.KeyTip = "A";
            this.btnBigAddPictures.KryptonContextMenu = this.cmsAdd;
            this.btnBigAddPictures.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnBigAddPictures.Tag = null;
            this.btnBigAddPictures.TextLine1 = "Add pictures";
            this.btnBigAddPictures.ToolTipBody = "Text";
            this.btnBigAddPictures.ToolTipImage = global::Picture2avi.Properties.Resources.Add;
            this.btnBigAddPictures.ToolTipTitle = "Add new pictures to the file list:";
            this.btnBigAddPictures.Click += new System.EventHandler(this.btnBigAddPictures_Click);
            // 
            // cmsAdd
            // 
            this.cmsAdd.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.cmsAddItems});
            this.cmsAdd.Tag = null;
            this.cmsAdd.Opening += new System.ComponentModel.CancelEventHandler(this.cmsAdd_Opening);
            // 
            // cmsAddItems
            // 
            this.cmsAddItems.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.addMenuItem,
            this.addFolderMenuItem,
            this.addWebcamMenuItem});
            // 
            // addMenuItem
            // 
            this.addMenuItem.Image = global::Picture2avi.Properties.Resources.Add1;
            this.addMenuItem.ImageTransparentColor = System.Drawing.Color.Empty;
            this.addMenuItem.ShortcutKeys = System.Windows.Forms.Keys.A
                | System.Windows.Forms.Keys.Alt;
            this.addMenuItem.Text = "&Add pictures";
            this.addMenuItem.Click += new System.EventHandler(this.addMenuItem_Click);
            // 
            // addFolderMenuItem
            // 
            this.addFolderMenuItem.Image = global::Picture2avi.Properties.Resources.folder_small;
            this.addFolderMenuItem.ImageTransparentColor = System.Drawing.Color.Empty;
            this.addFolderMenuItem.ShortcutKeys = System.Windows.Forms.Keys.E
                | System.Windows.Forms.Keys.Alt;
            this.addFolderMenuItem.Text = "Add cont&ents of folder";
            this.addFolderMenuItem.Click += new System.EventHandler(this.addFolderMenuItem_Click);
            // 
            // addWebcamMenuItem
            // 
            this.addWebcamMenuItem.Image = global::Picture2avi.Properties.Resources.Web_camera1;
            this.addWebcamMenuItem.ImageTransparentColor = System.Drawing.Color.Empty;
            this.addWebcamMenuItem.ShortcutKeyDisplayString = "ALT+W";
            this.addWebcamMenuItem.Text = "&Webcam";
            this.addWebcamMenuItem.Click += new System.EventHandler(this.addWebcamMenuItem_Click);
            // 
            // kryptonRibbonGroupLines2
            // 
            this.kryptonRibbonGroupLines2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnRemove,
            this.btnFrames});
            this.kryptonRibbonGroupLines2.Tag = null;
            // 
            // btnRemove
            // 
            this.btnRemove.ImageLarge = global::Picture2avi.Properties.Resources.Erase1;
            this.btnRemove.ImageSmall = global::Picture2avi.Properties.Resources.Erase;
            this.btnRemove.KeyTip = "R";
            this.btnRemove.ShortcutKeys = System.Windows.Forms.Keys.R
                | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt;
            this.btnRemove.Tag = null;
            this.btnRemove.TextLine1 = "Remove pictures";
            this.btnRemove.ToolTipBody = "(CTRL+ALT+R) Remove an entry in the file list. (No file is deleted!)";
            this.btnRemove.ToolTipImage = global::Picture2avi.Properties.Resources.Erase1;
            this.btnRemove.ToolTipTitle = "Remove pictures from the file list:";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnFrames
            // 
            this.btnFrames.ImageLarge = global::Picture2avi.Properties.Resources.Duplicate_frame;
            this.btnFrames.ImageSmall = global::Picture2avi.Properties.Resources.Duplicate_frame1;
            this.btnFrames.KeyTip = "N";
            this.btnFrames.ShortcutKeys = System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Alt;
            this.btnFrames.Tag = null;
            this.btnFrames.TextLine1 = "Set frame count";
            this.btnFrames.ToolTipBody = "(ALT+N) This funtion sets for how long an image is shown in the video.";
            this.btnFrames.ToolTipImage = global::Picture2avi.Properties.Resources.Duplicate_frame;
            this.btnFrames.ToolTipTitle = "Set the frame count for the selected images:";
            this.btnFrames.Click += new System.EventHandler(this.btnFrames_Click);
            // 
            // btnTWAIN
            // 
            this.btnTWAIN.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnRecScreen,
            this.btnScan});
            this.btnTWAIN.Tag = null;
            // 
            // btnRecScreen
            // 
            this.btnRecScreen.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.btnRecScreen.ImageLarge = global::Picture2avi.Properties.Resources.lcd32h;
            this.btnRecScreen.ImageSmall = global::Picture2avi.Properties.Resources.lcd16h;
            this.btnRecScreen.KeyTip = "R";
            this.btnRecScreen.KryptonContextMenu = this.cmsRecordScreen;
            this.btnRecScreen.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnRecScreen.Tag = null;
            this.btnRecScreen.TextLine1 = "Capture";
            this.btnRecScreen.Click += new System.EventHandler(this.btnRecScreen_Click);
            // 
            // cmsRecordScreen
            // 
            this.cmsRecordScreen.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextMenuRealtime,
            this.contextSeparator,
            this.contextMenuCustom});
            this.cmsRecordScreen.Tag = null;
            // 
            // contextMenuRealtime
            // 
            this.contextMenuRealtime.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextFreeInRealtime,
            this.contextFullscreenCapture});
            // 
            // contextFreeInRealtime
            // 
            this.contextFreeInRealtime.Image = global::Picture2avi.Properties.Resources.lcd16h;
            this.contextFreeInRealtime.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextFreeInRealtime.Text = "Free selection";
            this.contextFreeInRealtime.Click += new System.EventHandler(this.contextFreeInRealtime_Click);
            // 
            // contextFullscreenCapture
            // 
            this.contextFullscreenCapture.Image = global::Picture2avi.Properties.Resources.blue16;
            this.contextFullscreenCapture.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextFullscreenCapture.Text = "Fullscreen";
            this.contextFullscreenCapture.Click += new System.EventHandler(this.contextFullscreenCapture_Click);
            // 
            // contextMenuCustom
            // 
            this.contextMenuCustom.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextFullscreen2File,
            this.contextSelection2File,
            this.contextSelection2Printer});
            // 
            // contextFullscreen2File
            // 
            this.contextFullscreen2File.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextFullscreen2File.Text = "Fullscreen2File";
            this.contextFullscreen2File.Click += new System.EventHandler(this.contextFullscreen2File_Click);
            // 
            // contextSelection2File
            // 
            this.contextSelection2File.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextSelection2File.Text = "Selection2File";
            this.contextSelection2File.Click += new System.EventHandler(this.contextSelection2File_Click);
            // 
            // contextSelection2Printer
            // 
            this.contextSelection2Printer.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextSelection2Printer.Text = "Selection2Printer";
            this.contextSelection2Printer.Click += new System.EventHandler(this.contextSelection2Printer_Click);
            // 
            // btnScan
            // 
            this.btnScan.Enabled = false;
            this.btnScan.ImageLarge = global::Picture2avi.Properties.Resources.scanner_32;
            this.btnScan.ImageSmall = global::Picture2avi.Properties.Resources.scanner_16;
            this.btnScan.KeyTip = "T";
            this.btnScan.ShortcutKeys = System.Windows.Forms.Keys.T
                | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt;
            this.btnScan.Tag = null;
            this.btnScan.TextLine1 = "Scanner";
            this.btnScan.Visible = false;
            // 
            // ribgrpPushSlide
            // 
            this.ribgrpPushSlide.Image = ((System.Drawing.Image)(resources.GetObject("ribgrpPushSlide.Image")));
            this.ribgrpPushSlide.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple8,
            this.kryptonRibbonGroupTriple13,
            this.kryptonRibbonGroupTriple14});
            this.ribgrpPushSlide.Tag = null;
            this.ribgrpPushSlide.TextLine1 = "Transition effects";
            // 
            // kryptonRibbonGroupTriple8
            // 
            this.kryptonRibbonGroupTriple8.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.ribbtnFader,
            this.ribbtnPush,
            this.ribbtnSlide});
            this.kryptonRibbonGroupTriple8.Tag = null;
            // 
            // ribbtnFader
            // 
            this.ribbtnFader.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.DropDown;
            this.ribbtnFader.ImageLarge = global::Picture2avi.Properties.Resources.fade;
            this.ribbtnFader.ImageSmall = global::Picture2avi.Properties.Resources.fade_s;
            this.ribbtnFader.KeyTip = "1";
            this.ribbtnFader.KryptonContextMenu = this.cmsFade;
            this.ribbtnFader.ShortcutKeys = System.Windows.Forms.Keys.LButton
                | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Alt;
            this.ribbtnFader.Tag = null;
            this.ribbtnFader.TextLine1 = "Fades";
            this.ribbtnFader.ToolTipBody = "(ALT+1) You can set the effects frame count.";
            this.ribbtnFader.ToolTipImage = global::Picture2avi.Properties.Resources.fade;
            this.ribbtnFader.ToolTipTitle = "Insert \"fade\" transition effect:";
            // 
            // cmsFade
            // 
            this.cmsFade.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems5});
            this.cmsFade.Tag = null;
            // 
            // kryptonContextMenuItems5
            // 
            this.kryptonContextMenuItems5.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextFade,
            this.contextSidefade,
            this.contextZoomfade,
            this.contextBrightFade});
            // 
            // contextFade
            // 
            this.contextFade.Image = global::Picture2avi.Properties.Resources.fade;
            this.contextFade.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextFade.Text = "Fade";
            this.contextFade.Click += new System.EventHandler(this.contextFade_Click);
            // 
            // contextSidefade
            // 
            this.contextSidefade.Image = global::Picture2avi.Properties.Resources.ripple;
            this.contextSidefade.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextSidefade.Text = "Sidefade";
            this.contextSidefade.Click += new System.EventHandler(this.contextSidefade_Click);
            // 
            // contextZoomfade
            // 
            this.contextZoomfade.Image = global::Picture2avi.Properties.Resources.coolfade;
            this.contextZoomfade.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextZoomfade.Text = "Zoomfade";
            this.contextZoomfade.Click += new System.EventHandler(this.contextZoomfade_Click);
            // 
            // contextBrightFade
            // 
            this.contextBrightFade.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextBrightFade.Text = "Brightfade";
            this.contextBrightFade.Click += new System.EventHandler(this.contextBrightFade_Click);
            // 
            // ribbtnPush
            // 
            this.ribbtnPush.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.ribbtnPush.ImageLarge = global::Picture2avi.Properties.Resources.push;
            this.ribbtnPush.ImageSmall = global::Picture2avi.Properties.Resources.push2;
            this.ribbtnPush.KeyTip = "2";
            this.ribbtnPush.KryptonContextMenu = this.cmsPush;
            this.ribbtnPush.ShortcutKeys = System.Windows.Forms.Keys.RButton
                | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Alt;
            this.ribbtnPush.Tag = null;
            this.ribbtnPush.TextLine1 = "Push";
            this.ribbtnPush.ToolTipBody = "(ALT+2) You can set the effects frame count.";
            this.ribbtnPush.ToolTipImage = global::Picture2avi.Properties.Resources.push;
            this.ribbtnPush.ToolTipTitle = "Insert \"push\" transition effect:";
            this.ribbtnPush.Click += new System.EventHandler(this.ribbtnPush_Click);
            // 
            // cmsPush
            // 
            this.cmsPush.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.MenuPushItems});
            this.cmsPush.Tag = null;
            this.cmsPush.Opening += new System.ComponentModel.CancelEventHandler(this.cmsPush_Opening);
            // 
            // MenuPushItems
            // 
            this.MenuPushItems.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.btnPushTopBottom,
            this.btnPushBottomTop,
            this.btnPushLeftRight,
            this.btnPushRightLeft});
            // 
            // btnPushTopBottom
            // 
            this.btnPushTopBottom.Image = global::Picture2avi.Properties.Resources.pushHTB;
            this.btnPushTopBottom.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnPushTopBottom.Text = "Push top to bottom";
            this.btnPushTopBottom.Click += new System.EventHandler(this.btnPushTopBottom_Click);
            // 
            // btnPushBottomTop
            // 
            this.btnPushBottomTop.Image = global::Picture2avi.Properties.Resources.pushHBT;
            this.btnPushBottomTop.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnPushBottomTop.Text = "Push bottom to top";
            this.btnPushBottomTop.Click += new System.EventHandler(this.btnPushBottomTop_Click);
            // 
            // btnPushLeftRight
            // 
            this.btnPushLeftRight.Image = global::Picture2avi.Properties.Resources.pushVLR;
            this.btnPushLeftRight.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnPushLeftRight.Text = "Push left to right";
            this.btnPushLeftRight.Click += new System.EventHandler(this.btnPushLeftRight_Click);
            // 
            // btnPushRightLeft
            // 
            this.btnPushRightLeft.Image = global::Picture2avi.Properties.Resources.pushVRL;
            this.btnPushRightLeft.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnPushRightLeft.Text = "Push right to left";
            this.btnPushRightLeft.Click += new System.EventHandler(this.btnPushRightLeft_Click);
            // 
            // ribbtnSlide
            // 
            this.ribbtnSlide.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.ribbtnSlide.ImageLarge = global::Picture2avi.Properties.Resources.slide;
            this.ribbtnSlide.ImageSmall = global::Picture2avi.Properties.Resources.slide2;
            this.ribbtnSlide.KeyTip = "3";
            this.ribbtnSlide.KryptonContextMenu = this.cmsSlide;
            this.ribbtnSlide.ShortcutKeys = System.Windows.Forms.Keys.LButton
                | System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Alt;
            this.ribbtnSlide.Tag = null;
            this.ribbtnSlide.TextLine1 = "Slide";
            this.ribbtnSlide.ToolTipBody = "(ALT+3) You can set the effects frame count.";
            this.ribbtnSlide.ToolTipImage = global::Picture2avi.Properties.Resources.slide;
            this.ribbtnSlide.ToolTipTitle = "Insert \"slide\" transition effect:";
            this.ribbtnSlide.Click += new System.EventHandler(this.ribbtnSlide_Click);
            // 
            // cmsSlide
            // 
            this.cmsSlide.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.MenuSlideItems});
            this.cmsSlide.Tag = null;
            // 
            // MenuSlideItems
            // 
            this.MenuSlideItems.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.btnSlideTL,
            this.btnSlideTB,
            this.btnSlideTR,
            this.btnSlideRL,
            this.btnSlideBR,
            this.btnSlideBT,
            this.btnSlideBL,
            this.btnSlideLR});
            // 
            // btnSlideTL
            // 
            this.btnSlideTL.Image = global::Picture2avi.Properties.Resources.slideTL;
            this.btnSlideTL.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnSlideTL.Text = "Slide top left";
            this.btnSlideTL.Click += new System.EventHandler(this.btnSlideTL_Click);
            // 
            // btnSlideTB
            // 
            this.btnSlideTB.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnSlideTB.Text = "top bottom";
            this.btnSlideTB.Click += new System.EventHandler(this.btnSlideTB_Click);
            // 
            // btnSlideTR
            // 
            this.btnSlideTR.Image = global::Picture2avi.Properties.Resources.slideTR;
            this.btnSlideTR.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnSlideTR.Text = "Slide top right";
            this.btnSlideTR.Click += new System.EventHandler(this.btnSlideTR_Click);
            // 
            // btnSlideRL
            // 
            this.btnSlideRL.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnSlideRL.Text = "right left";
            this.btnSlideRL.Click += new System.EventHandler(this.btnSlideRL_Click);
            // 
            // btnSlideBR
            // 
            this.btnSlideBR.Image = global::Picture2avi.Properties.Resources.slideBR;
            this.btnSlideBR.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnSlideBR.Text = "Slide bottom right";
            this.btnSlideBR.Click += new System.EventHandler(this.btnSlideBR_Click);
            // 
            // btnSlideBT
            // 
            this.btnSlideBT.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnSlideBT.Text = "bottom top";
            this.btnSlideBT.Click += new System.EventHandler(this.btnSlideBT_Click);
            // 
            // btnSlideBL
            // 
            this.btnSlideBL.Image = global::Picture2avi.Properties.Resources.slideBL;
            this.btnSlideBL.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnSlideBL.Text = "Slide bottom left";
            this.btnSlideBL.Click += new System.EventHandler(this.btnSlideBL_Click);
            // 
            // btnSlideLR
            // 
            this.btnSlideLR.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnSlideLR.Text = "left right";
            this.btnSlideLR.Click += new System.EventHandler(this.btnSlideLR_Click);
            // 
            // kryptonRibbonGroupTriple13
            // 
            this.kryptonRibbonGroupTriple13.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.ribbtnShapes,
            this.ribbtnSplits,
            this.ribbtnTwirls});
            this.kryptonRibbonGroupTriple13.Tag = null;
            // 
            // ribbtnShapes
            // 
            this.ribbtnShapes.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.DropDown;
            this.ribbtnShapes.ImageLarge = global::Picture2avi.Properties.Resources.circle1;
            this.ribbtnShapes.ImageSmall = global::Picture2avi.Properties.Resources.circle1;
            this.ribbtnShapes.KryptonContextMenu = this.cmsShapes;
            this.ribbtnShapes.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ribbtnShapes.Tag = null;
            this.ribbtnShapes.TextLine1 = "Shapes";
            this.ribbtnShapes.Click += new System.EventHandler(this.ribbtnShapes_Click);
            // 
            // cmsShapes
            // 
            this.cmsShapes.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems4});
            this.cmsShapes.Tag = null;
            // 
            // kryptonContextMenuItems4
            // 
            this.kryptonContextMenuItems4.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextCircle,
            this.contextEllipse,
            this.contextRaCircle,
            this.contextRec,
            this.contextShrink});
            // 
            // contextCircle
            // 
            this.contextCircle.Image = global::Picture2avi.Properties.Resources.circle1;
            this.contextCircle.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextCircle.Text = "Circle";
            this.contextCircle.Click += new System.EventHandler(this.contextCircle_Click);
            // 
            // contextEllipse
            // 
            this.contextEllipse.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextEllipse.Text = "Ellipse";
            this.contextEllipse.Click += new System.EventHandler(this.contextEllipse_Click);
            // 
            // contextRaCircle
            // 
            this.contextRaCircle.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextRaCircle.Text = "Random Circle";
            this.contextRaCircle.Click += new System.EventHandler(this.contextRaCircle_Click);
            // 
            // contextRec
            // 
            this.contextRec.Image = global::Picture2avi.Properties.Resources.rect;
            this.contextRec.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextRec.Text = "Box";
            this.contextRec.Click += new System.EventHandler(this.contextRec_Click);
            // 
            // contextShrink
            // 
            this.contextShrink.Image = global::Picture2avi.Properties.Resources.shrink;
            this.contextShrink.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextShrink.Text = "Shrink";
            this.contextShrink.Click += new System.EventHandler(this.contextShrink_Click);
            // 
            // ribbtnSplits
            // 
            this.ribbtnSplits.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.DropDown;
            this.ribbtnSplits.ImageLarge = global::Picture2avi.Properties.Resources.split;
            this.ribbtnSplits.ImageSmall = global::Picture2avi.Properties.Resources.split;
            this.ribbtnSplits.KryptonContextMenu = this.cmsSplits;
            this.ribbtnSplits.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ribbtnSplits.Tag = null;
            this.ribbtnSplits.TextLine1 = "Splits";
            // 
            // cmsSplits
            // 
            this.cmsSplits.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems2});
            this.cmsSplits.Tag = null;
            // 
            // kryptonContextMenuItems2
            // 
            this.kryptonContextMenuItems2.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextSplitVertical,
            this.contextSplit,
            this.contextSplitHorizontal,
            this.contextPanoramaBlocks,
            this.contextPanoramaHorizontal,
            this.contextPanoramaVertical,
            this.contextBlinds});
            // 
            // contextSplitVertical
            // 
            this.contextSplitVertical.Image = global::Picture2avi.Properties.Resources.split;
            this.contextSplitVertical.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextSplitVertical.Text = "Split vertical";
            this.contextSplitVertical.Click += new System.EventHandler(this.contextSplit_Click);
            // 
            // contextSplit
            // 
            this.contextSplit.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextSplit.Text = "Split";
            this.contextSplit.Click += new System.EventHandler(this.contextSplit_Click_1);
            // 
            // contextSplitHorizontal
            // 
            this.contextSplitHorizontal.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextSplitHorizontal.Text = "Split horizontal";
            this.contextSplitHorizontal.Click += new System.EventHandler(this.contextSplitHorizontal_Click);
            // 
            // contextPanoramaBlocks
            // 
            this.contextPanoramaBlocks.Image = global::Picture2avi.Properties.Resources.panorama1;
            this.contextPanoramaBlocks.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextPanoramaBlocks.Text = "Panorama blocks";
            this.contextPanoramaBlocks.Click += new System.EventHandler(this.contextPanoramaBlocks_Click);
            // 
            // contextPanoramaHorizontal
            // 
            this.contextPanoramaHorizontal.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextPanoramaHorizontal.Text = "Panorama horizontal";
            this.contextPanoramaHorizontal.Click += new System.EventHandler(this.contextPanoramaHorizontal_Click);
            // 
            // contextPanoramaVertical
            // 
            this.contextPanoramaVertical.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextPanoramaVertical.Text = "Panorama vertical";
            this.contextPanoramaVertical.Click += new System.EventHandler(this.contextPanoramaVertical_Click);
            // 
            // contextBlinds
            // 
            this.contextBlinds.Image = global::Picture2avi.Properties.Resources.blinds;
            this.contextBlinds.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextBlinds.Text = "Blinds";
            this.contextBlinds.Click += new System.EventHandler(this.contextBlinds_Click);
            // 
            // ribbtnTwirls
            // 
            this.ribbtnTwirls.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.DropDown;
            this.ribbtnTwirls.ImageLarge = global::Picture2avi.Properties.Resources.bright;
            this.ribbtnTwirls.ImageSmall = global::Picture2avi.Properties.Resources.bright;
            this.ribbtnTwirls.KryptonContextMenu = this.cmsTwirl;
            this.ribbtnTwirls.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ribbtnTwirls.Tag = null;
            this.ribbtnTwirls.TextLine1 = "Twirls";
            // 
            // cmsTwirl
            // 
            this.cmsTwirl.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems1});
            this.cmsTwirl.Tag = null;
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextTwirlMicro,
            this.contextTwirlOver,
            this.contextSpiral,
            this.contextTwirlIn});
            // 
            // contextTwirlMicro
            // 
            this.contextTwirlMicro.Image = global::Picture2avi.Properties.Resources.bright;
            this.contextTwirlMicro.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextTwirlMicro.Text = "Micro twirl";
            this.contextTwirlMicro.Click += new System.EventHandler(this.contextTwirlMicro_Click);
            // 
            // contextTwirlOver
            // 
            this.contextTwirlOver.Image = global::Picture2avi.Properties.Resources.bright;
            this.contextTwirlOver.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextTwirlOver.Text = "Twirl over";
            this.contextTwirlOver.Click += new System.EventHandler(this.contextTwirlOver_Click);
            // 
            // contextSpiral
            // 
            this.contextSpiral.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextSpiral.Text = "Spiral";
            this.contextSpiral.Click += new System.EventHandler(this.contextSpiral_Click);
            // 
            // contextTwirlIn
            // 
            this.contextTwirlIn.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextTwirlIn.Text = "Twirl in";
            this.contextTwirlIn.Click += new System.EventHandler(this.contextTwirlIn_Click);
            // 
            // kryptonRibbonGroupTriple14
            // 
            this.kryptonRibbonGroupTriple14.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.ribbtnSpecial});
            this.kryptonRibbonGroupTriple14.Tag = null;
            // 
            // ribbtnSpecial
            // 
            this.ribbtnSpecial.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.DropDown;
            this.ribbtnSpecial.ImageLarge = global::Picture2avi.Properties.Resources.blood;
            this.ribbtnSpecial.ImageSmall = global::Picture2avi.Properties.Resources.blood;
            this.ribbtnSpecial.KryptonContextMenu = this.cmsSpecial;
            this.ribbtnSpecial.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ribbtnSpecial.Tag = null;
            this.ribbtnSpecial.TextLine1 = "Special";
            // 
            // cmsSpecial
            // 
            this.cmsSpecial.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems3});
            this.cmsSpecial.Tag = null;
            // 
            // kryptonContextMenuItems3
            // 
            this.kryptonContextMenuItems3.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextBlood,
            this.contextWater,
            this.contextDisolve,
            this.contextCloud,
            this.contextWobble,
            this.contextWiggle,
            this.contextWave,
            this.contextFishEye,
            this.contextCircularBlur,
            this.contextPixel,
            this.contextHighlight});
            // 
            // contextBlood
            // 
            this.contextBlood.Image = global::Picture2avi.Properties.Resources.blood;
            this.contextBlood.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextBlood.Text = "Blood";
            this.contextBlood.Click += new System.EventHandler(this.contextBlood_Click);
            // 
            // contextWater
            // 
            this.contextWater.Image = global::Picture2avi.Properties.Resources.water;
            this.contextWater.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextWater.Text = "Water";
            this.contextWater.Click += new System.EventHandler(this.contextWater_Click);
            // 
            // contextDisolve
            // 
            this.contextDisolve.Image = global::Picture2avi.Properties.Resources.disolve;
            this.contextDisolve.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextDisolve.Text = "Disolve";
            this.contextDisolve.Click += new System.EventHandler(this.contextDisolve_Click);
            // 
            // contextCloud
            // 
            this.contextCloud.Image = global::Picture2avi.Properties.Resources.cloud;
            this.contextCloud.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextCloud.Text = "Cloud";
            this.contextCloud.Click += new System.EventHandler(this.contextCloud_Click);
            // 
            // contextWobble
            // 
            this.contextWobble.Image = global::Picture2avi.Properties.Resources.blurtype1;
            this.contextWobble.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextWobble.Text = "Wobble";
            this.contextWobble.Click += new System.EventHandler(this.contextWobble_Click);
            // 
            // contextWiggle
            // 
            this.contextWiggle.Image = global::Picture2avi.Properties.Resources.wiggle2;
            this.contextWiggle.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextWiggle.Text = "Wiggle";
            this.contextWiggle.Click += new System.EventHandler(this.contextWiggle_Click);
            // 
            // contextWave
            // 
            this.contextWave.Image = global::Picture2avi.Properties.Resources.wave;
            this.contextWave.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextWave.Text = "Wave";
            this.contextWave.Click += new System.EventHandler(this.contextWave_Click);
            // 
            // contextFishEye
            // 
            this.contextFishEye.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextFishEye.Text = "Fish-eye";
            this.contextFishEye.Click += new System.EventHandler(this.contextFISHEYE_Click);
            // 
            // contextCircularBlur
            // 
            this.contextCircularBlur.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextCircularBlur.Text = "Circular blur";
            this.contextCircularBlur.Click += new System.EventHandler(this.contextCircularBlur_Click);
            // 
            // contextPixel
            // 
            this.contextPixel.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextPixel.Text = "Pixel";
            this.contextPixel.Click += new System.EventHandler(this.contextPixel_Click);
            // 
            // contextHighlight
            // 
            this.contextHighlight.ImageTransparentColor = System.Drawing.Color.Empty;
            this.contextHighlight.Text = "Highlight";
            this.contextHighlight.Click += new System.EventHandler(this.contextHighlight_Click);
            // 
            // ribbonGroupConvert
            // 
            this.ribbonGroupConvert.AllowCollapsed = false;
            this.ribbonGroupConvert.Image = global::Picture2avi.Properties.Resources.Duplicate_frame;
            this.ribbonGroupConvert.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.grpTripleConvert});
            this.ribbonGroupConvert.MinimumWidth = 50;
            this.ribbonGroupConvert.Tag = null;
            this.ribbonGroupConvert.TextLine1 = "Convert";
            // 
            // grpTripleConvert
            // 
            this.grpTripleConvert.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnVideo});
            this.grpTripleConvert.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            this.grpTripleConvert.Tag = null;
            // 
            // btnVideo
            // 
            this.btnVideo.ImageLarge = global::Picture2avi.Properties.Resources.video_321;
            this.btnVideo.ImageSmall = global::Picture2avi.Properties.Resources.Duplicate_frame1;
            this.btnVideo.KeyTip = "G";
            this.btnVideo.ShortcutKeys = System.Windows.Forms.Keys.G | System.Windows.Forms.Keys.Alt;
            this.btnVideo.Tag = null;
            this.btnVideo.TextLine1 = "Generate";
            this.btnVideo.TextLine2 = "Video";
            this.btnVideo.ToolTipBody = "(ALT+G) Here you can setup the video.";
            this.btnVideo.ToolTipImage = global::Picture2avi.Properties.Resources.video_321;
            this.btnVideo.ToolTipTitle = "Open video creation menu:";
            this.btnVideo.Click += new System.EventHandler(this.btnVideo_Click);
            // 
            // tabPlugins
            // 
            this.tabPlugins.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.grpGetPlugin,
            this.btnPluginTrans});
            this.tabPlugins.KeyTip = "P";
            this.tabPlugins.Tag = null;
            this.tabPlugins.Text = "Plugins";
            this.tabPlugins.Visible = false;
            this.tabPlugins.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.tabPlugins_PropertyChanged);
            // 
            // grpGetPlugin
            // 
            this.grpGetPlugin.Image = ((System.Drawing.Image)(resources.GetObject("grpGetPlugin.Image")));
            this.grpGetPlugin.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple12});
            this.grpGetPlugin.Tag = null;
            this.grpGetPlugin.TextLine1 = "Manager";
            // 
            // kryptonRibbonGroupTriple12
            // 
            this.kryptonRibbonGroupTriple12.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.kryptonRibbonGroupButton8});
            this.kryptonRibbonGroupTriple12.Tag = null;
            // 
            // kryptonRibbonGroupButton8
            // 
            this.kryptonRibbonGroupButton8.ImageLarge = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton8.ImageLarge")));
            this.kryptonRibbonGroupButton8.ImageSmall = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton8.ImageSmall")));
            this.kryptonRibbonGroupButton8.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.kryptonRibbonGroupButton8.Tag = null;
            this.kryptonRibbonGroupButton8.TextLine1 = "Get Plugins";
            this.kryptonRibbonGroupButton8.Click += new System.EventHandler(this.btnGetPlugin_Click);
            // 
            // btnPluginTrans
            // 
            this.btnPluginTrans.Image = ((System.Drawing.Image)(resources.GetObject("btnPluginTrans.Image")));
            this.btnPluginTrans.Tag = null;
            this.btnPluginTrans.TextLine1 = "Transition effects plugins";
            // 
            // ribCMD
            // 
            this.ribCMD.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.ribgrpComAVI,
            this.ribgrpAVIgen});
            this.ribCMD.Tag = null;
            this.ribCMD.Text = "Command line";
            // 
            // ribgrpComAVI
            // 
            this.ribgrpComAVI.Image = ((System.Drawing.Image)(resources.GetObject("ribgrpComAVI.Image")));
            this.ribgrpComAVI.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines7});
            this.ribgrpComAVI.Tag = null;
            this.ribgrpComAVI.TextLine1 = "Video creation (command mode)";
            // 
            // kryptonRibbonGroupLines7
            // 
            this.kryptonRibbonGroupLines7.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.riblabel,
            this.ribTextBox,
            this.ribbtnOK});
            this.kryptonRibbonGroupLines7.Tag = null;
            // 
            // riblabel
            // 
            this.riblabel.ImageLarge = null;
            this.riblabel.ImageSmall = null;
            this.riblabel.StateDisabled.TextColor = System.Drawing.Color.Empty;
            this.riblabel.StateNormal.TextColor = System.Drawing.Color.Empty;
            this.riblabel.Tag = null;
            this.riblabel.TextLine1 = "Type your Picture2avi Video creation commands here:";
            // 
            // ribTextBox
            // 
            this.ribTextBox.MaximumSize = new System.Drawing.Size(300, 0);
            this.ribTextBox.MinimumSize = new System.Drawing.Size(300, 0);
            this.ribTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.ribTextBox.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ribTextBox.Tag = null;
            this.ribTextBox.Text = "";
            // 
            // ribbtnOK
            // 
            this.ribbtnOK.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ribbtnOK.ImageLarge")));
            this.ribbtnOK.ImageSmall = global::Picture2avi.Properties.Resources.CircloCyan_16_ok;
            this.ribbtnOK.KeyTip = "O";
            this.ribbtnOK.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ribbtnOK.Tag = null;
            this.ribbtnOK.TextLine1 = "OK";
            this.ribbtnOK.Click += new System.EventHandler(this.ribbtnOK_Click);
            // 
            // ribgrpAVIgen
            // 
            this.ribgrpAVIgen.Image = ((System.Drawing.Image)(resources.GetObject("ribgrpAVIgen.Image")));
            this.ribgrpAVIgen.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines6,
            this.kryptonRibbonGroupTriple7});
            this.ribgrpAVIgen.Tag = null;
            this.ribgrpAVIgen.TextLine1 = "Free batch command line tool";
            // 
            // kryptonRibbonGroupLines6
            // 
            this.kryptonRibbonGroupLines6.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.ribbtnEXE,
            this.ribbtnAVIgenlicense,
            this.ribbtnAVIgenFAQ});
            this.kryptonRibbonGroupLines6.Tag = null;
            // 
            // ribbtnEXE
            // 
            this.ribbtnEXE.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ribbtnEXE.ImageLarge")));
            this.ribbtnEXE.ImageSmall = global::Picture2avi.Properties.Resources.CircloCyan_16_ok;
            this.ribbtnEXE.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ribbtnEXE.Tag = null;
            this.ribbtnEXE.TextLine1 = "Install AVIgenerate.exe";
            this.ribbtnEXE.Click += new System.EventHandler(this.ribbtnEXE_Click);
            // 
            // ribbtnAVIgenlicense
            // 
            this.ribbtnAVIgenlicense.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ribbtnAVIgenlicense.ImageLarge")));
            this.ribbtnAVIgenlicense.ImageSmall = global::Picture2avi.Properties.Resources.Help;
            this.ribbtnAVIgenlicense.KeyTip = "L";
            this.ribbtnAVIgenlicense.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ribbtnAVIgenlicense.Tag = null;
            this.ribbtnAVIgenlicense.TextLine1 = "AVIgenerate license";
            this.ribbtnAVIgenlicense.Click += new System.EventHandler(this.ribbtnAVIgenlicense_Click);
            // 
            // ribbtnAVIgenFAQ
            // 
            this.ribbtnAVIgenFAQ.ImageLarge = null;
            this.ribbtnAVIgenFAQ.ImageSmall = global::Picture2avi.Properties.Resources.Help;
            this.ribbtnAVIgenFAQ.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ribbtnAVIgenFAQ.Tag = null;
            this.ribbtnAVIgenFAQ.TextLine1 = "FAQ";
            this.ribbtnAVIgenFAQ.Click += new System.EventHandler(this.ribbtnAVIgenFAQ_Click);
            // 
            // kryptonRibbonGroupTriple7
            // 
            this.kryptonRibbonGroupTriple7.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.ribBtnCreateBatch});
            this.kryptonRibbonGroupTriple7.Tag = null;
            // 
            // ribBtnCreateBatch
            // 
            this.ribBtnCreateBatch.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ribBtnCreateBatch.ImageLarge")));
            this.ribBtnCreateBatch.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ribBtnCreateBatch.ImageSmall")));
            this.ribBtnCreateBatch.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ribBtnCreateBatch.Tag = null;
            this.ribBtnCreateBatch.TextLine1 = "Batch";
            this.ribBtnCreateBatch.Click += new System.EventHandler(this.ribBtnCreateBatch_Click);
            // 
            // tabCommunity
            // 
            this.tabCommunity.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.grpGetInvolved,
            this.grpDev});
            this.tabCommunity.KeyTip = "M";
            this.tabCommunity.Tag = null;
            this.tabCommunity.Text = "Community";
            // 
            // grpGetInvolved
            // 
            this.grpGetInvolved.Image = ((System.Drawing.Image)(resources.GetObject("grpGetInvolved.Image")));
            this.grpGetInvolved.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple3,
            this.kryptonRibbonGroupTriple19});
            this.grpGetInvolved.Tag = null;
            this.grpGetInvolved.TextLine1 = "Get involved!";
            this.grpGetInvolved.DialogBoxLauncherClick += new System.EventHandler(this.kryptonRibbonGroup1_DialogBoxLauncherClick);
            // 
            // kryptonRibbonGroupTriple3
            // 
            this.kryptonRibbonGroupTriple3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnTranslate,
            this.btnTwitter,
            this.btnFB});
            this.kryptonRibbonGroupTriple3.Tag = null;
            // 
            // btnTranslate
            // 
            this.btnTranslate.ImageLarge = global::Picture2avi.Properties.Resources.CircloCyan_32_chat;
            this.btnTranslate.ImageSmall = global::Picture2avi.Properties.Resources.CircloCyan_24_chat;
            this.btnTranslate.KeyTip = "T";
            this.btnTranslate.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnTranslate.Tag = null;
            this.btnTranslate.TextLine1 = "Translate Picture2avi";
            this.btnTranslate.TextLine2 = "- Help translate -";
            this.btnTranslate.Click += new System.EventHandler(this.btnTranslate_Click);
            // 
            // btnTwitter
            // 
            this.btnTwitter.ImageLarge = global::Picture2avi.Properties.Resources.CircloCyan_32_sound;
            this.btnTwitter.ImageSmall = ((System.Drawing.Image)(resources.GetObject("btnTwitter.ImageSmall")));
            this.btnTwitter.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnTwitter.Tag = null;
            this.btnTwitter.TextLine1 = "Picture2avi";
            this.btnTwitter.TextLine2 = "on Twitter";
            this.btnTwitter.Click += new System.EventHandler(this.btnTwitter_Click);
            // 
            // btnFB
            // 
            this.btnFB.ImageLarge = global::Picture2avi.Properties.Resources.CircloCyan_32_users;
            this.btnFB.ImageSmall = ((System.Drawing.Image)(resources.GetObject("btnFB.ImageSmall")));
            this.btnFB.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnFB.Tag = null;
            this.btnFB.TextLine1 = "Picture2avi";
            this.btnFB.TextLine2 = "on Facebook";
            this.btnFB.Click += new System.EventHandler(this.btnFB_Click);
            // 
            // kryptonRibbonGroupTriple19
            // 
            this.kryptonRibbonGroupTriple19.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnBugtrack,
            this.kryptonRibbonGroupButton10,
            this.kryptonRibbonGroupButton11});
            this.kryptonRibbonGroupTriple19.Tag = null;
            // 
            // btnBugtrack
            // 
            this.btnBugtrack.ImageLarge = global::Picture2avi.Properties.Resources.CircloCyan_32_restart;
            this.btnBugtrack.ImageSmall = ((System.Drawing.Image)(resources.GetObject("btnBugtrack.ImageSmall")));
            this.btnBugtrack.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnBugtrack.Tag = null;
            this.btnBugtrack.TextLine1 = "Picture2avi";
            this.btnBugtrack.TextLine2 = "Bugtracker";
            this.btnBugtrack.Click += new System.EventHandler(this.btnBugtrack_Click);
            // 
            // kryptonRibbonGroupButton10
            // 
            this.kryptonRibbonGroupButton10.ImageLarge = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton10.ImageLarge")));
            this.kryptonRibbonGroupButton10.ImageSmall = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton10.ImageSmall")));
            this.kryptonRibbonGroupButton10.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.kryptonRibbonGroupButton10.Tag = null;
            this.kryptonRibbonGroupButton10.Visible = false;
            // 
            // kryptonRibbonGroupButton11
            // 
            this.kryptonRibbonGroupButton11.ImageLarge = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton11.ImageLarge")));
            this.kryptonRibbonGroupButton11.ImageSmall = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton11.ImageSmall")));
            this.kryptonRibbonGroupButton11.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.kryptonRibbonGroupButton11.Tag = null;
            this.kryptonRibbonGroupButton11.Visible = false;
            // 
            // grpDev
            // 
            this.grpDev.Image = ((System.Drawing.Image)(resources.GetObject("grpDev.Image")));
            this.grpDev.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple10,
            this.kryptonRibbonGroupSeparator1,
            this.kryptonRibbonGroupTriple4,
            this.kryptonRibbonGroupSeparator2,
            this.kryptonRibbonGroupTriple11});
            this.grpDev.Tag = null;
            this.grpDev.TextLine1 = "Development";
            this.grpDev.Visible = false;
            // 
            // kryptonRibbonGroupTriple10
            // 
            this.kryptonRibbonGroupTriple10.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.kryptonRibbonGroupButton6,
            this.kryptonRibbonGroupButton7,
            this.kryptonRibbonGroupButton5});
            this.kryptonRibbonGroupTriple10.Tag = null;
            // 
            // kryptonRibbonGroupButton6
            // 
            this.kryptonRibbonGroupButton6.Enabled = false;
            this.kryptonRibbonGroupButton6.ImageLarge = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton6.ImageLarge")));
            this.kryptonRibbonGroupButton6.ImageSmall = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton6.ImageSmall")));
            this.kryptonRibbonGroupButton6.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.kryptonRibbonGroupButton6.Tag = null;
            this.kryptonRibbonGroupButton6.TextLine1 = "Effects";
            this.kryptonRibbonGroupButton6.TextLine2 = "samples";
            this.kryptonRibbonGroupButton6.Visible = false;
            // 
            // kryptonRibbonGroupButton7
            // 
            this.kryptonRibbonGroupButton7.Enabled = false;
            this.kryptonRibbonGroupButton7.ImageLarge = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton7.ImageLarge")));
            this.kryptonRibbonGroupButton7.ImageSmall = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton7.ImageSmall")));
            this.kryptonRibbonGroupButton7.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.kryptonRibbonGroupButton7.Tag = null;
            this.kryptonRibbonGroupButton7.TextLine1 = "Transition";
            this.kryptonRibbonGroupButton7.TextLine2 = "samples";
            this.kryptonRibbonGroupButton7.Visible = false;
            // 
            // kryptonRibbonGroupButton5
            // 
            this.kryptonRibbonGroupButton5.Enabled = false;
            this.kryptonRibbonGroupButton5.ImageLarge = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton5.ImageLarge")));
            this.kryptonRibbonGroupButton5.ImageSmall = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton5.ImageSmall")));
            this.kryptonRibbonGroupButton5.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.kryptonRibbonGroupButton5.Tag = null;
            this.kryptonRibbonGroupButton5.TextLine1 = "How to make effects";
            this.kryptonRibbonGroupButton5.TextLine2 = "& transitions";
            this.kryptonRibbonGroupButton5.Visible = false;
            this.kryptonRibbonGroupButton5.Click += new System.EventHandler(this.kryptonRibbonGroupButton5_Click);
            // 
            // kryptonRibbonGroupSeparator1
            // 
            this.kryptonRibbonGroupSeparator1.Tag = null;
            // 
            // kryptonRibbonGroupTriple4
            // 
            this.kryptonRibbonGroupTriple4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.kryptonRibbonGroupButton1,
            this.kryptonRibbonGroupButton3});
            this.kryptonRibbonGroupTriple4.Tag = null;
            // 
            // kryptonRibbonGroupButton1
            // 
            this.kryptonRibbonGroupButton1.Enabled = false;
            this.kryptonRibbonGroupButton1.ImageLarge = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton1.ImageLarge")));
            this.kryptonRibbonGroupButton1.ImageSmall = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton1.ImageSmall")));
            this.kryptonRibbonGroupButton1.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.kryptonRibbonGroupButton1.Tag = null;
            this.kryptonRibbonGroupButton1.TextLine1 = "Plugin ";
            this.kryptonRibbonGroupButton1.TextLine2 = "samples";
            // 
            // kryptonRibbonGroupButton3
            // 
            this.kryptonRibbonGroupButton3.Enabled = false;
            this.kryptonRibbonGroupButton3.ImageLarge = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton3.ImageLarge")));
            this.kryptonRibbonGroupButton3.ImageSmall = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton3.ImageSmall")));
            this.kryptonRibbonGroupButton3.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.kryptonRibbonGroupButton3.Tag = null;
            this.kryptonRibbonGroupButton3.TextLine1 = "How to make";
            this.kryptonRibbonGroupButton3.TextLine2 = "Plugins";
            // 
            // kryptonRibbonGroupSeparator2
            // 
            this.kryptonRibbonGroupSeparator2.Tag = null;
            // 
            // kryptonRibbonGroupTriple11
            // 
            this.kryptonRibbonGroupTriple11.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.kryptonRibbonGroupButton4});
            this.kryptonRibbonGroupTriple11.Tag = null;
            // 
            // kryptonRibbonGroupButton4
            // 
            this.kryptonRibbonGroupButton4.Enabled = false;
            this.kryptonRibbonGroupButton4.ImageLarge = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton4.ImageLarge")));
            this.kryptonRibbonGroupButton4.ImageSmall = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton4.ImageSmall")));
            this.kryptonRibbonGroupButton4.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.kryptonRibbonGroupButton4.Tag = null;
            this.kryptonRibbonGroupButton4.TextLine1 = "Editor";
            this.kryptonRibbonGroupButton4.Visible = false;
            // 
            // tabHelp
            // 
            this.tabHelp.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.RibbonGroupQuickHelp,
            this.ribbonGroupService,
            this.groupOptions,
            this.grpUpdate});
            this.tabHelp.KeyTip = "X";
            this.tabHelp.Tag = null;
            this.tabHelp.Text = "Extra";
            // 
            // RibbonGroupQuickHelp
            // 
            this.RibbonGroupQuickHelp.Image = ((System.Drawing.Image)(resources.GetObject("RibbonGroupQuickHelp.Image")));
            this.RibbonGroupQuickHelp.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines3});
            this.RibbonGroupQuickHelp.Tag = null;
            this.RibbonGroupQuickHelp.TextLine1 = "Quick help";
            // 
            // kryptonRibbonGroupLines3
            // 
            this.kryptonRibbonGroupLines3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnHowToAddFiles,
            this.btnFAQ});
            this.kryptonRibbonGroupLines3.Tag = null;
            // 
            // btnHowToAddFiles
            // 
            this.btnHowToAddFiles.ImageLarge = global::Picture2avi.Properties.Resources.Help1;
            this.btnHowToAddFiles.ImageSmall = global::Picture2avi.Properties.Resources.Help;
            this.btnHowToAddFiles.KeyTip = "S";
            this.btnHowToAddFiles.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnHowToAddFiles.Tag = null;
            this.btnHowToAddFiles.TextLine1 = "How to add several files at once";
            this.btnHowToAddFiles.Click += new System.EventHandler(this.btnHowToAddFiles_Click);
            // 
            // btnFAQ
            // 
            this.btnFAQ.ImageLarge = ((System.Drawing.Image)(resources.GetObject("btnFAQ.ImageLarge")));
            this.btnFAQ.ImageSmall = global::Picture2avi.Properties.Resources.planet16;
            this.btnFAQ.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnFAQ.Tag = null;
            this.btnFAQ.TextLine1 = "FAQ";
            this.btnFAQ.Click += new System.EventHandler(this.btnFAQ_Click);
            // 
            // ribbonGroupService
            // 
            this.ribbonGroupService.Image = ((System.Drawing.Image)(resources.GetObject("ribbonGroupService.Image")));
            this.ribbonGroupService.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines4,
            this.kryptonRibbonGroupLines5});
            this.ribbonGroupService.Tag = null;
            this.ribbonGroupService.TextLine1 = "Service";
            // 
            // kryptonRibbonGroupLines4
            // 
            this.kryptonRibbonGroupLines4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnWebsite,
            this.btnLicense});
            this.kryptonRibbonGroupLines4.Tag = null;
            // 
            // btnWebsite
            // 
            this.btnWebsite.ImageLarge = ((System.Drawing.Image)(resources.GetObject("btnWebsite.ImageLarge")));
            this.btnWebsite.ImageSmall = global::Picture2avi.Properties.Resources.planet16;
            this.btnWebsite.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnWebsite.Tag = null;
            this.btnWebsite.TextLine1 = "Website";
            this.btnWebsite.Click += new System.EventHandler(this.btnWebsite_Click);
            // 
            // btnLicense
            // 
            this.btnLicense.ImageLarge = ((System.Drawing.Image)(resources.GetObject("btnLicense.ImageLarge")));
            this.btnLicense.ImageSmall = global::Picture2avi.Properties.Resources.Help;
            this.btnLicense.KeyTip = "L";
            this.btnLicense.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnLicense.Tag = null;
            this.btnLicense.TextLine1 = "License";
            this.btnLicense.Click += new System.EventHandler(this.btnLicense_Click);
            // 
            // kryptonRibbonGroupLines5
            // 
            this.kryptonRibbonGroupLines5.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnSuggest,
            this.btnAboutInfo});
            this.kryptonRibbonGroupLines5.Tag = null;
            // 
            // btnSuggest
            // 
            this.btnSuggest.ImageLarge = ((System.Drawing.Image)(resources.GetObject("btnSuggest.ImageLarge")));
            this.btnSuggest.ImageSmall = global::Picture2avi.Properties.Resources.planet16;
            this.btnSuggest.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnSuggest.Tag = null;
            this.btnSuggest.TextLine1 = "Suggest features";
            this.btnSuggest.Visible = false;
            this.btnSuggest.Click += new System.EventHandler(this.btnSuggest_Click);
            // 
            // btnAboutInfo
            // 
            this.btnAboutInfo.ImageLarge = global::Picture2avi.Properties.Resources.Help1;
            this.btnAboutInfo.ImageSmall = global::Picture2avi.Properties.Resources.Help;
            this.btnAboutInfo.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnAboutInfo.Tag = null;
            this.btnAboutInfo.TextLine1 = "About";
            this.btnAboutInfo.Click += new System.EventHandler(this.btnAboutInfo_Click);
            // 
            // groupOptions
            // 
            this.groupOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupOptions.Image")));
            this.groupOptions.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple6});
            this.groupOptions.Tag = null;
            this.groupOptions.TextLine1 = "Options";
            // 
            // kryptonRibbonGroupTriple6
            // 
            this.kryptonRibbonGroupTriple6.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnOptions});
            this.kryptonRibbonGroupTriple6.Tag = null;
            // 
            // btnOptions
            // 
            this.btnOptions.ImageLarge = global::Picture2avi.Properties.Resources.Help1;
            this.btnOptions.ImageSmall = global::Picture2avi.Properties.Resources.Help;
            this.btnOptions.KeyTip = "O";
            this.btnOptions.ShortcutKeys = System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Alt;
            this.btnOptions.Tag = null;
            this.btnOptions.TextLine1 = "Set options";
            this.btnOptions.ToolTipBody = "(ALT+O) Set the default settings";
            this.btnOptions.ToolTipImage = global::Picture2avi.Properties.Resources.Help1;
            this.btnOptions.ToolTipTitle = "Setup Picture2avi Pro";
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click_1);
            // 
            // grpUpdate
            // 
            this.grpUpdate.Image = ((System.Drawing.Image)(resources.GetObject("grpUpdate.Image")));
            this.grpUpdate.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple9});
            this.grpUpdate.Tag = null;
            this.grpUpdate.TextLine1 = "Update";
            // 
            // kryptonRibbonGroupTriple9
            // 
            this.kryptonRibbonGroupTriple9.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnUpdate});
            this.kryptonRibbonGroupTriple9.Tag = null;
            // 
            // btnUpdate
            // 
            this.btnUpdate.ImageLarge = ((System.Drawing.Image)(resources.GetObject("btnUpdate.ImageLarge")));
            this.btnUpdate.ImageSmall = ((System.Drawing.Image)(resources.GetObject("btnUpdate.ImageSmall")));
            this.btnUpdate.KeyTip = "U";
            this.btnUpdate.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnUpdate.Tag = null;
            this.btnUpdate.TextLine1 = "Update check";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // grid
            // 
            this.grid.AllowDrop = true;
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToOrderColumns = true;
            this.grid.AllowUserToResizeRows = false;
            this.grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columFilename,
            this.columnPath,
            this.columnFrames});
            this.grid.Location = new System.Drawing.Point(12, 149);
            this.grid.Name = "grid";
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(434, 309);
            this.grid.StandardTab = true;
            this.grid.StateCommon.BackStyle = ((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)(36));
            this.grid.TabIndex = 22;
            this.grid.DragEnter += new System.Windows.Forms.DragEventHandler(this.kGrid_DragEnter);
            this.grid.DragLeave += new System.EventHandler(this.kGrid_DragLeave);
            this.grid.Click += new System.EventHandler(this.kGrid_Click);
            this.grid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.kGrid_KeyUp);
            this.grid.DragDrop += new System.Windows.Forms.DragEventHandler(this.kGrid_DragDrop);
            this.grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellContentClick_1);
            // 
            // columFilename
            // 
            this.columFilename.HeaderText = "Filename";
            this.columFilename.Name = "columFilename";
            this.columFilename.ReadOnly = true;
            // 
            // columnPath
            // 
            this.columnPath.HeaderText = "Path";
            this.columnPath.Name = "columnPath";
            this.columnPath.ReadOnly = true;
            this.columnPath.Visible = false;
            // 
            // columnFrames
            // 
            this.columnFrames.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.columnFrames.HeaderText = "Frames";
            this.columnFrames.Name = "columnFrames";
            this.columnFrames.ReadOnly = true;
            this.columnFrames.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnFrames.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnFrames.Width = 55;
            // 
            // diaFolder
            // 
            this.diaFolder.HelpRequest += new System.EventHandler(this.diaFolder_HelpRequest);
            // 
            // sw
            // 
            this.sw.AutoSize = true;
            this.sw.Image = global::Picture2avi.Properties.Resources._fade;
            this.sw.Location = new System.Drawing.Point(28, 417);
            this.sw.Name = "sw";
            this.sw.Size = new System.Drawing.Size(35, 13);
            this.sw.TabIndex = 19;
            this.sw.Text = "label1";
            this.sw.Visible = false;
            // 
            // clipboardPaste
            // 
            this.clipboardPaste.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.clipboardPaste.ImageLarge = ((System.Drawing.Image)(resources.GetObject("clipboardPaste.ImageLarge")));
            this.clipboardPaste.ImageSmall = ((System.Drawing.Image)(resources.GetObject("clipboardPaste.ImageSmall")));
            this.clipboardPaste.KeyTip = "V";
            this.clipboardPaste.KryptonContextMenu = this.cmsAdd;
            this.clipboardPaste.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.clipboardPaste.Tag = null;
            this.clipboardPaste.TextLine1 = "Paste";
            // 
            // kryptonRibbonGroupButton2
            // 
            this.kryptonRibbonGroupButton2.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.kryptonRibbonGroupButton2.ImageLarge = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton2.ImageLarge")));
            this.kryptonRibbonGroupButton2.ImageSmall = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton2.ImageSmall")));
            this.kryptonRibbonGroupButton2.KeyTip = "V";
            this.kryptonRibbonGroupButton2.KryptonContextMenu = this.cmsAdd;
            this.kryptonRibbonGroupButton2.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.kryptonRibbonGroupButton2.Tag = null;
            this.kryptonRibbonGroupButton2.TextLine1 = "Paste";
            // 
            // btnUpdates
            // 
            this.btnUpdates.ImageLarge = ((System.Drawing.Image)(resources.GetObject("btnUpdates.ImageLarge")));
            this.btnUpdates.ImageSmall = global::Picture2avi.Properties.Resources.planet16;
            this.btnUpdates.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnUpdates.Tag = null;
            this.btnUpdates.TextLine1 = "Updates";
            this.btnUpdates.Click += new System.EventHandler(this.btnUpdates_Click);
            // 
            // diaAVIgen
            // 
            this.diaAVIgen.HelpRequest += new System.EventHandler(this.diaAVIgen_HelpRequest);
            // 
            // lblAdvert
            // 
            this.lblAdvert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAdvert.Enabled = false;
            this.lblAdvert.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdvert.ForeColor = System.Drawing.Color.Gray;
            this.lblAdvert.Location = new System.Drawing.Point(10, 459);
            this.lblAdvert.Name = "lblAdvert";
            this.lblAdvert.Size = new System.Drawing.Size(439, 58);
            this.lblAdvert.TabIndex = 23;
            this.lblAdvert.Text = "Version 3";
            this.lblAdvert.Click += new System.EventHandler(this.lblAdvert_Click);
            // 
            // diaBatch
            // 
            this.diaBatch.HelpRequest += new System.EventHandler(this.diaBatch_HelpRequest);
            // 
            // timFullWait
            // 
            this.timFullWait.Interval = 250;
            this.timFullWait.Tick += new System.EventHandler(this.timFullWait_Tick);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.cmsIcon;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "Picture2avi";
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            // 
            // cmsIcon
            // 
            this.cmsIcon.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmsIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemExit});
            this.cmsIcon.Name = "cmsIcon";
            this.cmsIcon.Size = new System.Drawing.Size(93, 26);
            this.cmsIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmsIcon_MouseClick);
            this.cmsIcon.Opening += new System.ComponentModel.CancelEventHandler(this.cmsIcon_Opening);
            // 
            // itemExit
            // 
            this.itemExit.Name = "itemExit";
            this.itemExit.Size = new System.Drawing.Size(92, 22);
            this.itemExit.Text = "Exit";
            // 
            // timChecker
            // 
            this.timChecker.Interval = 300;
            this.timChecker.Tick += new System.EventHandler(this.timChecker_Tick);
            // 
            // frmTClip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(649, 497);
            this.Controls.Add(this.ribbon);
            this.Controls.Add(this.lblAdvert);
            this.Controls.Add(this.imgcache);
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.sw);
            this.Controls.Add(this.grid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(598, 497);
            this.Name = "frmTClip";
            this.Opacity = 0D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Picture2avi";
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.Load += new System.EventHandler(this.frmTClip_Load);
            this.ResizeBegin += new System.EventHandler(this.frmTClip_ResizeBegin);
            this.Activated += new System.EventHandler(this.frmTClip_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTClip_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTClip_FormClosing);
            this.Resize += new System.EventHandler(this.frmTClip_Resize);
            this.ResizeEnd += new System.EventHandler(this.frmTClip_ResizeEnd);
            this.panelControl.ResumeLayout(false);
            this.grpMove.ResumeLayout(false);
            this.grpMisc.ResumeLayout(false);
            this.grpMisc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnExtra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgcache)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.cmsIcon.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Button btnPro;
        private System.Windows.Forms.GroupBox grpMove;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnGoDown;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnGoUp;
        private System.Windows.Forms.GroupBox grpMisc;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkExtra;
        private System.Windows.Forms.PictureBox btnExtra;
        private System.Windows.Forms.PictureBox imgcache;
        private System.Windows.Forms.OpenFileDialog diaAdd;
        private System.Windows.Forms.Timer timStart;
        private System.Windows.Forms.SaveFileDialog dialogSave;
        private System.Windows.Forms.OpenFileDialog dialogOpen;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbon ribbon;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton btnEnglish;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton btnDeutsch;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton btnChinese;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton btnSpanish;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton btnJapanese;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton btnFrench;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton btnPortugese;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton btnArabic;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton btnRussia;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton btnKorean;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton btnItaly;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton btnTurkey;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton btnPoland;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton btnNetherlands;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton btnRomania;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton btnCzech;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton btnDanish;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton btnFinnish;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton btnHungarian;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton btnNorwegian;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton btnSlovenian;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem menuNew;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem menuOpen;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem menuSave;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem menuSaveAs;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem menuExit;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabFileList;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup ribbonGroupFileList;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnClipPaste;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnClipCut;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnClipCopy;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup ribbonGroupPictures;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnBigAddPictures;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu cmsAdd;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems cmsAddItems;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem addMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem addFolderMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem addWebcamMenuItem;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines2;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnRemove;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnFrames;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple btnTWAIN;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnRecScreen;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu cmsRecordScreen;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems contextMenuRealtime;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextFreeInRealtime;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextFullscreenCapture;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator contextSeparator;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems contextMenuCustom;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextFullscreen2File;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextSelection2File;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextSelection2Printer;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnScan;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup ribgrpPushSlide;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple8;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbtnFader;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu cmsFade;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems5;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextFade;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextSidefade;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextZoomfade;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextBrightFade;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbtnPush;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu cmsPush;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems MenuPushItems;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem btnPushTopBottom;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem btnPushBottomTop;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem btnPushLeftRight;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem btnPushRightLeft;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbtnSlide;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu cmsSlide;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems MenuSlideItems;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem btnSlideTL;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem btnSlideTB;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem btnSlideTR;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem btnSlideRL;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem btnSlideBR;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem btnSlideBT;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem btnSlideBL;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem btnSlideLR;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple13;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbtnShapes;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu cmsShapes;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems4;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextCircle;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextEllipse;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextRaCircle;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextRec;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextShrink;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbtnSplits;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu cmsSplits;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems2;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextSplitVertical;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextSplit;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextSplitHorizontal;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextPanoramaBlocks;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextPanoramaHorizontal;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextPanoramaVertical;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextBlinds;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbtnTwirls;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu cmsTwirl;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextTwirlMicro;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextTwirlOver;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextSpiral;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextTwirlIn;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple14;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbtnSpecial;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu cmsSpecial;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems3;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextBlood;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextWater;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextDisolve;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextCloud;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextWobble;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextWiggle;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextWave;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextFishEye;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextCircularBlur;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextPixel;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextHighlight;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup ribbonGroupConvert;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple grpTripleConvert;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnVideo;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabPlugins;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup grpGetPlugin;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple12;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton kryptonRibbonGroupButton8;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup btnPluginTrans;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab ribCMD;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup ribgrpComAVI;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines7;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel riblabel;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTextBox ribTextBox;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbtnOK;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup ribgrpAVIgen;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines6;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbtnEXE;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbtnAVIgenlicense;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbtnAVIgenFAQ;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple7;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribBtnCreateBatch;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabCommunity;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup grpGetInvolved;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnTranslate;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnTwitter;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnFB;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple19;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnBugtrack;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton kryptonRibbonGroupButton10;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton kryptonRibbonGroupButton11;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup grpDev;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple10;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton kryptonRibbonGroupButton6;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton kryptonRibbonGroupButton7;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton kryptonRibbonGroupButton5;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple4;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton kryptonRibbonGroupButton1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton kryptonRibbonGroupButton3;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator2;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple11;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton kryptonRibbonGroupButton4;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabHelp;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup RibbonGroupQuickHelp;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines3;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnHowToAddFiles;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnFAQ;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup ribbonGroupService;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines4;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnWebsite;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnLicense;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines5;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnSuggest;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnAboutInfo;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupOptions;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple6;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnOptions;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup grpUpdate;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple9;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnUpdate;
        private ComponentFactory.Krypton.Ribbon.KryptonGalleryRange kryptonGalleryRange4;
        private ComponentFactory.Krypton.Ribbon.KryptonGalleryRange kryptonGalleryRange5;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView grid;
        private System.Windows.Forms.DataGridViewTextBoxColumn columFilename;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnFrames;
        private System.Windows.Forms.FolderBrowserDialog diaFolder;
        private System.Windows.Forms.Label sw;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton clipboardPaste;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton kryptonRibbonGroupButton2;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnUpdates;
        private System.Windows.Forms.FolderBrowserDialog diaAVIgen;
        private System.Windows.Forms.Label lblAdvert;
        private System.Windows.Forms.FolderBrowserDialog diaBatch;
        private System.Windows.Forms.Timer timFullWait;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip cmsIcon;
        private System.Windows.Forms.ToolStripMenuItem itemExit;
        private System.Windows.Forms.Timer timChecker;
    }
}
