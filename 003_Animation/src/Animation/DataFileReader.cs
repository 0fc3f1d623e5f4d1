/*
 * Reads a text file of delimited lines into three parallel lists. ReadPairs fills them and returns
 * the first column, and GetSecondColumn and GetExtras return the other two from the same read,
 * ignoring their path argument.
 */
using System;
using System.Collections;
using System.IO;

namespace Animation
{
	class DataFileReader
	{
		/// <summary>
		/// These lists are returned to callers and are cleared by the next ReadPairs call.
		/// </summary>
		private ArrayList firstColumn = new ArrayList();

		private ArrayList secondColumn = new ArrayList();

		private ArrayList thirdColumn = new ArrayList();

		/// <summary>
		/// Splits each line on ';' or ',' and skips lines starting with "++" or "+-". A missing
		/// second field takes defaultValue and a missing third a fixed placeholder, so the lists
		/// stay the same length; "a.png;5" yields "a.png", "5" and the placeholder. A read error is
		/// printed and replaced by a new Exception.
		/// </summary>
		internal ArrayList ReadPairs(string path, string defaultValue)
		{
			try
			{
				firstColumn.Clear();
				secondColumn.Clear();
				thirdColumn.Clear();
				try
				{
					System.IO.StreamReader reader = System.IO.File.OpenText(path);

					string line = reader.ReadLine();
					string[] parts;

					char[] separators = new char[2] { ';', ',' };
					int count = 0;
					while (line != null)
					{
						parts = line.Split(separators);
						if (line.StartsWith("++") || line.StartsWith("+-"))
						{
							line = reader.ReadLine();
							continue;
						}
						try
						{
							thirdColumn.Add(parts.Length < 3 ? StringDecoder.Decode("ʆɮʕͣцԯ") : parts[2]);
							if (parts.Length < 2)
							{
								secondColumn.Add(defaultValue);
							}
							else
							{
								secondColumn.Add(parts[1]);
							}
							firstColumn.Add(parts[0]);
							count++;
						}
						catch (System.ArgumentException)
						{
							System.Console.WriteLine("" + parts[0]);
						}
						line = reader.ReadLine();
					}
					reader.Close();
				}
				catch (Exception ex)
				{
					System.Console.Write("" + ex.Message + StringDecoder.Decode("\u000B"));
					throw new Exception();
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return firstColumn;
		}

		internal ArrayList GetSecondColumn(string path)
		{
			return secondColumn;
		}

		internal ArrayList GetExtras(string path)
		{
			return thirdColumn;
		}
	}
}
