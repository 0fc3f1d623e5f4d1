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
        private void RestoreOnTrayClick(object g, MouseEventArgs z)
        {
            try
            {
                if (z.Button == MouseButtons.Left)
                {
                    this.Visible = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Write(StringCodec.DecodeString("") + ex.ToString());
            }
        }

        protected override void WndProc(ref Message g)
        {
            try
            {
                if (g.Msg == WindowMessages.WM_SHOWME)
                {
                    this.RestoreWindow();
                }
                base.WndProc(ref g);
            }
            catch (Exception ex)
            {
                ErrorLogger.Write(StringCodec.DecodeString("") + ex.ToString());
            }
        }

        private void RestoreWindow()
        {
            try
            {
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
                bool topMost = this.TopMost;
                this.TopMost = true;
                this.TopMost = topMost;
                this.Visible = true;
            }
            catch (Exception ex)
            {
                ErrorLogger.Write(StringCodec.DecodeString("") + ex.ToString());
            }
        }

        private void HandleScreenshotCapture(object g, EventArgs z)
        {
            try
            {
                this.FormBorderStyle = FormBorderStyle.Sizable;
                if (File.Exists(Application.StartupPath + StringCodec.DecodeString("")))
                {
                    string text = AppSettings.Default.PfadSShotFull + StringCodec.DecodeString("") + DateTime.Now.Day + StringCodec.DecodeString("") + DateTime.Now.Month + StringCodec.DecodeString("") + DateTime.Now.Year + StringCodec.DecodeString("") + DateTime.Now.Hour + StringCodec.DecodeString("") + DateTime.Now.Minute + StringCodec.DecodeString("") + DateTime.Now.Second + StringCodec.DecodeString("") + DateTime.Now.Millisecond + StringCodec.DecodeString("");
                    File.Move(Application.StartupPath + StringCodec.DecodeString(""), text);
                    this.AddPicture(text);
                }
                if (File.Exists(Application.StartupPath + StringCodec.DecodeString("")))
                {
                    string text2 = File.ReadAllText(Application.StartupPath + StringCodec.DecodeString(""));
                    File.Delete(Application.StartupPath + StringCodec.DecodeString(""));
                    this.AddPicture(text2);
                }
                if (File.Exists(Application.StartupPath + StringCodec.DecodeString("")))
                {
                    try
                    {
                        File.Delete(Application.StartupPath + StringCodec.DecodeString(""));
                    }
                    catch (Exception)
                    {
                    }
                }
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
                ErrorLogger.Write(StringCodec.DecodeString("") + ex.ToString());
            }
        }

        private void OnFormClosingIgnored(object g, CancelEventArgs z)
        {
        }

        private void OnBeforeCloseNoOp(object g, CancelEventArgs z)
        {
        }

        private void ExitApplication(object g, MouseEventArgs z)
        {
            try
            {
                AppSettings.Default.noclose = false;
                AppSettings.Default.Save();
                this.CleanupAndClose(true);
            }
            catch (Exception ex)
            {
                ErrorLogger.Write(StringCodec.DecodeString("") + ex.ToString());
            }
        }

        private void OpenHelpLink(object g, EventArgs z)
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

        private void OpenSupportLink(object g, EventArgs z)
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

        private void OnSettingChangedNoOp(object g, PropertyChangedEventArgs z)
        {
        }

        private void BuildGalleryDropMenu(object g, GalleryDropMenuEventArgs z)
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
                z.KryptonContextMenu.Items.Insert(0, new KryptonContextMenuSeparator());
                z.KryptonContextMenu.Items.Insert(0, kryptonContextMenuItems);
                z.KryptonContextMenu.Items.Insert(0, kryptonContextMenuHeading);
                z.KryptonContextMenu.Items.Add(new KryptonContextMenuSeparator());
                z.KryptonContextMenu.Items.Add(kryptonContextMenuItems2);
            }
            catch (Exception ex)
            {
                ErrorLogger.Write(StringCodec.DecodeString("") + ex.ToString());
            }
        }

        private void ApplyCircleTransition(object g, EventArgs z)
        {
            this.ApplyTransition(StringCodec.DecodeString(""), this.constCIRCLE);
        }

        private void SelectPanoramaTransition(object g, EventArgs z)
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

        private void OnReservedOne(object g, EventArgs z)
        {
        }

        private void OnReservedTwo(object g, EventArgs z)
        {
        }

        private void OnReservedThree(object g, EventArgs z)
        {
        }

        private void OnReservedFour(object g, EventArgs z)
        {
        }

        private void OnReservedFive(object g, EventArgs z)
        {
        }

        private void OpenTutorialLink(object g, EventArgs z)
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

        private void OpenForumLink(object g, EventArgs z)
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

        private void OpenDocsLink(object g, EventArgs z)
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

        private void OpenLinkByLanguage(object g, EventArgs z)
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

        private void SelectRectTransition(object g, EventArgs z)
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

        private void SelectTwirlMicroTransition(object g, EventArgs z)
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

        private void SelectTwirlOverTransition(object g, EventArgs z)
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

        private void OnReservedSix(object g, EventArgs z)
        {
        }

        private void SelectBlindsTransition(object g, EventArgs z)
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

        private void SelectPanoramaAlternate(object g, EventArgs z)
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

        private void SelectSplitTransition(object g, EventArgs z)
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

        private void SelectCloudTransition(object g, EventArgs z)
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

        private void OnReservedSeven(object g, EventArgs z)
        {
        }

        private void SelectDissolveTransition(object g, EventArgs z)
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

        private void SelectWaterTransition(object g, EventArgs z)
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

        private void OnReservedEight(object g, EventArgs z)
        {
        }

        private void OnReservedNine(object g, EventArgs z)
        {
        }

        private void SelectRectTransitionAlt(object g, EventArgs z)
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

        private void ApplyCircleTransitionAlt(object g, EventArgs z)
        {
            this.ApplyTransition(StringCodec.DecodeString(""), this.constCIRCLE);
        }

        private void OnReservedTen(object g, EventArgs z)
        {
        }

        private void OnReservedEleven(object g, EventArgs z)
        {
        }

        private void OnReservedTwelve(object g, EventArgs z)
        {
        }

        private void SelectWaveTransition(object g, EventArgs z)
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

        private void SelectSplitQuadTransition(object g, EventArgs z)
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

        private void SelectSplitHorizontalTransition(object g, EventArgs z)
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

        private void SelectSlideDiagLRTransition(object g, EventArgs z)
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

        private void SelectSlideDiagRLTransition(object g, EventArgs z)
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

        private void SelectSlideDiagTBTransition(object g, EventArgs z)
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

        private void SelectSlideDiagBTTransition(object g, EventArgs z)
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

        private void SelectPanoramaVerticalTransition(object g, EventArgs z)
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

        private void SelectPanoramaHorizontalTransition(object g, EventArgs z)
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

        private void SelectEllipseTransition(object g, EventArgs z)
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

        private void OnReservedThirteen(object g, EventArgs z)
        {
        }

        private void SelectRcrTransition(object g, EventArgs z)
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

        private void SelectTwirlInTransition(object g, EventArgs z)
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

        private void OnReservedFourteen(object g, EventArgs z)
        {
        }

        private void OnReservedFifteen(object g, EventArgs z)
        {
        }

        private void SelectSwirlTransition(object g, EventArgs z)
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

        private void SelectSwirlGridTransition(object g, EventArgs z)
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

        private void OnReservedSixteen(object g, EventArgs z)
        {
        }

        private void SelectPixelTransition(object g, EventArgs z)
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

        private void OnReservedSeventeen(object g, EventArgs z)
        {
        }

        private void OnReservedEighteen(object g, EventArgs z)
        {
        }

        private void ShowGrid(object g, EventArgs z)
        {
            try
            {
                this.grid.Visible = true;
            }
            catch (Exception ex)
            {
                ErrorLogger.Write(StringCodec.DecodeString("") + ex.ToString());
            }
        }
    }
}
