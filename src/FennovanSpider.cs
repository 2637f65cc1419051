/*
 * Crawls a single website breadth-first from a queue of URLs and keeps a local mirror of the pages
 * and files that changed since they were last saved. crawlNext takes each queued URL and loads it
 * with HtmlAgilityPack. downloadCompleted saves the page when the server reports it new or
 * modified, then parseAgilityPack collects links on the same domain: text links join the queue,
 * and other files must pass the extension and folder filters before downloadBinary fetches them.
 * Three lists hold the run's state (pages done, pages queued, files checked), and the static STOP
 * flag lets outside code end the run at several checkpoints. The setters and addUnspidered must
 * run before crawlNext, since the filters, domain, limits and site title are read without null
 * checks.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Web;
using System.Drawing;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using System.Collections.Generic;

using WebsiteMonitor.lib;

namespace WebsiteMonitor
{
	/// <summary>
	/// Crawls one site breadth-first from unspideredList, saving changed pages and files under
	/// getTreeCacheFolder. The loop in crawlNext fetches each page and hands it to
	/// downloadCompleted, which returns to the loop for the next one.
	/// </summary>
	class FennovanSpider
	{
        /// <summary>
        /// Static, so it is shared by every instance. It is checked at the top of the loop, before
        /// and after each page, for each link and before each file download.
        /// </summary>
        public static bool STOP;

        private WebsiteMonitor websiteMonitor;
        private HtmlWeb htmlWeb;

        /// <summary>
        /// Normalized URL strings of the pages already loaded this run. Its count drives the page
        /// limit and the statistics total.
        /// </summary>
        private ArrayList spideredList;
        /// <summary>
        /// The crawl queue, read from index 0 so that pages are visited in the order found.
        /// </summary>
        private ArrayList unspideredList;
        /// <summary>
        /// Non-page URLs that downloadBinary has already handled. Each is recorded before its
        /// request, so a failed download is not retried in the same run.
        /// </summary>
        private ArrayList checkedList;

        private string startingUrl;
        private string domain;
		private string cacheDirectory;
		private int maxPagesToSpider;
        private long maxPageSize;
        private FileInfo logfile;

        private string site;
        private string includeExtensions;
        private string excludeExtensions;
        private string includeFoldersFiles;
        private string excludeFoldersFiles;

        /// <summary>
        /// Leaves the lists, the HtmlWeb and the monitor unset, so crawling needs the other
        /// constructor.
        /// </summary>
        public  FennovanSpider()
        {
        }

        public FennovanSpider( WebsiteMonitor wb )
        {
            websiteMonitor = wb;

            htmlWeb = new HtmlWeb();
            // Lets HtmlAgilityPack pick the page's character encoding instead of assuming one.
            htmlWeb.AutoDetectEncoding = true;

            spideredList = new ArrayList();
            unspideredList = new ArrayList();
            checkedList = new ArrayList();

            cacheDirectory = Paths.CACHE_FOLDER;

            // Creating a spider clears any stop request left over from an earlier run, because the
            // flag is static.
            STOP = false;
        }

        /// <summary>
        /// Runs the whole crawl on the caller's thread. Each pass takes the head of the queue,
        /// checks stop, duplicate and page-limit rules in that order, loads the page and lets
        /// downloadCompleted save it and queue its links. The loop ends when the queue is empty.
        /// </summary>
        public void crawlNext()
        {
            while (hasUnspidered())
            {
                if (STOP)
                {
                    unspideredList.Clear();
                    websiteMonitor.updateStatusLabel("Site: " + site + " , Stopped on user request");
                    Log.log(logfile, "Stopped on user request" );
                    // Even a stopped run adds its pages to the overall total.
                    updateFinalStatistics();
                    return;
                }

                if (spideredList.Count > 0 && unspideredList.Count == 0)
                {
                    Log.log(logfile, "Finished.  No more links to spider.. ");
                    return;
                }

                string next = unspideredList[0].ToString();
                // A queued URL that was already spidered is skipped. When it was the last one, the
                // run ends here.
                if (arraylistContains(spideredList, next))
                {
                    unspideredList.RemoveAt(0);
                    if (unspideredList.Count == 0)
                    {
                        Log.log(logfile, "Finished.  No more links to spider.. ");
                        updateFinalStatistics();
                        return;
                    }
                    continue;
                }

                // With a limit of 10, the run stops when the 11th page is about to load, after 10
                // have been spidered.
                if (spideredList.Count >= maxPagesToSpider)
                {
                    unspideredList.Clear();
                    websiteMonitor.updateStatusLabel("Site: " + site + " , Stopped because maximum page limit reached: " + Convert.ToString( maxPagesToSpider ) );
                    Log.log(logfile, "Stopped because maximum page limit reached: " + Convert.ToString(maxPagesToSpider));
                    updateFinalStatistics();
                    return;
                }

                try
                {
                    WebProxy proxy = new WebProxy();
                    proxy.UseDefaultCredentials = true;
                    
                    // Gives the request the credentials of the current Windows user, so intranet
                    // sites that need them can be crawled.
                    NetworkCredential defaultCredentials = (NetworkCredential)CredentialCache.DefaultCredentials;

                    HtmlDocument doc = htmlWeb.Load(next, "GET", proxy, defaultCredentials);

                    // Returns here when the page is done; this while loop walks the queue.
                    downloadCompleted(doc, next);

                }
                catch (Exception e)
                { 
                    Log.debug( e );
                    // Removing the failed URL is what moves the loop forward. Without it the same
                    // URL would stay at index 0 and be retried for ever.
                    unspideredList.Remove(next);
                }
            }
        }

        /// <summary>
        /// Handles one loaded page. It marks the page done, saves its HTML when getUrlInformation
        /// reports it new or changed, and always parses it for links, so an unchanged page still
        /// leads the crawl to its children. It then reports a finished run when nothing is left in
        /// the queue.
        /// </summary>
        private void downloadCompleted(HtmlDocument doc, string spideredUrl)
        {
            if(STOP)
            {
                unspideredList.Clear();
                Log.log(logfile, "Stopped on user request");
                websiteMonitor.updateStatusLabel("Site: " + site + " , Stopped on user request");
                updateFinalStatistics();
                return;
            }

            if (doc != null)
            {
                // A page reached twice returns at once; the loop in crawlNext then drops it from
                // the queue.
                if (arraylistContains(spideredList, spideredUrl))
                {
                    return;
                }

                // The page is marked done before parsing, so a link back to itself is not queued
                // again.
                spideredList.Add(spideredUrl);
                unspideredList.Remove(spideredUrl);

                websiteMonitor.updateStatusLabel("Site: " + site + ", pages left: " + Convert.ToString(unspideredList.Count) + ", checking page: " + Convert.ToString(spideredList.Count) + ",  " + spideredUrl);
                Log.log(logfile, "Monitoring page: " + Convert.ToString(spideredList.Count) + "  , " + spideredUrl);

                ArrayList urlInfo = getUrlInformation(spideredUrl);
                // Index 0 holds "true" or "false" as a string, so it is compared as text.
                if(urlInfo[0].Equals("true"))
                {
                    try
                    {
                        string html = doc.DocumentNode.OuterHtml;
                        // If saving fails, saveText rethrows, and the page is fetched again as a
                        // raw file.
                        saveText(spideredUrl, html);
                    }
                    catch(Exception)
                    {
                        downloadBinary(spideredUrl);
                    }
                }

                // Parsing happens even when the page was unchanged and nothing was saved.
                parseAgilityPack(spideredUrl, doc);
            }

            if(STOP)
            {
                unspideredList.Clear();
                Log.log(logfile, "Stopped on user request");
                websiteMonitor.updateStatusLabel("Site: " + site + " , Stopped on user request");
                updateFinalStatistics();
                return;
            }

            if (spideredList.Count > 0 && unspideredList.Count == 0)
            {
                Log.log(logfile, "Finished.  No more links to spider.. ");
                updateFinalStatistics();
                return;
            }
        }

        /// <summary>
        /// Gathers every element with a background, lowsrc, src or href attribute and turns each
        /// value into an absolute URL. Links on the domain are then either queued as pages or
        /// downloaded as files. It returns false on a missing document, no matching nodes, a stop
        /// request or any error, and true otherwise. The return value is not used by
        /// downloadCompleted.
        /// </summary>
        private bool parseAgilityPack(string spideredUrl, HtmlDocument doc)
        {
            try
            {
                HtmlNode n = doc.DocumentNode;
                if (n == null)
                {
                    return false;
                }

                HtmlNodeCollection nc = n.SelectNodes("//*[@background or @lowsrc or @src or @href]");
                if(nc == null)
                {
                    return false;
                }

                // The count and i only feed the "link/total" progress text, e.g. "3/40".
                int count = nc.Count;
                int i = 0;
                foreach (HtmlNode node in nc)
                {
                    if (STOP)
                    {
                        unspideredList.Clear();
                        return false;
                    }

                    i++;

                    HtmlAttribute att = null;
                    try
                    {
                        if (node.Attributes["background"] != null)
                        {
                            att = node.Attributes["background"];
                        }
                        if (node.Attributes["href"] != null)
                        {
                            att = node.Attributes["href"];
                        }
                        if (node.Attributes["src"] != null)
                        {
                            att = node.Attributes["src"];
                        }
                        if (node.Attributes["lowsrc"] != null)
                        {
                            att = node.Attributes["lowsrc"];
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                    }

                    if (att != null)
                    {
                        string link = att.Value;

                        if (!link.StartsWith("http"))
                        {
                            try
                            {
                                Uri spideredUri = new Uri(spideredUrl);
                                Uri toUri = new Uri(spideredUri, link);

                                link = toUri.ToString();
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine(e.Message);
                            }
                        }

                        // The domain is matched against the link's host: the host itself or one of
                        // its sub-domains.
                        Uri linkUri;
                        if (link.StartsWith("http") && Uri.TryCreate(link, UriKind.Absolute, out linkUri) && (linkUri.Host.Equals(domain) || linkUri.Host.EndsWith("." + domain)))
                        {
                            websiteMonitor.updateStatusLabel("Site: " + site + " , pages left: " + Convert.ToString(unspideredList.Count) + " , current page: " + Convert.ToString(spideredList.Count) + ", link/total + " + Convert.ToString(i) + "/" + Convert.ToString(count) + " , link: " + link);

                            if (!arraylistContains(unspideredList, link) && !arraylistContains(spideredList, link))
                            {
                                // This costs a HEAD request for each new link. Text links are
                                // queued without applying any filter; only non-text files go
                                // through the extension and folder filters.
                                if (contentTypeIsText(link))
                                {
                                    addUnspidered(link);
                                }
                                else
                                {
                                    if (passesExtensionFilters(link))
                                    {
                                        if (passesFoldersFilesFilters(link))
                                        {
                                            downloadBinary(link);
                                        }
                                        else
                                        {
                                            Log.log(logfile, "Skipping download. The url did not pass folder/file filter: " + link);
                                        }
                                    }
                                    else
                                    {
                                        Log.log(logfile, "Skipping download. The url did not pass file extension filter: " + link);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.debug(e);
                return false;
            }
            return true;
        }

        private bool passesFoldersFilesFilters(string url)
        {
            if(excludeFoldersFiles.Length > 0)
            {
                Match m = Regex.Match(url, excludeFoldersFiles);
                if(m.Success)
                {
                    return false;
                }
            }

            if(includeFoldersFiles.Length > 0)
            {
                Match m = Regex.Match(url, includeFoldersFiles);
                if(m.Success)
                {
                    return true;
                }

                return false;
            }

            return true;
        }

        private bool passesExtensionFilters(string url)
        {
            if (excludeExtensions.Length > 0)
            {
                string pattern = "(" + excludeExtensions + ")$";
                Match m = Regex.Match(url, pattern);

                if (m.Success)
                {
                    return false;
                }
            }

            if (includeExtensions.Length > 0)
            {
                string pattern = "(" + includeExtensions + ")$";
                Match m = Regex.Match(url, pattern);

                if (m.Success)
                {
                    return true;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Records three entries for the URL in the site's properties file in the variables folder:
        /// the time saved, whether it was a binary download, and its cache path. Each key is a
        /// prefix from SiteResultsTable plus the URL encoded by getFilename. Errors are logged and
        /// not rethrown, so a failed record does not undo a saved file.
        /// </summary>
        private void saveLastUpdateTime(string lastUrl, bool isBinary)
        {
            try
            {
                string path = Paths.VARIABLES_FOLDER + Paths.dir_sep + site;

                NameValueCollection nvc = UtilityMethods.loadProperties(path);
                if (nvc == null)
                {
                    // A missing or unreadable properties file starts an empty collection, so the
                    // first save creates it.
                    nvc = new NameValueCollection();
                }

                string key = SiteResultsTable.updatedKey + getFilename(lastUrl);
                string val = DateTime.Now.ToString();
                nvc.Set(key, val);

                key = SiteResultsTable.isBinaryKey + getFilename(lastUrl);
                val = Convert.ToString(isBinary);
                nvc.Set(key, val);

                key = SiteResultsTable.filepathKey + getFilename(lastUrl);
                val = getTreeCachePath(lastUrl, site, startingUrl);
                nvc.Set(key, val);

                UtilityMethods.saveProperties(nvc, path, "");
            }
            catch (Exception e)
            {
                Log.debug(e);
            }
        }

        /// <summary>
        /// Writes the page's HTML to its mirror path and then records the update. The rethrow below
        /// is what makes downloadCompleted fall back to downloadBinary.
        /// </summary>
        private void saveText(string spideredUrl, string html)
        {
            try
            {
                string path = getTreeCachePath(spideredUrl, site, startingUrl);

                File.WriteAllText(path, html);

                saveLastUpdateTime(spideredUrl, false);
            }
            catch (Exception e)
            {
                Log.debug(e);
                // The caller then retries the page as a binary download.
                throw;
            }
        }

        /// <summary>
        /// Downloads a non-page URL, or a page whose HTML could not be saved, to its mirror path.
        /// This happens only if the URL was not checked before, the server reports it new or
        /// modified, and its Content-Length is within maxPageSize.
        /// </summary>
        private void downloadBinary(string url)
        {
            if (STOP)
            {
                return;
            }

            if (arraylistContains(checkedList, url))
            {
                return;
            }

            checkedList.Add(url);
            
            ArrayList urlInfo = getUrlInformation(url);
            if(urlInfo[0].Equals("true"))
            {
                try
                {
                    // A missing Content-Length header leaves the value null, which Convert.ToInt64
                    // turns into 0, so files of unknown size always pass the limit. With a limit
                    // of 1048576, a length of "2000000" is skipped.
                    long size = Convert.ToInt64(urlInfo[1]);
                    if (size > maxPageSize)
                    {
                        Log.log(logfile, "File not downloaded.  File size greater than maximum size set: " + url);
                        return;
                    }

                    WebProxy proxy = new WebProxy();
                    NetworkCredential defaultCredentials = (NetworkCredential)CredentialCache.DefaultCredentials;

                    WebClient w = new WebClient();
                    w.Credentials = CredentialCache.DefaultCredentials;
                    w.Proxy = proxy;

                    Log.log(logfile, "Downloading file: " + url);
                    websiteMonitor.updateStatusLabel("Site: " + site + ", Downloading file: " + url);
                    
                    string dest = getTreeCachePath(url, site, startingUrl);
                    // WebClient.DownloadFile overwrites an existing mirror copy at the same path.
                    w.DownloadFile(url, dest);

                    saveLastUpdateTime(url, true);
                }
                catch (Exception e)
                {
                    Log.debug(e);
                }
            }
        }

        public string getTreeCachePath(string spideredUrl, string siteTitle, string startUrl)
        {
            string cachePath = getTreeCacheFolder(siteTitle);
            try
            {
                Uri spideredUri = new Uri(spideredUrl);
                
                string path = spideredUri.AbsolutePath;
                // Decoding happens before the containment check below, so an encoded "%2e%2e"
                // already appears as ".." when the full path is resolved.
                path = HttpUtility.UrlDecode(path);

                if (path.EndsWith("/"))
                {
                    // Only URLs containing the start address get "index.htm", followed by the
                    // encoded query. Other folder URLs get their encoded full URL as the file
                    // name. Both keep different query strings apart.
                    if (spideredUri.ToString().Contains(startUrl))
                    {
                        path = path + "index.htm" + getFilename(spideredUri.Query);
                    }
                    else
                    {
                        path = path + getFilename( spideredUrl ) + ".htm";
                    }
                }
                else
                {
                    // The encoded query joins the file name, e.g. "item.phpQUESMARKidEQUALTO1",
                    // so pages that differ only in their query are saved apart.
                    path = path + getFilename(spideredUri.Query);
                }

                string tempPath = cachePath + path;
                // Forward slashes from the URL path become Windows separators.
                tempPath = tempPath.Replace("/", @"\");

                string fullBase = Path.GetFullPath(cachePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string fullPath = Path.GetFullPath(tempPath);
                // A path such as "/../../other" would resolve above the site folder. The prefix
                // test with a trailing separator also rejects a sibling folder like "S2" when the
                // base is "S".
                if (!fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase))
                {
                    return cachePath;
                }

                string dir = Path.GetDirectoryName(tempPath);
                Directory.CreateDirectory( dir );

                return tempPath;
            }
            catch(Exception)
            {
                return cachePath;
            }
        }

        /// <summary>
        /// The mirror lives under the user's Documents folder, in a "Website DORM" subfolder named
        /// after the site title.
        /// </summary>
        public string getTreeCacheFolder(string siteTitle)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            return path + Path.DirectorySeparatorChar + "Website DORM" + Path.DirectorySeparatorChar + siteTitle;
        }
        
        /// <summary>
        /// Returns a two-item list: index 0 is "true" when the URL should be saved (new or
        /// modified) and "false" otherwise, and index 1 is the Content-Length header as a string,
        /// or "0" by default. A cached copy adds an If-Modified-Since header taken from the file's
        /// last write time. As a side effect, it creates the URL's cache directories through
        /// getTreeCachePath.
        /// </summary>
        private ArrayList getUrlInformation(string lastUrl)
        {   
            string path = getTreeCachePath(lastUrl, site, startingUrl);

            HttpWebResponse webResponse = null;

            ArrayList returnValues = new ArrayList();
            returnValues.Add("false");
            returnValues.Add("0");

            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(new Uri(lastUrl));
                webRequest.Credentials = CredentialCache.DefaultCredentials;
                webRequest.Proxy = WebRequest.GetSystemWebProxy();

                if (File.Exists(path))
                {
                    webRequest.IfModifiedSince = File.GetLastWriteTime(path);
                }
                else
                {
                    // With no cached copy, the URL counts as new even if the request below fails
                    // before a response.
                    returnValues[0] = "true";
                }

                webRequest.Method = "GET";

                try
                {
                    webResponse = (HttpWebResponse)webRequest.GetResponse();

                    returnValues[1] = webResponse.Headers.Get("Content-Length");

                    if (webResponse.StatusCode == HttpStatusCode.NotModified)
                    {
                        returnValues[0] = "false";
                    }
                    else
                    {
                        returnValues[0] = "true";
                    }
                }
                catch (WebException we)
                {
                    // Any HTTP failure, including 304 and error statuses, is treated as unchanged,
                    // so nothing is saved. The failure's response is closed to free its connection.
                    if (we.Response != null)
                    {
                        we.Response.Close();
                    }
                    returnValues[0] = "false";
                }
            }
            catch (Exception e)
            {
                Log.debug(e);
                // Errors outside the HTTP call, such as a malformed URL, count as changed, so the
                // caller still tries to save.
                returnValues[0] = "true";
            }
            finally
            {
                if (webResponse != null)
                {
                    webResponse.Close();
                }
            }
            return returnValues;
        }

        /// <summary>
        /// Sends a HEAD request and treats any Content-Type starting with "text" as a page.
        /// "text/html; charset=utf-8" is a page, while "application/pdf" is not. Any failure
        /// returns true, so the link is queued and loaded as a page.
        /// </summary>
        private bool contentTypeIsText(string url)
        { 
            HttpWebResponse webResponse = null;
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                webRequest.Credentials = CredentialCache.DefaultCredentials;
                webRequest.Proxy = WebRequest.GetSystemWebProxy();
                webRequest.Method = "HEAD";

                webResponse = (HttpWebResponse)webRequest.GetResponse();
                if (webResponse.ContentType.StartsWith("text"))
                {
                    return true;
                }
                return false;
            }
            catch(Exception e)
            { 
                WebException we = e as WebException;
                if (we != null && we.Response != null)
                {
                    we.Response.Close();
                }
                return true;
            }
            finally
            {
                if (webResponse != null)
                {
                    webResponse.Close();
                }
            }
        }

        /// <summary>
        /// Linear, case-sensitive, exact string search, so each lookup costs time in proportion to
        /// the list. It matches reliably only when both sides went through the same Uri
        /// normalization.
        /// </summary>
        public bool arraylistContains(ArrayList list, string value)
        {
            try
            {
                foreach (Object o in list)
                {
                    string s = o.ToString();
                    if (s.Equals(value))
                        return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Turns URL punctuation into letter markers so the result is usable as a single file name.
        /// For example, "?id=1" becomes "QUESMARKidEQUALTO1". getUrl applies the reverse
        /// replacements.
        /// </summary>
        public string getFilename(string url)
        {
            url = url.Replace("=", "EQUALTO");
            url = url.Replace(":", "SCOLON");
            url = url.Replace(";", "FCOLON");
            url = url.Replace(",", "COMMA");
            url = url.Replace("?", "QUESMARK");
            url = url.Replace(@"\", "BSLASH");
            url = url.Replace(@"/", "FSLASH");

            return url;
        }

        public string getUrl(string filename)
        {
            filename = filename.Replace("EQUALTO", "=");
            filename = filename.Replace("SCOLON", ":");
            filename = filename.Replace("FCOLON", ";");
            filename = filename.Replace("COMMA", ",");
            filename = filename.Replace("QUESMARK", "?");
            filename = filename.Replace("BSLASH", @"\");
            filename = filename.Replace("FSLASH", @"/");

            return filename;
        }

        /// <summary>
        /// Adds this run's page count to the running "TotalPagesMonitored" value in the overall
        /// statistics file. For example, a stored "120" plus 15 pages gives "135". A value that
        /// cannot be parsed counts as 0.
        /// </summary>
        private void updateFinalStatistics()
        {
            string path = Paths.VARIABLES_FOLDER + Paths.dir_sep + "overall_statistics_file";
            NameValueCollection nvc = UtilityMethods.loadProperties(path);

            if (nvc == null)
            {
                nvc = new NameValueCollection();
            }

            int totalPages = 0;

            string val = nvc.Get("TotalPagesMonitored");
            if (val != null)
            {
                try
                {
                    totalPages = Convert.ToInt32(val);
                }
                catch (Exception)
                {
                }
            }

            totalPages = totalPages + spideredList.Count;

            nvc.Set("TotalPagesMonitored", Convert.ToString(totalPages));

            UtilityMethods.saveProperties(nvc, path, "");
        }

        /// <summary>
        /// The title names the task log file, the cache folder and the per-site properties file, so
        /// it must be set before crawling or logging.
        /// </summary>
        public void setSiteTitle(string siteTitle)
        {
            site = siteTitle;

            logfile = new FileInfo( Paths.TASKLOGS_FOLDER + Path.DirectorySeparatorChar + site);
        }

        public string getSiteTitle()
        {
            return site;
        }

        /// <summary>
        /// Reads the head of the queue, so at least one URL must already have been added with
        /// addUnspidered.
        /// </summary>
        public void logRunStartupSettings()
        {
            Log.log(logfile, "New Run for Site: " + site);
            Log.log(logfile, "Url: " + unspideredList[0].ToString());
            Log.log(logfile, "Domain: " + domain);
            Log.log(logfile, "Maximum pages: " + Convert.ToString(maxPagesToSpider));
            Log.log(logfile, "Maximum page Size: " + Convert.ToString(maxPageSize));

            Log.log(logfile, "Include extensions: " + includeExtensions);
            Log.log(logfile, "Exclude extensions: " + excludeExtensions);
            Log.log(logfile, "Include folders/files: " + includeFoldersFiles);
            Log.log(logfile, "Exclude folders/files: " + excludeFoldersFiles);
        }

        public void setDomain(string domain)
        {
            this.domain = domain;
        }

        /// <summary>
        /// A path that does not exist is ignored and the previous folder is kept.
        /// </summary>
        public void setCacheDirectory(string path)
        {
            if(Directory.Exists(path))
            {
                cacheDirectory = path;
            }
        }

        public void setMaxPagesToSpider(int count)
        {
            maxPagesToSpider = count;
        }

        /// <summary>
        /// Spaces are removed, so ".pdf | .zip" is stored as ".pdf|.zip" before being used as a
        /// regex. The three setters below do the same.
        /// </summary>
        public void setIncludeExtensions(string pattern)
        {
            pattern = pattern.Replace(" ", string.Empty);
            includeExtensions = pattern;
        }

        public void setIncludeFoldersFiles(string pattern)
        {
            pattern = pattern.Replace(" ", string.Empty);
            includeFoldersFiles = pattern;
        }

        public void setExcludeExtensions(string pattern)
        {
            pattern = pattern.Replace(" ", string.Empty);
            excludeExtensions = pattern;
        }

        public void setExcludeFoldersFiles(string pattern)
        {
            pattern = pattern.Replace(" ", string.Empty);
            excludeFoldersFiles = pattern;
        }

        public void setMaxPageSize(long size)
        {
            maxPageSize = size;
        }

        /// <summary>
        /// Stores the URL in Uri's normalized form. getTreeCachePath compares it by substring with
        /// each folder URL. An invalid URL is logged and leaves the field unchanged.
        /// </summary>
        public void setStartUrl(string url)
        {
            try
            {
                Uri u = new Uri(url);
                startingUrl = u.ToString();
            }
            catch (System.Exception e)
            {
                Log.debug(e);
            }
        }

        /// <summary>
        /// Normalizes the URL through Uri, which lowercases the scheme and host and adds "/" to an
        /// empty path. An invalid URL is logged and dropped. Duplicates are not checked here, since
        /// parseAgilityPack checks before calling.
        /// </summary>
        public void addUnspidered(string url)
        {
            try
            {
                Uri u = new Uri(url);
                unspideredList.Add(u.ToString());
            }
            catch (System.Exception e)
            {
                Log.debug(e);
            }
        }


        public bool hasUnspidered()
        {
            if (unspideredList.Count > 0)
            {
                return true;
            }
            return false;
        }
	}
}
