namespace Picture2avi
{
    partial class frmOptions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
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
            this.grpPath.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.ForeColor = System.Drawing.Color.SteelBlue;
            this.btnOK.Location = new System.Drawing.Point(406, 308);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(71, 26);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Save";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkAdmin
            // 
            this.chkAdmin.AutoSize = true;
            this.chkAdmin.ForeColor = System.Drawing.Color.SteelBlue;
            this.chkAdmin.Location = new System.Drawing.Point(11, 12);
            this.chkAdmin.Name = "chkAdmin";
            this.chkAdmin.Size = new System.Drawing.Size(282, 17);
            this.chkAdmin.TabIndex = 2;
            this.chkAdmin.Text = "Run video creation as \"Administrator\" if needed (Vista)";
            this.chkAdmin.UseVisualStyleBackColor = true;
            // 
            // chkInfo
            // 
            this.chkInfo.AutoSize = true;
            this.chkInfo.ForeColor = System.Drawing.Color.SteelBlue;
            this.chkInfo.Location = new System.Drawing.Point(11, 35);
            this.chkInfo.Name = "chkInfo";
            this.chkInfo.Size = new System.Drawing.Size(191, 17);
            this.chkInfo.TabIndex = 3;
            this.chkInfo.Text = "Show additional video creation info";
            this.chkInfo.UseVisualStyleBackColor = true;
            // 
            // grpPath
            // 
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
            this.grpPath.ForeColor = System.Drawing.Color.SteelBlue;
            this.grpPath.Location = new System.Drawing.Point(13, 104);
            this.grpPath.Name = "grpPath";
            this.grpPath.Size = new System.Drawing.Size(464, 198);
            this.grpPath.TabIndex = 5;
            this.grpPath.TabStop = false;
            this.grpPath.Text = "Default directories:";
            // 
            // btnBrowse4
            // 
            this.btnBrowse4.AutoSize = true;
            this.btnBrowse4.Location = new System.Drawing.Point(417, 158);
            this.btnBrowse4.Name = "btnBrowse4";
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
            // 
            // btnBrowse3
            // 
            this.btnBrowse3.AutoSize = true;
            this.btnBrowse3.Location = new System.Drawing.Point(417, 119);
            this.btnBrowse3.Name = "btnBrowse3";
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
            // 
            // btnBrowse2
            // 
            this.btnBrowse2.AutoSize = true;
            this.btnBrowse2.Location = new System.Drawing.Point(417, 81);
            this.btnBrowse2.Name = "btnBrowse2";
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
            // 
            // btnBrowse1
            // 
            this.btnBrowse1.AutoSize = true;
            this.btnBrowse1.Location = new System.Drawing.Point(417, 44);
            this.btnBrowse1.Name = "btnBrowse1";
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
            // 
            // lblScan
            // 
            this.lblScan.AutoSize = true;
            this.lblScan.Location = new System.Drawing.Point(6, 143);
            this.lblScan.Name = "lblScan";
            this.lblScan.Size = new System.Drawing.Size(124, 13);
            this.lblScan.TabIndex = 7;
            this.lblScan.Text = "Path for scanner images:";
            // 
            // txtScan
            // 
            this.txtScan.Location = new System.Drawing.Point(9, 158);
            this.txtScan.Name = "txtScan";
            this.txtScan.Size = new System.Drawing.Size(404, 20);
            this.txtScan.TabIndex = 6;
            // 
            // lblWebcam
            // 
            this.lblWebcam.AutoSize = true;
            this.lblWebcam.Location = new System.Drawing.Point(6, 104);
            this.lblWebcam.Name = "lblWebcam";
            this.lblWebcam.Size = new System.Drawing.Size(126, 13);
            this.lblWebcam.TabIndex = 5;
            this.lblWebcam.Text = "Path for webcam images:";
            // 
            // lblFullscreen
            // 
            this.lblFullscreen.AutoSize = true;
            this.lblFullscreen.Location = new System.Drawing.Point(6, 67);
            this.lblFullscreen.Name = "lblFullscreen";
            this.lblFullscreen.Size = new System.Drawing.Size(155, 13);
            this.lblFullscreen.TabIndex = 4;
            this.lblFullscreen.Text = "Path for fullscreen screenshots:";
            // 
            // lblSShot
            // 
            this.lblSShot.AutoSize = true;
            this.lblSShot.Location = new System.Drawing.Point(6, 28);
            this.lblSShot.Name = "lblSShot";
            this.lblSShot.Size = new System.Drawing.Size(152, 13);
            this.lblSShot.TabIndex = 3;
            this.lblSShot.Text = "Path for freehand screenshots:";
            // 
            // txtPathWebcam
            // 
            this.txtPathWebcam.Location = new System.Drawing.Point(9, 119);
            this.txtPathWebcam.Name = "txtPathWebcam";
            this.txtPathWebcam.Size = new System.Drawing.Size(404, 20);
            this.txtPathWebcam.TabIndex = 2;
            // 
            // txtPathSShotFull
            // 
            this.txtPathSShotFull.Location = new System.Drawing.Point(9, 81);
            this.txtPathSShotFull.Name = "txtPathSShotFull";
            this.txtPathSShotFull.Size = new System.Drawing.Size(404, 20);
            this.txtPathSShotFull.TabIndex = 1;
            // 
            // txtPathSShot
            // 
            this.txtPathSShot.Location = new System.Drawing.Point(9, 44);
            this.txtPathSShot.Name = "txtPathSShot";
            this.txtPathSShot.Size = new System.Drawing.Size(404, 20);
            this.txtPathSShot.TabIndex = 0;
            // 
            // frmOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(487, 340);
            this.Controls.Add(this.grpPath);
            this.Controls.Add(this.chkInfo);
            this.Controls.Add(this.chkAdmin);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options:";
            this.Load += new System.EventHandler(this.frmOptions_Load);
            this.grpPath.ResumeLayout(false);
            this.grpPath.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox chkAdmin;
        private System.Windows.Forms.CheckBox chkInfo;
        private System.Windows.Forms.GroupBox grpPath;
        private System.Windows.Forms.Label lblFullscreen;
        private System.Windows.Forms.Label lblSShot;
        private System.Windows.Forms.TextBox txtPathWebcam;
        private System.Windows.Forms.TextBox txtPathSShotFull;
        private System.Windows.Forms.TextBox txtPathSShot;
        private System.Windows.Forms.Label lblWebcam;
        private System.Windows.Forms.Label lblScan;
        private System.Windows.Forms.TextBox txtScan;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnBrowse4;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnBrowse3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnBrowse2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnBrowse1;
        private System.Windows.Forms.FolderBrowserDialog diaFolder;
    }
}
