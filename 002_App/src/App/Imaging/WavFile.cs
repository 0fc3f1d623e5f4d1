/*
 * Edits 44-byte-header PCM WAV files in place: it changes volume, mixes a second file into the
 * first, trims quiet samples from both ends, and concatenates two files into a third. Each public
 * operation reads the header fields into a fresh instance with ReadHeader and loads the sample
 * bytes after offset 44 with ReadData. It transforms those bytes through ReadSample and
 * ToSampleBytes. It then rewrites the file with WriteHeader followed by AppendData. The sample
 * data must be read before WriteHeader runs, because WriteHeader truncates the target file.
 */
using System;
using System.IO;

namespace App.Imaging
{
  public class WavFile
  {
    /// <summary>
    /// IsValidFormat accepts only files matching these three values: mono, 8000 Hz, 16 bits per
    /// sample.
    /// </summary>
    private const short MonoChannels = 1; 
    private const int RequiredSampleRate = 8000; 
    private const int RequiredBitsPerSample = 16; 
    /// <summary>
    /// TrimSilence treats a decoded sample strictly between these bounds as quiet, so -9999 is
    /// quiet and -10000 is not.
    /// </summary>
    private const short SilenceLower = -10000;
    private const short SilenceUpper = 10000;

    /// <summary>
    /// RIFF chunk size
    /// </summary>
    public int RiffSize;
    /// <summary>
    /// Number of channels
    /// </summary>
    public short Channels;
    /// <summary>
    /// Sample rate
    /// </summary>
    public int SampleRate;
    /// <summary>
    /// Data size in bytes
    /// </summary>
    public int DataSize;
    /// <summary>
    /// Bits per sample
    /// </summary>
    public short BitsPerSample;
    public ushort ExtraFlags;

    /// <summary>
    /// Reads fields at the fixed offsets of the canonical 44-byte PCM header, so the size fields
    /// come from the file length rather than from the stored chunk sizes.
    /// </summary>
    private bool ReadHeader( string fileName )
    {
      if( fileName == null ) fileName = "";
      if( fileName == "" ) return false;
      // The file is opened before the try block, so an open failure such as a missing file reaches
      // the caller as an exception instead of returning false.
      FileStream stream = new FileStream( fileName, FileMode.Open, FileAccess.Read );
      BinaryReader reader = new BinaryReader( stream );

      try
      {
        // RIFF chunk size
        RiffSize = (int)( stream.Length - 8 );
        // Channels
        stream.Position = 22;
        Channels = reader.ReadInt16(  );
        // Sample rate
        stream.Position = 24;
        SampleRate = reader.ReadInt32(  );
        // Bits per sample
        stream.Position = 34;
        BitsPerSample = reader.ReadInt16(  );
        // Data size in bytes
        DataSize = (int)( stream.Length - 44 );
        // Audio
        byte[] audio = new byte[stream.Length - 44];
        stream.Position = 44;
        stream.Read( audio, 0, audio.Length );
      }
      catch
      {
        // Files shorter than 44 bytes end up here, from a short read or a negative array length,
        // and give false.
        return false;
      }
      finally
      {
        reader.Close(  );
        stream.Close(  );
      }
      return true;
    }

