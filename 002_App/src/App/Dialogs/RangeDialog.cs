/*
 * A small modal form lets the user pick a start and a stop value, each kept by a spin box within
 * caller-given bounds. The caller constructs it with min and max, shows it, and reads Start and
 * Stop after an OK result.
 */
namespace App.Dialogs {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class RangeDialog : Form {
        private int start;
        private int stop;
        private IContainer components;
        private NumericUpDown startUpDown;
        private NumericUpDown stopUpDown;
        private Label startLabel;
        private Label stopLabel;
        private Button okButton;
        private Button cancelButton;

        public int Start {
            get { return start; }
        }
        public int Stop {
            get { return stop; }
        }

        public RangeDialog(int min, int max) {
            InitializeComponent();

            this.startUpDown.Minimum = min;
            this.stopUpDown.Minimum = min;
            this.startUpDown.Maximum = max;
            this.stopUpDown.Maximum = max;

            // Values are set only after both bounds, since NumericUpDown rejects a Value outside
            // Minimum..Maximum; start opens at min and stop at max.
            this.startUpDown.Value = min;
            this.stopUpDown.Value = max;
        }

        private void okButton_Click(object sender, EventArgs e) {

            // Start and Stop are copied only here, so after Cancel or Escape they keep their
            // default of 0.
            start = (int)startUpDown.Value;
            stop = (int)stopUpDown.Value;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e) {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void RangeDialog_Load(object sender, EventArgs e) {
        }
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            startUpDown = new NumericUpDown();
            stopUpDown = new NumericUpDown();
            startLabel = new Label();
            stopLabel = new Label();
            okButton = new Button();
            cancelButton = new Button();
            ((System.ComponentModel.ISupportInitialize)startUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stopUpDown).BeginInit();
            SuspendLayout();
            // 
            // numericUpDown1
            // 
            startUpDown.Location = new System.Drawing.Point(118, 13);
            startUpDown.Name = "numericUpDown1";
            startUpDown.Size = new System.Drawing.Size(50, 20);
            startUpDown.TabIndex = 0;

            stopUpDown.Location = new System.Drawing.Point(229, 13);
            stopUpDown.Name = "numericUpDown2";
            stopUpDown.Size = new System.Drawing.Size(50, 20);
            stopUpDown.TabIndex = 1;

            // 
            // label1
            // 
            startLabel.AutoSize = true;
            startLabel.Location = new System.Drawing.Point(16, 13);
            startLabel.Name = "label1";
            startLabel.Size = new System.Drawing.Size(94, 13);
            startLabel.TabIndex = 2;
            startLabel.Text = "Press Start Point";
            // 
            // label2
            // 
            stopLabel.AutoSize = true;
            stopLabel.Location = new System.Drawing.Point(170, 13);
            stopLabel.Name = "label2";
            stopLabel.Size = new System.Drawing.Size(56, 13);
            stopLabel.TabIndex = 3;
            stopLabel.Text = "Stop Point";
            // 
            // button1
            // 
            okButton.Location = new System.Drawing.Point(113, 53);
            okButton.Name = "button1";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 4;
            okButton.Text = "OK";
            okButton.Click += new EventHandler(okButton_Click);

            // 
            // button2
            // 
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(204, 53);
            cancelButton.Name = "button2";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 5;
            cancelButton.Text = "Cancel";
            cancelButton.Click += new EventHandler(cancelButton_Click);
            // 
            // Selector
            // 
            AcceptButton = okButton;
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(294, 94);
            Controls.Add(this.cancelButton);

            Controls.Add(this.okButton);

            Controls.Add(this.stopLabel);
            Controls.Add(this.startLabel);

            Controls.Add(this.stopUpDown);
            Controls.Add(this.startUpDown);
            Name = "Selector";
            Text = "Selector";
            Load += new EventHandler(RangeDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(startUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stopUpDown)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

    }
}
