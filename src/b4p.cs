/*
 * Runs a program whose subs share the global state kept in this class. Main hands control to the
 * constructor, which sets up helper objects, works out the program directory and platform, and
 * then calls initialize, _globals and __main_app_start in that order before running the message
 * loop on shownForm. Numbers are held as strings and parsed with the invariant culture, and an
 * empty string counts as zero. Each event sub wraps its body in try/catch and passes any exception
 * to ShowError, which pauses enabled timers and lets the user continue or quit. CloseProgram tears
 * down streams and controls.
 */
namespace Dbasic {
	public partial class b4p {
		public System.Drawing.Color transColor = System.Drawing.Color.Violet;
		public System.Drawing.SolidBrush foreBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Violet);
		public System.Collections.Hashtable htSubs = new System.Collections.Hashtable();
		/// <summary>
		/// Maps control names to control objects. AddRuntimeEvent looks controls up here by name,
		/// and ShowError and CloseProgram walk every entry.
		/// </summary>
		public System.Collections.Hashtable htControls = new System.Collections.Hashtable();
		public System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
		public string sender = "";
		/// <summary>
		/// Every value must be an IStream, because CloseProgram casts each entry and closes it.
		/// </summary>
		public System.Collections.Hashtable htStreams = new System.Collections.Hashtable();
		private System.Random rnd = new System.Random();
		public Dbasic.EnhancedControls.CEnhancedForm mainForm;
		public Dbasic.EnhancedControls.CEnhancedForm shownForm;
		public Dbasic.EnhancedControls.CEnhancedObject CEnhancedObject;
		public System.Collections.CaseInsensitiveComparer caseNotCompare;
		public System.Collections.Comparer caseCompare;
		public CCompareNumbers numbersCompare;
		/// <summary>
		/// Once set, by CloseProgram or by choosing No in ShowError, every later ShowError call
		/// returns true at once without showing a dialog.
		/// </summary>
		public bool quitFlag;
		private Other Other;
		private string[] localVars;
		public string dateFormat;
		public string timeFormat;
		public string b4pdir;
		/// <summary>
		/// Holds "true" or "false" as a string, not a bool, so it is tested with string equality in
		/// __main_mnuabout_click.
		/// </summary>
		private string cPPC;
		public System.Threading.Thread tdRunning;
		public System.Exception lastError;
		private string[] var__main_args;
		// All number text is written and read with this culture, so '.' is the decimal point.
		public static readonly System.Globalization.CultureInfo cul = System.Globalization.CultureInfo.InvariantCulture;
		// initialize wraps each sub in one of these, by its number of string arguments.
		public delegate string del0();
		public delegate string del1(string a);
		public delegate string del2(string a, string b);
		public delegate string del3(string a, string b, string c);

		private static void Main(string[] args) {
			// The constructor runs the whole program, including the message loop, so Main returns
			// only after that loop ends or loading fails.
			new b4p(args);
		}

