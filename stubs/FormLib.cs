// Stand-in for the outside FormLib library: a small replacement written from its caller
// (__main_changefont), working on Windows Forms controls.
namespace FormLib {
	using System.Drawing;
	using System.Windows.Forms;

	public class FormLib {
		public FormLib(Form form, object main) {
		}

		// Gives the control that font family, keeping its size and style.
		public void ChangeFont(object control, string fontName) {
			Control target = (Control)control;
			target.Font = new Font(fontName, target.Font.Size, target.Font.Style);
		}
	}
}
