namespace CodecCheck
{
    partial class frmCodec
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCodec));
            this.lblChecking = new System.Windows.Forms.Label();
            this.timStart = new System.Windows.Forms.Timer(this.components);
            this.timEnd = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblChecking
            // 
            this.lblChecking.AutoSize = true;
            this.lblChecking.Location = new System.Drawing.Point(12, 9);
            this.lblChecking.Name = "lblChecking";
            this.lblChecking.Size = new System.Drawing.Size(94, 13);
            this.lblChecking.TabIndex = 0;
            this.lblChecking.Text = "Checking codec...";
            // 
            // timStart
            // 
            this.timStart.Interval = 10;
            this.timStart.Tick += new System.EventHandler(this.timStart_Tick);
            // 
            // timEnd
            // 
            this.timEnd.Interval = 1000;
            this.timEnd.Tick += new System.EventHandler(this.timEnd_Tick);
            // 
            // frmCodec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(155, 32);
            this.Controls.Add(this.lblChecking);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCodec";
            this.Opacity = 0D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Codec search";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmCodec_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblChecking;
        private System.Windows.Forms.Timer timStart;
        private System.Windows.Forms.Timer timEnd;
    }
}