		public void CloseProgram() {
			// The flag is set first so that any error raised while controls are being torn down is
			// silenced by ShowError instead of prompting the user.
			this.quitFlag = true;
			this.shownForm = null;

			if (CEnhancedObject.htObjectNames != null) {
				CEnhancedObject.htObjectNames.Clear();
			}
			// Each stream is closed before the table is cleared, so no open stream object is left
			// behind after shutdown.
			foreach (System.Collections.DictionaryEntry entry in htStreams) {
				((IStream)entry.Value).Close();
			}
			htStreams.Clear();

			foreach (System.Collections.DictionaryEntry entry2 in htControls) {
				object obj2 = entry2.Value;

				// Every form except mainForm is closed here, and timers are switched off so they
				// cannot tick while disposal is under way.
				if ((obj2 is Dbasic.EnhancedControls.CEnhancedForm) && (obj2 != this.mainForm)) {
					((Dbasic.EnhancedControls.CEnhancedForm)obj2).Close();
				}
				else if (obj2 is System.Windows.Forms.Timer) {
					((System.Windows.Forms.Timer)obj2).Enabled = false;
				}
				// Exceptions from Dispose are swallowed so that one failing control does not stop
				// the rest of the table from being disposed.
				try {
					if ((obj2 != null) && (obj2 is System.IDisposable)) {
						((System.IDisposable)obj2).Dispose();
					}
				}
				catch {
				}
			}
			htControls.Clear();
			System.GC.Collect();
			// Resets a wait cursor that a sub may have left in place.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		private void AddRuntimeEvent(string name, string eventName, string subName) {
			// Controls that implement IEnhancedControl register the event themselves. Anything
			// else goes through CEnhancedObject together with its name. A name missing from the
			// table makes the Hashtable indexer return null, and that null also takes the second
			// branch.
			if (htControls[name] is IEnhancedControl) {
				((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
			}
			else {
				this.CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
			}
		}

		/// <summary>
		/// Counts "" and "0" as equal in either order, since unset variables hold "" and zero is
		/// stored as "0". For example, ("", "0") and ("0", "") both give true. Any other pair is
		/// compared as exact text, so "0.0" and "" are not equal.
		/// </summary>
		public bool CompareEqual(string lSide, string rSide) {
			if (((lSide == "") && (rSide == "0")) || (((lSide == "0") && (rSide == "")) == true)) {
				return true;
			}
			return lSide == rSide;
		}

		/// <summary>
		/// Only the one-sided case counts as equal here: an empty left side against "0". So ("0",
		/// "") returns false.
		/// </summary>
		public bool LCompareEqual(string lSide, string rSide) {
			if (((lSide == "") && (rSide == "0")) == true) {
				return true;
			}
			return lSide == rSide;
		}

		/// <summary>
		/// The mirror of LCompareEqual: only "0" on the left against an empty right side counts as
		/// equal, so ("", "0") returns false.
		/// </summary>
		public bool RCompareEqual(string lSide, string rSide) {
			if (((lSide == "0") && (rSide == "")) == true) {
				return true;
			}
			return lSide == rSide;
		}

		/// <summary>
		/// Returns true when the program is stopping and false when the user chose to continue. The
		/// subs shown here ignore the return value.
		/// </summary>
		public bool ShowError(System.Exception ex, string subName) {
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			if (this.quitFlag) {
				return true;
			}
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			// Only timers that are running are collected, so timers that were already off stay off
			// after Continue.
			foreach (System.Collections.DictionaryEntry entry in htControls) {
				object obj2 = entry.Value;
				if (((obj2 is System.Windows.Forms.Timer)) && (((System.Windows.Forms.Timer)obj2).Enabled == true)) {
					((System.Windows.Forms.Timer)obj2).Enabled = false;
					list.Add(obj2);
				}
			}

			// The dialog is modal and Yes is the default button. Choosing No sets quitFlag and
			// closes mainForm, and the paused timers are not restarted.
			if (System.Windows.Forms.MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?", "Basic4ppc", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No) {
				this.quitFlag = true;
				if (this.mainForm != null) {
					this.mainForm.Close();
				}
				return true;
			}
			// After Yes, only the timers paused above are switched back on.
			foreach (System.Windows.Forms.Timer timer in list) {
				timer.Enabled = true;
			}
			return false;
		}

		public b4p(string[] args) {
			try {
				this.CEnhancedObject = new Dbasic.EnhancedControls.CEnhancedObject(this);
				this.Other = new Other(this);
				// These formats are the defaults in place before any sub runs.
				this.dateFormat = "MM/dd/yyyy";
				this.timeFormat = "HH:mm";
				this.tdRunning = System.Threading.Thread.CurrentThread;
				// CodeBase is a URI. After GetDirectoryName it begins with "file:\" on Windows and
				// "file:/" on Mono; the "file:" prefix and any backslash after it are stripped below.
				this.b4pdir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
				this.cPPC = "true";
				// For example, "file:\C:\Prog" becomes "\C:\Prog" after Remove(0,5) and then
				// "C:\Prog" after TrimStart. "file:/opt/app" becomes "/opt/app", because TrimStart
				// only removes backslashes. cPPC stays "true" unless the prefix is found and the
				// platform is not WinCE.
				if (this.b4pdir.StartsWith(@"file:\") || this.b4pdir.StartsWith("file:/")) {
					this.b4pdir = this.b4pdir.Remove(0, 5).TrimStart('\\');
					if (System.Environment.OSVersion.Platform != System.PlatformID.WinCE) {
						this.cPPC = "false";
					}
				}
				this.var__main_args = args;
				// The order matters. Globals get their start values after initialize, and the
				// start sub runs only after both have finished.
				this.initialize();
				this._globals();
				this.__main_app_start();
				// The message loop runs only when shownForm was set during start-up. If it was
				// not, the constructor returns and Main ends. Exceptions that escape
				// Application.Run are also caught below and reported as a loading error.
				if (this.shownForm != null) {
					System.Windows.Forms.Application.Run(this.shownForm);
				}
			}
			catch (System.Exception ex) {
				System.Windows.Forms.MessageBox.Show("Error loading program.\n" + ex.Message, "Basic4ppc", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}
		}

		private string _globals() {
			// Constants are stored as text. rad is degrees per radian: __main_zodiacsuncentered
			// multiplies by it to get degrees and divides by it to get radians.
			this.var__main_pi = "3.14159265358979";
			this.var__main_pi2 = "6.28318530717958";
			this.var__main_rad = "57.2957795130824";
			this.var__main_au = "149597870.691";
			this.var__main_sv = "0";
			this.var__main_odom = "false";
			this.var__main_moon = "false";
			this.var__main_backlight = "false";
			this.var__main_panup = "true";
			this.var__main_honyaku = "3C7FAD9C";
			this.var__main_regkey = "Software\\ZalroVia\\Taiyo";
			// Array globals are typed as object and must be cast back at each use. For example,
			// var__main_cs is read as string[,] in __main_zodiacsuncentered.
			this.var__main_words = new string[0];
			this.var__main_controls = new string[0];
			this.var__main_buffer = new byte[0];
			this.var__main_est = new string[5, 7];
			this.var__main_cs = new string[13, 2];
			return "";
		}

		private string __main_mnuzodiac_click() {
			try {
				// Stops timercomp before drawing the zodiac chart, then shows the form.
				this.__main_timercomp.Enabled = false;
				this.__main_zodiacsuncentered();
				this.__main_frmzodiac.show();
				return "";
			}
			catch (System.Exception e) {
				ShowError(e, "__main_mnuzodiac_click");
				return "";
			}
		}

		private string __main_buttgetzt_click() {
			try {
				// Writes the result of __main_gettimezone straight into the txtzt text box.
				this.__main_txtzt.Text = this.__main_gettimezone();
				return "";
			}
			catch (System.Exception e) {
				ShowError(e, "__main_buttgetzt_click");
				return "";
			}
		}

		private string __main_buttzodnext_click() {
			try {
				// Only sets the step value and starts timerzod. The chart then advances as that
				// timer ticks.
				this.var__main_movdir = "5";
				this.__main_timerzod.Enabled = true;
				return "";
			}
			catch (System.Exception e) {
				ShowError(e, "__main_buttzodnext_click");
				return "";
			}
		}

		private string __main_zodiacsuncentered() {

			try {
				string earthX = "";
				string earthY = "";
				string sunX = "";
				string sunY = "";
				// 12/rad turns 12 degrees into radians. With l_sun = 0, the argument passed to
				// __main_pai is 0 + 1.5708 − 0.2094 = 1.3614.
				string earthAngle = this.__main_pai((ParseNumber(this.var__main_l_sun) + ParseNumber(this.var__main_pi) / 2d - 12d / ParseNumber(this.var__main_rad)).ToString(cul));

				// The background is drawn first, because the colour of the Sun line is later
				// sampled from this image at (121,140).
				this.__main_frmzodiac.drawImage(this.__main_frmzodiac.graphics, this.Other.GetBitmapFromString(@"images\zodiac.gif"), 0, 15, 240, 255);
				// The Earth lies on a circle of radius 56 about (121,136). With earthAngle = 0 it is
				// at (121,192).
				earthX = (121d + System.Math.Sin(ParseNumber(earthAngle)) * 56d).ToString(cul);
				earthY = (136d + System.Math.Cos(ParseNumber(earthAngle)) * 56d).ToString(cul);
				this.__main_frmzodiac.circle(this.__main_frmzodiac.graphics, (int)ParseNumber(earthX), (int)ParseNumber(earthY), 4, System.Drawing.Color.Cyan, true);
				// The line runs 155 px from the Earth through the Sun, to where the Sun is seen. With
				// earthAngle = 0 it ends at (121,37).
				sunX = (ParseNumber(earthX) - System.Math.Sin(ParseNumber(earthAngle)) * 155d).ToString(cul);
				sunY = (ParseNumber(earthY) - System.Math.Cos(ParseNumber(earthAngle)) * 155d).ToString(cul);
				// The line colour is read from the form's bitmap at pixel (121,140). This pixel
				// lies 4 px below the circle's centre, so the Earth dot on the radius-56 circle
				// never covers it.
				this.__main_frmzodiac.line(this.__main_frmzodiac.graphics, (int)ParseNumber(earthX), (int)ParseNumber(earthY), (int)ParseNumber(sunX), (int)ParseNumber(sunY), System.Drawing.Color.FromArgb(this.__main_frmzodiac.bitmap.GetPixel(121, 140).ToArgb()), false, false);
				this.__main_frmzodiac.circle(this.__main_frmzodiac.graphics, (int)ParseNumber(sunX), (int)ParseNumber(sunY), 4, System.Drawing.Color.Yellow, true);
				// l_sun times rad gives the longitude in degrees. __main_getconstellation must
				// return integer text, which is used as the row index into var__main_cs, and
				// column 0 of that row is the name. Empty or non-integer text makes Double.Parse
				// throw, and ShowError reports it. An unset cell is shown as an empty name.
				string constellation = ((string[,])this.var__main_cs)[(int)System.Double.Parse(this.__main_getconstellation((ParseNumber(this.var__main_l_sun) * ParseNumber(this.var__main_rad)).ToString(cul)), cul), 0];
				// Hours are converted to days before adding them to jd. With zt = 9 and sv = 0, jd
				// is increased by 9/24 = 0.375.
				this.__main_imgbuttzodiac.Text = this.__main_jddatetime((ParseNumber(this.var__main_jd) + (ParseNumber(this.var__main_zt) + ParseNumber(this.var__main_sv)) / 24d).ToString(cul), "0") + "  Sun in " + (constellation == null ? "" : constellation);
				return "";
			}
			catch (System.Exception e) {
				ShowError(e, "__main_zodiacsuncentered");
				return "";
			}
		}

		/// <summary>
		/// Empty text reads as 0, which matches the convention in CompareEqual. Other text that is
		/// not a number throws FormatException, and null throws ArgumentNullException.
		/// </summary>
		private static double ParseNumber(string value) {
			return value == "" ? 0d : System.Double.Parse(value, cul);
		}

		/// <summary>
		/// These controls and library objects are used directly by the subs. A null field used
		/// inside a sub throws within that sub's try block and ends up in ShowError.
		/// </summary>
		private Dbasic.EnhancedControls.CEnhancedForm __main_frmabout;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_lababout;
		private Dbasic.EnhancedControls.CEnhancedForm __main_frmephem;
		private Dbasic.EnhancedControls.CEnhancedTimer __main_timerephem;
		private Dbasic.EnhancedControls.CEnhancedListBox __main_lstephem;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbuttephem;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnuimage;
		private Dbasic.EnhancedControls.CEnhancedForm __main_frmimages;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbuttimage;
		private Dbasic.EnhancedControls.CEnhancedForm __main_frmjahreszeit;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton150;
		private Dbasic.EnhancedControls.CEnhancedForm __main_frmzodiac;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_buttzodpause;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_buttzodnext;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_buttzodstop;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_buttzodprev;
		private Dbasic.EnhancedControls.CEnhancedTimer __main_timerzod;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbuttzodiac;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton144;
		private Dbasic.EnhancedControls.CEnhancedForm __main_frmseasons;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_buttnext;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_buttprev;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_buttreturn;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbuttes;
		private Dbasic.EnhancedControls.CEnhancedForm __main_frmecliptic;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_butteclhalt;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_butteclstop;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_butteclprev;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_butteclnext;
		private Dbasic.EnhancedControls.CEnhancedTimer __main_timerecl;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbutteclhead;
		private Dbasic.EnhancedControls.CEnhancedForm __main_frmsunearth;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbuttcoords;
		private Dbasic.EnhancedControls.CEnhancedTimer __main_timersid;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbuttsid;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbuttecliptic;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton115;
		private Dbasic.EnhancedControls.CEnhancedForm __main_frmspace;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbuttnext;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbuttprev;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbuttrenew;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_labcopy;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbuttspace;
		private Dbasic.EnhancedControls.CEnhancedForm __main_frmsetting;
		private Dbasic.EnhancedControls.CEnhancedTextBox __main_txtalt;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbuttselectcity;
		private Dbasic.EnhancedControls.CEnhancedTable __main_tblcity;
		private Dbasic.EnhancedControls.CEnhancedButton __main_buttgetzt;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton119;
		private Dbasic.EnhancedControls.CEnhancedTextBox __main_txtlong;
		private Dbasic.EnhancedControls.CEnhancedTextBox __main_txtlat;
		private Dbasic.EnhancedControls.CEnhancedTextBox __main_txtzt;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label170;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label169;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label168;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label173;
		private Dbasic.EnhancedControls.CEnhancedForm __main_frmmain;
		private System.Collections.ArrayList __main_ilphases;
		private Dbasic.EnhancedControls.CEnhancedPanel __main_pantwilight;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbuttconst;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbuttpa;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_labset;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_labrise;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbuttduration;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbuttnextset;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbuttnexttransit;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbuttnextrise;
		private Dbasic.EnhancedControls.CEnhancedTimer __main_timerreg;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbutttwiclose;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbutttwi;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbuttmainhead;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbuttclock;
		private Dbasic.EnhancedControls.CEnhancedTimer __main_timercomp;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbuttaz;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbuttalt;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imgbutttwihead;
		private Dbasic.EnhancedControls.CEnhancedPanel __main_panriseset;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_labriseset;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnufile;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnuabout;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnuregister;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnusetting;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnusep1;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnuexit;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnudata;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnucharts;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnutwilight;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnusep2;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnuecliptic;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnuzodiac;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnuseasons;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnuephem;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnusundata;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnusunspots;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnusep3;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnuspace;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnugauges;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnuodometer;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnumoon;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnusystem;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnubacklight;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_mnuminimize;
		private HTTP.WebResponse __main_response;
		private BinaryFile.BinaryFile __main_writer;
		private Registry.Registry __main_reg;
		private BinaryFile.BinaryFile __main_bin;
		private FormLib.FormLib __main_flb;
		private System.Hardware __main_hard;
		private ControlsExDevice.InputBox __main_input;
		private BinaryFile.BinaryFile __main_reader;
		private HTTP.WebRequest __main_request;
		private ScrollBar.ScrollBar __main_scb;
		private NotifyIconNS.NotifyIcon __main_ni;

		/// <summary>
		/// Every string global starts as "", which ParseNumber reads as 0 and CompareEqual treats
		/// as equal to "0".
		/// </summary>
		private string var__main_ph_moon = "";
		private string var__main_offset = "";
		private string var__main_edez = "";
		private string var__main_r_sun = "";
		private string var__main_speed = "";
		private string var__main_rad = "";
		private string var__main_raz = "";
		private string var__main_movdir = "";
		private string var__main_m_raz = "";
		private string var__main_lastimage = "";
		private string var__main_rise = "";
		private string var__main_lastcity = "";
		private string var__main_m_ho = "";
		private string var__main_set = "";
		private string var__main_lsa = "";
		private string var__main_ha = "";
		private string var__main_arise = "";
		private string var__main_regkey = "";
		private string var__main_z_sun = "";
		private string var__main_eraz = "";
		private string var__main_au = "";
		private string var__main_pi = "";
		private string var__main_backlight = "";
		private string var__main_lst = "";
		private string var__main_sl = "";
		private string var__main_l_sun = "";
		private string var__main_honyaku = "";
		private string var__main_lta = "";
		private string var__main_mv = "";
		private string var__main_mage = "";
		private string var__main_t = "";
		private string var__main_sv = "";
		private string var__main_dez = "";
		private string var__main_zt = "";
		private string var__main_ho = "";
		private string var__main_space = "";
		private string var__main_panup = "";
		private string var__main_ltt = "";
		private string var__main_az = "";
		private string var__main_geo_lat = "";
		private string var__main_gl = "";
		private string var__main_geo_lon = "";
		private string var__main_aset = "";
		private string var__main_moon = "";
		private string var__main_geo_alt = "";
		private string var__main_last_r_sun = "";
		private string var__main_y_sun = "";
		private string var__main_sd_moon = "";
		private string var__main_lra = "";
		private string var__main_sd = "";
		private string var__main_x_sun = "";
		private string var__main_jd = "";
		private string var__main_gb = "";
		private string var__main_pi2 = "";
		private string var__main_odom = "";
		private string var__main_ep = "";
		private string var__main_m_dez = "";
		private string var__main_curyy = "";
		private string var__main_me = "";
		private string var__main_m_az = "";
		private string var__main_lrt = "";
		private object var__main_words;
		private object var__main_controls;
		private object var__main_buffer;
		private object var__main_est;
		private object var__main_cs;
		private int err__main_getimage;
		private int err__main_gettwilightangle;
		private int err__main_imgbutttwi_click;

		private string __main_mnuabout_click() {
			string info = "";
			try {
				// cPPC was set by the constructor, so the first line of the text shows which
				// platform is running.
				if (this.cPPC == "true") {
					info = "Taiyo for the Pocket PC\r\n";
				}
				else {
					info = "Taiyo for Windows\r\n";
				}
				info = info + "Ver 1.29 (provided as-is)\r\n";
				info = info + "Jordan Sample\r\n";
				info = info + "www.taiyo-author.example/pocket/\r\n";
				info = info + "info@taiyo-author.example\r\n";
				info = info + "Basic4PPC Ver 6.50\r\n";
				// The .NET version is read from the hardware helper each time the dialog opens.
				info = info + ".NET Ver " + this.__main_hard.NetVersion + "\r\n\r\n";
				info = info + "Ecliptic chart generated with\r\n";
				info = info + "StellaNavigator 8\r\n";
				info = info + "AstroArts Inc., Tokyo, Japan\r\n\r\n";
				info = info + "Be wary of observing the sun. NEVER point any kind of optical instrument at the sun--instant blindness will be the most probable result.";

				// The logo is drawn at (20,20) in a 52×52 box on the form's graphics, before the
				// text is set and the form is shown.
				this.__main_frmabout.drawImage(this.__main_frmabout.graphics, this.Other.GetBitmapFromString("taiyo.gif"), 20, 20, 52, 52);
				this.__main_lababout.Text = info;
				this.__main_frmabout.show();
				return "";
			}
			catch (System.Exception e) {
				ShowError(e, "__main_mnuabout_click");
				return "";
			}
		}

		private string __main_degreede(string var__main_x) {
			try {
				double value = ParseNumber(var__main_x);
				// Works on the absolute value and adds the sign at the end. So −0.5 still gives a
				// leading "-" even though the degree part is 00.
				string degrees = System.Math.Floor(System.Math.Abs(value)).ToString(cul);
				// Fractions are scaled by 59.9999 and floored. For −23.44, degrees = 23, minutes =
				// 0.44 × 59.9999 = 26.39996, giving 26, and seconds = 0.39996 × 59.9999 = 23.9973,
				// giving 23. The result is "-23°26'23\"".
				string minutes = ((System.Math.Abs(value) - ParseNumber(degrees)) * 59.9999).ToString(cul);
				string seconds = ((ParseNumber(minutes) - System.Math.Floor(ParseNumber(minutes))) * 59.9999).ToString(cul);
				string sign = value >= 0d ? "+" : "-";
				// "d2" pads each part to at least two digits. Degree values of 100 or more print
				// with three digits.
				return sign
					+ ((int)ParseNumber(degrees)).ToString("d2", cul) + "°"
					+ ((int)System.Math.Floor(ParseNumber(minutes))).ToString("d2", cul) + "'"
					+ ((int)System.Math.Floor(ParseNumber(seconds))).ToString("d2", cul) + "\"";
			}
			catch (System.Exception e) {
				ShowError(e, "__main_degreede");
				return "";
			}
		}
	}
}
