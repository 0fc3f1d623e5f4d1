/*
 * Lets other processes and menu clicks drive the main form. A timer polls marker files in the
 * application folder: it imports a pending screenshot or a listed file path through addOneFile,
 * deletes housekeeping markers, and closes the form when asked. Ribbon buttons and context menu
 * items each hand one command/const pair to addEffect; all but the circle and fade entries first
 * check pro and, when it is false, show frmRegister instead. Link buttons start Firefox with a web
 * address and fall back to Internet Explorer when that start throws. The gallery drop menu gets
 * extra demo entries, and Dispose releases the designer components.
 */
#region Using Directives

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Resources;

using ComponentFactory.Krypton.Toolkit;

#endregion

namespace Picture2avi
{
	public partial class frmTClip : KryptonForm
	{
        #region Transitions

        /// <summary>
        /// Polls the startup folder for marker files left by other processes. Each marker is
        /// checked on every tick, so a marker that could not be handled is tried again on the next
        /// tick; only a capture that cannot be written to the screenshot folder is dropped.
        /// </summary>
        private void timChecker_Tick(object sender, EventArgs e)
        {
            //check if there is some new file to add
            // Set once: under Mono setting it again makes a minimized window read Normal.
            if (this.FormBorderStyle != System.Windows.Forms.FormBorderStyle.Sizable) this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable; //allow sizing inside destop window

            // The markers are tested in a fixed order within one tick, so a single tick can import
            // a screenshot, import a listed path and then close the form.
            if (File.Exists(Application.StartupPath + "\\capture.tmp"))
            {
                // The name joins unpadded date and time parts, so minute 5 and second 7 appear as
                // "5m 7s" rather than "05m 07s". The millisecond part separates captures taken
                // within the same second.
                string shotFile = Properties.Settings.Default.PfadSShotFull + "\\" + DateTime.Now.Day + "_" + DateTime.Now.Month + "_" +  DateTime.Now.Year + " " + DateTime.Now.Hour + "h " + DateTime.Now.Minute + "m " + DateTime.Now.Second + "s " + DateTime.Now.Millisecond + "ms Screenshot.png";
                // Moving rather than copying removes capture.tmp, so the next tick does not import
                // the same capture a second time. The folder is made first: nothing else creates it.
                // A folder that cannot be made or written drops the capture with the file write
                // message, so the next tick does not fail on it again.
                try
                {
                    Directory.CreateDirectory(Properties.Settings.Default.PfadSShotFull);
                    // File.Move throws when shotFile already exists, which sends control to the
                    // catch and drops the capture.
                    File.Move(Application.StartupPath + "\\capture.tmp", shotFile);
                    // addOneFile is given the moved path inside the screenshot folder. If it
                    // throws, the catch still runs. capture.tmp is gone by then, and File.Delete
                    // on a missing file does not throw, so only the message appears.
                    addOneFile(shotFile);
                }
                catch (Exception)
                {
                    // Removing the marker here keeps the next tick from failing on the same
                    // capture and showing the message again.
                    File.Delete(Application.StartupPath + "\\capture.tmp");
                    MessageBox.Show("File write error, please check file write path!", "Error:");
                }
            }
            // capture.dat carries a path to import rather than image data; the file itself is
            // never added.
            if (File.Exists(Application.StartupPath + "\\capture.dat"))
            {


                // The whole file text is taken as the path, so any trailing line break written by
                // the producer becomes part of it.
                string file2add = File.ReadAllText(Application.StartupPath + "\\capture.dat");//read file path
                // Deleting before the import means the path is taken only once, even if addOneFile
                // throws.
                File.Delete(Application.StartupPath + "\\capture.dat");
                addOneFile(file2add);
            }

            //close the App if picture2avi freezes/crash
            if (File.Exists(Application.StartupPath + "\\starter.tmp"))
            {
                // A failed delete, for example on a locked file, is ignored; the file still
                // exists, so the next tick tries again.
                try
                {
                    File.Delete(Application.StartupPath + "\\starter.tmp");
                }
                catch (Exception)
                { }
            }

            // stop.txt itself is not deleted here.
            if (File.Exists(Application.StartupPath + "\\stop.txt"))
            {
                try
                {
                    // noclose is cleared and saved before Close, so the stored setting already
                    // reads false while the form closes.
                    Properties.Settings.Default.noclose = false;
                    Properties.Settings.Default.Save();
                    // Hiding the tray icon before closing avoids a stale icon left in the
                    // notification area.
                    notifyIcon.Visible = false;
                    this.Close();


                }
                catch (Exception)
                { }
            }

            //for setup clean up
            if (File.Exists(Application.StartupPath + "\\inst_lang.txt"))
            {
                try
                {
                    // Any error is swallowed; the marker stays and the delete is retried on the
                    // next tick.
                    File.Delete(Application.StartupPath + "\\inst_lang.txt");
                }
                catch (Exception)
                { }
            }
        }
        /// <summary>
        /// No body: the menu opens unchanged because e.Cancel is never set.
        /// </summary>
        private void cmsIcon_Opening(object sender, CancelEventArgs e)
        {
        }
        /// <summary>
        /// No body; the close path in this file runs from cmsIcon_MouseClick and from the stop.txt
        /// marker.
        /// </summary>
        private void itemExit_Click(object sender, CancelEventArgs e)
        {
        }
        /// <summary>
        /// Any mouse click on the icon menu closes the form. noclose is cleared and saved and the
        /// icon hidden first, as in the stop.txt branch (a shown icon keeps Mono from ending).
        /// </summary>
        private void cmsIcon_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Properties.Settings.Default.noclose = false;
            Properties.Settings.Default.Save();
            notifyIcon.Visible = false;
            this.Close();
            
        }
        /// <summary>
        /// Process.Start throws when Firefox.exe cannot be started, and the catch then tries
        /// Internet Explorer. The second call has no catch, so its exception leaves the handler.
        /// </summary>
        private void btnPOnline_Click(object sender, EventArgs e)
        {
            try
            { Process.Start("Firefox.exe", "http://www.slideshowmaker.example"); }
            catch (Exception)
            { Process.Start("IExplore.exe", "http://www.slideshowmaker.example"); }
        }
        /// <summary>
        /// Same Firefox-then-Internet-Explorer fallback as btnPOnline_Click, pointed at the plugin
        /// page.
        /// </summary>
        private void btnGetPlugin_Click(object sender, EventArgs e)
        {
            try
            { Process.Start("Firefox.exe", "http://www.slideshowmaker.example/plugins.html"); }
            catch (Exception)
            { Process.Start("IExplore.exe", "http://www.slideshowmaker.example/plugins.html"); }
        }
        /// <summary>
        /// No body; property changes on the plugin tab have no effect.
        /// </summary>
        private void tabPlugins_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

        }
        private void gallTransit_GalleryDropMenu(object sender, ComponentFactory.Krypton.Ribbon.GalleryDropMenuEventArgs e)
        {
            // When user right clicks on Ribbon Gallery a GalleryDropMenu event appears.
            // 
            // We can change the content of this context menu by adding additional item to the
            // drop down menu.  You can use these for things like additional styles (e.g. heading,
            // strikethrough, etc), or editing the gallery content in someway (normal/delete/edit).
            // By default you have only the Gallery control setting for selecting number of
            // visable entry lines and expanded or compressed entry layouts.  Here is an example of
            // what could be done when handling the event.

            // Define the heading content
            KryptonContextMenuHeading kcmHeading = new KryptonContextMenuHeading();
            // The heading is built here but only shown once it is inserted at the top of
            // e.KryptonContextMenu below.
            kcmHeading.Text = "Customize Drop Menu";

            // Define a group of items for the first group
            KryptonContextMenuItems kcmItems1 = new KryptonContextMenuItems();

            // Add some normal custom items to the first group
            KryptonContextMenuItem kcmCustomItem1 = new KryptonContextMenuItem();
            // None of the custom items gets a Click handler, so choosing one changes nothing
            // beyond closing the menu.
            kcmCustomItem1.Text = "Custom Entry 1";
            KryptonContextMenuItem kcmCustomItem2 = new KryptonContextMenuItem();
            kcmCustomItem2.Text = "Custom Entry 2";
            // Checked draws a tick beside entry 2. Entry 4 below uses CheckState.Indeterminate and
            // draws the third, mixed state.
            kcmCustomItem2.Checked = true;
            kcmItems1.Items.Add(kcmCustomItem1);
            kcmItems1.Items.Add(kcmCustomItem2);

            // Define a group of items for the second group
            KryptonContextMenuItems kcmItems2 = new KryptonContextMenuItems();

            // Add some normal custom items to the second group
            KryptonContextMenuItem kcmCustomItem3 = new KryptonContextMenuItem();
            kcmCustomItem3.Text = "Custom Entry 3";
            KryptonContextMenuItem kcmCustomItem4 = new KryptonContextMenuItem();
            kcmCustomItem4.Text = "Custom Entry 4";
            kcmCustomItem4.CheckState = CheckState.Indeterminate;
            // The later Insert(0) calls run in reverse order. Separator, then group 1, then
            // heading each go to index 0, which leaves the menu as heading, group 1, separator,
            // the original items, separator, group 2.
            kcmItems2.Items.Add(kcmCustomItem3);
            kcmItems2.Items.Add(kcmCustomItem4);

            // Add an initial separator at top of menu entry
            e.KryptonContextMenu.Items.Insert(0, new KryptonContextMenuSeparator());

            // Add the first group to the start of context menu
            e.KryptonContextMenu.Items.Insert(0, kcmItems1);

            // Add heading to the start of context menu
            e.KryptonContextMenu.Items.Insert(0, kcmHeading);

            // Add final separator at bottom of the context menu
            e.KryptonContextMenu.Items.Add(new KryptonContextMenuSeparator());

            // Add the second group to the bottom of context menu
            e.KryptonContextMenu.Items.Add(kcmItems2);
        }
        /// <summary>
        /// Not gated by pro, so the circle transition is added in every edition;
        /// contextCircle_Click behaves the same way.
        /// </summary>
        private void ribbtnShapes_Click(object sender, EventArgs e)
        {
            addEffect(commandCIRCLE, constCIRCLE);
        }
        /// <summary>
        /// Every gated handler follows this pattern. When pro is true it passes a command/const
        /// pair to addEffect; otherwise it shows frmRegister and adds nothing.
        /// </summary>
        private void ribbtnPanorama_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandPANORAMA, constPANORAMA); }
            else
            {
                // ShowDialog blocks until the registration form closes. pro is not checked again
                // afterwards, so the user must click once more to add the effect.
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void ribbtnWater_Click(object sender, EventArgs e)
        {
            
             if (pro)
            { addEffect(commandWATER, constWATER); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void ribbtnWave_Click(object sender, EventArgs e)
        {
             if (pro)
            { addEffect(commandWAVE, constWAVE); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void ribbtnBlinds_Click(object sender, EventArgs e)
        {
             if (pro)
            { addEffect(commandBLINDS, constBLINDS); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void ribbtnDisolve_Click(object sender, EventArgs e)
        {
             if (pro)
            { addEffect(commandDISOLVE, constDISOLVE); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void ribbtnCloud_Click(object sender, EventArgs e)
        {
             if (pro)
            { addEffect(commandCLOUD, constCLOUD); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// The pair decides the effect, not the button name: this button adds the ZOOMFADE pair,
        /// the same as contextZoomfade_Click.
        /// </summary>
        private void ribbtnPixel_Click(object sender, EventArgs e)
        {
             if (pro)
            { addEffect(commandZOOMFADE, constZOOMFADE); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Adds the WOBBLE pair, the same as contextWobble_Click.
        /// </summary>
        private void ribbtnBlur_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandWOBBLE, constWOBBLE); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void ribbtnWiggle_Click(object sender, EventArgs e)
        {
             if (pro)
            { addEffect(commandWIGGLE, constWIGGLE); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Adds the SIDEFADE pair, the same as contextSidefade_Click.
        /// </summary>
        private void ribbtnRipple_Click(object sender, EventArgs e)
        {
             if (pro)
            { addEffect(commandSIDEFADE, constSIDEFADE); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Adds the TwirlOver pair, so this button and contextTwirlOver_Click give the same result.
        /// </summary>
        private void ribbtnSaturate_Click(object sender, EventArgs e)
        {
             if (pro)
            { addEffect(commandTwirlOver, constTwirlOver); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
       
        /// <summary>
        /// Shares the SHRINK pair with contextShrink_Click.
        /// </summary>
        private void ribbtnShrink_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandSHRINK, constSHRINK); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Shares the SPIRAL pair with contextSpiral_Click.
        /// </summary>
        private void ribbtnSpiral_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandSPIRAL, constSPIRAL); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Same browser fallback as the other link buttons; only the address differs.
        /// </summary>
        private void btnTwitter_Click(object sender, EventArgs e)
        {
            try
            { Process.Start("Firefox.exe", "http://twitter.com/exampleaccount"); }
            catch (Exception)
            { Process.Start("IExplore.exe", "http://twitter.com/exampleaccount"); }
        }
        private void btnFB_Click(object sender, EventArgs e)
        {
            try
            { Process.Start("Firefox.exe", "http://www.facebook.com/pages/examplepage/000000000000000?ref=ts"); }
            catch (Exception)
            { Process.Start("IExplore.exe", "http://www.facebook.com/pages/examplepage/000000000000000?ref=ts"); }
        }
        /// <summary>
        /// A failure to start both browsers escapes this handler from the Internet Explorer call.
        /// </summary>
        private void btnBugtrack_Click(object sender, EventArgs e)
        {
            try
            { Process.Start("Firefox.exe", "http://bugtracker.example/login_page.php"); }
            catch (Exception)
            { Process.Start("IExplore.exe", "http://bugtracker.example/login_page.php"); }
        }
        private void btnPro_Click(object sender, EventArgs e)
        {
            // The comparison is exact and case-sensitive: only "de" picks the German page. "DE",
            // null or any other value falls through to the default page.
            if (Picture2avi.Properties.Settings.Default.Lang == "de")
            {
                try
                { Process.Start("Firefox.exe", "http://www.slideshowmaker.example/de/pro"); }
                catch (Exception)
                { Process.Start("IExplore.exe", "http://www.slideshowmaker.example/de/pro"); }
            }
            else
            {
                try
                { Process.Start("Firefox.exe", "http://www.slideshowmaker.example/pro"); }
                catch (Exception)
                { Process.Start("IExplore.exe", "http://www.slideshowmaker.example/pro"); }
            }
        }
        /// <summary>
        /// Shares the RECT pair with contextRec_Click.
        /// </summary>
        private void ribbtnRect_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandRECT, constRECT); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// TwirlMicro has no ribbon button in this file; this menu item is its only entry point
        /// here.
        /// </summary>
        private void contextTwirlMicro_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandTwirlMicro, constTwirlMicro); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void contextTwirlOver_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandTwirlOver, constTwirlOver); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void contextSpiral_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandSPIRAL, constSPIRAL); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void contextBlinds_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandBLINDS, constBLINDS); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void contextPanoramaBlocks_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandPANORAMA, constPANORAMA); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Passes the plain SPLIT pair. contextSplit_Click_1 and contextSplitHorizontal_Click pass
        /// SPLIT_Q and SPLIT_H, which are separate pairs.
        /// </summary>
        private void contextSplit_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandSPLIT, constSPLIT); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void contextCloud_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandCLOUD, constCLOUD); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// The BLOOD pair is reached only from this menu item in this file.
        /// </summary>
        private void contextBlood_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandBLOOD, constBLOOD); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void contextDisolve_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandDISOLVE, constDISOLVE); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void contextWater_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandWATER, constWATER); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void contextWobble_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandWOBBLE, constWOBBLE); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void contextShrink_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandSHRINK, constSHRINK); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void contextRec_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandRECT, constRECT); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Not gated by pro, matching ribbtnShapes_Click.
        /// </summary>
        private void contextCircle_Click(object sender, EventArgs e)
        {
            addEffect(commandCIRCLE, constCIRCLE);
        }
        private void contextZoomfade_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandZOOMFADE, constZOOMFADE); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void contextSidefade_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandSIDEFADE, constSIDEFADE); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Also ungated: FADE can be added without pro.
        /// </summary>
        private void contextFade_Click(object sender, EventArgs e)
        {
            addEffect(commandFADE, constFADE);
        }
        private void contextWave_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandWAVE, constWAVE); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Adds SPLIT_Q rather than SPLIT, even though the name repeats contextSplit_Click.
        /// </summary>
        private void contextSplit_Click_1(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandSPLIT_Q, constSPLIT_Q); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void contextSplitHorizontal_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandSPLIT_H, constSPLIT_H); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// The four slide buttons pass the SLIDEDIAGLR, SLIDEDIAGRL, SLIDEDIAGTB and SLIDEDIAGBT
        /// pairs, one each.
        /// </summary>
        private void btnSlideLR_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandSLIDEDIAGLR, constSLIDEDIAGLR); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void btnSlideRL_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandSLIDEDIAGRL, constSLIDEDIAGRL); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void btnSlideTB_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandSLIDEDIAGTB, constSLIDEDIAGTB); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void btnSlideBT_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandSLIDEDIAGBT, constSLIDEDIAGBT); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// PANORAMA_V is a separate pair from the PANORAMA pair used by contextPanoramaBlocks_Click
        /// and ribbtnPanorama_Click.
        /// </summary>
        private void contextPanoramaVertical_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandPANORAMA_V, constPANORAMA_V); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Horizontal counterpart of contextPanoramaVertical_Click; it passes PANORAMA_H.
        /// </summary>
        private void contextPanoramaHorizontal_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandPANORAMA_H, constPANORAMA_H); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void contextEllipse_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandELLIPSE, constELLIPSE); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void contextPixelOut_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandPIXEL_OUT, constPIXEL_OUT); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Passes the RCR pair.
        /// </summary>
        private void contextRaCircle_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandRCR, constRCR); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void contextTwirlIn_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandTWIRL_IN, constTWIRL_IN); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void contextCircularBlur_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandCBLUR, constCBLUR); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void contextFISHEYE_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandFISHEYE, constFISHEYE); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// SWIRL1 and the SWIRLGRID1 pair in the next handler are reached only from these two
        /// context items in this file.
        /// </summary>
        private void contextSwirl_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandSWIRL1, constSWIRL1); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void contextSwirlGrid_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandSWIRLGRID1, constSWIRLGRID1); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void contextBrightFade_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandBRIGHTFADE, constBRIGHTFADE); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Passes the PIXEL1 pair, which differs from the ZOOMFADE pair that ribbtnPixel_Click
        /// adds.
        /// </summary>
        private void contextPixel_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandPIXEL1, constPIXEL1); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        private void contextHighlight_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandHIGHLIGHT, constHIGHLIGHT); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }
        #endregion

        #region Enumeratoren und Variablen

        
        /// <summary>
        /// Shares the WIGGLE pair with ribbtnWiggle_Click. It sits in the variables region, but it
        /// is wired the same way as the other transition handlers.
        /// </summary>
        private void contextWiggle_Click(object sender, EventArgs e)
        {
            if (pro)
            { addEffect(commandWIGGLE, constWIGGLE); }
            else
            {
                frmRegister frm = new frmRegister();
                frm.ShowDialog();
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// When disposing is false, as on a finalizer call, managed components are left alone.
			// When components is null, nothing was registered and there is nothing to release.
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			// The base call runs in both cases so the form's own window resources are released.
			base.Dispose( disposing );
		}
		#endregion

    }


}
