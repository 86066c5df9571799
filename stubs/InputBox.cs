// Stand-in for the outside ControlsExDevice library's InputBox: a small replacement written from
// its caller (__main_mnuregister_click), a modal dialog built from Windows Forms.
namespace ControlsExDevice {
	using System.Windows.Forms;

	public class InputBox {
		// The text typed when OK is pressed, "" otherwise. x and y place the dialog; -1 centres it.
		public string Show(string prompt, string title, string defaultText, int x, int y) {
			Form form = new Form();
			form.Text = title;
			form.ClientSize = new System.Drawing.Size(230, 110);
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.StartPosition = x < 0 || y < 0 ? FormStartPosition.CenterScreen : FormStartPosition.Manual;
			form.Location = new System.Drawing.Point(x, y);
			Label label = new Label();
			label.Text = prompt;
			label.SetBounds(5, 5, 220, 35);
			TextBox text = new TextBox();
			text.Text = defaultText;
			text.SetBounds(5, 45, 220, 22);
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(40, 78, 70, 25);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(120, 78, 70, 25);
			form.Controls.AddRange(new Control[] { label, text, ok, cancel });
			form.AcceptButton = ok;
			form.CancelButton = cancel;
			string result = form.ShowDialog() == DialogResult.OK ? text.Text : "";
			form.Dispose();
			return result;
		}
	}
}
