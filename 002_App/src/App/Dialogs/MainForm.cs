/*
 * Defines a modal dialog that returns a numeric rate, and the main window that the entry point
 * runs, which holds two tab pages: one with a document panel and one with a page editor. The
 * dialog copies its spinner value into Rate only when OK is clicked, so callers should read Rate
 * after ShowDialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using App.Imaging;

namespace App.Dialogs
{
    internal class RateDialog : Form
    {
        /// <summary>
        /// Stays 0 until OK is clicked; after OK it lies between 1 and 500, the spinner's limits,
        /// with two decimal places.
        /// </summary>
        double rate = 0.0f;
        System.ComponentModel.IContainer components = null;
        System.Windows.Forms.NumericUpDown rateUpDown;
        System.Windows.Forms.Label rateLabel;
        System.Windows.Forms.Button okButton;
        System.Windows.Forms.Button cancelButton;
        System.Windows.Forms.Label unitLabel;

        public double Rate
        {
            get { return rate; }
        }

        public RateDialog()
        {
            InitializeComponent();
        }

        void okButton_Click(object sender, EventArgs e)
        {
            this.rate = (double)this.rateUpDown.Value;
            DialogResult = DialogResult.OK;
            Close();
        }

        void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.rateUpDown = new System.Windows.Forms.NumericUpDown();
            this.rateLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.unitLabel = new System.Windows.Forms.Label();
            this.rateUpDown.BeginInit();
            this.SuspendLayout();
            //
            // rateUpDown
            //
            this.rateUpDown.DecimalPlaces = 2;
            this.rateUpDown.Location = new System.Drawing.Point(118, 13);
            this.rateUpDown.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.rateUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rateUpDown.Name = StringDecoder.Decode("");
            this.rateUpDown.Size = new System.Drawing.Size(61, 20);
            this.rateUpDown.TabIndex = 0;
            this.rateUpDown.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            //
            // rateLabel
            //
            this.rateLabel.AutoSize = true;
            this.rateLabel.Location = new System.Drawing.Point(22, 15);
            this.rateLabel.Name = StringDecoder.Decode("");
            this.rateLabel.Size = new System.Drawing.Size(79, 13);
            this.rateLabel.TabIndex = 2;
            this.rateLabel.Text = StringDecoder.Decode("");
            //
            // okButton
            //
            this.okButton.Location = new System.Drawing.Point(113, 53);
            this.okButton.Name = StringDecoder.Decode("gŰɭ͍ъ");
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = StringDecoder.Decode("MŊ");
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            //
            // cancelButton
            //
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(204, 53);
            this.cancelButton.Name = StringDecoder.Decode("");
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = StringDecoder.Decode("");
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            //
            // unitLabel
            //
            this.unitLabel.AutoSize = true;
            this.unitLabel.Location = new System.Drawing.Point(185, 15);
            this.unitLabel.Name = StringDecoder.Decode("");
            this.unitLabel.Size = new System.Drawing.Size(94, 13);
            this.unitLabel.TabIndex = 2;
            this.unitLabel.Text = StringDecoder.Decode("");
            //
            // RateDialog
            //
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(294, 94);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.unitLabel);
            this.Controls.Add(this.rateLabel);
            this.Controls.Add(this.rateUpDown);
            this.Name = StringDecoder.Decode("");
            this.Text = StringDecoder.Decode("");
            this.rateUpDown.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

    internal class MainForm : Form
    {
        System.ComponentModel.IContainer components = null;
        System.Windows.Forms.TabControl settingsTabControl;
        System.Windows.Forms.TabPage displaySettingsTabPage;
        System.Windows.Forms.TabPage settingsTabPage;
        App.DocumentTools.PageEditor settingsControl;
        App.DocumentTools.DocumentPanel displaySettingsControl;

        [STAThread]
        public static void Main()
        {
            Application.Run(new MainForm());
        }

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles the document panel's Load event; its body is empty, so loading does nothing
        /// more.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.settingsTabControl = new System.Windows.Forms.TabControl();
            this.displaySettingsTabPage = new System.Windows.Forms.TabPage();
            this.settingsTabPage = new System.Windows.Forms.TabPage();
            this.displaySettingsControl = new App.DocumentTools.DocumentPanel();
            this.settingsControl = new App.DocumentTools.PageEditor();
            this.settingsTabControl.SuspendLayout();
            this.displaySettingsTabPage.SuspendLayout();
            this.settingsTabPage.SuspendLayout();
            this.SuspendLayout();
            //
            // settingsTabControl
            //
            this.settingsTabControl.Controls.Add(this.displaySettingsTabPage);
            this.settingsTabControl.Controls.Add(this.settingsTabPage);
            this.settingsTabControl.Location = new System.Drawing.Point(0, 13);
            this.settingsTabControl.Name = StringDecoder.Decode("");
            this.settingsTabControl.SelectedIndex = 0;
            this.settingsTabControl.Size = new System.Drawing.Size(770, 484);
            this.settingsTabControl.TabIndex = 0;
            //
            // displaySettingsTabPage
            //
            this.displaySettingsTabPage.Controls.Add(this.displaySettingsControl);
            this.displaySettingsTabPage.Location = new System.Drawing.Point(4, 22);
            this.displaySettingsTabPage.Name = StringDecoder.Decode("");
            this.displaySettingsTabPage.Size = new System.Drawing.Size(762, 458);
            this.displaySettingsTabPage.TabIndex = 0;
            this.displaySettingsTabPage.Text = StringDecoder.Decode("");
            //
            // settingsTabPage
            //
            this.settingsTabPage.Controls.Add(this.settingsControl);
            this.settingsTabPage.Location = new System.Drawing.Point(4, 22);
            this.settingsTabPage.Name = StringDecoder.Decode("");
            this.settingsTabPage.Size = new System.Drawing.Size(762, 458);
            this.settingsTabPage.TabIndex = 1;
            this.settingsTabPage.Text = StringDecoder.Decode("Aŧɫ͵");
            //
            // DisplaySettingsControl
            //
            this.displaySettingsControl.Location = new System.Drawing.Point(4, 4);
            this.displaySettingsControl.Name = StringDecoder.Decode("");
            this.displaySettingsControl.Size = new System.Drawing.Size(756, 423);
            this.displaySettingsControl.TabIndex = 0;
            this.displaySettingsControl.Load += new System.EventHandler(this.OnLoad);
            //
            // SettingsControl
            //
            this.settingsControl.Location = new System.Drawing.Point(9, 17);
            this.settingsControl.Name = StringDecoder.Decode("");
            this.settingsControl.Size = new System.Drawing.Size(752, 438);
            this.settingsControl.TabIndex = 0;
            //
            // MainForm
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(770, 498);
            this.Controls.Add(this.settingsTabControl);
            this.Name = StringDecoder.Decode("");
            this.Text = StringDecoder.Decode("");
            this.settingsTabControl.ResumeLayout(false);
            this.displaySettingsTabPage.ResumeLayout(false);
            this.settingsTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
