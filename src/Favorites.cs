/*
 * Shows a window listing the pages saved as favorites, with each page's site, address, last update
 * time, last view time, type and size in kilobytes. Favorites come from a "favorites" properties
 * file in the variables folder, and the times come from each site's own properties file. Every
 * toolbar and context-menu action reads the first selected row, rewrites one of those files, then
 * calls LoadData to rebuild the whole list. Pages open in browser windows, each on its own STA
 * thread. When a page finishes loading, its handler writes the view time and marshals a reload
 * back through reloadData.
 */
using HtmlAgilityPack;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WebsiteMonitor.lib;

namespace WebsiteMonitor
{
    public class Favorites : Form
    {
        /// <summary>
        /// Signature used by reloadData to hand LoadData to Invoke from a browser thread.
        /// </summary>
        public delegate void LoadDataDelegate();

        private FennovanSpider spider;

        /// <summary>
        /// Holds the clicked column and sort direction between header clicks; after the first click
        /// it is no longer the list's active sorter, only its state store.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter;

        /// <summary>
        /// Site name of the row last acted on. runBrowserThread copies it into the browser
        /// control's Tag, and isBinaryFile reads it to pick the properties file.
        /// </summary>
        private string siteSelected;

        private IContainer components;

        private ListView listViewResults;

        private ColumnHeader columnHeaderSite;

        private ColumnHeader columnHeaderPageUrl;

        private ColumnHeader columnHeaderLastUpdated;

        private ColumnHeader columnHeaderLastViewed;

        private ColumnHeader columnHeaderFileType;

        private ColumnHeader columnHeaderFileSize;

        private ToolStrip toolStrip1;

        private ToolStripButton toolStripButtonViewOnline;

        private ToolStripButton toolStripButtonMark;

        private ToolStripButton toolStripButtonUnmark;

        private ToolStripButton toolStripButtonRemoveWatch;

        private ContextMenuStrip contextMenuStrip1;

        private ToolStripMenuItem markAsViewedToolStripMenuItem;

        private ToolStripMenuItem unmarkToolStripMenuItem;

        private ToolStripMenuItem removeFromFavoritesToolStripMenuItem;

        private ToolStripMenuItem viewOnlineToolStripMenuItem;

        private ToolStripMenuItem viewLocalToolStripMenuItem;

        private ToolStripButton toolStripButtonViewLocal;

        public Favorites()
        {
            this.InitializeComponent();
            // spider has to exist before LoadData runs, because LoadData calls it for every row.
            this.spider = new FennovanSpider();
            this.LoadData();
            this.lvwColumnSorter = new ListViewColumnSorter();
            this.listViewResults.ListViewItemSorter = this.lvwColumnSorter;
        }

