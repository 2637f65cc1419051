/*
 * Static helpers that dump system properties to a file, split and replace strings, read and write
 * key=value property files, filter by file modified date and list or format directory contents.
 * The methods that read or write property files or walk directories lock on
 * typeof(UtilityMethods), so those calls run one at a time across threads, while the string
 * helpers take no lock. Most methods catch their own exceptions, log them with Log.debug and
 * return null, false, an empty or partial result, or the error text, so callers must check results
 * rather than catch. listFiles builds on listPaths, and outputLocalDirList formats the FileInfo
 * array that listFiles returns.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Collections.Specialized;
using System.Reflection;
using System.Windows.Forms;
using System.Text;
using System.Security.Cryptography;

using System.IO;

namespace WebsiteMonitor.lib
{
    public class UtilityMethods
	{
		
		//=======================
		//========== SYSTEM METHODS
		//=======================
		
		public static void  utilSysProperties(System.IO.FileInfo outputFile)
		{
			try
			{
				NameValueCollection sys = SupportClass1.GetProperties();
				
				System.String text = "";
				
				//line legth
				int max_length = 0;
				// First pass over the keys only finds the longest key length, so the second pass
				// can pad every key to the same width.
				System.Collections.IEnumerator e = sys.Keys.GetEnumerator();
				while (e.MoveNext())
				{
					int length = ((System.String) e.Current).Length;
					if (length > max_length)
						max_length = length;
				}
				
				//output text
				System.Collections.IEnumerator enum2 = sys.Keys.GetEnumerator();
				while (enum2.MoveNext())
				{
					System.String key = (System.String) enum2.Current;
					
					System.String space = "";
					// Pads with limit + 1 spaces so each "=" falls one column past the longest
					// key: with a longest key of 10 and a key of 4, limit is 6 and 7 spaces are
					// added, giving 11 characters before "= ".
					int limit = max_length - key.Length;
					for (int i = 0; i <= limit; i++)
					{
						space = space + " ";
					}
					text = text + key + space + "= " + sys[key] + Paths.line;
				}
				
				//additional text for computer name
				System.String[] keyOther = new System.String[]{"Computer Name", "Username"};
				System.String[] valueOther = new System.String[]{System.Environment.MachineName, System.Environment.UserName};
				for (int i = 0; i < keyOther.Length; i++)
				{
					System.String space = "";
					// If one of these labels is longer than every property key, limit is negative,
					// the padding loop does not run and the "=" follows the label directly.
					int limit = max_length - keyOther[i].Length;
					for (int j = 0; j <= limit; j++)
					{
						space = space + " ";
					}
					text = text + keyOther[i] + space + "= " + valueOther[i] + Paths.line;
				}
                // Overwrites any existing file (append is false) and uses the platform's default
                // encoding.
                StreamWriter w = new StreamWriter(outputFile.FullName, false, System.Text.Encoding.Default);
                w.Write(text.ToCharArray(), 0, text.Length);
                w.Close();
			}
			catch (System.Exception e)
			{
				// Any failure is only logged, so the caller gets no sign that the file was not
				// written.
				Log.debug(e);
			}
		}
		
		//=======================
		//========== STRING METHODS
		//=======================
		
		public static System.String[] parseParams(System.String parameters, System.String tokenizer)
		{
			System.String[] args = null;
			try
			{
				//tokenizer
				SupportClass1.Tokenizer st = new SupportClass1.Tokenizer(parameters, tokenizer);
				
				// The token count is read before any token is taken, so the array is sized exactly
				// to the tokens.
				int len = st.Count;
				args = new System.String[len];
				
				int i = 0;
				
                while (st.HasMoreTokens())
                {
                    args[i] = st.NextToken();
                    i++;
                }

				// An input with no tokens yields null, not an empty array, so callers must check
				// for null.
				if (len == 0)
					args = null;
				return args;
			}
			catch (System.Exception e)
			{
				// On an exception the array filled so far, or null if it was never allocated, is
				// returned.
				Log.debug(e);
			}
			return args;
		}
		
		public static System.Collections.ArrayList getTokens(System.String rowString, System.String sep)
		{
			System.Collections.ArrayList tokens_vector = new System.Collections.ArrayList();
			try
			{
				System.String nextToken = "";
				int sepIndex = 0;
				// Each pass cuts the text before the first separator and keeps the rest: "a,,b,"
				// with "," gives "a", then an empty piece, then "b", leaving an empty tail, so the
				// result is [a, b].
				while ((sepIndex = rowString.IndexOf(sep, 0)) > - 1)
				{
					nextToken = rowString.Substring(0, sepIndex);
					rowString = rowString.Substring(sepIndex + sep.Length);
					
					// Empty pieces from leading, trailing or repeated separators are dropped.
					if (nextToken.Length > 0)
						tokens_vector.Add(nextToken);
				}
				// Text after the last separator is the final token.
				if (rowString.Length > 0)
					tokens_vector.Add(rowString);
			}
			catch (System.SystemException e)
			{
				// A null row throws NullReferenceException, which derives from SystemException, so
				// the method returns an empty list.
				Log.debug(e);
			}
			return tokens_vector;
		}
		
		//------
		public static System.Collections.ArrayList getTokens2(System.String rowString, System.String sep)
		{
			// Splits exactly as getTokens does, but returns a synchronized wrapper around a list
			// with initial capacity 10.
			System.Collections.ArrayList tokens_vector = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
			try
			{
				System.String nextToken = "";
				int sepIndex = 0;
				while ((sepIndex = rowString.IndexOf(sep, 0)) > - 1)
				{
					nextToken = rowString.Substring(0, sepIndex);
					rowString = rowString.Substring(sepIndex + sep.Length);
					
					if (nextToken.Length > 0)
						tokens_vector.Add(nextToken);
				}
				if (rowString.Length > 0)
					tokens_vector.Add(rowString);
			}
			catch (System.SystemException e)
			{
				Log.debug(e);
			}
			return tokens_vector;
		}
		
		//------
		public static System.String replaceString(System.String originalText, System.String findString, System.String replaceString)
		{
			// An empty text returns "". A null argument is not caught here and throws.
			if (originalText.Length <= 0)
			{
				return "";
			}
			
			// Replacing a string with itself would change nothing, so the text is returned as is.
			if (findString.Equals(replaceString))
				return originalText;
			
			int index = 0;
			int start = 0;
			System.String originalTextToBeReplaced = originalText;

			int count = 0;
			
			while (index != - 1)
			{
				// Searching from start, which sits just after the inserted text, keeps a
				// replacement that contains findString from being scanned again: "aXbX" with X to
				// YY gives "aYYbX" with start 3, then "aYYbYY" with start 6, then no match.
				index = originalTextToBeReplaced.IndexOf(findString, start);
				if (index != - 1)
				{
					if (index == 0)
					{
						originalTextToBeReplaced = replaceString + originalTextToBeReplaced.Substring(findString.Length);
						start = replaceString.Length;
					}
					else
					{
						System.String a = originalTextToBeReplaced.Substring(0, index);
						System.String b = replaceString;
						System.String c = originalTextToBeReplaced.Substring(index + findString.Length);
						
						originalTextToBeReplaced = a + b + c;
						
						start = (a + b).Length;
					}
				}
				// Every pass counts, including the one that finds nothing, so at most 101
				// occurrences are replaced and any further ones stay in the text.
				count++;
				
				if (count > 100)
				{
					break;
				}
	     	}
			return originalTextToBeReplaced;
		}
		
		//=======================
		//========== RESOURCE METHODS
		//=======================
		
		//------
		public static System.Collections.Specialized.NameValueCollection loadProperties(System.String filePath)
		{
			// Takes the same lock the two-argument overload takes again; this is allowed because
			// Monitor locks are reentrant for the thread that holds them.
			lock (typeof(UtilityMethods))
			{
				try
				{
					return loadProperties(filePath, null);
				}
				catch (System.Exception e)
				{
					Log.log(Log.debugLogFileInfo, "Failed to read property file: " + (new System.IO.FileInfo(filePath)).Name);
					Log.debug(e);
					return null;
				}
			}
		}
		
		//-----
		public static System.Collections.Specialized.NameValueCollection loadProperties(System.String filePath, System.Collections.Specialized.NameValueCollection defaults)
		{
			lock (typeof(UtilityMethods))
			{
				try
				{
					NameValueCollection props = null;
					// The defaults are copied into a new collection, so the caller's defaults
					// collection is not changed by what is read.
					if (defaults == null)
					{
						props = new NameValueCollection();
					}
					else
					{
						props = new NameValueCollection(defaults);
					}

					System.IO.FileInfo fromFile = new System.IO.FileInfo(filePath);
					// A missing file is created empty, so the result holds only the defaults and
					// the file exists afterwards.
					if (!System.IO.File.Exists(fromFile.FullName))
					{
						SupportClass1.FileSupport.CreateNewFile(fromFile);
					}

					//---
					// The entries read are added to the defaults; a key found in both is joined as a
					// repeated key is.
					using (System.IO.FileStream fs = new System.IO.FileStream(fromFile.FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
					using (System.IO.StreamReader reader = new System.IO.StreamReader(fs))
					{
						System.String data = "";
						while ((data = reader.ReadLine()) != null)
						{
							// Splits at the first "=" only, so "url=a=b" gives the key "url" and
							// the value "a=b". Lines with no "=" are skipped, and only the key is
							// trimmed here.
							int index = data.IndexOf("=");
							if (index != - 1)
							{
								System.String key = data.Substring(0, index);
								key = key.Trim();
								System.String value = data.Substring(index + 1);
								value.TrimStart(new System.Char[]{});
								props.Add(key, value);
							}
						}
						reader.Close();
						fs.Close();
					}
					return props;
				}
				catch (System.Exception e)
				{
					Log.log(Log.debugLogFileInfo, "Failed to read property file: " + (new System.IO.FileInfo(filePath)).Name);
					Log.debug(e);
					// On any failure null is returned, not the defaults.
					return null;
				}
			}
		}
		
		//-----
		public static bool saveProperties(System.Collections.Specialized.NameValueCollection prop, System.String filePath, System.String header)
		{
			lock (typeof(UtilityMethods))
			{
				try
				{
					System.IO.FileInfo toFile = new System.IO.FileInfo(filePath);
					
					// FileMode.Create replaces any existing file, so the file ends up holding
					// exactly the collection's entries.
					System.IO.FileStream fs = new System.IO.FileStream(toFile.FullName, System.IO.FileMode.Create);
					System.IO.StreamWriter writer = new System.IO.StreamWriter(fs);
					for (int i = 0; i < prop.Count; i++)
					{
						// Get(i) joins a key's values with commas, so a key that appeared twice
						// when loaded is written back as one line with both values.
						writer.WriteLine(prop.GetKey(i) + "=" + prop.Get(i));
					}
					writer.Close();
					fs.Close();
					return true;
				}
				catch (System.Exception e)
				{
					Log.debug(e);
					return false;
				}
			}
		}
		
		//-----
		public static System.Collections.Specialized.NameValueCollection addProperties(System.Collections.Specialized.NameValueCollection props1, System.Collections.Specialized.NameValueCollection props2)
		{
			lock (typeof(UtilityMethods))
			{
				try
				{
					// Appends props1's entries into props2 itself, which is changed in place and
					// returned. A key present in both ends up holding both values.
					props2.Add(props1);
				}
				catch (System.Exception e)
				{
					Log.debug(e);
				}
				return props2;
			}
		}
		
		//=======================
		//========== FILE & DIRECTORY METHODS
		//=======================
		
		//-----
		public static bool acceptDate(System.IO.FileInfo file, System.String fileDateCrit1, System.String fileDateValue, System.String fileDateCrit2)
		{
			// LastWriteTime is local time, matching the DateTime.Now used for comparison.
			System.DateTime modified = file.LastWriteTime;
			return acceptDate(ref modified, fileDateCrit1, fileDateValue, fileDateCrit2);
		}
		
		//------
		public static bool acceptDate(ref System.DateTime modified, System.String fileDateCrit1, System.String fileDateValue, System.String fileDateCrit2)
		{
			try
			{
				System.DateTime currentTime = System.DateTime.Now;
				System.DateTime fileModifiedTime = modified;
				
				// NEWER_THAN holds when modified plus N units is still ahead of now, that is, the
				// change is less than N units old. For example, with a change 30 minutes ago and N
				// = 1 hour, modified + 1h is 30 minutes ahead, so the result is true.
				if (fileDateCrit1.Equals(Choices.NEWER_THAN))
				{
					int number = System.Int32.Parse(fileDateValue);
					// Only MINUTE and HOUR are tested; any other unit value is treated as days.
					if (fileDateCrit2.Equals(Choices.MINUTE))
						fileModifiedTime = modified.AddMinutes(number);
					else if (fileDateCrit2.Equals(Choices.HOUR))
						fileModifiedTime = modified.AddHours(number);
					else
						fileModifiedTime = modified.AddDays(number);
					
					if (fileModifiedTime.CompareTo(currentTime) > 0)
						return true;
				}
				// OLDER_THAN holds when modified plus N units is already in the past, that is, the
				// change is more than N units old.
				if (fileDateCrit1.Equals(Choices.OLDER_THAN))
				{
					int number = System.Int32.Parse(fileDateValue);
					if (fileDateCrit2.Equals(Choices.MINUTE))
						fileModifiedTime = modified.AddMinutes(number);
					else if (fileDateCrit2.Equals(Choices.HOUR))
						fileModifiedTime = modified.AddHours(number);
					else
						fileModifiedTime = modified.AddDays(number);
					
					if (fileModifiedTime.CompareTo(currentTime) < 0)
						return true;
				}
				if (fileDateCrit1.Equals(Choices.BETWEEN))
				{
					// The value is "a-b" or "a,b"; each "-" becomes "," so the tokenizer sees two
					// bounds. With "2-5" days and a change 3 days ago, modified + 2 days is in the
					// past and modified + 5 days is ahead, so the result is true. A change 1 day
					// ago fails the first test.
					fileDateValue = fileDateValue.Replace('-', ',');
					SupportClass1.Tokenizer st = new SupportClass1.Tokenizer(fileDateValue, ",");
					
					int from_start = System.Int32.Parse(st.NextToken());
					int from_end = System.Int32.Parse(st.NextToken());
					
					if (fileDateCrit2.Equals(Choices.MINUTE))
						fileModifiedTime = modified.AddMinutes(from_start);
					else if (fileDateCrit2.Equals(Choices.HOUR))
						fileModifiedTime = modified.AddHours(from_start);
					else
						fileModifiedTime = modified.AddDays(from_start);
					
					if (fileModifiedTime.CompareTo(currentTime) < 0)
					{
						if (fileDateCrit2.Equals(Choices.MINUTE))
							fileModifiedTime = fileModifiedTime.AddMinutes(from_end - from_start);
						else if (fileDateCrit2.Equals(Choices.HOUR))
							fileModifiedTime = fileModifiedTime.AddHours(from_end - from_start);
						else
							fileModifiedTime = fileModifiedTime.AddDays(from_end - from_start);
						
						if (fileModifiedTime.CompareTo(currentTime) > 0)
							return true;
					}
				}
				// Reached when no criterion matched or its test failed.
				return false;
			}
			catch (System.Exception e)
			{
				// A non-numeric value or a missing second bound for BETWEEN ends here: it is
				// logged to the output log and the result is false.
				Log.debug(e);
				Log.log(Log.outputLogFileInfo, "Failed to compare based on file modified date.  Error = " + e.Message);
				return false;
			}
		}
		
		//----
		public static System.Collections.ArrayList listPaths(System.IO.FileInfo root, System.Boolean includeDirs, System.Collections.ArrayList filePaths)
		{
			lock (typeof(UtilityMethods))
			{
				try
				{
					// A null root or one that is not a directory leaves the list unchanged.
					if (root != null && System.IO.Directory.Exists(root.FullName))
					{
						System.IO.FileInfo[] files = SupportClass1.FileSupport.GetFiles(root);
						for (int i = 0; i < files.Length; i++)
						{
							// Every entry, file or directory, is added, and each directory's path
							// comes just before its own contents. includeDirs only decides whether
							// subdirectories are descended into.
							filePaths.Add(files[i].FullName);
							if (System.IO.Directory.Exists(files[i].FullName))
							{
								// The recursion appends to the same list and takes the lock again
								// on the same thread, which Monitor allows.
								if (includeDirs)
									listPaths(files[i], true, filePaths);
							}
						}
					}
				}
				catch (System.Exception e)
				{
					Log.debug(e);
				}
				return filePaths;
			}
		}
		
		//----
		public static System.IO.FileInfo[] listFiles(System.IO.FileInfo root, System.Boolean includeDirs)
		{
			lock (typeof(UtilityMethods))
			{
				// Directories in the list become FileInfo objects whose Exists is false, which is
				// why outputLocalDirList also checks Directory.Exists.
				System.Collections.ArrayList sub = listPaths(root, includeDirs, new System.Collections.ArrayList());
				System.IO.FileInfo[] files = new System.IO.FileInfo[sub.Count];
				try
				{
					for (int i = 0; i < sub.Count; i++)
					{
						files[i] = new System.IO.FileInfo(sub[i].ToString());
					}
				}
				catch (System.Exception e)
				{
					// If a path fails to convert, it and the slots after it stay null.
					Log.debug(e);
				}
				return files;
			}
		}
		
		//----
		public static System.String outputLocalDirList(System.IO.FileInfo[] fileList, System.String localDir)
		{
			System.String str = "";
			try
			{
				int list_length = 0;
				System.String toScreen = "";
				System.String fileModTime = "";
				
				System.Globalization.DateTimeFormatInfo formatter = SupportClass1.GetDateTimeFormatInstance(2, 2, System.Globalization.CultureInfo.CurrentCulture);
				
				
				// Only the first 100 entries are listed, and the header says so.
				if (fileList.Length > 100)
				{
					str = "Listing 100 entries: " + localDir;
					list_length = 100;
				}
				else
				{
					str = "Directory listing: " + localDir;
					list_length = fileList.Length;
				}
				
				// An empty array returns this message alone, with no entry lines.
				if (list_length == 0)
				{
					str = "No files in directory:" + localDir;
					return str;
				}
				
				for (int i = 0; i < list_length; i++)
				{
					System.DateTime date = fileList[i].LastWriteTime;
					fileModTime = SupportClass1.FormatDateTime(formatter, date);
					
					System.String writable = "";
					// Builds a two-character flag: "r" when the entry exists as a file or
					// directory, "w" when SupportClass1.FileCanWrite allows it. The results are
					// "rw", "r-" or "--".
					if (fileList[i].Exists || System.IO.Directory.Exists(fileList[i].FullName))
						writable += "r";
					if (SupportClass1.FileCanWrite(fileList[i]))
						writable += "w";
					if (writable.Length == 0)
						writable = "--";
					if (writable.Length == 1)
						writable += "-";
					
					// Each line reads name, time, then "[DIR]" or the length, then the flag, each
					// separated by five spaces.
					toScreen = fileList[i].Name + "     " + fileModTime;
					if (System.IO.Directory.Exists(fileList[i].FullName))
						toScreen = toScreen + "     [DIR]";
					else
						toScreen = toScreen + "     " + SupportClass1.FileLength(fileList[i]);
					
					toScreen = toScreen + "     " + writable;
					
					//----
					str = str + Paths.line + toScreen;
				}
				return str;
			}
			catch (System.Exception e)
			{
				Log.debug(e);
				// On failure the exception text is returned in place of the listing.
				return e.ToString();
			}
		}
		
	} //- end of class UtilityMethods
}
