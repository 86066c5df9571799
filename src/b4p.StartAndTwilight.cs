/*
 * Startup and astronomy routines for the main form, with the menu and button handlers that call
 * them. __main_app_start builds the helper objects. It registers each one by name in htControls
 * and records its reverse name in CEnhancedObject.htObjectNames. It then loads the observer's
 * location from taiyo.ini or from defaults, shows the form and caches 30 moon-phase images that
 * __main_getmoondata later indexes by moon age. The calculation methods exchange values through
 * shared string fields such as var__main_gb, var__main_dez, var__main_rad, var__main_rise and
 * var__main_set, which are parsed with cul each time they are used. __main_gettwilightangle and
 * __main_imgbutttwi_click recover from an error by calling themselves again, using an err__ field
 * and the shared localVars array.
 */
using System;
using System.IO;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dbasic.EnhancedControls;

namespace Dbasic {
public partial class b4p {

private string __main_app_start()
{
 try {
// Each helper is handled the same way: remove the old name, create the object, add it under that
// name, and add the reverse name only if the object is not already recorded. The name then always
// refers to the newest object.
htControls.Remove("__main_reg");
__main_reg = new Registry.Registry();
htControls.Add("__main_reg", __main_reg);
if (!CEnhancedObject.htObjectNames.Contains(__main_reg)) CEnhancedObject.htObjectNames.Add(__main_reg, "__main_reg"); 
htControls.Remove("__main_input");
__main_input = new ControlsExDevice.InputBox();
htControls.Add("__main_input", __main_input);
if (!CEnhancedObject.htObjectNames.Contains(__main_input)) CEnhancedObject.htObjectNames.Add(__main_input, "__main_input"); 
// The root key is set before __main_registration runs, so that call works under this root.
__main_reg.RootKey(2147483649);
__main_registration();
Cursor.Current = Cursors.WaitCursor;
htControls.Remove("__main_hard");
__main_hard = new System.Hardware();
htControls.Add("__main_hard", __main_hard);
if (!CEnhancedObject.htObjectNames.Contains(__main_hard)) CEnhancedObject.htObjectNames.Add(__main_hard, "__main_hard"); 
htControls.Remove("__main_scb");
__main_scb = new ScrollBar.ScrollBar(CEnhancedObject.GetControlStringOrRef("main", "frmMain"), 0, 240, 240, 12, false);
htControls.Add("__main_scb", __main_scb);
if (!CEnhancedObject.htObjectNames.Contains(__main_scb)) CEnhancedObject.htObjectNames.Add(__main_scb, "__main_scb"); 
__main_scb.LargeChange = 10;
__main_scb.SmallChange = 5;
// The range is symmetric about zero, from -240 to 240, and moves 5 for a small change and 10 for a
// large one.
__main_scb.Minimum = -240;
__main_scb.Maximum = 240;
// cPPC is compared as the string "true". The first branch adds a notify icon whose clicks go to
// CEnhancedObject.ObjectClick. The other branch disables and blanks the system menu, moves the
// registry root and applies the font change.
if (cPPC == "true") {
__main_hard.GCCollect();
htControls.Remove("__main_ni");
__main_ni = new NotifyIconNS.NotifyIcon();
htControls.Add("__main_ni", __main_ni);
if (!CEnhancedObject.htObjectNames.Contains(__main_ni)) CEnhancedObject.htObjectNames.Add(__main_ni, "__main_ni"); 
__main_ni.Click += new System.EventHandler(CEnhancedObject.ObjectClick);
__main_ni.Add();
}
 else {
__main_mnusystem.Enabled = false;
__main_mnusystem.Text = "";
 //Registry : set the root to HKEY_LOCAL_MACHINE
__main_reg.RootKey(2147483650);
htControls.Remove("__main_flb");
__main_flb = new FormLib.FormLib(((Form)(CEnhancedObject.GetControlStringOrRef("main", "frmMain"))), this);
htControls.Add("__main_flb", __main_flb);
if (!CEnhancedObject.htObjectNames.Contains(__main_flb)) CEnhancedObject.htObjectNames.Add(__main_flb, "__main_flb"); 
__main_changefont();
}
// taiyo.ini is read as five UTF-8 lines in a fixed order: longitude, latitude, time zone, last
// city row and altitude. A short file gives "@eof@" for each missing line, and that text goes into
// the matching text box.
if (File.Exists(Path.Combine(b4pdir, "taiyo.ini"))) {
htStreams.Add("_main_c1", new CStreamReader(Path.Combine(b4pdir, "taiyo.ini"), Encoding.UTF8));
var__main_geo_lon = ((StreamReader)(htStreams["_main_c1"])).ReadLine();
var__main_geo_lon = (var__main_geo_lon == null ? "@eof@" : var__main_geo_lon);
__main_txtlong.Text = var__main_geo_lon;
var__main_geo_lat = ((StreamReader)(htStreams["_main_c1"])).ReadLine();
var__main_geo_lat = (var__main_geo_lat == null ? "@eof@" : var__main_geo_lat);
__main_txtlat.Text = var__main_geo_lat;
var__main_zt = ((StreamReader)(htStreams["_main_c1"])).ReadLine();
var__main_zt = (var__main_zt == null ? "@eof@" : var__main_zt);
__main_txtzt.Text = var__main_zt;
var__main_lastcity = ((StreamReader)(htStreams["_main_c1"])).ReadLine();
var__main_lastcity = (var__main_lastcity == null ? "@eof@" : var__main_lastcity);
var__main_geo_alt = ((StreamReader)(htStreams["_main_c1"])).ReadLine();
var__main_geo_alt = (var__main_geo_alt == null ? "@eof@" : var__main_geo_alt);
__main_txtalt.Text = var__main_geo_alt;
// Closing the stream and removing "_main_c1" frees the key, so a later Add with the same key does
// not collide.
if (htStreams.Contains("_main_c1")) {
((IStream)(htStreams["_main_c1"])).Close();
htStreams.Remove("_main_c1");
System.GC.Collect();
}
} else {
// Without a settings file, the location defaults to longitude 0, latitude 50 and altitude 50, and
// the time zone comes from __main_gettimezone.
var__main_geo_lon = "0";
var__main_geo_lat = "50";
var__main_geo_alt = "50";
var__main_zt = __main_gettimezone();
__main_txtzt.Text = var__main_zt;
var__main_lastcity = "0";
}
__main_frmmain.show();
// Lowercasing and then uppercasing every "m" turns the pattern into "ddd MMM dd, yyyy". The time
// pattern stays "HH:mm:ss" after its replacements.
dateFormat = "ddd mmm dd, yyyy".ToLower(cul).Replace("m", "M");
timeFormat = "HH:mm:ss".Replace("M", "m").Replace("S", "s").Replace("T", "t");
__main_panriseset.Top = 270;
__main_timercomp.Enabled = true;
// The tick runs once right away, so the first display does not wait for the timer interval.
__main_timercomp_tick();
htStreams.Add("_main_p1", new CStreamRandom(Path.Combine(b4pdir, "images\\phases.dat"), FileMode.Open, FileAccess.Read));
htControls.Remove("__main_bin");
__main_bin = new BinaryFile.BinaryFile(((Stream)(htStreams["_main_p1"])), true);
htControls.Add("__main_bin", __main_bin);
if (!CEnhancedObject.htObjectNames.Contains(__main_bin)) CEnhancedObject.htObjectNames.Add(__main_bin, "__main_bin"); 
// phases.dat holds the images in sequence. Phases 0 through 29 are read in order, so list index n
// holds image n, the index __main_getmoondata computes from the moon age.
for (int phase = 0; phase <= 29; phase++) {
 __main_ilphases.Add(Other.GetBitmapFromString(__main_bin.RetrieveImage()));
}
if (htStreams.Contains("_main_p1")) {
((IStream)(htStreams["_main_p1"])).Close();
htStreams.Remove("_main_p1");
System.GC.Collect();
}
__main_loadconstellations();
// On a first run with no taiyo.ini, the settings screen opens after everything else has loaded.
if (!File.Exists(Path.Combine(b4pdir, "taiyo.ini"))) {
__main_mnusetting_click();
}
Cursor.Current = Cursors.Default;
return "";
} catch(Exception __ex__) {
ShowError(__ex__, "__main_app_start");
return "";
}}

/// <summary>
/// Draws the moon panel from var__main_mage, var__main_ph_moon and var__main_m_ho, read after
/// __main_moonlongitude has been called. An empty field counts as 0.
/// </summary>
private string __main_getmoondata()
{
 try {
__main_moonlongitude();
__main_frmmain.drawImage(__main_frmmain.graphics, Other.GetBitmapFromString("images\\moon.bmp"), 160, 25, 240, 105);
// The phase image index is the floor of the moon age: an age of 14.7 selects image 14. Only ages
// from 0 up to but not including 30 fall inside the 30 cached images.
__main_frmmain.drawImage(__main_frmmain.graphics, Other.GetBitmapFromString(__main_ilphases[((int)(Math.Floor((var__main_mage == "" ? 0d : Double.Parse(var__main_mage, cul)))))]), 186, 49);
__main_frmmain.drawString(__main_frmmain.graphics, ParseNumber(var__main_mage).ToString("n1", cul) + "d", 7, 192, 37, 400, 400, Color.White);
__main_frmmain.drawString(__main_frmmain.graphics, ParseNumber(var__main_ph_moon).ToString("n1", cul) + "°", 7, 190, 85, 400, 400, Color.White);
// The age marker's y is 90 - age*50/29.5, so age 0 sits at y 90 and age 29.5 at y 40.
__main_frmmain.line(__main_frmmain.graphics, 220, ((int)(((90) - ((var__main_mage == "" ? 0d : Double.Parse(var__main_mage, cul)) * 50 / 29.5)))), 230, ((int)(((90) - ((var__main_mage == "" ? 0d : Double.Parse(var__main_mage, cul)) * 50 / 29.5)))), System.Drawing.Color.FromArgb(-1), false, false);
// The altitude marker uses m_ho times var__main_rad. A product of 90 maps to y 66 - 28 = 38, and 0
// maps to y 66.
__main_frmmain.line(__main_frmmain.graphics, 168, ((int)(((66) - (((var__main_m_ho == "" ? 0d : Double.Parse(var__main_m_ho, cul)) * (var__main_rad == "" ? 0d : Double.Parse(var__main_rad, cul)) * 28 / 90))))), 175, ((int)(((66) - (((var__main_m_ho == "" ? 0d : Double.Parse(var__main_m_ho, cul)) * (var__main_rad == "" ? 0d : Double.Parse(var__main_rad, cul)) * 28 / 90))))), System.Drawing.Color.FromArgb(-256), false, false);
return "";
} catch(Exception __ex__) {
ShowError(__ex__, "__main_getmoondata");
return "";
}}

/// <summary>
/// Pauses the compass timer and starts the sidereal timer, ticking it once so the chart has data
/// before the form is shown.
/// </summary>
private string __main_mnucharts_click()
{
 try {
__main_timercomp.Enabled = false;
__main_timersid.Enabled = true;
__main_timersid_tick();
__main_frmsunearth.show();
return "";
} catch(Exception __ex__) {
ShowError(__ex__, "__main_mnucharts_click");
return "";
}}

/// <summary>
/// Returns the hours between rise or set and the moment the Sun reaches the zenith angle hw, or "0"
/// when this cannot be computed. It subtracts the horizon hour angle from the twilight hour angle
/// and scales the difference by the constant, var__main_rad and 1/15.
/// </summary>
private string __main_gettwilightangle(string var__main_hw)
{
string twilightHourAngle = "";
string riseHourAngle = "";
int _localError1 = 0;
string twilightHours = "";
bool resumeNext = false;
 try {
// This is the re-entry after a failure. It restores the saved angles, clears the flag and returns
// "0" through the else branch, which callers read as no twilight.
if (err__main_gettwilightangle > 0) {
riseHourAngle = localVars[1];
twilightHourAngle = localVars[0];
if (err__main_gettwilightangle == 1) {
err__main_gettwilightangle = 0;
resumeNext = true;
}
}
if (!resumeNext) {
_localError1 = 1;
riseHourAngle = (Math.Acos(((0) - (Math.Tan(ParseNumber(var__main_gb)))) * Math.Tan(ParseNumber(var__main_dez)))).ToString(cul);
twilightHourAngle = (Math.Acos((Math.Cos(ParseNumber(var__main_hw) / ParseNumber(var__main_rad)) - Math.Sin(ParseNumber(var__main_gb)) * Math.Sin(ParseNumber(var__main_dez))) / (Math.Cos(ParseNumber(var__main_gb)) * Math.Cos(ParseNumber(var__main_dez))))).ToString(cul);
twilightHours = (((ParseNumber(twilightHourAngle) - ParseNumber(riseHourAngle)) * 0.9972695663 * ParseNumber(var__main_rad) / 15)).ToString(cul);
// Where the Sun never reaches hw, Acos gives NaN rather than throwing: that takes the error path too.
if (Double.IsNaN(Double.Parse(twilightHours, cul))) throw new ArithmeticException("no such twilight");
_localError1 = 0;
} else {
twilightHours = ("0");
}
} catch (Exception __ex__) {
// Only failures inside the calculation, while _localError1 is 1, are retried. The recursive call
// takes the branch above and returns "0" instead of showing an error.
if (_localError1 > 0) {
lastError = __ex__;
err__main_gettwilightangle = _localError1;
localVars = new string[] { twilightHourAngle, riseHourAngle };
return __main_gettwilightangle(var__main_hw);
}
 ShowError(__ex__, "__main_gettwilightangle");
twilightHours = "";
}
return twilightHours;
}

private string __main_mnutwilight_click()
{
 try {
__main_imgbutttwi_click();
return "";
} catch(Exception __ex__) {
ShowError(__ex__, "__main_mnutwilight_click");
return "";
}}

/// <summary>
/// Formats a decimal degree string as signed degrees, minutes, seconds and hundredths of seconds.
/// Example: "-12.5" gives degrees 12, minutes 30, seconds 0 and hundredths 0, and the sign is put
/// back on the degrees to give -12°30'00.00".
/// </summary>
private string __main_gps2degrees(string var__main_x)
{
string degrees = "";
string minutes = "";
string seconds = "";
string hundredths = "";
 try {
degrees = Math.Floor(Math.Abs(ParseNumber(var__main_x))).ToString(cul);
minutes = ((Math.Abs(ParseNumber(var__main_x)) - ParseNumber(degrees)) * 60).ToString(cul);
seconds = ((ParseNumber(minutes) - Math.Floor(ParseNumber(minutes))) * 60).ToString(cul);
hundredths = ((ParseNumber(seconds) - Math.Floor(ParseNumber(seconds))) * 100).ToString(cul);
if ((var__main_x == "" ? 0d : Double.Parse(var__main_x, cul)) < 0) {
degrees = (0 - ParseNumber(degrees)).ToString(cul);
}
// Each part is cast to int and padded to two digits, so the fractions are truncated rather than
// rounded.
return ((int)ParseNumber(degrees)).ToString("d2", cul) + "°" + ((int)ParseNumber(minutes)).ToString("d2", cul) + "'" + ((int)ParseNumber(seconds)).ToString("d2", cul) + "." + ((int)ParseNumber(hundredths)).ToString("d2", cul) + "\"";
} catch(Exception __ex__) {
ShowError(__ex__, "__main_gps2degrees");
return "";
}}

private string __main_mnuminimize_click()
{
 try {
__main_hard.ShowTodayScreen();
return "";
} catch(Exception __ex__) {
ShowError(__ex__, "__main_mnuminimize_click");
return "";
}}

/// <summary>
/// The root key is set here first because __main_app_start may have left a different root selected
/// on the desktop branch. The subkey var__main_regkey is created before its "Path" value is
/// written.
/// </summary>
private string __main_registerpath()
{
 try {
__main_reg.RootKey(2147483649);
__main_reg.CreateSubKey("", var__main_regkey);
__main_reg.SetStringValue(var__main_regkey, "Path", b4pdir + "\\taiyo.exe");
return "";
} catch(Exception __ex__) {
ShowError(__ex__, "__main_registerpath");
return "";
}}

/// <summary>
/// Fills the twilight panel: day and night length, then rise and set times, then civil, nautical
/// and astronomical twilight. These use zenith angles of 96, 102 and 108 degrees, which are 6, 12
/// and 18 degrees below the horizon.
/// </summary>
private string __main_imgbutttwi_click()
{
string riseText = "";
string setText = "";
string dayHours = "";
string twilightHours = "";
int _localError1 = 0;
bool resumeNext = false;
 try {
if (err__main_imgbutttwi_click > 0) {
twilightHours = localVars[3];
dayHours = localVars[2];
setText = localVars[1];
riseText = localVars[0];
if (err__main_imgbutttwi_click == 1) {
err__main_imgbutttwi_click = 0;
resumeNext = true;
}
}
if (!resumeNext) {
__main_pantwilight.Left = 0;
__main_pantwilight.Top = 20;
// The product -tan(gb)*tan(dez) is the cosine of the rise hour angle. Below -1 the Sun never sets,
// so the day is 24 hours. Above 1 it never rises, so the day is 0 hours.
if (((0) - Math.Tan((var__main_gb == "" ? 0d : Double.Parse(var__main_gb, cul)))) * Math.Tan((var__main_dez == "" ? 0d : Double.Parse(var__main_dez, cul))) < -1) {
riseText += ("Day hours: 24\r\n");
setText += ("Night hours: 0\r\n");
} else if (((((0) - Math.Tan((var__main_gb == "" ? 0d : Double.Parse(var__main_gb, cul)))) * Math.Tan((var__main_dez == "" ? 0d : Double.Parse(var__main_dez, cul))))) > 1) {
riseText += ("Day hours: 0\r\n");
setText += ("Night hours: 24\r\n");
} else {
// Day length is twice the rise hour angle times var__main_rad/15. At the equator with declination
// 0 this is π times var__main_rad/15.
dayHours = ((2 * Math.Acos(((0) - Math.Tan(ParseNumber(var__main_gb))) * Math.Tan(ParseNumber(var__main_dez))) * ParseNumber(var__main_rad)) / 15).ToString(cul);
riseText += ("Day hours: " + __main_hours2hhmmlong(dayHours) + "\r\n");
setText += ("Night hours: " + __main_hours2hhmmlong(((((24) - ParseNumber(dayHours))).ToString(cul))) + "\r\n");
}
// A set time of "0" means no rise or set. The panel is shown at once with the day length only, and
// no twilight is computed.
if (!(LCompareEqual(var__main_set, "0"))) {
riseText += ("Rise: " + __main_hours2hhmm(var__main_rise) + "\r\n\r\n");
setText += ("Set: " + __main_hours2hhmm(var__main_set) + "\r\n\r\n");
} else {
riseText += ("no rise");
setText += ("no set");
__main_imgbuttduration.Text = "no twilight";
__main_pantwilight.Visible = true;
__main_labrise.Text = riseText;
__main_labset.Text = setText;
return "";
}
// From here on an error triggers the retry. The recursive call restores the texts built so far and
// skips to filling the labels, so the panel still appears with the lines added before the failure.
_localError1 = 1;
riseText += ("Twilight Begin\r\n");
setText += ("Twilight End\r\n");
twilightHours = __main_gettwilightangle("96");
if (!(LCompareEqual(twilightHours, "0"))) {
// Twilight begins that many hours before rise and ends the same amount after set. A result of "0"
// from __main_gettwilightangle prints a dash.
riseText += ("Civil: " + __main_hours2hhmm(((ParseNumber(var__main_rise) - ParseNumber(twilightHours))).ToString(cul)) + "\r\n");
setText += ("Civil: " + __main_hours2hhmm(((ParseNumber(var__main_set) + ParseNumber(twilightHours))).ToString(cul)) + "\r\n");
} else {
riseText += ("Civil: -\r\n");
setText += ("Civil: -\r\n");
}
twilightHours = __main_gettwilightangle("102");
if (!(LCompareEqual(twilightHours, "0"))) {
riseText += ("Nautical: " + __main_hours2hhmm(((ParseNumber(var__main_rise) - ParseNumber(twilightHours))).ToString(cul)) + "\r\n");
setText += ("Nautical: " + __main_hours2hhmm(((ParseNumber(var__main_set) + ParseNumber(twilightHours))).ToString(cul)) + "\r\n");
} else {
riseText += ("Nautical: -\r\n");
setText += ("Nautical: -\r\n");
}
twilightHours = __main_gettwilightangle("108");
if (!(LCompareEqual(twilightHours, "0"))) {
riseText += ("Astronomical: " + __main_hours2hhmm(((ParseNumber(var__main_rise) - ParseNumber(twilightHours))).ToString(cul)) + "\r\n");
setText += ("Astronomical: " + __main_hours2hhmm(((ParseNumber(var__main_set) + ParseNumber(twilightHours))).ToString(cul)) + "\r\n");
} else {
riseText += ("Astronomical: -\r\n");
setText += ("Astronomical: -\r\n");
}
// At this point twilightHours holds the last computed value, which is the astronomical twilight.
// The duration label therefore shows that value, and "0" when astronomical twilight is absent.
__main_imgbuttduration.Text = "Twilight duration: " + __main_hours2hhmmlong(twilightHours);
}
__main_labrise.Text = riseText;
__main_labset.Text = setText;
__main_pantwilight.Visible = true;
_localError1 = 0;
return "";
} catch (Exception __ex__) {
if (_localError1 > 0) {
lastError = __ex__;
err__main_imgbutttwi_click = _localError1;
localVars = new string[] { riseText, setText, dayHours, twilightHours };
return __main_imgbutttwi_click();
}
 ShowError(__ex__, "__main_imgbutttwi_click");
return "";
}
}

private string __main_imgbuttmainhead_click()
{
 try {
__main_mnucharts_click();
return "";
} catch(Exception __ex__) {
ShowError(__ex__, "__main_imgbuttmainhead_click");
return "";
}}

/// <summary>
/// Maps an ecliptic longitude string to a range index string. An empty string counts as 0 and
/// returns "0". A value that fails every comparison, such as NaN, reaches the empty result, and
/// unparseable text is reported through ShowError.
/// </summary>
private string __main_getconstellation(string var__main_x)
{
 try {
// The ecliptic longitude is in degrees and is split into 13 ranges, returned as the strings "0" to
// "12". Range 0 wraps around the 0/360 point, covering values below 27.76 or from 351.72 on. Each
// limit belongs to the next range, and exactly 351.72 falls into range 0.
if ((var__main_x == "" ? 0d : Double.Parse(var__main_x, cul)) < 27.76 || (var__main_x == "" ? 0d : Double.Parse(var__main_x, cul)) >= 351.72) {
return ("0");
} else if ((var__main_x == "" ? 0d : Double.Parse(var__main_x, cul)) < 53.6) {
return ("1");
} else if ((var__main_x == "" ? 0d : Double.Parse(var__main_x, cul)) < 90.4) {
return ("2");
} else if ((var__main_x == "" ? 0d : Double.Parse(var__main_x, cul)) < 118.25) {
return ("3");
} else if ((var__main_x == "" ? 0d : Double.Parse(var__main_x, cul)) < 138.26) {
return ("4");
} else if ((var__main_x == "" ? 0d : Double.Parse(var__main_x, cul)) < 174.05) {
return ("5");
} else if ((var__main_x == "" ? 0d : Double.Parse(var__main_x, cul)) < 218) {
return ("6");
} else if ((var__main_x == "" ? 0d : Double.Parse(var__main_x, cul)) < 241.55) {
return ("7");
} else if ((var__main_x == "" ? 0d : Double.Parse(var__main_x, cul)) < 247.85) {
return ("8");
} else if ((var__main_x == "" ? 0d : Double.Parse(var__main_x, cul)) < 266.43) {
return ("9");
} else if ((var__main_x == "" ? 0d : Double.Parse(var__main_x, cul)) < 299.9) {
return ("10");
} else if ((var__main_x == "" ? 0d : Double.Parse(var__main_x, cul)) < 327.7) {
return ("11");
} else if ((var__main_x == "" ? 0d : Double.Parse(var__main_x, cul)) < 351.72) {
return ("12");
} else {
return "";
}
} catch(Exception __ex__) {
ShowError(__ex__, "__main_getconstellation");
return "";
}}

private string __main_mnusunspots_click()
{
string markerX = "";
 try {
__main_imgbuttimage.Text = "Sunspot Prediction";
__main_frmimages.line(__main_frmimages.graphics, 0, 0, 240, 270, System.Drawing.Color.FromArgb(-16777216), true, true);
__main_frmimages.drawImage(__main_frmimages.graphics, Other.GetBitmapFromString("images\\sunspots.gif"), -3, 20, 237, 220);
// The marker x is 20 plus 10.5 pixels per year past 1995, with the day of the year as a fraction
// over 365. A point 5.2 years past 1995 gives 20 + 54.6 = 74.6, drawn at x 74, with its label 18
// pixels to the left.
markerX = (20 + (DateTime.Now.Year + DateTime.Now.DayOfYear / 365d - 1995) * 10.5).ToString(cul);
__main_frmimages.line(__main_frmimages.graphics, (int)ParseNumber(markerX), 187, (int)ParseNumber(markerX), 60, Color.Yellow, false, false);
__main_frmimages.drawString(__main_frmimages.graphics, Math.Round(DateTime.Now.Year + DateTime.Now.DayOfYear / 365d, 2).ToString(cul), 8, (int)(ParseNumber(markerX) - 18), 48, 400, 400, Color.Yellow);
__main_frmimages.show();
return "";
} catch(Exception __ex__) {
ShowError(__ex__, "__main_mnusunspots_click");
return "";
}}

/// <summary>
/// Copies the settings text boxes back into the location fields and derives var__main_gl and
/// var__main_gb by dividing longitude and latitude by var__main_rad. It then redraws the compass.
/// If a value does not parse, the fields assigned before the failure keep their new text.
/// </summary>
private string __main_frmsetting_close()
{
 try {
var__main_geo_lon = __main_txtlong.Text;
var__main_geo_lat = __main_txtlat.Text;
var__main_geo_alt = __main_txtalt.Text;
var__main_zt = __main_txtzt.Text;
// The last city is saved as the grid's current row number, the value read back from the fourth
// line of taiyo.ini.
var__main_lastcity = __main_tblcity.CurrentCell.RowNumber.ToString(cul);
var__main_gl = ((var__main_geo_lon == "" ? 0d : Double.Parse(var__main_geo_lon, cul)) / (var__main_rad == "" ? 0d : Double.Parse(var__main_rad, cul))).ToString(cul);
var__main_gb = ((var__main_geo_lat == "" ? 0d : Double.Parse(var__main_geo_lat, cul)) / (var__main_rad == "" ? 0d : Double.Parse(var__main_rad, cul))).ToString(cul);
__main_drawcompass();
return "";
} catch(Exception __ex__) {
ShowError(__ex__, "__main_frmsetting_close");
return "";
}}

private string __main_mnumoon_click()
{
 try {
// Toggles a "true"/"false" string. Any value other than "true", in any case, becomes "true". The
// menu check follows the new value, and the constellation button is hidden while it is "true".
var__main_moon = (!(var__main_moon.ToLower(cul) == "true")).ToString(cul).ToLower(cul);
__main_mnumoon.Checked = Boolean.Parse((var__main_moon).ToLower(cul));
__main_imgbuttconst.Visible = !(var__main_moon.ToLower(cul) == "true");
return "";
} catch(Exception __ex__) {
ShowError(__ex__, "__main_mnumoon_click");
return "";
}}

private string __main_timerzod_tick()
{
 try {
// The local day (jd plus the time zone and sv as hours over 24) is floored to a whole value, stepped
// by movdir, and the time zone plus sv is subtracted again. This places the result at local noon of
// the new day.
var__main_jd = ((Math.Floor((var__main_jd == "" ? 0d : Double.Parse(var__main_jd, cul)) + ((var__main_zt == "" ? 0d : Double.Parse(var__main_zt, cul)) + (var__main_sv == "" ? 0d : Double.Parse(var__main_sv, cul))) / 24) + (var__main_movdir == "" ? 0d : Double.Parse(var__main_movdir, cul)) - ((var__main_zt == "" ? 0d : Double.Parse(var__main_zt, cul)) + (var__main_sv == "" ? 0d : Double.Parse(var__main_sv, cul))) / 24)).ToString(cul);
// The Sun position is recomputed from the new jd before the zodiac chart is redrawn from it.
__main_sunposition();
__main_zodiacsuncentered();
return "";
} catch(Exception __ex__) {
ShowError(__ex__, "__main_timerzod_tick");
return "";
}}

private string __main_mnuexit_click()
{
 try {
__main_frmmain.close();
return "";
} catch(Exception __ex__) {
ShowError(__ex__, "__main_mnuexit_click");
return "";
}}

private string __main_buttzodpause_click()
{
 try {
// Only the timer stops. var__main_jd keeps the last value stepped by __main_timerzod_tick.
__main_timerzod.Enabled = false;
return "";
} catch(Exception __ex__) {
ShowError(__ex__, "__main_buttzodpause_click");
return "";
}}

}
}