        /// <summary>
        /// Rebuilds every row from disk. A failure on one favorite drops only that row, while a
        /// failure reading the favorites file leaves the list empty.
        /// </summary>
        private void LoadData()
        {
            try
            {
                // Cleared first because each action calls LoadData again to show its change, and
                // old rows would otherwise be duplicated.
                this.listViewResults.Items.Clear();
                NameValueCollection vals = UtilityMethods.loadProperties(Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + "favorites");
                foreach (string name in vals)
                {
                    // The favorites file can hold other keys, so only those carrying the favorites
                    // prefix are rows.
                    if (!name.StartsWith(SiteResultsTable.favoritesKey))
                    {
                        continue;
                    }
                    try
                    {
                        // For a key of favoritesKey + "abc", fileName is "abc" and the value is
                        // the site name whose properties file holds that page's times.
                        string fileName = name.Substring(SiteResultsTable.favoritesKey.Length);
                        string siteName = vals.Get(name);
                        NameValueCollection siteNvc = UtilityMethods.loadProperties(Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + siteName);
                        // A site with no properties file produces no row.
                        if (siteNvc != null)
                        {
                            string keyViewed = SiteResultsTable.viewedKey + fileName;
                            string timeViewed = siteNvc[keyViewed];
                            string keyUpdated = SiteResultsTable.updatedKey + fileName;
                            string timeUpdated = siteNvc[keyUpdated];
                            if (timeUpdated == null)
                            {
                                timeUpdated = "";
                            }
                            string url = this.spider.getUrl(fileName);
                            ListViewItem item = new ListViewItem(siteName);
                            // Must be false, or the per-cell BackColor settings below are ignored
                            // and the item's style is used for every cell.
                            item.UseItemStyleForSubItems = false;
                            // Cell order here fixes the indexes used elsewhere: 0 site, 1 url, 2
                            // updated, 3 viewed, 4 type, 5 size.
                            item.SubItems.Add(url);
                            item.SubItems.Add(timeUpdated);
                            item.SubItems.Add(timeViewed);
                            // An empty update time makes Parse throw, so the inner catch skips the
                            // row before it is added to the list.
                            DateTime dateUpdated = DateTime.Parse(timeUpdated);
                            // Never viewed colors the viewed cell yellow. Viewed at or after the
                            // update colors it green. Viewed before the update colors the updated
                            // cell blue, marking a change not yet seen.
                            if (timeViewed == null || timeViewed.Length == 0)
                            {
                                item.SubItems[3].BackColor = Color.LightYellow;
                            }
                            else
                            {
                                DateTime dateViewed = DateTime.Parse(timeViewed);
                                if (dateViewed.CompareTo(dateUpdated) >= 0)
                                {
                                    item.SubItems[3].BackColor = Color.LightGreen;
                                }
                                else
                                {
                                    item.SubItems[2].BackColor = Color.LightSkyBlue;
                                }
                            }
                            string path = this.spider.getTreeCachePath(url, siteName, "http");
                            string type = this.spider.getUrl(Path.GetExtension(path));
                            // Shortened to its first four characters to fit the Type column.
                            if (type.Length > 4)
                            {
                                type = type.Substring(0, 4);
                            }
                            string size = "";
                            try
                            {
                                // Whole kilobytes by integer division, so 3000 bytes shows as 2. A
                                // missing cache file throws and leaves the size blank.
                                long length = (new FileInfo(path)).Length / 1024L;
                                size = Convert.ToString(length);
                            }
                            catch (Exception)
                            {
                            }
                            item.SubItems.Add(type);
                            item.SubItems.Add(size);
                            this.listViewResults.Items.Add(item);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clicking the same header flips the direction, and a new header starts ascending.
        /// </summary>
        private void listViewResults_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                if (e.Column == this.lvwColumnSorter.SortColumn)
                {
                    if (this.lvwColumnSorter.Order == SortOrder.Ascending)
                    {
                        this.lvwColumnSorter.Order = SortOrder.Descending;
                    }
                    else
                    {
                        this.lvwColumnSorter.Order = SortOrder.Ascending;
                    }
                }
                else
                {
                    this.lvwColumnSorter.SortColumn = e.Column;
                    this.lvwColumnSorter.Order = SortOrder.Ascending;
                }
                int sortType = 0;
                // Sort type 1 is used for the two date columns, 2 for the size column, and 0 for
                // the text columns.
                if (e.Column == 2 || e.Column == 3)
                {
                    sortType = 1;
                }
                else if (e.Column == 5)
                {
                    sortType = 2;
                }
                // Sorts with whichever sorter is installed, then installs a comparer built from
                // the chosen column, direction and type.
                this.listViewResults.Sort();
                this.listViewResults.ListViewItemSorter = new ListViewItemComparer(e.Column, this.lvwColumnSorter.Order, sortType);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the cached copy of the selected page and records the current time as its view time
        /// in the site's properties file.
        /// </summary>
        private void toolStripButtonViewLocal_Click(object sender, EventArgs e)
        {
            if (this.listViewResults.SelectedItems.Count <= 0)
            {
                MessageBox.Show("Please select page to view");
                return;
            }
            this.siteSelected = this.listViewResults.SelectedItems[0].Text;
            string url = this.listViewResults.SelectedItems[0].SubItems[1].Text;
            string file = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + this.siteSelected;
            NameValueCollection siteNvc = UtilityMethods.loadProperties(file);
            if (siteNvc == null)
            {
                return;
            }
            string fileName = this.spider.getFilename(url);
            string cachePath = this.spider.getTreeCachePath(url, this.siteSelected, "http");
            // The cache path is built from the url and site, so a page that was never stored has
            // no file here.
            if (!File.Exists(cachePath))
            {
                MessageBox.Show("Local cache file is unreadable");
                return;
            }
            try
            {
                Uri uri = new Uri(Path.GetFullPath(cachePath));
                this.runBrowserThread(uri);
                // The key is built from getFilename(url), which must give back the same name
                // LoadData found after the favorites prefix, or the row will not show the new
                // time.
                string keyViewed = SiteResultsTable.viewedKey + fileName;
                siteNvc.Set(keyViewed, DateTime.Now.ToString());
                UtilityMethods.saveProperties(siteNvc, file, "");
                this.LoadData();
            }
            catch (Exception exception)
            {
                Log.debug(exception);
            }
        }

        /// <summary>
        /// Opens the page's live address and records the view time as View Local does. A bad
        /// address makes the Uri constructor throw, which is logged, and nothing is written.
        /// </summary>
        private void toolStripButtonViewOnline_Click(object sender, EventArgs e)
        {
            if (this.listViewResults.SelectedItems.Count <= 0)
            {
                MessageBox.Show("Please select page to view");
                return;
            }
            try
            {
                string url = this.listViewResults.SelectedItems[0].SubItems[1].Text;
                this.siteSelected = this.listViewResults.SelectedItems[0].Text;
                Uri uri = new Uri(url);
                this.runBrowserThread(uri);
                string file = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + this.siteSelected;
                NameValueCollection siteNvc = UtilityMethods.loadProperties(file);
                string keyViewed = SiteResultsTable.viewedKey + this.spider.getFilename(url);
                siteNvc.Set(keyViewed, DateTime.Now.ToString());
                UtilityMethods.saveProperties(siteNvc, file, "");
                this.LoadData();
            }
            catch (Exception exception)
            {
                Log.debug(exception);
            }
        }

        /// <summary>
        /// Double-clicking a row opens it online.
        /// </summary>
        private void listViewResults_DoubleClick(object sender, EventArgs e)
        {
            this.toolStripButtonViewOnline_Click(sender, e);
        }

        /// <summary>
        /// Writes the current time as the view time without opening the page, so the row turns
        /// green unless the update time is later.
        /// </summary>
        private void toolStripButtonMark_Click(object sender, EventArgs e)
        {
            if (this.listViewResults.SelectedItems.Count <= 0)
            {
                MessageBox.Show("Please select page to mark as viewed");
                return;
            }
            string url = this.listViewResults.SelectedItems[0].SubItems[1].Text;
            this.siteSelected = this.listViewResults.SelectedItems[0].Text;
            string file = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + this.siteSelected;
            NameValueCollection siteNvc = UtilityMethods.loadProperties(file);
            string keyViewed = SiteResultsTable.viewedKey + this.spider.getFilename(url);
            siteNvc.Set(keyViewed, DateTime.Now.ToString());
            UtilityMethods.saveProperties(siteNvc, file, "");
            this.LoadData();
        }

        private void toolStripButtonUnmark_Click(object sender, EventArgs e)
        {
            if (this.listViewResults.SelectedItems.Count <= 0)
            {
                MessageBox.Show("Please select page to mark as unviewed");
                return;
            }
            string url = this.listViewResults.SelectedItems[0].SubItems[1].Text;
            this.siteSelected = this.listViewResults.SelectedItems[0].Text;
            string file = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + this.siteSelected;
            NameValueCollection siteNvc = UtilityMethods.loadProperties(file);
            string keyViewed = SiteResultsTable.viewedKey + this.spider.getFilename(url);
            // An empty value is read by LoadData as never viewed, so the cell turns yellow again.
            siteNvc.Set(keyViewed, "");
            UtilityMethods.saveProperties(siteNvc, file, "");
            this.LoadData();
        }

        /// <summary>
        /// Deletes only the favorites entry, leaving the site's view and update times in place.
        /// </summary>
        private void toolStripButtonRemoveFavorite_Click(object sender, EventArgs e)
        {
            if (this.listViewResults.SelectedItems.Count <= 0)
            {
                MessageBox.Show("Please select page to remove from favorites");
                return;
            }
            try
            {
                string url = this.listViewResults.SelectedItems[0].SubItems[1].Text;
                string file = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + "favorites";
                NameValueCollection siteNvc = UtilityMethods.loadProperties(file);
                // getFilename must turn the row's url back into the name that followed the
                // favorites prefix, or Remove finds no key and the row stays.
                string keyFavorite = SiteResultsTable.favoritesKey + this.spider.getFilename(url);
                siteNvc.Remove(keyFavorite);
                UtilityMethods.saveProperties(siteNvc, file, "");
                this.LoadData();
            }
            catch (Exception exception)
            {
                Log.debug(exception);
            }
        }

        /// <summary>
        /// True when the favorites file has an entry for this file name; any exception while
        /// loading counts as false.
        /// </summary>
        private bool isFavorite(string filename)
        {
            try
            {
                string file = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + "favorites";
                NameValueCollection siteNvc = UtilityMethods.loadProperties(file);
                string keyFavorite = SiteResultsTable.favoritesKey + filename;
                if (siteNvc.Get(keyFavorite) == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
                Log.debug(exception);
                return false;
            }
        }

        /// <summary>
        /// The WebBrowser control needs a single-threaded apartment, so each page gets a fresh STA
        /// thread with its own message loop rather than the form's thread.
        /// </summary>
        private void runBrowserThread(Uri url)
        {
            try
            {
                // The site is taken now, as the field changes when another page is opened.
                string site = this.siteSelected;
                Thread t = new Thread(() =>
                {
                    FennovanBrowser browser = new FennovanBrowser(url.ToString());
                    WebBrowser htmlBrowser = browser.getWebBrowserControl();
                    htmlBrowser.Tag = site;
                    // Registers the handler that runs on this browser thread, not on the form's
                    // thread, which is why it reloads through reloadData.
                    htmlBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.browser_DocumentCompleted);
                    browser.Show();
                    browser.BringToFront();
                    // The loop, and with it the thread, ends when the window closes. IsBackground
                    // stops these threads from keeping the process alive on exit.
                    Application.Run(browser);
                });
                t.SetApartmentState(ApartmentState.STA);
                t.IsBackground = true;
                t.Start();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// DocumentCompleted also fires for inner frames; the Url comparison keeps only the
        /// completion of the browser's own top-level document.
        /// </summary>
        private void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            WebBrowser browser = sender as WebBrowser;
            if (browser.Url == e.Url)
            {
                // The site comes from the Tag set in runBrowserThread, not from siteSelected, so a
                // later selection cannot redirect the write.
                string file = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + (string)browser.Tag;
                NameValueCollection siteNvc = UtilityMethods.loadProperties(file);
                if (siteNvc == null)
                {
                    return;
                }
                if (e.Url.IsFile)
                {
                    string name = e.Url.Segments.Last().ToLower();
                    string keyViewed = SiteResultsTable.viewedKey + name;
                    siteNvc.Set(keyViewed, DateTime.Now.ToString());
                    UtilityMethods.saveProperties(siteNvc, file, "");
                    this.reloadData();
                }
                else if (e.Url.ToString().StartsWith("http"))
                {
                    string key = SiteResultsTable.viewedKey + this.spider.getFilename(e.Url.ToString());
                    siteNvc.Set(key, DateTime.Now.ToString());
                    UtilityMethods.saveProperties(siteNvc, file, "");
                    this.reloadData();
                }
            }
        }

        /// <summary>
        /// Looks in the selected site's file for a binary flag on the url's file name. Only keys
        /// whose remainder after the prefix starts with "http" are compared.
        /// </summary>
        private bool isBinaryFile(string url)
        {
            string file = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + this.siteSelected;
            NameValueCollection siteNvc = UtilityMethods.loadProperties(file);
            if (siteNvc == null)
            {
                return false;
            }
            foreach (string name in siteNvc)
            {
                if (!name.StartsWith(SiteResultsTable.isBinaryKey))
                {
                    continue;
                }
                try
                {
                    string fileName = name.Substring(SiteResultsTable.isBinaryKey.Length);
                    if (fileName.Length == 0 || !fileName.StartsWith("http"))
                    {
                        continue;
                    }
                    if (fileName.Equals(this.spider.getFilename(url)))
                    {
                        string keyIsBin = SiteResultsTable.isBinaryKey + fileName;
                        // Convert.ToBoolean gives false for a null value and throws on text other
                        // than true or false, which the catch turns into false.
                        return Convert.ToBoolean(siteNvc[keyIsBin]);
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Invoke blocks the calling browser thread until LoadData has run on the form's thread,
        /// which owns the list view.
        /// </summary>
        private void reloadData()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Favorites.LoadDataDelegate(this.LoadData));
            }
            else
            {
                this.LoadData();
            }
        }

        private void markAsViewedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.toolStripButtonMark_Click(sender, e);
        }

        private void unmarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.toolStripButtonUnmark_Click(sender, e);
        }

        private void removeFromFavoritesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.toolStripButtonRemoveFavorite_Click(sender, e);
        }

        private void viewOnlineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.toolStripButtonViewOnline_Click(sender, e);
        }

        private void viewLocalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.toolStripButtonViewLocal_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The column order must match the cell order in LoadData. The toolbar
        /// Remove button is wired to toolStripButtonRemoveFavorite_Click, and the context-menu
        /// items call the same handlers as the toolbar buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Favorites));
            this.listViewResults = new System.Windows.Forms.ListView();
            this.columnHeaderSite = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPageUrl = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLastUpdated = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLastViewed = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFileType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFileSize = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.markAsViewedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unmarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeFromFavoritesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonViewOnline = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMark = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUnmark = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemoveWatch = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonViewLocal = new System.Windows.Forms.ToolStripButton();
            this.viewOnlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewLocalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewResults
            // 
            this.listViewResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSite,
            this.columnHeaderPageUrl,
            this.columnHeaderLastUpdated,
            this.columnHeaderLastViewed,
            this.columnHeaderFileType,
            this.columnHeaderFileSize});
            this.listViewResults.ContextMenuStrip = this.contextMenuStrip1;
            this.listViewResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewResults.FullRowSelect = true;
            this.listViewResults.GridLines = true;
            this.listViewResults.Location = new System.Drawing.Point(0, 46);
            this.listViewResults.Name = "listViewResults";
            this.listViewResults.Size = new System.Drawing.Size(809, 478);
            this.listViewResults.TabIndex = 1;
            this.listViewResults.UseCompatibleStateImageBehavior = false;
            this.listViewResults.View = System.Windows.Forms.View.Details;
            this.listViewResults.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewResults_ColumnClick);
            this.listViewResults.DoubleClick += new System.EventHandler(this.listViewResults_DoubleClick);
            // 
            // columnHeaderSite
            // 
            this.columnHeaderSite.Text = "Site";
            this.columnHeaderSite.Width = 102;
            // 
            // columnHeaderPageUrl
            // 
            this.columnHeaderPageUrl.Text = "Page Url";
            this.columnHeaderPageUrl.Width = 263;
            // 
            // columnHeaderLastUpdated
            // 
            this.columnHeaderLastUpdated.Text = "Last Updated";
            this.columnHeaderLastUpdated.Width = 157;
            // 
            // columnHeaderLastViewed
            // 
            this.columnHeaderLastViewed.Text = "Last Viewed";
            this.columnHeaderLastViewed.Width = 154;
            // 
            // columnHeaderFileType
            // 
            this.columnHeaderFileType.Text = "Type";
            // 
            // columnHeaderFileSize
            // 
            this.columnHeaderFileSize.Text = "Size (kb)";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewOnlineToolStripMenuItem,
            this.viewLocalToolStripMenuItem,
            this.markAsViewedToolStripMenuItem,
            this.unmarkToolStripMenuItem,
            this.removeFromFavoritesToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(197, 114);
            // 
            // markAsViewedToolStripMenuItem
            // 
            this.markAsViewedToolStripMenuItem.Image = global::WebsiteMonitor.Properties.Resources.ok;
            this.markAsViewedToolStripMenuItem.Name = "markAsViewedToolStripMenuItem";
            this.markAsViewedToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.markAsViewedToolStripMenuItem.Text = "Mark as Viewed";
            this.markAsViewedToolStripMenuItem.Click += new System.EventHandler(this.markAsViewedToolStripMenuItem_Click);
            // 
            // unmarkToolStripMenuItem
            // 
            this.unmarkToolStripMenuItem.Image = global::WebsiteMonitor.Properties.Resources.delete;
            this.unmarkToolStripMenuItem.Name = "unmarkToolStripMenuItem";
            this.unmarkToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.unmarkToolStripMenuItem.Text = "Unmark as Viewed";
            this.unmarkToolStripMenuItem.Click += new System.EventHandler(this.unmarkToolStripMenuItem_Click);
            // 
            // removeFromFavoritesToolStripMenuItem
            // 
            this.removeFromFavoritesToolStripMenuItem.Image = global::WebsiteMonitor.Properties.Resources.favorites_remove;
            this.removeFromFavoritesToolStripMenuItem.Name = "removeFromFavoritesToolStripMenuItem";
            this.removeFromFavoritesToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.removeFromFavoritesToolStripMenuItem.Text = "Remove from Favorites";
            this.removeFromFavoritesToolStripMenuItem.Click += new System.EventHandler(this.removeFromFavoritesToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonViewOnline,
            this.toolStripButtonViewLocal,
            this.toolStripButtonMark,
            this.toolStripButtonUnmark,
            this.toolStripButtonRemoveWatch});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(809, 46);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonViewOnline
            // 
            this.toolStripButtonViewOnline.Image = global::WebsiteMonitor.Properties.Resources.web;
            this.toolStripButtonViewOnline.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonViewOnline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonViewOnline.Name = "toolStripButtonViewOnline";
            this.toolStripButtonViewOnline.Size = new System.Drawing.Size(74, 43);
            this.toolStripButtonViewOnline.Text = "View Online";
            this.toolStripButtonViewOnline.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonViewOnline.Click += new System.EventHandler(this.toolStripButtonViewOnline_Click);
            // 
            // toolStripButtonMark
            // 
            this.toolStripButtonMark.Image = global::WebsiteMonitor.Properties.Resources.ok;
            this.toolStripButtonMark.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonMark.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMark.Name = "toolStripButtonMark";
            this.toolStripButtonMark.Size = new System.Drawing.Size(38, 43);
            this.toolStripButtonMark.Text = "Mark";
            this.toolStripButtonMark.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonMark.Click += new System.EventHandler(this.toolStripButtonMark_Click);
            // 
            // toolStripButtonUnmark
            // 
            this.toolStripButtonUnmark.Image = global::WebsiteMonitor.Properties.Resources.delete;
            this.toolStripButtonUnmark.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonUnmark.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUnmark.Name = "toolStripButtonUnmark";
            this.toolStripButtonUnmark.Size = new System.Drawing.Size(53, 43);
            this.toolStripButtonUnmark.Text = "Unmark";
            this.toolStripButtonUnmark.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonUnmark.Click += new System.EventHandler(this.toolStripButtonUnmark_Click);
            // 
            // toolStripButtonRemoveWatch
            // 
            this.toolStripButtonRemoveWatch.Image = global::WebsiteMonitor.Properties.Resources.favorites_remove;
            this.toolStripButtonRemoveWatch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonRemoveWatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRemoveWatch.Name = "toolStripButtonRemoveWatch";
            this.toolStripButtonRemoveWatch.Size = new System.Drawing.Size(54, 43);
            this.toolStripButtonRemoveWatch.Text = "Remove";
            this.toolStripButtonRemoveWatch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonRemoveWatch.Click += new System.EventHandler(this.toolStripButtonRemoveFavorite_Click);
            // 
            // toolStripButtonViewLocal
            // 
            this.toolStripButtonViewLocal.Image = global::WebsiteMonitor.Properties.Resources.web_search;
            this.toolStripButtonViewLocal.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonViewLocal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonViewLocal.Name = "toolStripButtonViewLocal";
            this.toolStripButtonViewLocal.Size = new System.Drawing.Size(67, 43);
            this.toolStripButtonViewLocal.Text = "View Local";
            this.toolStripButtonViewLocal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonViewLocal.Click += new System.EventHandler(this.toolStripButtonViewLocal_Click);
            // 
            // viewOnlineToolStripMenuItem
            // 
            this.viewOnlineToolStripMenuItem.Image = global::WebsiteMonitor.Properties.Resources.web;
            this.viewOnlineToolStripMenuItem.Name = "viewOnlineToolStripMenuItem";
            this.viewOnlineToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.viewOnlineToolStripMenuItem.Text = "View Online";
            this.viewOnlineToolStripMenuItem.Click += new System.EventHandler(this.viewOnlineToolStripMenuItem_Click);
            // 
            // viewLocalToolStripMenuItem
            // 
            this.viewLocalToolStripMenuItem.Image = global::WebsiteMonitor.Properties.Resources.web_search;
            this.viewLocalToolStripMenuItem.Name = "viewLocalToolStripMenuItem";
            this.viewLocalToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.viewLocalToolStripMenuItem.Text = "View Local";
            this.viewLocalToolStripMenuItem.Click += new System.EventHandler(this.viewLocalToolStripMenuItem_Click);
            // 
            // Favorites
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(809, 524);
            this.Controls.Add(this.listViewResults);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Favorites";
            this.Text = "Favorites";
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
