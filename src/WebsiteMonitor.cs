/*
 * Serves as the main window of a site monitoring tool. The window shows a tree of site settings
 * files and folders on the left and a table of site pages on the right. The constructor builds the
 * designer controls and adds the tree and table. It shows site counts and license status, starts a
 * registration post on its own thread, and starts a five-minute timer that runs scheduled site
 * checks on background threads. Each tree handler turns the selected node into DATA_FOLDER +
 * dir_sep + FullPath and uses File.Exists or Directory.Exists to tell a site from a folder. It
 * then acts on disk and reloads both views through refreshSiteTreeAndTable. Worker threads report
 * progress through updateStatusLabel, which hands the text to the UI thread.
 */
using System;
using System.IO;
using System.Threading;
using System.Collections.Specialized;
using System.Windows.Forms;

using WebsiteMonitor.lib;


namespace WebsiteMonitor
{
	using System.Diagnostics;
	using System.Resources;

	public partial class WebsiteMonitor : System.Windows.Forms.Form
	{
		/// <summary>
		/// Static so the static helpers and other classes can reach the tree. It is null until a
		/// WebsiteMonitor has been constructed, so refreshSiteTreeAndTable must not run before
		/// that.
		/// </summary>
		public static SiteTreeView siteTree;
		/// <summary>
		/// Set once by initializeSiteTable. It is reloaded together with siteTree by
		/// refreshSiteTreeAndTable.
		/// </summary>
		public static SitePagesView siteTable;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip mainMenu;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FileMenuBackupSettings;
		private System.Windows.Forms.ToolStrip mainToolBar;
		private System.Windows.Forms.ToolStripButton newSiteButton;
		private System.Windows.Forms.ToolStripButton runAllButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton helpButton;
		private System.Windows.Forms.ToolStripButton feedbackButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton websiteButton;
		private System.Windows.Forms.ToolStripButton purchaseButton;
		private System.Windows.Forms.ToolStripButton unlockButton;
		private System.Windows.Forms.ToolStripButton iconifyButton;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.SplitContainer mainVerticalSplitContainer;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripLabel licenseLabel;
		private System.Windows.Forms.ToolStrip treeToolStrip;
		private System.Windows.Forms.ToolStripButton toolStripNewSiteButton;
		private System.Windows.Forms.ToolStripButton toolStripMakeFolderButton;
		private System.Windows.Forms.ToolStripButton toolStripCopySiteButton;
		private System.Windows.Forms.ToolStripButton toolStripDeleteSiteButton;
		private System.Windows.Forms.ToolStripButton toolStripRenameSiteButton;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton toolStripMoveButton;
		private System.Windows.Forms.ToolStripButton toolStripRunButton;
		private System.Windows.Forms.ToolStripButton toolStripEditSiteButton;
		private System.Windows.Forms.NotifyIcon notifyIconTaskbar;
		private System.Windows.Forms.ToolStripButton toolStripButtonSiteResults;
		private System.Windows.Forms.ToolStripMenuItem FileMenuRestoreSettings;
		private System.Windows.Forms.ToolStripDropDownButton statusBarHelpButton;
		private System.Windows.Forms.ToolStripButton scheduleButton;
		private System.Windows.Forms.ToolStripButton favoritesButton;
		private System.Windows.Forms.ToolStripButton toolStripLogButton;
		private ToolStripButton stopButton;
		private ToolStripMenuItem aboutToolStripMenuItem;
		private ToolStripMenuItem versionHistoryToolStripMenuItem;
		private ToolStripMenuItem supportToolStripMenuItem;
		/// <summary>
		/// A Windows Forms timer, so Tick is raised on the UI thread. timer_Tick therefore moves
		/// the actual run onto a separate thread.
		/// </summary>
		private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem editSiteSettingsToolStripMenuItem;
        private ToolStripMenuItem runSiteToolStripMenuItem;
        private ToolStripMenuItem siteResultsToolStripMenuItem;
        private ToolStripMenuItem viewSiteLogToolStripMenuItem;

		/// <summary>
		/// Order matters here. InitializeComponent must run first, because initializeSiteTree and
		/// initializeSiteTable add their controls to the split container's panels.
		/// </summary>
		public WebsiteMonitor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			initializeSiteTree();
			initializeSiteTable();

			CollectDataWebsiteMonitor webSettings = new CollectDataWebsiteMonitor();
			
