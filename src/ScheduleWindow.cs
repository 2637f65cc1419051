/*
 * Edits the schedule settings file. The constructor loads the file and fills the checkbox, the
 * frequency and the period. Save checks the frequency, writes the three keys back and closes.
 * Other keys already in the file are kept, because Save loads the file again and sets only these
 * keys before saving.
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
	/// Switches scheduled runs on or off and sets how often a site is run. RunSite.runSchedule
	/// reads the same keys from data/settings/schedule.
	/// </summary>
	public class ScheduleWindow : Form
	{
		public static string scheduleKey = "SCHEDULE";
		public static string frequencyKey = "FREQUENCY";
		public static string periodKey = "PERIOD";

		private static string scheduleFile = Paths.SETTINGS_FOLDER + Path.DirectorySeparatorChar + "schedule";

		private CheckBox checkBoxSchedule;
		private TextBox textBoxFrequency;
		private ComboBox comboBoxPeriod;
		private Button buttonSave;

		public ScheduleWindow()
		{
			Text = "Schedule";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			ClientSize = new Size(330, 130);

			checkBoxSchedule = new CheckBox();
			checkBoxSchedule.Text = "Run sites on schedule";
			checkBoxSchedule.Location = new Point(12, 12);
			checkBoxSchedule.Size = new Size(300, 20);

			Label labelEvery = new Label();
			labelEvery.Text = "Run each site every";
			labelEvery.Location = new Point(12, 48);
			labelEvery.Size = new Size(120, 20);
			textBoxFrequency = new TextBox();
			textBoxFrequency.Location = new Point(135, 45);
			textBoxFrequency.Size = new Size(60, 20);
			comboBoxPeriod = new ComboBox();
			comboBoxPeriod.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxPeriod.Items.AddRange(new object[] { "day", "hour" });
			comboBoxPeriod.Location = new Point(205, 45);
			comboBoxPeriod.Size = new Size(80, 20);

			buttonSave = new Button();
			buttonSave.Text = "Save";
			buttonSave.Location = new Point(235, 92);
			buttonSave.Click += new EventHandler(buttonSave_Click);

			Controls.AddRange(new Control[] { checkBoxSchedule, labelEvery, textBoxFrequency, comboBoxPeriod, buttonSave });
			AcceptButton = buttonSave;

			// The defaults are the ones runSchedule uses when a key is missing.
			NameValueCollection props = UtilityMethods.loadProperties(scheduleFile);
			string schedule = props.Get(scheduleKey);
			string frequency = props.Get(frequencyKey);
			// An absent or empty SCHEDULE counts as on, "true" in any letter case counts as on,
			// and any other text counts as off. For example, "False" unchecks the box and ""
			// checks it.
			checkBoxSchedule.Checked = (schedule == null || schedule.Length == 0) || schedule.ToLower().Equals("true");
			// An absent frequency shows 1, and any PERIOD other than "hour" shows day, so a file
			// without these keys reads as once a day.
			textBoxFrequency.Text = (frequency == null || frequency.Length == 0) ? "1" : frequency;
			comboBoxPeriod.SelectedItem = "hour".Equals(props.Get(periodKey)) ? "hour" : "day";
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			double frequency;
			// Fractions such as 0.5 pass, but zero, negatives and non-numbers are refused. The
			// trimmed text, not the parsed number, is what gets saved.
			if (!double.TryParse(textBoxFrequency.Text.Trim(), out frequency) || frequency <= 0)
			{
				MessageBox.Show("Please enter a positive number for the frequency");
				return;
			}
			NameValueCollection props = UtilityMethods.loadProperties(scheduleFile);
			// bool.ToString gives "True" or "False", which the constructor's case-insensitive
			// check reads back correctly.
			props.Set(scheduleKey, checkBoxSchedule.Checked.ToString());
			props.Set(frequencyKey, textBoxFrequency.Text.Trim());
			// The period is a drop-down list that the constructor always gives a selection, so
			// SelectedItem is set when Save runs.
			props.Set(periodKey, comboBoxPeriod.SelectedItem.ToString());
			UtilityMethods.saveProperties(props, scheduleFile, "");
			Close();
		}
	}
}
