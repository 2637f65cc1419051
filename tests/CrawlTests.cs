/*
 * Runs whole crawls against a local test site and checks what they leave behind: cached copies of
 * pages and files, the site's variables file, its run log, the overall statistics and the
 * schedule's choices. The constructor resets shared test data, clears the site's cache and serves
 * a small linked site. Each test writes a settings file for a site title, runs RunSite on it and
 * reads the results back from disk. Dispose closes the main window and the test site and deletes
 * both site caches, so tests don't see each other's files.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using WebsiteMonitor.lib;
using Xunit;

namespace WebsiteMonitor.Tests
{
	public class CrawlTests : IDisposable
	{
		private TestSite web = new TestSite();
		private WebsiteMonitor main;

		public CrawlTests()
		{
			TestData.Reset();
			TestData.DeleteCache("wmtest_site");
			main = new WebsiteMonitor();
			string root = web.Root.TrimEnd('/');
			// The index links back to the root without its slash, to a sub-folder page that links
			// up with "../", to a PDF and a ZIP, and to the same server under the host name
			// localhost. That last link carries the site's address in its query, so its text holds
			// the address even though its host differs.
			string index = "<html><body><a href=\"" + root + "\">home</a> <a href=\"page2.html\">2</a> <a href=\"sub/page3.html\">3</a>"
				+ " <a href=\"doc.pdf\">pdf</a> <a href=\"file.zip\">zip</a> <a href=\"http://localhost:" + new Uri(web.Root).Port + "/index.html?from=127.0.0.1\">other host</a></body></html>";
			web.Page("/index.html", index);
			web.Page("/", index);
			web.Page("/page2.html", "<html><body>two <a href=\"" + web.Root + "\">home</a></body></html>");
			web.Page("/sub/page3.html", "<html><body>three <a href=\"../page4.html\">4</a></body></html>");
			web.Page("/page4.html", "<html><body>four</body></html>");
			web.Set("/doc.pdf", "application/pdf", new byte[3000]);
			web.Set("/file.zip", "application/zip", new byte[2000]);
		}

		public void Dispose()
		{
			main.Dispose();
			web.Dispose();
			TestData.DeleteCache("wmtest_site");
			TestData.DeleteCache("wmtest_recent");
		}

		private string cached(string path)
		{
			return TestData.CacheFolder("wmtest_site") + Path.DirectorySeparatorChar + path.Replace('/', Path.DirectorySeparatorChar);
		}

		/// <summary>
		/// Reads a page's Updated time, keyed by the spider's file name for the page's full URL.
		/// </summary>
		private string updated(NameValueCollection vars, string path)
		{
			return vars[SiteResultsTable.updatedKey + new FennovanSpider().getFilename(web.Root + path)];
		}

		[Fact]
		public void RunSavesPagesAndFilesRecordsThemAndLogsTheRun()
		{
			// Task.PARAMETERS[7] is the exclude-extensions key; the C# literal gives the text
			// \.zip.
			TestData.WriteSite("wmtest_site", web.Root + "index.html", Task.PARAMETERS[7], "\\.zip");

			new RunSite("wmtest_site", main).runSite();

			foreach (string path in new string[] { "index.html", "page2.html", "sub/page3.html", "page4.html", "doc.pdf" })
			{
				Assert.True(File.Exists(cached(path)), path);
			}
			Assert.False(File.Exists(cached("file.zip")));
			Assert.Equal(3000, new FileInfo(cached("doc.pdf")).Length);

			NameValueCollection vars = UtilityMethods.loadProperties(TestData.VariablesFile("wmtest_site"));
			Assert.NotNull(vars["LastRun"]);
			Assert.Equal(6, vars.AllKeys.Count(k => k.StartsWith(SiteResultsTable.updatedKey)));
			Assert.Equal("True", vars[SiteResultsTable.isBinaryKey + new FennovanSpider().getFilename(web.Root + "doc.pdf")]);
			Assert.Equal("False", vars[SiteResultsTable.isBinaryKey + new FennovanSpider().getFilename(web.Root + "page2.html")]);

			string log = File.ReadAllText(Paths.TASKLOGS_FOLDER + Path.DirectorySeparatorChar + "wmtest_site");
			Assert.Contains("New Run for Site: wmtest_site", log);
			Assert.Contains("Skipping download. The url did not pass file extension filter: " + web.Root + "file.zip", log);
			Assert.Equal(1, log.Split('\n').Count(l => l.Contains("Finished.  No more links to spider")));
			// The start page reached again as the site's root is skipped, not fetched twice.
			Assert.Equal(5, log.Split('\n').Count(l => l.Contains("Monitoring page: ")));
			// The other-host link must never be requested, even though it is on the same server.
			Assert.DoesNotContain(web.Requests, r => r.Contains("localhost"));

			NameValueCollection stats = UtilityMethods.loadProperties(TestData.VariablesFile("overall_statistics_file"));
			Assert.Equal("5", stats["TotalPagesMonitored"]);
			Assert.Equal("1", stats["TotalSiteRuns"]);
		}

		[Fact]
		public void SecondRunSavesOnlyThePageThatChanged()
		{
			TestData.WriteSite("wmtest_site", web.Root + "index.html", Task.PARAMETERS[7], "\\.zip");
			new RunSite("wmtest_site", main).runSite();
			NameValueCollection first = UtilityMethods.loadProperties(TestData.VariablesFile("wmtest_site"));

			// DateTime.ToString keeps only whole seconds, so without this pause the second run
			// could write the same Updated text for the changed page.
			Thread.Sleep(1100);
			// The new page2 drops its link home. The other pages stay as they were, so their
			// Updated times must not move.
			web.Page("/page2.html", "<html><body>two, changed</body></html>");
			new RunSite("wmtest_site", main).runSite();

			NameValueCollection second = UtilityMethods.loadProperties(TestData.VariablesFile("wmtest_site"));
			Assert.NotEqual(updated(first, "page2.html"), updated(second, "page2.html"));
			Assert.Contains("two, changed", File.ReadAllText(cached("page2.html")));
			foreach (string path in new string[] { "index.html", "sub/page3.html", "page4.html", "doc.pdf" })
			{
				Assert.Equal(updated(first, path), updated(second, path));
			}
		}

		[Fact]
		public void PagesThatDifferOnlyInTheirQueryAreSavedApart()
		{
			web.Page("/list.html", "<html><body><a href=\"item.html?id=1\">1</a> <a href=\"item.html?id=2\">2</a></body></html>");
			web.Page("/item.html?id=1", "<html><body>first item</body></html>");
			web.Page("/item.html?id=2", "<html><body>second item</body></html>");
			TestData.WriteSite("wmtest_site", web.Root + "list.html");

			new RunSite("wmtest_site", main).runSite();

			FennovanSpider spider = new FennovanSpider();
			// Each query gets its own cache path; if both mapped to one file, one item's text
			// would overwrite the other's.
			string first = spider.getTreeCachePath(web.Root + "item.html?id=1", "wmtest_site", web.Root);
			string second = spider.getTreeCachePath(web.Root + "item.html?id=2", "wmtest_site", web.Root);
			Assert.Contains("first item", File.ReadAllText(first));
			Assert.Contains("second item", File.ReadAllText(second));
			Assert.Equal(second, UtilityMethods.loadProperties(TestData.VariablesFile("wmtest_site"))[SiteResultsTable.filepathKey + spider.getFilename(web.Root + "item.html?id=2")]);
		}

		/// <summary>
		/// Records how deep the stack is at each request the crawl makes to the test site.
		/// </summary>
		private class StackDepths : IWebRequestCreate
		{
			public readonly List<int> Depths = new List<int>();

			public WebRequest Create(Uri uri)
			{
				// Counts the frames on the stack when the crawl creates each request.
				Depths.Add(new StackTrace().FrameCount);
				// Hands off to the default creator so the page is still fetched.
				return WebRequest.CreateDefault(uri);
			}
		}

		[Fact]
		public void ALongSiteIsCrawledWithoutTheStackGrowingPerPage()
		{
			// Thirty chained pages, each linking to the next; the last one links to chain30, which
			// is not served.
			for (int i = 0; i < 30; i++)
			{
				web.Page("/chain" + i + ".html", "<html><body><a href=\"chain" + (i + 1) + ".html\">next</a></body></html>");
			}
			TestData.WriteSite("wmtest_site", web.Root + "chain0.html");
			StackDepths depths = new StackDepths();
			// Routes every request under the test site's root through StackDepths for the rest of
			// the process.
			WebRequest.RegisterPrefix(web.Root, depths);

			new RunSite("wmtest_site", main).runSite();

			Assert.True(File.Exists(cached("chain29.html")));
			// If each page were followed by a nested call, thirty pages would add at least thirty
			// frames, so a spread under ten is required. On failure, the message lists the depths.
			Assert.True(depths.Depths.Max() - depths.Depths.Min() < 10, string.Join(",", depths.Depths));
		}

		[Fact]
		public void RunStopsAtTheMaximumPages()
		{
			// Task.PARAMETERS[3] is the maximum-pages key, here set to 2.
			TestData.WriteSite("wmtest_site", web.Root + "index.html", Task.PARAMETERS[3], "2");

			new RunSite("wmtest_site", main).runSite();

			string log = File.ReadAllText(Paths.TASKLOGS_FOLDER + Path.DirectorySeparatorChar + "wmtest_site");
			Assert.Equal(2, log.Split('\n').Count(l => l.Contains("Monitoring page: ")));
			Assert.Contains("Stopped because maximum page limit reached: 2", log);
		}

		[Fact]
		public void ScheduleRunsADueSiteAndSkipsOneThatIsNot()
		{
			TestData.WriteSite("wmtest_site", web.Root + "index.html");
			TestData.WriteSite("wmtest_recent", web.Root + "index.html");
			// LastRun values are written with DateTime.ToString. The test expects the two-day-old
			// run to be due and the hour-old one not.
			string twoDaysAgo = DateTime.Now.AddDays(-2).ToString();
			string anHourAgo = DateTime.Now.AddHours(-1).ToString();
			File.WriteAllText(TestData.VariablesFile("wmtest_site"), "LastRun=" + twoDaysAgo + "\n");
			File.WriteAllText(TestData.VariablesFile("wmtest_recent"), "LastRun=" + anHourAgo + "\n");

			new RunSite(main).runSchedule();

			Assert.NotEqual(twoDaysAgo, UtilityMethods.loadProperties(TestData.VariablesFile("wmtest_site"))["LastRun"]);
			// The site that is not due keeps its LastRun text and gets no run log.
			Assert.Equal(anHourAgo, UtilityMethods.loadProperties(TestData.VariablesFile("wmtest_recent"))["LastRun"]);
			Assert.True(File.Exists(Paths.TASKLOGS_FOLDER + Path.DirectorySeparatorChar + "wmtest_site"));
			Assert.False(File.Exists(Paths.TASKLOGS_FOLDER + Path.DirectorySeparatorChar + "wmtest_recent"));

			// Every hour: the other site is due too.
			File.WriteAllText(Paths.SETTINGS_FOLDER + Path.DirectorySeparatorChar + "schedule", ScheduleWindow.frequencyKey + "=1\n" + ScheduleWindow.periodKey + "=hour\n");
			// With runs due every hour, the site last run an hour ago is now due as well.
			new RunSite(main).runSchedule();
			Assert.NotEqual(anHourAgo, UtilityMethods.loadProperties(TestData.VariablesFile("wmtest_recent"))["LastRun"]);
		}

		[Fact]
		public void ScheduleAfterAStopStillRunsADueSite()
		{
			// The site that is not due comes first in the list.
			TestData.WriteSite("wmtest_recent", web.Root + "index.html");
			TestData.WriteSite("wmtest_site", web.Root + "index.html");
			File.WriteAllText(TestData.VariablesFile("wmtest_recent"), "LastRun=" + DateTime.Now.AddHours(-1) + "\n");
			File.WriteAllText(TestData.VariablesFile("wmtest_site"), "LastRun=" + DateTime.Now.AddDays(-2) + "\n");
			// Left by an earlier "Stop All Runs".
			FennovanSpider.STOP = true;

			// The preset STOP must not keep the due site from running after the skipped one; its
			// run log proves that it ran.
			new RunSite(main).runSchedule();

			Assert.True(File.Exists(Paths.TASKLOGS_FOLDER + Path.DirectorySeparatorChar + "wmtest_site"));
		}

		[Fact]
		public void RunAllRunsEverySiteAlsoInSubFolders()
		{
			TestData.WriteSite("wmtest_site", web.Root + "page4.html");
			// The second site sits in a sub-folder, yet its variables and log are still found by
			// title alone.
			TestData.WriteSite("shop" + Path.DirectorySeparatorChar + "wmtest_recent", web.Root + "page4.html");

			new RunSite(main).runAll();

			foreach (string site in new string[] { "wmtest_site", "wmtest_recent" })
			{
				Assert.Contains("New Run for Site: " + site, File.ReadAllText(Paths.TASKLOGS_FOLDER + Path.DirectorySeparatorChar + site));
				Assert.NotNull(UtilityMethods.loadProperties(TestData.VariablesFile(site))["LastRun"]);
			}
		}

		[Fact]
		public void SettingsRefuseBadTitlesTakenTitlesAndBadUrls()
		{
			TestData.WriteSite("taken", web.Root + "index.html");
			// An empty path gives a blank form; a site file's path, as used further down, fills
			// the form from that file.
			SiteSettings settings = new SiteSettings("");
			// The boxes are read by reflection from the private field. Indexes 0, 1 and 7 serve as
			// title, start URL and exclude extensions, matching Task.PARAMETERS.
			TextBox[] boxes = TestData.Field<TextBox[]>(settings, "textBoxes");

			boxes[0].Text = "my site";
			boxes[1].Text = web.Root;
			// save returns an error message, or null once the site is saved; a title with a space
			// is refused.
			Assert.Contains("invalid name", settings.save());
			boxes[0].Text = "taken";
			Assert.Contains("already exists", settings.save());
			// A title whose checks cannot run is refused.
			Assert.False(new ValidName().checkValidTitle("my site", null));
			boxes[0].Text = "wmtest_site";
			boxes[1].Text = "ftp://127.0.0.1/";
			Assert.Contains("http://", settings.save());
			boxes[1].Text = "index.html";
			Assert.Contains("http://", settings.save());

			boxes[1].Text = web.Root + "index.html";
			boxes[7].Text = "\\.zip";
			Assert.Null(settings.save());
			string path = WebsiteMonitor.getSitesFilepath("wmtest_site");
			SiteSettings edit = new SiteSettings(path);
			Assert.Equal(web.Root + "index.html", TestData.Field<TextBox[]>(edit, "textBoxes")[1].Text);
			Assert.Equal("\\.zip", ReadData.getPar(path, Task.PARAMETERS[7]));
			// The domain is the URL's host; a relative URL has none and gives an empty string.
			Assert.Equal("127.0.0.1", SiteSettings.GetDomainFromUrl(web.Root));
			Assert.Equal("", SiteSettings.GetDomainFromUrl("index.html"));
		}
	}
}
