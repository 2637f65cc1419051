/*
 * Shows the cached pages of one monitored site in a list with per-page update and view times, and
 * lets the user open, mark, favorite and clear them. LoadData starts backgroundWorker1; its DoWork
 * handler builds one row per Updated_ entry in the site's properties file and hands each row to
 * ProgressChanged, which adds it on the UI thread. When a reload was requested while a pass was
 * running, RunWorkerCompleted starts one more pass. Opening a page runs a browser window on its
 * own thread, whose DocumentCompleted handler records a Viewed_ time and marshals the row update
 * back through Invoke. Almost every action reloads and resaves the properties file instead of
 * keeping it in memory, so that file is the shared state, while favorites go to one separate file
 * that every site uses.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Web;

using WebsiteMonitor.lib;

#endregion

namespace WebsiteMonitor
{
    public partial class SiteResultsTable : Form
    {
        /// <summary>
        /// Entries in a site's properties file are keyed as prefix plus spider.getFilename(url).
        /// Changing a prefix leaves stored entries unread.
        /// </summary>
        public static String viewedKey = "Viewed_";
        /// <summary>
        /// Each Updated_ entry becomes one row in the table, and its value is parsed as the page's
        /// last-update date.
        /// </summary>
        public static String updatedKey = "Updated_";
        /// <summary>
        /// Read only by isBinaryFile, which turns the stored value into a bool.
        /// </summary>
        public static String isBinaryKey = "IsBinary_";
        /// <summary>
        /// Kept in the shared favorites file rather than in the site's file, with the site title as
        /// the value.
        /// </summary>
        public static String favoritesKey = "Favorite_";
        /// <summary>
        /// The value is the page's local cache path, written with backslashes, and
        /// browser_DocumentCompleted matches opened file URLs against it.
        /// </summary>
        public static String filepathKey = "Filepath_";
        /// <summary>
        /// Names both the properties file under VARIABLES_FOLDER and the cache folder; it stays
        /// null when the parameterless constructor is used.
        /// </summary>
        private String siteTitle = null;
        /// <summary>
        /// Keeps the current sort column and direction between header clicks, even after
        /// listViewResults is given a different comparer.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter;
        /// <summary>
        /// Set by LoadData while a pass is running and cleared by RunWorkerCompleted once it starts
        /// the follow-up pass.
        /// </summary>
        private bool reloadPending = false;
        private FennovanSpider spider; // for use of utility methods of getting cache folder/file paths only

        /// <summary>
        /// Sets no site title, sorter or image list and loads no rows, so only the site constructor
        /// gives a working table.
        /// </summary>
        public SiteResultsTable()
        {
            InitializeComponent();
            spider = new FennovanSpider();
        }

        /// <summary>
        /// Opens the table for one site; siteTitle must be set before LoadData, because the worker
        /// builds the properties path from it.
        /// </summary>
        public SiteResultsTable(String site)
        {
            InitializeComponent();
            spider = new FennovanSpider();
            siteTitle = site;
            this.Text = "Site Results for: " + siteTitle;
            lvwColumnSorter = new ListViewColumnSorter();
            listViewResults.ListViewItemSorter = lvwColumnSorter;
            // The image list has to be attached before rows arrive so that ImageIndex 0 on
            // favorite rows shows the favorites image.
            listViewResults.SmallImageList = imageList1;
            LoadData();
        }

        public void LoadData()
        {
            // Rows from a pass that is still running keep arriving after this clear, and the
            // follow-up pass clears them again when it starts.
            listViewResults.Items.Clear();
            // If a load is already running, the list is still cleared and a new run starts once
            // the running pass completes.
            if (!backgroundWorker1.IsBusy)
            {
                backgroundWorker1.RunWorkerAsync();
            }
            else
            {
                reloadPending = true;
            }
        }

        /// <summary>
        /// Opens the cached copy of the first selected page if it exists and records the view;
        /// otherwise it opens the live URL.
        /// </summary>
        private void toolStripButtonViewLocal_Click(object sender, EventArgs e)
        {
            if (this.listViewResults.SelectedItems.Count > 0)
            {
                // get the first item in the list
                ListViewItem lvwItem = listViewResults.SelectedItems[0];
                int index = listViewResults.SelectedIndices[0];
                String url = lvwItem.Text;
                String propsFilepath = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + siteTitle;
                NameValueCollection props = UtilityMethods.loadProperties(propsFilepath);
                // When the properties file can't be loaded, nothing opens, not even the live page.
                if (props == null)
                {
                    return;
                }

                String filename = spider.getFilename(url);
                String localPath = spider.getTreeCachePath(url, siteTitle, "http");
                // The cache path comes from the spider's helper with "http" as the scheme
                // argument, the same call DoWork uses for the size column.
                if (File.Exists(localPath))
                {
                    try
                    {
                        // Path.GetFullPath makes the path absolute, which new Uri needs to build a
                        // file URI.
                        Uri u = new Uri(Path.GetFullPath(localPath));
                        runBrowserThread(u);
                        // The view is written here and written again by browser_DocumentCompleted
                        // when the page finishes loading.
                        String viewedDateKey = SiteResultsTable.viewedKey + filename;
                        props.Set(viewedDateKey, DateTime.Now.ToString());
                        UtilityMethods.saveProperties(props, propsFilepath, "");
                        lvwItem.SubItems[2].Text = DateTime.Now.ToString();
                        lvwItem.SubItems[2].BackColor = Color.LightGreen;
                        listViewResults.Items[index] = lvwItem;
                    }
                    catch (Exception exc)
                    {
                        Log.debug(exc);
                    }
                }
                else
                {
                    // In this fallback no time is stored here, and browser_DocumentCompleted
                    // records the view once the page loads.
                    Uri u = new Uri(url);
                    runBrowserThread(u);
                }
            }
            else
            {
                MessageBox.Show("Please select page to view");
            }
        }

        /// <summary>
        /// Opens the live URL of the first selected page, then stores the view time and colours its
        /// Last Viewed cell green.
        /// </summary>
        private void toolStripButtonViewOnline_Click(object sender, EventArgs e)
        {
            

            if (this.listViewResults.SelectedItems.Count > 0)
            {
                try
                {
                    // get the first item in the list
                    ListViewItem lvwItem = listViewResults.SelectedItems[0];
                    int index = listViewResults.SelectedIndices[0];
                    String url = lvwItem.Text;
                    Uri u = new Uri(url);
                    // The browser starts before the properties file is read, so a later failure is
                    // only logged and the window stays open.
                    runBrowserThread(u);
                    String propsFilepath = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + siteTitle;
                    NameValueCollection props = UtilityMethods.loadProperties(propsFilepath);
                    String viewedKey = SiteResultsTable.viewedKey + spider.getFilename(url);
                    props.Set(viewedKey, DateTime.Now.ToString());
                    UtilityMethods.saveProperties(props, propsFilepath, "");
                    lvwItem.SubItems[2].Text = DateTime.Now.ToString();
                    lvwItem.SubItems[2].BackColor = Color.LightGreen;
                    listViewResults.Items[index] = lvwItem;
                }
                catch (Exception exc)
                {
                    Log.debug(exc);
                }
            }
            else
            {
                MessageBox.Show("Please select page to view");
            }
        }

        /// <summary>
        /// A double-click acts exactly like the View Online button.
        /// </summary>
        private void listViewResults_DoubleClick(object sender, EventArgs e)
        {
            toolStripButtonViewOnline_Click(sender, e);
        }

        /**
         * Checks if attribute is_binary is true
         */
        bool isBinaryFile(String url)
        {
            // Scans every IsBinary_ entry instead of building the key directly, skipping suffixes
            // that are empty or don't start with "http".
            String filepath = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + siteTitle;
            NameValueCollection props = UtilityMethods.loadProperties(filepath);
            if (props == null)
            {
                return false;
            }

            foreach (string key in props)
            {
                if (key.StartsWith(SiteResultsTable.isBinaryKey))
                {
                    try
                    {
                        String siteurl = key.Substring(SiteResultsTable.isBinaryKey.Length);
                        if (siteurl.Length == 0 || !siteurl.StartsWith("http"))
                        {
                            continue;
                        }

                        if (siteurl.Equals(spider.getFilename(url)))
                        {
                            // Convert.ToBoolean accepts "True" or "False" in any case; any other
                            // text throws and ends in the catch, which returns false.
                            return Convert.ToBoolean(props[SiteResultsTable.isBinaryKey + siteurl]);
                        }
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
            }
            return false;
        }

        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// After confirmation, deletes the site's properties file and its whole cache folder, then
        /// reloads the now empty list.
        /// </summary>
        private void toolStripButtonClearCache_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("This will erase all downloaded files.  Are you sure?", "Confirm to clear cache", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    String filepath = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + siteTitle;
                    // delete the properties file
                    File.Delete(filepath);
                    // clear the downloaded contents
                    String dirpath = spider.getTreeCacheFolder(siteTitle);
                    // An exception from either delete is only logged and skips LoadData, so the
                    // old rows stay on screen.
                    Directory.Delete(dirpath, true);
                    LoadData();
                }
                catch (Exception exc)
                {
                    Log.debug(exc);
                }
            }
        }

        /// <summary>
        /// Starts a separate browser window for the URL and returns at once; any error while
        /// starting the thread is ignored.
        /// </summary>
        private void runBrowserThread(Uri url)
        {
            try
            {
                // Each browser window gets its own STA thread with its own message loop, because
                // the WebBrowser control needs a single-threaded apartment.
                var th = new Thread(() =>
                {
                    FennovanBrowser browser = new FennovanBrowser(url.ToString());
                    WebBrowser htmlBrowser = browser.getWebBrowserControl();
                    // The handler then runs on this browser thread, which is why
                    // browser_DocumentCompleted reaches the list only through updateViewed.
                    htmlBrowser.DocumentCompleted += browser_DocumentCompleted;
                    browser.Show();
                    browser.BringToFront();
                    // The loop, and with it the thread, ends when the window closes.
                    System.Windows.Forms.Application.Run(browser);
                });

                th.SetApartmentState(ApartmentState.STA);
                // A background thread doesn't keep the process alive after the main window has
                // closed.
                th.IsBackground = true;
                th.Start();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Records a view time when a page opened through runBrowserThread finishes loading,
        /// whether it came from the cache or the web, and then updates its row.
        /// </summary>
        private void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                WebBrowser browser = sender as WebBrowser;
                String viewedKey = "";
                // DocumentCompleted also fires for frames; only the event for the top-level
                // document, whose URL equals the browser's, is handled.
                if (browser.Url == e.Url)
                {
                    String filepath = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + siteTitle;
                    NameValueCollection props = UtilityMethods.loadProperties(filepath);
                    if (props == null)
                    {
                        return;
                    }
                    if (e.Url.IsFile) //cache
                    {
                        // need to decode here because file paths with spaces are written with %20
                        String absolutePath = HttpUtility.UrlDecode(e.Url.AbsolutePath);
                        // because all paths are saved with backslash
                        absolutePath = absolutePath.Replace("/", "\\");

                        // Finds the page whose stored Filepath_ value equals the opened path and
                        // reuses that key's suffix for the Viewed_ key; with no match viewedKey
                        // stays empty.
                        foreach (string key in props)
                        {
                            if (key.StartsWith(SiteResultsTable.filepathKey))
                            {
                                String filename = key.Substring(SiteResultsTable.filepathKey.Length);
                                String savedFilepath = props.Get(key);
                                if (absolutePath.Equals(savedFilepath))
                                {
                                    viewedKey = SiteResultsTable.viewedKey + filename;
                                    props.Set(viewedKey, DateTime.Now.ToString());
                                    break;
                                }
                            }
                        }                       
                    }
                    else
                    {
                        // The test also lets https URLs through; the key is built with the same
                        // getFilename call that the view buttons use.
                        if (e.Url.ToString().StartsWith("http"))
                        {
                            viewedKey = SiteResultsTable.viewedKey + spider.getFilename(e.Url.ToString());
                            props.Set(viewedKey, DateTime.Now.ToString());
                        }
                    }

                    // The file is saved even when no key was set.
                    UtilityMethods.saveProperties(props, filepath, "");
                    String url = "";
                    // Turns the Viewed_ key back into a URL with getUrl so it can be compared with
                    // the text of the rows; an empty viewedKey matches nothing, so url stays
                    // empty.
                    foreach (string key in props)
                    {
                        if (key.Equals(viewedKey))
                        {
                            String filename = key.Substring(SiteResultsTable.viewedKey.Length);
                            url = spider.getUrl(filename);
                            break;
                        }
                    }

                    if (url.Length > 0)
                        updateViewed(url);
                }
            }
            catch (Exception exc)
            {
                Log.debug(exc);
            }
        }

        public delegate void updateViewedDelegate(String url);
        /// <summary>
        /// Called from a browser thread, where InvokeRequired is true; Invoke blocks until
        /// UpdateViewed has run on the UI thread, and on the UI thread itself the call does
        /// nothing.
        /// </summary>
        private void updateViewed(String url)
        {
            if (this.InvokeRequired)
            {
                Invoke(new updateViewedDelegate(UpdateViewed), new object[] { url });
            }
        }

        /// <summary>
        /// Updates only the first row whose URL text equals url, stamping the current time and
        /// colouring it green; the counter i keeps pace with the loop so the row is written back at
        /// its own position.
        /// </summary>
        private void UpdateViewed(String url)
        {
            int i = 0;
            foreach (ListViewItem l in listViewResults.Items)
            {                
                if (l.SubItems[0].Text.Equals(url))
                {
                    l.SubItems[2].Text = DateTime.Now.ToString();
                    l.SubItems[2].BackColor = Color.LightGreen;
                    listViewResults.Items[i] = l;
                    break;
                }
                i++;
            }
        }

        /// <summary>
        /// The help page opens on the calling thread, not through runBrowserThread, so
        /// browser_DocumentCompleted never sees it.
        /// </summary>
        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            String path = Paths.MAIN_FOLDER + Path.DirectorySeparatorChar + "help\\siteresults.htm";
            Uri helpUrl = new Uri(path);
            FennovanBrowser browser = new FennovanBrowser(helpUrl.ToString());
            browser.Show();
        }

        /// <summary>
        /// A second click on the same column reverses the order, and a click on another column
        /// sorts it ascending; any exception leaves the list as it was.
        /// </summary>
        private void listViewResults_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                if (e.Column == lvwColumnSorter.SortColumn)
                {
                    // Toggle the sort order.
                    if (lvwColumnSorter.Order == SortOrder.Ascending)
                        lvwColumnSorter.Order = SortOrder.Descending;
                    else
                        lvwColumnSorter.Order = SortOrder.Ascending;
                }
                else
                {
                    // Set the column number that is to be sorted.
                    lvwColumnSorter.SortColumn = e.Column;
                    // Set the sort order to Ascending by default.
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }
                // Column 4, the size column, gets mode 2 and every other column gets mode 0, which
                // ListViewItemComparer receives together with the column and order.
                int sortfield = 0;
                // will treat columns 1, 2 as date fields to be compared
                if (e.Column == 1 || e.Column == 2)
                    sortfield = 1;
                else if (e.Column == 4)
                    sortfield = 2;               
                // Sort the rows in ascending order by default.
                this.listViewResults.Sort();
                // The new comparer replaces lvwColumnSorter as the list's sorter, while
                // lvwColumnSorter still holds the state that the next click toggles.
                this.listViewResults.ListViewItemSorter = new ListViewItemComparer(e.Column, lvwColumnSorter.Order, sortfield);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletes the first selected page's entry from the shared favorites file and removes its
        /// icon; if the file can't be loaded, the error is only logged.
        /// </summary>
        private void toolStripButtonRemoveFavorite_Click(object sender, EventArgs e)
        {
            if (this.listViewResults.SelectedItems.Count > 0)
            {
                // get the first item in the list
                try
                {
                    ListViewItem lvwItem = listViewResults.SelectedItems[0];
                    int index = listViewResults.SelectedIndices[0];
                    String url = lvwItem.Text;
                    // One favorites file serves all sites, keyed only by Favorite_ plus the page's
                    // filename.
                    String favorites_filepath = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + "favorites";
                    NameValueCollection props = UtilityMethods.loadProperties(favorites_filepath);
                    String favoriteKey = SiteResultsTable.favoritesKey + spider.getFilename(url);
                    props.Remove(favoriteKey);
                    UtilityMethods.saveProperties(props, favorites_filepath, "");
                    // An ImageIndex of -1 shows no image.
                    lvwItem.ImageIndex = -1;
                    listViewResults.Items[index] = lvwItem;
                }
                catch (Exception exc)
                {
                    Log.debug(exc);
                }
            }
            else
            {
                MessageBox.Show("Please select page to remove from favorites");
            }
        }

        /// <summary>
        /// Adds the first selected page to the shared favorites file, using the site title as the
        /// value, and shows the favorites icon on its row.
        /// </summary>
        private void toolStripButtonAddFavorite_Click(object sender, EventArgs e)
        {
            if (this.listViewResults.SelectedItems.Count > 0)
            {
                // get the first item in the list
                try
                {
                    ListViewItem lvwItem = listViewResults.SelectedItems[0];
                    int index = listViewResults.SelectedIndices[0];
                    String url = lvwItem.Text;
                    String favorites_filepath = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + "favorites";
                    NameValueCollection props = UtilityMethods.loadProperties(favorites_filepath);
                    String favoriteKey = SiteResultsTable.favoritesKey + spider.getFilename(url);
                    props.Set(favoriteKey, siteTitle);
                    UtilityMethods.saveProperties(props, favorites_filepath, "");
                    lvwItem.ImageIndex = 0;
                    listViewResults.Items[index] = lvwItem;
                }
                catch (Exception exc)
                {
                    Log.debug(exc);
                }
            }
            else
            {
                MessageBox.Show("Please select page to add to favorites");
            }
        }

        /// <summary>
        /// A page counts as a favorite when Get returns any non-null value, even an empty string; a
        /// file that can't be read gives false.
        /// </summary>
        bool isFavorite(String filename)
        {
            // get whether page if favorite
            try
            {
                String filepath = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + "favorites";
                NameValueCollection props = UtilityMethods.loadProperties(filepath);
                String favoritesKey = SiteResultsTable.favoritesKey + filename;
                String val = props.Get(favoritesKey);
                if (val == null)
                {
                    return false;
                }
                return true;

            }
            catch (Exception exc)
            {
                Log.debug(exc);
                return false;
            }
        }

        /// <summary>
        /// After confirmation, gives every page that has an Updated_ entry a Viewed_ time of now,
        /// then reloads so that all rows are coloured green.
        /// </summary>
        private void toolStripButtonMarkAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("This will set all viewed times as current.  Are you sure?", "Confirm to set Last viewed Times", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                String filepath = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + siteTitle;
                NameValueCollection props = UtilityMethods.loadProperties(filepath);
                if (props == null)
                {
                    return;
                }

                ArrayList viewedSites = new ArrayList(); // collect viewedkeys first to avoid collection modified exc
                foreach (string key in props)
                {
                    // Unlike DoWork, no "http" filter applies here, so every Updated_ suffix gets
                    // a Viewed_ entry.
                    if (key.StartsWith(SiteResultsTable.updatedKey))
                    {
                        String siteurl = key.Substring(SiteResultsTable.updatedKey.Length);
                        String viewedKey = SiteResultsTable.viewedKey + siteurl;
                        viewedSites.Add(viewedKey);
                    }
                }
                foreach (string siteurl in viewedSites)
                    props.Set(siteurl, DateTime.Now.ToString());

                UtilityMethods.saveProperties(props, filepath, "");
                LoadData();
            }
        }

        /// <summary>
        /// After confirmation, sets every page's Viewed_ value to an empty string and reloads.
        /// </summary>
        private void toolStripButtonUnmarkAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("This will erase all viewed times.  Are you sure?", "Confirm to erase Last Viewed Times", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                String filepath = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + siteTitle;
                NameValueCollection props = UtilityMethods.loadProperties(filepath);
                if (props == null)
                {
                    return;
                }

                ArrayList viewedSites = new ArrayList(); // collect viewedkeys first to avoid collection modified exc
                foreach (string key in props)
                {
                    if (key.StartsWith(SiteResultsTable.updatedKey))
                    {
                        String siteurl = key.Substring(SiteResultsTable.updatedKey.Length);
                        String viewedKey = SiteResultsTable.viewedKey + siteurl;
                        viewedSites.Add(viewedKey);
                    }
                }
                // DoWork treats an empty Viewed_ value as never viewed, so after the reload every
                // Last Viewed cell turns light yellow.
                foreach (string siteurl in viewedSites)
                    props.Set(siteurl, "");

                UtilityMethods.saveProperties(props, filepath, "");
                LoadData();
            }
        }

        /// <summary>
        /// Marks every selected row as viewed now, in the file and on screen, and saves the file
        /// once after the loop.
        /// </summary>
        private void toolStripButtonMark_Click(object sender, EventArgs e)
        {
            if (listViewResults.SelectedItems.Count > 0)
            {
                String filepath = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + siteTitle;
                NameValueCollection props = UtilityMethods.loadProperties(filepath);
                // A row that fails is skipped silently, and the rest are still marked.
                foreach (int index in listViewResults.SelectedIndices) // this is the UI index of selected item
                {
                    try
                    {
                        ListViewItem lvwItem = listViewResults.Items[index];
                        String url = lvwItem.Text;
                        String viewedKey = SiteResultsTable.viewedKey + spider.getFilename(url);
                        props.Set(viewedKey, DateTime.Now.ToString());
                        lvwItem.SubItems[2].Text = DateTime.Now.ToString();
                        lvwItem.SubItems[2].BackColor = Color.LightGreen;
                        listViewResults.Items[index] = lvwItem;
                    }
                    catch (Exception)
                    {
                    }
                }
                UtilityMethods.saveProperties(props, filepath, "");
            }
            else
            {
                MessageBox.Show("Please select page to mark as viewed");
            }
        }

        /// <summary>
        /// Clears the view time of every selected row and saves the file once after the loop.
        /// </summary>
        private void toolStripButtonUnmark_Click(object sender, EventArgs e)
        {
            if (listViewResults.SelectedItems.Count > 0)
            {
                String filepath = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + siteTitle;
                NameValueCollection props = UtilityMethods.loadProperties(filepath);
                foreach (int index in listViewResults.SelectedIndices) // this is the UI index of selected item
                {
                    try
                    {
                        ListViewItem lvwItem = listViewResults.Items[index];
                        String url = lvwItem.Text;
                        String viewedKey = SiteResultsTable.viewedKey + spider.getFilename(url);
                        // An empty value rather than a removed key, matching what DoWork reads as
                        // not viewed, and the same light yellow it uses.
                        props.Set(viewedKey, "");
                        lvwItem.SubItems[2].Text = "";
                        lvwItem.SubItems[2].BackColor = Color.LightYellow;
                        listViewResults.Items[index] = lvwItem;
                    }
                    catch (Exception)
                    {
                    }
                }
                UtilityMethods.saveProperties(props, filepath, "");
            }
            else
            {
                MessageBox.Show("Please select page to mark as unviewed");
            }
        }

        private void viewToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The context menu entries call the toolbar handlers, so both act on the same selection
        /// and write the same files.
        /// </summary>
        private void markAsViewedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButtonMark_Click(sender, e);
        }

        private void unmarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButtonUnmark_Click(sender, e);
        }

        private void addToFavoritesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButtonAddFavorite_Click(sender, e);
        }

        private void removeFromFavoritesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButtonRemoveFavorite_Click(sender, e);
        }

        /// <summary>
        /// Opens the site's cache folder, or warns and stops when it no longer exists.
        /// </summary>
        private void toolStripButtonOpenFolder_Click(object sender, EventArgs e)
        {
            String dirpath = spider.getTreeCacheFolder(siteTitle);
            if (!Directory.Exists(dirpath))
            {
                MessageBox.Show("The download folder has been deleted: " + dirpath);
                return;
            }
            // Process.Start hands the folder path to the shell, which opens it in the default file
            // manager.
            Process.Start(dirpath);
        }

        private void viewOnlineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButtonViewOnline_Click(sender, e);
        }

        private void viewLocalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButtonViewLocal_Click(sender, e);
        }

        /// <summary>
        /// Runs off the UI thread and builds the rows without touching listViewResults; each
        /// ListViewItem goes to the UI thread as the UserState of a progress report.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                String filepath = Paths.VARIABLES_FOLDER + Path.DirectorySeparatorChar + siteTitle;
                NameValueCollection props = UtilityMethods.loadProperties(filepath);

                if (props == null)
                {
                    return;
                }

                // Progress is measured against a third of all entries, at least 1; with 9 entries,
                // propCount is 3.
                int propCount = props.Count / 3;
                if (propCount == 0)
                    propCount = 1;
                int iter = 0;
                foreach (string key in props)
                {
                    if (key.StartsWith(SiteResultsTable.updatedKey))
                    {
                        try
                        {
                            // The counter goes up before the "http" check, so skipped keys still
                            // move the bar forward.
                            iter++;
                            String siteurl = key.Substring(SiteResultsTable.updatedKey.Length);

                            if (siteurl.Length == 0 || !siteurl.StartsWith("http"))
                            {
                                continue;
                            }

                            // A page's Viewed_ key shares the suffix of its Updated_ key, so both
                            // dates come from the same page.
                            String viewedKey = SiteResultsTable.viewedKey + siteurl;
                            String dateUpdated = props[key];
                            String dateViewed = props[viewedKey];

                            String url = spider.getUrl(siteurl);
                            ListViewItem l = new ListViewItem(url);
                            // Without this, ListView draws every sub-item with the item's own
                            // colours and the cell back colours below would not show.
                            l.UseItemStyleForSubItems = false;
                            l.SubItems.Add(dateUpdated);
                            l.SubItems.Add(dateViewed);
                            // if date updated greater than date viewed, change background color
                            DateTime updated = DateTime.Parse(dateUpdated);
                            // A missing or empty view time is shown as never viewed; an updated
                            // date that can't be parsed throws above, and that row is logged and
                            // dropped.
                            if (dateViewed == null || dateViewed.Length == 0)
                            {
                                l.SubItems[2].BackColor = Color.LightYellow;
                            }
                            else
                            {
                                DateTime viewed = DateTime.Parse(dateViewed);
                                // A page updated after it was last viewed has its Last Updated
                                // cell coloured blue; otherwise its Last Viewed cell is coloured
                                // green.
                                if (viewed.CompareTo(updated) < 0)
                                {
                                    l.SubItems[1].BackColor = Color.LightSkyBlue;
                                }
                                else
                                {
                                    l.SubItems[2].BackColor = Color.LightGreen;
                                }
                            }

                            // The same cache path is used for the type and the size columns.
                            String cachedFile = spider.getTreeCachePath(url, siteTitle, "http");
                            // get file type
                            String filetype = spider.getUrl(Path.GetExtension(cachedFile));

                            // The type text is cut to 4 characters, so a five-character result
                            // such as ".html" becomes ".htm".
                            if (filetype.Length > 4)
                                filetype = filetype.Substring(0, 4);

                            // get file size
                            String filesize = "";
                            try
                            {
                                Int64 bytes = new FileInfo(cachedFile).Length;
                                // Integer division rounds down, so 1500 bytes shows as 1 and
                                // anything under 1024 bytes shows as 0; a missing file leaves the
                                // size empty.
                                Int64 kb = bytes / 1024;
                                filesize = Convert.ToString(kb);
                            }
                            catch (Exception)
                            {
                            }

                            l.SubItems.Add(filetype);
                            l.SubItems.Add(filesize);

                            // The favorites file is loaded again for every row.
                            if (isFavorite(siteurl))
                            {
                                l.ImageIndex = 0;
                            }
                            // report progress
                            int percent = (iter * 100) / propCount;
                            // Because skipped keys count too, iter can go past propCount; with
                            // propCount 3, the fourth Updated_ key gives 133, which is capped at
                            // 100.
                            if (percent > 100)
                                percent = 100;

                            // The row must not be touched on this thread after it is passed on,
                            // because ProgressChanged adds that same object to the list.
                            backgroundWorker1.ReportProgress(percent, l);
                        }
                        catch (Exception exp)
                        {
                            Log.debug(exp);
                        }
                    }
                }                
            }
            catch (Exception exc)
            {
                Log.debug(exc);
            }

            // This final report with null fills the bar without adding a row; the early return for
            // an unreadable file skips it.
            backgroundWorker1.ReportProgress(100, null);
        }

        /// <summary>
        /// Runs on the UI thread, because LoadData starts the worker from there, which lets rows be
        /// added to the list directly.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar.Value = e.ProgressPercentage;
            if (e.UserState != null)
            {
                listViewResults.Items.Add((ListViewItem)e.UserState);
            }
        }

        /// <summary>
        /// Runs the one pending reload, but not once the form is disposed, so a closed window
        /// starts no new pass.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (reloadPending && !IsDisposed)
            {
                reloadPending = false;
                LoadData();
            }
        }
    }
}
