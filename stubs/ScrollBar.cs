// Stand-in for the outside ScrollBar library: a small replacement written from its caller
// (__main_app_start), a Windows Forms scroll bar put on the parent form.
namespace ScrollBar {
	using System.Windows.Forms;

	public class ScrollBar {
		private readonly System.Windows.Forms.ScrollBar bar;

		public ScrollBar(object parent, int left, int top, int width, int height, bool vertical) {
			bar = vertical ? (System.Windows.Forms.ScrollBar)new VScrollBar() : new HScrollBar();
			bar.SetBounds(left, top, width, height);
			((Control)parent).Controls.Add(bar);
			bar.BringToFront();
		}

		public int Value {
			get { return bar.Value; }
			set { bar.Value = value; }
		}

		public int LargeChange {
			get { return bar.LargeChange; }
			set { bar.LargeChange = value; }
		}

		public int SmallChange {
			get { return bar.SmallChange; }
			set { bar.SmallChange = value; }
		}

		public int Minimum {
			get { return bar.Minimum; }
			set { bar.Minimum = value; }
		}

		public int Maximum {
			get { return bar.Maximum; }
			set { bar.Maximum = value; }
		}
	}
}
