/*
 * Builds a details-view ListView inside a panel, which the main window takes through
 * getTaskTablePanel, and fills it once on construction. LoadData can be called again to rebuild
 * all rows. It makes one row per settings file under the sites folder: the start URL comes from
 * that file, and the last run and page count come from the variables file of the same name.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;
using WebsiteMonitor.lib;

namespace WebsiteMonitor
{
	/// <summary>
	/// The sites table of the main window: a row per site with its start URL, last run and the
	/// number of pages found.
	/// </summary>
	public class SitePagesView
	{
		private Panel taskTablePanel;
		private ListView listViewSites;

		public SitePagesView()
		{
			listViewSites = new ListView();
			listViewSites.Dock = DockStyle.Fill;
			listViewSites.View = View.Details;
			listViewSites.FullRowSelect = true;
			listViewSites.GridLines = true;
			listViewSites.Columns.Add("Site", 150);
			listViewSites.Columns.Add("Start Url", 220);
			listViewSites.Columns.Add("Last Run", 130);
			listViewSites.Columns.Add("Pages Found", 80);

			taskTablePanel = new Panel();
			taskTablePanel.Dock = DockStyle.Fill;
			taskTablePanel.Controls.Add(listViewSites);

			LoadData(Paths.SITES_FOLDER);
		}

		public Panel getTaskTablePanel()
		{
			return taskTablePanel;
		}

		public void LoadData(string sitesFolder)
		{
			// Clearing first makes LoadData a full reload, so calling it again never duplicates
			// rows.
			listViewSites.Items.Clear();
			foreach (FileInfo site in CollectDataWebsiteMonitor.siteFiles(sitesFolder))
			{
				ListViewItem row = new ListViewItem(site.Name);
				// Parameter key 1 is the start URL, matching the second field in SiteSettings.
				row.SubItems.Add(ReadData.getPar(site.FullName, Task.PARAMETERS[1]));
				string lastRun = "";
				int pages = 0;
				string variablesPath = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + site.Name;
				// A site with no variables file yet shows an empty last run and 0 pages.
				if (File.Exists(variablesPath))
				{
					NameValueCollection props = UtilityMethods.loadProperties(variablesPath);
					lastRun = props.Get("LastRun") ?? "";
					pages = CollectDataWebsiteMonitor.countPages(props);
				}
				row.SubItems.Add(lastRun);
				row.SubItems.Add(Convert.ToString(pages));
				listViewSites.Items.Add(row);
			}
		}
	}
}
