/*
 * Tests the main window and its smaller forms through their private controls and handlers, reached
 * with TestData's reflection helpers. Each test starts from TestData.Reset and writes site files,
 * variables files or logs. It then builds a form or calls a static helper, and checks the text
 * shown or the files left on disk. Tests that build a window dispose it with using. The site tree
 * is a static field of the main window, so selections go through it.
 */
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WebsiteMonitor.lib;
using Xunit;

namespace WebsiteMonitor.Tests
{
	public class MainWindowTests
	{
		private static readonly string sep = Path.DirectorySeparatorChar.ToString();

		public MainWindowTests()
		{
			TestData.Reset();
		}

		[Fact]
		public void StartShowsTheGreetingTotalsAndTrialEnd()
		{
			TestData.WriteSite("shop" + sep + "alpha", "http://a.example/");
			TestData.WriteSite("shop" + sep + "beta", "http://b.example/");
			// Alpha's variables hold two Updated entries, giving two pages; beta has none but
			// still counts as a site.
			File.WriteAllText(TestData.VariablesFile("alpha"), "LastRun=1/1/2026 10:00:00 AM\nUpdated_httpSCOLONFSLASHFSLASHa.exampleFSLASH=1/1/2026 10:00:00 AM\nUpdated_httpSCOLONFSLASHFSLASHa.exampleFSLASHb.html=1/1/2026 10:00:00 AM\n");
			File.WriteAllText(TestData.VariablesFile("overall_statistics_file"), "TotalPagesMonitored=2\nTotalSiteRuns=1\n");

			CollectDataWebsiteMonitor totals = new CollectDataWebsiteMonitor();
			Assert.Equal("2", totals.GetSites());
			Assert.Equal("2", totals.GetPages());
			Assert.Equal("1", totals.GetSiteRuns());
			Assert.Equal("2", totals.GetPagesMonitored());

			using (WebsiteMonitor main = new WebsiteMonitor())
			{
				// The greeting is the status strip's second item.
				string status = ((StatusStrip)main.Controls["statusStrip1"]).Items[1].Text;
				Assert.Equal("Welcome back.  Total Sites = 2, Total Pages = 2, Total Site Runs = 1, Total Pages Monitored = 2", status);
				string licence = ((ToolStrip)main.Controls["mainToolBar"]).Items["licenseLabel"].Text;
				// The trial end shown is the install time plus fifteen days.
				Assert.Equal("Trial period expires on: " + RegistrationWebsiteMonitor.InstallDate.AddDays(15).ToString(), licence);
			}
		}

		[Fact]
		public void NodePathsNameTheirFilesBelowTheDataFolder()
		{
			string site = TestData.WriteSite("shop" + sep + "alpha", "http://a.example/");
			// The test expects empty as the root's first child and shop as its second.
			Directory.CreateDirectory(Paths.SITES_FOLDER + sep + "empty");

			SiteTreeView tree = new SiteTreeView(null);
			tree.Load(Paths.SITES_FOLDER);

			TreeNode root = tree.Nodes[0];
			Assert.Equal("sites", root.Text);
			TreeNode shop = root.Nodes[1];
			TreeNode alpha = shop.Nodes[0];
			Assert.Equal("alpha", alpha.Text);
			// FullPath joins node texts starting from the root node, which is named sites, so
			// prefixing the data folder gives the file's path.
			Assert.True(File.Exists(Paths.DATA_FOLDER + Paths.dir_sep + alpha.FullPath));
			Assert.Equal(new FileInfo(site).FullName, new FileInfo(Paths.DATA_FOLDER + Paths.dir_sep + alpha.FullPath).FullName);
			Assert.True(Directory.Exists(Paths.DATA_FOLDER + Paths.dir_sep + root.Nodes[0].FullPath));
		}

