/*
 * Tests the results table and the favourites list against one crawl of a small site: an index
 * linking to two pages and a 5000-byte PDF, four items in all. The constructor crawls the site
 * with a main window that is disposed afterwards, so each test opens forms over saved data.
 * loadedList shows a form and, for the results table, waits for its background loading before rows
 * are read.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WebsiteMonitor.lib;
using Xunit;

namespace WebsiteMonitor.Tests
{
	public class ResultsTests : IDisposable
	{
		private TestSite web = new TestSite();

		public ResultsTests()
		{
			TestData.Reset();
			TestData.DeleteCache("wmtest_site");
			web.Page("/index.html", "<html><body><a href=\"a.html\">a</a> <a href=\"b.html\">b</a> <a href=\"doc.pdf\">pdf</a></body></html>");
			web.Page("/a.html", "<html><body>a</body></html>");
			web.Page("/b.html", "<html><body>b</body></html>");
			web.Set("/doc.pdf", "application/pdf", new byte[5000]);
			TestData.WriteSite("wmtest_site", web.Root + "index.html");
			using (WebsiteMonitor main = new WebsiteMonitor())
			{
				new RunSite("wmtest_site", main).runSite();
			}
		}

		public void Dispose()
		{
			web.Dispose();
			TestData.DeleteCache("wmtest_site");
		}

		private static ListView loadedList(Form form)
		{
			// Showing the form raises its Load event before the list is read.
			form.Show();
			ListView list = TestData.Field<ListView>(form, "listViewResults");
			if (form is SiteResultsTable)
			{
				// The results table fills its list on a background worker, so rows are read only
				// once it is idle and all four have arrived.
				TestData.WaitFor(() => !TestData.Field<BackgroundWorker>(form, "backgroundWorker1").IsBusy && list.Items.Count == 4);
			}
			return list;
		}

		private ListViewItem row(ListView list, string path, int urlColumn)
		{
			// Single throws if no row, or more than one, has this URL.
			return list.Items.Cast<ListViewItem>().Single(i => i.SubItems[urlColumn].Text == web.Root + path);
		}

		[Fact]
		public void ResultsListTheSavedPagesColouredByViewedTime()
		{
			string vars = TestData.VariablesFile("wmtest_site");
			NameValueCollection props = UtilityMethods.loadProperties(vars);
			FennovanSpider spider = new FennovanSpider();
			// a.html viewed after its update, b.html updated after it was viewed.
			props.Set(SiteResultsTable.viewedKey + spider.getFilename(web.Root + "a.html"), DateTime.Now.AddMinutes(5).ToString());
			props.Set(SiteResultsTable.viewedKey + spider.getFilename(web.Root + "b.html"), DateTime.Now.AddDays(-1).ToString());
			UtilityMethods.saveProperties(props, vars, "");

			using (SiteResultsTable results = new SiteResultsTable("wmtest_site"))
			{
				ListView list = loadedList(results);

				Assert.Equal(4, list.Items.Count);
				ListViewItem index = row(list, "index.html", 0);
				// Index was never viewed and is expected in yellow; a is expected in green, and b
				// in blue on its second column.
				Assert.Equal(Color.LightYellow, index.SubItems[2].BackColor);
				Assert.Equal(Color.LightGreen, row(list, "a.html", 0).SubItems[2].BackColor);
				Assert.Equal(Color.LightSkyBlue, row(list, "b.html", 0).SubItems[1].BackColor);
				ListViewItem pdf = row(list, "doc.pdf", 0);
				Assert.Equal(".pdf", pdf.SubItems[3].Text);
				// The 5000-byte PDF is expected to show 4 as its size.
				Assert.Equal("4", pdf.SubItems[4].Text);
			}
		}

		[Fact]
		public void ViewLocalOpensTheSavedCopyAndRecordsTheViewedTime()
		{
			using (SiteResultsTable results = new SiteResultsTable("wmtest_site"))
			{
				ListView list = loadedList(results);
				ListViewItem index = row(list, "index.html", 0);
				index.Selected = true;
				// Viewing the saved copy turns the row green and stores a viewed time.
				TestData.Call(results, "toolStripButtonViewLocal_Click", null, EventArgs.Empty);

				Assert.Equal(Color.LightGreen, index.SubItems[2].BackColor);
				NameValueCollection props = UtilityMethods.loadProperties(TestData.VariablesFile("wmtest_site"));
				Assert.NotEmpty(props[SiteResultsTable.viewedKey + new FennovanSpider().getFilename(web.Root + "index.html")]);
			}
		}

		[Fact]
		public void FavouriteAddedInResultsIsListedInFavoritesWithItsSite()
		{
			using (SiteResultsTable results = new SiteResultsTable("wmtest_site"))
			{
				ListView list = loadedList(results);
				ListViewItem a = row(list, "a.html", 0);
				a.Selected = true;
				TestData.Call(results, "toolStripButtonAddFavorite_Click", null, EventArgs.Empty);
				// Image 0 marks the row as a favourite.
				Assert.Equal(0, a.ImageIndex);
			}

			// A new Favorites form reads the favourite saved by the disposed results form.
			using (Favorites favorites = new Favorites())
			{
				ListView list = loadedList(favorites);
				ListViewItem a = Assert.Single(list.Items.Cast<ListViewItem>());
				Assert.Equal("wmtest_site", a.Text);
				Assert.Equal(web.Root + "a.html", a.SubItems[1].Text);
				Assert.Equal(Color.LightYellow, a.SubItems[3].BackColor);

				a.Selected = true;
				TestData.Call(favorites, "toolStripButtonRemoveFavorite_Click", null, EventArgs.Empty);
				Assert.Empty(list.Items);
			}
		}
	}
}