			// The site count comes back as a string. Both "0" and "" count as having no sites and
			// produce the first-run welcome text.
			String siteNum = webSettings.GetSites();
			if (siteNum.Equals("0") || siteNum.Equals(""))
			{
				this.updateLabel("Welcome! Click on New Site Button." + "  Total Sites = " + webSettings.GetSites() + ", Total Pages = "
				+ webSettings.GetPages() + ", Total Site Runs = " + webSettings.GetSiteRuns() + ", Total Pages Monitored = " + webSettings.GetPagesMonitored());
			}
			else 
			{
				this.updateLabel("Welcome back." + "  Total Sites = " + webSettings.GetSites() + ", Total Pages = "
				+ webSettings.GetPages() + ", Total Site Runs = " + webSettings.GetSiteRuns() + ", Total Pages Monitored = " + webSettings.GetPagesMonitored());
			}

			RegistrationWebsiteMonitor registration = new RegistrationWebsiteMonitor();
			// A valid stored key shows the licensee name. Otherwise the label shows the trial
			// expiry date, which may be red or expired.
			if (registration.TheStoredRegistrationKeyValid)
			{
				String licensee = "Licensed to "+
					registration.getLicensee(RegistrationWebsiteMonitor.StoredRegistrationKey);
				// Caps the label at 45 characters plus "...". For example, a 60-character string
				// becomes 48 characters.
				if (licensee.Length > 45) licensee = licensee.Substring(0, 45) + "...";
				licenseLabel.Text = licensee;
			}
			else
			{
				licenseLabel.Text = "Trial period expires on: "+RegistrationWebsiteMonitor.ExpireDate.ToString();
				// Only the colour changes on a warning. The text still reads "expires on".
				if (registration.expireWarning())
				{
					licenseLabel.ForeColor = System.Drawing.Color.Red;
				}
				// When running is not permitted, the register form opens modally with ControlBox
				// off, so it has no title-bar close button. The constructor does not return until
				// that dialog closes.
				if (!registration.runPermit())
				{
					licenseLabel.Text = "Trial period expired on: "+RegistrationWebsiteMonitor.ExpireDate.ToString();
					licenseLabel.ForeColor = System.Drawing.Color.Red;
					RegisterWebsiteMonitor registerForm =
						new RegisterWebsiteMonitor(this);
					registerForm.ControlBox = false;
					registerForm.showCloseApplicationAndPurchaseButtons();
					registerForm.ShowDialog();
				}
			}

			// IsBackground is left at its default of false. A still-running postData thread can
			// therefore keep the process alive after the window closes, unlike the site-run
			// threads below.
			Thread thread = new Thread(new ThreadStart(registration.postData));
			thread.Start();

			timer.Tick += new EventHandler(timer_Tick);
			// 5 × 60 × 1000 = 300000 ms, so a scheduled check is launched every five minutes.
			timer.Interval = 5 * 60 * 1000;
			timer.Enabled = true;
			timer.Start();

		}

		private void initializeSiteTree()
		{
			try
			{
				siteTree = new SiteTreeView(this);
				this.mainVerticalSplitContainer.Panel1.Controls.Add(siteTree);
				siteTree.Dock = DockStyle.Fill;
				siteTree.Load(lib.Paths.SITES_FOLDER);
			}
			catch (Exception)
			{
				// Rethrows with the original stack, so a failure to build or load the tree escapes
				// the constructor.
				throw;
			}
		}

		/// <summary>
		/// Reloads both views from disk after any change to the sites folder. Errors go to a
		/// message box instead of being thrown, so callers carry on either way.
		/// </summary>
		public static void refreshSiteTreeAndTable()
		{
			try
			{
				siteTree.Load(lib.Paths.SITES_FOLDER);
				siteTable.LoadData(lib.Paths.SITES_FOLDER);
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}

		}

		/// <summary>
		/// The table's panel goes into Panel2. Panel1 holds the tree and the tree toolbar.
		/// </summary>
		private void initializeSiteTable()
		{
			siteTable = new SitePagesView();
			mainVerticalSplitContainer.Panel2.Controls.Add(siteTable.getTaskTablePanel());
		}

		/// <summary>
		/// Opens the settings form with an empty path, the same call made by
		/// toolStripNewSiteButton_Click.
		/// </summary>
		private void newSiteButton_Click(object sender, System.EventArgs e)
		{
			SiteSettings td = new SiteSettings("");
			td.Show();
		}

