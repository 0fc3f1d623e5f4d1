/*
 * Writes the rows of a DataGridView as lines of a new text file. When the audio setting is
 * non-empty, one line from it comes first, with a prefix chosen by DoAudio. A three-column grid
 * writes columns 1 and 2 joined by a semicolon. Larger grids write a label from column 1 or 4 and
 * pick one of two line formats by checking column 2's text. Export also changes the grid: it fills
 * empty column 3 cells and, when it falls back to column 1, clears column 4.
 */
namespace App
{
    internal class FrameExporter
    {
        public void Export(string fileName, System.Windows.Forms.DataGridView grid, bool option, bool useAlternateColumn)
        {
            System.IO.StreamWriter writer;
            // The label column is 1, or 4 when useAlternateColumn is set. An empty label cell
            // falls back to column 1 below.
            int column = 1;
            if (useAlternateColumn)
            {
                column = 4;
            }
            // CreateText overwrites an existing file. The finally block closes the writer even
            // when a row throws.
            writer = System.IO.File.CreateText(fileName);
            try
            {
                if (App.Configuration.AppSettings.Default.audio != StringCodec.DecodeString(""))
                {
                    if (App.Configuration.AppSettings.Default.DoAudio)
                    {
                        writer.WriteLine(StringCodec.DecodeString(")Ī") + App.Configuration.AppSettings.Default.audio);
                    }
                    else
                    {
                        writer.WriteLine(StringCodec.DecodeString(")Ĭ") + App.Configuration.AppSettings.Default.audio);
                    }
                }
                string text = StringCodec.DecodeString("");
                for (int row = 0; row < grid.RowCount; row++)
                {
                    if (grid.ColumnCount == 3)
                    {
                        // frmTClip's grid: name, path or effect, frames.
                        writer.WriteLine(string.Concat(grid[1, row].Value, ";", grid[2, row].Value));
                        continue;
                    }
                    // The cast throws if column 2 holds a non-string value. The exception leaves
                    // Export after the writer is closed.
                    text = (string)grid[2, row].Value;
                    if (text != null)
                    {
                        // Removes every occurrence of eleven single characters. What remains is
                        // empty only if column 2 contained nothing else.
                        text = text.Replace(StringCodec.DecodeString("1"), StringCodec.DecodeString("")).Replace(StringCodec.DecodeString("0"), StringCodec.DecodeString("")).Replace(StringCodec.DecodeString("3"), StringCodec.DecodeString("")).Replace(StringCodec.DecodeString("2"), StringCodec.DecodeString("")).Replace(StringCodec.DecodeString("5"), StringCodec.DecodeString("")).Replace(StringCodec.DecodeString("4"), StringCodec.DecodeString("")).Replace(StringCodec.DecodeString("7"), StringCodec.DecodeString("")).Replace(StringCodec.DecodeString("6"), StringCodec.DecodeString("")).Replace(StringCodec.DecodeString("9"), StringCodec.DecodeString("")).Replace(StringCodec.DecodeString("8"), StringCodec.DecodeString("")).Replace(StringCodec.DecodeString("!"), StringCodec.DecodeString(""));
                    }
                    // Storing an empty value here lets the ToString call below work for rows with
                    // no duration. The change stays in the grid.
                    if (grid[3, row].Value == null)
                    {
                        grid[3, row].Value = StringCodec.DecodeString("");
                    }
                    string checkedText = text;
                    if (checkedText == null)
                    {
                        checkedText = StringCodec.DecodeString("");
                    }
                    string duration = grid[3, row].Value.ToString().Replace(StringCodec.DecodeString(":"), StringCodec.DecodeString(""));
                    bool columnEmpty = string.Concat(grid[column, row].Value) == StringCodec.DecodeString("");
                    // The first format is used when column 2 is non-empty but consists only of the
                    // stripped characters. Null, empty, or other text falls to the second format.
                    if (checkedText == StringCodec.DecodeString("") && string.Concat(grid[2, row].Value) != StringCodec.DecodeString(""))
                    {
                        // With an empty label cell, column 1 supplies the label and column 4 is
                        // cleared.
                        if (columnEmpty)
                        {
                            writer.WriteLine(string.Concat(new object[] { grid[1, row].Value, StringCodec.DecodeString(":"), grid[2, row].Value, StringCodec.DecodeString(":"), duration }));
                            grid[4, row].Value = StringCodec.DecodeString("");
                        }
                        else
                        {
                            writer.WriteLine(string.Concat(new object[] { grid[column, row].Value, StringCodec.DecodeString(":"), grid[2, row].Value, StringCodec.DecodeString(":"), duration }));
                        }
                    }
                    else
                    {
                        if (columnEmpty)
                        {
                            writer.WriteLine(string.Concat(grid[1, row].Value, StringCodec.DecodeString("?ķȲ̺"), duration));
                            grid[4, row].Value = StringCodec.DecodeString("");
                        }
                        else
                        {
                            writer.WriteLine(string.Concat(grid[column, row].Value, StringCodec.DecodeString("?ķȲ̺"), duration));
                        }
                    }
                }
            }
            finally
            {
                writer.Close();
            }
        }
        /// <summary>
        /// Does nothing with its arguments.
        /// </summary>
        public void Ignore(string fileName, object value)
        {
        }
    }
}
