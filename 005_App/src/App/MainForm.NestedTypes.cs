using ComponentFactory.Krypton.Toolkit;
using System;
using System.Windows.Forms;

namespace App
{
    public partial class MainForm : KryptonForm
    {
        #region UDF_SecurityRelated
        private static bool hiddenHeaders = true;

        private class BaseTabControl : TabControl
        {
            private bool _hiddenHeaders = MainForm.hiddenHeaders;

            protected override void WndProc(ref Message message)
            {
                if (_hiddenHeaders)
                {
                    const int TCM_ADJUSTRECT = 0x1328;
                    if (message.Msg == TCM_ADJUSTRECT && !DesignMode)
                    {
                        message.Result = (IntPtr)1;
                        return;
                    }
                }
                base.WndProc(ref message);
            }
        }
        #endregion UDF_SecurityRelated

        #region UDF_QueueManagement

        private enum MenuChoice
        {
            GIFANI = 0,
            SINGLEAVI = 1,
        }
        #endregion UDF_QueueManagement
    }
}
