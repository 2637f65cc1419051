namespace WebsiteMonitor
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	partial class WebsiteMonitor : System.Windows.Forms.Form
	{

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebsiteMonitor));
			this.mainMenu = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileMenuBackupSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.FileMenuRestoreSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.versionHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.supportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mainToolBar = new System.Windows.Forms.ToolStrip();
			this.newSiteButton = new System.Windows.Forms.ToolStripButton();
			this.runAllButton = new System.Windows.Forms.ToolStripButton();
			this.stopButton = new System.Windows.Forms.ToolStripButton();
			this.scheduleButton = new System.Windows.Forms.ToolStripButton();
			this.favoritesButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.helpButton = new System.Windows.Forms.ToolStripButton();
			this.feedbackButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.websiteButton = new System.Windows.Forms.ToolStripButton();
			this.purchaseButton = new System.Windows.Forms.ToolStripButton();
			this.unlockButton = new System.Windows.Forms.ToolStripButton();
			this.iconifyButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.licenseLabel = new System.Windows.Forms.ToolStripLabel();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.statusBarHelpButton = new System.Windows.Forms.ToolStripDropDownButton();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.mainVerticalSplitContainer = new System.Windows.Forms.SplitContainer();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.editSiteSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.runSiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.siteResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewSiteLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.treeToolStrip = new System.Windows.Forms.ToolStrip();
			this.toolStripNewSiteButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripEditSiteButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripRunButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSiteResults = new System.Windows.Forms.ToolStripButton();
			this.toolStripMakeFolderButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripCopySiteButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripDeleteSiteButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripRenameSiteButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripMoveButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripLogButton = new System.Windows.Forms.ToolStripButton();
			this.notifyIconTaskbar = new System.Windows.Forms.NotifyIcon(this.components);
			this.mainMenu.SuspendLayout();
			this.mainToolBar.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mainVerticalSplitContainer)).BeginInit();
			this.mainVerticalSplitContainer.Panel1.SuspendLayout();
			this.mainVerticalSplitContainer.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.treeToolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
			this.mainMenu.Location = new System.Drawing.Point(0, 0);
			this.mainMenu.Name = "mainMenu";
			this.mainMenu.Size = new System.Drawing.Size(857, 24);
			this.mainMenu.TabIndex = 0;
			this.mainMenu.Text = "mainMenuStrip";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenuBackupSettings,
            this.FileMenuRestoreSettings});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem.Text = "File";
			// 
			// FileMenuBackupSettings
			// 
			this.FileMenuBackupSettings.Name = "FileMenuBackupSettings";
			this.FileMenuBackupSettings.Size = new System.Drawing.Size(163, 22);
			this.FileMenuBackupSettings.Text = "Backup Settings";
			this.FileMenuBackupSettings.Click += new System.EventHandler(this.FileMenuBackupSettings_Click);
			// 
			// FileMenuRestoreSettings
			// 
			this.FileMenuRestoreSettings.Name = "FileMenuRestoreSettings";
			this.FileMenuRestoreSettings.Size = new System.Drawing.Size(163, 22);
			this.FileMenuRestoreSettings.Text = "Restore Settingss";
			this.FileMenuRestoreSettings.Click += new System.EventHandler(this.FileMenuRestoreSettings_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versionHistoryToolStripMenuItem,
            this.supportToolStripMenuItem,
            this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.helpToolStripMenuItem.Text = "Help";
			// 
			// versionHistoryToolStripMenuItem
			// 
			this.versionHistoryToolStripMenuItem.Name = "versionHistoryToolStripMenuItem";
			this.versionHistoryToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.versionHistoryToolStripMenuItem.Text = "Version History";
			this.versionHistoryToolStripMenuItem.Click += new System.EventHandler(this.versionHistoryToolStripMenuItem_Click);
			// 
			// supportToolStripMenuItem
			// 
			this.supportToolStripMenuItem.Name = "supportToolStripMenuItem";
			this.supportToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.supportToolStripMenuItem.Text = "Support";
			this.supportToolStripMenuItem.Click += new System.EventHandler(this.supportToolStripMenuItem_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.aboutToolStripMenuItem.Text = "About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// mainToolBar
			// 
			this.mainToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newSiteButton,
            this.runAllButton,
            this.stopButton,
            this.scheduleButton,
            this.favoritesButton,
            this.toolStripSeparator2,
            this.helpButton,
            this.feedbackButton,
            this.toolStripSeparator3,
            this.websiteButton,
            this.purchaseButton,
            this.unlockButton,
            this.iconifyButton,
            this.toolStripSeparator1,
            this.toolStripSeparator4,
            this.licenseLabel});
			this.mainToolBar.Location = new System.Drawing.Point(0, 24);
			this.mainToolBar.Name = "mainToolBar";
			this.mainToolBar.Size = new System.Drawing.Size(857, 46);
			this.mainToolBar.TabIndex = 2;
			this.mainToolBar.Text = "toolStrip1";
			// 
			// newSiteButton
			// 
			this.newSiteButton.Image = global::WebsiteMonitor.Properties.Resources.doc;
			this.newSiteButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.newSiteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newSiteButton.Name = "newSiteButton";
			this.newSiteButton.Size = new System.Drawing.Size(57, 43);
			this.newSiteButton.Text = "New Site";
			this.newSiteButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.newSiteButton.Click += new System.EventHandler(this.newSiteButton_Click);
			// 
			// runAllButton
			// 
			this.runAllButton.Image = global::WebsiteMonitor.Properties.Resources.right4;
			this.runAllButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.runAllButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.runAllButton.Name = "runAllButton";
			this.runAllButton.Size = new System.Drawing.Size(49, 43);
			this.runAllButton.Text = "Run All";
			this.runAllButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.runAllButton.Click += new System.EventHandler(this.runAllButton_Click);
			// 
			// stopButton
			// 
			this.stopButton.Image = global::WebsiteMonitor.Properties.Resources.stop;
			this.stopButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.stopButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.stopButton.Name = "stopButton";
			this.stopButton.Size = new System.Drawing.Size(35, 43);
			this.stopButton.Text = "Stop";
			this.stopButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.stopButton.ToolTipText = "Stop All Runs";
			this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
			// 
			// scheduleButton
			// 
			this.scheduleButton.Image = global::WebsiteMonitor.Properties.Resources.clock;
			this.scheduleButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.scheduleButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.scheduleButton.Name = "scheduleButton";
			this.scheduleButton.Size = new System.Drawing.Size(59, 43);
			this.scheduleButton.Text = "Schedule";
			this.scheduleButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.scheduleButton.Click += new System.EventHandler(this.scheduleButton_Click);
			// 
			// favoritesButton
			// 
			this.favoritesButton.Image = global::WebsiteMonitor.Properties.Resources.favorites_add;
			this.favoritesButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.favoritesButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.favoritesButton.Name = "favoritesButton";
			this.favoritesButton.Size = new System.Drawing.Size(60, 43);
			this.favoritesButton.Text = "Favorites";
			this.favoritesButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.favoritesButton.Click += new System.EventHandler(this.favoritesButton_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 46);
			// 
			// helpButton
			// 
			this.helpButton.Image = global::WebsiteMonitor.Properties.Resources.help24;
			this.helpButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.helpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.helpButton.Name = "helpButton";
			this.helpButton.Size = new System.Drawing.Size(36, 43);
			this.helpButton.Text = "Help";
			this.helpButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
			// 
			// feedbackButton
			// 
			this.feedbackButton.Image = global::WebsiteMonitor.Properties.Resources.speaker24;
			this.feedbackButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.feedbackButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.feedbackButton.Name = "feedbackButton";
			this.feedbackButton.Size = new System.Drawing.Size(61, 43);
			this.feedbackButton.Text = "Feedback";
			this.feedbackButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.feedbackButton.Click += new System.EventHandler(this.feedbackButton_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 46);
			// 
			// websiteButton
			// 
			this.websiteButton.Image = global::WebsiteMonitor.Properties.Resources.house24;
			this.websiteButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.websiteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.websiteButton.Name = "websiteButton";
			this.websiteButton.Size = new System.Drawing.Size(44, 43);
			this.websiteButton.Text = "Home";
			this.websiteButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.websiteButton.Click += new System.EventHandler(this.websiteButton_Click);
			// 
			// purchaseButton
			// 
			this.purchaseButton.Image = global::WebsiteMonitor.Properties.Resources.dollar24;
			this.purchaseButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.purchaseButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.purchaseButton.Name = "purchaseButton";
			this.purchaseButton.Size = new System.Drawing.Size(59, 43);
			this.purchaseButton.Text = "Purchase";
			this.purchaseButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.purchaseButton.Click += new System.EventHandler(this.purchaseButton_Click);
			// 
			// unlockButton
			// 
			this.unlockButton.Image = global::WebsiteMonitor.Properties.Resources.key;
			this.unlockButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.unlockButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.unlockButton.Name = "unlockButton";
			this.unlockButton.Size = new System.Drawing.Size(48, 43);
			this.unlockButton.Text = "Unlock";
			this.unlockButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.unlockButton.Click += new System.EventHandler(this.unlockButton_Click);
			// 
			// iconifyButton
			// 
			this.iconifyButton.Image = global::WebsiteMonitor.Properties.Resources.web_search;
			this.iconifyButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.iconifyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.iconifyButton.Name = "iconifyButton";
			this.iconifyButton.Size = new System.Drawing.Size(34, 43);
			this.iconifyButton.Text = "Tray";
			this.iconifyButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.iconifyButton.Click += new System.EventHandler(this.iconifyButton_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 46);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 46);
			// 
			// licenseLabel
			// 
			this.licenseLabel.BackColor = System.Drawing.SystemColors.Control;
			this.licenseLabel.Name = "licenseLabel";
			this.licenseLabel.Size = new System.Drawing.Size(111, 43);
			this.licenseLabel.Text = "Trail Version Expries";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusBarHelpButton,
            this.statusLabel});
			this.statusStrip1.Location = new System.Drawing.Point(0, 538);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(857, 22);
			this.statusStrip1.TabIndex = 3;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// statusBarHelpButton
			// 
			this.statusBarHelpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.statusBarHelpButton.Image = global::WebsiteMonitor.Properties.Resources.help24;
			this.statusBarHelpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.statusBarHelpButton.Name = "statusBarHelpButton";
			this.statusBarHelpButton.ShowDropDownArrow = false;
			this.statusBarHelpButton.Size = new System.Drawing.Size(20, 20);
			this.statusBarHelpButton.Click += new System.EventHandler(this.statusBarHelpButton_Click);
			// 
			// statusLabel
			// 
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(769, 17);
			this.statusLabel.Text = resources.GetString("statusLabel.Text");
			// 
			// mainVerticalSplitContainer
			// 
			this.mainVerticalSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainVerticalSplitContainer.Location = new System.Drawing.Point(0, 70);
			this.mainVerticalSplitContainer.Name = "mainVerticalSplitContainer";
			// 
			// mainVerticalSplitContainer.Panel1
			// 
			this.mainVerticalSplitContainer.Panel1.ContextMenuStrip = this.contextMenuStrip1;
			this.mainVerticalSplitContainer.Panel1.Controls.Add(this.treeToolStrip);
			this.mainVerticalSplitContainer.Size = new System.Drawing.Size(857, 468);
			this.mainVerticalSplitContainer.SplitterDistance = 285;
			this.mainVerticalSplitContainer.TabIndex = 4;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editSiteSettingsToolStripMenuItem,
            this.runSiteToolStripMenuItem,
            this.siteResultsToolStripMenuItem,
            this.viewSiteLogToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(160, 92);
			// 
			// editSiteSettingsToolStripMenuItem
			// 
			this.editSiteSettingsToolStripMenuItem.Image = global::WebsiteMonitor.Properties.Resources.doc_edit;
			this.editSiteSettingsToolStripMenuItem.Name = "editSiteSettingsToolStripMenuItem";
			this.editSiteSettingsToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
			this.editSiteSettingsToolStripMenuItem.Text = "Edit site settings";
			this.editSiteSettingsToolStripMenuItem.Click += new System.EventHandler(this.editSiteSettingsToolStripMenuItem_Click);
			// 
			// runSiteToolStripMenuItem
			// 
			this.runSiteToolStripMenuItem.Image = global::WebsiteMonitor.Properties.Resources.arrow_right2;
			this.runSiteToolStripMenuItem.Name = "runSiteToolStripMenuItem";
			this.runSiteToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
			this.runSiteToolStripMenuItem.Text = "Run site";
			this.runSiteToolStripMenuItem.Click += new System.EventHandler(this.runSiteToolStripMenuItem_Click);
			// 
			// siteResultsToolStripMenuItem
			// 
			this.siteResultsToolStripMenuItem.Image = global::WebsiteMonitor.Properties.Resources.log_out24;
			this.siteResultsToolStripMenuItem.Name = "siteResultsToolStripMenuItem";
			this.siteResultsToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
			this.siteResultsToolStripMenuItem.Text = "Site results";
			this.siteResultsToolStripMenuItem.Click += new System.EventHandler(this.siteResultsToolStripMenuItem_Click);
			// 
			// viewSiteLogToolStripMenuItem
			// 
			this.viewSiteLogToolStripMenuItem.Image = global::WebsiteMonitor.Properties.Resources.scroll;
			this.viewSiteLogToolStripMenuItem.Name = "viewSiteLogToolStripMenuItem";
			this.viewSiteLogToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
			this.viewSiteLogToolStripMenuItem.Text = "View site log";
			this.viewSiteLogToolStripMenuItem.Click += new System.EventHandler(this.viewSiteLogToolStripMenuItem_Click);
			// 
			// treeToolStrip
			// 
			this.treeToolStrip.BackColor = System.Drawing.SystemColors.Control;
			this.treeToolStrip.Dock = System.Windows.Forms.DockStyle.Right;
			this.treeToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripNewSiteButton,
            this.toolStripEditSiteButton,
            this.toolStripRunButton,
            this.toolStripButtonSiteResults,
            this.toolStripMakeFolderButton,
            this.toolStripCopySiteButton,
            this.toolStripDeleteSiteButton,
            this.toolStripRenameSiteButton,
            this.toolStripMoveButton,
            this.toolStripLogButton});
			this.treeToolStrip.Location = new System.Drawing.Point(256, 0);
			this.treeToolStrip.Name = "treeToolStrip";
			this.treeToolStrip.Size = new System.Drawing.Size(29, 468);
			this.treeToolStrip.TabIndex = 0;
			this.treeToolStrip.Text = "treeToolStrip";
			// 
			// toolStripNewSiteButton
			// 
			this.toolStripNewSiteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripNewSiteButton.Image = global::WebsiteMonitor.Properties.Resources.doc;
			this.toolStripNewSiteButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripNewSiteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripNewSiteButton.Name = "toolStripNewSiteButton";
			this.toolStripNewSiteButton.Size = new System.Drawing.Size(26, 28);
			this.toolStripNewSiteButton.Text = "toolStripNewSiteButton";
			this.toolStripNewSiteButton.ToolTipText = "create new site";
			this.toolStripNewSiteButton.Click += new System.EventHandler(this.toolStripNewSiteButton_Click);
			// 
			// toolStripEditSiteButton
			// 
			this.toolStripEditSiteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripEditSiteButton.Image = global::WebsiteMonitor.Properties.Resources.doc_edit;
			this.toolStripEditSiteButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripEditSiteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripEditSiteButton.Name = "toolStripEditSiteButton";
			this.toolStripEditSiteButton.Size = new System.Drawing.Size(26, 28);
			this.toolStripEditSiteButton.Text = "toolStripButton8";
			this.toolStripEditSiteButton.ToolTipText = "edit site settings";
			this.toolStripEditSiteButton.Click += new System.EventHandler(this.toolStripEditSiteButton_Click);
			// 
			// toolStripRunButton
			// 
			this.toolStripRunButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripRunButton.Image = global::WebsiteMonitor.Properties.Resources.arrow_right2;
			this.toolStripRunButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripRunButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripRunButton.Name = "toolStripRunButton";
			this.toolStripRunButton.Size = new System.Drawing.Size(26, 28);
			this.toolStripRunButton.Text = "refresh site data";
			this.toolStripRunButton.ToolTipText = "Run Site";
			this.toolStripRunButton.Click += new System.EventHandler(this.toolStripRunButton_Click);
			// 
			// toolStripButtonSiteResults
			// 
			this.toolStripButtonSiteResults.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonSiteResults.Image = global::WebsiteMonitor.Properties.Resources.log_out24;
			this.toolStripButtonSiteResults.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonSiteResults.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSiteResults.Name = "toolStripButtonSiteResults";
			this.toolStripButtonSiteResults.Size = new System.Drawing.Size(26, 28);
			this.toolStripButtonSiteResults.Text = "toolStripButton1";
			this.toolStripButtonSiteResults.ToolTipText = "View Site Results";
			this.toolStripButtonSiteResults.Click += new System.EventHandler(this.toolStripButtonSiteResults_Click);
			// 
			// toolStripMakeFolderButton
			// 
			this.toolStripMakeFolderButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripMakeFolderButton.Image = global::WebsiteMonitor.Properties.Resources.folder;
			this.toolStripMakeFolderButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripMakeFolderButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripMakeFolderButton.Name = "toolStripMakeFolderButton";
			this.toolStripMakeFolderButton.Size = new System.Drawing.Size(26, 28);
			this.toolStripMakeFolderButton.Text = "make folder";
			this.toolStripMakeFolderButton.ToolTipText = "create new folder";
			this.toolStripMakeFolderButton.Click += new System.EventHandler(this.toolStripMakeFolderButton_Click);
			// 
			// toolStripCopySiteButton
			// 
			this.toolStripCopySiteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripCopySiteButton.Image = global::WebsiteMonitor.Properties.Resources.copy;
			this.toolStripCopySiteButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripCopySiteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripCopySiteButton.Name = "toolStripCopySiteButton";
			this.toolStripCopySiteButton.Size = new System.Drawing.Size(26, 28);
			this.toolStripCopySiteButton.Text = "toolStripButton3";
			this.toolStripCopySiteButton.ToolTipText = "copy site";
			this.toolStripCopySiteButton.Click += new System.EventHandler(this.toolStripCopySiteButton_Click);
			// 
			// toolStripDeleteSiteButton
			// 
			this.toolStripDeleteSiteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripDeleteSiteButton.Image = global::WebsiteMonitor.Properties.Resources.cut;
			this.toolStripDeleteSiteButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripDeleteSiteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDeleteSiteButton.Name = "toolStripDeleteSiteButton";
			this.toolStripDeleteSiteButton.Size = new System.Drawing.Size(26, 28);
			this.toolStripDeleteSiteButton.Text = "toolStripButton4";
			this.toolStripDeleteSiteButton.ToolTipText = "delete site";
			this.toolStripDeleteSiteButton.Click += new System.EventHandler(this.toolStripDeleteSiteButton_Click);
			// 
			// toolStripRenameSiteButton
			// 
			this.toolStripRenameSiteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripRenameSiteButton.Image = global::WebsiteMonitor.Properties.Resources.task_edit;
			this.toolStripRenameSiteButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripRenameSiteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripRenameSiteButton.Name = "toolStripRenameSiteButton";
			this.toolStripRenameSiteButton.Size = new System.Drawing.Size(26, 28);
			this.toolStripRenameSiteButton.Text = "toolStripButton5";
			this.toolStripRenameSiteButton.ToolTipText = "rename site";
			this.toolStripRenameSiteButton.Click += new System.EventHandler(this.toolStripRenameSiteButton_Click);
			// 
			// toolStripMoveButton
			// 
			this.toolStripMoveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripMoveButton.Image = global::WebsiteMonitor.Properties.Resources.cursor;
			this.toolStripMoveButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripMoveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripMoveButton.Name = "toolStripMoveButton";
			this.toolStripMoveButton.Size = new System.Drawing.Size(26, 28);
			this.toolStripMoveButton.Text = "toolStripButton6";
			this.toolStripMoveButton.ToolTipText = "move site or folder";
			this.toolStripMoveButton.Click += new System.EventHandler(this.toolStripMoveButton_Click);
			// 
			// toolStripLogButton
			// 
			this.toolStripLogButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripLogButton.Image = global::WebsiteMonitor.Properties.Resources.scroll;
			this.toolStripLogButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripLogButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripLogButton.Name = "toolStripLogButton";
			this.toolStripLogButton.Size = new System.Drawing.Size(26, 28);
			this.toolStripLogButton.Text = "log";
			this.toolStripLogButton.ToolTipText = "view log";
			this.toolStripLogButton.Click += new System.EventHandler(this.toolStripLogButton_Click);
			// 
			// notifyIconTaskbar
			// 
			this.notifyIconTaskbar.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.notifyIconTaskbar.BalloonTipText = "Website DORM";
			this.notifyIconTaskbar.BalloonTipTitle = "Website DORM";
			this.notifyIconTaskbar.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconTaskbar.Icon")));
			this.notifyIconTaskbar.Text = "Website DORM";
			this.notifyIconTaskbar.Visible = true;
			this.notifyIconTaskbar.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIconTaskbar_MouseDoubleClick);
			// 
			// WebsiteMonitor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(857, 560);
			this.Controls.Add(this.mainVerticalSplitContainer);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.mainToolBar);
			this.Controls.Add(this.mainMenu);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.mainMenu;
			this.Name = "WebsiteMonitor";
			this.Text = "Website DORM  - Sample Vendor -  http://www.vendor.example";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WebsiteMonitor_FormClosed);
			this.mainMenu.ResumeLayout(false);
			this.mainMenu.PerformLayout();
			this.mainToolBar.ResumeLayout(false);
			this.mainToolBar.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.mainVerticalSplitContainer.Panel1.ResumeLayout(false);
			this.mainVerticalSplitContainer.Panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mainVerticalSplitContainer)).EndInit();
			this.mainVerticalSplitContainer.ResumeLayout(false);
			this.contextMenuStrip1.ResumeLayout(false);
			this.treeToolStrip.ResumeLayout(false);
			this.treeToolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
