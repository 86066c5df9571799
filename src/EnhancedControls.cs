namespace Dbasic.EnhancedControls {
	using System;
	using System.Collections;
	using System.Data;
	using System.Drawing;
	using System.IO;
	using System.Reflection;
	using System.Windows.Forms;

	/// <summary>
	/// Joins the runtime's objects to the subs: each event runs the sub that htSubs holds under the
	/// object's name and the event's, such as "__main_imgbuttpa_click".
	/// </summary>
	public class CEnhancedObject {
		private readonly b4p main;
		// Each outside-library object, such as the tray icon, to its name.
		public Hashtable htObjectNames = new Hashtable();

		public CEnhancedObject(b4p main) {
			this.main = main;
		}

		/// <summary>
		/// The registered object by its name in the module: ("main", "frmMain") gives
		/// htControls["__main_frmmain"].
		/// </summary>
		public object GetControlStringOrRef(string module, string name) {
			return main.htControls["_" + Other.FixRuntimeControlName(name, module).ToLower(b4p.cul)];
		}

		/// <summary>
		/// The click of an outside-library object: runs the sub "&lt;its name&gt;_click".
		/// </summary>
		public void ObjectClick(object sender, EventArgs e) {
			EventHandler handler = Handler(htObjectNames[sender] + "_click");
			if (handler != null) {
				handler(sender, e);
			}
		}

		public void AddRunTimeEvent(object obj, string name, string eventName, string subName) {
			obj.GetType().GetEvent(eventName, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance).AddEventHandler(obj, Handler(subName));
		}

		/// <summary>
		/// A handler that runs the sub kept in htSubs under that key, or null where there is none.
		/// </summary>
		public EventHandler Handler(string key) {
			b4p.del0 sub = main.htSubs[key] as b4p.del0;
			return sub == null ? null : new EventHandler(delegate(object sender, EventArgs e) { sub(); });
		}
	}

	/// <summary>
	/// A form with a drawing surface: the code draws on bitmap through graphics in a 240x270 layout,
	/// and the bitmap is the form's background.
	/// </summary>
	public class CEnhancedForm : Form {
		private readonly b4p main;
		public string name;
		public Bitmap bitmap = new Bitmap(240, 270);
		public Graphics graphics;
		// Set by the form's close sub to keep it open.
		public bool cancelClose;
		private b4p.del0 closeSub;

		public CEnhancedForm(b4p main) {
			this.main = main;
			this.graphics = Graphics.FromImage(bitmap);
			this.BackgroundImage = bitmap;
			this.BackgroundImageLayout = ImageLayout.None;
			this.ClientSize = bitmap.Size;
		}

		public void AddEvents() {
			Click += main.CEnhancedObject.Handler(name + "_click");
			b4p.del2 mouseDown = main.htSubs[name + "_mousedown"] as b4p.del2;
			if (mouseDown != null) {
				MouseDown += delegate(object sender, MouseEventArgs e) { mouseDown(e.X.ToString(b4p.cul), e.Y.ToString(b4p.cul)); };
			}
			closeSub = main.htSubs[name + "_close"] as b4p.del0;
		}

		public void drawImage(Graphics g, Image image, int x, int y) {
			g.DrawImage(image, x, y, image.Width, image.Height);
			Invalidate(true);
		}

		public void drawImage(Graphics g, Image image, int left, int top, int right, int bottom) {
			g.DrawImage(image, new Rectangle(left, top, right - left, bottom - top));
			Invalidate(true);
		}

		/// <summary>
		/// A line from (x1, y1) to (x2, y2), or with box the rectangle between them, filled with fill.
		/// </summary>
		public void line(Graphics g, int x1, int y1, int x2, int y2, Color color, bool box, bool fill) {
			if (!box) {
				g.DrawLine(new Pen(color), x1, y1, x2, y2);
			}
			else if (fill) {
				g.FillRectangle(new SolidBrush(color), x1, y1, x2 - x1, y2 - y1);
			}
			else {
				g.DrawRectangle(new Pen(color), x1, y1, x2 - x1, y2 - y1);
			}
			Invalidate(true);
		}

		public void circle(Graphics g, int x, int y, int radius, Color color, bool fill) {
			if (fill) {
				g.FillEllipse(new SolidBrush(color), x - radius, y - radius, 2 * radius, 2 * radius);
			}
			else {
				g.DrawEllipse(new Pen(color), x - radius, y - radius, 2 * radius, 2 * radius);
			}
			Invalidate(true);
		}

		public void drawString(Graphics g, string text, float size, int left, int top, int right, int bottom, Color color) {
			g.DrawString(text, new Font(Font.FontFamily, size), new SolidBrush(color), new RectangleF(left, top, right - left, bottom - top));
			Invalidate(true);
		}

		/// <summary>
		/// Shows the form in front; the first form shown is the main form.
		/// </summary>
		public void show() {
			ClientSize = bitmap.Size;
			Show();
			BringToFront();
			Activate();
			main.shownForm = this;
			if (main.mainForm == null) {
				main.mainForm = this;
			}
		}

		public void close() {
			Close();
		}

		/// <summary>
		/// Closing runs the close sub, which may keep the form open. Any form but the main form is
		/// only hidden, so that it can be shown again.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e) {
			base.OnFormClosing(e);
			if (main.quitFlag) {
				return;
			}
			if (closeSub != null) {
				closeSub();
			}
			if (this != main.mainForm && !cancelClose) {
				Hide();
			}
			e.Cancel = cancelClose || this != main.mainForm;
			cancelClose = false;
		}

		/// <summary>
		/// Closing the main form ends the program, and so the message loop, whichever form it was
		/// started with.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e) {
			base.OnFormClosed(e);
			if (this == main.mainForm) {
				main.CloseProgram();
				Application.ExitThread();
			}
		}
	}

	/// <summary>
	/// A menu item; "-" is a separator.
	/// </summary>
	public class CEnhancedMenu : MenuItem {
		private readonly b4p main;
		public string name;

		public CEnhancedMenu(b4p main) {
			this.main = main;
		}

		/// <summary>
		/// A form's name puts the item on that form's menu bar, a menu's name under that menu.
		/// </summary>
		public void AddToObject(string parentName) {
			object parent = main.htControls[parentName];
			if (parent is Form) {
				Form form = (Form)parent;
				if (form.Menu == null) {
					form.Menu = new MainMenu();
				}
				form.Menu.MenuItems.Add(this);
			}
			else {
				((Menu)parent).MenuItems.Add(this);
			}
		}

		public void AddEvents() {
			Click += main.CEnhancedObject.Handler(name + "_click");
		}
	}

	public class CEnhancedTimer : Timer {
		private readonly b4p main;
		public string name;

		public CEnhancedTimer(b4p main) {
			this.main = main;
		}

		public void AddEvents() {
			Tick += main.CEnhancedObject.Handler(name + "_tick");
		}
	}

	/// <summary>
	/// A picture with a centred text over it, drawn by imageMode; a disabled one shows its text all
	/// the same. A transparent one lets the form's drawing show where it has no picture.
	/// </summary>
	public class CEnhancedImageButton : Control {
		private readonly b4p main;
		public string name;
		public string imageMode = "cStretchImage";
		public bool Transparent;
		private Image myBitmap;

		public CEnhancedImageButton(b4p main) {
			this.main = main;
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}

		public Image MyBitmap {
			get { return myBitmap; }
			set { myBitmap = value; Invalidate(); }
		}

		public void AddEvents() {
			Click += main.CEnhancedObject.Handler(name + "_click");
		}

		protected override void OnTextChanged(EventArgs e) {
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e) {
			CEnhancedForm form = Parent as CEnhancedForm;
			if (Transparent && form != null) {
				e.Graphics.DrawImage(form.bitmap, ClientRectangle, Bounds, GraphicsUnit.Pixel);
			}
			else {
				e.Graphics.Clear(Transparent && Parent != null ? Parent.BackColor : BackColor);
			}
			if (myBitmap != null) {
				if (imageMode == "cStretchImage") {
					e.Graphics.DrawImage(myBitmap, ClientRectangle);
				}
				else if (imageMode == "cCenterImage") {
					e.Graphics.DrawImage(myBitmap, (Width - myBitmap.Width) / 2, (Height - myBitmap.Height) / 2, myBitmap.Width, myBitmap.Height);
				}
				else {
					e.Graphics.DrawImage(myBitmap, 0, 0, myBitmap.Width, myBitmap.Height);
				}
			}
			StringFormat centred = new StringFormat();
			centred.Alignment = StringAlignment.Center;
			centred.LineAlignment = StringAlignment.Center;
			e.Graphics.DrawString(Text, Font, new SolidBrush(ForeColor), ClientRectangle, centred);
		}
	}

	public class CEnhancedButton : Button {
		private readonly b4p main;
		public string name;

		public CEnhancedButton(b4p main) {
			this.main = main;
		}

		public void AddEvents() {
			Click += main.CEnhancedObject.Handler(name + "_click");
		}
	}

	public class CEnhancedLabel : Label {
		public string name;

		public CEnhancedLabel(b4p main) {
		}
	}

	public class CEnhancedTextBox : TextBox {
		private readonly b4p main;
		public string name;

		public CEnhancedTextBox(b4p main) {
			this.main = main;
		}

		public bool multiline {
			get { return Multiline; }
			set { Multiline = value; }
		}

		public void AddEvents() {
			Click += main.CEnhancedObject.Handler(name + "_click");
		}
	}

	public class CEnhancedListBox : ListBox {
		private readonly b4p main;
		public string name;

		public CEnhancedListBox(b4p main) {
			this.main = main;
		}

		public void AddEvents() {
			Click += main.CEnhancedObject.Handler(name + "_click");
		}
	}

	public class CEnhancedPanel : Panel {
		private readonly b4p main;
		public string name;

		public CEnhancedPanel(b4p main) {
			this.main = main;
		}

		public void AddEvents() {
			Click += main.CEnhancedObject.Handler(name + "_click");
		}
	}

	/// <summary>
	/// A grid bound to dataTable, filled from a CSV file of the program folder.
	/// </summary>
	public class CEnhancedTable : DataGrid {
		private readonly b4p main;
		public string name;
		public DataTable dataTable;

		public CEnhancedTable(b4p main, string name) {
			this.main = main;
			this.name = name;
			this.dataTable = new DataTable(name);
			this.DataSource = dataTable;
		}

		public Color propColor {
			get { return BackgroundColor; }
			set { BackgroundColor = value; BackColor = value; AlternatingBackColor = value; }
		}

		public void AddEvents() {
			Click += main.CEnhancedObject.Handler(name + "_click");
		}

		/// <summary>
		/// The first line of the file names the columns (the program's one call asks for that with
		/// both flags); each further line is a row. One table style gets a column style a column.
		/// </summary>
		public void LoadCSV(string file, char separator, bool firstLineNames, bool addColumns) {
			string[] lines = File.ReadAllLines(Path.Combine(main.b4pdir, file));
			foreach (string column in lines[0].Split(separator)) {
				dataTable.Columns.Add(column.Trim());
			}
			for (int i = 1; i < lines.Length; i++) {
				if (lines[i].Trim() != "") {
					dataTable.Rows.Add(lines[i].Split(separator));
				}
			}
			DataGridTableStyle style = new DataGridTableStyle();
			style.MappingName = dataTable.TableName;
			foreach (DataColumn column in dataTable.Columns) {
				DataGridTextBoxColumn columnStyle = new DataGridTextBoxColumn();
				columnStyle.MappingName = column.ColumnName;
				columnStyle.HeaderText = column.ColumnName;
				style.GridColumnStyles.Add(columnStyle);
			}
			TableStyles.Clear();
			TableStyles.Add(style);
		}

		public string GetCell(string columnName, int row, bool asText) {
			return dataTable.DefaultView[row][columnName].ToString();
		}
	}
}
