/*
 * A modal list picker. setInput fills the list with each item's ToString text, the caller shows
 * the dialog, and getInput returns the selected text. On close, the form copies its DialogResult
 * into RESULT, so a caller can compare RESULT with OK after ShowDialog returns.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace WebsiteMonitor
{
	/// <summary>
	/// Lets the user pick one item of a list. After ShowDialog, RESULT equals OK when OK was
	/// pressed.
	/// </summary>
	public class InputListDialog : Form
	{
		public DialogResult OK = DialogResult.OK;
		/// <summary>
		/// Holds Cancel until the FormClosed handler copies the form's real DialogResult into it.
		/// </summary>
		public DialogResult RESULT = DialogResult.Cancel;

		private Label labelPrompt;
		private ListBox listBoxInput;
		private Button buttonOK;
		private Button buttonCancel;

		public InputListDialog(string title, string prompt)
		{
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(380, 290);

			labelPrompt = new Label();
			labelPrompt.Text = prompt;
			labelPrompt.Location = new Point(12, 12);
			labelPrompt.Size = new Size(356, 20);

			listBoxInput = new ListBox();
			listBoxInput.Location = new Point(12, 38);
			listBoxInput.Size = new Size(356, 200);

			buttonOK = new Button();
			buttonOK.Text = "OK";
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.Location = new Point(212, 252);

			buttonCancel = new Button();
			buttonCancel.Text = "Cancel";
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(293, 252);

			Controls.AddRange(new Control[] { labelPrompt, listBoxInput, buttonOK, buttonCancel });
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			// Runs on every way of closing, so RESULT matches how the dialog ended.
			FormClosed += (sender, e) => RESULT = DialogResult;
		}

		public void setInput(ArrayList items)
		{
			// Earlier items are cleared, so calling setInput again replaces the list instead of
			// appending to it.
			listBoxInput.Items.Clear();
			foreach (object item in items)
			{
				listBoxInput.Items.Add(item.ToString());
			}
		}

		public string getInput()
		{
			// With nothing selected, the result is an empty string even when OK was pressed.
			return (listBoxInput.SelectedItem == null) ? "" : listBoxInput.SelectedItem.ToString();
		}
	}
}
