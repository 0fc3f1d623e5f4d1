/*
 * Shows a small window whose timer moves the tempZIP file to destFile and then closes the window.
 * The timer runs only after StartTimer is called. Both fields must be set by then, or each tick
 * just shows them in the label. A failed move is retried on the next tick.
 */
namespace App
{
    public class UpdateProgressForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Label label1;
        internal string tempZIP = StringCodec.DecodeString("");
        internal string destFile = StringCodec.DecodeString("");
        internal string sessionGUIDdir = StringCodec.DecodeString("");
        public UpdateProgressForm()
        {
            InitializeComponent();
        }
        internal void StartTimer()
        {
            timer.Enabled = true;
        }
        private void timer_Tick(object sender, System.EventArgs e)
        {
            // The non-short-circuit & evaluates both comparisons. The result matches &&.
            if (tempZIP != StringCodec.DecodeString("") & destFile != StringCodec.DecodeString(""))
            {
                // While the source file is missing, the tick does nothing and the next tick checks
                // again.
                if (System.IO.File.Exists(tempZIP))
                {
                    try
                    {
                        System.IO.File.Move(tempZIP, destFile);
                        this.Close();
                    }
                    catch (System.IO.IOException)
                    {
                        label1.Text = label1.Text;
                    }
                    catch (System.Exception ex)
                    {
                        // Any other error is shown, and the form closes without moving the file.
                        System.Windows.Forms.MessageBox.Show(ex.ToString());
                        this.Close();
                    }
                }
            }
            else
            {
                label1.Text = tempZIP + StringCodec.DecodeString("#įȡ") + destFile;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateProgressForm));
            timer = new System.Windows.Forms.Timer(components);
            label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            timer.Tick += new System.EventHandler(timer_Tick);
            label1.Location = new System.Drawing.Point(12, 9);
            label1.Name = StringCodec.DecodeString("");
            label1.Size = new System.Drawing.Size(244, 20);
            label1.TabIndex = 0;
            label1.Text = StringCodec.DecodeString("");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(255, 33);
            this.Controls.Add(label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = (System.Drawing.Icon)resources.GetObject(StringCodec.DecodeString(""));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringCodec.DecodeString("");
            this.Opacity = 0.91;
            base.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringCodec.DecodeString("");
            this.ResumeLayout(false);
        }
    }
}
