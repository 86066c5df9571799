/*
 * Computes the Sun's position and its local rise and set times, and handles a few menu and timer
 * events of the main form. juliandate turns a tick count into a Julian date and fills shared
 * fields (jd, t, ep, sl) that sunposition then reads to build the Sun's longitude, distance and
 * derived values. sunriseset runs the juliandate–sunposition pair three times, each pass moving
 * its estimate of the event time toward the Sun's rise or set altitude, then formats the result.
 * Numbers pass between methods as culture-formatted strings and are read back with ParseNumber.
 * Every method reports exceptions through ShowError and returns an empty string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dbasic
{
public partial class b4p
{
/// <summary>
/// Takes DateTime ticks as a string and returns nothing useful; its results are the shared fields
/// jd, t, ep and sl, so it must run before sunposition.
/// </summary>
private string __main_juliandate (string var__main_x)
{
try
{
string var__main_sidr = "";
string midnightJd = "";
string midnightCenturies = "";
// Clock time of day, shifted back by zt+sv hours, turned into degrees at 15 per hour. For example,
// 14:30:00 with zt+sv = 2 gives 12.5 h, which is 187.5°.
var__main_sidr = __main_ang  (
(  ( new DateTime( (long)(ParseNumber(
var__main_x ) )  ) .Hour - ( ParseNumber( var__main_zt ) + ParseNumber( var__main_sv ) ) + (
new DateTime( (long)(ParseNumber(  var__main_x )) ) .Minute / 60d ) + ( new DateTime(
(long)(ParseNumber(  var__main_x )) ) .Second / 3600d ) ) * 15).ToString(cul));
// A .NET tick is 100 ns, so a day holds 864000000000 ticks. Tick zero falls on Julian date
// 1721425.5, and zt+sv hours are subtracted as a fraction of a day.
var__main_jd = ( ParseNumber(   var__main_x ) / 864000000000d +
1721425.5d - ( ParseNumber( var__main_zt ) + ParseNumber( var__main_sv ) ) / 24).ToString(cul);
// Julian centuries from the J2000 epoch (JD 2451545).
var__main_t = ( ( ParseNumber(   var__main_jd ) - 2451545 + 0.00074074) /
36525).ToString(cul);
// Rounds down to the preceding 0h, since Julian dates begin at noon: JD 2460000.8 gives 2460000.5,
// and 2460000.3 gives 2459999.5.
midnightJd = (   Math.Floor( ParseNumber(  var__main_jd ) - 0.5 ) + 0.5).ToString(cul);
midnightCenturies = ( ( ParseNumber(   midnightJd ) - 2451545 ) / 36525).ToString(cul);
// Obliquity polynomial in degrees. Dividing by rad is how this code turns degrees into radians
// throughout.
var__main_ep = ( ( 23.4392911 - 0.0130041 * ParseNumber( var__main_t ) -
0.000000163888 * ParseNumber( var__main_t ) * ParseNumber( var__main_t ) + 0.000000503611
* ParseNumber( var__main_t ) * ParseNumber( var__main_t ) * ParseNumber( var__main_t
) ) / ParseNumber( var__main_rad ) ).ToString(cul);
// Sidereal angle at midnight, in degrees, from the midnight centuries. The clock angle sidr is
// added next, scaled by the sidereal-to-solar rate.
var__main_sl = ( 100.46061837 + 36000.770053608 * ParseNumber( midnightCenturies ) +
0.000387933 * ParseNumber( midnightCenturies ) * ParseNumber( midnightCenturies ) - ParseNumber( midnightCenturies ) *
ParseNumber( midnightCenturies ) * ParseNumber( midnightCenturies ) / 38710000).ToString(cul);
var__main_sl = __main_ang  ((ParseNumber( var__main_sl ) +
ParseNumber( var__main_sidr ) * 1.00273790935).ToString(cul));
// Converts to radians, adds gl, and wraps the result into [0, pi2) with pai.
var__main_sl = __main_pai  ( (ParseNumber(   var__main_sl ) / ParseNumber(
var__main_rad ) + ParseNumber( var__main_gl )).ToString(cul));

return "";
}
catch (Exception ee)
{
ShowError(ee, "__main_juliandate");
return "";
}
}
private string __main_mnuseasons_click ()
{
try
{
var__main_curyy = DateTime.Now.Year.ToString(cul);
__main_computeseasons(var__main_curyy);
__main_frmseasons .show();
return "";
}
catch (Exception ee)
{
ShowError(ee, "__main_mnuseasons_click");
return "";
}
}
/// <summary>
/// Degrees to an "HHhMMmSSs" string. For example, 187.5 gives 12.5 h; 0.5 × 59.9999 = 29.99995
/// gives 29 m; 0.99995 × 59.9999 gives 59 s; the result is "12h29m59s".
/// </summary>
private string __main_degreera (string var__main_x)
{
try
{
string hours="";
string wholeHours="";
string minutes="";
string seconds="";
hours = ( ParseNumber( var__main_x ) / 15).ToString(cul);
wholeHours = Math.Floor( ParseNumber( hours ) ).ToString(cul);
minutes = ( ( ParseNumber( hours ) - ParseNumber( wholeHours ) ) * 59.9999).ToString(cul);
seconds = ( ( ParseNumber( minutes ) - Math.Floor(ParseNumber( minutes ) ) ) * 59.9999 ).ToString(cul);
return ( (int) ParseNumber( wholeHours )).ToString("d2", cul) + "h" + ( (int) Math.Floor(ParseNumber( minutes ))).ToString("d2", cul) + "m" + ( (int) Math.Floor(ParseNumber( seconds ))).ToString("d2", cul) + "s";
}
catch (Exception ee)
{
ShowError(ee, "__main_degreera");
return "";
}
}
/// <summary>
/// Floor-based modulo, so the result lies in [0, pi2) even for negative input. With pi2 ≈ 6.2832, 7
/// becomes 0.7168 and −1 becomes 5.2832.
/// </summary>
private string __main_pai (string var__main_x)
{
try
{
return (ParseNumber(   var__main_x ) - Math.Floor( ParseNumber(
var__main_x ) / ParseNumber( var__main_pi2 ) ) * ParseNumber( var__main_pi2 )).ToString(cul);
}
catch (Exception ee)
{
ShowError(ee, "__main_pai");
return "";
}
}
private string __main_mnuimage_click ()
{
try
{
__main_imgbuttimage.Text= "Size Comparison";
// Draws over the 240×270 area in black before drawing the 240×268 image at the origin.
__main_frmimages .line(__main_frmimages .graphics,0,0,240,270,Color.FromArgb(-16777216), true, true);
__main_frmimages .drawImage(__main_frmimages .graphics , Other.GetBitmapFromString( @"images\sunearth.gif"),0, 0, 240, 268);
__main_frmimages .show();
return "";
}
catch (Exception ee)
{
ShowError(ee, "__main_mnuimage_click");
return "";
}
}
/// <summary>
/// The fraction is rounded to two places before scaling to minutes. For example, 6.256 gives 6 and
/// 0.26 × 59.99 = 15.6, which truncates to "06:15".
/// </summary>
private string __main_hours2hhmm (string var__main_x)
{
try
{
string wholeHours="";
string minutes="";
var__main_x = __main_hrs  ( var__main_x );
wholeHours = Math.Floor( ParseNumber(   var__main_x ) ).ToString(cul);
minutes = ( Math.Round( ParseNumber(   var__main_x ) - ParseNumber(   wholeHours ), 2
) * 59.99).ToString(cul);
return ( (int) ParseNumber( wholeHours )).ToString("d2", cul) + ":" + ( (int) ParseNumber( minutes )).ToString("d2", cul);
}
catch (Exception ee)
{
ShowError(ee, "__main_hours2hhmm");
return "";
}
}
/// <summary>
/// var__main_rs selects the event: −1 stores rise, 1 stores set. Any other value only returns the
/// time.
/// </summary>
private string __main_sunriseset (string var__main_rs)
{
try
{
string var__main_x= "";
string var__main_y= "";
string var__main_i= "";
string var__main_dec1= "";
string var__main_are1= "";
string var__main_are2= "";
string var__main_are3= "";
string temp2= "";
string var__main_val2= "";
string var__main_ha= "";
string var__main_t1= "";
string var__main_zag= "";
double passes;
// Subtracting the remainder of a day's ticks leaves today's midnight.
var__main_x = Math.Floor( DateTime .Now.Ticks - DateTime .Now.Ticks% 864000000000d
).ToString(cul);
// The first estimate is noon, as a fraction of the day. It is refined over three passes.
var__main_y = "0.5";
var__main_i = "1";
passes = 3;
for (;;)
{
if (Double.Parse( var__main_i, cul ) > passes) break;
// Recomputes the Sun's position at midnight plus y days.
__main_juliandate(( ParseNumber(   var__main_x ) + ParseNumber(
var__main_y ) * 864000000000d).ToString(cul));
__main_sunposition ();
var__main_dec1 = ( ParseNumber(   var__main_sl ) * ParseNumber(
var__main_rad )).ToString(cul);
// These terms scale with 1/r_sun. are3 grows with the square root of geo_alt. temp2 combines them
// into the altitude the Sun must cross, in degrees.
var__main_are1 = ( 0.266994 / ParseNumber( var__main_r_sun )).ToString(cul);
var__main_are2 = ( 0.0024428 / ParseNumber( var__main_r_sun )).ToString(cul);
var__main_are3 = ( 0.0353333 * Math.Sqrt( ParseNumber(  var__main_geo_alt )
)).ToString(cul);
temp2 = ( 0 - ParseNumber( var__main_are1 ) - 0.585556 - ParseNumber(
var__main_are3 ) + ParseNumber( var__main_are2 )).ToString(cul);
// Cosine of the hour angle at which the Sun reaches temp2. dez and gb are converted with sin and
// cos without a rad division.
var__main_val2 = (( Math.Sin(ParseNumber(temp2 ) /ParseNumber(   var__main_rad )) -
Math.Sin( ParseNumber(   var__main_dez )) * Math.Sin(ParseNumber(   var__main_gb ))) /
( Math.Cos(ParseNumber(   var__main_dez )) * Math.Cos(ParseNumber(   var__main_gb )))).ToString(cul);
// The Sun never reaches that altitude, or is too near the limit for acos, so both fields are
// zeroed and no time is given.
if (Math.Abs( ParseNumber(   var__main_val2 )) > 0.99)
{
var__main_rise = "0";
var__main_set = "0";

return "--:--";
}
// Hour angle of the event in degrees: negative for rise, positive for set.
var__main_ha = ( ParseNumber(   var__main_rs ) *
Math.Acos( ParseNumber(   var__main_val2 ) ) * ParseNumber( var__main_rad )).ToString(cul);
// Overwrites the shared field t with the Sun's current hour angle, in degrees of sidereal angle
// minus raz.
var__main_t = ( ParseNumber(   var__main_dec1 ) - ( ParseNumber( var__main_raz
) * ParseNumber( var__main_rad ) ) ).ToString(cul);
var__main_t1 = ( ParseNumber(   var__main_ha ) - ParseNumber(   var__main_t )).ToString(cul);
// Wraps the correction into [−180, 180] so the estimate moves toward the nearest crossing.
if (ParseNumber( var__main_t1 ) > 180.00)
{
var__main_t1 = ( ParseNumber( var__main_t1 ) - 360d).ToString(cul);
}
if (ParseNumber( var__main_t1 ) < -180.00)
{
var__main_t1 = ( ParseNumber( var__main_t1 ) + 360d).ToString(cul);
}
// Degrees to a fraction of a day. For example, 30° gives 0.0833 day, so the estimate moves 2 h
// later.
var__main_zag = ( ParseNumber(   var__main_t1 ) / 360d).ToString(cul);
var__main_y = ( ParseNumber(   var__main_y ) + ParseNumber( var__main_zag
)).ToString(cul);
var__main_i = ( Double.Parse( var__main_i, cul ) + 1d).ToString(cul);
}
if (LCompareEqual  (var__main_rs, (-1d).ToString(cul)))
{
var__main_rise = __main_hrs  ( ( ParseNumber(   var__main_y ) * 24d).ToString(cul));
}
if (LCompareEqual  (var__main_rs, "1"))
{
var__main_set = __main_hrs  ( ( ParseNumber(   var__main_y ) * 24d).ToString(cul));
}

return __main_hours2hhmm  ( __main_hrs  ( ( ParseNumber(   var__main_y
) * 24d).ToString(cul)));
}
catch (Exception ee)
{
ShowError(ee, "__main_sunriseset");
return "";
}
}
private string __main_timerephem_tick ()
{
try
{
// The order is fixed: juliandate fills jd and ep, which sunposition reads before showephemerides
// displays the results.
__main_juliandate(DateTime .Now.Ticks.ToString(cul));
__main_sunposition ();
__main_showephemerides ();
return "";
}
catch (Exception ee)
{
ShowError(ee, "__main_timerephem_tick");
return "";
}
}
private string __main_sunposition ()
{
try
{
// This local t shadows the shared field, so the shared t set by juliandate is left unchanged. Here
// t counts Julian years from J2000, not centuries.
string var__main_t= "";
string var__main_zyx= "";
var__main_t = ( ( ParseNumber(   var__main_jd ) - 2451545 + 0.00074074) /
365.25).ToString(cul);
var__main_l_sun = ( 280.4603 + 360.00769 * ParseNumber( var__main_t )).ToString(cul);
var__main_l_sun = ( ParseNumber( var__main_l_sun ) + ( 1.9146 - 0.00005 * ParseNumber( var__main_t )) * Math.Sin(( 359.991 * ParseNumber( var__main_t ) + 357.538) / ParseNumber( var__main_rad ))).ToString(cul);
var__main_l_sun = ( ParseNumber( var__main_l_sun ) + 0.02 * Math.Sin(( 719.981 * ParseNumber( var__main_t ) + 355.05) / ParseNumber( var__main_rad ))).ToString(cul);
var__main_l_sun = ( ParseNumber( var__main_l_sun ) + 0.0048 * Math.Sin(( 19.341 * ParseNumber( var__main_t ) + 234.95) / ParseNumber( var__main_rad ))).ToString(cul);
var__main_l_sun = ( ParseNumber( var__main_l_sun ) + 0.002 * Math.Sin(( 329.64 * ParseNumber( var__main_t ) + 247.1) / ParseNumber( var__main_rad ))).ToString(cul);
var__main_l_sun = ( ParseNumber( var__main_l_sun ) + 0.0018 * Math.Sin(( 4452.67 * ParseNumber( var__main_t ) + 297.8) / ParseNumber( var__main_rad ))).ToString(cul);
var__main_l_sun = ( ParseNumber( var__main_l_sun ) + 0.0018 * Math.Sin(( 0.2 * ParseNumber( var__main_t ) + 251.3) / ParseNumber( var__main_rad ))).ToString(cul);
var__main_l_sun = ( ParseNumber( var__main_l_sun ) + 0.0015 * Math.Sin(( 450.37 * ParseNumber( var__main_t ) + 343.2) / ParseNumber( var__main_rad ))).ToString(cul);
var__main_l_sun = ( ParseNumber( var__main_l_sun ) + 0.0013 * Math.Sin(( 225.18 * ParseNumber( var__main_t ) + 81.4) / ParseNumber( var__main_rad ))).ToString(cul);
var__main_l_sun = ( ParseNumber( var__main_l_sun ) + 0.0008 * Math.Sin(( 659.29 * ParseNumber( var__main_t ) + 132.5) / ParseNumber( var__main_rad ))).ToString(cul);
var__main_l_sun = ( ParseNumber( var__main_l_sun ) + 0.0007 * Math.Sin(( 90.38 * ParseNumber( var__main_t ) + 153.3) / ParseNumber( var__main_rad ))).ToString(cul);
var__main_l_sun = ( ParseNumber( var__main_l_sun ) + 0.0007 * Math.Sin(( 30.35 * ParseNumber( var__main_t ) + 206.8) / ParseNumber( var__main_rad ))).ToString(cul);
var__main_l_sun = ( ParseNumber( var__main_l_sun ) + 0.0006 * Math.Sin(( 337.18 * ParseNumber( var__main_t ) + 29.8) / ParseNumber( var__main_rad ))).ToString(cul);
var__main_l_sun = ( ParseNumber( var__main_l_sun ) + 0.0005 * Math.Sin(( 1.5 * ParseNumber( var__main_t ) + 207.4) / ParseNumber( var__main_rad ))).ToString(cul);
var__main_l_sun = ( ParseNumber( var__main_l_sun ) + 0.0005 * Math.Sin(( 22.81 * ParseNumber( var__main_t ) + 291.2) / ParseNumber( var__main_rad ))).ToString(cul);
var__main_l_sun = ( ParseNumber( var__main_l_sun ) + 0.0004 * Math.Sin(( 315.56 * ParseNumber( var__main_t ) + 234.9) / ParseNumber( var__main_rad ))).ToString(cul);
var__main_l_sun = ( ParseNumber( var__main_l_sun ) + 0.0004 * Math.Sin(( 299.3 * ParseNumber( var__main_t ) + 157.3) / ParseNumber( var__main_rad ))).ToString(cul);
var__main_l_sun = ( ParseNumber( var__main_l_sun ) + 0.0004 * Math.Sin(( 720.02 * ParseNumber( var__main_t ) + 21.1) / ParseNumber( var__main_rad ))).ToString(cul);
var__main_l_sun = ( ParseNumber( var__main_l_sun ) + 0.0003 * Math.Sin(( 1079.97 * ParseNumber( var__main_t ) + 352.5) / ParseNumber( var__main_rad ))).ToString(cul);
var__main_l_sun = ( ParseNumber( var__main_l_sun ) + 0.0003 * Math.Sin(( 44.43 * ParseNumber( var__main_t ) + 329.7) / ParseNumber( var__main_rad ))).ToString(cul);
// The longitude series is in degrees. It is normalised with ang, then converted to radians, and a
// negative result gets pi2 added.
var__main_l_sun = ( Double.Parse(  __main_ang  (var__main_l_sun), cul) / ParseNumber( var__main_rad )).ToString(cul);
if (ParseNumber( var__main_l_sun ) < 0)
{

var__main_l_sun = ( ParseNumber( var__main_l_sun ) + ParseNumber( var__main_pi2 )).ToString(cul);
}
var__main_zyx = "0";
// Series for log10 of the distance in AU; 10 to its power below is the distance.
var__main_r_sun = ( ( 0.007256 - 0.0000002 * ParseNumber( var__main_t )) *
Math.Sin(( 359.991 * ParseNumber( var__main_t ) + 267.54) / ParseNumber( var__main_rad ))).ToString(cul);
var__main_r_sun = ( ParseNumber( var__main_r_sun ) + 0.000091 * Math.Sin((
719.98 * ParseNumber( var__main_t ) + 265.1) / ParseNumber( var__main_rad ))).ToString(cul);
var__main_r_sun = ( ParseNumber( var__main_r_sun ) + 0.00003 * Math.Sin(( 90
/ ParseNumber( var__main_rad )))).ToString(cul);
var__main_r_sun = ( ParseNumber( var__main_r_sun ) + 0.000013 * Math.Sin((
4452.67 * ParseNumber( var__main_t ) + 27.8) / ParseNumber( var__main_rad ))).ToString(cul);
var__main_r_sun = ( ParseNumber( var__main_r_sun ) + 0.000007 * Math.Sin((
450.4 * ParseNumber( var__main_t ) + 254) / ParseNumber( var__main_rad ))).ToString(cul);
var__main_r_sun = ( ParseNumber( var__main_r_sun ) + 0.000007 * Math.Sin((
329.6 * ParseNumber( var__main_t ) + 156) / ParseNumber( var__main_rad ))).ToString(cul);
// For example, an exponent of 0.007256 gives about 1.0169.
var__main_r_sun = Math.Pow( 10d, ParseNumber(   var__main_r_sun )).ToString(cul);
// Rectangular coordinates use the longitude and the obliquity ep.
var__main_x_sun = ( ParseNumber(   var__main_r_sun ) * Math.Cos(ParseNumber( var__main_l_sun ))).ToString(cul);
var__main_y_sun = ( ParseNumber(   var__main_r_sun ) * Math.Sin(ParseNumber( var__main_l_sun )) * Math.Cos(ParseNumber( var__main_ep ))).ToString(cul);
var__main_z_sun = ( ParseNumber(   var__main_r_sun ) * Math.Sin(ParseNumber( var__main_l_sun )) * Math.Sin(ParseNumber( var__main_ep ))).ToString(cul);
// The second argument is zero. azimuth then takes raz and dez as they stand after this call.
__main_ecliptic2equator (var__main_l_sun, var__main_zyx);
__main_azimuth (var__main_raz, var__main_dez);
// Both values depend only on r_sun. At r = 1, sd = 31.9876667 and mv = −26.74, since 5·log10(r²) =
// 10·log10 r.
var__main_sd = ( 31.9876667 / ParseNumber( var__main_r_sun )).ToString(cul);
var__main_mv = ( -26.74 + 5 * Math.Log10( ParseNumber(   var__main_r_sun ) * ParseNumber( var__main_r_sun ))).ToString(cul);

return "";
}
catch (Exception ee)
{
ShowError(ee, "__main_sunposition");
return "";
}
}
private string __main_timerreg_tick ()
{
try
{
string __result= "";
// The timer is stopped while the modal box is open, so further ticks cannot stack extra boxes. It
// restarts once the box closes.
__main_timerreg .Enabled = false;
((int)MessageBox.Show("Please register Taiyo.\r\n" + "http://www.taiyo-software.example/pocket/taiyo.html" + "", " Unregistered Software", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1)).ToString(cul) ;
__main_timerreg .Enabled = true;
__result= "";
return __result;
}
catch (Exception ee)
{
ShowError(ee, "__main_timerreg_tick");
return "";
}
}
}
}
