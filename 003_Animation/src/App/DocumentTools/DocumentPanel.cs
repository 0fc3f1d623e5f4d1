/*
 * Gives a user control for working on one target file whose path is typed or picked into
 * fileTextBox. Each button handler opens that path as a DocumentFile, gets its Document, runs one
 * operation and then closes what it opened. The operations are showing stream info, saving every
 * frame, building a new stream from a list of image files, copying with or without a flag,
 * replacing one frame, copying a time range and previewing a frame. frameListTextBox holds one
 * image path per line: the frame-saving handler fills it, and the combine and replace handlers
 * read it. Calls to read frames go between OpenFrames and CloseFrames, and CloseFrames comes
 * before the file is closed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Animation;
namespace App.DocumentTools
{
  /// <summary> 
  /// プロパティをもつカスタムコントロール
  /// </summary>
  public class DocumentPanel :	System.Windows.Forms.UserControl
  {
    /// <summary> 
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.Panel filePanel;
    private System.Windows.Forms.Button browseButton;
    /// <summary>
    /// Path of the target file; every handler reads it, and m_textboxfile takes its folder part to
    /// start the file dialog.
    /// </summary>
    private System.Windows.Forms.TextBox fileTextBox;
    private System.Windows.Forms.Label fileLabel;
    private System.Windows.Forms.GroupBox frameReplaceGroupBox;
    private System.Windows.Forms.Label frameCountLabel;
    /// <summary>
    /// Zero-based index of the frame to replace; tb_gfile4_Click checks it against the frame count
    /// before use.
    /// </summary>
    private System.Windows.Forms.NumericUpDown replaceFrameNumericUpDown;
    private System.Windows.Forms.Button exportInfoButton;
    private System.Windows.Forms.Button replaceFrameButton;
    private System.Windows.Forms.TextBox replaceLogTextBox;
    private System.Windows.Forms.GroupBox previewGroupBox;
    /// <summary>
    /// Zero-based index of the frame shown by m_bmpview; changing it redraws the preview.
    /// </summary>
    private System.Windows.Forms.NumericUpDown previewFrameNumericUpDown;
    private System.Windows.Forms.Label previewFrameLabel;
    private System.Windows.Forms.PictureBox previewPictureBox;
    private System.Windows.Forms.GroupBox streamGroupBox;
    private System.Windows.Forms.Button streamInfoButton;
    private System.Windows.Forms.TextBox streamInfoTextBox;
    private System.Windows.Forms.GroupBox operationGroupBox;
    private System.Windows.Forms.Button distortionCheckButton;
    private System.Windows.Forms.Button streamGarbageButton;
    private System.Windows.Forms.TextBox operationLogTextBox;
    private System.Windows.Forms.TextBox subLogTextBox;
		private System.Windows.Forms.Button uncompressButton;
		private System.Windows.Forms.Button recompressButton;
		private System.Windows.Forms.Button exportStreamButton;
    private System.Windows.Forms.GroupBox combineGroupBox;
    private System.Windows.Forms.Button combineButton;
    /// <summary>
    /// One image path per line; blank or whitespace-only lines are skipped by the combine and
    /// replace loops.
    /// </summary>
    private System.Windows.Forms.TextBox frameListTextBox;
    private System.Windows.Forms.Button optimizedCombineButton;
    private System.Windows.Forms.Button replaceButton;
    		
    public DocumentPanel()
    {
      //この呼び出しはデザイナに必要です。
      InitializeComponent();
    }
		
		#region eventhandler
    //--------------------------------------------------------------------------------
    /// <summary>
    /// ファイル情報出力 AVIFile
    /// </summary>
    //--------------------------------------------------------------------------------
    private void tb_btn_gfileinfo_Click(object sender, System.EventArgs e)
    {
      // Opens the target with true as the second argument, the same form every handler that reads
      // an existing file uses.
      DocumentFile cl1 = new DocumentFile( fileTextBox.Text, true );
      Document cl2 = cl1.GetDocument();
      // The first assignment replaces any earlier text, and each later line appends after a CRLF,
      // so the box shows one value per line.
      streamInfoTextBox.Text = "ファイルサイズ　[Byte]　　　 ：" + cl2.FileSize;
      streamInfoTextBox.Text += "\r\nフレーム数　　　　　 ：" + cl2.FrameCount;
      streamInfoTextBox.Text += "\r\n1秒あたりのフレーム数：" + cl2.FrameRate;
      streamInfoTextBox.Text += "\r\nフレームサイズ　　　 ：" + cl2.FrameSize;

      streamInfoTextBox.Text += "\r\n\r\n";

      // Only the NativeExporter part is guarded, so a failure there appends an error line and
      // keeps the document details already written.
      try {
        NativeExporter bi = cl1.GetAudioStream();
        streamInfoTextBox.Text += "\r\n BMP HEIGHT、WIDTH、BITCOUNT" + "\r\n" + "                  " + bi.Height.ToString();
        streamInfoTextBox.Text += "\r\n" + "                  " + bi.Width.ToString();
        streamInfoTextBox.Text += "\r\n" + "                  " + bi.Depth.ToString();
        // The exporter is closed before its owning file at the end of the handler.
        bi.Close();
      }
      catch {
        streamInfoTextBox.Text += "\r\nBMP出力エラー";
      }
      cl1.Close();
    }
    //--------------------------------------------------------------------------------
    /// <summary>
    /// ストリームガベージ
    /// </summary>
    //--------------------------------------------------------------------------------
    private void tb_btn_gstrc_Click(object sender, System.EventArgs e)
    {
      DocumentFile cl1 = new DocumentFile( fileTextBox.Text, true );
      Document cl2 = cl1.GetDocument();

      // Frames must be opened before SaveFrame is called and are closed again before the file is
      // closed.
      cl2.OpenFrames();

      // The chained assignment clears both the log and the frame list before they are refilled.
      operationLogTextBox.Text = frameListTextBox.Text = string.Empty;
      // The prefix is fixed and does no padding: frame 7 is saved as "0007" and frame 12 as
      // "00012".
      string bs = "000";
      for ( int i = 0 ; i < cl2.FrameCount ; i++ )
      {
        cl2.SaveFrame( i, bs + i.ToString() );

        operationLogTextBox.Text += i + "\r\n";
        // Lists the same strings that were passed to SaveFrame, so the combine buttons can read
        // the saved frames back in order.
        frameListTextBox.Text += bs + i + "\r\n";
      }
      cl2.CloseFrames();
      cl1.Close();
    }
    //--------------------------------------------------------------------------------
    /// <summary>
    /// 結合
    /// </summary>
    //--------------------------------------------------------------------------------
    private void tb_btn_sconbine4_Click(object sender, System.EventArgs e)
    {
      App.Dialogs.RateDialog f = new App.Dialogs.RateDialog();
      DialogResult dr = f.ShowDialog();

      // Goes on only when the rate dialog returns OK and at least one line exists; an empty text
      // box has no lines.
      if ( dr == DialogResult.OK && frameListTextBox.Lines.Length > 0 )
      {
        string fn2;

        fn2 = frameListTextBox.Lines[0];
        // The first listed image goes to CreateVideoStream, and the loop below starts at index 1,
        // so that file is not appended a second time here.
        Bitmap bmp0 = (Bitmap)Image.FromFile( fn2 );
        DocumentFile cl1 = new DocumentFile( "", false );
        // The false first argument is the only difference from the optimized combine, which passes
        // true.
        Document cl2 = cl1.CreateVideoStream(false , f.Rate,bmp0);

        for ( int i = 1 ; i < frameListTextBox.Lines.Length ; i++ )
        {
          // Skips blank lines, such as the empty last line left after a trailing CRLF.
          if ( frameListTextBox.Lines[i].Trim().Length > 0 )
          {
            string[] sa = frameListTextBox.Lines;

            Bitmap bmp = (Bitmap)Image.FromFile( sa[i] );
            cl2.AppendFrame( bmp );
            // Image.FromFile keeps the image file locked until the bitmap is disposed, so each one
            // is released right after it is appended.
            bmp.Dispose();
          }
        }
        cl1.Close();
      }
    }
    //--------------------------------------------------------------------------------
    /// <summary>
    /// 最適化結合
    /// </summary>
    //--------------------------------------------------------------------------------
    private void tb_btn_mconbine4_Click(object sender, System.EventArgs e)
    {
      App.Dialogs.RateDialog f = new App.Dialogs.RateDialog();
      DialogResult dr = f.ShowDialog();

      if ( dr == DialogResult.OK && frameListTextBox.Lines.Length > 0 )
      {
        string fn2;

        fn2 = frameListTextBox.Lines[0];
        Bitmap bmp0 = (Bitmap)Image.FromFile( fn2 );
        DocumentFile cl1 = new DocumentFile( "", false );
        // Passes true where the plain combine passes false; the rest of the handler is the same.
        Document cl2 = cl1.CreateVideoStream( true , f.Rate,bmp0);

        Bitmap bmp;
        for ( int i = 1 ; i < frameListTextBox.Lines.Length ; i++ )
        {
          if ( frameListTextBox.Lines[i].Trim().Length > 0 )
          {
            string[] sa = frameListTextBox.Lines;
            bmp = (Bitmap)Image.FromFile( sa[i] );
            cl2.AppendFrame( bmp );
            bmp.Dispose();
          }
        }
        cl1.Close();
      }
    }
    //--------------------------------------------------------------------------------
    /// <summary>
    /// 再結合
    /// </summary>
    //--------------------------------------------------------------------------------
    private void tb_btn_reconbine1_Click(object sender, System.EventArgs e)
    {
      // Returns at once when the list is empty, before any file is opened.
      if ( frameListTextBox.Lines.Length == 0 ) return;
      Bitmap bmp1 = (Bitmap)Image.FromFile( frameListTextBox.Lines[0] );
      DocumentFile cl1 = new DocumentFile( fileTextBox.Text, true );
      Document cl2 = cl1.GetDocument();

      // CopyTo returns the new file and replaces cl2 through the out parameter, so the appends
      // below go to the copy's document.
      DocumentFile cl3 = cl2.CopyTo( "",  true,out cl2);

      Bitmap bmp;
      // Unlike the combine handlers, this loop starts at index 0, so every non-blank listed image
      // is appended after the copied content.
      for ( int i = 0 ; i < frameListTextBox.Lines.Length ; i++ )
      {
        if ( frameListTextBox.Lines[i].Trim().Length > 0 )
        {
          bmp = (Bitmap)Image.FromFile( frameListTextBox.Lines[i] );
          cl2.AppendFrame( bmp );
          bmp.Dispose();
        }
      }
      // Both files are closed before the file-system calls below.
      cl1.Close();
      cl3.Close();

      // File.Move throws if the destination already exists, so the target is deleted first.
      File.Delete( fileTextBox.Text );
      string fn2 = string.Empty;
      File.Move( fn2, fileTextBox.Text );
    }
    //--------------------------------------------------------------------------------
    /// <summary>
    /// 無圧縮ストリームの展開
    /// </summary>
    //--------------------------------------------------------------------------------
    private void tb_btn_uncompress_Click( object sender , EventArgs e )
    {
      this.operationLogTextBox.Text = "展開開始：" + fileTextBox.Text + "\r\n";
      // Passes false as the flag; the recompress handler passes true through the same helper.
      m_uncompress( "", false );
      this.operationLogTextBox.Text += "展開完了\r\n";
    }
    //--------------------------------------------------------------------------------
    /// <summary>
    /// 無圧縮ストリームに再圧縮展開
    /// </summary>
    //--------------------------------------------------------------------------------
    private void tb_btn_recompress_Click( object sender , EventArgs e )
    {
      this.operationLogTextBox.Text = "展開開始：" + fileTextBox.Text + "\r\n";
      m_uncompress( "", true );
      this.operationLogTextBox.Text += "展開完了\r\n";
    }
    //--------------------------------------------------------------------------------
    /// <summary>
    /// 展開の補助メソッド
    /// </summary>
    //--------------------------------------------------------------------------------
    private void m_uncompress(
      string s,
      bool b )
    {
      // Opens the target, copies it through CopyTo with the given string and flag, and then closes
      // the source and the copy.
      DocumentFile cl1 = new DocumentFile( fileTextBox.Text , true );
      Document cl2 = cl1.GetDocument();
      DocumentFile cl3 = cl2.CopyTo( s , b , out cl2 );
      cl1.Close();
      cl3.Close();
    }
    //--------------------------------------------------------------------------------
    /// <summary>
    /// btn_gfile_Click イベント ハンドラ
    /// </summary>
    //--------------------------------------------------------------------------------
    private void btn_gfile_Click( object sender , EventArgs e )
    {
			// Both numeric up-downs send ValueChanged here, but the preview always uses
			// previewFrameNumericUpDown.
			m_bmpview();
		}
    //--------------------------------------------------------------------------------
    /// <summary>
    /// btn_gfile_Click
    /// </summary>
    //--------------------------------------------------------------------------------
    private void btn_gfile_Click_( object sender , EventArgs e )
    {
			// A null result means the dialog was not confirmed, and the current path and preview
			// are left as they are.
			string fileline = m_selecter( "All Files(*.*)|*.*" );
			if ( fileline != null )
			{
				fileTextBox.Text = fileline;
				m_bmpview();
			}
    }
    //--------------------------------------------------------------------------------
    /// <summary>
    /// 対象ファイルのフォルダ
    /// </summary>
    //--------------------------------------------------------------------------------
    private string m_textboxfile()
    {
      // Keeps everything up to and including the last backslash, so "C:\a\b.avi" gives "C:\a\";
      // with no backslash, LastIndexOf returns -1 and the length becomes 0.
      return fileTextBox.Text.Substring( 0 , fileTextBox.Text.LastIndexOf( "\\" ) + 1 );
    }
    //--------------------------------------------------------------------------------
    /// <summary>
    /// nudpicnumberframeset_ValueChanged
    /// </summary>
    //--------------------------------------------------------------------------------
    private void nudpicnumberframeset_ValueChanged( object sender,System.EventArgs e ) 
    {
      m_bmpview();
    }
    //--------------------------------------------------------------------------------
    /// <summary>
    /// m_bmpview
    /// </summary>
    //--------------------------------------------------------------------------------
    private void m_bmpview()
    {
      // A path that does not exist is skipped silently with no message, and the last preview stays
      // on screen.
      if ( File.Exists( fileTextBox.Text ) )
      {
        try
        {
          DocumentFile cl1 = new DocumentFile( fileTextBox.Text , true );
          Document cl2 = cl1.GetDocument();

          cl2.OpenFrames();

          // Convert.ToInt32 turns the up-down's decimal value into the frame index passed to
          // GetFrame.
          Bitmap bmp = cl2.GetFrame( Convert.ToInt32( previewFrameNumericUpDown.Value ) );
          previewPictureBox.Image = bmp;
          cl2.CloseFrames();
          cl1.Close();
        }
        catch ( Exception ee )
        {
          // Any failure while opening or reading is shown as the full exception text in a message
          // box.
          MessageBox.Show( ee.ToString() );
        }
      }
    }
    //--------------------------------------------------------------------------------
    /// <summary>
    /// ファイル情報出力
    /// </summary>
    //--------------------------------------------------------------------------------
    private void tb_btn_exportinfo_Click( object sender , EventArgs e )
    {
      // The log box is reset to the target path before the export.
      replaceLogTextBox.Text = fileTextBox.Text;
      DocumentFile cl1 = new DocumentFile( fileTextBox.Text , true );
      try
      {
        NativeExporter bi = cl1.GetAudioStream();
        bi.ExportStream( "" );
        cl1.Close();
      }
      catch ( Exception ee )
      {
        MessageBox.Show( this , ee.ToString() );
      }
    }
    //--------------------------------------------------------------------------------
    /// <summary>
    /// ファイル選択m_selecter
    /// </summary>
    //--------------------------------------------------------------------------------
    private string m_selecter( string s )
    {
      // Shows an open-file dialog with the given filter and returns the chosen path, or null if
      // the dialog is not confirmed.
      OpenFileDialog open = new OpenFileDialog();

      open.Filter = s;
      open.RestoreDirectory = true;

      if ( fileTextBox.Text.Length > 0 )
      {
        // When a path is already entered, the dialog starts in that path's folder.
        open.InitialDirectory = m_textboxfile();
      }

      DialogResult dr = open.ShowDialog( this );
      switch ( dr )
      {
        // Only OK returns the file name; every other result falls through to null.
        case DialogResult.OK: return open.FileName;
      }

      return null;
    }
    //--------------------------------------------------------------------------------
    /// <summary>
    /// フレーム置換え
    /// </summary>
    //--------------------------------------------------------------------------------
    private void tb_gfile4_Click( object sender , EventArgs e )
    {
      string fileline = m_selecter( "All Files(*.*)|*.*" );
      if ( fileline != null )
      {
        replaceLogTextBox.Text = "展開開始：" + fileTextBox.Text + "\r\n";

        DocumentFile cl = new DocumentFile( fileTextBox.Text , true );
        try
        {
          int fcount = cl.GetDocument().FrameCount;
          // An index is accepted only when it is below the count: with 100 frames, indices 0 to 99
          // pass and 100 shows the message with 99 as the maximum.
          if ( fcount > replaceFrameNumericUpDown.Value )
          {
            cl.ReplaceFrame( fileline , (int)replaceFrameNumericUpDown.Value );
          }
          else
          {
            MessageBox.Show( this , "選択されたフレーム数は１００値を超えています。\r\n選択フレーム数：" + replaceFrameNumericUpDown.Value + "\r\n変更フレーム位置最大値：" + ( fcount - 1 ) );
          }
        }
        catch ( Exception ee )
        {
          MessageBox.Show( this , "" + ee.ToString() , "" );
        }

        // Runs after the try/catch, so the file is closed and "置換完了" is appended whether or not
        // the replacement threw.
        cl.Close();
        replaceLogTextBox.Text += "置換完了";
      }
    }
    //--------------------------------------------------------------------------------
    /// <summary>
    /// ストリームの書き出し
    /// </summary>
    //--------------------------------------------------------------------------------
    private void tb_btn_exportstream_Click( object sender , EventArgs e )
    {
      this.operationLogTextBox.Text = "展開開始：" + fileTextBox.Text + "\r\n";

      DocumentFile cl1 = new DocumentFile( fileTextBox.Text , true );
      Document cl2 = cl1.GetDocument();
      // The export runs on the Document, not on the DocumentFile, and the file is closed
      // afterwards.
      cl2.ExportStream( "" );
      cl1.Close();

      operationLogTextBox.Text += "展開完了\r\n";
    }
    //--------------------------------------------------------------------------------
    /// <summary>
    /// tb_gfile3
    /// </summary>
    //--------------------------------------------------------------------------------
    private void tb_gfile3( object sender , EventArgs e )
    {
      DocumentFile cl1 = new DocumentFile( fileTextBox.Text , true );
      Document cl2 = cl1.GetDocument();

      // The dialog's upper bound is the length in whole seconds: 305 frames at rate 30 gives 10.
      App.Dialogs.RangeDialog t = new App.Dialogs.RangeDialog( 0 , (int)Math.Floor( cl2.FrameCount / cl2.FrameRate ) );
      DialogResult dr = t.ShowDialog();

      if ( dr == DialogResult.OK )
      {
        int start = t.Start;
        int end = t.Stop;

        operationLogTextBox.Text = "展開開始：" + fileTextBox.Text + "\r\n";

        // The range from the dialog is passed to CopyRange on the file, and the returned file is
        // closed at once.
        DocumentFile cl3 = cl1.CopyRange( "" , start , end );

        cl3.Close();
        this.operationLogTextBox.Text += "展開完了\r\n";
      }

      // The source is closed whether or not the range dialog was confirmed.
      cl1.Close();
    }
    #endregion

    #region component
    /// <summary> 
    /// 使用されているリソースに後処理を実行します。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The designer's container is disposed only on explicit disposal, not from the finalizer
      // path, and the base class always runs afterwards.
      if( disposing )
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

		#region Windows Form Designer generated code
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
      this.filePanel = new System.Windows.Forms.Panel();
      this.browseButton = new System.Windows.Forms.Button();
      this.fileTextBox = new System.Windows.Forms.TextBox();
      this.fileLabel = new System.Windows.Forms.Label();
      this.frameReplaceGroupBox = new System.Windows.Forms.GroupBox();
      this.frameCountLabel = new System.Windows.Forms.Label();
      this.replaceFrameNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.exportInfoButton = new System.Windows.Forms.Button();
      this.replaceFrameButton = new System.Windows.Forms.Button();
      this.replaceLogTextBox = new System.Windows.Forms.TextBox();
      this.previewGroupBox = new System.Windows.Forms.GroupBox();
      this.previewFrameNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.previewFrameLabel = new System.Windows.Forms.Label();
      this.previewPictureBox = new System.Windows.Forms.PictureBox();
      this.streamGroupBox = new System.Windows.Forms.GroupBox();
      this.streamInfoButton = new System.Windows.Forms.Button();
      this.streamInfoTextBox = new System.Windows.Forms.TextBox();
      this.operationGroupBox = new System.Windows.Forms.GroupBox();
      this.distortionCheckButton = new System.Windows.Forms.Button();
      this.streamGarbageButton = new System.Windows.Forms.Button();
      this.operationLogTextBox = new System.Windows.Forms.TextBox();
      this.subLogTextBox = new System.Windows.Forms.TextBox();
      this.uncompressButton = new System.Windows.Forms.Button();
      this.recompressButton = new System.Windows.Forms.Button();
      this.exportStreamButton = new System.Windows.Forms.Button();
      this.combineGroupBox = new System.Windows.Forms.GroupBox();
      this.combineButton = new System.Windows.Forms.Button();
      this.frameListTextBox = new System.Windows.Forms.TextBox();
      this.optimizedCombineButton = new System.Windows.Forms.Button();
      this.replaceButton = new System.Windows.Forms.Button();
      this.filePanel.SuspendLayout();
      this.frameReplaceGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.replaceFrameNumericUpDown)).BeginInit();
      this.previewGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.previewFrameNumericUpDown)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
      this.streamGroupBox.SuspendLayout();
      this.operationGroupBox.SuspendLayout();
      this.combineGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // filePanel
      // 
      this.filePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.filePanel.Controls.Add( this.browseButton );
      this.filePanel.Controls.Add( this.fileTextBox );
      this.filePanel.Controls.Add( this.fileLabel );
      this.filePanel.Location = new System.Drawing.Point( 4 , 4 );
      this.filePanel.Name = "ex";
      this.filePanel.Size = new System.Drawing.Size( 740 , 42 );
      this.filePanel.TabIndex = 14;
      // 
      // browseButton
      // 
      this.browseButton.Location = new System.Drawing.Point( 659 , 10 );
      this.browseButton.Name = "ey";
      this.browseButton.Size = new System.Drawing.Size( 62 , 20 );
      this.browseButton.TabIndex = 7;
      this.browseButton.Text = "参照";
      this.browseButton.Click += new System.EventHandler( this.btn_gfile_Click_ );
      // 
      // fileTextBox
      // 
      this.fileTextBox.Location = new System.Drawing.Point( 227 , 10 );
      this.fileTextBox.Name = "ez";
      this.fileTextBox.Size = new System.Drawing.Size( 425 , 20 );
      this.fileTextBox.TabIndex = 5;
      this.fileTextBox.Text = "";
      // 
      // fileLabel
      // 
      this.fileLabel.Location = new System.Drawing.Point( 127 , 10 );
      this.fileLabel.Name = "fa";
      this.fileLabel.Size = new System.Drawing.Size( 100 , 20 );
      this.fileLabel.TabIndex = 6;
      this.fileLabel.Text = "対象ファイル";
      this.fileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // frameReplaceGroupBox
      // 
      this.frameReplaceGroupBox.Controls.Add( this.frameCountLabel );
      this.frameReplaceGroupBox.Controls.Add( this.replaceFrameNumericUpDown );
      this.frameReplaceGroupBox.Controls.Add( this.exportInfoButton );
      this.frameReplaceGroupBox.Controls.Add( this.replaceFrameButton );
      this.frameReplaceGroupBox.Controls.Add( this.replaceLogTextBox );
      this.frameReplaceGroupBox.Location = new System.Drawing.Point( 271 , 274 );
      this.frameReplaceGroupBox.Name = "fb";
      this.frameReplaceGroupBox.Size = new System.Drawing.Size( 267 , 146 );
      this.frameReplaceGroupBox.TabIndex = 15;
      this.frameReplaceGroupBox.TabStop = false;
      this.frameReplaceGroupBox.Text = "aviFile操作";
      // 
      // frameCountLabel
      // 
      this.frameCountLabel.AutoSize = true;
      this.frameCountLabel.Location = new System.Drawing.Point( 119 , 60 );
      this.frameCountLabel.Name = "fc";
      this.frameCountLabel.Size = new System.Drawing.Size( 83 , 13 );
      this.frameCountLabel.TabIndex = 4;
      this.frameCountLabel.Text = "フレーム数　０〜";
      // 
      // replaceFrameNumericUpDown
      // 
      this.replaceFrameNumericUpDown.Location = new System.Drawing.Point( 213 , 55 );
      this.replaceFrameNumericUpDown.Name = "fd";
      this.replaceFrameNumericUpDown.Size = new System.Drawing.Size( 47 , 20 );
      this.replaceFrameNumericUpDown.TabIndex = 3;
      this.replaceFrameNumericUpDown.ValueChanged += new System.EventHandler( this.btn_gfile_Click );
      // 
      // exportInfoButton
      // 
      this.exportInfoButton.Location = new System.Drawing.Point( 7 , 28 );
      this.exportInfoButton.Name = "fe";
      this.exportInfoButton.Size = new System.Drawing.Size( 253 , 20 );
      this.exportInfoButton.TabIndex = 2;
      this.exportInfoButton.Text = "ファイル情報出力";
      this.exportInfoButton.Click += new System.EventHandler( this.tb_btn_exportinfo_Click );
      // 
      // replaceFrameButton
      // 
      this.replaceFrameButton.Location = new System.Drawing.Point( 7 , 55 );
      this.replaceFrameButton.Name = "ff";
      this.replaceFrameButton.Size = new System.Drawing.Size( 105 , 20 );
      this.replaceFrameButton.TabIndex = 2;
      this.replaceFrameButton.Text = "フレーム置換え";
      this.replaceFrameButton.Click += new System.EventHandler( this.tb_gfile4_Click );
      // 
      // replaceLogTextBox
      // 
      this.replaceLogTextBox.Location = new System.Drawing.Point( 7 , 90 );
      this.replaceLogTextBox.Multiline = true;
      this.replaceLogTextBox.Name = "fg";
      this.replaceLogTextBox.ReadOnly = true;
      this.replaceLogTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.replaceLogTextBox.Size = new System.Drawing.Size( 253 , 49 );
      this.replaceLogTextBox.TabIndex = 0;
      // 
      // previewGroupBox
      // 
      this.previewGroupBox.Controls.Add( this.previewFrameNumericUpDown );
      this.previewGroupBox.Controls.Add( this.previewFrameLabel );
      this.previewGroupBox.Controls.Add( this.previewPictureBox );
      this.previewGroupBox.Location = new System.Drawing.Point( 4 , 198 );
      this.previewGroupBox.Name = "fh";
      this.previewGroupBox.Size = new System.Drawing.Size( 260 , 222 );
      this.previewGroupBox.TabIndex = 13;
      this.previewGroupBox.TabStop = false;
      this.previewGroupBox.Text = "プレビュー";
      // 
      // previewFrameNumericUpDown
      // 
      this.previewFrameNumericUpDown.Location = new System.Drawing.Point( 120 , 194 );
      this.previewFrameNumericUpDown.Name = "fi";
      this.previewFrameNumericUpDown.Size = new System.Drawing.Size( 47 , 20 );
      this.previewFrameNumericUpDown.TabIndex = 2;
      this.previewFrameNumericUpDown.ValueChanged += new System.EventHandler( this.btn_gfile_Click );
      // 
      // previewFrameLabel
      // 
      this.previewFrameLabel.Location = new System.Drawing.Point( 13 , 194 );
      this.previewFrameLabel.Name = "fj";
      this.previewFrameLabel.Size = new System.Drawing.Size( 107 , 20 );
      this.previewFrameLabel.TabIndex = 1;
      this.previewFrameLabel.Text = "プレビューフレーム";
      // 
      // previewPictureBox
      // 
      this.previewPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.previewPictureBox.Location = new System.Drawing.Point( 13 , 28 );
      this.previewPictureBox.Name = "fk";
      this.previewPictureBox.Size = new System.Drawing.Size( 234 , 145 );
      this.previewPictureBox.TabIndex = 0;
      this.previewPictureBox.TabStop = false;
      // 
      // streamGroupBox
      // 
      this.streamGroupBox.Controls.Add( this.streamInfoButton );
      this.streamGroupBox.Controls.Add( this.streamInfoTextBox );
      this.streamGroupBox.Location = new System.Drawing.Point( 4 , 66 );
      this.streamGroupBox.Name = "fl";
      this.streamGroupBox.Size = new System.Drawing.Size( 260 , 125 );
      this.streamGroupBox.TabIndex = 10;
      this.streamGroupBox.TabStop = false;
      this.streamGroupBox.Text = "Frames";
      // 
      // streamInfoButton
      // 
      this.streamInfoButton.Location = new System.Drawing.Point( 13 , 28 );
      this.streamInfoButton.Name = "fm";
      this.streamInfoButton.Size = new System.Drawing.Size( 234 , 20 );
      this.streamInfoButton.TabIndex = 2;
      this.streamInfoButton.Text = "ストリーム情報";
      this.streamInfoButton.Click += new System.EventHandler( this.tb_btn_gfileinfo_Click );
      // 
      // streamInfoTextBox
      // 
      this.streamInfoTextBox.Location = new System.Drawing.Point( 13 , 62 );
      this.streamInfoTextBox.Multiline = true;
      this.streamInfoTextBox.Name = "fn";
      this.streamInfoTextBox.ReadOnly = true;
      this.streamInfoTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.streamInfoTextBox.Size = new System.Drawing.Size( 234 , 49 );
      this.streamInfoTextBox.TabIndex = 0;
      // 
      // operationGroupBox
      // 
      this.operationGroupBox.Controls.Add( this.distortionCheckButton );
      this.operationGroupBox.Controls.Add( this.streamGarbageButton );
      this.operationGroupBox.Controls.Add( this.operationLogTextBox );
      this.operationGroupBox.Controls.Add( this.subLogTextBox );
      this.operationGroupBox.Controls.Add( this.uncompressButton );
      this.operationGroupBox.Controls.Add( this.recompressButton );
      this.operationGroupBox.Controls.Add( this.exportStreamButton );
      this.operationGroupBox.Location = new System.Drawing.Point( 271 , 66 );
      this.operationGroupBox.Name = "fo";
      this.operationGroupBox.Size = new System.Drawing.Size( 267 , 201 );
      this.operationGroupBox.TabIndex = 11;
      this.operationGroupBox.TabStop = false;
      this.operationGroupBox.Text = "aviFile操作";
      // 
      // distortionCheckButton
      // 
      this.distortionCheckButton.Location = new System.Drawing.Point( 7 , 135 );
      this.distortionCheckButton.Name = "fp";
      this.distortionCheckButton.Size = new System.Drawing.Size( 253 , 20 );
      this.distortionCheckButton.TabIndex = 3;
      this.distortionCheckButton.Text = "圧縮歪み検査";
      this.distortionCheckButton.Click += new System.EventHandler( this.tb_gfile3 );
      // 
      // streamGarbageButton
      // 
      this.streamGarbageButton.Location = new System.Drawing.Point( 7 , 82 );
      this.streamGarbageButton.Name = "fq";
      this.streamGarbageButton.Size = new System.Drawing.Size( 253 , 20 );
      this.streamGarbageButton.TabIndex = 2;
      this.streamGarbageButton.Text = "ストリームガベージ";
      this.streamGarbageButton.Click += new System.EventHandler( this.tb_btn_gstrc_Click );
      // 
      // operationLogTextBox
      // 
      this.operationLogTextBox.Location = new System.Drawing.Point( 7 , 160 );
      this.operationLogTextBox.Multiline = true;
      this.operationLogTextBox.Name = "fr";
      this.operationLogTextBox.ReadOnly = true;
      this.operationLogTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.operationLogTextBox.Size = new System.Drawing.Size( 253 , 34 );
      this.operationLogTextBox.TabIndex = 0;
      // 
      // subLogTextBox
      // 
      this.subLogTextBox.Location = new System.Drawing.Point( 613 , 367 );
      this.subLogTextBox.Multiline = true;
      this.subLogTextBox.Name = "fs";
      this.subLogTextBox.ReadOnly = true;
      this.subLogTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.subLogTextBox.Size = new System.Drawing.Size( 234 , 132 );
      this.subLogTextBox.TabIndex = 0;
      // 
      // uncompressButton
      // 
      this.uncompressButton.Location = new System.Drawing.Point( 7 , 28 );
      this.uncompressButton.Name = "ft";
      this.uncompressButton.Size = new System.Drawing.Size( 253 , 20 );
      this.uncompressButton.TabIndex = 2;
      this.uncompressButton.Text = "無圧縮ストリームの展開";
      this.uncompressButton.Click += new System.EventHandler( this.tb_btn_uncompress_Click );
      // 
      // recompressButton
      // 
      this.recompressButton.Location = new System.Drawing.Point( 7 , 55 );
      this.recompressButton.Name = "fu";
      this.recompressButton.Size = new System.Drawing.Size( 253 , 20 );
      this.recompressButton.TabIndex = 2;
      this.recompressButton.Text = "無圧縮ストリームに再圧縮展開";
      this.recompressButton.Click += new System.EventHandler( this.tb_btn_recompress_Click );
      // 
      // exportStreamButton
      // 
      this.exportStreamButton.Location = new System.Drawing.Point( 7 , 110 );
      this.exportStreamButton.Name = "fv";
      this.exportStreamButton.Size = new System.Drawing.Size( 253 , 20 );
      this.exportStreamButton.TabIndex = 2;
      this.exportStreamButton.Text = "右に反転";
      this.exportStreamButton.Click += new System.EventHandler( this.tb_btn_exportstream_Click );
      // 
      // combineGroupBox
      // 
      this.combineGroupBox.Controls.Add( this.combineButton );
      this.combineGroupBox.Controls.Add( this.frameListTextBox );
      this.combineGroupBox.Controls.Add( this.optimizedCombineButton );
      this.combineGroupBox.Controls.Add( this.replaceButton );
      this.combineGroupBox.Location = new System.Drawing.Point( 544 , 66 );
      this.combineGroupBox.Name = "fw";
      this.combineGroupBox.Size = new System.Drawing.Size( 207 , 354 );
      this.combineGroupBox.TabIndex = 12;
      this.combineGroupBox.TabStop = false;
      this.combineGroupBox.Text = "フレーム置き換え";
      // 
      // combineButton
      // 
      this.combineButton.Location = new System.Drawing.Point( 13 , 208 );
      this.combineButton.Name = "fx";
      this.combineButton.Size = new System.Drawing.Size( 180 , 35 );
      this.combineButton.TabIndex = 2;
      this.combineButton.Text = "結合";
      this.combineButton.Click += new System.EventHandler( this.tb_btn_sconbine4_Click );
      // 
      // frameListTextBox
      // 
      this.frameListTextBox.Location = new System.Drawing.Point( 13 , 28 );
      this.frameListTextBox.Multiline = true;
      this.frameListTextBox.Name = "fy";
      this.frameListTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.frameListTextBox.Size = new System.Drawing.Size( 180 , 166 );
      this.frameListTextBox.TabIndex = 0;
      this.frameListTextBox.Text = "";
      // 
      // optimizedCombineButton
      // 
      this.optimizedCombineButton.Location = new System.Drawing.Point( 13 , 258 );
      this.optimizedCombineButton.Name = "fz";
      this.optimizedCombineButton.Size = new System.Drawing.Size( 180 , 34 );
      this.optimizedCombineButton.TabIndex = 4;
      this.optimizedCombineButton.Text = "最適化結合";
      this.optimizedCombineButton.Click += new System.EventHandler( this.tb_btn_mconbine4_Click );
      // 
      // replaceButton
      // 
      this.replaceButton.Location = new System.Drawing.Point( 13 , 309 );
      this.replaceButton.Name = "ga";
      this.replaceButton.Size = new System.Drawing.Size( 180 , 34 );
      this.replaceButton.TabIndex = 4;
      this.replaceButton.Text = "置換え";
      this.replaceButton.Click += new System.EventHandler( this.tb_btn_reconbine1_Click );
      // 
      // DocumentPanel
      // 
      this.Controls.Add( this.filePanel );
      this.Controls.Add( this.frameReplaceGroupBox );
      this.Controls.Add( this.previewGroupBox );
      this.Controls.Add( this.streamGroupBox );
      this.Controls.Add( this.operationGroupBox );
      this.Controls.Add( this.combineGroupBox );
      this.Name = "n";
      this.Size = new System.Drawing.Size( 756 , 423 );
      this.filePanel.ResumeLayout( false );
      this.filePanel.PerformLayout();
      this.frameReplaceGroupBox.ResumeLayout( false );
      this.frameReplaceGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.replaceFrameNumericUpDown)).EndInit();
      this.previewGroupBox.ResumeLayout( false );
      ((System.ComponentModel.ISupportInitialize)(this.previewFrameNumericUpDown)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
      this.streamGroupBox.ResumeLayout( false );
      this.streamGroupBox.PerformLayout();
      this.operationGroupBox.ResumeLayout( false );
      this.operationGroupBox.PerformLayout();
      this.combineGroupBox.ResumeLayout( false );
      this.combineGroupBox.PerformLayout();
      this.ResumeLayout( false );

		}
    #endregion
    #endregion
  }
}
