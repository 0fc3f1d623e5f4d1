/*
 * Declares part of the main window class: a Krypton ribbon form that holds a block of string
 * command tokens such as ~FADE and ~SPIRAL, some plain state fields, and the ribbon, context
 * menus, dialogs, timers, grid and tab controls the window is built from. The one behaviour here
 * is the closing override. It lets the base handler run first. Then, unless Windows itself is
 * shutting down, it calls CleanupAndClose with false.
 */
namespace App
{
    using ComponentFactory.Krypton.Ribbon;
    using ComponentFactory.Krypton.Toolkit;
    using Ionic.Zip;
    using Microsoft.Win32;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Drawing.Imaging;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    public partial class MainForm : KryptonForm
    {
        /// <summary>
        /// A private const, so the value 9 is fixed at compile time and can be read only inside
        /// MainForm.
        /// </summary>
        private const int update_version = 9;
        /// <summary>
        /// Each token is a const string literal, so equal values are interned and compare equal
        /// with ==. The tilde prefix is part of the value, so text without it will not match.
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
        /// <summary>
        /// The constant named commandSPLIT holds the vertical token ~SPLIT_V, beside the _Q and _H
        /// variants declared after it.
        /// </summary>
        private const string commandSPLIT = "~SPLIT_V";
        private const string commandSPLIT_Q = "~SPLIT_Q";
        private const string commandSPLIT_H = "~SPLIT_H";
        private const string commandSPIRAL = "~SPIRAL";
        /// <summary>
        /// ~PANORAMA is a prefix of ~PANORAMA_H and ~PANORAMA_V, so only an exact comparison tells
        /// the three apart. For example, "~PANORAMA_H".StartsWith("~PANORAMA") is true.
        /// </summary>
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
        /// <summary>
        /// ~FISHEYE is a prefix of ~FISHEYE2, declared above, so a prefix test for this token would
        /// also accept the second one. An exact match keeps them distinct.
        /// </summary>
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
        /// <summary>
        /// These state fields start at their type defaults until something assigns them: false for
        /// the bool flags and 0 for the int and byte values.
        /// </summary>
        private bool hexblock;
        private bool trialMode;
        private int startcnt;
        /// <summary>
        /// Declared as a byte, so it can hold only 0 through 255.
        /// </summary>
        private byte fullwaitMode;
        private int whatToDoWithBox;
        private int goCount;
        private bool blockColorUpdate;
        private MainForm.MenuChoice CurrentMenu;
        private IContainer components;
        private OpenFileDialog diaAdd;
        /// <summary>
        /// Written with its full name because System.Threading, imported above, also declares a
        /// Timer type. The short name would be ambiguous between the two. The same applies to the
        /// other timers below.
        /// </summary>
        private System.Windows.Forms.Timer timStart;
        private PictureBox imgcache;
        private SaveFileDialog dialogSave;
        private OpenFileDialog dialogOpen;
        /// <summary>
        /// In the Krypton ribbon, a tab holds groups, and a group holds layout containers such as
        /// triples and lines, which in turn hold the buttons. That is the shape the fields below
        /// follow.
        /// </summary>
        private KryptonRibbon ribbon;
        private KryptonRibbonTab tabFileList;
        private KryptonRibbonGroup ribbonGroupFileList;
        private KryptonRibbonGroup ribbonGroupPictures;
        /// <summary>
        /// A KryptonContextMenu shows its entries through KryptonContextMenuItems collections,
        /// which contain the individual KryptonContextMenuItem entries. Each menu field here is
        /// therefore paired with a collection field and its items.
        /// </summary>
        private KryptonContextMenu cmsAdd;
        private KryptonContextMenuItems cmsAddItems;
        private KryptonContextMenuItem addMenuItem;
        private KryptonContextMenuItem addFolderMenuItem;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private KryptonRibbonGroupButton btnClipPaste;
        private KryptonRibbonGroupButton clipboardPaste;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton2;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private KryptonRibbonGroupButton btnBigAddPictures;
        private KryptonRibbonTab tabHelp;
        private KryptonRibbonGroup RibbonGroupQuickHelp;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines3;
        private KryptonRibbonGroupButton btnHowToAddFiles;
        private KryptonRibbonGroupButton btnFAQ;
        private KryptonRibbonGroup ribbonGroupService;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines4;
        private KryptonRibbonGroupButton btnWebsite;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines5;
        private KryptonRibbonGroupButton btnAboutInfo;
        private KryptonRibbonQATButton btnEnglish;
        private KryptonRibbonQATButton btnDeutsch;
        private KryptonRibbonGroup ribbonGroupConvert;
        private KryptonRibbonGroupTriple btnTWAIN;
        private KryptonRibbonGroupButton btnRecScreen;
        private KryptonRibbonGroupTriple grpTripleConvert;
        private KryptonRibbonGroupButton btnVideo;
        private KryptonContextMenuItem menuNew;
        private KryptonContextMenuItem menuOpen;
        private KryptonContextMenuItem menuSave;
        private KryptonContextMenuItem menuSaveAs;
        private KryptonContextMenuItem menuExit;
        private KryptonContextMenu cmsRecordScreen;
        private KryptonContextMenuItems contextMenuRealtime;
        private KryptonContextMenuItem contextFreeInRealtime;
        private KryptonContextMenuSeparator contextSeparator;
        private KryptonContextMenuItems contextMenuCustom;
        private KryptonContextMenuItem contextFullscreen2File;
        private KryptonContextMenuItem contextSelection2Printer;
        private KryptonContextMenuItem contextFullscreenCapture;
        private KryptonContextMenuItem contextSelection2File;
        private FolderBrowserDialog diaFolder;
        private KryptonRibbonGroupButton btnUpdates;
        private KryptonRibbonGroupButton btnLicense;
        private KryptonRibbonGroup groupOptions;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple6;
        private KryptonRibbonGroupButton btnOptions;
        private KryptonRibbonGroup ribgrpPushSlide;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple8;
        private KryptonRibbonGroupButton ribbtnPush;
        private KryptonRibbonGroupButton ribbtnSlide;
        private KryptonContextMenu cmsPush;
        private KryptonContextMenuItems MenuPushItems;
        private KryptonContextMenuItem btnPushTopBottom;
        private KryptonContextMenuItem btnPushBottomTop;
        private KryptonContextMenuItem btnPushLeftRight;
        private KryptonContextMenuItem btnPushRightLeft;
        private KryptonContextMenu cmsSlide;
        private KryptonContextMenuItems MenuSlideItems;
        private KryptonContextMenuItem btnSlideTR;
        private KryptonContextMenuItem btnSlideBR;
        private KryptonContextMenuItem btnSlideTL;
        private KryptonContextMenuItem btnSlideBL;
        private KryptonRibbonGroupButton ribbtnFader;
        private FolderBrowserDialog diaAVIgen;
        private FolderBrowserDialog diaBatch;
        private KryptonRibbonGroup grpUpdate;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple9;
        private KryptonRibbonGroupButton btnUpdate;
        private System.Windows.Forms.Timer timFullWait;
        private KryptonRibbonGroupButton btnScan;
        private KryptonRibbonQATButton btnNetherlands;
        private NotifyIcon notifyIcon;
        private System.Windows.Forms.Timer timChecker;
        private ContextMenuStrip cmsIcon;
        private ToolStripMenuItem itemExit;
        private KryptonGalleryRange kryptonGalleryRange4;
        private KryptonGalleryRange kryptonGalleryRange5;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple13;
        private KryptonRibbonGroupButton ribbtnShapes;
        private KryptonRibbonGroupButton ribbtnSplits;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple14;
        private KryptonRibbonGroupButton ribbtnSpecial;
        private KryptonContextMenu cmsTwirl;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonContextMenuItem contextTwirlMicro;
        private KryptonContextMenuItem contextTwirlOver;
        private KryptonContextMenu cmsSplits;
        private KryptonContextMenuItems kryptonContextMenuItems2;
        private KryptonContextMenuItem contextSplitVertical;
        private KryptonContextMenuItem contextPanoramaBlocks;
        private KryptonContextMenu cmsShapes;
        private KryptonContextMenuItems kryptonContextMenuItems4;
        private KryptonContextMenuItem contextCircle;
        private KryptonContextMenuItem contextRec;
        private KryptonRibbonGroupButton ribbtnTwirls;
        private KryptonContextMenuItem contextSplitHorizontal;
        private KryptonContextMenuItem contextSplit;
        private KryptonContextMenuItem contextPanoramaHorizontal;
        private KryptonContextMenuItem contextPanoramaVertical;
        private KryptonContextMenuItem contextEllipse;
        private KryptonContextMenuItem contextRaCircle;
        private KryptonContextMenuItem contextTwirlIn;
        private Panel panelMain;
        private KryptonRibbonGroupButton kryptonRibbonGroupButtonWebcam;
        private KryptonRibbonGroupButton kryptonRibbonGroupButtonSpecialWater;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
        private KryptonRibbonGroupButton kryptonRibbonGroupButtonSpecialDisolve;
        private KryptonRibbonGroupButton kryptonRibbonGroupButtonSpecialCloud;
        private KryptonRibbonGroupButton kryptonRibbonGroupButtonSpecialWobble;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple4;
        private KryptonRibbonGroupButton kryptonRibbonGroupButtonSpecailWiggle;
        private KryptonRibbonGroupButton kryptonRibbonGroupButtonSpecialWave;
        private KryptonRibbonGroupButton kryptonRibbonGroupButtonSpecialHighlight;
        private KryptonRibbonGroupButton kryptonRibbonGroupButtonSpecialFishEye;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple5;
        private KryptonRibbonGroupButton kryptonRibbonGroupButtonSpecialPixelIn;
        private KryptonRibbonGroupButton kryptonRibbonGroupButtonSpecailPixel;
        private KryptonRibbonGroupButton kryptonRibbonGroupButtonSpecailShrink;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple7;
        private KryptonRibbonGroupButton kryptonRibbonGroupButtonSpecialSideFade;
        private KryptonRibbonGroupButton kryptonRibbonGroupButtonSpecialZoomfade;
        private KryptonRibbonGroupButton kryptonRibbonGroupButtonSpecialBrightfade;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple10;
        private KryptonRibbonGroupButton kryptonRibbonGroupButtonSpecialBlinds;
        private KryptonRibbonGroupButton kryptonRibbonGroupButtonSpecialSpiral;
        private KryptonRibbonGroupButton kryptonRibbonGroupButtonSpecailCBlur;
        private KryptonRibbonGroupButton btnRemove2;
        private KryptonRibbonGroupButton btnFrames;
        private KryptonRibbonGroupButton btnRemove;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator1;
        private TabPage tabPageFileList;
        private SplitContainer splitContainer1;
        private Panel panelControl;
        private PictureBox btnExtra;
        private SplitContainer splitContainer2;
        /// <summary>
        /// The text box columns declared after the grid are the column objects a DataGridView uses
        /// to show each cell as plain editable text.
        /// </summary>
        private KryptonDataGridView grid;
        private DataGridViewTextBoxColumn columFilename;
        private DataGridViewTextBoxColumn columnPath;
        private DataGridViewTextBoxColumn columnFrames;
        private DataGridViewTextBoxColumn colText;
        private DataGridViewTextBoxColumn Temp;
        private KryptonButton btnText;
        private GroupBox grpMove;
        private KryptonButton btnGoDown;
        private KryptonButton btnGoUp;
        private KryptonRibbonGroupButton kryptonRibbonGroupButtonLang;
        private ContextMenuStrip contextMenuStripLang;
        private ToolStripMenuItem toolStripMenuItemGB;
        private ToolStripMenuItem toolStripMenuItemDE;
        private ToolStripMenuItem toolStripMenuItemNL;
        private TabPage tabPagePreview;
        private SplitContainer splitContainerFlow;
        private MainForm.BaseTabControl tabControlBase;
        private SplitContainer splitContainerAction;
        private KryptonRibbonGroupButton kryptonRibbonGroupButtonClipCut;
        private KryptonRibbonGroupButton kryptonRibbonGroupButtonClipCopy;
        private KryptonRibbonGroupButton btnClipCut;
        private KryptonContextMenuItem kryptonContextMenuItem1;
        private KryptonContextMenuItem kryptonContextMenuItem2;
        private OpenFileDialog openFileDialogAnimatedGIF;
        private KryptonButton kryptonButtonBuyNow;
        private System.Windows.Forms.Timer timerMenu;
        private OpenFileDialog openFileDialogSingleAVI;

        /// <summary>
        /// Closing override. It raises the normal FormClosing event through the base call before
        /// doing its own work, so subscribed handlers run before any cleanup starts.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            CloseReason closeReason = e.CloseReason;
            // CloseReason.WindowsShutDown makes the method return straight after the base call,
            // with no cleanup. UserClosing, TaskManagerClosing, FormOwnerClosing,
            // ApplicationExitCall and MdiFormClosing, as well as None, all carry on to
            // CleanupAndClose.
            if (closeReason == CloseReason.WindowsShutDown)
            {
                return;
            }
            // Reached for every close reason except WindowsShutDown. The argument false is passed
            // unchanged to CleanupAndClose.
            this.CleanupAndClose(false);
        }
    }
}