		[Fact]
		public void TreeCopyMakesARetitledCopyAndDeleteRemovesSitesAndEmptyFolders()
		{
			TestData.WriteSite("alpha", "http://a.example/");
			Directory.CreateDirectory(Paths.SITES_FOLDER + sep + "empty");
			using (WebsiteMonitor main = new WebsiteMonitor())
			{
				// sites: empty, alpha
				WebsiteMonitor.siteTree.SelectedNode = WebsiteMonitor.siteTree.Nodes[0].Nodes[1];
				// The handlers are private, so TestData.Call invokes them by name.
				TestData.Call(main, "toolStripCopySiteButton_Click", null, System.EventArgs.Empty);

				string copy = WebsiteMonitor.getSitesFilepath("alpha_copy");
				// The copy gets the new title under both TASK_TITLE and the site-title key, and
				// keeps the start URL.
				Assert.Equal("alpha_copy", ReadData.getPar(copy, "TASK_TITLE"));
				Assert.Equal("alpha_copy", ReadData.getPar(copy, Task.PARAMETERS[0]));
				Assert.Equal("http://a.example/", ReadData.getPar(copy, Task.PARAMETERS[1]));

				// sites: empty, alpha, alpha_copy
				WebsiteMonitor.siteTree.SelectedNode = WebsiteMonitor.siteTree.Nodes[0].Nodes[2];
				TestData.Call(main, "toolStripDeleteSiteButton_Click", null, System.EventArgs.Empty);
				Assert.False(File.Exists(copy));
				// Deleting the empty folder's node removes the folder, leaving alpha as the only
				// child.
				WebsiteMonitor.siteTree.SelectedNode = WebsiteMonitor.siteTree.Nodes[0].Nodes[0];
				TestData.Call(main, "toolStripDeleteSiteButton_Click", null, System.EventArgs.Empty);
				Assert.False(Directory.Exists(Paths.SITES_FOLDER + sep + "empty"));
				Assert.Equal("alpha", Assert.Single(WebsiteMonitor.siteTree.Nodes[0].Nodes.Cast<TreeNode>()).Text);
			}
		}

		[Fact]
		public void RenameRefusesANameAnotherSiteHasAndMovesTheCacheOfANewName()
		{
			TestData.WriteSite("shop" + sep + "wmtest_beta", "http://b.example/");
			TestData.WriteSite("wmtest_alpha", "http://a.example/");
			Directory.CreateDirectory(TestData.CacheFolder("wmtest_beta"));
			File.WriteAllText(TestData.CacheFolder("wmtest_beta") + sep + "index.htm", "beta");
			Directory.CreateDirectory(TestData.CacheFolder("wmtest_alpha"));
			File.WriteAllText(TestData.VariablesFile("wmtest_alpha"), "LastRun=1/1/2026 10:00:00 AM\n");
			try
			{
				using (WebsiteMonitor main = new WebsiteMonitor())
				{
					// sites: shop, wmtest_alpha
					WebsiteMonitor.siteTree.SelectedNode = WebsiteMonitor.siteTree.Nodes[0].Nodes[1];
					// The name offered already belongs to a site in shop. The test expects the
					// rename to be refused, with alpha's file and beta's cache left untouched.
					using (TestData.Answer("wmtest_beta"))
					{
						TestData.Call(main, "toolStripRenameSiteButton_Click", null, System.EventArgs.Empty);
					}
					Assert.True(File.Exists(Paths.SITES_FOLDER + sep + "wmtest_alpha"));
					Assert.Equal("beta", File.ReadAllText(TestData.CacheFolder("wmtest_beta") + sep + "index.htm"));

					WebsiteMonitor.siteTree.SelectedNode = WebsiteMonitor.siteTree.Nodes[0].Nodes[1];
					// A free name renames the title, the cache folder and the variables file
					// together.
					using (TestData.Answer("wmtest_gamma"))
					{
						TestData.Call(main, "toolStripRenameSiteButton_Click", null, System.EventArgs.Empty);
					}
					Assert.Equal("wmtest_gamma", ReadData.getPar(Paths.SITES_FOLDER + sep + "wmtest_gamma", "TASK_TITLE"));
					Assert.True(Directory.Exists(TestData.CacheFolder("wmtest_gamma")));
					Assert.True(File.Exists(TestData.VariablesFile("wmtest_gamma")));
				}
			}
			finally
			{
				// The caches are removed in finally, so a failed assertion leaves none behind.
				TestData.DeleteCache("wmtest_beta");
				TestData.DeleteCache("wmtest_alpha");
				TestData.DeleteCache("wmtest_gamma");
			}
		}

