/*
 * A Windows Forms window that shows a bitmap and lets the user pick a colour by clicking one of
 * its pixels. An image enters through ShowImage, OpenImageFile or CreateBlankCanvas; each goes
 * through SetImage, which shows a copy in picImg, and through SetEditingEnabled, which reveals the
 * image panel. A mouse press on the picture samples that pixel into labelColor. Clicking
 * labelColor or the Select label copies it to newColor, sets gotColor and hides the form, leaving
 * the instance alive so its caller can read both public fields. The pen shape, size and colour
 * fields drive drawing into the same copy, and SaveImageFile writes that copy to disk.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using App.Configuration;
namespace App
{
	public class PaintForm : Form
	{
        /// <summary>
        /// Result read by the caller after the form hides; stays Red unless a pick happened, so
        /// check gotColor first.
        /// </summary>
        public Color newColor = Color.Red;
		/// <summary>
		/// Set only by the two label click handlers; stays false when the window is closed without
		/// a selection.
		/// </summary>
		public bool gotColor;
		/// <summary>
		/// Image as it was received or loaded; drawing never touches it because SetImage works on a
		/// clone.
		/// </summary>
		private Bitmap iniImg;
		/// <summary>
		/// Clone of iniImg that picImg displays, that graphics draws into and that SaveImageFile
		/// writes.
		/// </summary>
		private Bitmap changedImg;
		/// <summary>
		/// Shape button that currently carries the Fixed3D border; must never be null because
		/// SelectPointer reads it before reassigning.
		/// </summary>
		private PictureBox picBoxClicked;
		private RectangleSize widthRectanglePointer;
		private CircleSize widthCirclePointer;
		private Shape typePointer;
		private Pen pen;
		/// <summary>
		/// Drawing surface bound to changedImg; it is recreated on each SetImage so it always
		/// targets the image on screen.
		/// </summary>
		private Graphics graphics;
		private Rectangle rect;
		private Color colorFront;
		private Color colorBack;
		private System.ComponentModel.IContainer components;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem fileToolStripMenuItem;
		private ToolStripMenuItem openToolStripMenuItem;
		private ToolStripMenuItem exitToolStripMenuItem;
		private ToolStrip toolStrip1;
		private GroupBox groupBoxPencil;
		private PictureBox picBoxCircleBig;
		private PictureBox picBoxCircleMedium;
		private PictureBox picBoxCircleSmall;
		private PictureBox picBoxRecBig;
		private PictureBox picBoxRecMedium;
		private PictureBox picBoxRecSmall;
		private PictureBox picImg;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel toolStripStatusLabel1;
		private Panel panelImg;
		private ImageList imageList1;
		private PictureBox picWhite;
		private PictureBox pictureBox9;
		private PictureBox picYellow;
		private PictureBox picOlive;
		private PictureBox picMaroon;
		private PictureBox picRed;
		private PictureBox picLightGray;
		private PictureBox picDarkGray;
		private PictureBox picBlack;
		private PictureBox picBack;
		private PictureBox picFront;
		private PictureBox pic255_192_128;
		private PictureBox pic255_128_0;
		private PictureBox pic128_128_255;
		private PictureBox pic192_255_255;
		private PictureBox pic192_255_192;
		private PictureBox pic64_64_64;
		private PictureBox pic192_192_0;
		private PictureBox pic255_255_192;
		private PictureBox picFuchsia;
		private PictureBox picPurple;
		private PictureBox picNavy;
		private PictureBox picBlue;
		private PictureBox picCyan;
		private PictureBox picTeal;
		private PictureBox picGreen;
		private PictureBox picLime;
		private GroupBox groupBoxColor;
		private Panel panelColors;
		private ToolStripButton toolStripNew;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton toolStripOpen;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton toolStripSave;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripButton toolStripExit;
		private Label labelColor;
		private Label label1;
        public PaintForm()
		{
            // Must run first: picBoxRecSmall is null until the designer code creates it.
            InitializeComponent();
            widthRectanglePointer = RectangleSize.Small;
			typePointer = Shape.Rectangle;
			// Matches the designer, which gives picBoxRecSmall the Fixed3D border, so the
			// highlight and the pen state agree at start-up.
			picBoxClicked = picBoxRecSmall;
			colorFront = Color.Black;
			colorBack = Color.White;
		}

        public void ShowImage(Image image)
        {
            // The cast sits outside SetImage's try block, so an Image that is not a Bitmap throws
            // here to the caller.
            SetImage((Bitmap)image);
            SetEditingEnabled(true);
        }

		private void NewMenu_Click(object sender, EventArgs e)
		{
			CreateBlankCanvas();
		}

		private void OpenMenu_Click(object sender, EventArgs e)
		{
			OpenImageFile();
		}

		private void SaveMenu_Click(object sender, EventArgs e)
		{
			SaveImageFile();
		}

		private void ExitMenu_Click(object sender, EventArgs e)
		{
			ExitApplication();
		}

		private void NewButton_Click(object sender, EventArgs e)
		{
			CreateBlankCanvas();
		}

		private void OpenButton_Click(object sender, EventArgs e)
		{
			OpenImageFile();
		}

		private void SaveButton_Click(object sender, EventArgs e)
		{
			SaveImageFile();
		}

		private void ExitButton_Click(object sender, EventArgs e)
		{
			ExitApplication();
		}

		public void CreateBlankCanvas()
		{
			SetEditingEnabled(true);
			// Sized from picImg's current size: 588x392 at first, but AutoSize makes picImg match
			// the last image shown, so a new canvas takes that image's size.
			Bitmap value = new Bitmap(picImg.Width, picImg.Height);
			graphics = Graphics.FromImage(value);
			graphics.FillRectangle(new SolidBrush(Color.White), 0, 0, picImg.Width, picImg.Height);
			// SetImage replaces the graphics created above with one bound to the clone, so the
			// white fill reaches the screen only through the cloned copy.
			SetImage(value);
		}

		public void SetLabelColor(Color color1)
		{
			labelColor.BackColor = color1;
		}

		public void OpenImageFile()
		{
			System.IO.Directory.GetCurrentDirectory();
			try
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.RestoreDirectory = true;
				// Cancel returns before any state changes, and the current image stays on screen.
				DialogResult dialogResult = openFileDialog.ShowDialog();
				if (dialogResult != DialogResult.OK)
				{
					return;
				}
				// Image.FromFile keeps the file open for as long as the image lives, and iniImg
				// holds this one.
				SetImage((Bitmap)Image.FromFile(openFileDialog.FileName));
				SetEditingEnabled(true);
			}
			catch (Exception)
			{
				// Reached when the dialog or the load throws, for example on a file that is not an
				// image.
				MessageBox.Show("Image not loadad", "sss", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		public void SaveImageFile()
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			// FilterIndex is one-based and follows this string's order: 1 bmp, 2 and 3 JPEG, 4
			// png.
			saveFileDialog.Filter = "Bitmaps (*.bmp)|*.BMP|Jpegs (*.jpeg)|*.JPEG|Jpegs (*.jpg)|*.JPG|Pngs (*.png)|*.PNG";
			saveFileDialog.RestoreDirectory = true;
			DialogResult dialogResult = saveFileDialog.ShowDialog();
			if (dialogResult != DialogResult.OK)
			{
				return;
			}
			// Choosing "Jpegs (*.jpg)" gives index 3, which shares the Jpeg branch with index 2.
			// The chosen format, not the typed extension, decides the encoding.
			switch (saveFileDialog.FilterIndex)
			{
			case 1:
				// Writes changedImg, so any drawing made on the copy is included.
				changedImg.Save(saveFileDialog.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
				return;
			case 2:
			case 3:
				changedImg.Save(saveFileDialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
				return;
			case 4:
				changedImg.Save(saveFileDialog.FileName, System.Drawing.Imaging.ImageFormat.Png);
				break;
			}
		}

		public void ExitApplication()
		{
			Close();
		}

		private void SetImage(Bitmap image)
		{
			try
			{
				// The caller's bitmap is kept as is and only the clone is shown, so later edits
				// leave the original untouched.
				iniImg	= image;
				changedImg = (Bitmap)iniImg.Clone();
				picImg.Image = changedImg;	
				graphics = Graphics.FromImage(changedImg);
			}
			catch
			{
			}
		}

		private void SetEditingEnabled(bool enabled)
		{
			// One chained assignment keeps the Save button and the image panel in step. The
			// designer starts both disabled, so neither is usable before an image exists.
			panelImg.Visible = (toolStripSave.Enabled = enabled);
		}

		private void PicBoxRecSmall_Click(object sender, EventArgs e)
		{
			SelectPointer((PictureBox)sender);
		}

		private void PicBoxRecMedium_Click(object sender, EventArgs e)
		{
			SelectPointer((PictureBox)sender);
		}

		private void PicBoxRecBig_Click(object sender, EventArgs e)
		{
			SelectPointer((PictureBox)sender);
		}

		private void PicBoxCircleSmall_Click(object sender, EventArgs e)
		{
			SelectPointer((PictureBox)sender);
		}

		private void PicBoxCircleMedium_Click(object sender, EventArgs e)
		{
			SelectPointer((PictureBox)sender);
		}

		private void PicBoxCircleBig_Click(object sender, EventArgs e)
		{
			SelectPointer((PictureBox)sender);
		}

		private void SelectPointer(PictureBox pictureBox1)
		{
			// Moves the 3D border from the old button to the new one; clicking the same button
			// again keeps it.
			if (picBoxClicked != pictureBox1)
			{
				picBoxClicked.BorderStyle = BorderStyle.None;
				pictureBox1.BorderStyle = BorderStyle.Fixed3D;
				picBoxClicked = pictureBox1;
			}
			// Matches on the controls' Name strings from InitializeComponent, so renaming a
			// control there silently drops its case. Each shape keeps its own size, so switching
			// shape restores the size last chosen for it.
			switch (pictureBox1.Name)
			{
			case "picBoxCircleBig":
				widthCirclePointer = CircleSize.Big;
				typePointer = Shape.Circle;
				break;
			case "picBoxCircleMedium":
				widthCirclePointer = CircleSize.Medium;
				typePointer = Shape.Circle;
				break;
			case "picBoxCircleSmall":
				widthCirclePointer = CircleSize.Small;
				typePointer = Shape.Circle;
				break;
			case "picBoxRecBig":
				widthRectanglePointer = RectangleSize.Big;
				typePointer = Shape.Rectangle;
				break;
			case "picBoxRecMedium":
				widthRectanglePointer = RectangleSize.Medium;
				typePointer = Shape.Rectangle;
				break;
			case "picBoxRecSmall":
				widthRectanglePointer = RectangleSize.Small;
				typePointer = Shape.Rectangle;
				break;
			}
		}

		private void PicImg_MouseDown(object sender, MouseEventArgs e)
		{
            // picImg uses AutoSize, so mouse coordinates map one-to-one to bitmap pixels. The
            // panel holding picImg is hidden until an image is set, so Image is present whenever
            // this can fire.
            newColor = ((Bitmap)picImg.Image).GetPixel(e.X, e.Y);
            labelColor.BackColor = newColor;
		}

		private void PicImg_MouseMove(object sender, MouseEventArgs e)
		{
		}

		private void PicImg_MouseUp(object sender, MouseEventArgs e)
		{
            // Clears both text and icon of the first status item, toolStripStatusLabel1.
            SetStatus("", null);
		}

		private void PicImg_MouseEnter(object sender, EventArgs e)
		{
			SetPencilCursor();
		}

		private void PicImg_MouseLeave(object sender, EventArgs e)
		{
			// Restores the form cursor that SetPencilCursor replaced on entry.
			this.Cursor = Cursors.Default;
		}

		private void DrawAtPointer(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				SetStatus("", imageList1.Images[0]);
				DrawShape(colorFront, e);
				picImg.Refresh();
			}
			else if (e.Button == MouseButtons.Right)
			{
				SetStatus("", imageList1.Images[1]);
				DrawShape(colorBack, e);
				picImg.Refresh();
			}
		}

		private void DrawShape(Color colorCheck, MouseEventArgs e)
		{
			pen = new Pen(colorCheck);
			switch (typePointer)
			{
			case Shape.Rectangle:
				rect = new Rectangle(e.X, e.Y, (int)widthRectanglePointer, (int)widthRectanglePointer);
				graphics.DrawRectangle(pen, rect);
				graphics.FillRectangle(new SolidBrush(colorCheck), rect);
				return;
			case Shape.Circle:
				rect = new Rectangle(e.X, e.Y, (int)widthCirclePointer, (int)widthCirclePointer);
				graphics.DrawEllipse(pen, rect);
				graphics.FillEllipse(new SolidBrush(colorCheck), rect);
				return;
			default:
				return;
			}
		}

		private void SetStatus(string text, Image image)
		{
			// Index 0 is toolStripStatusLabel1, the strip's only item.
			statusStrip1.Items[0].Text = text;
			statusStrip1.Items[0].Image = image;
		}

		private void SetPencilCursor()
		{
			// Loads the cursor file on every entry, resolving the relative path against the
			// process's current directory.
			this.Cursor = new Cursor("pencil.cur");
		}

		private void PicBlack_MouseDown(object sender, MouseEventArgs e)
		{
			SetColor(Color.Black, e);
		}

		private void PicDarkGray_MouseDown(object sender, MouseEventArgs e)
		{
			SetColor(Color.Gray, e);
		}

		private void PicMaroon_MouseDown(object sender, MouseEventArgs e)
		{
			SetColor(Color.Maroon, e);
		}

		private void PicOlive_MouseDown(object sender, MouseEventArgs e)
		{
			SetColor(Color.Olive, e);
		}

		private void PicGreen_MouseDown(object sender, MouseEventArgs e)
		{
			SetColor(Color.Green, e);
		}

		private void PicTeal_MouseDown(object sender, MouseEventArgs e)
		{
			SetColor(Color.Teal, e);
		}

		private void PicNavy_MouseDown(object sender, MouseEventArgs e)
		{
			SetColor(Color.Navy, e);
		}

		private void PicPurple_MouseDown(object sender, MouseEventArgs e)
		{
			SetColor(Color.Purple, e);
		}

		private void Pic192_192_0_MouseDown(object sender, MouseEventArgs e)
		{
			SetColor(Color.FromArgb(192, 192, 0), e);
		}

		private void Pic64_64_64_MouseDown(object sender, MouseEventArgs e)
		{
			SetColor(Color.FromArgb(64, 64, 64), e);
		}

		private void Pic128_128_255_MouseDown(object sender, MouseEventArgs e)
		{
			SetColor(Color.FromArgb(128, 128, 255), e);
		}

		private void Pic255_128_0_MouseDown(object sender, MouseEventArgs e)
		{
			SetColor(Color.FromArgb(255, 128, 0), e);
		}

		private void PicWhite_MouseDown(object sender, MouseEventArgs e)
		{
			SetColor(Color.White, e);
		}

		private void PicLightGray_MouseDown(object sender, MouseEventArgs e)
		{
			SetColor(Color.Silver, e);
		}

		private void PicRed_MouseDown(object sender, MouseEventArgs e)
		{
			SetColor(Color.Red, e);
		}

		private void PicYellow_MouseDown(object sender, MouseEventArgs e)
		{
			SetColor(Color.Yellow, e);
		}

		private void PicLime_MouseDown(object sender, MouseEventArgs e)
		{
			SetColor(Color.Lime, e);
		}

		private void PicCyan_MouseDown(object sender, MouseEventArgs e)
		{
			SetColor(Color.Cyan, e);
		}

		private void PicBlue_MouseDown(object sender, MouseEventArgs e)
		{
			SetColor(Color.Blue, e);
		}

		private void PicFuchsia_MouseDown(object sender, MouseEventArgs e)
		{
			SetColor(Color.Fuchsia, e);
		}

		private void Pic255_255_192_MouseDown(object sender, MouseEventArgs e)
		{
			SetColor(Color.FromArgb(255, 255, 192), e);
		}

		private void Pic192_255_192_MouseDown(object sender, MouseEventArgs e)
		{
			SetColor(Color.FromArgb(192, 255, 192), e);
		}

		private void Pic192_255_255_MouseDown(object sender, MouseEventArgs e)
		{
			SetColor(Color.FromArgb(192, 255, 255), e);
		}

		private void Pic255_192_128_MouseDown(object sender, MouseEventArgs e)
		{
			SetColor(Color.FromArgb(255, 192, 128), e);
		}

		/// <summary>
		/// A left press sets the foreground colour and a right press the background colour, each
		/// mirrored in its swatch (picFront or picBack); other buttons change nothing.
		/// </summary>
		private void SetColor(Color color1, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				colorFront = color1;
				picFront.BackColor = color1;
			}
			else if (e.Button == MouseButtons.Right)
			{
				colorBack = color1;
				picBack.BackColor = color1;
			}
		}

		private void PaintForm_Load(object sender, EventArgs e)
		{
		}

		private void SelectLabel_Click(object sender, EventArgs e)
		{
			// Same effect as LabelColor_Click: labelColor holds the last sampled pixel, or DimGray
			// from the designer if nothing was sampled yet.
			gotColor = true;
			newColor = labelColor.BackColor;
			// Hide instead of Close keeps the form object undisposed, so newColor and gotColor
			// stay readable.
			Hide();
		}

		private void LabelColor_Click(object sender, EventArgs e)
		{
			gotColor = true;
			newColor = labelColor.BackColor;
			Hide();
		}

		protected override void Dispose(bool disposing)
		{
			// components owns imageList1, so disposing it releases the status icons with the form.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Builds and wires all controls. The tool strip, status strip, shape and colour groups and
        /// the image panel all start hidden. The File menu holds only Open and Exit, and the image
        /// panel becomes visible only through SetEditingEnabled.
        /// </summary>
        private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaintForm));
			menuStrip1 = new MenuStrip();
			fileToolStripMenuItem = new ToolStripMenuItem();
			openToolStripMenuItem = new ToolStripMenuItem();
			exitToolStripMenuItem = new ToolStripMenuItem();
			toolStrip1 = new ToolStrip();
			toolStripNew = new ToolStripButton();
			toolStripSeparator1 = new ToolStripSeparator();
			toolStripOpen = new ToolStripButton();
			toolStripSeparator2 = new ToolStripSeparator();
			toolStripSave = new ToolStripButton();
			toolStripSeparator3 = new ToolStripSeparator();
			toolStripExit = new ToolStripButton();
			groupBoxPencil = new GroupBox();
			picBoxCircleBig = new PictureBox();
			picBoxCircleMedium = new PictureBox();
			picBoxCircleSmall = new PictureBox();
			picBoxRecBig = new PictureBox();
			picBoxRecMedium = new PictureBox();
			picBoxRecSmall = new PictureBox();
			statusStrip1 = new StatusStrip();
			toolStripStatusLabel1 = new ToolStripStatusLabel();
			panelImg = new Panel();
			picImg = new PictureBox();
			imageList1 = new ImageList(components);
			groupBoxColor = new GroupBox();
			panelColors = new Panel();
			pic255_192_128 = new PictureBox();
			pic255_128_0 = new PictureBox();
			pic128_128_255 = new PictureBox();
			pic192_255_255 = new PictureBox();
			pic192_255_192 = new PictureBox();
			pic64_64_64 = new PictureBox();
			pic192_192_0 = new PictureBox();
			pic255_255_192 = new PictureBox();
			picFuchsia = new PictureBox();
			picPurple = new PictureBox();
			picNavy = new PictureBox();
			picBlue = new PictureBox();
			picCyan = new PictureBox();
			picTeal = new PictureBox();
			picGreen = new PictureBox();
			picLime = new PictureBox();
			picFront = new PictureBox();
			picBack = new PictureBox();
			pictureBox9 = new PictureBox();
			picYellow = new PictureBox();
			picOlive = new PictureBox();
			picMaroon = new PictureBox();
			picRed = new PictureBox();
			picLightGray = new PictureBox();
			picDarkGray = new PictureBox();
			picBlack = new PictureBox();
			picWhite = new PictureBox();
			labelColor = new Label();
			label1 = new Label();
			menuStrip1.SuspendLayout();
			toolStrip1.SuspendLayout();
			groupBoxPencil.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)picBoxCircleBig).BeginInit();
			((System.ComponentModel.ISupportInitialize)picBoxCircleMedium).BeginInit();
			((System.ComponentModel.ISupportInitialize)picBoxCircleSmall).BeginInit();
			((System.ComponentModel.ISupportInitialize)picBoxRecBig).BeginInit();
			((System.ComponentModel.ISupportInitialize)picBoxRecMedium).BeginInit();
			((System.ComponentModel.ISupportInitialize)picBoxRecSmall).BeginInit();
			statusStrip1.SuspendLayout();
			panelImg.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)picImg).BeginInit();
			groupBoxColor.SuspendLayout();
			panelColors.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pic255_192_128).BeginInit();
			((System.ComponentModel.ISupportInitialize)pic255_128_0).BeginInit();
			((System.ComponentModel.ISupportInitialize)pic128_128_255).BeginInit();
			((System.ComponentModel.ISupportInitialize)pic192_255_255).BeginInit();
			((System.ComponentModel.ISupportInitialize)pic192_255_192).BeginInit();
			((System.ComponentModel.ISupportInitialize)pic64_64_64).BeginInit();
			((System.ComponentModel.ISupportInitialize)pic192_192_0).BeginInit();
			((System.ComponentModel.ISupportInitialize)pic255_255_192).BeginInit();
			((System.ComponentModel.ISupportInitialize)picFuchsia).BeginInit();
			((System.ComponentModel.ISupportInitialize)picPurple).BeginInit();
			((System.ComponentModel.ISupportInitialize)picNavy).BeginInit();
			((System.ComponentModel.ISupportInitialize)picBlue).BeginInit();
			((System.ComponentModel.ISupportInitialize)picCyan).BeginInit();
			((System.ComponentModel.ISupportInitialize)picTeal).BeginInit();
			((System.ComponentModel.ISupportInitialize)picGreen).BeginInit();
			((System.ComponentModel.ISupportInitialize)picLime).BeginInit();
			((System.ComponentModel.ISupportInitialize)picFront).BeginInit();
			((System.ComponentModel.ISupportInitialize)picBack).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBox9).BeginInit();
			((System.ComponentModel.ISupportInitialize)picYellow).BeginInit();
			((System.ComponentModel.ISupportInitialize)picOlive).BeginInit();
			((System.ComponentModel.ISupportInitialize)picMaroon).BeginInit();
			((System.ComponentModel.ISupportInitialize)picRed).BeginInit();
			((System.ComponentModel.ISupportInitialize)picLightGray).BeginInit();
			((System.ComponentModel.ISupportInitialize)picDarkGray).BeginInit();
			((System.ComponentModel.ISupportInitialize)picBlack).BeginInit();
			((System.ComponentModel.ISupportInitialize)picWhite).BeginInit();
			SuspendLayout();
			menuStrip1.Font = new System.Drawing.Font("Segoe UI", 9f);
			menuStrip1.Items.AddRange(new ToolStripItem[]
			{
				fileToolStripMenuItem,
			});
			menuStrip1.Location = new System.Drawing.Point(0, 0);
			menuStrip1.Name = "menuStrip1";
			menuStrip1.RenderMode = ToolStripRenderMode.Professional;
			menuStrip1.Size = new System.Drawing.Size(621, 24);
			menuStrip1.TabIndex = 0;
			menuStrip1.Text = "menuStrip1";
			fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				openToolStripMenuItem,
				exitToolStripMenuItem
			});
			fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			fileToolStripMenuItem.Text = "File";
			openToolStripMenuItem.Name = "openToolStripMenuItem";
			openToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			openToolStripMenuItem.Text = "Open";
			openToolStripMenuItem.Click += new EventHandler(OpenMenu_Click);
			exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			exitToolStripMenuItem.Text = "Exit";
			exitToolStripMenuItem.Click += new EventHandler(ExitMenu_Click);
			toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9f);
			toolStrip1.Items.AddRange(new ToolStripItem[]
			{
				toolStripNew,
				toolStripSeparator1,
				toolStripOpen,
				toolStripSeparator2,
				toolStripSave,
				toolStripSeparator3,
				toolStripExit
			});
			toolStrip1.Location = new System.Drawing.Point(0, 24);
			toolStrip1.Name = "toolStrip1";
			toolStrip1.Size = new System.Drawing.Size(650, 25);
			toolStrip1.TabIndex = 1;
			toolStrip1.Text = "toolStrip1";
			toolStrip1.Visible = false;
			toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolStripNew.Image = ImageResources._new;
			toolStripNew.ImageTransparentColor = Color.Magenta;
			toolStripNew.Name = "toolStripNew";
			toolStripNew.Size = new System.Drawing.Size(23, 22);
			toolStripNew.ToolTipText = "New";
			toolStripNew.Click += new EventHandler(NewButton_Click);
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			toolStripOpen.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolStripOpen.Image = ImageResources.open;
			toolStripOpen.ImageTransparentColor = Color.Magenta;
			toolStripOpen.Name = "toolStripOpen";
			toolStripOpen.Size = new System.Drawing.Size(23, 22);
			toolStripOpen.ToolTipText = "Open";
			toolStripOpen.Click += new EventHandler(OpenButton_Click);
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			toolStripSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolStripSave.Enabled = false;
			toolStripSave.Image = ImageResources.save;
			toolStripSave.ImageTransparentColor = Color.Magenta;
			toolStripSave.Name = "toolStripSave";
			toolStripSave.Size = new System.Drawing.Size(23, 22);
			toolStripSave.ToolTipText = "Save";
			toolStripSave.Click += new EventHandler(SaveButton_Click);
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			toolStripExit.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolStripExit.Image = ImageResources.exit;
			toolStripExit.ImageTransparentColor = Color.Magenta;
			toolStripExit.Name = "toolStripExit";
			toolStripExit.Size = new System.Drawing.Size(23, 22);
			toolStripExit.ToolTipText = "Exit";
			toolStripExit.Click += new EventHandler(ExitButton_Click);
			groupBoxPencil.Controls.Add(picBoxCircleBig);
			groupBoxPencil.Controls.Add(picBoxCircleMedium);
			groupBoxPencil.Controls.Add(picBoxCircleSmall);
			groupBoxPencil.Controls.Add(picBoxRecBig);
			groupBoxPencil.Controls.Add(picBoxRecMedium);
			groupBoxPencil.Controls.Add(picBoxRecSmall);
			groupBoxPencil.Location = new System.Drawing.Point(73, 465);
			groupBoxPencil.Name = "groupBoxPencil";
			groupBoxPencil.Size = new System.Drawing.Size(36, 399);
			groupBoxPencil.TabIndex = 6;
			groupBoxPencil.TabStop = false;
			groupBoxPencil.Visible = false;
			picBoxCircleBig.Image = ImageResources.circleBig;
			picBoxCircleBig.Location = new System.Drawing.Point(6, 81);
			picBoxCircleBig.Name = "picBoxCircleBig";
			picBoxCircleBig.Size = new System.Drawing.Size(21, 21);
			picBoxCircleBig.SizeMode = PictureBoxSizeMode.StretchImage;
			picBoxCircleBig.TabIndex = 5;
			picBoxCircleBig.TabStop = false;
			picBoxCircleBig.Click += new EventHandler(PicBoxCircleBig_Click);
			picBoxCircleMedium.Image = ImageResources.circleMedium;
			picBoxCircleMedium.Location = new System.Drawing.Point(6, 102);
			picBoxCircleMedium.Name = "picBoxCircleMedium";
			picBoxCircleMedium.Size = new System.Drawing.Size(21, 21);
			picBoxCircleMedium.SizeMode = PictureBoxSizeMode.StretchImage;
			picBoxCircleMedium.TabIndex = 4;
			picBoxCircleMedium.TabStop = false;
			picBoxCircleMedium.Click += new EventHandler(PicBoxCircleMedium_Click);
			picBoxCircleSmall.Image = ImageResources.circleSmall;
			picBoxCircleSmall.Location = new System.Drawing.Point(6, 123);
			picBoxCircleSmall.Name = "picBoxCircleSmall";
			picBoxCircleSmall.Size = new System.Drawing.Size(21, 21);
			picBoxCircleSmall.SizeMode = PictureBoxSizeMode.StretchImage;
			picBoxCircleSmall.TabIndex = 3;
			picBoxCircleSmall.TabStop = false;
			picBoxCircleSmall.Click += new EventHandler(PicBoxCircleSmall_Click);
			picBoxRecBig.Image = ImageResources.rectangleBig;
			picBoxRecBig.Location = new System.Drawing.Point(6, 144);
			picBoxRecBig.Name = "picBoxRecBig";
			picBoxRecBig.Size = new System.Drawing.Size(21, 21);
			picBoxRecBig.SizeMode = PictureBoxSizeMode.StretchImage;
			picBoxRecBig.TabIndex = 2;
			picBoxRecBig.TabStop = false;
			picBoxRecBig.Click += new EventHandler(PicBoxRecBig_Click);
			picBoxRecMedium.Image = ImageResources.rectangleMedium;
			picBoxRecMedium.Location = new System.Drawing.Point(6, 165);
			picBoxRecMedium.Name = "picBoxRecMedium";
			picBoxRecMedium.Size = new System.Drawing.Size(21, 21);
			picBoxRecMedium.SizeMode = PictureBoxSizeMode.StretchImage;
			picBoxRecMedium.TabIndex = 1;
			picBoxRecMedium.TabStop = false;
			picBoxRecMedium.Click += new EventHandler(PicBoxRecMedium_Click);
			picBoxRecSmall.BorderStyle = BorderStyle.Fixed3D;
			picBoxRecSmall.Image = ImageResources.rectangleSmall;
			picBoxRecSmall.InitialImage = ImageResources.rectangleSmall;
			picBoxRecSmall.Location = new System.Drawing.Point(6, 186);
			picBoxRecSmall.Name = "picBoxRecSmall";
			picBoxRecSmall.Size = new System.Drawing.Size(21, 21);
			picBoxRecSmall.SizeMode = PictureBoxSizeMode.StretchImage;
			picBoxRecSmall.TabIndex = 0;
			picBoxRecSmall.TabStop = false;
			picBoxRecSmall.Click += new EventHandler(PicBoxRecSmall_Click);
			statusStrip1.Items.AddRange(new ToolStripItem[]
			{
				toolStripStatusLabel1
			});
			statusStrip1.Location = new System.Drawing.Point(0, 534);
			statusStrip1.Name = "statusStrip1";
			statusStrip1.Size = new System.Drawing.Size(650, 22);
			statusStrip1.TabIndex = 8;
			statusStrip1.Text = "statusStrip1";
			statusStrip1.Visible = false;
			toolStripStatusLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Bold);
			toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			toolStripStatusLabel1.Size = new System.Drawing.Size(59, 17);
			toolStripStatusLabel1.Text = "Ready";
			toolStripStatusLabel1.Visible = false;
			panelImg.AutoScroll = true;
			panelImg.Controls.Add(picImg);
			panelImg.Location = new System.Drawing.Point(18, 44);
			panelImg.Name = "panelImg";
			panelImg.Size = new System.Drawing.Size(588, 392);
			panelImg.TabIndex = 9;
			panelImg.Visible = false;
			picImg.BorderStyle = BorderStyle.FixedSingle;
			picImg.Location = new System.Drawing.Point(3, 0);
			picImg.Name = "picImg";
			picImg.Size = new System.Drawing.Size(588, 392);
			picImg.SizeMode = PictureBoxSizeMode.AutoSize;
			picImg.TabIndex = 7;
			picImg.TabStop = false;
			picImg.MouseDown += new MouseEventHandler(PicImg_MouseDown);
			picImg.MouseEnter += new EventHandler(PicImg_MouseEnter);
			picImg.MouseLeave += new EventHandler(PicImg_MouseLeave);
			picImg.MouseMove += new MouseEventHandler(PicImg_MouseMove);
			picImg.MouseUp += new MouseEventHandler(PicImg_MouseUp);
			imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
			imageList1.TransparentColor = Color.Transparent;
			imageList1.Images.SetKeyName(0, "coche.jpg");
			imageList1.Images.SetKeyName(1, "descoche.jpg");
			groupBoxColor.Controls.Add(panelColors);
			groupBoxColor.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			groupBoxColor.Location = new System.Drawing.Point(563, 494);
			groupBoxColor.Name = "groupBoxColor";
			groupBoxColor.Size = new System.Drawing.Size(265, 69);
			groupBoxColor.TabIndex = 11;
			groupBoxColor.TabStop = false;
			groupBoxColor.Text = "Colors";
			groupBoxColor.Visible = false;
			panelColors.Controls.Add(pic255_192_128);
			panelColors.Controls.Add(pic255_128_0);
			panelColors.Controls.Add(pic128_128_255);
			panelColors.Controls.Add(pic192_255_255);
			panelColors.Controls.Add(pic192_255_192);
			panelColors.Controls.Add(pic64_64_64);
			panelColors.Controls.Add(pic192_192_0);
			panelColors.Controls.Add(pic255_255_192);
			panelColors.Controls.Add(picFuchsia);
			panelColors.Controls.Add(picPurple);
			panelColors.Controls.Add(picNavy);
			panelColors.Controls.Add(picBlue);
			panelColors.Controls.Add(picCyan);
			panelColors.Controls.Add(picTeal);
			panelColors.Controls.Add(picGreen);
			panelColors.Controls.Add(picLime);
			panelColors.Controls.Add(picFront);
			panelColors.Controls.Add(picBack);
			panelColors.Controls.Add(pictureBox9);
			panelColors.Controls.Add(picYellow);
			panelColors.Controls.Add(picOlive);
			panelColors.Controls.Add(picMaroon);
			panelColors.Controls.Add(picRed);
			panelColors.Controls.Add(picLightGray);
			panelColors.Controls.Add(picDarkGray);
			panelColors.Controls.Add(picBlack);
			panelColors.Controls.Add(picWhite);
			panelColors.Location = new System.Drawing.Point(3, 16);
			panelColors.Name = "panelColors";
			panelColors.Size = new System.Drawing.Size(253, 46);
			panelColors.TabIndex = 10;
			pic255_192_128.BackColor = Color.FromArgb(255, 192, 128);
			pic255_192_128.BorderStyle = BorderStyle.Fixed3D;
			pic255_192_128.Location = new System.Drawing.Point(231, 23);
			pic255_192_128.Name = "pic255_192_128";
			pic255_192_128.Size = new System.Drawing.Size(16, 17);
			pic255_192_128.TabIndex = 38;
			pic255_192_128.TabStop = false;
			pic255_192_128.MouseDown += new MouseEventHandler(Pic255_192_128_MouseDown);
			pic255_128_0.BackColor = Color.FromArgb(255, 128, 0);
			pic255_128_0.BorderStyle = BorderStyle.Fixed3D;
			pic255_128_0.Location = new System.Drawing.Point(231, 5);
			pic255_128_0.Name = "pic255_128_0";
			pic255_128_0.Size = new System.Drawing.Size(16, 17);
			pic255_128_0.TabIndex = 37;
			pic255_128_0.TabStop = false;
			pic255_128_0.MouseDown += new MouseEventHandler(Pic255_128_0_MouseDown);
			pic128_128_255.BackColor = Color.FromArgb(128, 128, 255);
			pic128_128_255.BorderStyle = BorderStyle.Fixed3D;
			pic128_128_255.Location = new System.Drawing.Point(214, 5);
			pic128_128_255.Name = "pic128_128_255";
			pic128_128_255.Size = new System.Drawing.Size(16, 17);
			pic128_128_255.TabIndex = 36;
			pic128_128_255.TabStop = false;
			pic128_128_255.MouseDown += new MouseEventHandler(Pic128_128_255_MouseDown);
			pic192_255_255.BackColor = Color.FromArgb(192, 255, 255);
			pic192_255_255.BorderStyle = BorderStyle.Fixed3D;
			pic192_255_255.Location = new System.Drawing.Point(214, 23);
			pic192_255_255.Name = "pic192_255_255";
			pic192_255_255.Size = new System.Drawing.Size(16, 17);
			pic192_255_255.TabIndex = 35;
			pic192_255_255.TabStop = false;
			pic192_255_255.MouseDown += new MouseEventHandler(Pic192_255_255_MouseDown);
			pic192_255_192.BackColor = Color.FromArgb(192, 255, 192);
			pic192_255_192.BorderStyle = BorderStyle.Fixed3D;
			pic192_255_192.Location = new System.Drawing.Point(197, 23);
			pic192_255_192.Name = "pic192_255_192";
			pic192_255_192.Size = new System.Drawing.Size(16, 17);
			pic192_255_192.TabIndex = 34;
			pic192_255_192.TabStop = false;
			pic192_255_192.MouseDown += new MouseEventHandler(Pic192_255_192_MouseDown);
			pic64_64_64.BackColor = Color.FromArgb(64, 64, 64);
			pic64_64_64.BorderStyle = BorderStyle.Fixed3D;
			pic64_64_64.Location = new System.Drawing.Point(197, 5);
			pic64_64_64.Name = "pic64_64_64";
			pic64_64_64.Size = new System.Drawing.Size(16, 17);
			pic64_64_64.TabIndex = 33;
			pic64_64_64.TabStop = false;
			pic64_64_64.MouseDown += new MouseEventHandler(Pic64_64_64_MouseDown);
			pic192_192_0.BackColor = Color.FromArgb(192, 192, 0);
			pic192_192_0.BorderStyle = BorderStyle.Fixed3D;
			pic192_192_0.Location = new System.Drawing.Point(180, 5);
			pic192_192_0.Name = "pic192_192_0";
			pic192_192_0.Size = new System.Drawing.Size(16, 17);
			pic192_192_0.TabIndex = 32;
			pic192_192_0.TabStop = false;
			pic192_192_0.MouseDown += new MouseEventHandler(Pic192_192_0_MouseDown);
			pic255_255_192.BackColor = Color.FromArgb(255, 255, 192);
			pic255_255_192.BorderStyle = BorderStyle.Fixed3D;
			pic255_255_192.Location = new System.Drawing.Point(180, 23);
			pic255_255_192.Name = "pic255_255_192";
			pic255_255_192.Size = new System.Drawing.Size(16, 17);
			pic255_255_192.TabIndex = 31;
			pic255_255_192.TabStop = false;
			pic255_255_192.MouseDown += new MouseEventHandler(Pic255_255_192_MouseDown);
			picFuchsia.BackColor = Color.Fuchsia;
			picFuchsia.BorderStyle = BorderStyle.Fixed3D;
			picFuchsia.Location = new System.Drawing.Point(163, 23);
			picFuchsia.Name = "picFuchsia";
			picFuchsia.Size = new System.Drawing.Size(16, 17);
			picFuchsia.TabIndex = 30;
			picFuchsia.TabStop = false;
			picFuchsia.MouseDown += new MouseEventHandler(PicFuchsia_MouseDown);
			picPurple.BackColor = Color.Purple;
			picPurple.BorderStyle = BorderStyle.Fixed3D;
			picPurple.Location = new System.Drawing.Point(163, 5);
			picPurple.Name = "picPurple";
			picPurple.Size = new System.Drawing.Size(16, 17);
			picPurple.TabIndex = 29;
			picPurple.TabStop = false;
			picPurple.MouseDown += new MouseEventHandler(PicPurple_MouseDown);
			picNavy.BackColor = Color.Navy;
			picNavy.BorderStyle = BorderStyle.Fixed3D;
			picNavy.Location = new System.Drawing.Point(146, 5);
			picNavy.Name = "picNavy";
			picNavy.Size = new System.Drawing.Size(16, 17);
			picNavy.TabIndex = 28;
			picNavy.TabStop = false;
			picNavy.MouseDown += new MouseEventHandler(PicNavy_MouseDown);
			picBlue.BackColor = Color.Blue;
			picBlue.BorderStyle = BorderStyle.Fixed3D;
			picBlue.Location = new System.Drawing.Point(146, 23);
			picBlue.Name = "picBlue";
			picBlue.Size = new System.Drawing.Size(16, 17);
			picBlue.TabIndex = 27;
			picBlue.TabStop = false;
			picBlue.MouseDown += new MouseEventHandler(PicBlue_MouseDown);
			picCyan.BackColor = Color.Cyan;
			picCyan.BorderStyle = BorderStyle.Fixed3D;
			picCyan.Location = new System.Drawing.Point(129, 23);
			picCyan.Name = "picCyan";
			picCyan.Size = new System.Drawing.Size(16, 17);
			picCyan.TabIndex = 26;
			picCyan.TabStop = false;
			picCyan.MouseDown += new MouseEventHandler(PicCyan_MouseDown);
			picTeal.BackColor = Color.Teal;
			picTeal.BorderStyle = BorderStyle.Fixed3D;
			picTeal.Location = new System.Drawing.Point(129, 5);
			picTeal.Name = "picTeal";
			picTeal.Size = new System.Drawing.Size(16, 17);
			picTeal.TabIndex = 25;
			picTeal.TabStop = false;
			picTeal.MouseDown += new MouseEventHandler(PicTeal_MouseDown);
			picGreen.BackColor = Color.Green;
			picGreen.BorderStyle = BorderStyle.Fixed3D;
			picGreen.Location = new System.Drawing.Point(112, 5);
			picGreen.Name = "picGreen";
			picGreen.Size = new System.Drawing.Size(16, 17);
			picGreen.TabIndex = 24;
			picGreen.TabStop = false;
			picGreen.MouseDown += new MouseEventHandler(PicGreen_MouseDown);
			picLime.BackColor = Color.Lime;
			picLime.BorderStyle = BorderStyle.Fixed3D;
			picLime.Location = new System.Drawing.Point(112, 23);
			picLime.Name = "picLime";
			picLime.Size = new System.Drawing.Size(16, 17);
			picLime.TabIndex = 23;
			picLime.TabStop = false;
			picLime.MouseDown += new MouseEventHandler(PicLime_MouseDown);
			picFront.Anchor = AnchorStyles.None;
			picFront.BackColor = Color.Black;
			picFront.BorderStyle = BorderStyle.FixedSingle;
			picFront.Location = new System.Drawing.Point(13, 14);
			picFront.Name = "picFront";
			picFront.Size = new System.Drawing.Size(13, 13);
			picFront.TabIndex = 22;
			picFront.TabStop = false;
			picBack.BackColor = Color.White;
			picBack.BorderStyle = BorderStyle.FixedSingle;
			picBack.Location = new System.Drawing.Point(19, 20);
			picBack.Name = "picBack";
			picBack.Size = new System.Drawing.Size(13, 13);
			picBack.TabIndex = 21;
			picBack.TabStop = false;
			pictureBox9.BackColor = Color.LightGray;
			pictureBox9.BorderStyle = BorderStyle.Fixed3D;
			pictureBox9.Location = new System.Drawing.Point(5, 5);
			pictureBox9.Name = "pictureBox9";
			pictureBox9.Size = new System.Drawing.Size(35, 35);
			pictureBox9.TabIndex = 18;
			pictureBox9.TabStop = false;
			picYellow.BackColor = Color.Yellow;
			picYellow.BorderStyle = BorderStyle.Fixed3D;
			picYellow.Location = new System.Drawing.Point(95, 23);
			picYellow.Name = "picYellow";
			picYellow.Size = new System.Drawing.Size(16, 17);
			picYellow.TabIndex = 17;
			picYellow.TabStop = false;
			picYellow.MouseDown += new MouseEventHandler(PicYellow_MouseDown);
			picOlive.BackColor = Color.Olive;
			picOlive.BorderStyle = BorderStyle.Fixed3D;
			picOlive.Location = new System.Drawing.Point(95, 5);
			picOlive.Name = "picOlive";
			picOlive.Size = new System.Drawing.Size(16, 17);
			picOlive.TabIndex = 16;
			picOlive.TabStop = false;
			picOlive.MouseDown += new MouseEventHandler(PicOlive_MouseDown);
			picMaroon.BackColor = Color.Maroon;
			picMaroon.BorderStyle = BorderStyle.Fixed3D;
			picMaroon.Location = new System.Drawing.Point(78, 5);
			picMaroon.Name = "picMaroon";
			picMaroon.Size = new System.Drawing.Size(16, 17);
			picMaroon.TabIndex = 15;
			picMaroon.TabStop = false;
			picMaroon.MouseDown += new MouseEventHandler(PicMaroon_MouseDown);
			picRed.BackColor = Color.Red;
			picRed.BorderStyle = BorderStyle.Fixed3D;
			picRed.Location = new System.Drawing.Point(78, 23);
			picRed.Name = "picRed";
			picRed.Size = new System.Drawing.Size(16, 17);
			picRed.TabIndex = 14;
			picRed.TabStop = false;
			picRed.MouseDown += new MouseEventHandler(PicRed_MouseDown);
			picLightGray.BackColor = Color.Silver;
			picLightGray.BorderStyle = BorderStyle.Fixed3D;
			picLightGray.Location = new System.Drawing.Point(61, 23);
			picLightGray.Name = "picLightGray";
			picLightGray.Size = new System.Drawing.Size(16, 17);
			picLightGray.TabIndex = 13;
			picLightGray.TabStop = false;
			picLightGray.MouseDown += new MouseEventHandler(PicLightGray_MouseDown);
			picDarkGray.BackColor = Color.Gray;
			picDarkGray.BorderStyle = BorderStyle.Fixed3D;
			picDarkGray.Location = new System.Drawing.Point(61, 5);
			picDarkGray.Name = "picDarkGray";
			picDarkGray.Size = new System.Drawing.Size(16, 17);
			picDarkGray.TabIndex = 12;
			picDarkGray.TabStop = false;
			picDarkGray.MouseDown += new MouseEventHandler(PicDarkGray_MouseDown);
			picBlack.BackColor = Color.Black;
			picBlack.BorderStyle = BorderStyle.Fixed3D;
			picBlack.Location = new System.Drawing.Point(44, 5);
			picBlack.Name = "picBlack";
			picBlack.Size = new System.Drawing.Size(16, 17);
			picBlack.TabIndex = 11;
			picBlack.TabStop = false;
			picBlack.MouseDown += new MouseEventHandler(PicBlack_MouseDown);
			picWhite.BackColor = Color.White;
			picWhite.BorderStyle = BorderStyle.Fixed3D;
			picWhite.Location = new System.Drawing.Point(44, 23);
			picWhite.Name = "picWhite";
			picWhite.Size = new System.Drawing.Size(16, 17);
			picWhite.TabIndex = 6;
			picWhite.TabStop = false;
			picWhite.MouseDown += new MouseEventHandler(PicWhite_MouseDown);
			labelColor.BackColor = Color.DimGray;
			labelColor.Location = new System.Drawing.Point(15, 446);
			labelColor.Name = "labelColor";
			labelColor.Size = new System.Drawing.Size(588, 78);
			labelColor.TabIndex = 12;
			labelColor.Click += new EventHandler(LabelColor_Click);
			label1.BorderStyle = BorderStyle.Fixed3D;
			label1.Location = new System.Drawing.Point(495, 482);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(97, 30);
			label1.TabIndex = 13;
			label1.Text = "Select";
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label1.Click += new EventHandler(SelectLabel_Click);
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(621, 538);
			Controls.Add(label1);
			Controls.Add(labelColor);
			Controls.Add(groupBoxColor);
			Controls.Add(panelImg);
			Controls.Add(statusStrip1);
			Controls.Add(groupBoxPencil);
			Controls.Add(toolStrip1);
			Controls.Add(menuStrip1);
			FormBorderStyle = FormBorderStyle.Fixed3D;
			Icon = (Icon)resources.GetObject("$this.Icon");
			MainMenuStrip = menuStrip1;
			MaximizeBox = false;
			Name = "frmPicture2Edit";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Image Editor";
			Load += new EventHandler(PaintForm_Load);
			menuStrip1.ResumeLayout(false);
			menuStrip1.PerformLayout();
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();
			groupBoxPencil.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)picBoxCircleBig).EndInit();
			((System.ComponentModel.ISupportInitialize)picBoxCircleMedium).EndInit();
			((System.ComponentModel.ISupportInitialize)picBoxCircleSmall).EndInit();
			((System.ComponentModel.ISupportInitialize)picBoxRecBig).EndInit();
			((System.ComponentModel.ISupportInitialize)picBoxRecMedium).EndInit();
			((System.ComponentModel.ISupportInitialize)picBoxRecSmall).EndInit();
			statusStrip1.ResumeLayout(false);
			statusStrip1.PerformLayout();
			panelImg.ResumeLayout(false);
			panelImg.PerformLayout();
			((System.ComponentModel.ISupportInitialize)picImg).EndInit();
			groupBoxColor.ResumeLayout(false);
			panelColors.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)pic255_192_128).EndInit();
			((System.ComponentModel.ISupportInitialize)pic255_128_0).EndInit();
			((System.ComponentModel.ISupportInitialize)pic128_128_255).EndInit();
			((System.ComponentModel.ISupportInitialize)pic192_255_255).EndInit();
			((System.ComponentModel.ISupportInitialize)pic192_255_192).EndInit();
			((System.ComponentModel.ISupportInitialize)pic64_64_64).EndInit();
			((System.ComponentModel.ISupportInitialize)pic192_192_0).EndInit();
			((System.ComponentModel.ISupportInitialize)pic255_255_192).EndInit();
			((System.ComponentModel.ISupportInitialize)picFuchsia).EndInit();
			((System.ComponentModel.ISupportInitialize)picPurple).EndInit();
			((System.ComponentModel.ISupportInitialize)picNavy).EndInit();
			((System.ComponentModel.ISupportInitialize)picBlue).EndInit();
			((System.ComponentModel.ISupportInitialize)picCyan).EndInit();
			((System.ComponentModel.ISupportInitialize)picTeal).EndInit();
			((System.ComponentModel.ISupportInitialize)picGreen).EndInit();
			((System.ComponentModel.ISupportInitialize)picLime).EndInit();
			((System.ComponentModel.ISupportInitialize)picFront).EndInit();
			((System.ComponentModel.ISupportInitialize)picBack).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBox9).EndInit();
			((System.ComponentModel.ISupportInitialize)picYellow).EndInit();
			((System.ComponentModel.ISupportInitialize)picOlive).EndInit();
			((System.ComponentModel.ISupportInitialize)picMaroon).EndInit();
			((System.ComponentModel.ISupportInitialize)picRed).EndInit();
			((System.ComponentModel.ISupportInitialize)picLightGray).EndInit();
			((System.ComponentModel.ISupportInitialize)picDarkGray).EndInit();
			((System.ComponentModel.ISupportInitialize)picBlack).EndInit();
			((System.ComponentModel.ISupportInitialize)picWhite).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
