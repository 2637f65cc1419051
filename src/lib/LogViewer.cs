/*
 * A log window that shows one text file at a time and reloads it whenever its last write time
 * moves forward. The current path lives in filepath. The toolbar, the task-log picker and the
 * timer all route through LoadFile with that path. The timer's period comes from the saved
 * RefreshLogTime setting, and the auto-refresh combo box changes both the saved value and the
 * running timer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WebsiteMonitor.lib
{
    public class LogViewer : Form
    {
        /// <summary>
        /// Property key under which the refresh period, in seconds, is stored in the log settings
        /// file.
        /// </summary>
        private static string REFRESH_LOG_TIME_KEY = "Log.REFRESH_LOG_TIME";

        /// <summary>
        /// Path of the file being shown, read by the refresh button and by timer_Tick, so each
        /// handler that switches logs must update it.
        /// </summary>
        private string filepath;
        private IContainer components;
        private ToolStrip toolStripTop;
        private RichTextBox richTextBoxViewer;
        private ToolStripButton toolStripButtonRefresh;
        private ToolStripButton toolStripButtonTaskLog;
        private ToolStripSeparator toolStripSeparator2;
        private Label label1;
        private ComboBox comboBoxAutoRefresh;
        private Timer timer;
        /// <summary>
        /// Write time of the last load made by a timer tick; the 1970 start makes the first tick
        /// after construction reload any existing file once more, since the constructor's load does
        /// not set it.
        /// </summary>
        private DateTime lastMod = new DateTime(1970, 1, 1);

        public LogViewer(string filepath)
        {
            try
            {
                this.filepath = filepath;
                InitializeComponent();
                // A missing file is created empty instead, and the viewer starts blank until a
                // tick sees it.
                if (checkFilePath(filepath))
                {
                    LoadFile(filepath);
                }
                // Setting stored in seconds; the timer wants milliseconds, so 60 gives 60000.
                timer.Interval = LogViewer.RefreshLogTime * 1000;
                timer.Start();
                comboBoxAutoRefresh.SelectedItem = LogViewer.RefreshLogTime.ToString();
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /**
         * Checks and returns true if file exists, else tries to create the file and returns false.
         */
        private bool checkFilePath(string filepath)
        {
            if (File.Exists(filepath))
            {
                return true;
            }
            try
            {
                File.Create(filepath).Dispose();
            }
            catch (Exception) { }
            return false;
        }

        public void LoadFile(string filepath)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                richTextBoxViewer.Clear();
                using (TextReader file = new StreamReader(filepath))
                {
                    // On an empty file ReadLine returns null, which concatenates as an empty
                    // string, so the box shows a single line break.
                    String line = file.ReadLine() + Environment.NewLine;
                    StringBuilder buffer = new StringBuilder(line);
                    // Rebuilding line by line turns every line ending into Environment.NewLine.
                    while ((line = file.ReadLine()) != null)
                    {
                        buffer.Append(line + Environment.NewLine);
                    }
                    richTextBoxViewer.Text = buffer.ToString();
                    this.Text = filepath;
                }
                Cursor.Current = Cursors.Default;
                // Putting the caret at the end scrolls to the newest log lines.
                richTextBoxViewer.SelectionStart = richTextBoxViewer.Text.Length;
                richTextBoxViewer.ScrollToCaret();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                Log.debug(e);
            }
        }

        private void toolStripButtonActivityLog_Click(object sender, EventArgs e)
        {
            // Storing the path first makes refresh and timer ticks follow the chosen log.
            filepath = Log.activityLogFileInfo.FullName;
            LoadFile(Log.activityLogFileInfo.FullName);
        }

        private void toolStripButtonOutputLog_Click(object sender, EventArgs e)
        {
            filepath = Log.outputLogFileInfo.FullName;
            LoadFile(Log.outputLogFileInfo.FullName);
        }

        private void toolStripButtonDebugLog_Click(object sender, EventArgs e)
        {
            filepath = Log.debugLogFileInfo.FullName;
            LoadFile(Log.debugLogFileInfo.FullName);
        }

        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            LoadFile(filepath);
        }

        private void toolStripButtonTaskLog_Click(object sender, EventArgs e)
        {
            string[] files = Directory.GetFiles(Paths.TASKLOGS_FOLDER);
            ArrayList list = new ArrayList();
            for (int i = 0; i < files.Length; i++)
            {
                FileInfo f = new FileInfo(files[i]);
                // Only bare file names go to the dialog; the full path is rebuilt from the folder
                // after a choice.
                list.Add(f.Name);
            }
            //show input dialog with list of sites
            InputListDialog inputDialog = new InputListDialog("Site Logs", "Please select site");
            inputDialog.setInput(list);
            inputDialog.ShowDialog();
            if (inputDialog.RESULT == inputDialog.OK)
            {
                string siteName = inputDialog.getInput();
                filepath = Paths.TASKLOGS_FOLDER + Path.DirectorySeparatorChar + siteName;
                LoadFile(filepath);
            }
        }

        private void toolStripButtonSettings_Click(object sender, EventArgs e)
        {
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if(!checkFilePath(filepath))
            {
                return;
            }
            //get file last modified time
            DateTime lastModified = new FileInfo(filepath).LastWriteTime;
            if (lastModified.CompareTo(lastMod) > 0)
            {
                lastMod = lastModified;
            }
            else
            {
                return;
            }
            LoadFile(filepath);
        }

        public static int RefreshLogTime
        {
            get
            {
                // Read from the settings file on every access; a missing key means 60 seconds, and
                // a non-numeric stored value makes int.Parse throw.
                NameValueCollection propertiesCollection = UtilityMethods.loadProperties(Paths.LOG_SETTINGS_FILEPATH);
                string stored = propertiesCollection[LogViewer.REFRESH_LOG_TIME_KEY];
                string value = (stored == null) ? "60" : stored;
                return int.Parse(value);
            }
            set
            {
                // Loading before writing keeps the other keys in the file intact.
                NameValueCollection propertiesCollection = UtilityMethods.loadProperties (Paths.LOG_SETTINGS_FILEPATH);
                propertiesCollection [LogViewer.REFRESH_LOG_TIME_KEY] = Convert.ToString (value);
                UtilityMethods.saveProperties (propertiesCollection, Paths.LOG_SETTINGS_FILEPATH, "LOG_SETTINGS");
            }
        }

        private void comboBoxAutoRefresh_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                int secs = Convert.ToInt32(comboBoxAutoRefresh.SelectedItem.ToString());
                // The rejected choice stays selected in the box while the timer keeps its old
                // period.
                if (secs < 15)
                {
                    MessageBox.Show("please set refresh time >= 15 seconds");
                    return;
                }
                // The saved value is read when a viewer is constructed; this viewer takes it now.
                LogViewer.RefreshLogTime = secs;
                // Picking "120" gives an interval of 120000 ms.
                timer.Interval = secs * 1000;
            }
            catch (Exception f)
            {
                MessageBox.Show(f.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is created inside components, so it is disposed here with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LogViewer));
            this.toolStripTop = new ToolStrip();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.richTextBoxViewer = new RichTextBox();
            this.label1 = new Label();
            this.comboBoxAutoRefresh = new ComboBox();
            this.timer = new Timer(this.components);
            this.toolStripButtonTaskLog = new ToolStripButton();
            this.toolStripButtonRefresh = new ToolStripButton();
            this.toolStripTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripTop
            // 
            this.toolStripTop.Items.AddRange(new ToolStripItem[] {
                this.toolStripButtonTaskLog,
                this.toolStripSeparator2,
                this.toolStripButtonRefresh});
            this.toolStripTop.Location = new Point(0, 0);
            this.toolStripTop.Name = "toolStripTop";
            this.toolStripTop.Size = new Size(692, 31);
            this.toolStripTop.TabIndex = 0;
            this.toolStripTop.Text = "toolStrip1";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 31);
            // 
            // richTextBoxViewer
            // 
            this.richTextBoxViewer.Dock = DockStyle.Fill;
            this.richTextBoxViewer.Location = new Point(0, 31);
            this.richTextBoxViewer.Name = "richTextBoxViewer";
            this.richTextBoxViewer.Size = new Size(692, 481);
            this.richTextBoxViewer.TabIndex = 1;
            this.richTextBoxViewer.Text = "";
            this.richTextBoxViewer.WordWrap = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(489, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(64, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Auto refresh";
            // 
            // comboBoxAutoRefresh
            // 
            this.comboBoxAutoRefresh.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxAutoRefresh.FormattingEnabled = true;
            this.comboBoxAutoRefresh.Items.AddRange(new object[] {
                "15",
                "30",
                "60",
                "120",
                "240",
                "300",
                "600",
                "1200",
                "3600"});
            this.comboBoxAutoRefresh.Location = new Point(559, 4);
            this.comboBoxAutoRefresh.Name = "comboBoxAutoRefresh";
            this.comboBoxAutoRefresh.Size = new Size(72, 21);
            this.comboBoxAutoRefresh.TabIndex = 3;
            this.comboBoxAutoRefresh.SelectionChangeCommitted += new EventHandler(this.comboBoxAutoRefresh_SelectionChangeCommitted);
            // 
            // timer
            // 
            this.timer.Interval = 60000;
            this.timer.Tick += new EventHandler(this.timer_Tick);
            // 
            // toolStripButtonTaskLog
            // 
            this.toolStripButtonTaskLog.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonTaskLog.Image = global::WebsiteMonitor.Properties.Resources.log_out24;
            this.toolStripButtonTaskLog.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButtonTaskLog.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonTaskLog.Name = "toolStripButtonTaskLog";
            this.toolStripButtonTaskLog.Size = new Size(28, 28);
            this.toolStripButtonTaskLog.Text = "Task Log";
            this.toolStripButtonTaskLog.Click += new EventHandler(this.toolStripButtonTaskLog_Click);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefresh.Image = ((Image)(resources.GetObject("toolStripButtonRefresh.Image")));
            this.toolStripButtonRefresh.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButtonRefresh.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Size = new Size(28, 28);
            this.toolStripButtonRefresh.Text = "refresh";
            this.toolStripButtonRefresh.Click += new EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // LogViewer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(692, 512);
            this.Controls.Add(this.comboBoxAutoRefresh);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.richTextBoxViewer);
            this.Controls.Add(this.toolStripTop);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LogViewer";
            this.Text = "LogViewer";
            this.toolStripTop.ResumeLayout(false);
            this.toolStripTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
