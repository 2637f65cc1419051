/*
 * Static helpers that create an empty file only when nothing is at the path, list a folder's
 * sub-folders and then its files in ordinal order, read environment values into a name-value
 * collection, split text into tokens, and build culture date-time patterns. Tokenizer splits its
 * whole text once and then hands out tokens through a cursor, so HasMoreTokens should guard each
 * NextToken. GetDateTimeFormatInstance stores its combined pattern in FullDateTimePattern, which
 * FormatDateTime then reads, so a format must come from it first.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;

namespace WebsiteMonitor
{
	/// <summary>
	/// File, token and date helpers shared by the lib classes and the registration code.
	/// </summary>
	public class SupportClass1
	{
		public enum DateTimeFormat
		{
			MEDIUM_DATE_PATTERN = 2,
			SHORT_TIME_PATTERN = 3
		}

		public class FileSupport
		{
			/// <summary>
			/// Creates an empty file; false when it already exists.
			/// </summary>
			public static bool CreateNewFile(FileInfo file)
			{
				if (File.Exists(file.FullName) || Directory.Exists(file.FullName))
				{
					return false;
				}
				// Create returns an open stream; closing it at once leaves an empty file and
				// releases the handle.
				file.Create().Close();
				return true;
			}

			/// <summary>
			/// The sub-folders and files of a folder, folders first, each as a FileInfo.
			/// </summary>
			public static FileInfo[] GetFiles(FileInfo folder)
			{
				string[] dirs = Directory.GetDirectories(folder.FullName);
				string[] files = Directory.GetFiles(folder.FullName);
				Array.Sort(dirs, StringComparer.Ordinal);
				Array.Sort(files, StringComparer.Ordinal);
				// Files follow the folders: two folders and three files fill slots 0-1 and 2-4.
				FileInfo[] result = new FileInfo[dirs.Length + files.Length];
				for (int i = 0; i < dirs.Length; i++)
				{
					result[i] = new FileInfo(dirs[i]);
				}
				for (int i = 0; i < files.Length; i++)
				{
					result[dirs.Length + i] = new FileInfo(files[i]);
				}
				return result;
			}
		}

		public static NameValueCollection GetProperties()
		{
			NameValueCollection properties = new NameValueCollection();
			properties.Add("os.name", Environment.OSVersion.Platform.ToString());
			properties.Add("os.version", Environment.OSVersion.Version.ToString());
			properties.Add("runtime.version", Environment.Version.ToString());
			properties.Add("user.dir", Environment.CurrentDirectory);
			properties.Add("user.home", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
			properties.Add("file.separator", Path.DirectorySeparatorChar.ToString());
			properties.Add("path.separator", Path.PathSeparator.ToString());
			properties.Add("line.separator", Environment.NewLine);
			return properties;
		}

		/// <summary>
		/// Splits a text on any of the delimiter characters, dropping empty pieces.
		/// </summary>
		public class Tokenizer
		{
			private string[] tokens;
			private int position = 0;

			public Tokenizer(string text, string delimiters)
			{
				// Each character of delimiters splits on its own, and runs of them yield no empty
				// tokens: "a,,b" split on "," gives two tokens.
				tokens = text.Split(delimiters.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			}

			public int Count
			{
				get { return tokens.Length - position; }
			}

			public bool HasMoreTokens()
			{
				return position < tokens.Length;
			}

			public string NextToken()
			{
				if (!HasMoreTokens())
				{
					throw new ArgumentOutOfRangeException("no more tokens");
				}
				return tokens[position++];
			}
		}

		/// <summary>
		/// Styles: 0 full, 1 long, 2 medium, 3 short; the pattern is kept in FullDateTimePattern.
		/// </summary>
		public static DateTimeFormatInfo GetDateTimeFormatInstance(int dateStyle, int timeStyle, CultureInfo culture)
		{
			// Cloning gives a writable copy, so setting the pattern neither throws on a read-only
			// culture format nor changes it.
			DateTimeFormatInfo format = (DateTimeFormatInfo)culture.DateTimeFormat.Clone();
			// Date styles up to 1 take the long pattern, 2 a fixed month pattern, and 3 and up the
			// short one; time styles up to 2 are long. For example, dateStyle 2 with timeStyle 3
			// in the invariant culture gives "MMM d, yyyy HH:mm".
			string datePattern = dateStyle <= 1 ? format.LongDatePattern : (dateStyle == 2 ? "MMM d, yyyy" : format.ShortDatePattern);
			string timePattern = timeStyle <= 2 ? format.LongTimePattern : format.ShortTimePattern;
			format.FullDateTimePattern = datePattern + " " + timePattern;
			return format;
		}

		public static string FormatDateTime(DateTimeFormatInfo format, DateTime date)
		{
			return date.ToString(format.FullDateTimePattern, format);
		}

		public static bool FileCanWrite(FileInfo file)
		{
			if (Directory.Exists(file.FullName))
			{
				return (new DirectoryInfo(file.FullName).Attributes & FileAttributes.ReadOnly) == 0;
			}
			return File.Exists(file.FullName) && !file.IsReadOnly;
		}

		public static long FileLength(FileInfo file)
		{
			// Length would throw for a missing file or for a folder, so both give 0.
			return File.Exists(file.FullName) ? file.Length : 0;
		}
	}
}
