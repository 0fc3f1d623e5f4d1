/*
 * Groups string and file helpers around names built as a base, a decoded separator, a fresh GUID
 * and a decoded ending. BuildRowKey and BuildUniqueFileName build such names, and
 * GetSafeFileBaseName checks for that tail and cuts it off. Several helpers split text at the last
 * or first occurrence of one decoded marker, and most fixed strings pass through
 * StringCodec.DecodeString before use. The class also reads a command path from a registry default
 * value, builds display text from settings, and deletes files in a directory tree. It keeps no
 * fields, so the methods share no state.
 */
using App.Configuration;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

namespace App
{
    internal class PathTools 
    {
        #region 重命名
        /// <summary>
        /// Replaces eleven decoded fragments in turn with a decoded value. Order matters, because
        /// one replacement can join text into a fragment checked later. A null name throws, and
        /// nothing here catches it.
        /// </summary>
        public string SanitizeName(string name)
        {
            name = name.Replace(StringCodec.DecodeString("*"), StringCodec.DecodeString(""));
            name = name.Replace(StringCodec.DecodeString("."), StringCodec.DecodeString(""));
            name = name.Replace(StringCodec.DecodeString("]"), StringCodec.DecodeString(""));
            name = name.Replace(StringCodec.DecodeString(">"), StringCodec.DecodeString(""));
            name = name.Replace(StringCodec.DecodeString("$"), StringCodec.DecodeString(""));
            name = name.Replace(StringCodec.DecodeString("+"), StringCodec.DecodeString(""));
            name = name.Replace(StringCodec.DecodeString(";"), StringCodec.DecodeString(""));
            name = name.Replace(StringCodec.DecodeString("}"), StringCodec.DecodeString(""));
            name = name.Replace(StringCodec.DecodeString("#"), StringCodec.DecodeString(""));
            name = name.Replace(StringCodec.DecodeString("="), StringCodec.DecodeString(""));
            name = name.Replace(StringCodec.DecodeString("?"), StringCodec.DecodeString(""));
            return name;
        }
        #endregion

