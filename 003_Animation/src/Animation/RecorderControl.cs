/*
 * A user control with no child controls or behaviour of its own; the constructor creates its
 * component container with font-based scaling, and Dispose releases that container when disposing.
 */
namespace Animation
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public class RecorderControl : UserControl
    {
        private IContainer components;

        public RecorderControl()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
