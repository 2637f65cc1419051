namespace WebsiteMonitor
{
    partial class SiteResultsTable
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SiteResultsTable));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonViewOnline = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonViewLocal = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOpenFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonMark = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUnmark = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAddWatch = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemoveWatch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonMarkAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUnmarkAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonClearCache = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.listViewResults = new System.Windows.Forms.ListView();
            this.columnHeaderPageUrl = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLastUpdated = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLastViewed = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFileType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFileSize = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.viewOnlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewLocalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markAsViewedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unmarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToFavoritesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeFromFavoritesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonViewOnline,
            this.toolStripButtonViewLocal,
            this.toolStripButtonOpenFolder,
            this.toolStripSeparator5,
            this.toolStripButtonMark,
            this.toolStripButtonUnmark,
            this.toolStripButtonAddWatch,
            this.toolStripButtonRemoveWatch,
            this.toolStripSeparator1,
            this.toolStripButtonMarkAll,
            this.toolStripButtonUnmarkAll,
            this.toolStripButtonRefresh,
            this.toolStripSeparator2,
            this.toolStripButtonClearCache,
            this.toolStripSeparator4,
            this.toolStripButtonHelp,
            this.toolStripSeparator3});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(812, 46);
            this.toolStrip1.TabIndex = 1;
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
            // toolStripButtonOpenFolder
            // 
            this.toolStripButtonOpenFolder.Image = global::WebsiteMonitor.Properties.Resources.folder;
            this.toolStripButtonOpenFolder.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonOpenFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOpenFolder.Name = "toolStripButtonOpenFolder";
            this.toolStripButtonOpenFolder.Size = new System.Drawing.Size(76, 43);
            this.toolStripButtonOpenFolder.Text = "Open Folder";
            this.toolStripButtonOpenFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonOpenFolder.Click += new System.EventHandler(this.toolStripButtonOpenFolder_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 46);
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
            // toolStripButtonAddWatch
            // 
            this.toolStripButtonAddWatch.Image = global::WebsiteMonitor.Properties.Resources.favorites_add;
            this.toolStripButtonAddWatch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonAddWatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAddWatch.Name = "toolStripButtonAddWatch";
            this.toolStripButtonAddWatch.Size = new System.Drawing.Size(33, 43);
            this.toolStripButtonAddWatch.Text = "Add";
            this.toolStripButtonAddWatch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonAddWatch.Click += new System.EventHandler(this.toolStripButtonAddFavorite_Click);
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 46);
            // 
            // toolStripButtonMarkAll
            // 
            this.toolStripButtonMarkAll.Image = global::WebsiteMonitor.Properties.Resources.ok;
            this.toolStripButtonMarkAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonMarkAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMarkAll.Name = "toolStripButtonMarkAll";
            this.toolStripButtonMarkAll.Size = new System.Drawing.Size(55, 43);
            this.toolStripButtonMarkAll.Text = "Mark All";
            this.toolStripButtonMarkAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonMarkAll.Click += new System.EventHandler(this.toolStripButtonMarkAll_Click);
            // 
            // toolStripButtonUnmarkAll
            // 
            this.toolStripButtonUnmarkAll.Image = global::WebsiteMonitor.Properties.Resources.delete;
            this.toolStripButtonUnmarkAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonUnmarkAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUnmarkAll.Name = "toolStripButtonUnmarkAll";
            this.toolStripButtonUnmarkAll.Size = new System.Drawing.Size(70, 43);
            this.toolStripButtonUnmarkAll.Text = "Unmark All";
            this.toolStripButtonUnmarkAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonUnmarkAll.Click += new System.EventHandler(this.toolStripButtonUnmarkAll_Click);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.Image = global::WebsiteMonitor.Properties.Resources.refresh;
            this.toolStripButtonRefresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Size = new System.Drawing.Size(50, 43);
            this.toolStripButtonRefresh.Text = "Refresh";
            this.toolStripButtonRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 46);
            // 
            // toolStripButtonClearCache
            // 
            this.toolStripButtonClearCache.Image = global::WebsiteMonitor.Properties.Resources.trash_full;
            this.toolStripButtonClearCache.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonClearCache.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonClearCache.Name = "toolStripButtonClearCache";
            this.toolStripButtonClearCache.Size = new System.Drawing.Size(74, 43);
            this.toolStripButtonClearCache.Text = "Clear Cache";
            this.toolStripButtonClearCache.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonClearCache.Click += new System.EventHandler(this.toolStripButtonClearCache_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 46);
            // 
            // toolStripButtonHelp
            // 
            this.toolStripButtonHelp.Image = global::WebsiteMonitor.Properties.Resources.help24;
            this.toolStripButtonHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHelp.Name = "toolStripButtonHelp";
            this.toolStripButtonHelp.Size = new System.Drawing.Size(36, 43);
            this.toolStripButtonHelp.Text = "Help";
            this.toolStripButtonHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 46);
            // 
            // listViewResults
            // 
            this.listViewResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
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
            this.listViewResults.Size = new System.Drawing.Size(812, 468);
            this.listViewResults.TabIndex = 0;
            this.listViewResults.UseCompatibleStateImageBehavior = false;
            this.listViewResults.View = System.Windows.Forms.View.Details;
            this.listViewResults.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewResults_ColumnClick);
            this.listViewResults.DoubleClick += new System.EventHandler(this.listViewResults_DoubleClick);
            // 
            // columnHeaderPageUrl
            // 
            this.columnHeaderPageUrl.Text = "Page Url";
            this.columnHeaderPageUrl.Width = 352;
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
            this.addToFavoritesToolStripMenuItem,
            this.removeFromFavoritesToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(197, 136);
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
            // addToFavoritesToolStripMenuItem
            // 
            this.addToFavoritesToolStripMenuItem.Image = global::WebsiteMonitor.Properties.Resources.favorites_add;
            this.addToFavoritesToolStripMenuItem.Name = "addToFavoritesToolStripMenuItem";
            this.addToFavoritesToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.addToFavoritesToolStripMenuItem.Text = "Add to Favorites";
            this.addToFavoritesToolStripMenuItem.Click += new System.EventHandler(this.addToFavoritesToolStripMenuItem_Click);
            // 
            // removeFromFavoritesToolStripMenuItem
            // 
            this.removeFromFavoritesToolStripMenuItem.Image = global::WebsiteMonitor.Properties.Resources.favorites_remove;
            this.removeFromFavoritesToolStripMenuItem.Name = "removeFromFavoritesToolStripMenuItem";
            this.removeFromFavoritesToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.removeFromFavoritesToolStripMenuItem.Text = "Remove from Favorites";
            this.removeFromFavoritesToolStripMenuItem.Click += new System.EventHandler(this.removeFromFavoritesToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "favorites.png");
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar});
            this.statusStrip1.Location = new System.Drawing.Point(0, 514);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(812, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(300, 16);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // SiteResultsTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(812, 536);
            this.Controls.Add(this.listViewResults);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SiteResultsTable";
            this.Text = "Site Results";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonViewOnline;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripButton toolStripButtonMarkAll;
        private System.Windows.Forms.ToolStripButton toolStripButtonUnmarkAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonClearCache;
        private System.Windows.Forms.ListView listViewResults;
        private System.Windows.Forms.ColumnHeader columnHeaderPageUrl;
        private System.Windows.Forms.ColumnHeader columnHeaderLastUpdated;
        private System.Windows.Forms.ColumnHeader columnHeaderLastViewed;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
        private System.Windows.Forms.ColumnHeader columnHeaderFileType;
        private System.Windows.Forms.ColumnHeader columnHeaderFileSize;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemoveWatch;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddWatch;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripButton toolStripButtonMark;
        private System.Windows.Forms.ToolStripButton toolStripButtonUnmark;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem markAsViewedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unmarkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addToFavoritesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeFromFavoritesToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonViewLocal;
        private System.Windows.Forms.ToolStripButton toolStripButtonOpenFolder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem viewOnlineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewLocalToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
