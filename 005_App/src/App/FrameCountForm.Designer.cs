using App.Configuration;

namespace App
{
    partial class FrameCountForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ComboBox cmdSpeed;
        private System.Windows.Forms.MaskedTextBox txtFNo;
        private System.Windows.Forms.GroupBox groupBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTime;
        private System.Windows.Forms.PictureBox picFrames;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private System.Windows.Forms.TextBox txtSec;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private System.Windows.Forms.TextBox txtMilliSec;
        private System.Windows.Forms.GroupBox grpFCount;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblFrames;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblInfo;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameCountForm));
            this.cmdSpeed = new System.Windows.Forms.ComboBox();
            this.txtFNo = new System.Windows.Forms.MaskedTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtMilliSec = new System.Windows.Forms.TextBox();
            this.txtSec = new System.Windows.Forms.TextBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblTime = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.grpFCount = new System.Windows.Forms.GroupBox();
            this.lblFrames = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.picFrames = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            this.grpFCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFrames)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdSpeed
            // 
            this.cmdSpeed.BackColor = System.Drawing.Color.White;
            this.cmdSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdSpeed.ForeColor = System.Drawing.Color.Black;
            this.cmdSpeed.FormattingEnabled = true;
            this.cmdSpeed.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            ""});
            this.cmdSpeed.Location = new System.Drawing.Point(66, 48);
            this.cmdSpeed.Name = "";
            this.cmdSpeed.Size = new System.Drawing.Size(118, 21);
            this.cmdSpeed.TabIndex = 8;
            this.cmdSpeed.SelectedIndexChanged += new System.EventHandler(this.cmdSpeed_SelectedIndexChanged);
            // 
            // txtFNo
            // 
            this.txtFNo.BackColor = System.Drawing.Color.White;
            this.txtFNo.ForeColor = System.Drawing.Color.Black;
            this.txtFNo.Location = new System.Drawing.Point(11, 48);
            this.txtFNo.Mask = StringCodec.DecodeString("5Ĵȳ̲б");
            this.txtFNo.Name = "";
            this.txtFNo.Size = new System.Drawing.Size(40, 20);
            this.txtFNo.TabIndex = 13;
            this.txtFNo.TextChanged += new System.EventHandler(this.txtFNo_Validated_1);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.kryptonLabel2);
            this.groupBox1.Controls.Add(this.txtMilliSec);
            this.groupBox1.Controls.Add(this.txtSec);
            this.groupBox1.Controls.Add(this.kryptonLabel1);
            this.groupBox1.Controls.Add(this.lblTime);
            this.groupBox1.ForeColor = System.Drawing.Color.DimGray;
            this.groupBox1.Location = new System.Drawing.Point(6, 168);
            this.groupBox1.Name = "";
            this.groupBox1.Size = new System.Drawing.Size(346, 84);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = StringCodec.DecodeString("Qŭɮͧл");
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(260, 49);
            this.kryptonLabel2.Name = "";
            this.kryptonLabel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.kryptonLabel2.Size = new System.Drawing.Size(77, 20);
            this.kryptonLabel2.TabIndex = 22;
            this.kryptonLabel2.Text = "";
            this.kryptonLabel2.Values.ExtraText = "";
            this.kryptonLabel2.Values.Image = null;
            this.kryptonLabel2.Values.Text = "";
            // 
            // txtMilliSec
            // 
            this.txtMilliSec.BackColor = System.Drawing.Color.White;
            this.txtMilliSec.ForeColor = System.Drawing.Color.Black;
            this.txtMilliSec.Location = new System.Drawing.Point(175, 49);
            this.txtMilliSec.Name = "";
            this.txtMilliSec.Size = new System.Drawing.Size(81, 20);
            this.txtMilliSec.TabIndex = 21;
            this.txtMilliSec.TextChanged += new System.EventHandler(this.txtMilliSec_TextChanged);
            // 
            // txtSec
            // 
            this.txtSec.BackColor = System.Drawing.Color.White;
            this.txtSec.ForeColor = System.Drawing.Color.Black;
            this.txtSec.Location = new System.Drawing.Point(11, 49);
            this.txtSec.Name = "";
            this.txtSec.Size = new System.Drawing.Size(66, 20);
            this.txtSec.TabIndex = 20;
            this.txtSec.TextChanged += new System.EventHandler(this.TxtSec_TextChanged);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(83, 49);
            this.kryptonLabel1.Name = "";
            this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.kryptonLabel1.Size = new System.Drawing.Size(86, 20);
            this.kryptonLabel1.TabIndex = 19;
            this.kryptonLabel1.Text = "";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "";
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(3, 21);
            this.lblTime.Name = "";
            this.lblTime.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.lblTime.Size = new System.Drawing.Size(305, 20);
            this.lblTime.TabIndex = 18;
            this.lblTime.Text = "";
            this.lblTime.Values.ExtraText = "";
            this.lblTime.Values.Image = null;
            this.lblTime.Values.Text = "";
            // 
            // grpFCount
            // 
            this.grpFCount.Controls.Add(this.txtFNo);
            this.grpFCount.Controls.Add(this.lblFrames);
            this.grpFCount.Controls.Add(this.cmdSpeed);
            this.grpFCount.ForeColor = System.Drawing.Color.DimGray;
            this.grpFCount.Location = new System.Drawing.Point(6, 87);
            this.grpFCount.Name = "";
            this.grpFCount.Size = new System.Drawing.Size(346, 75);
            this.grpFCount.TabIndex = 19;
            this.grpFCount.TabStop = false;
            this.grpFCount.Text = "";
            // 
            // lblFrames
            // 
            this.lblFrames.Location = new System.Drawing.Point(4, 22);
            this.lblFrames.Name = "";
            this.lblFrames.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.lblFrames.Size = new System.Drawing.Size(122, 20);
            this.lblFrames.TabIndex = 14;
            this.lblFrames.Text = "";
            this.lblFrames.Values.ExtraText = "";
            this.lblFrames.Values.Image = null;
            this.lblFrames.Values.Text = "";
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(47, 7);
            this.lblInfo.Name = "";
            this.lblInfo.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Black;
            this.lblInfo.Size = new System.Drawing.Size(32, 20);
            this.lblInfo.TabIndex = 20;
            this.lblInfo.Text = StringCodec.DecodeString("Mŭɤͮ");
            this.lblInfo.Values.ExtraText = "";
            this.lblInfo.Values.Image = null;
            this.lblInfo.Values.Text = StringCodec.DecodeString("Mŭɤͮ");
            // 
            // btnSelect
            // 
            this.btnSelect.ForeColor = System.Drawing.Color.Black;
            this.btnSelect.Location = new System.Drawing.Point(6, 293);
            this.btnSelect.Name = "";
            this.btnSelect.Size = new System.Drawing.Size(149, 38);
            this.btnSelect.TabIndex = 23;
            this.btnSelect.Text = "";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(266, 293);
            this.btnCancel.Name = "";
            this.btnCancel.Size = new System.Drawing.Size(86, 38);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.Location = new System.Drawing.Point(161, 293);
            this.btnOK.Name = StringCodec.DecodeString("gŰɭ͍ъ");
            this.btnOK.Size = new System.Drawing.Size(99, 38);
            this.btnOK.TabIndex = 22;
            this.btnOK.Text = "";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // picFrames
            // 
            this.picFrames.Image = ImageResources.Duplicate_frame;
            this.picFrames.InitialImage = ImageResources.Duplicate_frame;
            this.picFrames.Location = new System.Drawing.Point(11, 7);
            this.picFrames.Name = "";
            this.picFrames.Size = new System.Drawing.Size(49, 48);
            this.picFrames.TabIndex = 18;
            this.picFrames.TabStop = false;
            // 
            // FrameCountForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(363, 342);
            this.ControlBox = false;
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.grpFCount);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.picFrames);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("")));
            this.Name = "";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new System.EventHandler(this.FrameCountForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpFCount.ResumeLayout(false);
            this.grpFCount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFrames)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
