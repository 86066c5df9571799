namespace Dbasic {
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Text;

	/// <summary>
	/// The runtime's helpers that the subs reach through the b4p field Other: images, the names of
	/// the registered objects, and conversions.
	/// </summary>
	public class Other {
		private readonly b4p main;

		public Other(b4p main) {
			this.main = main;
		}

		/// <summary>
		/// A path is read relative to the program folder, through a stream so that the file is not
		/// held open; an image, such as a moon phase kept in ilphases, is given back as it is.
		/// </summary>
		public Bitmap GetBitmapFromString(object image) {
			if (image is Bitmap) {
				return (Bitmap)image;
			}
			return new Bitmap(new MemoryStream(File.ReadAllBytes(Path.Combine(main.b4pdir, (string)image))));
		}

		/// <summary>
		/// The image embedded in the program under that manifest name, such as "b4p.black.gif".
		/// </summary>
		public Bitmap GetBitmapFromResource(string name) {
			return new Bitmap(typeof(Other).Assembly.GetManifestResourceStream(name));
		}

		/// <summary>
		/// The names of the module's registered objects. The program asks only for all of them, with
		/// form "".
		/// </summary>
		public string[] GetControls(string module, string form) {
			string prefix = "_" + FixRuntimeControlName("", module).ToLower(b4p.cul);
			ArrayList names = new ArrayList();
			foreach (string key in main.htControls.Keys) {
				if (key.StartsWith(prefix)) {
					names.Add(key.Substring(prefix.Length));
				}
			}
			return (string[])names.ToArray(typeof(string));
		}

		/// <summary>
		/// The runtime type of a registered object: "Form", "ImageButton", "Menu" and so on for the
		/// runtime's own classes, the class name for any other object, "" for none.
		/// </summary>
		public string ControlType(string module, string name) {
			object obj = main.htControls["_" + FixRuntimeControlName(name, module).ToLower(b4p.cul)];
			return obj == null ? "" : obj.GetType().Name.Replace("CEnhanced", "");
		}

		/// <summary>
		/// "_" + the result, lower-cased, is the object's key in htControls: ("frmMain", "main")
		/// gives "_main_frmMain", the key "__main_frmmain".
		/// </summary>
		public static string FixRuntimeControlName(string name, string module) {
			return "_" + module + "_" + name;
		}

		public string GetStringFromObject(object value) {
			return value == null ? "" : value.ToString();
		}

		/// <summary>
		/// The ticks of a date or time written in that format; text that is already a tick count is
		/// given back as it is.
		/// </summary>
		public long DateTimeParse(string value, string format) {
			double ticks;
			if (double.TryParse(value, NumberStyles.Float, b4p.cul, out ticks)) {
				return (long)ticks;
			}
			return DateTime.ParseExact(value, format, b4p.cul).Ticks;
		}
	}

	/// <summary>
	/// A stream kept in htStreams; the program only closes them through this.
	/// </summary>
	public interface IStream {
		void Close();
	}

	public class CStreamRandom : FileStream, IStream {
		public CStreamRandom(string path, FileMode mode, FileAccess access) : base(path, mode, access) {
		}
	}

	public class CStreamReader : StreamReader, IStream {
		public CStreamReader(string path, Encoding encoding) : base(path, encoding) {
		}
	}

	public class CStreamWriter : StreamWriter, IStream {
		public CStreamWriter(string path, bool append, Encoding encoding) : base(path, append, encoding) {
		}
	}

	/// <summary>
	/// The type of b4p.numbersCompare; the program calls none of its members.
	/// </summary>
	public class CCompareNumbers {
	}

	/// <summary>
	/// A control that wires its own events by name (b4p.AddRuntimeEvent).
	/// </summary>
	public interface IEnhancedControl {
		void AddRunTimeEvent(string eventName, string subName);
	}
}