		[Fact]
		public void MoveTakesOnlyTheSelectedFolder()
		{
			// old_wmtest_x contains wmtest_x, so moving b's wmtest_x must not also take a's
			// folder.
			TestData.WriteSite("a" + sep + "old_wmtest_x" + sep + "wmtest_one", "http://a.example/");
			TestData.WriteSite("b" + sep + "wmtest_x" + sep + "wmtest_two", "http://b.example/");
			using (WebsiteMonitor main = new WebsiteMonitor())
			{
				// sites: a (old_wmtest_x), b (wmtest_x)
				WebsiteMonitor.siteTree.SelectedNode = WebsiteMonitor.siteTree.Nodes[0].Nodes[1].Nodes[0];
				using (TestData.Answer("sites"))
				{
					TestData.Call(main, "toolStripMoveButton_Click", null, System.EventArgs.Empty);
				}
			}
			Assert.True(File.Exists(Paths.SITES_FOLDER + sep + "wmtest_x" + sep + "wmtest_two"));
			Assert.True(File.Exists(Paths.SITES_FOLDER + sep + "a" + sep + "old_wmtest_x" + sep + "wmtest_one"));
		}

		[Fact]
		public void LogViewerShowsTheSiteRunLog()
		{
			string log = Paths.TASKLOGS_FOLDER + sep + "alpha";
			File.WriteAllText(log, "New Run for Site: alpha\nFinished.\n");

			using (LogViewer viewer = new LogViewer(log))
			{
				// Carriage returns are stripped, so the comparison holds whichever line breaks the
				// box reports.
				Assert.Equal("New Run for Site: alpha\nFinished.\n", TestData.Field<RichTextBox>(viewer, "richTextBoxViewer").Text.Replace("\r", ""));
			}
		}

		[Fact]
		public void ScheduleWindowSavesItsSettings()
		{
			using (ScheduleWindow schedule = new ScheduleWindow())
			{
				TestData.Field<CheckBox>(schedule, "checkBoxSchedule").Checked = false;
				TestData.Field<TextBox>(schedule, "textBoxFrequency").Text = "0.5";
				TestData.Field<ComboBox>(schedule, "comboBoxPeriod").SelectedItem = "hour";
				TestData.Call(schedule, "buttonSave_Click", null, System.EventArgs.Empty);
			}

			NameValueCollection props = UtilityMethods.loadProperties(Paths.SETTINGS_FOLDER + sep + "schedule");
			// The check box state is stored as bool text, and the fractional frequency is kept as
			// typed.
			Assert.Equal("False", props[ScheduleWindow.scheduleKey]);
			Assert.Equal("0.5", props[ScheduleWindow.frequencyKey]);
			Assert.Equal("hour", props[ScheduleWindow.periodKey]);
		}

		[Fact]
		public void SiteParameterIsWrittenToTheSiteFileInASubFolder()
		{
			string site = TestData.WriteSite("shop" + sep + "deep" + sep + "alpha", "http://a.example/");

			Assert.Equal(new FileInfo(site).FullName, WebsiteMonitor.getSitesFilepath("alpha"));
			// An unknown title gives an empty string rather than null.
			Assert.Equal("", WebsiteMonitor.getSitesFilepath("nosuchsite"));

			WebsiteMonitor.writeSiteParameter("alpha", Task.PARAMETERS[3], "7");

			NameValueCollection props = UtilityMethods.loadProperties(site);
			Assert.Equal("7", props[Task.PARAMETERS[3]]);
			// Writing one key keeps the other keys of the site file.
			Assert.Equal("http://a.example/", props[Task.PARAMETERS[1]]);
		}
	}
}
