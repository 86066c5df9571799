/*
 * Drives the running program end to end through the Program harness: each fact starts it with a
 * settings file, clicks menus and image buttons, fires timer ticks and mouse-downs on its UI
 * thread, then reads back control texts, timer states and pixels of the forms' drawing bitmaps.
 * Numbers the program keeps as strings in private fields are read by reflection and parsed with
 * the invariant culture, so expected values follow the same arithmetic as the screen. Message
 * boxes and input dialogs are answered by Answer threads set up before the click that opens them.
 * Network facts point the default web proxy at a local TcpListener and set it back to null in
 * finally blocks, so later facts never send requests to a stopped server.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

namespace Taiyo.Tests {
	/// <summary>
	/// One test for each thing the program does, through the program as it joins itself. The
	/// placeholder images are plain colours, each its own, so the drawing surface shows which one
	/// was drawn.
	/// </summary>
	public class JobTests {
		/// <summary>
		/// Every parse and format below uses it so that decimal points and month names do not
		/// depend on the culture of the machine running the tests.
		/// </summary>
		private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

		/// <summary>
		/// The prefix is skipped by its length only, not compared: ("Azm 123.4°", "Azm ") gives
		/// 123.4. A trailing degree sign is trimmed; any other leftover text makes Parse throw.
		/// </summary>
		private static double Number(string text, string prefix) {
			return double.Parse(text.Substring(prefix.Length).TrimEnd('°'), Invariant);
		}

		/// <summary>A number the program keeps in one of its fields.</summary>
		private static double Field(Program program, string name) {
			// The field must be a private instance field holding a string; a missing field makes
			// GetValue run on null and throw, and a value that is not a string fails the cast.
			return double.Parse((string)typeof(Dbasic.b4p).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(program.Main), Invariant);
		}

		[Fact]
		public void Start_ReadsSettingsAndShowsMainForm() {
			using (Program program = Program.StartTokyo()) {
				Assert.Null(program.Failure);
				// CEnhancedForm.show makes the first form shown the main form, so this checks that
				// frmMain was shown before any other form.
				Assert.Same(program.Get<CEnhancedForm>("__main_frmmain"), program.Main.mainForm);
				Assert.Equal("139.69", program.Text("__main_txtlong"));
				Assert.Equal("9", program.Text("__main_txtzt"));
				Assert.False(program.Ui(() => program.Get<Form>("__main_frmsetting").Visible));
				// The phase pictures are loaded at start, so the list is already full once the
				// harness returns.
				Assert.Equal(30, program.Get<System.Collections.ArrayList>("__main_ilphases").Count);
				// FormLib's Tahoma, half a point below the 9 pt the label was given.
				Font font = program.Ui(() => program.Get<Control>("__main_labriseset").Font);
				Assert.Equal(8.5f, font.Size);
				// The clock gauge and the compass of the first tick.
				Assert.Equal(Color.FromArgb(16, 48, 16), program.Pixel("__main_frmmain", 2, 27));
				Assert.Equal(Color.FromArgb(48, 16, 16), program.Pixel("__main_frmmain", 162, 27));
			}
		}

		[Fact]
		public void MainScreen_TickDrawsSunAndTexts() {
			using (Program program = Program.StartTokyo()) {
				// The tick's own unrounded altitude in degrees (ho, in radians, times rad), read as the tick writes the Alt text:
				// the rise and set search later in the tick moves ho on to other times.
				double altitude = double.NaN;
				// The text is cleared first because TextChanged fires only on a real change;
				// without it, a tick writing the same Alt text again would never run the handler
				// and altitude would stay NaN.
				program.Ui(() => {
					Control alt = program.Get<Control>("__main_imgbuttalt");
					alt.Text = "";
					// The handler runs on the UI thread inside the tick, at the moment the Alt
					// text is set, so it sees ho before the later rise and set search changes it.
					alt.TextChanged += (sender, e) => altitude = Field(program, "var__main_ho") * Field(program, "var__main_rad");
				});
				// Tick runs the timer's sub through Invoke, so it returns only after the tick has
				// finished and the texts read next are the ones it wrote.
				program.Tick("__main_timercomp");
				double azimuth = Number(program.Text("__main_imgbuttaz"), "Azm ");
				// The shown Alt has one decimal; the captured value rounded the same way must
				// match it, e.g. 12.34 gives 12.3.
				Assert.Equal(Math.Round(altitude, 1), Number(program.Text("__main_imgbuttalt"), "Alt "));
				Assert.InRange(azimuth, 0, 360);
				Assert.InRange(altitude, -90, 90);
				// Tokyo is north: horizon-n, its variant by the twilight band (green 0, 24, 48, 72, 96).
				int band = altitude > 0 ? 0 : altitude > -6 ? 24 : altitude > -12 ? 48 : altitude > -18 ? 72 : 96;
				Color horizon = program.Pixel("__main_frmmain", 2, 157);
				Assert.InRange(horizon.R, 60, 68);
				Assert.InRange(horizon.G, band - 4, band + 4);
				string twilight = program.Text("__main_imgbutttwi");
				double rounded = Math.Round(altitude);
				// The label is chosen from the altitude rounded to whole degrees: -6.4 rounds to
				// -6, which is not below -6, so the label is [civil]. From 0 up to 6 the local
				// hour decides, dawn before noon and dusk after.
				Assert.Equal(rounded < -18 ? "[night]" : rounded < -12 ? "[astro]" : rounded < -6 ? "[nautical]" : rounded < 0 ? "[civil]" : rounded >= 6 ? "[daytime]" : DateTime.Now.Hour < 12 ? "[dawn]" : "[dusk]", twilight);
				Assert.Contains(program.Text("__main_imgbuttconst"), new[] { "Psc", "Ari", "Tau", "Gem", "Cnc", "Leo", "Vir", "Lib", "Sco", "Oph", "Sgr", "Cap", "Aqr" });
				// The sun dot: x = az - 60, y = 218 - 0.67 alt, yellow by day, grey-blue by night.
				int x = (int)(azimuth - 60), y = (int)(218 - altitude * 0.67);
				// The pixel is checked only where the dot falls inside the bitmap away from its
				// side edges; a sun far below the horizon gives y of 266 or more and is skipped.
				if (x > 4 && x < 236 && y < 266) {
					Assert.Equal(altitude < 0 ? Color.FromArgb(-8093052) : Color.FromArgb(-256), program.Pixel("__main_frmmain", x, y));
				}
				// Any clock text not in exactly this format makes ParseExact throw and the fact
				// fail.
				DateTime shown = DateTime.ParseExact(program.Text("__main_imgbuttclock"), "ddd MMM dd, yyyy    HH:mm:ss", Invariant);
				// The clock shows whole seconds and is read after the tick, so a window of -1 to 5
				// seconds allows for the time the reads take.
				Assert.InRange((DateTime.Now - shown).TotalSeconds, -1, 5);
				foreach (string countdown in new[] { "__main_imgbuttnextrise", "__main_imgbuttnexttransit", "__main_imgbuttnextset" }) {
					Assert.Matches(@"^\d\d:\d\d:\d\d$", program.Text(countdown));
				}
			}
		}

		[Fact]
		public void TimeOffset_ScrollBarMovesShownTimeAndTapResets() {
			using (Program program = Program.StartTokyo()) {
				// The bar is a Windows Forms control, so it is set on the UI thread; the next
				// assertion expects 15 steps to move the clock 1.5 hours ahead, six minutes a
				// step.
				program.Ui(() => program.Get<ScrollBar.ScrollBar>("__main_scb").Value = 15);
				program.Tick("__main_timercomp");
				DateTime shown = DateTime.ParseExact(program.Text("__main_imgbuttclock"), "ddd MMM dd, yyyy    HH:mm:ss", Invariant);
				Assert.InRange((DateTime.Now.AddHours(1.5) - shown).TotalSeconds, -1, 5);
				// A click on the clock is expected to put the bar back to 0, and the next tick to
				// show the present time again.
				program.Click("__main_imgbuttclock");
				Assert.Equal(0, program.Ui(() => program.Get<ScrollBar.ScrollBar>("__main_scb").Value));
				program.Tick("__main_timercomp");
				shown = DateTime.ParseExact(program.Text("__main_imgbuttclock"), "ddd MMM dd, yyyy    HH:mm:ss", Invariant);
				Assert.InRange((DateTime.Now - shown).TotalSeconds, -1, 5);
			}
		}

		[Fact]
		public void RiseSetPanel_SlidesUpWithDataAndDownAgain() {
			using (Program program = Program.StartTokyo()) {
				program.Click("__main_imgbuttpa");
				// 158 is the slid-up position; 270, the height of the form's 240x270 client area,
				// puts the panel just below the visible area.
				Assert.Equal(158, program.Ui(() => program.Get<Control>("__main_panriseset").Top));
				// The label is split on Environment.NewLine, so each of its six lines is checked
				// on its own.
				string[] lines = program.Text("__main_labriseset").Split(new[] { Environment.NewLine }, StringSplitOptions.None);
				Assert.Matches(@"^Right ascension: \d\dh\d\dm\d\ds$", lines[0]);
				Assert.Matches(@"^Declination: [+-]\d\d°\d\d'\d\d"", EOT: -?\d+\.\d{3}m$", lines[1]);
				// At 35.69° N the Sun rises between azimuth 60.6° and 119.4° all the year.
				Assert.Matches(@"^Rise: \d\d:\d\d at azimuth ", lines[2]);
				// The azimuth is the text after "azimuth " (8 characters), with its degree sign
				// trimmed before parsing.
				Assert.InRange(double.Parse(lines[2].Substring(lines[2].IndexOf("azimuth ") + 8).TrimEnd('°'), Invariant), 60.6, 119.4);
				Assert.StartsWith("Set: ", lines[3]);
				Assert.StartsWith("Elevation: ", lines[4]);
				Assert.StartsWith("Current Hour Angle: ", lines[5]);
				program.Click("__main_imgbuttpa");
				Assert.Equal(270, program.Ui(() => program.Get<Control>("__main_panriseset").Top));
			}
		}

		[Fact]
		public void RiseSetPanel_PolarSunNeverRisesOrSets() {
			using (Program program = Program.Start("0", "89.9", "0", "0", "0")) {
				// Call hands the sub its arguments as strings, as the program itself does; at
				// 89.9° N the sub gives "--:--" instead of a time.
				Assert.Equal("--:--", program.Call("__main_sunriseset", "-1"));
				program.Click("__main_imgbuttpa");
				Assert.Contains("Sun never rises or sets", program.Text("__main_labriseset"));
			}
		}

		[Fact]
		public void RiseSet_FoundWhenTheFirstEstimateIsMoreThanHalfADayOff() {
			// Tokyo with its zone left at UT: the search starts at 12:00 UT, when the Sun stands far
			// west of Tokyo's meridian; from November to March its hour angle there is first read as
			// more than 180 degrees short of the set's.
			using (Program program = Program.Start("139.69", "35.69", "0", "0", "0")) {
				// Argument 1 asks for the set; the result is left in var__main_set, in hours.
				program.Call("__main_sunriseset", "1");
				// 36e9 ticks are one hour (3600 s times 10^7 ticks a second): a set at 16.5 hours
				// adds 5.94e11 ticks to today's midnight, passed to juliandate as invariant text.
				program.Call("__main_juliandate", (DateTime.Now.Date.Ticks + (long)(Field(program, "var__main_set") * 36e9)).ToString(Invariant));
				// The Sun's position at that instant leaves its altitude in var__main_ho in
				// radians, hence the 180 / π below.
				program.Call("__main_sunposition");
				// At set the upper limb is on the horizon: centre about 0.85 degrees below it.
				Assert.InRange(Field(program, "var__main_ho") * 180 / Math.PI, -0.86, -0.84);
			}
		}

		[Fact]
		public void Twilight_PanelShowsHoursAndTimesAndCloses() {
			using (Program program = Program.StartTokyo()) {
				program.Click("__main_mnutwilight");
				Assert.True(program.Ui(() => program.Get<Control>("__main_pantwilight").Visible));
				string[] rise = program.Text("__main_labrise").Split(new[] { "\r\n" }, StringSplitOptions.None);
				string[] set = program.Text("__main_labset").Split(new[] { "\r\n" }, StringSplitOptions.None);
				// The pattern reads text such as "13h05m": the escaped h and m are literal letters
				// after two-digit hours and minutes.
				TimeSpan day = TimeSpan.ParseExact(rise[0].Substring("Day hours: ".Length), @"hh\hmm\m", Invariant);
				TimeSpan night = TimeSpan.ParseExact(set[0].Substring("Night hours: ".Length), @"hh\hmm\m", Invariant);
				// Minutes are cut, not rounded, in both.
				Assert.InRange((day + night).TotalMinutes, 24 * 60 - 2, 24 * 60);
				Assert.Matches(@"^Rise: \d\d:\d\d$", rise[1]);
				Assert.Equal("Twilight Begin", rise[3]);
				Assert.Matches(@"^Civil: \d\d:\d\d$", rise[4]);
				Assert.Matches(@"^Astronomical: \d\d:\d\d$", set[6]);
				Assert.StartsWith("Twilight duration: ", program.Text("__main_imgbuttduration"));
				program.Click("__main_imgbutttwiclose");
				Assert.False(program.Ui(() => program.Get<Control>("__main_pantwilight").Visible));
			}
		}

		[Fact]
		public void Twilight_PolarDayOrNightHasNoRise() {
			using (Program program = Program.Start("0", "89.9", "0", "0", "0")) {
				// The panel is opened here through the twilight image button on the main screen.
				program.Click("__main_imgbutttwi");
				string rise = program.Text("__main_labrise");
				// At 89.9° the Sun stays up or stays down all day, so the day hours are 24 or 0
				// and the second line is "no rise".
				Assert.Matches(@"^Day hours: (24|0)\r\nno rise$", rise);
				Assert.Equal("no twilight", program.Text("__main_imgbuttduration"));
			}
		}

		[Fact]
		public void Odometer_TapOnClockGaugeSwitchesToSpeedometer() {
			using (Program program = Program.StartTokyo()) {
				// (20, 50) lies on the clock gauge; the form's mousedown sub gets x and y as
				// invariant strings, "20" and "50".
				program.MouseDown("__main_frmmain", 20, 50);
				Assert.True(program.Get<MenuItem>("__main_mnuodometer").Checked);
				program.Tick("__main_timercomp");
				// The pixel the start fact reads as the clock gauge's colour changes only once the
				// next tick redraws the gauge.
				Assert.Equal(Color.FromArgb(16, 16, 48), program.Pixel("__main_frmmain", 2, 27));
				program.Click("__main_mnuodometer");
				Assert.False(program.Get<MenuItem>("__main_mnuodometer").Checked);
				program.Tick("__main_timercomp");
				Assert.Equal(Color.FromArgb(16, 48, 16), program.Pixel("__main_frmmain", 2, 27));
			}
		}

		[Fact]
		public void MoonGauge_TapOnCompassShowsMoonPhase() {
			using (Program program = Program.StartTokyo()) {
				// (200, 50) lies on the compass, whose tap switches it to the moon gauge.
				program.MouseDown("__main_frmmain", 200, 50);
				Assert.True(program.Get<MenuItem>("__main_mnumoon").Checked);
				// The constellation text is hidden while the moon gauge is shown.
				Assert.False(program.Ui(() => program.Get<Control>("__main_imgbuttconst").Visible));
				program.Tick("__main_timercomp");
				Assert.Equal(Color.FromArgb(40, 40, 64), program.Pixel("__main_frmmain", 162, 27));
				// One of the 30 phase pictures from phases.dat, at (186, 49).
				Assert.Equal(Color.FromArgb(200, 200, 200), program.Pixel("__main_frmmain", 188, 51));
			}
		}

		[Fact]
		public void Charts_MapViewShowsObserverAndCoordinates() {
			using (Program program = Program.StartTokyo()) {
				// A tap on the main heading opens the map form and swaps the live timer for the
				// sidereal one.
				program.Click("__main_imgbuttmainhead");
				Assert.True(program.Ui(() => program.Get<Form>("__main_frmsunearth").Visible));
				Assert.True(program.Get<System.Windows.Forms.Timer>("__main_timersid").Enabled);
				Assert.False(program.Get<System.Windows.Forms.Timer>("__main_timercomp").Enabled);
				// Tokyo on the map: 120 + 0.6667 * 139.69 = 213, 80 - 0.6667 * 35.69 = 56.
				Assert.Equal(Color.FromArgb(-65536), program.Pixel("__main_frmsunearth", 213, 56));
				Assert.Matches(@"^[EW] \d{2,3}°\d\d'\d\d\.\d\d""   [NS] [+-]\d\d°\d\d'\d\d""$", program.Text("__main_imgbuttcoords"));
				Assert.Matches(@"^Sidereal time: \d\d:\d\d$", program.Text("__main_imgbuttsid"));
				// frmsunearth is not the main form, so OnFormClosing runs its close sub, hides it
				// and cancels the close; the timers are expected to swap back.
				program.Close("__main_frmsunearth");
				Assert.False(program.Get<System.Windows.Forms.Timer>("__main_timersid").Enabled);
				Assert.True(program.Get<System.Windows.Forms.Timer>("__main_timercomp").Enabled);
			}
		}

		[Fact]
		public void EclipticPath_StepsFiveDaysAndStopReturnsToNow() {
			using (Program program = Program.StartTokyo()) {
				program.Click("__main_mnuecliptic");
				Assert.True(program.Ui(() => program.Get<Form>("__main_frmecliptic").Visible));
				Assert.False(program.Get<System.Windows.Forms.Timer>("__main_timercomp").Enabled);
				// The sun sits at x = 120, on the band's colour-free marker.
				Assert.Equal(Color.FromArgb(-10496), program.Ui(() => {
					CEnhancedForm form = program.Get<CEnhancedForm>("__main_frmecliptic");
					for (int y = 30; y < 215; y++) {
						if (form.bitmap.GetPixel(120, y).ToArgb() == -10496) {
							return form.bitmap.GetPixel(120, y);
						}
					}
					return Color.Empty;
				}));
				program.Click("__main_butteclnext");
				Assert.True(program.Get<System.Windows.Forms.Timer>("__main_timerecl").Enabled);
				// One tick moves the date five days on.
				program.Tick("__main_timerecl");
				// The live screen left the date at today's sunset, so the steps go from today.
				DateTime noon = DateTime.Now.Date;
				Assert.Equal(noon.AddDays(5).ToString("yyyy/MM/dd", Invariant) + " Noon", program.Text("__main_imgbutteclhead"));
				program.Click("__main_butteclhalt");
				Assert.False(program.Get<System.Windows.Forms.Timer>("__main_timerecl").Enabled);
				// The halt keeps the date at +5 days; the two backward ticks below take it 10 days
				// back, to -5.
				program.Click("__main_butteclprev");
				program.Tick("__main_timerecl");
				program.Tick("__main_timerecl");
				Assert.Equal(noon.AddDays(-5).ToString("yyyy/MM/dd", Invariant) + " Noon", program.Text("__main_imgbutteclhead"));
				// Stop ends the stepping and puts back the plain heading.
				program.Click("__main_butteclstop");
				Assert.Equal("Position on Ecliptic", program.Text("__main_imgbutteclhead"));
				program.Close("__main_frmecliptic");
				Assert.True(program.Get<System.Windows.Forms.Timer>("__main_timercomp").Enabled);
			}
		}

		[Fact]
		public void ZodiacView_HeaderShowsDateAndConstellation() {
			using (Program program = Program.StartTokyo()) {
				program.Click("__main_mnuzodiac");
				Assert.True(program.Ui(() => program.Get<Form>("__main_frmzodiac").Visible));
				string today = DateTime.Now.ToString("yyyy/MM/dd", Invariant) + "  Sun in ";
				string header = program.Text("__main_imgbuttzodiac");
				Assert.StartsWith(today, header);
				Assert.Contains(header.Substring(today.Length), new[] { "Pisces", "Aries", "Taurus", "Gemini", "Cancer", "Leo", "Virgo", "Libra", "Scorpius", "Ophiuchus", "Sagittarius", "Capricorn", "Aquarius" });
				// Two ticks after next take the date ten days on, five days a tick.
				program.Click("__main_buttzodnext");
				program.Tick("__main_timerzod");
				program.Tick("__main_timerzod");
				Assert.StartsWith(DateTime.Now.Date.AddDays(10).ToString("yyyy/MM/dd", Invariant), program.Text("__main_imgbuttzodiac"));
				program.Click("__main_buttzodpause");
				Assert.False(program.Get<System.Windows.Forms.Timer>("__main_timerzod").Enabled);
				// Stop returns the header to today's date.
				program.Click("__main_buttzodstop");
				Assert.StartsWith(today, program.Text("__main_imgbuttzodiac"));
				program.Close("__main_frmzodiac");
				Assert.True(program.Get<System.Windows.Forms.Timer>("__main_timercomp").Enabled);
			}
		}

		[Fact]
		public void Seasons_YearsEventsPicturesAndHemisphereLabels() {
			// The fourth settings value, 4, is the Sydney row of the city table, so the
			// hemisphere-dependent pictures and labels are the southern ones.
			using (Program program = Program.Start("151.21", "-33.87", "10", "4", "20")) {
				program.Click("__main_mnuseasons");
				int year = DateTime.Now.Year;
				Assert.Equal("Equinoxes & Solstices in " + year, program.Text("__main_imgbuttes"));
				// South: the March row shows 3.gif, the autumn picture.
				Assert.Equal(Color.FromArgb(120, 80, 40), program.Pixel("__main_frmseasons", 35, 30));
				program.Click("__main_buttnext");
				Assert.Equal("Equinoxes & Solstices in " + (year + 1), program.Text("__main_imgbuttes"));
				// Two steps back from year + 1 give year - 1.
				program.Click("__main_buttprev");
				program.Click("__main_buttprev");
				Assert.Equal("Equinoxes & Solstices in " + (year - 1), program.Text("__main_imgbuttes"));
				// Return goes back to the current year whatever year is shown.
				program.Click("__main_buttreturn");
				Assert.Equal("Equinoxes & Solstices in " + year, program.Text("__main_imgbuttes"));
				program.Click("__main_imgbuttes");
				Assert.True(program.Ui(() => program.Get<Form>("__main_frmjahreszeit").Visible));
				Assert.Equal(Color.FromArgb(0, 40, 0), program.Pixel("__main_frmjahreszeit", 1, 26));
			}
		}

		[Fact]
		public void Ephemerides_ListsTheSunAndRefreshes() {
			using (Program program = Program.StartTokyo()) {
				program.Click("__main_mnuephem");
				ListBox list = program.Get<ListBox>("__main_lstephem");
				// The Sun's ephemeris fills ten lines, refreshed by its own timer while the live
				// timer is stopped.
				Assert.Equal(10, program.Ui(() => list.Items.Count));
				Assert.True(program.Get<System.Windows.Forms.Timer>("__main_timerephem").Enabled);
				Assert.False(program.Get<System.Windows.Forms.Timer>("__main_timercomp").Enabled);
				// The distance is the seventh line, index 6.
				string distance = program.Ui(() => (string)list.Items[6]);
				// 10 to the power of the distance series: 0.983 to 1.017 AU.
				Assert.InRange(double.Parse(distance.Substring(" Distance: ".Length).Replace(" AU", ""), Invariant), 0.983, 1.017);
				Assert.Matches(@"^ Light time: 8m\d+(\.\d)?s$", program.Ui(() => (string)list.Items[9]));
				// Clearing the list and firing the refresh tick shows that the tick refills it
				// rather than leaving the earlier lines in place.
				program.Ui(() => list.Items.Clear());
				program.Tick("__main_timerephem");
				Assert.Equal(10, program.Ui(() => list.Items.Count));
				// The image menu opens the images form while the ephemeris form stays open.
				program.Click("__main_mnuimage");
				Assert.Equal("Size Comparison", program.Text("__main_imgbuttimage"));
				Assert.True(program.Ui(() => program.Get<Form>("__main_frmimages").Visible));
				// Closing the ephemeris form stops its timer and starts the live one again.
				program.Close("__main_frmephem");
				Assert.False(program.Get<System.Windows.Forms.Timer>("__main_timerephem").Enabled);
				Assert.True(program.Get<System.Windows.Forms.Timer>("__main_timercomp").Enabled);
			}
		}

		[Fact]
		public void PhysicalData_ListsTheFixedData() {
			using (Program program = Program.StartTokyo()) {
				program.Click("__main_mnusundata");
				ListBox list = program.Get<ListBox>("__main_lstephem");
				Assert.Equal("Physical Data", program.Text("__main_imgbuttephem"));
				// The same list box shows 17 fixed lines under the Physical Data heading.
				Assert.Equal(17, program.Ui(() => list.Items.Count));
				Assert.Equal(" Spectral class: G2V", program.Ui(() => (string)list.Items[10]));
			}
		}

		[Fact]
		public void SunspotPrediction_DrawsChartAndMarker() {
			using (Program program = Program.StartTokyo()) {
				program.Click("__main_mnusunspots");
				Assert.Equal("Sunspot Prediction", program.Text("__main_imgbuttimage"));
				Assert.Equal(Color.FromArgb(40, 0, 0), program.Pixel("__main_frmimages", 100, 100));
				// 20 px plus 10.5 px a year since 1995; past the chart's right edge from 2016 on.
				int x = (int)(20 + (DateTime.Now.Year + DateTime.Now.DayOfYear / 365d - 1995) * 10.5);
				// Only checked while the marker still falls on the 240-pixel-wide form.
				if (x < 240) {
					Assert.Equal(Color.FromArgb(-256), program.Pixel("__main_frmimages", x, 120));
				}
			}
		}

		/// <summary>
		/// Answers every HTTP request with that body, as a proxy for the image hosts; where cut is
		/// given, the first answer is that instead, closed short of the length it states.
		/// </summary>
		private static TcpListener Serve(byte[] body, byte[] cut = null) {
			// Port 0 lets the system pick a free port, which the callers read back through
			// LocalEndpoint.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			new Thread(() => {
				try {
					// Each connection gets one answer and is closed; the loop runs until the
					// accept throws a SocketException, caught below.
					while (true) {
						using (TcpClient client = listener.AcceptTcpClient()) {
							NetworkStream stream = client.GetStream();
							StreamReader reader = new StreamReader(stream);
							// Reads and drops the request line and headers, up to the blank line
							// that ends them.
							while (reader.ReadLine() != "") {
							}
							byte[] sent = cut ?? body;
							// The cut answer is one chunk that states 1000 bytes more than it holds.
							string length = cut == null ? "Content-Length: " + body.Length + "\r\n" : "Transfer-Encoding: chunked\r\n\r\n" + (cut.Length + 1000).ToString("X");
							// The final CRLF ends the headers of a whole answer; for the cut one
							// it ends the chunk-size line, the blank line having come in length.
							byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: image/gif\r\nConnection: close\r\n" + length + "\r\n");
							stream.Write(head, 0, head.Length);
							stream.Write(sent, 0, sent.Length);
							if (cut != null) {
								// The connection drops once the reader has taken what was sent.
								Thread.Sleep(500);
								// Only the first answer is cut; every later connection gets the
								// whole body.
								cut = null;
							}
						}
					}
				}
				catch (SocketException) {
				}
			}) { IsBackground = true }.Start();
			return listener;
		}

		[Fact]
		public void OnlineImages_DownloadsShowsAndCycles() {
			// Every request gets this one 300x240 single-colour GIF, so whichever image the
			// program fetches decodes to the same pixels.
			Bitmap red = new Bitmap(300, 240);
			Graphics.FromImage(red).Clear(Color.Red);
			MemoryStream gif = new MemoryStream();
			red.Save(gif, System.Drawing.Imaging.ImageFormat.Gif);
			TcpListener server = Serve(gif.ToArray());
			// The program's requests are made through System.Net.WebRequest.Create, which uses
			// DefaultWebProxy, so every host is answered by the local server.
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/");
			// The old file is removed so the byte comparison below can only pass on a fresh
			// download.
			File.Delete(Path.Combine(Program.Folder, "solarwind.gif"));
			try {
				using (Program program = Program.StartTokyo()) {
					program.Click("__main_mnuspace");
					Assert.Equal(gif.ToArray(), File.ReadAllBytes(Path.Combine(Program.Folder, "solarwind.gif")));
					Assert.True(program.Ui(() => program.Get<Form>("__main_frmspace").Visible));
					Assert.Equal("Solar Wind", program.Text("__main_imgbuttspace"));
					// Compared with the decoded GIF's own pixel, not Color.Red, so any change the
					// GIF encoding makes to the colour is allowed for.
					Assert.Equal(new Bitmap(gif).GetPixel(0, 0), program.Pixel("__main_frmspace", 100, 100));
					program.Click("__main_imgbuttnext");
					Assert.Equal("Sun Spots", program.Text("__main_imgbuttspace"));
					program.Click("__main_imgbuttprev");
					program.Click("__main_imgbuttprev");
					Assert.Equal("Solar Wind", program.Text("__main_imgbuttspace"));
				}
			}
			finally {
				server.Stop();
				// Set back to null after the server stops so later facts make their requests
				// without it.
				WebRequest.DefaultWebProxy = null;
			}
		}

		[Fact]
		public void OnlineImages_DownloadCutShortLeavesTheNextOneToSave() {
			MemoryStream first = new MemoryStream(), second = new MemoryStream();
			new Bitmap(10, 10).Save(first, System.Drawing.Imaging.ImageFormat.Gif);
			new Bitmap(20, 20).Save(second, System.Drawing.Imaging.ImageFormat.Gif);
			// The first request gets the 10x10 GIF cut short, every later one the whole 20x20 GIF.
			TcpListener server = Serve(second.ToArray(), first.ToArray());
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/");
			try {
				using (Program program = Program.StartTokyo()) {
					program.Click("__main_mnuspace");
					// The failed download has let go of its file.
					Assert.False(program.Main.htStreams.Contains("_main_c1"));
					// Renew downloads again; the file must then hold exactly the second GIF's
					// bytes.
					program.Click("__main_imgbuttrenew");
					Assert.Equal(second.ToArray(), File.ReadAllBytes(Path.Combine(Program.Folder, "solarwind.gif")));
				}
			}
			finally {
				server.Stop();
				WebRequest.DefaultWebProxy = null;
			}
		}

		[Fact]
		public void OnlineImages_OfflineSaysDataUnavailable() {
			// A listener opened on port 0 and stopped at once gives a local port that is most
			// likely free, so connections through the proxy are refused.
			TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
			closed.Start();
			int port = ((IPEndPoint)closed.LocalEndpoint).Port;
			closed.Stop();
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port + "/");
			try {
				using (Program program = Program.StartTokyo()) {
					// The answer thread is set up before the click, since the message box blocks
					// the click's Invoke until it is answered.
					Program.Answer box = program.Expect(DialogResult.OK);
					program.Click("__main_mnuspace");
					// Text waits up to 35 seconds for the answer thread to find and answer the
					// box.
					Assert.Equal("Data unavailable or Error or Device is offline.", box.Text);
					Assert.Equal("Solar Wind", program.Text("__main_imgbuttspace"));
				}
			}
			finally {
				WebRequest.DefaultWebProxy = null;
			}
		}

		[Fact]
		public void Settings_OpenAtFirstStartSelectCityGetZoneAndStore() {
			// null deletes the settings file, so the program starts as on its first run.
			using (Program program = Program.Start(null)) {
				Assert.True(program.Ui(() => program.Get<Form>("__main_frmsetting").Visible));
				CEnhancedTable table = program.Get<CEnhancedTable>("__main_tblcity");
				// The table's DataTable holds nine city rows from its CSV.
				Assert.Equal(9, program.Ui(() => table.dataTable.Rows.Count));
				// DataGridCell takes the row first: row 4, column 0 selects the fifth city.
				program.Ui(() => table.CurrentCell = new DataGridCell(4, 0));
				program.Click("__main_imgbuttselectcity");
				Assert.Equal("151.21", program.Text("__main_txtlong"));
				Assert.Equal("-33.87", program.Text("__main_txtlat"));
				Assert.Equal("10", program.Text("__main_txtzt"));
				program.Click("__main_buttgetzt");
				// The "zzz" offset, such as "+09:00", is expected in the zone box as "+09.00".
				Assert.Equal(DateTime.Now.ToString("zzz", Invariant).Replace(":", "."), program.Text("__main_txtzt"));
				// The settings form is not the main form, so closing it hides it; the live screen
				// then shows the new location.
				program.Close("__main_frmsetting");
				Assert.False(program.Ui(() => program.Get<Form>("__main_frmsetting").Visible));
				// Sydney is south: the live screen now shows a horizon-s picture (red 160).
				Assert.InRange(program.Pixel("__main_frmmain", 2, 157).R, 156, 164);
			}
		}

		[Fact]
		public void About_ShowsInfoAndIcon() {
			using (Program program = Program.StartTokyo()) {
				program.Click("__main_mnuabout");
				string info = program.Text("__main_lababout");
				Assert.StartsWith("Taiyo for Windows\r\n", info);
				Assert.Contains(".NET Ver " + Environment.Version + "\r\n", info);
				// The about form's pixel at (30, 30) must equal the first pixel of the icon file.
				Assert.Equal(new Bitmap(Path.Combine(Program.Folder, "taiyo.gif")).GetPixel(0, 0), program.Pixel("__main_frmabout", 30, 30));
			}
		}

		[Fact]
		public void Registration_ReminderAndWrongOrEmptyKeyRestartIt() {
			using (Program program = Program.StartTokyo()) {
				// The reminder timer is enabled from the start.
				System.Windows.Forms.Timer reminder = program.Get<System.Windows.Forms.Timer>("__main_timerreg");
				Assert.True(reminder.Enabled);
				Program.Answer box = program.Expect(DialogResult.OK);
				// Firing the tick raises the reminder box, answered with OK; the timer keeps
				// running afterwards.
				program.Tick("__main_timerreg");
				Assert.StartsWith("Please register Taiyo.", box.Text);
				Assert.True(reminder.Enabled);
				// Both answers are set up before the click: one handles only a form with a text
				// box and an accept button, the other only a message box, so each answers its own
				// window.
				Program.Answer dialog = program.Type("12345678");
				box = program.Expect(DialogResult.OK);
				program.Click("__main_mnuregister");
				Assert.Equal("Registration", dialog.Text);
				Assert.Equal("Wrong registration key!", box.Text);
				Assert.True(reminder.Enabled);
				Assert.True(program.Get<MenuItem>("__main_mnuregister").Enabled);
				// With an empty key only the dialog is answered, and the reminder keeps running.
				dialog = program.Type("");
				program.Click("__main_mnuregister");
				Assert.Equal("Registration", dialog.Text);
				Assert.True(reminder.Enabled);
			}
		}

		[Fact]
		public void Exit_NoKeepsRunningYesSavesAndEnds() {
			// Not in a using block: Dispose is called by hand once the exit has been answered Yes.
			Program program = Program.Start("13.4", "52.52", "1", "2", "34");
			Program.Answer box = program.Expect(DialogResult.No);
			// No keeps the program running with its main form visible.
			program.Click("__main_mnuexit");
			Assert.Equal("Sure to close Taiyo?", box.Text);
			Assert.True(program.Ui(() => program.Main.mainForm.Visible));
			// The settings file is deleted so the lines read afterwards can only come from the
			// save on exit.
			File.Delete(Program.IniPath);
			box = program.Expect(DialogResult.Yes);
			program.Click("__main_mnuexit");
			Assert.Equal("Sure to close Taiyo?", box.Text);
			// Dispose closes the main form itself only while the thread is alive and quitFlag is
			// unset, then joins the thread for up to 20 seconds.
			program.Dispose();
			Assert.False(program.Running);
			string[] lines = File.ReadAllLines(Program.IniPath);
			Assert.Equal(new[] { "13.4", "52.52", "1", "2", "34" }, new[] { lines[0], lines[1], lines[2], lines[3], lines[4] });
			// The file holds 25 lines in all, of which the first five are checked.
			Assert.Equal(25, lines.Length);
			// The exit writes the executable's path under the current user's key, which is also
			// where the Registry class starts.
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\ZalroVia\\Taiyo");
			Assert.Equal(Program.Folder + "\\taiyo.exe", key.GetValue("Path"));
		}

		[Fact]
		public void DeviceOnly_SystemMenuDisabledAndStandInsRun() {
			using (Program program = Program.StartTokyo()) {
				// The system menu starts disabled.
				Assert.False(program.Get<MenuItem>("__main_mnusystem").Enabled);
				// Each click flips the backlight item's check.
				program.Click("__main_mnubacklight");
				Assert.True(program.Get<MenuItem>("__main_mnubacklight").Checked);
				program.Click("__main_mnubacklight");
				Assert.False(program.Get<MenuItem>("__main_mnubacklight").Checked);
				// Minimizing must leave the program running.
				program.Click("__main_mnuminimize");
				Assert.True(program.Running);
			}
		}

		[Fact]
		public void ErrorReport_YesGoesOnWithTheTimersThatRan() {
			using (Program program = Program.StartTokyo()) {
				// Select City before the city table is loaded throws.
				Program.Answer box = program.Expect(DialogResult.Yes);
				// The box answered Yes lets the click's Invoke return.
				program.Click("__main_imgbuttselectcity");
				Assert.StartsWith("An error occurred on sub __main_imgbuttselectcity_click.", box.Text);
				// After Yes the live timer is running again, and the ephemeris timer, which was
				// not running before, stays off.
				Assert.True(program.Get<System.Windows.Forms.Timer>("__main_timercomp").Enabled);
				Assert.False(program.Get<System.Windows.Forms.Timer>("__main_timerephem").Enabled);
				Assert.True(program.Running);
			}
		}

		[Fact]
		public void ErrorReport_NoEndsTheProgram() {
			// Not in a using block: the error's No ends the program, and Dispose then only waits
			// for its thread.
			Program program = Program.StartTokyo();
			Program.Answer box = program.Expect(DialogResult.No);
			program.Click("__main_imgbuttselectcity");
			Assert.StartsWith("An error occurred on sub __main_imgbuttselectcity_click.", box.Text);
			program.Dispose();
			// The thread has ended, so the No closed the program.
			Assert.False(program.Running);
		}
	}
}
