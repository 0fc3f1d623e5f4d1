/*
 * Loads a project into the grid, saves it back out, moves selected rows to the clipboard and shows
 * a preview of the selected row as the btnExtra image. A project is either a plain line list or a
 * zip archive. An archive is extracted into a fresh folder under sessiongGUIDdir, and that folder
 * is kept in myNewGUIDdir. The grid is read by column position: 0 holds a label, 1 a source path
 * or effect key, 2 and 3 the second and third fields of each line, and 4 a file name inside the
 * extraction folder. LoadFileIntoGrid sets myNewGUIDdir and filename, and ShowPreviewImage,
 * CutSelectedToClipboard and the save handler all depend on them. CleanupAndClose removes the
 * whole session folder.
 */
using System;
using System.Collections.Generic;
using App.Configuration;
using ComponentFactory.Krypton.Toolkit;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Ionic.Zip;
using System.Drawing;

namespace App
{
  public partial class MainForm : KryptonForm
  {
    /// <summary>
    /// Runs count passes, and each pass handles whichever row is currently first in the selection,
    /// then removes it. Entries are written into strArray from the last slot down. In cut mode, a
    /// row whose column 4 is set has its file moved out of myNewGUIDdir into a per-call folder, and
    /// the joined entries are then placed on the clipboard.
    /// </summary>
    private void CutSelectedToClipboard(bool cut)
    {
      try
      {
                this.Cursor = Cursors.WaitCursor;
                string clipboardText = StringCodec.DecodeString(@"CŭɯͧѲ");
                string copyName = StringCodec.DecodeString(@"");
                int num = 0;
                if (cut)
                    Clipboard.Clear();
                // The count is taken once up front because SelectedRows shrinks as rows are
                // removed inside the loop.
                int count = this.grid.SelectedRows.Count;
                string[] strArray = new string[count];
                string cutFolder;
                Guid guid = Guid.NewGuid();
                // A new GUID-based folder name for each call keeps files from different cuts
                // apart; the folder itself is only created when a file is actually moved.
                cutFolder = guid.ToString() + StringCodec.DecodeString(@"*Šɷ͵");
                cutFolder = Path.Combine(this.sessiongGUIDdir, cutFolder);
                for (int index = count - 1; index >= 0; --index)
                {
                    // SelectedRows[0] is always the row to process, because the previous pass
                    // removed the row that was first before.
                    copyName = this.grid[4, this.grid.SelectedRows[0].Index].Value + "";
                    if (!cut)
                    {
                        if (copyName.Length > 1)
                        {
                            try
                            {
                                strArray[index] = StringCodec.DecodeString(@":") + this.myNewGUIDdir + StringCodec.DecodeString(@"]") + this.grid[4, this.grid.SelectedRows[0].Index].Value.ToString() + StringCodec.DecodeString(@":") + this.grid[2, this.grid.SelectedRows[0].Index].Value.ToString();
                                File.Delete(this.myNewGUIDdir + StringCodec.DecodeString(@"]") + copyName);
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                        else
                            strArray[index] = StringCodec.DecodeString(@":") + this.grid[1, this.grid.SelectedRows[0].Index].Value.ToString() + StringCodec.DecodeString(@":") + this.grid[2, this.grid.SelectedRows[0].Index].Value.ToString();
                    }
                    else
                    {
                        // A column 4 value longer than one character marks a row whose file lives
                        // in the extraction folder; other rows reuse the path in column 1
                        // unchanged.
                        if (copyName.Length > 1)
                        {
                            if (!Directory.Exists(cutFolder))
                                Directory.CreateDirectory(cutFolder);
                            File.Move(this.myNewGUIDdir + StringCodec.DecodeString(@"]") + copyName, cutFolder + StringCodec.DecodeString(@"]") + copyName);
                            strArray[index] = StringCodec.DecodeString(@":") + cutFolder + StringCodec.DecodeString(@"]") + this.grid[4, this.grid.SelectedRows[0].Index].Value.ToString() + StringCodec.DecodeString(@":") + this.grid[2, this.grid.SelectedRows[0].Index].Value.ToString();
                        }
                        else
                            strArray[index] = StringCodec.DecodeString(@":") + this.grid[1, this.grid.SelectedRows[0].Index].Value.ToString() + StringCodec.DecodeString(@":") + this.grid[2, this.grid.SelectedRows[0].Index].Value.ToString();
                    }
                    // Removing this row promotes the next selected row to SelectedRows[0] for the
                    // following pass.
                    this.grid.Rows.RemoveAt(this.grid.SelectedRows[0].Index);
                }
                // Refreshes the preview from whatever selection remains; with no rows selected,
                // the button image becomes null.
                this.ShowPreviewImage(0);
                // Entries are appended in array order without an added separator, since each entry
                // already begins with its own decoded prefix.
                for (; num < strArray.Length; ++num)
                    clipboardText += strArray[num];
                if (cut)
                    Clipboard.SetText(clipboardText);
                this.Cursor = Cursors.Default;
      }
      catch (Exception ex)
      {
                MessageBox.Show(ex.ToString());
                ErrorLogger.Log(StringCodec.DecodeString(@"") + ex.ToString());
      }
    }

    private void ShowHelpForm()
    {
      HelpForm helpForm = new HelpForm();
      helpForm.ShowDialog();
    }

    private void OnExitClick(object sender, EventArgs e)
    {
      this.CleanupAndClose(true);
    }

    /// <summary>
    /// Empties and then deletes the session folder. Any failure is swallowed so the form can still
    /// close while files are locked. With kill false, the method only cleans up and leaves the form
    /// open.
    /// </summary>
    private void CleanupAndClose(bool kill)
    {
      try
      {
                this.Cursor = Cursors.WaitCursor;
                this.TextOP.DeleteDirectoryContents(this.sessiongGUIDdir, true);
                Directory.Delete(sessiongGUIDdir, recursive: true);
      }
      catch (Exception ex)
      {
      }
      if (!kill)
        return;
      this.Close();
    }

    /// <summary>
    /// Can run many times, counting its calls in startcnt. The first call does one-time setup, any
    /// call past 10 disables timStart and finishes startup, and every call re-enables the up and
    /// down buttons.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
      try
      {
        // startopen is a one-shot request: it is cleared and saved before the load, so the same
        // file is not opened again on the next start.
        if (AppSettings.Default.startopen.Length > 0)
        {
          string startopen = AppSettings.Default.startopen;
          AppSettings.Default.startopen = StringCodec.DecodeString(@"");
          AppSettings.Default.Save();
          if (File.Exists(startopen))
            this.LoadFileIntoGrid(startopen);
        }
        ++this.startcnt;
        if (this.startcnt == 1)
        {
          try
          {
            File.Delete(Application.StartupPath + StringCodec.DecodeString(@"/Þà æ Þ à æ"));
          }
          catch (Exception ex)
          {
          }
          try
          {
            File.Delete(Application.StartupPath + StringCodec.DecodeString(@"UŻɳͩѵԪٷݺࡵ"));
          }
          catch (Exception ex)
          {
                        MessageBox.Show(ex.ToString());
                    }
          // Adds a placeholder row on the first call; the later branch removes row 0 again, inside
          // a try so that an empty grid is tolerated.
          this.grid.Rows.Add();
          this.btnExtra_Click();
          defFNoText = AppSettings.Default.framecnt;
        }
        else if (this.startcnt > 10)
        {
          try
          {
            File.Delete(Application.StartupPath + StringCodec.DecodeString(@"UŻɳͩѵԪٷݺࡵ"));
          }
          catch (Exception ex)
          {
                        MessageBox.Show(ex.ToString());
                    }
          this.timStart.Enabled = false;
          if (File.Exists(Application.StartupPath + StringCodec.DecodeString(@"/Þà æ Þ à æ")))
          {
            try
            {
              File.Delete(Application.StartupPath + StringCodec.DecodeString(@"/Þà æ Þ à æ"));
            }
            catch (Exception ex)
            {
            }
          }
          // Turns transparency off and makes the form fully opaque once startup has finished.
          this.AllowTransparency = false;
          this.Opacity = 1.0;
          try
          {
            this.grid.Rows.RemoveAt(0);
          }
          catch
          {
          }
          // Both operands are bool, so the non-short-circuit & gives the same result as &&.
          if (this.trialMode & !this.isPro)
          {
            ProUpgradeForm proUpgradeForm = new ProUpgradeForm();
            proUpgradeForm.trialMode = this.trialMode;
            ((Form) proUpgradeForm).ShowDialog();
          }
        }
        this.btnGoUp.Enabled = true;
        this.btnGoDown.Enabled = true;
      }
      catch (Exception ex)
      {
                ErrorLogger.Log(StringCodec.DecodeString(@"") + ex.ToString());
      }
    }

    /// <summary>
    /// Builds the preview from the first selected row. Effect rows, whose column 1 begins with the
    /// marker, get a built-in image looked up through LookupTables.KeyIndex. Other rows load an
    /// image file from disk. Any exception inside clears the image.
    /// </summary>
    private void ShowPreviewImage(int index)
    {
      bool onlyRow = false;
      try
      {
        if (0 < this.grid.SelectedRows.Count)
        {
          try
          {
            object obj = this.grid[3, this.grid.SelectedRows[0].Index].Value;
            // onlyRow is true only when the grid has at most one row; it controls whether the
            // image size becomes the saved default.
            if (this.grid.SelectedRows[0].Index <= 1 && this.grid.RowCount <= 1)
              onlyRow = true;
            if (this.grid[1, this.grid.SelectedRows[0].Index].Value.ToString().Length > 1)
            {
              if (this.grid[1, this.grid.SelectedRows[0].Index].Value.ToString().Substring(0, 1) == StringCodec.DecodeString("\u007F"))
              {
                string key = this.grid[1, this.grid.SelectedRows[0].Index].Value.ToString();
                if (key != null)
                {
                  // The key-to-index table is built once on first use and then reused from
                  // LookupTables; a key it does not hold falls back to _fade_pro.
                  Dictionary<string, int> dictionary = LookupTables.KeyIndex;
                  if (dictionary == null)
                  {
                    Dictionary<string, int> effectIndex = new Dictionary<string, int>(10)
                    {
                      [StringCodec.DecodeString("{łɂ͆ф")] = 0, 
                      [StringCodec.DecodeString("/picture/pushBT.png/")] = 1, 
                      [StringCodec.DecodeString("/picture/pushTB.png/")] = 2, 
                      [StringCodec.DecodeString("/picture/pushLR.png/")] = 3, 
                      [StringCodec.DecodeString("/picture/pushRL.png/")] = 4, 
                      [StringCodec.DecodeString("/picture/slideBL.png/")] = 5, 
                      [StringCodec.DecodeString("/picture/slideBR.png/")] = 6, 
                      [StringCodec.DecodeString("/picture/slideTL.png/")] = 7, 
                      [StringCodec.DecodeString("/picture/slideTR.png/")] = 8, 
                      [StringCodec.DecodeString("/picture/shapes/circle1.png/")] = 9
                    };
                    LookupTables.KeyIndex = effectIndex;
                  }
                  int num;
                  if (LookupTables.KeyIndex.TryGetValue(key, out num))
                  {
                    switch (num)
                    {
                      case 0:
                        this.btnExtra.Image = ImageResources._fade;
                        break;
                      case 1:
                        this.btnExtra.Image = ImageResources._pushBT;
                        break;
                      case 2:
                        this.btnExtra.Image = ImageResources._pushTB;
                        break;
                      case 3:
                        this.btnExtra.Image = ImageResources._pushLR;
                        break;
                      case 4:
                        this.btnExtra.Image = ImageResources._pushRL;
                        break;
                      case 5:
                        this.btnExtra.Image = ImageResources._slideBL;
                        break;
                      case 6:
                        this.btnExtra.Image = ImageResources._slideBR;
                        break;
                      case 7:
                        this.btnExtra.Image = ImageResources._slideTL;
                        break;
                      case 8:
                        this.btnExtra.Image = ImageResources._slideTR;
                        break;
                      case 9:
                        this.btnExtra.Image = ImageResources.shapes_circle1;
                        break;
                      default:
                        this.btnExtra.Image = ImageResources._fade_pro;
                        break;
                    }
                  }
                  else
                    this.btnExtra.Image = ImageResources._fade_pro;
                }
                else
                  this.btnExtra.Image = ImageResources._fade_pro;
              }
              else
              {
                string path;
                // Files extracted from an archive are found through myNewGUIDdir plus column 4,
                // and plain-list rows use the path in column 1 directly.
                if ((this.grid[4, this.grid.SelectedRows[0].Index].Value + "").Length > 1)
                  path = this.myNewGUIDdir + StringCodec.DecodeString(@"]") + this.grid[4, this.grid.SelectedRows[0].Index].Value.ToString();
                else
                  path = this.grid[1, this.grid.SelectedRows[0].Index].Value.ToString();
                // Reading the bytes into a MemoryStream first lets the file handle close once
                // reading ends, rather than the image holding the file open.
                this.btnExtra.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
                // & binds tighter than &&, so both dimensions must be at most 512. For example, a
                // 400x300 image in a single-row grid sets defWidth 400 and defHeight 300, while a
                // 600x300 image leaves the defaults as they were.
                if (onlyRow && this.btnExtra.Image.Width <= 512 & this.btnExtra.Image.Height <= 512)
                {
                  AppSettings.Default.defWidth = this.btnExtra.Image.Width;
                  AppSettings.Default.defHeight = this.btnExtra.Image.Height;
                }
              }
            }
          }
          catch (Exception)
          {
            // A missing file, unreadable image or null cell all end here and leave no preview.
            this.btnExtra.Image = null;
          }
        }
        else
          this.btnExtra.Image = null;
      }
      catch (Exception ex)
      {
                ErrorLogger.Log(StringCodec.DecodeString(@"") + ex.ToString());
      }
    }

    private void OnPanelPaint2(object sender, PaintEventArgs e)
    {
    }

    private void OnPanelKeyDown(object sender, KeyEventArgs evt)
    {
    }

    /// <summary>
    /// Clears the lc setting and the contract flag and saves them; failures are only logged.
    /// </summary>
    private void ResetSettings(object sender, EventArgs e)
    {
      try
      {
                AppSettings.Default.lc = StringCodec.DecodeString(@"");
                AppSettings.Default.contract = false;
                AppSettings.Default.Save();
      }
      catch (Exception ex)
      {
                ErrorLogger.Log(StringCodec.DecodeString(@"") + ex.ToString());
      }
    }

    /// <summary>
    /// Deletes any existing file at the chosen path, ignoring errors, then enables Save and picks
    /// the writer by extension. One extension goes to FrameExporter, and every other extension is
    /// packed by ArchiveBuilder behind a modal progress form.
    /// </summary>
    private void OnSaveFileOk(object sender, CancelEventArgs e)
    {
            try
            {
                filename = dialogSave.FileName;
                try
                {
                    File.Delete(filename);
                }
                catch (Exception ex)
                {
                }
                this.Text = StringCodec.DecodeString(@"VIDEOMAKER - NO TITLE - ") + filename;
                this.menuSave.Enabled = true;
                if (Path.GetExtension(filename).ToLower() == StringCodec.DecodeString(@"*Šɱͷ"))
                {
                    FrameExporter frameExporter = new FrameExporter();
                    frameExporter.Export(filename, this.grid, true, false);
                }
                else
                {
                    UpdateProgressForm archiveForm = new UpdateProgressForm();
                    ArchiveBuilder archiveBuilder = new ArchiveBuilder();
                    // Build returns a temporary archive path, which the progress form gets
                    // together with the destination. Its timer is started before the modal dialog
                    // blocks this handler.
                    archiveForm.tempZIP = archiveBuilder.Build(filename, this.grid, this.sessiongGUIDdir, this.mainPath, this.myNewGUIDdir);
                    archiveForm.destFile = filename;
                    archiveForm.StartTimer();
                    archiveForm.ShowDialog();
                    AboutForm aboutForm = new AboutForm();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Log(StringCodec.DecodeString(@"") + ex.ToString());
                MessageBox.Show(StringCodec.DecodeString(@"") + ex.ToString());
            }
    }

    private void OnOpenFileOk(object sender, CancelEventArgs e)
    {
            this.LoadFileIntoGrid(this.dialogOpen.FileName);
    }

    /// <summary>
    /// The two extensions in the first test are read as plain line lists, and any other extension
    /// is opened as a zip archive. An archive is extracted into a new folder, and its list file is
    /// read in place of the original. Each line becomes one grid row, except audio lines and lines
    /// whose first field is shorter than two characters.
    /// </summary>
    private void LoadFileIntoGrid(string my_file)
    {
      bool fromArchive = false;
      StreamReader reader = null;
            this.Cursor = Cursors.WaitCursor;
      try
      {
        this.grid.Rows.Clear();
        this.filename = my_file;
        if (Path.GetExtension(this.filename).ToUpper() != StringCodec.DecodeString("@őɗ") & Path.GetExtension(this.filename).ToUpper() != StringCodec.DecodeString("WŚɕ"))
        {
          System.Guid guid = Guid.NewGuid();
          this.myNewGUIDdir = guid.ToString() + StringCodec.DecodeString("+Űɦͯѱ");
          this.myNewGUIDdir = Path.Combine(this.sessiongGUIDdir, this.myNewGUIDdir);
          if (!Directory.Exists(this.myNewGUIDdir))
            Directory.CreateDirectory(this.myNewGUIDdir);
          string path = this.myNewGUIDdir;
          ZipFile zipFile = ZipFile.Read(this.filename);
          try
          {
            foreach (ZipEntry zipEntry in zipFile)
            {
              // Entries whose resolved path would fall outside the extraction folder are not
              // extracted.
              if (!IsInsideFolder(path, zipEntry.FileName))
                continue;
              zipEntry.Extract(path, ExtractExistingFileAction.OverwriteSilently);
            }
          }
          finally
          {
            if (zipFile != null)
              zipFile.Dispose();
          }
          // Redirects filename to the list file inside the extracted folder; after loading, it is
          // set back to a form derived from the original path.
          this.filename = this.myNewGUIDdir + StringCodec.DecodeString("/VIDEO.MAKER.txt");
          fromArchive = true;
        }
        // Remembers GetTextBeforeLastBracket of the path as chosen, not of the redirected list
        // file.
        AppSettings.Default.defCSVPath = this.TextOP.GetTextBeforeLastBracket(my_file);
        AppSettings.Default.Save();
        reader = File.OpenText(this.filename);
        string input = reader.ReadLine();
        // Fields may be separated by either ';' or ',', so a comma can never appear inside a
        // field.
        char[] separator = new char[2] { ';', ',' };
        while (input != null)
        {
          string[] strArray = input.Split(separator);
          if (strArray.Length == 0)
            MessageBox.Show(StringCodec.DecodeString("Project got corrupted"));
          // Skipping first fields shorter than two characters also protects the Substring(0, 2)
          // calls that follow.
          if (strArray[0].Length < 2)
          {
            input = reader.ReadLine();
            continue;
          }
          // Each of the two audio prefixes stores the rest of the field as the audio setting; the
          // prefix decides whether DoAudio is saved as true or false.
          if (strArray[0].Substring(0, 2) == StringCodec.DecodeString(")Ī"))
          {
            AppSettings.Default.audio = strArray[0].Replace(StringCodec.DecodeString(@")Ī"), StringCodec.DecodeString(@""));
            AppSettings.Default.DoAudio = true;
            AppSettings.Default.Save();
          }
          else if (strArray[0].Substring(0, 2) == StringCodec.DecodeString(")Ĭ"))
          {
            AppSettings.Default.audio = strArray[0].Replace(StringCodec.DecodeString(@")Ĭ"), StringCodec.DecodeString(@""));
            AppSettings.Default.DoAudio = false;
            AppSettings.Default.Save();
          }
          else
          {
            this.grid.Rows.Add(1);
            // For an effect row, column 0 gets GetTransitionEffect of the key, and for an archive
            // load column 1 keeps the raw key, with no folder prefix.
            if (strArray[0].Substring(0, 1) == StringCodec.DecodeString("\u007F"))
            {
              this.grid[0, this.grid.Rows.Count - 1].Value = this.GetTransitionEffect(strArray[0]);
              if (fromArchive)
                this.grid[1, this.grid.Rows.Count - 1].Value = strArray[0];
            }
            else
            {
              this.grid[0, this.grid.Rows.Count - 1].Value = this.TextOP.GetSafeFileBaseName(strArray[0]);
              // For archive rows, column 1 gets the full extracted path and column 4 gets
              // GetTextAfterLastBracket of the field; ShowPreviewImage and cutting rely on column
              // 4.
              if (fromArchive)
              {
                this.grid[1, this.grid.Rows.Count - 1].Value = this.myNewGUIDdir + StringCodec.DecodeString("]") + strArray[0];
                this.grid[4, this.grid.Rows.Count - 1].Value = this.TextOP.GetTextAfterLastBracket(strArray[0]);
              }
            }
            if (!fromArchive)
              this.grid[1, this.grid.Rows.Count - 1].Value = strArray[0];
            // A missing second field gets a default value in column 2, and column 3 is filled only
            // when the line has a second field.
            if (strArray.Length < 2)
              this.grid[2, this.grid.Rows.Count - 1].Value = StringCodec.DecodeString("0ı");
            else
            {
              this.grid[2, this.grid.Rows.Count - 1].Value = strArray[1];
              if (strArray.Length < 3)
                this.grid[3, this.grid.Rows.Count - 1].Value = StringCodec.DecodeString(@"");
              else
                this.grid[3, this.grid.Rows.Count - 1].Value = strArray[2];
            }
            // Decodes the image to check it. Only ArgumentException, which Image.FromStream throws
            // for invalid image data, marks the row; other failures, such as a missing file, reach
            // the outer catch and abort the rest of the load.
            try
            {
              if (this.grid[1, this.grid.Rows.Count - 1].Value.ToString().Substring(0, 1) != StringCodec.DecodeString("\u007F"))
                this.btnExtra.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(this.grid[1, this.grid.Rows.Count - 1].Value.ToString())));
            }
            catch (ArgumentException ex)
            {
              // The language setting chooses between a built-in label prefix and the text stored
              // in txt99.
              if (AppSettings.Default.Lang == StringCodec.DecodeString(@"gů"))
                this.grid[0, this.grid.Rows.Count - 1].Value = StringCodec.DecodeString(@"(INVALID IMAGE) ") + this.grid[0, this.grid.Rows.Count - 1].Value;
              else
                this.grid[0, this.grid.Rows.Count - 1].Value = AppSettings.Default.txt99 + this.grid[0, this.grid.Rows.Count - 1].Value;
            }
          }
          input = reader.ReadLine();
        }
        // This is the normal-path close; the outer catch closes the reader itself when an
        // exception cuts the loop short.
        reader.Close();

        this.menuSave.Enabled = true;
        if (fromArchive)
          this.filename = this.TextOP.GetTextAfterLastBracket(my_file);
        this.Text = StringCodec.DecodeString("VIDEOMAKER - NO TITLE - ") + this.filename;
        this.ShowPreviewImage(0);
      }
      catch (Exception ex)
      {
        if (reader != null)
          reader.Close();
        if (AppSettings.Default.Lang == StringCodec.DecodeString("gů"))
          MessageBox.Show(StringCodec.DecodeString("(INVALID PROJECT) ") + ex.ToString(), StringCodec.DecodeString("ERROR"));
        else
          MessageBox.Show(AppSettings.Default.txt103 + ex.ToString(), AppSettings.Default.txt104);
      }
      // Reached after both success and failure, so the wait cursor set at the start is always
      // cleared.
      this.Cursor = Cursors.Arrow;
    }

    /// <summary>
    /// Resolves both paths to full form and checks that the target starts with the root plus a
    /// trailing separator, ignoring case. The separator stops a sibling like C:\s\xy from matching
    /// root C:\s\x. An entry such as ../y.txt under C:\s\x resolves to C:\s\y.txt and returns
    /// false.
    /// </summary>
    private static bool IsInsideFolder(string baseDir, string entryName)
    {
      string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
      string target = Path.GetFullPath(Path.Combine(baseDir, entryName));
      return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
    }
  }
}
