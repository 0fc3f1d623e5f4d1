/*
 * Two modal Windows Forms dialogs collect numbers from the user. ValueInputDialog offers a
 * two-decimal value from 1 to 500, starting at 25, and exposes it as a double. RangeDialog offers
 * lower and upper integers limited to a range given by the caller, starting at its two ends. Each
 * dialog copies its values into its result fields only when OK is clicked, so callers should read
 * them only after ShowDialog returns OK; otherwise they keep their default of 0.
 */
namespace App.DocumentTools {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    internal class ValueInputDialog : System.Windows.Forms.Form {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.NumericUpDown valueUpDown;
        private System.Windows.Forms.Label valueLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label unitLabel;

        /// <summary>
        /// Stays 0 unless the dialog is closed through the OK button.
        /// </summary>
        private double result;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.valueUpDown = new System.Windows.Forms.NumericUpDown();
            this.valueLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.unitLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.valueUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // valueUpDown
            // 
            this.valueUpDown.DecimalPlaces = 2;
            this.valueUpDown.Location = new System.Drawing.Point(118, 13);
            this.valueUpDown.Maximum = new decimal(new int[] {
                                                        500,
                                                        0,
                                                        0,
                                                        0});
            this.valueUpDown.Minimum = new decimal(new int[] {
                                                        1,
                                                        0,
                                                        0,
                                                        0});
            this.valueUpDown.Name = StringDecoder.Decode("");
            this.valueUpDown.Size = new System.Drawing.Size(61, 20);
            this.valueUpDown.TabIndex = 0;
            this.valueUpDown.Value = new decimal(new int[] {
                                                      25,
                                                      0,
                                                      0,
                                                      0});
            // 
            // valueLabel
            // 
            this.valueLabel.AutoSize = true;
            this.valueLabel.Location = new System.Drawing.Point(22, 15);
            this.valueLabel.Name = StringDecoder.Decode("");
            this.valueLabel.Size = new System.Drawing.Size(79, 13);
            this.valueLabel.TabIndex = 2;
            this.valueLabel.Text = StringDecoder.Decode("PHRAS0E_517");
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(113, 53);
            this.okButton.Name = StringDecoder.Decode("");
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = StringDecoder.Decode("");
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(204, 53);
            this.cancelButton.Name = StringDecoder.Decode("");
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = StringDecoder.Decode("");
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // unitLabel
            // 
            this.unitLabel.AutoSize = true;
            this.unitLabel.Location = new System.Drawing.Point(185, 15);
            this.unitLabel.Name = StringDecoder.Decode("");
            this.unitLabel.Size = new System.Drawing.Size(94, 13);
            this.unitLabel.TabIndex = 2;
            this.unitLabel.Text = StringDecoder.Decode("PHRAS0E_518");
            // 
            // ValueInputDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(294, 94);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.unitLabel);
            this.Controls.Add(this.valueLabel);
            this.Controls.Add(this.valueUpDown);
            this.Name = StringDecoder.Decode("");
            this.Text = StringDecoder.Decode("PHRAS0E_519");
            ((System.ComponentModel.ISupportInitialize)(this.valueUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public double Result
        {
            get
            {
                return result;
            }
        }

        public ValueInputDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

		private void OkButton_Click(System.Object sender, System.EventArgs e)
		{
			// The control already limits Value to its Minimum and Maximum, so the result always
			// lies in 1 to 500.
			result = (double)valueUpDown.Value;
			// Setting DialogResult tells ShowDialog how the dialog ended; Close then ends the
			// form.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		private void CancelButton_Click(System.Object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}
	}

	internal class RangeDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Both bounds stay 0 until OK is clicked.
		/// </summary>
		private System.Int32 lowerValue;
		private System.Int32 upperValue;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.NumericUpDown lowerUpDown;
		private System.Windows.Forms.NumericUpDown upperUpDown;
		private System.Windows.Forms.Label lowerLabel;
		private System.Windows.Forms.Label upperLabel;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		public System.Int32 LowerValue
		{
			get
			{
				return lowerValue;
			}
		}

		public System.Int32 UpperValue
		{
			get
			{
				return upperValue;
			}
		}

		public RangeDialog(System.Int32 minimum, System.Int32 maximum)
		{
			InitializeComponent();
			// Both bounds are set before the values, because assigning a Value outside Minimum and
			// Maximum throws ArgumentOutOfRangeException.
			lowerUpDown.Minimum = minimum;
			upperUpDown.Minimum = minimum;
			lowerUpDown.Maximum = maximum;
			upperUpDown.Maximum = maximum;
			lowerUpDown.Value = minimum;
			upperUpDown.Value = maximum;
		}

		private void OkButton_Click(object sender, System.EventArgs e)
		{
			// The two controls are independent, so nothing here keeps LowerValue at or below
			// UpperValue.
			lowerValue = (System.Int32)lowerUpDown.Value;
			upperValue = (System.Int32)upperUpDown.Value;
			DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			this.lowerUpDown = new System.Windows.Forms.NumericUpDown();
			this.upperUpDown = new System.Windows.Forms.NumericUpDown();
			this.lowerLabel = new System.Windows.Forms.Label();
			this.upperLabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.lowerUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.upperUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// lowerUpDown
			// 
			this.lowerUpDown.Location = new System.Drawing.Point(118, 13);
			this.lowerUpDown.Name = StringDecoder.Decode("");
			this.lowerUpDown.Size = new System.Drawing.Size(50, 20);
			this.lowerUpDown.TabIndex = 0;
			// 
			// upperUpDown
			// 
			this.upperUpDown.Location = new System.Drawing.Point(229, 13);
			this.upperUpDown.Name = StringDecoder.Decode("");
			this.upperUpDown.Size = new System.Drawing.Size(50, 20);
			this.upperUpDown.TabIndex = 1;
			// 
			// lowerLabel
			// 
			this.lowerLabel.AutoSize = true;
			this.lowerLabel.Location = new System.Drawing.Point(16, 13);
			this.lowerLabel.Name = StringDecoder.Decode("");
			this.lowerLabel.Size = new System.Drawing.Size(98, 14);
			this.lowerLabel.TabIndex = 2;
			this.lowerLabel.Text = StringDecoder.Decode("PHRAS0E_520");
			// 
			// upperLabel
			// 
			this.upperLabel.AutoSize = true;
			this.upperLabel.Location = new System.Drawing.Point(170, 13);
			this.upperLabel.Name = StringDecoder.Decode("");
			this.upperLabel.Size = new System.Drawing.Size(55, 14);
			this.upperLabel.TabIndex = 3;
			this.upperLabel.Text = StringDecoder.Decode("PHRAS0E_521");
							// 
							// okButton
							// 
							this.okButton.Location = new System.Drawing.Point(113, 53);
							this.okButton.Name = StringDecoder.Decode("");
							this.okButton.TabIndex = 4;
							this.okButton.Text = StringDecoder.Decode("");
							this.okButton.Click += new System.EventHandler(OkButton_Click);
							// 
							// cancelButton
							// 
							this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
							this.cancelButton.Location = new System.Drawing.Point(204, 53);
							this.cancelButton.Name = StringDecoder.Decode("");
							this.cancelButton.TabIndex = 5;
							this.cancelButton.Text = StringDecoder.Decode("");
							this.cancelButton.Click += new System.EventHandler(CancelButton_Click);
							// 
							// RangeDialog
							// 
							this.AcceptButton = this.okButton;
							this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
							this.CancelButton = this.cancelButton;
							this.ClientSize = new System.Drawing.Size(294, 94);
							this.Controls.Add(this.cancelButton);
							this.Controls.Add(this.okButton);
							this.Controls.Add(this.upperLabel);
							this.Controls.Add(this.lowerLabel);
							this.Controls.Add(this.upperUpDown);
							this.Controls.Add(this.lowerUpDown);
							this.Name = StringDecoder.Decode("");
							this.Text = StringDecoder.Decode("PHRAS0E_522");
							((System.ComponentModel.ISupportInitialize)(this.lowerUpDown)).EndInit();
							((System.ComponentModel.ISupportInitialize)(this.upperUpDown)).EndInit();
							this.ResumeLayout(false);
							this.PerformLayout();
						}
						#endregion
					}
				}
