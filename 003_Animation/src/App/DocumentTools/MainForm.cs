/*
 * Main application window, which holds a tab control with two tabs: one shows a DocumentPanel, the
 * other a PageEditor. Run creates the form and hands it to the Windows Forms message loop.
 */
namespace App.DocumentTools {
    using Animation;

    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    internal class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// required designer variable.	
        /// </summary>
        private System.Windows.Forms.TabControl tabControl;
        /// <summary>
        /// Tab hosting the DocumentPanel, which is shown first because SelectedIndex is 0.
        /// </summary>
        private System.Windows.Forms.TabPage documentTab;
        /// <summary>
        /// Tab hosting the PageEditor.
        /// </summary>
        private System.Windows.Forms.TabPage editorTab;
        private PageEditor pageEditor;
        private DocumentPanel documentPanel;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        public static void Run()
        {
            // Application.Run blocks until this form is closed and then returns, ending the
            // application's message loop.
            Application.Run(new MainForm());
        }

        /// <summary>
        /// All controls are created and laid out by InitializeComponent, so both tabs exist as soon
        /// as the form is constructed.
        /// </summary>
        public MainForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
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
            this.tabControl = new System.Windows.Forms.TabControl();
            this.documentTab = new System.Windows.Forms.TabPage();
            this.documentPanel = new DocumentPanel();
            this.editorTab = new System.Windows.Forms.TabPage();
            this.pageEditor = new PageEditor();
            this.tabControl.SuspendLayout();
            this.documentTab.SuspendLayout();
            this.editorTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.documentTab);
            this.tabControl.Controls.Add(this.editorTab);
            this.tabControl.Location = new System.Drawing.Point(0, 13);
            this.tabControl.Name = StringDecoder.Decode("");
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(770, 484);
            this.tabControl.TabIndex = 0;
            // 
            // documentTab
            // 
            this.documentTab.Controls.Add(this.documentPanel);
            this.documentTab.Location = new System.Drawing.Point(4, 22);
            this.documentTab.Name = StringDecoder.Decode("");
            this.documentTab.Size = new System.Drawing.Size(762, 458);
            this.documentTab.TabIndex = 0;
            this.documentTab.Text = StringDecoder.Decode("PHRAS0E_527");
            // 
            // documentPanel
            // 
            this.documentPanel.Location = new System.Drawing.Point(4, 4);
            this.documentPanel.Name = StringDecoder.Decode("");
            this.documentPanel.Size = new System.Drawing.Size(756, 423);
            this.documentPanel.TabIndex = 0;
            // 
            // editorTab
            // 
            this.editorTab.Controls.Add(this.pageEditor);
            this.editorTab.Location = new System.Drawing.Point(4, 22);
            this.editorTab.Name = StringDecoder.Decode("");
            this.editorTab.Size = new System.Drawing.Size(762, 458);
            this.editorTab.TabIndex = 1;
            this.editorTab.Text = StringDecoder.Decode("PHRAS0E_528");
            // 
            // pageEditor
            // 
            this.pageEditor.Location = new System.Drawing.Point(9, 17);
            this.pageEditor.Name = StringDecoder.Decode("");
            this.pageEditor.Size = new System.Drawing.Size(752, 438);
            this.pageEditor.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(770, 498);
            this.Controls.Add(this.tabControl);
            this.Name = StringDecoder.Decode("");
            this.Text = StringDecoder.Decode("PHRAS0E_529");
            this.tabControl.ResumeLayout(false);
            this.documentTab.ResumeLayout(false);
            this.editorTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
