/*
 * A form for one site's settings: a column of labels, each with a text box, except index 5, which
 * has a units drop-down. The input indices line up with Task.PARAMETERS. That lets the constructor
 * fill them from ReadData.getTaskParameters and lets save write them back under the same keys.
 * Save checks the title and start URL, merges the values into the file's existing properties, and
 * on success refreshes the main window and closes. After a new site's first save, path points at
 * the new file, so later saves update it.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WebsiteMonitor.lib;

namespace WebsiteMonitor
{
	/// <summary>
	/// The settings of one site. An empty path opens a blank form for a new site; otherwise the
	/// site's settings file is loaded and saved back to the same file.
	/// </summary>
	public class SiteSettings : Form
	{
		public static readonly string[] UNITS = new string[] { "bytes", "KB", "MB" };

		private static readonly string[] LABELS = new string[]
		{
			"Title", "Start Url", "Domain (empty: host of the start url)", "Maximum pages", "Maximum page size", "Units",
			"Include extensions (e.g. \\.pdf|\\.zip)", "Exclude extensions", "Include folders/files (regular expression)", "Exclude folders/files (regular expression)"
		};

		private string path;
		/// <summary>
		/// Sized by the parameter count. Slot 5 stays null because the units combo takes its place,
		/// so code that walks this array checks for null or skips index 5.
		/// </summary>
		private TextBox[] textBoxes = new TextBox[Task.PARAMETERS.Length];
		private ComboBox comboBoxUnits;
		private Button buttonSave;
		private Button buttonCancel;

		public SiteSettings(string path)
		{
			this.path = path;
			Text = path.Equals("") ? "New Site" : "Edit Site: " + new FileInfo(path).Name;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			// The height is 40 pixels of top margin, 28 per row and 40 for the buttons: with 10
			// labels that gives 360.
			ClientSize = new Size(520, 40 + 28 * LABELS.Length + 40);

			for (int i = 0; i < LABELS.Length; i++)
			{
				Label label = new Label();
				label.Text = LABELS[i];
				label.Location = new Point(12, 15 + 28 * i);
				label.Size = new Size(230, 20);
				Controls.Add(label);
				// Row 5 gets the units drop-down instead of a text box, with KB preselected.
				if (i == 5)
				{
					comboBoxUnits = new ComboBox();
					comboBoxUnits.DropDownStyle = ComboBoxStyle.DropDownList;
					comboBoxUnits.Items.AddRange(UNITS);
					comboBoxUnits.SelectedIndex = 1;
					comboBoxUnits.Location = new Point(250, 12 + 28 * i);
					comboBoxUnits.Size = new Size(100, 20);
					Controls.Add(comboBoxUnits);
					continue;
				}
				textBoxes[i] = new TextBox();
				textBoxes[i].Location = new Point(250, 12 + 28 * i);
				textBoxes[i].Size = new Size(255, 20);
				Controls.Add(textBoxes[i]);
			}
			// These are defaults for a new site; when a site is being edited, its loaded values
			// replace them below.
			textBoxes[3].Text = "100";
			textBoxes[4].Text = "1000";

			buttonSave = new Button();
			buttonSave.Text = "Save";
			buttonSave.Location = new Point(349, ClientSize.Height - 38);
			buttonSave.Click += new EventHandler(buttonSave_Click);
			buttonCancel = new Button();
			buttonCancel.Text = "Cancel";
			buttonCancel.Location = new Point(430, ClientSize.Height - 38);
			buttonCancel.Click += (sender, e) => Close();
			Controls.Add(buttonSave);
			Controls.Add(buttonCancel);
			AcceptButton = buttonSave;

			if (!path.Equals(""))
			{
				String[] values = ReadData.getTaskParameters(path);
				if (values != null)
				{
					for (int i = 0; i < values.Length; i++)
					{
						if (textBoxes[i] != null)
						{
							textBoxes[i].Text = values[i];
						}
					}
					// A stored unit not found in UNITS falls back to bytes, index 0. The match is
					// exact, so a value in another letter case also falls back.
					int unit = Array.IndexOf(UNITS, values[5]);
					comboBoxUnits.SelectedIndex = (unit < 0) ? 0 : unit;
				}
				// The title box shows the file name, whatever title the file itself stores.
				textBoxes[0].Text = new FileInfo(path).Name;
				// Renaming a site is the tree's Rename job.
				textBoxes[0].ReadOnly = true;
			}
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			String error = save();
			if (error != null)
			{
				MessageBox.Show(error);
				return;
			}
			WebsiteMonitor.refreshSiteTreeAndTable();
			Close();
		}

		/// <summary>
		/// Writes the settings file; returns the reason when the values are refused, else null.
		/// </summary>
		public String save()
		{
			String title = textBoxes[0].Text.Trim();
			ValidName validName = new ValidName();
			if (!validName.checkValidTitle(title, path))
			{
				return validName.STATUS;
			}
			// For a new site, a title that getSitesFilepath resolves to an existing site is
			// refused. An edited site already has a path, so this check is skipped.
			if (path.Equals("") && !WebsiteMonitor.getSitesFilepath(title).Equals(""))
			{
				return "A site with this title already exists: " + title;
			}
			Uri url;
			String startUrl = textBoxes[1].Text.Trim();
			// Only absolute http or https addresses pass. For example, a bare host name without a
			// scheme is refused.
			if (!Uri.TryCreate(startUrl, UriKind.Absolute, out url) || !(url.Scheme == Uri.UriSchemeHttp || url.Scheme == Uri.UriSchemeHttps))
			{
				return "Please enter a start url that begins with http:// or https://";
			}

			// A new site's file is named by its title and placed directly under the sites folder.
			String settingsPath = path.Equals("") ? Paths.SITES_FOLDER + Path.DirectorySeparatorChar + title : path;
			// Loading the existing file first keeps any keys that this form does not edit.
			NameValueCollection props = File.Exists(settingsPath) ? UtilityMethods.loadProperties(settingsPath) : new NameValueCollection();
			props.Set("TASK_TITLE", title);
			for (int i = 0; i < Task.PARAMETERS.Length; i++)
			{
				props.Set(Task.PARAMETERS[i], (i == 5) ? comboBoxUnits.SelectedItem.ToString() : textBoxes[i].Text.Trim());
			}
			if (!UtilityMethods.saveProperties(props, settingsPath, ""))
			{
				return "Failed to save the site settings: " + settingsPath;
			}
			// Pointing path at the saved file makes a second save from the same form update that
			// file instead of treating the site as new.
			path = settingsPath;
			return null;
		}

		public static String GetDomainFromUrl(String url)
		{
			try
			{
				// Returns only the host part, without scheme, port or path. A malformed or
				// relative URL throws inside Uri and gives "".
				return new Uri(url).Host;
			}
			catch (Exception)
			{
				return "";
			}
		}
	}
}
