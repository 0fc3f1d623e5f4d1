/*
 * Shows a settings dialog that loads four folder paths, two flags and an admin-start option from
 * AppSettings.Default into its controls, and writes them back only when OK is clicked. On Load the
 * controls are filled, and for any language other than "de" the captions are replaced with stored
 * texts. Each "..." button fills one path box through the shared folder dialog.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using App.Configuration;

namespace App
{
	public class SettingsForm : KryptonForm
	{
		private IContainer components;

		private CheckBox chkAdmin;

		private CheckBox chkInfo;

		private GroupBox grpPath;

		private Label lblFullscreen;

		private Label lblSShot;

		private TextBox txtPathWebcam;

		private TextBox txtPathSShotFull;

		private TextBox txtPathSShot;

		private Label lblWebcam;

		private Label lblScan;

		private TextBox txtScan;

		private KryptonButton btnBrowse4;

		private KryptonButton btnBrowse3;

		private KryptonButton btnBrowse2;

		private KryptonButton btnBrowse1;

		private FolderBrowserDialog diaFolder;

		private KryptonButton btnOK;

		private CheckBox checkBoxIDF;

		public SettingsForm()
		{
			InitializeComponent();
		}

		private void SettingsForm_Load(object sender, EventArgs e)
		{
			txtPathSShot.Text = AppSettings.Default.PfadScreenShot;
			txtPathSShotFull.Text = AppSettings.Default.PfadSShotFull;
			txtPathWebcam.Text = AppSettings.Default.PfadWebcam;
			txtScan.Text = AppSettings.Default.PfadScan;
			// For "de" the captions set in InitializeComponent stay. Any other value replaces them
			// with stored strings.
			if (AppSettings.Default.Lang != "de")
			{
				chkAdmin.Text = AppSettings.Default.txt23;
				chkInfo.Text = AppSettings.Default.txt24;
				Text = AppSettings.Default.txt25;
				btnOK.Text = AppSettings.Default.txt193;
				grpPath.Text = AppSettings.Default.txt216;
				lblSShot.Text = AppSettings.Default.txt217;
				lblFullscreen.Text = AppSettings.Default.txt218;
				lblWebcam.Text = AppSettings.Default.txt219;
				lblScan.Text = AppSettings.Default.txt220;
			}
			chkInfo.Checked = AppSettings.Default.showInfo;
			checkBoxIDF.Checked = AppSettings.Default.idf;
			// The comparison ignores case, so "-Admin" also checks the box. Any other value leaves
			// it unchecked.
			if (AppSettings.Default.execParam.ToLower() == "-admin")
			{
				chkAdmin.Checked = true;
			}
		}

		private void btnBrowse1_Click(object sender, EventArgs e)
		{
			// Cancelling the dialog or getting an empty selection leaves the text box unchanged.
			if (diaFolder.ShowDialog() == DialogResult.OK && diaFolder.SelectedPath != "")
			{
				txtPathSShot.Text = diaFolder.SelectedPath;
			}
		}

		private void btnBrowse2_Click(object sender, EventArgs e)
		{
			if (diaFolder.ShowDialog() == DialogResult.OK && diaFolder.SelectedPath != "")
			{
				txtPathSShotFull.Text = diaFolder.SelectedPath;
			}
		}

		private void btnBrowse3_Click(object sender, EventArgs e)
		{
			if (diaFolder.ShowDialog() == DialogResult.OK && diaFolder.SelectedPath != "")
			{
				txtPathWebcam.Text = diaFolder.SelectedPath;
			}
		}

		private void btnBrowse4_Click(object sender, EventArgs e)
		{
			if (diaFolder.ShowDialog() == DialogResult.OK && diaFolder.SelectedPath != "")
			{
				txtScan.Text = diaFolder.SelectedPath;
			}
		}

		/// <summary>
		/// Enter also runs this handler, since btnOK is the AcceptButton. Closing the window any
		/// other way skips it, so edits are not stored.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			PathTools pathTools = new PathTools();
			AppSettings.Default.PfadWebcam = pathTools.TrimFromLastBracket(txtPathWebcam.Text);
			AppSettings.Default.PfadSShotFull = pathTools.TrimFromLastBracket(txtPathSShotFull.Text);
			AppSettings.Default.PfadScreenShot = pathTools.TrimFromLastBracket(txtPathSShot.Text);
			AppSettings.Default.PfadScan = pathTools.TrimFromLastBracket(txtScan.Text);
			AppSettings.Default.showInfo = chkInfo.Checked;
			AppSettings.Default.idf = checkBoxIDF.Checked;
			if (chkAdmin.Checked)
			{
				AppSettings.Default.execParam = "-admin";
			}
			else
			{
				// The unchecked state is stored as "True", which Load does not match, so the box
				// reads back unchecked.
				AppSettings.Default.execParam = "True";
			}
			AppSettings.Default.Save();
			Close();
		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls, places them and wires the Click and Load handlers. Layout is
		/// suspended during setup and computed once at the end.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(App.SettingsForm));
			this.chkAdmin = new System.Windows.Forms.CheckBox();
			this.chkInfo = new System.Windows.Forms.CheckBox();
			this.grpPath = new System.Windows.Forms.GroupBox();
			this.btnBrowse4 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnBrowse3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnBrowse2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnBrowse1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.lblScan = new System.Windows.Forms.Label();
			this.txtScan = new System.Windows.Forms.TextBox();
			this.lblWebcam = new System.Windows.Forms.Label();
			this.lblFullscreen = new System.Windows.Forms.Label();
			this.lblSShot = new System.Windows.Forms.Label();
			this.txtPathWebcam = new System.Windows.Forms.TextBox();
			this.txtPathSShotFull = new System.Windows.Forms.TextBox();
			this.txtPathSShot = new System.Windows.Forms.TextBox();
			this.diaFolder = new System.Windows.Forms.FolderBrowserDialog();
			this.btnOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.checkBoxIDF = new System.Windows.Forms.CheckBox();
			this.grpPath.SuspendLayout();
			base.SuspendLayout();
			this.chkAdmin.AutoSize = true;
			this.chkAdmin.ForeColor = System.Drawing.Color.DimGray;
			this.chkAdmin.Location = new System.Drawing.Point(11, 12);
			this.chkAdmin.Name = "chkAdmin";
			this.chkAdmin.Size = new System.Drawing.Size(282, 17);
			this.chkAdmin.TabIndex = 2;
			this.chkAdmin.Text = "Start with administrator privilege (required for X11 shots)";
			this.chkAdmin.UseVisualStyleBackColor = true;
			this.chkInfo.AutoSize = true;
			this.chkInfo.ForeColor = System.Drawing.Color.DimGray;
			this.chkInfo.Location = new System.Drawing.Point(11, 35);
			this.chkInfo.Name = "chkInfo";
			this.chkInfo.Size = new System.Drawing.Size(191, 17);
			this.chkInfo.TabIndex = 3;
			this.chkInfo.Text = "Show info when starting the program";
			this.chkInfo.UseVisualStyleBackColor = true;
			this.grpPath.Controls.Add(this.btnBrowse4);
			this.grpPath.Controls.Add(this.btnBrowse3);
			this.grpPath.Controls.Add(this.btnBrowse2);
			this.grpPath.Controls.Add(this.btnBrowse1);
			this.grpPath.Controls.Add(this.lblScan);
			this.grpPath.Controls.Add(this.txtScan);
			this.grpPath.Controls.Add(this.lblWebcam);
			this.grpPath.Controls.Add(this.lblFullscreen);
			this.grpPath.Controls.Add(this.lblSShot);
			this.grpPath.Controls.Add(this.txtPathWebcam);
			this.grpPath.Controls.Add(this.txtPathSShotFull);
			this.grpPath.Controls.Add(this.txtPathSShot);
			this.grpPath.ForeColor = System.Drawing.Color.DimGray;
			this.grpPath.Location = new System.Drawing.Point(13, 104);
			this.grpPath.Name = "grpPath";
			this.grpPath.Size = new System.Drawing.Size(464, 198);
			this.grpPath.TabIndex = 5;
			this.grpPath.TabStop = false;
			this.grpPath.Text = "Destination for saving";
			this.btnBrowse4.AutoSize = true;
			this.btnBrowse4.Location = new System.Drawing.Point(417, 158);
			this.btnBrowse4.Name = "btnBrowse4";
			this.btnBrowse4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
			this.btnBrowse4.Size = new System.Drawing.Size(35, 24);
			this.btnBrowse4.TabIndex = 11;
			this.btnBrowse4.Text = "...";
			this.btnBrowse4.Values.ExtraText = "";
			this.btnBrowse4.Values.Image = null;
			this.btnBrowse4.Values.ImageStates.ImageCheckedNormal = null;
			this.btnBrowse4.Values.ImageStates.ImageCheckedPressed = null;
			this.btnBrowse4.Values.ImageStates.ImageCheckedTracking = null;
			this.btnBrowse4.Values.Text = "...";
			this.btnBrowse4.Click += new System.EventHandler(this.btnBrowse4_Click);
			this.btnBrowse3.AutoSize = true;
			this.btnBrowse3.Location = new System.Drawing.Point(417, 119);
			this.btnBrowse3.Name = "btnBrowse3";
			this.btnBrowse3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
			this.btnBrowse3.Size = new System.Drawing.Size(35, 24);
			this.btnBrowse3.TabIndex = 10;
			this.btnBrowse3.Text = "...";
			this.btnBrowse3.Values.ExtraText = "";
			this.btnBrowse3.Values.Image = null;
			this.btnBrowse3.Values.ImageStates.ImageCheckedNormal = null;
			this.btnBrowse3.Values.ImageStates.ImageCheckedPressed = null;
			this.btnBrowse3.Values.ImageStates.ImageCheckedTracking = null;
			this.btnBrowse3.Values.Text = "...";
			this.btnBrowse3.Click += new System.EventHandler(this.btnBrowse3_Click);
			this.btnBrowse2.AutoSize = true;
			this.btnBrowse2.Location = new System.Drawing.Point(417, 81);
			this.btnBrowse2.Name = "btnBrowse2";
			this.btnBrowse2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
			this.btnBrowse2.Size = new System.Drawing.Size(35, 24);
			this.btnBrowse2.TabIndex = 9;
			this.btnBrowse2.Text = "...";
			this.btnBrowse2.Values.ExtraText = "";
			this.btnBrowse2.Values.Image = null;
			this.btnBrowse2.Values.ImageStates.ImageCheckedNormal = null;
			this.btnBrowse2.Values.ImageStates.ImageCheckedPressed = null;
			this.btnBrowse2.Values.ImageStates.ImageCheckedTracking = null;
			this.btnBrowse2.Values.Text = "...";
			this.btnBrowse2.Click += new System.EventHandler(this.btnBrowse2_Click);
			this.btnBrowse1.AutoSize = true;
			this.btnBrowse1.Location = new System.Drawing.Point(417, 44);
			this.btnBrowse1.Name = "btnBrowse1";
			this.btnBrowse1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
			this.btnBrowse1.Size = new System.Drawing.Size(35, 24);
			this.btnBrowse1.TabIndex = 8;
			this.btnBrowse1.Text = "...";
			this.btnBrowse1.Values.ExtraText = "";
			this.btnBrowse1.Values.Image = null;
			this.btnBrowse1.Values.ImageStates.ImageCheckedNormal = null;
			this.btnBrowse1.Values.ImageStates.ImageCheckedPressed = null;
			this.btnBrowse1.Values.ImageStates.ImageCheckedTracking = null;
			this.btnBrowse1.Values.Text = "...";
			this.btnBrowse1.Click += new System.EventHandler(this.btnBrowse1_Click);
			this.lblScan.AutoSize = true;
			this.lblScan.ForeColor = System.Drawing.Color.DimGray;
			this.lblScan.Location = new System.Drawing.Point(6, 143);
			this.lblScan.Name = "lblScan";
			this.lblScan.Size = new System.Drawing.Size(124, 13);
			this.lblScan.TabIndex = 7;
			this.lblScan.Text = "Skanner images folder";
			this.txtScan.Location = new System.Drawing.Point(9, 158);
			this.txtScan.Name = "txtScan";
			this.txtScan.Size = new System.Drawing.Size(404, 20);
			this.txtScan.TabIndex = 6;
			this.lblWebcam.AutoSize = true;
			this.lblWebcam.ForeColor = System.Drawing.Color.DimGray;
			this.lblWebcam.Location = new System.Drawing.Point(6, 104);
			this.lblWebcam.Name = "lblWebcam";
			this.lblWebcam.Size = new System.Drawing.Size(126, 13);
			this.lblWebcam.TabIndex = 5;
			this.lblWebcam.Text = "Webcam pictures folder";
			this.lblFullscreen.AutoSize = true;
			this.lblFullscreen.ForeColor = System.Drawing.Color.DimGray;
			this.lblFullscreen.Location = new System.Drawing.Point(6, 67);
			this.lblFullscreen.Name = "lblFullscreen";
			this.lblFullscreen.Size = new System.Drawing.Size(155, 13);
			this.lblFullscreen.TabIndex = 4;
			this.lblFullscreen.Text = "Full screenshots pictures folder";
			this.lblSShot.AutoSize = true;
			this.lblSShot.ForeColor = System.Drawing.Color.DimGray;
			this.lblSShot.Location = new System.Drawing.Point(6, 28);
			this.lblSShot.Name = "lblSShot";
			this.lblSShot.Size = new System.Drawing.Size(152, 13);
			this.lblSShot.TabIndex = 3;
			this.lblSShot.Text = "Screenshot pictures folder";
			this.txtPathWebcam.Location = new System.Drawing.Point(9, 119);
			this.txtPathWebcam.Name = "txtPathWebcam";
			this.txtPathWebcam.Size = new System.Drawing.Size(404, 20);
			this.txtPathWebcam.TabIndex = 2;
			this.txtPathSShotFull.Location = new System.Drawing.Point(9, 81);
			this.txtPathSShotFull.Name = "txtPathSShotFull";
			this.txtPathSShotFull.Size = new System.Drawing.Size(404, 20);
			this.txtPathSShotFull.TabIndex = 1;
			this.txtPathSShot.Location = new System.Drawing.Point(9, 44);
			this.txtPathSShot.Name = "txtPathSShot";
			this.txtPathSShot.Size = new System.Drawing.Size(404, 20);
			this.txtPathSShot.TabIndex = 0;
			this.btnOK.AutoSize = true;
			this.btnOK.Location = new System.Drawing.Point(397, 308);
			this.btnOK.Name = "btnOK";
			this.btnOK.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 12;
			this.btnOK.Text = "OK";
			this.btnOK.Values.ExtraText = "";
			this.btnOK.Values.Image = null;
			this.btnOK.Values.ImageStates.ImageCheckedNormal = null;
			this.btnOK.Values.ImageStates.ImageCheckedPressed = null;
			this.btnOK.Values.ImageStates.ImageCheckedTracking = null;
			this.btnOK.Values.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.checkBoxIDF.AutoSize = true;
			this.checkBoxIDF.ForeColor = System.Drawing.Color.DimGray;
			this.checkBoxIDF.Location = new System.Drawing.Point(11, 58);
			this.checkBoxIDF.Name = "checkBoxIDF";
			this.checkBoxIDF.Size = new System.Drawing.Size(97, 17);
			this.checkBoxIDF.TabIndex = 13;
			this.checkBoxIDF.Text = "Autosave IDF";
			this.checkBoxIDF.UseVisualStyleBackColor = true;
			base.AcceptButton = this.btnOK;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.BackColor = System.Drawing.SystemColors.Control;
			base.ClientSize = new System.Drawing.Size(487, 340);
			base.Controls.Add(this.checkBoxIDF);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.grpPath);
			base.Controls.Add(this.chkInfo);
			base.Controls.Add(this.chkAdmin);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "ordner_einstellen";
			this.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Silver;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Settings";
			base.Load += new System.EventHandler(this.SettingsForm_Load);
			this.grpPath.ResumeLayout(false);
			this.grpPath.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
