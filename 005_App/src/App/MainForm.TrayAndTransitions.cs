/*
 * Partial MainForm code that handles mouse clicks to show the form, a custom window message that
 * restores it, and files in the startup folder that add pictures or ask the form to close. It also
 * covers exit, external links that start processes, extra entries in a gallery drop menu, and the
 * choice of a transition effect. Most handlers wrap their work in try/catch and pass the exception
 * text to ErrorLogger.Log, so a failure is logged and the UI keeps running. Nearly every
 * transition handler reads isPro, shows ProUpgradeForm modally when it is false, and otherwise
 * calls ApplyTransition with a decoded name and one of the form's const fields. Both exit paths
 * set AppSettings.Default.noclose to false and save it before calling CleanupAndClose(true).
 */
using System;
using App.Configuration;

using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;

namespace App
{
    public partial class MainForm : KryptonForm
    {
        /// <summary>
        /// Mouse handler that shows the form only for the left button; other buttons do nothing.
        /// Unlike RestoreWindow, it leaves WindowState and TopMost as they are, so a minimized form
        /// becomes visible but stays minimized.
        /// </summary>
        private void RestoreOnTrayClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    this.Visible = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Log(StringCodec.DecodeString("") + ex.ToString());
            }
        }

        /// <summary>
        /// When WM_SHOWME arrives, RestoreWindow runs first. Every message, including WM_SHOWME, is
        /// then still passed to base.WndProc, so default processing is kept. An exception thrown
        /// here is logged and swallowed, so it never escapes the message loop.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                if (m.Msg == WindowMessages.WM_SHOWME)
                {
                    this.RestoreWindow();
                }
                base.WndProc(ref m);
            }
            catch (Exception ex)
            {
                ErrorLogger.Log(StringCodec.DecodeString("") + ex.ToString());
            }
        }

        /// <summary>
        /// Brings the form back in three steps, in this order: un-minimize, raise, show.
        /// </summary>
        private void RestoreWindow()
        {
            try
            {
                // Only a minimized form is reset to Normal, so a maximized form keeps its state.
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
                // Setting TopMost to true lifts the window above the others. Putting the saved
                // value back right away keeps that place in the Z-order without leaving the form
                // topmost. If TopMost was already true, both assignments leave it true.
                bool topMost = this.TopMost;
                this.TopMost = true;
                this.TopMost = topMost;
                // Visible is set last, so a hidden form appears already un-minimized and raised.
                this.Visible = true;
            }
            catch (Exception ex)
            {
                ErrorLogger.Log(StringCodec.DecodeString("") + ex.ToString());
            }
        }

        /// <summary>
        /// Checks the startup folder for up to four files, one step each, in this order: a file to
        /// move into the screenshot folder and add as a picture, a file whose text names a picture
        /// to add, a file to delete, and a file that triggers shutdown. The shutdown check runs
        /// last, so any picture found in the same call is added before the form closes. An
        /// exception outside the inner try blocks is logged and skips the steps after it.
        /// </summary>
        private void HandleScreenshotCapture(object sender, EventArgs e)
        {
            try
            {
                // Runs on every call, before any file is checked, whether or not a file is found.
                this.FormBorderStyle = FormBorderStyle.Sizable;
                if (File.Exists(Application.StartupPath + StringCodec.DecodeString("")))
                {
                    // The target path is AppSettings.Default.PfadSShotFull followed by the current
                    // day, month, year, hour, minute, second and millisecond, joined with decoded
                    // separators. The int parts are not zero-padded, so minute 7 gives 7, not 07,
                    // and millisecond 45 gives 45.
                    string text = AppSettings.Default.PfadSShotFull + StringCodec.DecodeString("") + DateTime.Now.Day + StringCodec.DecodeString("") + DateTime.Now.Month + StringCodec.DecodeString("") + DateTime.Now.Year + StringCodec.DecodeString("") + DateTime.Now.Hour + StringCodec.DecodeString("") + DateTime.Now.Minute + StringCodec.DecodeString("") + DateTime.Now.Second + StringCodec.DecodeString("") + DateTime.Now.Millisecond + StringCodec.DecodeString("");
                    // File.Move throws when the target already exists. The outer catch then logs
                    // the error, and the later checks in this call are skipped.
                    File.Move(Application.StartupPath + StringCodec.DecodeString(""), text);
                    // AddPicture gets the new path, because the file no longer exists at the
                    // startup path after the move.
                    this.AddPicture(text);
                }
                if (File.Exists(Application.StartupPath + StringCodec.DecodeString("")))
                {
                    // The whole file content is used as the picture path without trimming, so a
                    // trailing newline in the file becomes part of the path passed to AddPicture.
                    string text2 = File.ReadAllText(Application.StartupPath + StringCodec.DecodeString(""));
                    // The file is deleted before AddPicture runs, so the request is not handled
                    // again on a later call even if AddPicture throws.
                    File.Delete(Application.StartupPath + StringCodec.DecodeString(""));
                    this.AddPicture(text2);
                }
                if (File.Exists(Application.StartupPath + StringCodec.DecodeString("")))
                {
                    // A failed delete, for example a locked file, is swallowed, so it does not
                    // stop the shutdown check that follows.
                    try
                    {
                        File.Delete(Application.StartupPath + StringCodec.DecodeString(""));
                    }
                    catch (Exception)
                    {
                    }
                }
                // When this file exists, the form closes the same way ExitApplication closes it.
                // Errors from saving or closing are swallowed without being logged.
                if (File.Exists(Application.StartupPath + StringCodec.DecodeString("")))
                {
                    try
                    {
                        AppSettings.Default.noclose = false;
                        AppSettings.Default.Save();
                        this.CleanupAndClose(true);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Log(StringCodec.DecodeString("") + ex.ToString());
            }
        }

        /// <summary>
        /// Leaves e.Cancel untouched, so this handler never stops a close.
        /// </summary>
        private void OnFormClosingIgnored(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Also leaves e untouched, so it never cancels anything.
        /// </summary>
        private void OnBeforeCloseNoOp(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// The noclose flag is cleared and saved to disk before CleanupAndClose(true) runs, so the
        /// cleared value is stored even if closing then throws. That exception is logged.
        /// </summary>
        private void ExitApplication(object sender, MouseEventArgs e)
        {
            try
            {
                AppSettings.Default.noclose = false;
                AppSettings.Default.Save();
                this.CleanupAndClose(true);
            }
            catch (Exception ex)
            {
                ErrorLogger.Log(StringCodec.DecodeString("") + ex.ToString());
            }
        }

        /// <summary>
        /// The first Process.Start gets a decoded file name and argument. If it throws, a second
        /// Process.Start with its own pair runs from the catch. The fallback has no handler of its
        /// own, so if it also fails, the exception leaves this method. The other Open...Link
        /// handlers below follow the same pattern.
        /// </summary>
        private void OpenHelpLink(object sender, EventArgs e)
        {
            try
            {
                Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
            }
            catch (Exception)
            {
                Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
            }
        }

        /// <summary>
        /// Same two-step start as OpenHelpLink, using its own decoded pair.
        /// </summary>
        private void OpenSupportLink(object sender, EventArgs e)
        {
            try
            {
                Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
            }
            catch (Exception)
            {
                Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
            }
        }

        /// <summary>
        /// Ignores every property change; it reads and writes no state.
        /// </summary>
        private void OnSettingChangedNoOp(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Builds new menu objects on every call and places them around the items the drop menu
        /// already holds. Any exception is logged and the menu is left with whatever was added
        /// before the failure.
        /// </summary>
        private void BuildGalleryDropMenu(object sender, GalleryDropMenuEventArgs e)
        {
            try
            {
                KryptonContextMenuHeading kryptonContextMenuHeading = new KryptonContextMenuHeading();
                kryptonContextMenuHeading.Text = StringCodec.DecodeString("");
                KryptonContextMenuItems kryptonContextMenuItems = new KryptonContextMenuItems();
                KryptonContextMenuItem firstItem = new KryptonContextMenuItem();
                firstItem.Text = StringCodec.DecodeString("");
                KryptonContextMenuItem checkedItem = new KryptonContextMenuItem();
                checkedItem.Text = StringCodec.DecodeString("");
                // checkedItem starts checked and indeterminateItem starts Indeterminate. Neither
                // item gets a Click handler here.
                checkedItem.Checked = true;
                kryptonContextMenuItems.Items.Add(firstItem);
                kryptonContextMenuItems.Items.Add(checkedItem);
                KryptonContextMenuItems kryptonContextMenuItems2 = new KryptonContextMenuItems();
                KryptonContextMenuItem secondItem = new KryptonContextMenuItem();
                secondItem.Text = StringCodec.DecodeString("");
                KryptonContextMenuItem indeterminateItem = new KryptonContextMenuItem();
                indeterminateItem.Text = StringCodec.DecodeString("");
                indeterminateItem.CheckState = CheckState.Indeterminate;
                kryptonContextMenuItems2.Items.Add(secondItem);
                kryptonContextMenuItems2.Items.Add(indeterminateItem);
                // Inserting at index 0 three times reverses the order of the calls. With one
                // existing item X, the list goes from [X] to [sep, X], then [group1, sep, X], then
                // [heading, group1, sep, X].
                e.KryptonContextMenu.Items.Insert(0, new KryptonContextMenuSeparator());
                e.KryptonContextMenu.Items.Insert(0, kryptonContextMenuItems);
                e.KryptonContextMenu.Items.Insert(0, kryptonContextMenuHeading);
                // Appended after the existing items, which turns the example above into [heading,
                // group1, sep, X, sep, group2].
                e.KryptonContextMenu.Items.Add(new KryptonContextMenuSeparator());
                e.KryptonContextMenu.Items.Add(kryptonContextMenuItems2);
            }
            catch (Exception ex)
            {
                ErrorLogger.Log(StringCodec.DecodeString("") + ex.ToString());
            }
        }

        /// <summary>
        /// Has no isPro check, so every user can apply this transition. It passes constCIRCLE to
        /// ApplyTransition.
        /// </summary>
        private void ApplyCircleTransition(object sender, EventArgs e)
        {
            this.ApplyTransition(StringCodec.DecodeString(""), this.constCIRCLE);
        }

        /// <summary>
        /// When isPro is false, ProUpgradeForm is shown modally and no transition is applied. When
        /// it is true, ApplyTransition gets a decoded name and constPANORAMA. The other Select...
        /// handlers below repeat this gate with their own constants.
        /// </summary>
        private void SelectPanoramaTransition(object sender, EventArgs e)
        {

            bool left = this.isPro;
            if (!left)
            {
                // ShowDialog blocks this handler until the dialog closes, and isPro is not checked
                // again afterwards. A change made in the dialog therefore takes effect only on the
                // next click.
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constPANORAMA);
            }
        }

        /// <summary>
        /// Empty handler: raising it changes nothing. The other OnReserved handlers below are empty
        /// in the same way.
        /// </summary>
        private void OnReservedOne(object sender, EventArgs e)
        {
        }

        private void OnReservedTwo(object sender, EventArgs e)
        {
        }

        private void OnReservedThree(object sender, EventArgs e)
        {
        }

        private void OnReservedFour(object sender, EventArgs e)
        {
        }

        private void OnReservedFive(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same primary-then-fallback Process.Start pair as OpenHelpLink.
        /// </summary>
        private void OpenTutorialLink(object sender, EventArgs e)
        {
            try
            {
                Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
            }
            catch (Exception)
            {
                Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
            }
        }

        /// <summary>
        /// Same primary-then-fallback Process.Start pair as OpenHelpLink.
        /// </summary>
        private void OpenForumLink(object sender, EventArgs e)
        {
            try
            {
                Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
            }
            catch (Exception)
            {
                Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
            }
        }

        /// <summary>
        /// Same primary-then-fallback Process.Start pair as OpenHelpLink.
        /// </summary>
        private void OpenDocsLink(object sender, EventArgs e)
        {
            try
            {
                Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
            }
            catch (Exception)
            {
                Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
            }
        }

        /// <summary>
        /// Chooses one of two link pairs by comparing AppSettings.Default.Lang with a decoded
        /// string. C# string == is ordinal and case-sensitive, so any other value, including null
        /// or a different casing, takes the else branch.
        /// </summary>
        private void OpenLinkByLanguage(object sender, EventArgs e)
        {

            bool left = AppSettings.Default.Lang == StringCodec.DecodeString("");
            if (left)
            {
                try
                {
                    Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
                }
                catch (Exception)
                {
                    Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
                }
            }
            else
            {
                try
                {
                    Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
                }
                catch (Exception)
                {
                    Process.Start(StringCodec.DecodeString(""), StringCodec.DecodeString(""));
                }
            }
        }

        /// <summary>
        /// Gated by isPro and passes constRECT. SelectRectTransitionAlt does the same.
        /// </summary>
        private void SelectRectTransition(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constRECT);
            }
        }

        /// <summary>
        /// Gated by isPro and passes constTwirlMicro.
        /// </summary>
        private void SelectTwirlMicroTransition(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constTwirlMicro);
            }
        }

        /// <summary>
        /// Gated by isPro and passes constTwirlOver.
        /// </summary>
        private void SelectTwirlOverTransition(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constTwirlOver);
            }
        }

        private void OnReservedSix(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Gated by isPro and passes constBLINDS.
        /// </summary>
        private void SelectBlindsTransition(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constBLINDS);
            }

        }

        /// <summary>
        /// Gated by isPro and passes constPANORAMA, the same constant SelectPanoramaTransition
        /// uses.
        /// </summary>
        private void SelectPanoramaAlternate(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constPANORAMA);
            }
        }

        /// <summary>
        /// Gated by isPro and passes constSPLIT. The quad and horizontal split variants below use
        /// constSPLIT_Q and constSPLIT_H.
        /// </summary>
        private void SelectSplitTransition(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constSPLIT);
            }
        }

        /// <summary>
        /// Gated by isPro and passes constCLOUD.
        /// </summary>
        private void SelectCloudTransition(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constCLOUD);
            }
        }

        private void OnReservedSeven(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Gated by isPro and passes constDISOLVE.
        /// </summary>
        private void SelectDissolveTransition(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constDISOLVE);
            }
        }

        /// <summary>
        /// Gated by isPro and passes constWATER.
        /// </summary>
        private void SelectWaterTransition(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constWATER);
            }
        }

        private void OnReservedEight(object sender, EventArgs e)
        {
        }

        private void OnReservedNine(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same gate and constant as SelectRectTransition: constRECT.
        /// </summary>
        private void SelectRectTransitionAlt(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constRECT);
            }
        }

        /// <summary>
        /// Ungated like ApplyCircleTransition, and passes constCIRCLE as well.
        /// </summary>
        private void ApplyCircleTransitionAlt(object sender, EventArgs e)
        {
            this.ApplyTransition(StringCodec.DecodeString(""), this.constCIRCLE);
        }

        private void OnReservedTen(object sender, EventArgs e)
        {
        }

        private void OnReservedEleven(object sender, EventArgs e)
        {
        }

        private void OnReservedTwelve(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Gated by isPro and passes constWAVE.
        /// </summary>
        private void SelectWaveTransition(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constWAVE);
            }
        }

        private void SelectSplitQuadTransition(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constSPLIT_Q);
            }
        }

        private void SelectSplitHorizontalTransition(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constSPLIT_H);
            }
        }

        /// <summary>
        /// The four slide handlers share the isPro gate. Each passes its own constant:
        /// constSLIDEDIAGLR, constSLIDEDIAGRL, constSLIDEDIAGTB or constSLIDEDIAGBT.
        /// </summary>
        private void SelectSlideDiagLRTransition(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constSLIDEDIAGLR);
            }
        }

        private void SelectSlideDiagRLTransition(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constSLIDEDIAGRL);
            }
        }

        private void SelectSlideDiagTBTransition(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constSLIDEDIAGTB);
            }
        }

        private void SelectSlideDiagBTTransition(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constSLIDEDIAGBT);
            }
        }

        /// <summary>
        /// Gated by isPro and passes constPANORAMA_V. The horizontal variant below passes
        /// constPANORAMA_H.
        /// </summary>
        private void SelectPanoramaVerticalTransition(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constPANORAMA_V);
            }
        }

        private void SelectPanoramaHorizontalTransition(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constPANORAMA_H);
            }
        }

        /// <summary>
        /// Gated by isPro and passes constELLIPSE.
        /// </summary>
        private void SelectEllipseTransition(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constELLIPSE);
            }
        }

        private void OnReservedThirteen(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Gated by isPro and passes constRCR.
        /// </summary>
        private void SelectRcrTransition(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constRCR);
            }
        }

        /// <summary>
        /// Gated by isPro and passes constTWIRL_IN.
        /// </summary>
        private void SelectTwirlInTransition(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constTWIRL_IN);
            }
        }

        private void OnReservedFourteen(object sender, EventArgs e)
        {
        }

        private void OnReservedFifteen(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Gated by isPro and passes constSWIRL1. The grid variant below passes constSWIRLGRID1.
        /// </summary>
        private void SelectSwirlTransition(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constSWIRL1);
            }
        }

        private void SelectSwirlGridTransition(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constSWIRLGRID1);
            }
        }

        private void OnReservedSixteen(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Gated by isPro and passes constPIXEL1.
        /// </summary>
        private void SelectPixelTransition(object sender, EventArgs e)
        {
            bool left = this.isPro;
            if (!left)
            {
                var form = new ProUpgradeForm();
                form.ShowDialog();
            }
            else
            {
                this.ApplyTransition(StringCodec.DecodeString(""), this.constPIXEL1);
            }
        }

        private void OnReservedSeventeen(object sender, EventArgs e)
        {
        }

        private void OnReservedEighteen(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only ever sets grid to visible; nothing here hides it. If grid is null, the resulting
        /// exception is logged and the form keeps running.
        /// </summary>
        private void ShowGrid(object sender, EventArgs e)
        {
            try
            {
                this.grid.Visible = true;
            }
            catch (Exception ex)
            {
                ErrorLogger.Log(StringCodec.DecodeString("") + ex.ToString());
            }
        }
    }
}
