/*
 * A fixed-size modal prompt for one line of text. The caller shows it with ShowDialog, checks for
 * DialogResult.OK, then reads getInput. Enter and Escape map to OK and Cancel through AcceptButton
 * and CancelButton, and the buttons' DialogResult values close the form without click handlers.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WebsiteMonitor
{
	/// <summary>
	/// Asks for one line of text, with OK and Cancel.
	/// </summary>
	public class InputDialog : Form
	{
		private Label labelPrompt;
		private TextBox textBoxInput;
		private Button buttonOK;
		private Button buttonCancel;

		public InputDialog(string title, string prompt)
		{
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(380, 110);

			labelPrompt = new Label();
			labelPrompt.Text = prompt;
			labelPrompt.Location = new Point(12, 12);
			labelPrompt.Size = new Size(356, 20);

			textBoxInput = new TextBox();
			textBoxInput.Location = new Point(12, 38);
			textBoxInput.Size = new Size(356, 20);

			buttonOK = new Button();
			buttonOK.Text = "OK";
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.Location = new Point(212, 72);

			buttonCancel = new Button();
			buttonCancel.Text = "Cancel";
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(293, 72);

			Controls.AddRange(new Control[] { labelPrompt, textBoxInput, buttonOK, buttonCancel });
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
		}

		public string getInput()
		{
			// Surrounding spaces are trimmed, so input made only of whitespace comes back as an
			// empty string.
			return textBoxInput.Text.Trim();
		}
	}
}
