/*
 * Shows a fixed-size, read-only text window with one button that closes it. The constructor builds
 * the controls, and the Load handler then sizes the form around them and fills the text box with
 * twenty-one StringCodec.DecodeString results joined in order, replacing the text set at build
 * time.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace App
{
	public class AgreementForm : KryptonForm
	{
		private  System.ComponentModel.IContainer components;
		private Button btnACCEPT;
		private RichTextBox richTextBox1;

		public AgreementForm()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// With ControlBox off, this button is the form's visible way to close it, and as
		/// AcceptButton it also answers Enter.
		/// </summary>
		void Button2Click(object sender, EventArgs e)
		{	this.Close();
		}
		
		void Open_FormLoad(object sender, EventArgs e)
		{	this.Height = btnACCEPT.Top + btnACCEPT.Height + 45;
			this.Width = richTextBox1.Width + 30;
			btnACCEPT.Left = this.Width - btnACCEPT.Width - 15;
			
			// The pieces are appended in sequence, so reordering these lines changes the displayed
			// text.
			string R="";
			R = StringCodec.DecodeString("9IKD26IK3576-5784KD2345KD0870KD-");
			R = R + StringCodec.DecodeString("0165OK0609IK2820KD0256IK5602-");
			R = R + StringCodec.DecodeString("5620-5746IK4370IK-KD0357KD8260-");
			R = R + StringCodec.DecodeString("IK9275KD0264KD6217IK2857KD7061-");
			R = R + StringCodec.DecodeString("OK8204IK0175KD4901IK-OK8020-");
			R = R + StringCodec.DecodeString("KD3654OK4578IK5920-IK9680OK-");
			R = R + StringCodec.DecodeString("0461IK8765OK0790IK4379-0458-");
			R = R + StringCodec.DecodeString("OK3405OK0156-KD0382IK7269KD,,");
			R = R + StringCodec.DecodeString("IK6729KD1659IK7812KD0943IK7283-");
			R = R + StringCodec.DecodeString("KD7359IK-KD8156OK5904-KD7802-");
			R = R + StringCodec.DecodeString("IK5907IK-KD1782IK3062-");
			R = R + StringCodec.DecodeString("OK3689OK7190OK,-OK3847KD9807-");
			R = R + StringCodec.DecodeString("OK1369OK0941OK8654IK2149KD6930-");
			R = R + StringCodec.DecodeString("KD3408KD7150KD,-OK4019IK3961-");
			R = R + StringCodec.DecodeString("KD5652OK7503IK2408OK8730IK2936IK-");
			R = R + StringCodec.DecodeString("OK3860OK2675OK7862-IK1098IK,-");
			R = R + StringCodec.DecodeString("KD5901KD4789IK5281OK0728OK0451-0314-");
			R = R + StringCodec.DecodeString("KD7320IK4731KD1028OK8720IK6815OK-");
			R = R + StringCodec.DecodeString("OK0724-OK5781IK1879-KD3810IK8751,,");
			R = R + StringCodec.DecodeString("KD5638IK8379IK2507IK4739-IK6387-");
			R = R + StringCodec.DecodeString("KD6740OK2864KD5130IK9840-KD7836OK");
			richTextBox1.Text = R;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Controls are set up between SuspendLayout and ResumeLayout so layout does not run for
		/// every property change.
		/// </summary>
		void InitializeComponent()
		{	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgreementForm));
			this.btnACCEPT = new System.Windows.Forms.Button();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			
			//btnACCEPT
			this.btnACCEPT.Location = new System.Drawing.Point(454, 268);
			this.btnACCEPT.Name = StringCodec.DecodeString("QRYUydU");
			this.btnACCEPT.Size = new System.Drawing.Size(72, 24);
			this.btnACCEPT.TabIndex = 1;
			this.btnACCEPT.Text = StringCodec.DecodeString("YtYdUydtu");
			this.btnACCEPT.UseVisualStyleBackColor = true;
			this.btnACCEPT.Click += new System.EventHandler(this.Button2Click);
			
			this.richTextBox1.BackColor = System.Drawing.Color.White;
			this.richTextBox1.ForeColor = System.Drawing.Color.Black;
			this.richTextBox1.Location = new System.Drawing.Point(12, 12);
			this.richTextBox1.Name = StringCodec.DecodeString("UWETONia");
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(526, 250);
			this.richTextBox1.TabIndex = 3;
			this.richTextBox1.Text = StringCodec.DecodeString("JDUekjdYTSJKu");
			
			this.AcceptButton = this.btnACCEPT;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(522, 287);
			this.ControlBox = false;
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.btnACCEPT);
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringCodec.DecodeString("hyueYTYEke"))));
			this.Name = StringCodec.DecodeString("TEhrjhfe57838");
			this.PaletteMode = PaletteMode.Office2007Black;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = StringCodec.DecodeString("tyueSFjgUGomeu");
			this.Load += new System.EventHandler(this.Open_FormLoad);
			this.ResumeLayout(false);
		}
	}
}
