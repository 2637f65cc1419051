/*
 * Copies the sites, settings and variables folders between the data folder and a folder the user
 * picks. The mode passed to the constructor sets the direction. The Run button checks the folder
 * text, then calls the static backup or restore, both of which walk FOLDERS through the recursive
 * copyFolder. After a restore, the main window's tree and table are reloaded. Any exception is
 * logged and shown, and the dialog stays open.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WebsiteMonitor.lib;

namespace WebsiteMonitor
{
	/// <summary>
	/// Backs up the data folder's sites, settings and variables folders into a chosen folder, or
	/// restores them from one.
	/// </summary>
	public class BackupSettings : Form
	{
		public const int BACKUP = 0;
		public const int RESTORE = 1;

		/// <summary>
		/// Order matters to restore: the first entry, sites, is the folder whose presence marks a
		/// folder as a backup.
		/// </summary>
		private static readonly string[] FOLDERS = new string[] { "sites", "settings", "variables" };

		private int mode;
		private TextBox textBoxFolder;
		private Button buttonBrowse;
		private Button buttonRun;

		public BackupSettings(int mode)
		{
			this.mode = mode;
			// Any mode other than BACKUP is treated as a restore throughout the form.
			Text = (mode == BACKUP) ? "Backup Settings" : "Restore Settings";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			ClientSize = new Size(440, 100);

			Label label = new Label();
			label.Text = (mode == BACKUP) ? "Folder to back up into:" : "Folder that holds the backup:";
			label.Location = new Point(12, 12);
			label.Size = new Size(416, 20);
			textBoxFolder = new TextBox();
			textBoxFolder.Location = new Point(12, 36);
			textBoxFolder.Size = new Size(335, 20);
			buttonBrowse = new Button();
			buttonBrowse.Text = "Browse...";
			buttonBrowse.Location = new Point(353, 34);
			buttonBrowse.Click += new EventHandler(buttonBrowse_Click);
			buttonRun = new Button();
			buttonRun.Text = (mode == BACKUP) ? "Backup" : "Restore";
			buttonRun.Location = new Point(353, 66);
			buttonRun.Click += new EventHandler(buttonRun_Click);
			Controls.AddRange(new Control[] { label, textBoxFolder, buttonBrowse, buttonRun });
		}

		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				textBoxFolder.Text = dialog.SelectedPath;
			}
		}

		private void buttonRun_Click(object sender, EventArgs e)
		{
			string folder = textBoxFolder.Text.Trim();
			if (folder.Length == 0)
			{
				MessageBox.Show("Please choose a folder");
				return;
			}
			try
			{
				if (mode == BACKUP)
				{
					backup(folder);
					MessageBox.Show("Settings were backed up to: " + folder);
				}
				else
				{
					if (!restore(folder))
					{
						MessageBox.Show("The folder holds no backup: " + folder);
						return;
					}
					// Restored site files change what the tree and table show, so both are
					// reloaded before the success message.
					WebsiteMonitor.refreshSiteTreeAndTable();
					MessageBox.Show("Settings were restored from: " + folder);
				}
				Close();
			}
			catch (Exception ex)
			{
				Log.debug(ex);
				MessageBox.Show("ERROR: " + ex.Message);
			}
		}

		public static void backup(string folder)
		{
			foreach (string name in FOLDERS)
			{
				copyFolder(Paths.DATA_FOLDER + Path.DirectorySeparatorChar + name, folder + Path.DirectorySeparatorChar + name);
			}
		}

		/// <summary>
		/// False when the folder holds no backup (no sites folder).
		/// </summary>
		public static bool restore(string folder)
		{
			// Only the sites folder is checked. A backup without settings or variables still
			// restores, because copyFolder skips sources that are missing.
			if (!Directory.Exists(folder + Path.DirectorySeparatorChar + FOLDERS[0]))
			{
				return false;
			}
			foreach (string name in FOLDERS)
			{
				copyFolder(folder + Path.DirectorySeparatorChar + name, Paths.DATA_FOLDER + Path.DirectorySeparatorChar + name);
			}
			return true;
		}

		private static void copyFolder(string source, string destination)
		{
			if (!Directory.Exists(source))
			{
				return;
			}
			// Files already in the destination are overwritten, but files found only in the
			// destination are left in place, so a restore merges rather than replaces.
			Directory.CreateDirectory(destination);
			foreach (string file in Directory.GetFiles(source))
			{
				File.Copy(file, destination + Path.DirectorySeparatorChar + Path.GetFileName(file), true);
			}
			foreach (string dir in Directory.GetDirectories(source))
			{
				// Recursing into each sub-folder copies nesting of any depth with the same
				// relative layout.
				copyFolder(dir, destination + Path.DirectorySeparatorChar + Path.GetFileName(dir));
			}
		}
	}
}
