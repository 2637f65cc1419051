/*
 * Tests the program's helper routines: saving and loading property files, the directory listing
 * text, splitting parameter strings, date filters, recursive file and folder listing, reading a
 * site file's task parameters, and column sorting in the results table. The constructor empties
 * the sites, variables, task log and settings folders, so every test starts with no data. The
 * results test calls a private click handler through reflection on a form that is really shown.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;
using WebsiteMonitor.lib;
using Xunit;

namespace WebsiteMonitor.Tests
{
	public class SupportTests
	{
		public SupportTests()
		{
			// xUnit builds a new instance for each test, so this reset runs before every test and
			// files from one test never reach another.
			TestData.Reset();
		}

		[Fact]
		public void PropertiesAreSavedAndLoadedAgain()
		{
			string path = Paths.SETTINGS_FOLDER + Path.DirectorySeparatorChar + "props";
			NameValueCollection props = new NameValueCollection();
			props.Set("URL", "http://a.example/?x=1");
			props.Set("EMPTY", "");
			Assert.True(UtilityMethods.saveProperties(props, path, ""));

			NameValueCollection loaded = UtilityMethods.loadProperties(path);
			Assert.Equal("http://a.example/?x=1", loaded["URL"]);
			Assert.Equal("", loaded["EMPTY"]);
			// A missing file is created empty.
			Assert.Empty(UtilityMethods.loadProperties(path + "_missing"));
			// Loading a path that does not exist returns an empty collection and also leaves an
			// empty file at that path.
			Assert.True(File.Exists(path + "_missing"));

			// Defaults are kept beside the entries read.
			NameValueCollection defaults = new NameValueCollection();
			defaults.Set("DEFAULT", "d");
			NameValueCollection withDefaults = UtilityMethods.loadProperties(path, defaults);
			Assert.Equal("d", withDefaults["DEFAULT"]);
			Assert.Equal("http://a.example/?x=1", withDefaults["URL"]);
			// Each of these settings has a file of its own.
			Assert.NotEqual(Paths.APPEND_FILENAME_SETTINGS_FILEPATH, Paths.STARTUP_TASKS_SETTINGS_FILEPATH);
		}

		[Fact]
		public void DirectoryListingShowsEachFilesLastWriteTime()
		{
			string path = Paths.SETTINGS_FOLDER + Path.DirectorySeparatorChar + "listed";
			File.WriteAllText(path, "x");
			DateTime written = new DateTime(2026, 3, 4, 5, 6, 7);
			File.SetLastWriteTime(path, written);

			// The listing puts the file name, five spaces and then the formatted last write time.
			// The expected date is built below with the same formatter and the same arguments, so
			// the test passes under any current culture.
			string listing = UtilityMethods.outputLocalDirList(new FileInfo[] { new FileInfo(path) }, Paths.SETTINGS_FOLDER);

			string shown = SupportClass1.FormatDateTime(SupportClass1.GetDateTimeFormatInstance(2, 2, System.Globalization.CultureInfo.CurrentCulture), written);
			Assert.Contains("listed     " + shown, listing);
		}

		[Fact]
		public void ParseParamsSplitsOnEveryDelimiter()
		{
			// Every character of the second argument is a delimiter, and runs of them give no
			// empty tokens. In "a, b;c" the ", " between a and b counts as one split, which gives
			// three items. A string made only of delimiters returns null, not an empty array.
			Assert.Equal(new string[] { "a", "b", "c" }, UtilityMethods.parseParams("a, b;c", ", ;"));
			Assert.Null(UtilityMethods.parseParams(";;", ";"));
		}

		[Fact]
		public void AcceptDateAppliesEachCriterion()
		{
			// The date is ten minutes old. It is newer than 30 minutes but not 5, older than 5
			// minutes but not an hour, and inside 5-15 minutes but not 1-2 hours.
			DateTime tenMinutesAgo = DateTime.Now.AddMinutes(-10);
			Assert.True(UtilityMethods.acceptDate(ref tenMinutesAgo, Choices.NEWER_THAN, "30", Choices.MINUTE));
			Assert.False(UtilityMethods.acceptDate(ref tenMinutesAgo, Choices.NEWER_THAN, "5", Choices.MINUTE));
			Assert.True(UtilityMethods.acceptDate(ref tenMinutesAgo, Choices.OLDER_THAN, "5", Choices.MINUTE));
			Assert.False(UtilityMethods.acceptDate(ref tenMinutesAgo, Choices.OLDER_THAN, "1", Choices.HOUR));
			Assert.True(UtilityMethods.acceptDate(ref tenMinutesAgo, Choices.BETWEEN, "5-15", Choices.MINUTE));
			Assert.False(UtilityMethods.acceptDate(ref tenMinutesAgo, Choices.BETWEEN, "1,2", Choices.HOUR));
			// A range without its end is refused.
			Assert.False(UtilityMethods.acceptDate(ref tenMinutesAgo, Choices.BETWEEN, "5", Choices.MINUTE));
		}

		[Fact]
		public void RecursiveListFindsNestedFilesAndFolders()
		{
			TestData.WriteSite("one", "http://a.example/");
			TestData.WriteSite("shop" + Path.DirectorySeparatorChar + "deep" + Path.DirectorySeparatorChar + "two", "http://b.example/");

			RecursiveList list = new RecursiveList();
			list.listFiles(new FileInfo(Paths.SITES_FOLDER));
			list.listFolders(new FileInfo(Paths.SITES_FOLDER));

			ArrayList files = new ArrayList();
			foreach (FileInfo f in list.FileList) files.Add(f.Name);
			ArrayList folders = new ArrayList();
			foreach (FileInfo f in list.FolderList) folders.Add(f.Name);
			// The nested file comes before the top-level one, and a parent folder comes before its
			// child.
			Assert.Equal(new object[] { "two", "one" }, files.ToArray());
			Assert.Equal(new object[] { "shop", "deep" }, folders.ToArray());
		}

		[Fact]
		public void TaskParametersOfASiteFileAreRead()
		{
			// The remaining arguments are name and value pairs that overwrite the blank values
			// WriteSite gives parameters 2 and up. Parameter 0 becomes the file name.
			string path = TestData.WriteSite("mysite", "http://a.example/start.html", Task.PARAMETERS[3], "25", Task.PARAMETERS[7], "\\.zip");

			string[] values = ReadData.getTaskParameters(path);

			Assert.Equal(Task.PARAMETERS.Length, values.Length);
			Assert.Equal("mysite", values[0]);
			Assert.Equal("http://a.example/start.html", values[1]);
			Assert.Equal("25", values[3]);
			Assert.Equal("\\.zip", values[7]);
		}

		[Fact]
		public void ResultsColumnClickSortsDatesAndSizesAndReverses()
		{
			SiteResultsTable results = new SiteResultsTable("nosuchsite");
			// A list view sorts once its window exists, as it does on screen.
			results.Show();
			ListView list = TestData.Field<ListView>(results, "listViewResults");
			// Waits until the form's background loading has finished, so it cannot change the list
			// while the rows below are added.
			TestData.WaitFor(() => !TestData.Field<System.ComponentModel.BackgroundWorker>(results, "backgroundWorker1").IsBusy);
			string[][] rows = new string[][]
			{
				new string[] { "http://a.example/1", "12/1/2026 9:00:00 AM", "", ".htm", "10" },
				new string[] { "http://a.example/2", "2/1/2026 9:00:00 AM", "", ".htm", "" },
				new string[] { "http://a.example/3", "11/30/2026 9:00:00 AM", "", ".htm", "9" }
			};
			foreach (string[] row in rows) list.Items.Add(new ListViewItem(row));

			// Column 1 is sorted as dates (2/1, then 11/30, then 12/1), giving rows 2, 3, 1. A
			// second click on the same column reverses the order.
			TestData.Call(results, "listViewResults_ColumnClick", list, new ColumnClickEventArgs(1));
			Assert.Equal(new string[] { "2", "3", "1" }, order(list));
			TestData.Call(results, "listViewResults_ColumnClick", list, new ColumnClickEventArgs(1));
			Assert.Equal(new string[] { "1", "3", "2" }, order(list));
			// Sizes sort as numbers, with the empty size first.
			TestData.Call(results, "listViewResults_ColumnClick", list, new ColumnClickEventArgs(4));
			// A text sort would put "10" before "9".
			Assert.Equal(new string[] { "2", "3", "1" }, order(list));
			results.Dispose();
		}

		private static string[] order(ListView list)
		{
			string[] result = new string[list.Items.Count];
			for (int i = 0; i < result.Length; i++)
			{
				// Each test URL ends in its row number, so the last character names the row.
				result[i] = list.Items[i].Text.Substring(list.Items[i].Text.Length - 1);
			}
			return result;
		}
	}
}
