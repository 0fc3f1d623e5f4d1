namespace Picture2avi
{
    partial class frmTranslate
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
            this.components = new System.ComponentModel.Container();
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.tGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.colEnglish = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOther = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblInfo = new System.Windows.Forms.Label();
            this.panel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.cmbLang = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.btnSaveClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.lblInfo2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnSendMe = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.tGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel)).BeginInit();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tGrid
            // 
            this.tGrid.AllowUserToAddRows = false;
            this.tGrid.AllowUserToDeleteRows = false;
            this.tGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colEnglish,
            this.colReference,
            this.colOther});
            this.tGrid.Location = new System.Drawing.Point(12, 39);
            this.tGrid.Name = "tGrid";
            this.tGrid.Size = new System.Drawing.Size(680, 303);
            this.tGrid.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.tGrid.TabIndex = 0;
            this.tGrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.tGrid_CellBeginEdit);
            // 
            // colEnglish
            // 
            this.colEnglish.HeaderText = "English";
            this.colEnglish.Name = "colEnglish";
            this.colEnglish.ReadOnly = true;
            this.colEnglish.Visible = false;
            // 
            // colReference
            // 
            this.colReference.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colReference.HeaderText = "English (reference language)";
            this.colReference.Name = "colReference";
            this.colReference.ReadOnly = true;
            // 
            // colOther
            // 
            this.colOther.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colOther.HeaderText = "Other";
            this.colOther.Name = "colOther";
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblInfo.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblInfo.Location = new System.Drawing.Point(12, 13);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(196, 13);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "Translate Picture2avi into this language:";
            // 
            // panel
            // 
            this.panel.Controls.Add(this.cmbLang);
            this.panel.Controls.Add(this.lblInfo);
            this.panel.Controls.Add(this.tGrid);
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(711, 357);
            this.panel.TabIndex = 0;
            this.panel.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            this.panel.Resize += new System.EventHandler(this.panel_Resize);
            // 
            // cmbLang
            // 
            this.cmbLang.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.cmbLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLang.DropDownWidth = 171;
            this.cmbLang.FormattingEnabled = false;
            this.cmbLang.Items.AddRange(new object[] {
            "TR - Turkish",
            "FR - French",
            "ES - Spanish",
            "DE - German",
            "IT - Italian",
            "NO - Norwegian",
            "PT - Portuguese",
            "FI - Finnish",
            "CN - Chinese",
            "JP - Japanese",
            "KR - Korean",
            "DK - Danish",
            "EN - English (reference)"});
            this.cmbLang.Location = new System.Drawing.Point(214, 13);
            this.cmbLang.Name = "cmbLang";
            this.cmbLang.Size = new System.Drawing.Size(171, 21);
            this.cmbLang.TabIndex = 2;
            this.cmbLang.SelectionChangeCommitted += new System.EventHandler(this.cmbLang_SelectionChangeCommitted);
            this.cmbLang.SelectedIndexChanged += new System.EventHandler(this.cmbLang_SelectedIndexChanged);
            // 
            // btnSaveClose
            // 
            this.btnSaveClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSaveClose.Location = new System.Drawing.Point(476, 377);
            this.btnSaveClose.Name = "btnSaveClose";
            this.btnSaveClose.Size = new System.Drawing.Size(130, 29);
            this.btnSaveClose.TabIndex = 1;
            this.btnSaveClose.Text = "&Save and close";
            this.btnSaveClose.Values.ExtraText = "";
            this.btnSaveClose.Values.Image = null;
            this.btnSaveClose.Values.ImageStates.ImageCheckedNormal = null;
            this.btnSaveClose.Values.ImageStates.ImageCheckedPressed = null;
            this.btnSaveClose.Values.ImageStates.ImageCheckedTracking = null;
            this.btnSaveClose.Values.Text = "&Save and close";
            this.btnSaveClose.Click += new System.EventHandler(this.btnSaveClose_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(612, 377);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 29);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Values.ExtraText = "";
            this.btnCancel.Values.Image = null;
            this.btnCancel.Values.ImageStates.ImageCheckedNormal = null;
            this.btnCancel.Values.ImageStates.ImageCheckedPressed = null;
            this.btnCancel.Values.ImageStates.ImageCheckedTracking = null;
            this.btnCancel.Values.Text = "&Cancel";
            // 
            // lblInfo2
            // 
            this.lblInfo2.Location = new System.Drawing.Point(12, 364);
            this.lblInfo2.Name = "lblInfo2";
            this.lblInfo2.Size = new System.Drawing.Size(32, 20);
            this.lblInfo2.TabIndex = 3;
            this.lblInfo2.Text = "Info";
            this.lblInfo2.Values.ExtraText = "";
            this.lblInfo2.Values.Image = null;
            this.lblInfo2.Values.Text = "Info";
            this.lblInfo2.Paint += new System.Windows.Forms.PaintEventHandler(this.lblInfo2_Paint);
            // 
            // btnSendMe
            // 
            this.btnSendMe.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSendMe.Location = new System.Drawing.Point(385, 377);
            this.btnSendMe.Name = "btnSendMe";
            this.btnSendMe.Size = new System.Drawing.Size(85, 29);
            this.btnSendMe.TabIndex = 4;
            this.btnSendMe.Text = "&Send me!";
            this.btnSendMe.Values.ExtraText = "";
            this.btnSendMe.Values.Image = null;
            this.btnSendMe.Values.ImageStates.ImageCheckedNormal = null;
            this.btnSendMe.Values.ImageStates.ImageCheckedPressed = null;
            this.btnSendMe.Values.ImageStates.ImageCheckedTracking = null;
            this.btnSendMe.Values.Text = "&Send me!";
            this.btnSendMe.Click += new System.EventHandler(this.btnSendMe_Click);
            // 
            // frmTranslate
            // 
            this.AcceptButton = this.btnSaveClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(247)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(714, 423);
            this.Controls.Add(this.btnSendMe);
            this.Controls.Add(this.lblInfo2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSaveClose);
            this.Controls.Add(this.panel);
            this.MinimumSize = new System.Drawing.Size(730, 450);
            this.Name = "frmTranslate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Help translate Picture2avi!";
            this.Load += new System.EventHandler(this.frmTranslate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel)).EndInit();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
            this.Resize += new System.EventHandler(this.frmTranslate_Resize);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView tGrid;
        private System.Windows.Forms.Label lblInfo;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panel;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbLang;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnSaveClose;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblInfo2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnSendMe;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEnglish;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReference;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOther;
    }
}