    /// <summary>
    /// Writes exactly 44 bytes: 4+4+8+4+2+2+4+4+2+2+4+4. FileMode.Create truncates any existing
    /// file, so AppendData must follow to add the samples.
    /// </summary>
    private bool WriteHeader( string fileName )
    {
      if( fileName == null ) fileName = "";
      if( fileName == "" ) return false;

      FileStream stream = new FileStream( fileName, FileMode.Create, FileAccess.Write );
      BinaryWriter writer = new BinaryWriter( stream );
      try
      {
        // RIFF Chunk ID
        stream.Position = 0;
        writer.Write( new char[4] { 'R', 'I', 'F', 'F' } );
        writer.Write( RiffSize );
        // Chunk format
        writer.Write( new char[8] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' } );
        // fmt chunk size
        writer.Write( 16 );
        // PCM format
        writer.Write( (short)1 ); 
        writer.Write( Channels );
        // Sample rate
        writer.Write( SampleRate );
        // Byte rate is the sample rate times the bytes per frame, for example 8000 * (16 * 1 / 8)
        // = 16000.
        writer.Write( SampleRate * ( ( BitsPerSample * Channels ) / 8 ) );
        // Block align
        writer.Write( (short)( ( BitsPerSample * Channels ) / 8 ) );
        writer.Write( BitsPerSample );
        // Data size in bytes
        writer.Write( new char[4] { 'd', 'a', 't', 'a' } );
        writer.Write( DataSize );
      }
      catch
      {
        return false;
      }
      finally
      {
        writer.Close(  );
        stream.Close(  );
      }
      return true;
    }

    /// <summary>
    /// サンプリングレートを確認する。
    /// </summary>
    /// <param name="fileName">監査する wav ファイルの名前</param>
    public bool IsValidFormat( string fileName )
    {
      if( fileName == null ) fileName = "";
      if( fileName == "" ) return false;

      WavFile wav = new WavFile();
      wav.ReadHeader(fileName);

      if(wav.BitsPerSample != RequiredBitsPerSample) return false;
      if(wav.Channels != MonoChannels) return false;
      if(wav.SampleRate != RequiredSampleRate) return false;

      return true; 
    }

    /// <summary>
    /// Compares only channels, bit depth and sample rate; the data sizes may differ.
    /// </summary>
    private bool HasSameFormat( ref WavFile first, ref WavFile second )
    {
      if( first.Channels != second.Channels ) return false;
      if( first.BitsPerSample != second.BitsPerSample ) return false;
      if( first.SampleRate != second.SampleRate ) return false;

      return true;
    }

    /// <summary>
    /// Decodes a stored sample by taking the bitwise complement and setting the low bit, leaving
    /// zero as zero. For example, stored 100 gives ~100 = -101, which is already odd, so the result
    /// is -101.
    /// </summary>
    private short ReadSample(ref byte[] data, int offset)
    {
      short i;
      i = BitConverter.ToInt16(data, offset);

      if( i != 0 ) {
        i = System.Convert.ToInt16(~(i)|1); 
      }
      return i;
    }

    private byte[] ToSampleBytes(short sample)
    {
      byte[] bytes = new byte[2];
      // Unlike ReadSample, this applies the same complement-and-set-low-bit step to every value,
      // zero included, before producing the two little-endian bytes.
      sample = System.Convert.ToInt16(~(sample) | 1);
      bytes = BitConverter.GetBytes(sample);
      return bytes;
    }

    private byte[] ReadData(string fileName)
    {
      try
      {
        FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
        // Everything after byte 44 is returned as sample data; a file shorter than 44 bytes makes
        // the array length negative and throws.
        byte[] data = new byte[stream.Length - 44];
        stream.Position = 44;
        stream.Read(data, 0, data.Length);
        stream.Close();
        return data;
      }
      catch (IOException ex)
      {
        throw ex;
      }
    }

     private bool AppendData(string fileName, ref byte[] data)
    {
      try
      {
        // Append mode writes after whatever WriteHeader has already placed in the file, and
        // creates the file if it is absent.
        FileStream stream = new FileStream(fileName, FileMode.Append, FileAccess.Write);
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write(data);
        writer.Close();
        stream.Close();
        return true;
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }


    /* Public methods */

    /// <summary>
    /// 音量編集処理
    /// </summary>
    public bool AdjustVolume(string fileName, bool amplify, short percent)
    {
      if(fileName == null) fileName = "";
      if(fileName == "") return false;
      // Percentages above 100 are refused.
      if(percent > 100) return false;

      WavFile source = new WavFile(); 
      WavFile header = new WavFile(); 
      header.DataSize = header.RiffSize = 0;

      if(!source.ReadHeader(fileName)) return false;
      header.DataSize = source.DataSize; 
      header.RiffSize = source.RiffSize; 
      header.BitsPerSample = source.BitsPerSample; 
      header.Channels = source.Channels; 
      header.SampleRate = source.SampleRate; 

      // 頭部を読み込んだとこだけ残して、音声だけ読み込み
      byte[] data = ReadData(fileName); 
      // Steps two bytes at a time, one 16-bit sample, rewriting the buffer in place.
      for(int index = 0; index < data.Length; index+=2)
      {
        short sample = ReadSample(ref data, index);
        short delta;

        try {
          // For example, sample 1000 at 50 percent gives a delta of 500, so amplifying yields 1500
          // and attenuating yields 500.
          delta = System.Convert.ToInt16(((sample * percent) / 100));
          if(amplify) // 増幅のとき
            sample = System.Convert.ToInt16(sample + delta);
          else
            sample = System.Convert.ToInt16(sample - delta);
        } catch {
          // When the new value does not fit in a short, Convert.ToInt16 throws and the sample
          // falls back to its decoded original value.
          sample = ReadSample(ref data, index);
        }

        byte[] bytes = ToSampleBytes(sample);
        data[index] = bytes[0];
        data[index + 1] = bytes[1];
      }

      // 書き込み
      header.DataSize = data.Length; 
      // The data is already in memory, so truncating the same file here loses nothing.
      header.WriteHeader( fileName );
      AppendData(fileName, ref data);

      return true;

    }

    /// <summary>
    /// サンプルを加算する
    /// </summary>
    public bool MixFiles( string fileName, string mixFileName )
    {
      if( fileName == null ) fileName = "";
      if( fileName == "" ) return false;
      if( mixFileName == null ) mixFileName = "";
      if( mixFileName == "" ) return false;

      WavFile source = new WavFile();
      WavFile mix = new WavFile();
      WavFile header = new WavFile();
      source.DataSize = mix.RiffSize = 0;

      if( !source.ReadHeader( fileName ) ) return false;
      if( !mix.ReadHeader( mixFileName ) ) return false;
      
      header.DataSize = source.DataSize; 
      header.RiffSize = source.RiffSize; 
      header.BitsPerSample = source.BitsPerSample; 
      header.Channels = source.Channels; 
      header.SampleRate = source.SampleRate; 

      byte[] data = ReadData( fileName );
      byte[] mixData = ReadData( mixFileName );
      int index = 0;
      int mixIndex = 0;
      // 値の書き込み
      for( index = 0; index < data.Length; index += 2 )
      {
        // 合計がindexのVal[i]を超えたら、0に変えて足し算
        if( !( mixIndex < mixData.Length ) ) mixIndex = 0;

        // 各チャンネルの値を取得する
        short sample = ReadSample( ref data, index );
        // The mix data wraps to its start when it is shorter, so a short clip repeats across the
        // whole first file.
        short mixSample = ReadSample( ref mixData, mixIndex );

        short mixed = 0;
        int sum = sample + mixSample;
        // If the sum falls outside the 16-bit range, the mixed sample is clamped to the nearest
        // limit.
        if( sum >= -32768 && sum <= 32767 )
        {
          mixed = System.Convert.ToInt16( sample + mixSample );
        }
        else
        {
          // For example, 30000 + 5000 = 35000 is clamped to 32767.
          mixed = ( sum > 0 ) ? short.MaxValue : short.MinValue;
        }
        
        byte[] bytes = ToSampleBytes( mixed );
        data[index] = bytes[0];
        data[index + 1] = bytes[1];

        mixIndex += 2; 

      }
      header.WriteHeader( fileName );

      AppendData( fileName, ref data );

      return true;
    }

    /// <summary>
    /// 無音除去
    /// </summary>
    public bool TrimSilence( string fileName )
    {
      if( fileName == null ) fileName = "";
      if( fileName == "" ) return false;

      WavFile source = new WavFile();
      WavFile header = new WavFile();
      header.DataSize = header.RiffSize = 0;

      if( !source.ReadHeader( fileName ) ) return false;

      // 頭に保持
      header.DataSize = source.DataSize; 
      header.RiffSize = source.RiffSize; 
      header.BitsPerSample = source.BitsPerSample; 
      header.Channels = source.Channels; 
      header.SampleRate = source.SampleRate; 

      // ちゃんと数値が入ってるとこ探し
      byte[] data = ReadData( fileName );
      // start ends as the offset of the last quiet sample before the first loud one, or 0 if the
      // first sample is loud. For example, quiet samples at 0 and 2 and a loud one at 4 give start
      // = 2.
      int start = 0;
      int end = ( data.Length - 1 );

      try
      {
        int index = 0;
        while( index < data.Length ) 
        { 
          short sample = ReadSample( ref data, index ); 

          if( ( sample <= SilenceLower ) || ( sample >= SilenceUpper ) ) 
          {
            break; 
          }
          start = index; 
          index += 2; 
        }
      }
      catch( Exception ex )
      {
        // A read exception, such as one from a trailing odd byte, is printed and the scan keeps
        // the start found so far.
        Console.Write( ex.Message );
      }
      // index points at the last byte of a sample and index - 1 at its first byte. With 10 bytes,
      // a quiet sample at byte 8 and a loud one at byte 6, end becomes 9 and the loop stops at 7.
      for( int index = ( data.Length - 1 ); index >= 0; index -= 2 )
      {
        short sample = ReadSample( ref data, index - 1 );

        if( ( sample <= SilenceLower ) || ( sample >= SilenceUpper ) )
        {
          break;
        }
        end = index;
      }

      // 探索終 範囲がおかしいとき
      if( start == end ) return false;
      // A range with fewer than two bytes, or one where end lies before start, leaves the file
      // untouched and returns false.
      if( end - start < 1 ) return false;

      // The range start..end is inclusive, hence the + 1.
      byte[] trimmed = new byte[end - start + 1];
      int target = 0;
      for( int position = start; position <= end; position++,target++ )
      {
        trimmed[target] = data[position];
      }

      // 書き込み
      header.DataSize = trimmed.Length;
      // 36 is the header size minus the 8 bytes that the RIFF size does not count.
      header.RiffSize = trimmed.Length + 36;
      header.WriteHeader( fileName );
      AppendData( fileName, ref trimmed );

      return true;
    }

    /// <summary>
    /// wavファイル 連結処理
    /// </summary>
    public bool ConcatenateFiles( string firstFileName, string secondFileName, string outputFileName )
    {
      // Null or empty names are rejected only when both inputs are equal; other bad names surface
      // as exceptions from opening the file.
      if( firstFileName == secondFileName )
      {
        if( firstFileName == null ) return false;
        if( firstFileName == "" ) return false;
      }
      // The output must differ from both inputs, because WriteHeader truncates it before the input
      // data is read below.
      if( firstFileName == outputFileName ) return false;
      if( secondFileName == outputFileName ) return false;

      WavFile first = new WavFile();
      WavFile second = new WavFile();
      WavFile output = new WavFile();
      
      // 初期化
      output.DataSize = 0; output.RiffSize = 0;

      try
      {
        // wavデータ読込
        if( !first.ReadHeader( firstFileName ) ) return false; 
        if( !second.ReadHeader( secondFileName ) ) return false; 

        // サンプリングレート確認
        if( !HasSameFormat(ref first, ref second) ) return false;

        // 新しいヘッダの生成
        output.DataSize = first.DataSize + second.DataSize; 
        // The first RiffSize already counts the 36 header bytes, so only the second file's data is
        // added. For example, two 100-byte data files give 236.
        output.RiffSize = first.RiffSize + second.DataSize; 
        output.BitsPerSample = first.BitsPerSample; 
        output.Channels = first.Channels; 
        output.SampleRate = first.SampleRate;
        output.WriteHeader( outputFileName );

        // もういっちょ
        byte[] data = ReadData( firstFileName ); 
        byte[] secondData = ReadData( secondFileName ); 

        // For example, with 100 and 100 bytes the buffer grows to 200 and the second file's bytes
        // start at offset 100.
        int offset = data.Length; 
        Array.Resize(ref data , data.Length + secondData.Length);
        Array.Copy( secondData, 0, data, offset, secondData.Length );

        AppendData( outputFileName, ref data );
        return true;
      }
      catch (Exception ex)
      {
        throw ex;
      }
      
    }

  }
}