        #region 字符串
        /// <summary>
        /// Picks a header by language. When AppSettings.Default.Lang equals the decoded code it
        /// uses one decoded value; otherwise it joins txt196, a decoded piece, a decoded separator,
        /// txt197 and a closing piece. The short and minimal variants below share this header and
        /// differ only in how many decoded pieces follow: nine here, four and one there.
        /// </summary>
        public string BuildLocalizedText()
        {
            string lang = StringCodec.DecodeString("");
            if (AppSettings.Default.Lang == StringCodec.DecodeString("gů"))
            {
                lang = StringCodec.DecodeString("");
            }
            else
            {
                lang = AppSettings.Default.txt196 + StringCodec.DecodeString("xĩȬ̫");
                lang = lang + StringCodec.DecodeString("}") + AppSettings.Default.txt197 + StringCodec.DecodeString("");
            }
            lang += StringCodec.DecodeString("");
            lang += StringCodec.DecodeString("");
            lang += StringCodec.DecodeString("");
            lang += StringCodec.DecodeString("");
            lang += StringCodec.DecodeString("");
            lang += StringCodec.DecodeString("");
            lang += StringCodec.DecodeString("");
            lang += StringCodec.DecodeString("");
            lang += StringCodec.DecodeString("");
            return lang;
        }
        public string BuildLocalizedTextShort()
        {
            string text = StringCodec.DecodeString("");
            if (AppSettings.Default.Lang == StringCodec.DecodeString("gů"))
            {
                text = StringCodec.DecodeString("");
            }
            else
            {
                text = AppSettings.Default.txt196 + StringCodec.DecodeString("xĩȬ̫");
                text = text + StringCodec.DecodeString("}") + AppSettings.Default.txt197 + StringCodec.DecodeString("");
            }
            text += StringCodec.DecodeString("");
            text += StringCodec.DecodeString("");
            text += StringCodec.DecodeString("");
            text += StringCodec.DecodeString("");
            return text;
        }
        public string BuildLocalizedTextMinimal()
        {
            string text = StringCodec.DecodeString("");
            if (AppSettings.Default.Lang == StringCodec.DecodeString("gů"))
            {
                text = StringCodec.DecodeString("");
            }
            else
            {
                text = AppSettings.Default.txt196 + StringCodec.DecodeString("xĩȬ̫");
                text = text + StringCodec.DecodeString("}") + AppSettings.Default.txt197 + StringCodec.DecodeString("");
            }
            text += StringCodec.DecodeString("");
            return text;
        }
        /// <summary>
        /// Returns the text after the last marker. Example: for a 10-character text whose last
        /// marker sits at index 6, Substring(7, 3) gives the final three characters. With no marker
        /// the index is -1, so the whole text comes back. Texts of two characters or fewer, a null
        /// text and any exception all fall back to the decoded default.
        /// </summary>
        public string GetTextAfterLastBracket(string text)
        {
            string result = StringCodec.DecodeString("");
            try
            {
                if (text.Length > 2)
                {
                    int index = 0;
                    index = text.LastIndexOf(StringCodec.DecodeString("]"));
                    // DecodeString keeps the input's length, so the marker is one character and
                    // index + 1 starts just after it.
                    result = text.Substring(index + 1, text.Length - index - 1);
                }
            }
            catch (Exception ex)
            {
                result = StringCodec.DecodeString("");
            }
            return result;
        }
        public string GetTextBeforeLastBracket(string text)
        {
            string result = StringCodec.DecodeString("");
            try
            {
                if (text.Length > 2)
                {
                    int index = 0;
                    index = text.LastIndexOf(StringCodec.DecodeString("]"));
                    // With no marker the index is -1 and Substring throws, so the catch returns
                    // the decoded default rather than the text.
                    result = text.Substring(0, index);
                }
            }
            catch (Exception ex)
            {
                result = StringCodec.DecodeString("");
            }
            return result;
        }
        public string GetTextBeforeFirstBracket(string text)
        {
            string result = StringCodec.DecodeString("");
            try
            {
                if (text.Length > 2)
                {
                    int index = 0;
                    index = text.IndexOf(StringCodec.DecodeString("]"));
                    // Splits at the first marker instead of the last; a missing marker again ends
                    // in the catch.
                    result = text.Substring(0, index);
                }
            }
            catch (Exception ex)
            {
                result = StringCodec.DecodeString("");
            }
            return result;
        }
        public string TrimFromLastBracket(string text)
        {
            // Passes true, so the trailing marker is matched without regard to case.
            return TrimFromLastOccurrence(text, StringCodec.DecodeString("]"), true);
        }
        /// <summary>
        /// Removes dele once, and only when it ends the string. With deleEnd true the comparison
        /// uses upper-cased copies, so case is ignored; with false it is exact. Example: "fileABC"
        /// with "abc" and deleEnd true finds the upper-cased match at 4, which equals 7 - 3, so the
        /// result is "file". An empty string is returned unchanged.
        /// </summary>
        public string TrimFromLastOccurrence(string originalString, string dele, bool deleEnd)
        {
            //查找最后的指定字符串的位置
            int originalStringLength = originalString.Length;
            if (originalStringLength > 0)
            {
                //如果是从尾部去除要进行去除的字符串
                int lastdeleIndexOf = originalString.LastIndexOf(dele);
                int originalStringStringLength = originalString.Length;
                int deleLength = dele.Length;
                bool needDele = ((lastdeleIndexOf == (originalStringStringLength - deleLength)) && !deleEnd)
                    || ((originalString.ToUpper().LastIndexOf(dele.ToUpper()) == (originalString.Length - dele.Length)) && deleEnd);
                //这里用大写判断是为了处理一些大写的指定字符串
                if (needDele)
                {
                    originalString = originalString.Remove(originalString.Length - dele.Length);
                }
            }
            return originalString;
        }
        #endregion

        #region 注册表
        /// <summary>
        /// Opens a decoded subkey of HKEY_CLASSES_ROOT read-only and reads its default value, which
        /// is null when the key is missing. ExtractCommandPath then reduces that value to the
        /// program path.
        /// </summary>
        public string ReadRegistryCommand() //注册表值
        {
            string file = StringCodec.DecodeString("");
            Microsoft.Win32.RegistryKey regFile = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(file, false);
            Object regPath = regFile == null ? null : regFile.GetValue(null, null);
            return ExtractCommandPath((string)regPath);
        }
        /// <summary>
        /// Returns the first token of a command line. If the text starts with a quote, the result
        /// runs from after it to the next quote, so a quoted C:\a b\x.exe followed by %1 gives C:\a
        /// b\x.exe. Otherwise it runs up to the first space, so x.exe %1 gives x.exe. A null or
        /// empty input gives an empty result.
        /// </summary>
        private string ExtractCommandPath(string file)
        {
            char c = ' ';
            int sDele = 0;

            if (string.IsNullOrEmpty(file))
            {
                return "";
            }
            if (file[0] == '"')
            {
                c = '"';
                sDele = 1;
            }

            // Starts at 1 so that an opening quote is not taken as its own closing quote.
            for (int i = 1; i < file.Length; i++)
            {
                if (file[i] == c)
                {
                    return file.Substring(sDele, i - sDele);
                }
            }

            // When no terminator is found, the whole text is returned, including an unmatched
            // opening quote.
            return file;
        }
        #endregion