		/// <summary>
		/// Each tick builds a fresh RunSite and a background thread for runSchedule. Nothing here
		/// waits for the previous tick's thread, so runs from successive ticks can be in progress
		/// together. Background threads do not hold the process open at exit.
		/// </summary>
		private void timer_Tick(Object sender, EventArgs e) 
		{
			RunSite runsite = new RunSite(this);
			Thread runSiteThread = new Thread(new ThreadStart(runsite.runSchedule));
			runSiteThread.IsBackground = true;
			runSiteThread.Start();
		}

		/// <summary>
		/// Follows the same thread pattern as timer_Tick, but calls runAll instead of runSchedule.
		/// </summary>
		private void runAllButton_Click(object sender, System.EventArgs e)
		{
			RunSite runsite = new RunSite(this);
			Thread runSiteThread = new Thread(new ThreadStart(runsite.runAll));
			runSiteThread.IsBackground = true;
			runSiteThread.Start();
		}

		private void toolStripRunButton_Click(object sender, EventArgs e)
		{
			string selectedFilepath = "";
			try
			{
				// With no node selected, SelectedNode is null. The resulting exception lands in
				// the catch and shows the "select site" message.
				selectedFilepath = lib.Paths.DATA_FOLDER + lib.Paths.dir_sep + siteTree.SelectedNode.FullPath;
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("please select site to run");
				return;
			}
			// Site settings are files and folders are directories, so this check rejects folders
			// and anything missing on disk.
			if (!File.Exists(selectedFilepath))
			{
				System.Windows.Forms.MessageBox.Show("please select site (not folder) to run");
				return;
			}
			string title = "";
			try
			{
				title = siteTree.SelectedNode.Text;
			
				// RunSite receives only the node text, the site title. The full path built above
				// is used just for the existence check.
				RunSite runsite = new RunSite(title, this);
				Thread runSiteThread = new Thread(new ThreadStart(runsite.runSite));
				runSiteThread.IsBackground = true;
				runSiteThread.Start();

			} 
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("please select site to run");
				return;
			}


		}

		private void helpButton_Click(object sender, System.EventArgs e)
		{
			
			try {

				String helpFilePath = lib.Paths.MAIN_FOLDER + System.IO.Path.DirectorySeparatorChar + "help\\index.htm";
				Uri helpUrl = new Uri(helpFilePath);
				FennovanBrowser browser = new FennovanBrowser(helpUrl.ToString());
				browser.Show();
				
				
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
		}

		private void feedbackButton_Click(object sender, System.EventArgs e)
		{
			// Passes the window title to the feedback form.
			new lib.Feedback(this.Text).Show();

		}

		private void websiteButton_Click(object sender, System.EventArgs e)
		{
			// Process.Start with a URL string hands it to the shell's default handler.
			System.Diagnostics.Process.Start("http://www.vendor.example");
		}



		private void purchaseButton_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.vendor.example/websitedorm/purchase_website_monitor.htm");

		}

		private void unlockButton_Click(object sender, System.EventArgs e)
		{
			new RegisterWebsiteMonitor(this).Show();
		}

		private void iconifyButton_Click(object sender, System.EventArgs e)
		{
			// Hides the window. The tray icon stays visible, and double-clicking it calls Show
			// again through notifyIconTaskbar_MouseDoubleClick.
			this.Hide();
		}

		private void toolStripNewSiteButton_Click(object sender, System.EventArgs e)
		{
			SiteSettings td = new SiteSettings("");
			td.Show();

		}

		/// <summary>
		/// Uses the same selection checks as toolStripRunButton_Click, then opens the settings form
		/// for the chosen site.
		/// </summary>
		private void toolStripEditSiteButton_Click(object sender, System.EventArgs e)
		{
			string selectedFilepath = "";
			try
			{
				selectedFilepath = lib.Paths.DATA_FOLDER + lib.Paths.dir_sep + siteTree.SelectedNode.FullPath;
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("please select site to edit");
				return;
			}
			if (!File.Exists(selectedFilepath))
			{
				System.Windows.Forms.MessageBox.Show("please select site (not folder) to edit");
				return;
			}
			string title = siteTree.SelectedNode.Text;

			// Looks the path up again by title. That returns the first file anywhere under
			// SITES_FOLDER with that name, which may not be the selected node's own path.
			selectedFilepath = getSitesFilepath(title);
			SiteSettings td = new SiteSettings(selectedFilepath);
			td.Show();
		}

		/// <summary>
		/// Asks for the name first and then decides where to put it. A selected folder receives the
		/// new folder inside it; a selected site file gets the new folder beside it in its parent
		/// directory.
		/// </summary>
		private void toolStripMakeFolderButton_Click(object sender, System.EventArgs e)
		{
			try 
			{
				String folderName;
				InputDialog input = new InputDialog("Enter Input", "Please enter new folder name");
				if (input.ShowDialog() == DialogResult.OK)
				{ 	
					folderName = input.getInput();
					// An empty name is rejected. Cancel returns without touching the disk.
					if (folderName.Length == 0)
					{
						System.Windows.Forms.MessageBox.Show("Please enter a folder name");
						return;
					}

				}
				else
				{
					return;
				}
				string selectedElement = "";
				try {
					selectedElement = lib.Paths.DATA_FOLDER + lib.Paths.dir_sep + siteTree.SelectedNode.FullPath.ToString();
				} catch (Exception ex) {
					System.Windows.Forms.MessageBox.Show("select existing folder to move into");
					return;
				}
				try 
				{
					if (Directory.Exists(selectedElement))
					{
						// Directory.CreateDirectory does nothing and does not throw when the
						// folder already exists, so a duplicate name passes silently.
						Directory.CreateDirectory(selectedElement + lib.Paths.dir_sep + folderName);
					}
					else if (File.Exists(selectedElement))
					{
						DirectoryInfo dir = Directory.GetParent(selectedElement);
						Directory.CreateDirectory(dir.ToString() + lib.Paths.dir_sep + folderName);
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("ERROR:  Invalid directory or file path selected");
						return;
					}

				} 
				catch (Exception ex) 
				{

					System.Windows.Forms.MessageBox.Show("ERROR:  Failed to create directory " + ex.Message);
				}
				// Reached even after a creation error, because that inner catch does not return.
				// The tree is reloaded either way.
				refreshSiteTreeAndTable();
			}
			catch (Exception ex) 
			{
				System.Windows.Forms.MessageBox.Show("ERROR: " + ex.Message);
			}
		}

		/// <summary>
		/// Only site files can be copied. The copy is written beside the original with "_copy"
		/// appended, for example "shop" becomes "shop_copy". Its stored title fields are then
		/// rewritten to the new name.
		/// </summary>
		private void toolStripCopySiteButton_Click(object sender, System.EventArgs e)
		{
			string selectedFilepath = "";
			string selectedFoldername = "";
			string siteName = "";
			try
			{
				selectedFoldername = siteTree.SelectedNode.FullPath;
				selectedFilepath = lib.Paths.DATA_FOLDER + lib.Paths.dir_sep + selectedFoldername;
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("please select site to copy");
				return;
			}
			// Guards the tree root by its display text. Any node whose text is "sites" is refused.
			if (siteTree.SelectedNode.Text.Equals("sites"))
			{
				System.Windows.Forms.MessageBox.Show("Not allowed to copy the root 'sites' folder");
				return;
			}
			if (File.Exists(selectedFilepath))
			{
				try 
				{
					// File.Copy without overwrite throws when the "_copy" file already exists.
					// That case reaches the "already exists" message.
					File.Copy(selectedFilepath,selectedFilepath + "_copy");
					siteName = siteTree.SelectedNode.Text + "_copy";
					// writeSiteParameter finds the file by name, so it must run after the copy
					// exists on disk.
					writeSiteParameter(siteName, "TASK_TITLE", siteName);
					writeSiteParameter(siteName, Task.PARAMETERS[0], siteName);

					refreshSiteTreeAndTable();
				} 
				catch (Exception ex1) 
				{
					System.Windows.Forms.MessageBox.Show("Site already exisits? : " + siteTree.SelectedNode.Text + "_copy");
				}
			}
			// A folder selection reaches this branch and is refused. Folders are never copied.
			if (Directory.Exists(selectedFilepath))
			{
				
				System.Windows.Forms.MessageBox.Show("Not allowed to copy directories: " + selectedFilepath);

			}
		}

		/// <summary>
		/// Deletes a site file directly. A folder is removed only when it holds no files and no
		/// subfolders.
		/// </summary>
		private void toolStripDeleteSiteButton_Click(object sender, System.EventArgs e)
		{
			string selectedFilepath = "";
			try
			{
				selectedFilepath = lib.Paths.DATA_FOLDER + lib.Paths.dir_sep + siteTree.SelectedNode.FullPath;
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("please select task to delete");
				return;
			}
			if (siteTree.SelectedNode.Text.Equals("sites"))
			{
				System.Windows.Forms.MessageBox.Show("Not allowed to delete the root 'sites' folder");
				return;
			}
			if (File.Exists(selectedFilepath))
			{
				try
				{
					File.Delete(selectedFilepath);
					refreshSiteTreeAndTable();
				}
				catch (Exception ex1)
				{
					System.Windows.Forms.MessageBox.Show("Failed to delete site settings file: " + selectedFilepath);

				}
			}
			if (Directory.Exists(selectedFilepath))
			{
				// Checks both files and subfolders, so a folder that holds only empty subfolders
				// still counts as non-empty.
				if ((Directory.GetFiles(selectedFilepath).Length > 0) || (Directory.GetDirectories(selectedFilepath).Length > 0))
				{
					System.Windows.Forms.MessageBox.Show("Not allowed to delete non empty directory: "+ selectedFilepath);
					return;
				}
				try
				{
					Directory.Delete(selectedFilepath);
					refreshSiteTreeAndTable();
				}
				catch (Exception ex1)
				{
					System.Windows.Forms.MessageBox.Show("Failed to delete directory: "+ selectedFilepath);

				}
			}
		}

		/// <summary>
		/// Renames a site file or a folder in place. For a site, the stored title fields, the cache
		/// folder and the variables file are renamed as well, all keyed by the site name.
		/// </summary>
		private void toolStripRenameSiteButton_Click(object sender, System.EventArgs e)
		{
			string selectedFilepath = "";
			try
			{
				selectedFilepath = lib.Paths.DATA_FOLDER + lib.Paths.dir_sep + siteTree.SelectedNode.FullPath;
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("please select site to rename");
				return;
			}
			if (siteTree.SelectedNode.Text.Equals("sites"))
			{
				System.Windows.Forms.MessageBox.Show("Not allowed to rename the root 'sites' folder");
				return;
			}
			InputDialog input = new InputDialog("Rename", "Please enter new name. Only alphabets, numerals, -, _ are allowed");
			string newName = "renamed";
			if (input.ShowDialog() == DialogResult.OK)
			{ 	
				newName = input.getInput();
				if (newName.Length == 0)
				{
					System.Windows.Forms.MessageBox.Show("Please enter a folder name");
					return;
				}
				// The name becomes a file, cache folder and variables file name: it must be a plain
				// name that no other site uses.
				lib.ValidName validName = new lib.ValidName();
				if (!validName.checkValidProfileName(newName))
				{
					System.Windows.Forms.MessageBox.Show(validName.STATUS);
					return;
				}
				// getSitesFilepath returns "" when no site file has that name. Any other result
				// means the name is taken.
				if (!getSitesFilepath(newName).Equals(""))
				{
					System.Windows.Forms.MessageBox.Show("A site with this name already exists: " + newName);
					return;
				}

			}
			else
			{
				return;
			}
			//if file is selected
			if (File.Exists(selectedFilepath))
			{
				try
				{
					// Keeps the file in its current directory and only changes its name.
					string newFilename = new System.IO.FileInfo(selectedFilepath).DirectoryName + lib.Paths.dir_sep + newName;
					File.Move(selectedFilepath,newFilename);
					// Runs after the move, because writeSiteParameter locates the file under its
					// new name.
					writeSiteParameter(newName, "TASK_TITLE", newName);
					writeSiteParameter(newName, Task.PARAMETERS[0], newName);
					refreshSiteTreeAndTable();
				}
				catch (Exception ex1)
				{
					System.Windows.Forms.MessageBox.Show("Failed to rename task settings folder: " + selectedFilepath);
					return;
				}
				try
				{
					System.IO.FileInfo selection = new System.IO.FileInfo(selectedFilepath);
					// This FileInfo is built from the path string only, so its Name is still the
					// old title even though the file has moved.
					string oldTitle = selection.Name;
					string oldPath = new FennovanSpider().getTreeCacheFolder(oldTitle);
					string newPath = new FennovanSpider().getTreeCacheFolder(newName);
					// Removes any leftover cache folder under the new name first. Directory.Move
					// throws when the destination already exists.
					if (Directory.Exists(newPath)) Directory.Delete(newPath, true);
					// rename cache
					Directory.Move(oldPath,newPath);

					string oldVarFilepath = lib.Paths.VARIABLES_FOLDER + System.IO.Path.DirectorySeparatorChar + oldTitle;
					string newVarFilepath = lib.Paths.VARIABLES_FOLDER + System.IO.Path.DirectorySeparatorChar + newName;
					// Clears any stale variables file under the new name first, so the File.Move
					// below does not collide with it.
					if (File.Exists(newVarFilepath)) File.Delete(newVarFilepath);
					// rename variables file
					File.Move(oldVarFilepath, newVarFilepath);
				}
				catch (Exception ex2)
				{
					System.Windows.Forms.MessageBox.Show("Site Settings File was renamed, but unfortunately the site variables file and cache directory could not be renamed.  The error was: " + ex2.Message);
				}
			}
			//if folder is selected
			else if (Directory.Exists(selectedFilepath))
			{
				try
				{
					// A folder keeps its parent and only changes its last path segment.
					string newDirName = new System.IO.DirectoryInfo(selectedFilepath).Parent.FullName + lib.Paths.dir_sep + newName;
					Directory.Move(selectedFilepath, newDirName);
					refreshSiteTreeAndTable();
				}
				catch (Exception ex1)
				{
					System.Windows.Forms.MessageBox.Show("Failed to delete directory: " + selectedFilepath);
				}
				
			}
	
		}

		/// <summary>
		/// Offers every folder under SITES_FOLDER, plus the root, as a destination. It then moves
		/// the selected site file or folder into the chosen folder under the same name.
		/// </summary>
		private void toolStripMoveButton_Click(object sender, System.EventArgs e)
		{
			string selectedSourceElement = "";
			try
			{
				selectedSourceElement = siteTree.SelectedNode.Text;
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Please select site or folder to move");
				return;
			}
			// Each listed folder path is cut after "<separator>data<separator>", so the dialog shows
			// paths relative to DATA_FOLDER. For example, "C:\App\data\sites\shop" becomes "sites\shop".
			string relativePath = lib.Paths.dir_sep + "data" + lib.Paths.dir_sep;
			FileInfo rootDir = new System.IO.FileInfo(lib.Paths.SITES_FOLDER);
			RecursiveList recList = new RecursiveList();
			recList.listFolders(rootDir);
			System.Collections.ArrayList list = recList.FolderList;
			
			System.Collections.ArrayList destinationArray = new System.Collections.ArrayList();

			for (int i = 0; i < list.Count; i++)
			{
				string path = list[i].ToString();
				int index = path.IndexOf(relativePath);
				destinationArray.Add(path.Substring(index + relativePath.Length));
			}
			// The root is appended last, so items can be moved back to the top level.
			destinationArray.Add("sites");

			InputListDialog input = new InputListDialog("Select Folder", "Select folder to move into");
			input.setInput(destinationArray);
			input.ShowDialog();
			// A cancelled dialog skips the move, but the tree is still reloaded at the end.
			if (input.RESULT == input.OK)
			{
				String newDirName = input.getInput();
				input = null;
				if (newDirName.Equals(""))
				{
					System.Windows.Forms.MessageBox.Show("Please select folder to move file/directory into");
					return;
				}
				else
				{
					// Turns the relative choice back into an absolute path. For example,
					// "sites\shop" becomes DATA_FOLDER + "\sites\shop".
					newDirName = lib.Paths.DATA_FOLDER + "\\" + newDirName;
					
					// move element
					// if selected element is a folder:
					string selectedElement = getSitesFilepath(selectedSourceElement);
					// "" from the file lookup means the selection is a folder. Only the listed
					// folder whose full path is the selected node's path is moved.
					if (selectedElement.Equals(""))
					{
						try
						{
							for (int i = 0; i < list.Count; i++)
							{
								string currentFolder = list[i].ToString();
								if (currentFolder.Equals(new DirectoryInfo(lib.Paths.DATA_FOLDER + lib.Paths.dir_sep + siteTree.SelectedNode.FullPath).FullName))
								{
									DirectoryInfo dir = new DirectoryInfo(currentFolder);
									if (dir.Exists)
									{
										string destination = newDirName + "\\" + selectedSourceElement;
										Directory.Move(currentFolder, destination);
									}
									
								}
							}
						}
						catch (Exception ex)
						{
							System.Windows.Forms.MessageBox.Show(ex.Message);
						}
					}
					// if selected element is a file
					else
					{
						try
						{
							// A site file keeps its name and only changes folder.
							File.Move(selectedElement,newDirName + "\\" + selectedSourceElement);
						}
						catch (Exception ex)
						{
							System.Windows.Forms.MessageBox.Show(ex.Message);
						}
					}
				}
			}
			// refresh tree
			refreshSiteTreeAndTable();
			
		}

		/// <summary>
		/// Applies the same file-versus-folder checks as the other site actions, then opens the
		/// results window for the site title.
		/// </summary>
		private void toolStripButtonSiteResults_Click(object sender, System.EventArgs e)
		{
			string selectedFilepath = "";
			try
			{
				selectedFilepath = lib.Paths.DATA_FOLDER + lib.Paths.dir_sep + siteTree.SelectedNode.FullPath;
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("please select site to view results");
				return;
			}
			if (!File.Exists(selectedFilepath))
			{
				System.Windows.Forms.MessageBox.Show("please select site (not folders) to view results");
				return;
			}
			string title = "";
			try
			{
				title = siteTree.SelectedNode.Text;
	
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Please select site to view results");
				return;
			}

				SiteResultsTable siteResults = new SiteResultsTable(title);
				siteResults.Show();


		}

		/// <summary>
		/// Brings the window back after iconifyButton_Click has hidden it.
		/// </summary>
		private void notifyIconTaskbar_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			Show();
		}

		private void toolStripTaskBarContextMenuRestore_Click(object sender, System.EventArgs e)
		{
			Show();
		}

		private void toolStripTaskBarContextMenuClose_Click(object sender, System.EventArgs e)
		{

			this.Close();
		}

		/// <summary>
		/// Searches every file under SITES_FOLDER, recursively, for an exact, case-sensitive name
		/// match and returns the first hit's full path. It returns "" when nothing matches or the
		/// listing fails; callers treat "" as "no such site", and a failure also shows a message
		/// box.
		/// </summary>
		public static String getSitesFilepath(String siteTitle)
		{
			try
			{
				System.IO.FileInfo rootDir = new System.IO.FileInfo(lib.Paths.SITES_FOLDER);
				RecursiveList recList = new RecursiveList();
				recList.listFiles(rootDir);
				System.Collections.ArrayList fileList = recList.FileList;
				for (int i = 0; i < fileList.Count; i++)
				{
					string  currentTitle = ((System.IO.FileInfo)fileList[i]).Name;
					if (currentTitle.Equals(siteTitle))
					{
						return ((System.IO.FileInfo)fileList[i]).FullName;
					}
				}
				return "";
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Error occurred while saving settings: " + ex.Message);
				return "";
			}
			
		}

		/// <summary>
		/// Sets one key in a site's properties file, found by title, and writes the whole
		/// collection back. If no site has that title, the path is "". FileInfo rejects it, and the
		/// error appears in a message box.
		/// </summary>
		public static void writeSiteParameter(String title, String par, String val)
		{
			try
			{
				String settings_path;
				settings_path = getSitesFilepath(title);

				// I need to make the file if it doesn't exist first!
				System.IO.FileInfo settingsFile = new System.IO.FileInfo(settings_path);

				if ((System.IO.File.Exists(settingsFile.FullName) == false) && (System.IO.Directory.Exists(settingsFile.FullName) == false))
				{
					SupportClass1.FileSupport.CreateNewFile(settingsFile);
				}

				NameValueCollection setProp = lib.UtilityMethods.loadProperties(settings_path);
				// The indexer replaces the value of an existing key or adds the key when it is
				// missing.
				setProp[par] = val;
			
				lib.UtilityMethods.saveProperties(setProp, settings_path, "properties file");
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Error occurred while saving settings: " + ex.Message);
			}
			
		}

		public delegate void updateStatusLabelDelegate(String message);

		/// <summary>
		/// Safe to call from worker threads. Invoke blocks the caller until the UI thread has run
		/// updateLabel. If the form is already disposed, the ObjectDisposedException is swallowed
		/// and the message is dropped.
		/// </summary>
		public void updateStatusLabel(String message)
		{
			if (this.InvokeRequired)
			{
				try
				{
					this.Invoke(new updateStatusLabelDelegate(this.updateLabel),new object[] {message});
				} 
				catch (System.ObjectDisposedException ode)
				{}
			}
			else 
				this.updateLabel(message);

		}
		/// <summary>
		/// Caps the text at 140 characters plus "...". For example, a 200-character message shows
		/// as 143 characters. It touches the control directly, so it must run on the UI thread.
		/// </summary>
		private void updateLabel(String message)
		{
			if (message.Length > 140) message = message.Substring(0, 140)+"...";
			statusLabel.Text = message;
		}

		/// <summary>
		/// Writes the control with no InvokeRequired check, so callers must already be on the UI
		/// thread.
		/// </summary>
		public void updateLicenseLabel(String message) 
		{
			licenseLabel.Text = message;
		}

		private void WebsiteMonitor_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Disposing the tray icon removes it from the notification area as soon as the window
			// closes.
			notifyIconTaskbar.Dispose();

		}

		private void FileMenuBackupSettings_Click(object sender, System.EventArgs e)
		{
			new BackupSettings(BackupSettings.BACKUP).Show();
		}

		private void FileMenuRestoreSettings_Click(object sender, System.EventArgs e)
		{
			new BackupSettings(BackupSettings.RESTORE).Show();
		}

		private void SettingsMenuSchedule_Click(object sender, System.EventArgs e)
		{
			new ScheduleWindow().Show();
		}

		/// <summary>
		/// Shows the same four counts as the welcome text, each with a short explanation of what it
		/// sums.
		/// </summary>
		private void statusBarHelpButton_Click(object sender, System.EventArgs e)
		{
			CollectDataWebsiteMonitor webSettings = new CollectDataWebsiteMonitor();
			String tip = "Total Sites = " + webSettings.GetSites() + "  (total sites including sites in subfolders)\n" 
			+ "Total Pages = " + webSettings.GetPages() + " (sum of pages found in all sites)\n"
			+ "Total Site Runs = " + webSettings.GetSiteRuns() + " (sum of runs for all sites)\n"
			+ "Total Pages Monitored = " + webSettings.GetPagesMonitored() + " (sum of pages monitored in all sites, over all runs)";
			System.Windows.Forms.MessageBox.Show(tip);

		}

		private void scheduleButton_Click(object sender, System.EventArgs e)
		{
			new ScheduleWindow().Show();
		}

		private void favoritesButton_Click(object sender, System.EventArgs e)
		{
			new Favorites().Show();
		}

		private void toolStripLogButton_Click(object sender, System.EventArgs e)
		{
			string selectedFilepath = "";
			try
			{
				selectedFilepath = lib.Paths.DATA_FOLDER + lib.Paths.dir_sep + siteTree.SelectedNode.FullPath;
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("please select site to view log");
				return;
			}
			if (!File.Exists(selectedFilepath))
			{
				System.Windows.Forms.MessageBox.Show("please select site (not folder) to view log");
				return;
			}
			string title = "";
			try
			{
				title = siteTree.SelectedNode.Text;
				// get file path for log
				string logFilepath = lib.Paths.TASKLOGS_FOLDER + System.IO.Path.DirectorySeparatorChar + title;
				new lib.LogViewer(logFilepath).Show();
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("please select site to view log");
				return;
			}
		}

		private void stopButton_Click(object sender, EventArgs e)
		{
			// Only sets a static flag on FennovanSpider for running jobs to see. Nothing in this
			// file clears it again.
			FennovanSpider.STOP = true;
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AboutBox1 ab = new AboutBox1();
			ab.Show();
		}

		private void versionHistoryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try {
				// A bare file name is resolved against the process's working directory. Any
				// failure to open it is ignored.
				System.Diagnostics.Process.Start("version_history.txt");

			} catch (Exception ex)
			{
			}
		}

		private void supportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.vendor.example/support.htm");
		}

        /// <summary>
        /// The tree's context menu items reuse the toolbar handlers, so both paths share the same
        /// selection checks and messages.
        /// </summary>
        private void editSiteSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripEditSiteButton_Click(sender, e);
        }

        private void runSiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripRunButton_Click(sender, e);
        }

        private void siteResultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButtonSiteResults_Click(sender, e);
        }

        private void viewSiteLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripLogButton_Click(sender, e);
        }
	}
}
