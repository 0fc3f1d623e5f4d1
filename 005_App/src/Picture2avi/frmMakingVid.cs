/*
 * Launches CreateVideo.exe from the application's folder, with settings and grid data on its
 * command line, and asks for administrator rights when needed. go() tries the elevation path
 * through adminClass and shows this small form only when adminClass reports UAC. The form's button
 * sets blackbox and calls Create, which saves the grid to out.tmp, starts the helper, then closes
 * the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Picture2avi.Properties;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using System.IO;

namespace Picture2avi
{
	class GUIOperationsClass
	{
		/// <summary>
		/// Shows the current row count, then Rows.Add(1) appends one row.
		/// </summary>
		public void test(DataGridView grid)
		{
			MessageBox.Show(grid.Rows.Count.ToString());
			grid.Rows.Add(1);
		}
	}
}
namespace Picture2avi
{
	public class frmMakingVid : KryptonForm {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnUAC;
		private KryptonLabel lblInfo;
		public bool full = false;
		public string checkthis = "";
		public DataGridView data;
		private adminClass admin = new adminClass();
		public bool UAC = false;
		public frmMakingVid() : base () {
			InitializeComponent();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMakingVid));
			this.btnUAC = new System.Windows.Forms.Button();
			this.lblInfo = new KryptonLabel();
			this.SuspendLayout();
			//
			// btnUAC
			//
			this.btnUAC.Location = new System.Drawing.Point(12, 92);
			this.btnUAC.Name = "btnUAC";
			this.btnUAC.Size = new System.Drawing.Size(162, 29);
			this.btnUAC.TabIndex = 0;
			this.btnUAC.Text = "Run as administrator";
			this.btnUAC.UseVisualStyleBackColor = true;
			this.btnUAC.Click += new System.EventHandler(this.btnUAC_Click_1);
			//
			// lblInfo
			//
			this.lblInfo.Location = new System.Drawing.Point(17, 6);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(48, 20);
			this.lblInfo.TabIndex = 1;
			this.lblInfo.Text = "muster";
			this.lblInfo.Values.ExtraText = "";
			this.lblInfo.Values.Image = null;
			this.lblInfo.Values.Text = "muster";
			//
			// frmMakingVid
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(217, 231, 247);
			this.ClientSize = new System.Drawing.Size(187, 143);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.btnUAC);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Name = "frmMakingVid";
			this.Opacity = 0.94;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "More priviliges required:";
			this.Load += new System.EventHandler(this.frmMakingVid_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		internal void Create()
		{
			try {
				ProcessStartInfo start = new ProcessStartInfo();
				if (admin.blackbox) {
					start.UseShellExecute = true;
				} else {
					start.UseShellExecute = false;
				}
				start.RedirectStandardOutput = false;
				start.CreateNoWindow = false;
				start.WorkingDirectory = Environment.CurrentDirectory;
				string exe = Application.ExecutablePath;
				string path = Path.GetDirectoryName(exe);
				start.FileName = Path.Combine(path, "CreateVideo.exe");
				CSVspeichernClass cs = new CSVspeichernClass();
				// The grid must be written before the launch, because the helper receives this
				// file's path as an argument.
				cs.speichern(path + @"\out.tmp", data, false);
				if (Environment.OSVersion.Version.Major >= 6) {
					// Verb is applied only when UseShellExecute is true, so the configured verb
					// matters only in the blackbox case.
					start.Verb = Picture2avi.Properties.Settings.Default.execParam;
				} else {
					start.Verb = "OPEN";
				}
				ArgsClass args = new ArgsClass();
				// Spaces in both paths become commas so each path stays a single space-separated
				// argument, e.g. C:\My Files\out.tmp is passed as C:\My,Files\out.tmp.
				start.Arguments = Properties.Settings.Default.showInfo + " " + data.Rows.Count.ToString() + " " + Properties.Settings.Default.Lang + " " + Path.Combine(path, "out.tmp").Replace(" ", ",") + " " + Properties.Settings.Default.defOutPath.Replace(" ", ",") + " /F:" + checkthis + args.getArguments();
				if (full) {
					start.Arguments += " /REG";
				}
				Process P = Process.Start(start);
				if (!P.Responding) {
					P.Close();
				}
				this.Close();
			} catch (System.Exception ex) {
				MessageBox.Show("Error calling Process! " + ex.ToString());
			}
		}
		public void go()
		{
			// With another execParam, Windows before version 6 or existing admin rights, go does
			// nothing.
			if (Picture2avi.Properties.Settings.Default.execParam.ToUpper() == "RUNAS" && Environment.OSVersion.Version.Major >= 6 && !admin.AmIAdmin()) {
				admin.DoAdminTask();
				UAC = admin.UAC;
				if (admin.UAC) {
					this.Show();
					admin.VistaUACSign(btnUAC);
				}
			}
		}
		private void btnExpand_Click(System.Object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void frmMakingVid_Load(System.Object sender, System.EventArgs e)
		{
			// English uses a fixed message and returns early, leaving the designer's button and
			// title text; other languages read all three strings from settings.
			if (Picture2avi.Properties.Settings.Default.Lang == "en") {
				lblInfo.Text = "The Picture2avi Pro modul\n\"createvideo.exe\" requires\nadminstrator priviliges.\nin order to run.";
				return;
			}
			lblInfo.Text = Picture2avi.Properties.Settings.Default.txt27;
			btnUAC.Text = Picture2avi.Properties.Settings.Default.txt28;
			this.Text = Picture2avi.Properties.Settings.Default.txt29;
		}

		private void btnUAC_Click_1(System.Object sender, System.EventArgs e)
		{
			admin.blackbox = true;
			Create();
		}
	}
}