        #region dataGridView选中行内容
        /// <summary>
        /// Builds a key from the row's first-column value, a decoded separator, a new GUID and a
        /// decoded ending, so repeated calls for the same row differ. A null cell value throws.
        /// </summary>
        internal string BuildRowKey(KryptonDataGridView grid, int rowIndex)
        {
            return grid[0, rowIndex].Value.ToString() + StringCodec.DecodeString("/") + System.Guid.NewGuid().ToString() + StringCodec.DecodeString(".avi");
        }
        #endregion

        #region 获得原始文件名
        internal string BuildUniqueFileName(string path)
        {
            // GetSafeFileBaseName also calls GetTextAfterLastBracket, so the text passes that
            // split twice. The second pass keeps a marker-free text whole when it is longer than
            // two characters.
            return GetSafeFileBaseName(GetTextAfterLastBracket(path)) + StringCodec.DecodeString("/") + System.Guid.NewGuid().ToString() + StringCodec.DecodeString(".avi");
        }

        /// <summary>
        /// The tail is removed only when the last 14 characters equal a decoded ending and the
        /// character 51 from the end is the decoded separator. The 36 characters between them match
        /// the length of a GUID's default string. Example: a 60-character text that passes both
        /// checks keeps its first 9 characters.
        /// </summary>
        internal string GetSafeFileBaseName(string path)
        {
            path = GetTextAfterLastBracket(path);
            if (path.Length > 51)
            {
                string suffix = path.Substring(path.Length - 14, 14);
                if (suffix == StringCodec.DecodeString(""))
                {
                    if (path.Substring(path.Length - 51, 1) == StringCodec.DecodeString("/"))
                    {
                        string original = path;
                        path = original.Substring(0, path.Length - 51);
                    }
                }
            }
            // Drops any directory part and extension, then swaps one decoded fragment for another.
            path = System.IO.Path.GetFileNameWithoutExtension(path);
            path = path.Replace(StringCodec.DecodeString("\u007F"), StringCodec.DecodeString(","));
            return path;
        }
        #endregion

        #region 文件操作
        /// <summary>
        /// Deletes files under a directory and leaves every directory in place; with father false,
        /// only the top-level files go. It returns false when the directory is missing or any
        /// delete fails, and files deleted before the failure stay deleted.
        /// </summary>
        public bool DeleteDirectoryContents(string file, bool father)
        {
            bool result = false;

            try
            {
                if (!System.IO.Directory.Exists(file))
                {
                    result = false;
                    throw new DirectoryNotFoundException(file + StringCodec.DecodeString(""));
                }

                // The subdirectory list is read before any deletion, so it stays fixed for the
                // loop below.
                string[] beforeDir = System.IO.Directory.GetDirectories(file);
                //删除文件
                //1级
                string[] rootFile = System.IO.Directory.GetFiles(file);
                foreach (string file_1 in rootFile) //根级目录文件
                {
                    System.IO.File.Delete(file_1);
                }
                for (int i = 0; i < beforeDir.Length; i++)
                {
                    //根
                    string[] root = System.IO.Directory.GetFiles(beforeDir[i]);

                    if (father == true)
                    {
                        foreach (string file_1 in root)
                        {
                            System.IO.File.Delete(file_1);
                        }

                        // The recursion reaches deeper levels, but its result is ignored, so a
                        // failure below does not change this call's return value.
                        foreach (string localfile in beforeDir)
                        {
                            //递归，逐个处理
                            DeleteDirectoryContents(localfile, father);
                        }
                    }
                }
                result = true;
            }
            catch (Exception ex)
            {
                // The exception thrown for a missing directory also lands here, so that case
                // reports false as well.
                result = false;
            }

            return result;
        }
        #endregion
    }
}
