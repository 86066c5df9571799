/*
 * Computes sun and moon positions and shows them on the form: it converts ecliptic and horizontal
 * coordinates to equatorial ones, plots the sun, the moon and the gl/gb point on a world map and
 * on a sky strip, and fills labels and a list with ephemeris text and times to the next rise, set
 * and transit. Numbers live in shared string fields formatted with cul and are parsed back on each
 * use, and a shared field holding "" reads as 0. The conversion methods write their results into
 * shared fields (raz/dez, eraz/edez) that the drawing and display code reads afterwards, so they
 * must run first. Every method returns "" and passes any exception to ShowError with its own name
 * instead of letting it propagate.
 */
namespace  Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// Clicking the clock button sets __main_scb back to 0.
		/// </summary>
		private string __main_imgbuttclock_click()
		{
			const string functionName = "__main_imgbuttclock_click";
			try
			{
				__main_scb.Value = 0;
				return "";
			}
			catch (System.Exception __err)
			{
				ShowError(__err, functionName);
				return "";
			}
		}

		/// <summary>
		/// Turns an angle into minutes-and-seconds text at 15 degrees per hour. x*rad/15 gives
		/// hours, the fraction of an hour times 60 gives minutes, and the fraction of a minute
		/// times 60 gives seconds. For example, if x*rad is 1.875 then hrs is 0.125, f is 7.5, sec
		/// is 30 and the result is "7m30s".
		/// </summary>
		private string __main_degreetimemmss(string var__main_x)
		{
			const string functionName = "__main_degreetimemmss";
			string var__main_hrs = "";
			string var__main_wholehours = "";
			string var__main_sec = "";
			string var__main_e = "";
			string var__main_f = "";
			string var__main_g = "";
			string var__main_h = "";
			try
			{
				var__main_hrs = (((var__main_x == "" ? 0d : double.Parse(var__main_x, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))) / 15d).ToString(cul);
				// Only the fractional part of the hours goes on into minutes, so any whole hours are
				// dropped from the text.
				var__main_wholehours = System.Math.Floor(double.Parse(var__main_hrs, cul)).ToString(cul);
				var__main_f = ((double.Parse(var__main_hrs, cul) - double.Parse(var__main_wholehours, cul)) * 60d).ToString(cul);
				var__main_sec = ((double.Parse(var__main_f, cul) - System.Math.Floor(double.Parse(var__main_f, cul))) * 60d).ToString(cul);
				// g keeps only the fractional seconds, so they can be added back after rounding to
				// one decimal.
				var__main_g = (double.Parse(var__main_sec, cul) - System.Math.Floor(double.Parse(var__main_sec, cul))).ToString(cul);
				// The lowercased format starts with 'd', so the integer branch runs and minutes
				// print through "d1", with at least one digit.
				var__main_e = "D1".ToLower(cul);
				string var__main_D1 = var__main_e[0] == 'd' ? ((int)double.Parse(var__main_f, cul)).ToString(var__main_e, cul) : double.Parse(var__main_f, cul).ToString(var__main_e, cul);
				var__main_h = "D2".ToLower(cul);
				string var__main_D2 = var__main_h[0] == 'd' ? ((int)double.Parse(var__main_sec, cul)).ToString(var__main_h, cul) : double.Parse(var__main_sec, cul).ToString(var__main_h, cul);
				// D2 pads the whole seconds to two digits, but it is parsed back and added to g,
				// so the seconds print as a plain number with no leading zero. For example, 5
				// whole seconds plus a g of 0.4 give "5.4s".
				return var__main_D1 + "m" + (double.Parse(var__main_D2, cul) + System.Math.Round(double.Parse(var__main_g, cul), 1)).ToString(cul) + "s";
			}
			catch (System.Exception __err)
			{
				ShowError(__err, functionName);
				return "";
			}
		}

		/// <summary>
		/// Redraws both panels of frmsunearth: the world map at y 20..160 with point markers, and
		/// the star background from y 160 down with the horizon curve, a sidereal-time line and
		/// equatorial sun and moon markers. juliandate is called with the current tick count, and
		/// sunposition runs before raz and dez are read. moonlongitude runs before m_raz and m_dez
		/// are read.
		/// </summary>
		private string __main_generateviews()
		{
			const string functionName = "__main_generateviews";
			string var__main_x = "";
			string var__main_y = "";
			string var__main_a = "";
			string var__main_ns = "";
			string var__main_we = "";
			string var__main_g = "";
			string var__main_h = "";
			string var__main_c = "";
			try
			{
				__main_frmsunearth.drawImage(__main_frmsunearth.graphics, Other.GetBitmapFromString("images\\worldmap.bmp"), 0, 20, 240, 140);
				__main_frmsunearth.drawImage(__main_frmsunearth.graphics, Other.GetBitmapFromString("images\\starbkg.bmp"), 0, 160, 240, 252);
				__main_juliandate(System.DateTime.Now.Ticks.ToString(cul));
				__main_sunposition();
				// x is the longitude in degrees, and a negative value gets "W". Multiplying by
				// 0.6667 converts it to pixels around column 120, so ±180 lands near 0 and 240,
				// the edges of the 240-wide map.
				var__main_x = (double.Parse(__main_objectlongitude(var__main_raz), cul) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString(cul);
				var__main_y = (double.Parse(var__main_x, cul) * (0.6667d)).ToString(cul);
				// Declination uses the same scale: +90 gives a = 60 and y = 20, the map's top
				// edge, while -90 gives y = 140.
				var__main_a = ((var__main_dez == "" ? 0d : double.Parse(var__main_dez, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)) * (0.6667d)).ToString(cul);
				if (double.Parse(var__main_x, cul) < 0d)
				{
					var__main_we = ("W ");
				}
				else
				{
					var__main_we = ("E ");
				}
				if ((var__main_dez == "" ? 0d : double.Parse(var__main_dez, cul)) < 0d)
				{
					var__main_ns = ("S ");
				}
				else
				{
					var__main_ns = ("N ");
				}
				// Screen y grows downward, so the scaled declination is subtracted from 80.
				__main_frmsunearth.circle(__main_frmsunearth.graphics, (int)(120d + double.Parse(var__main_y, cul)), (int)(80d - double.Parse(var__main_a, cul)), 4, System.Drawing.Color.FromArgb(-256), true);
				// gl and gb go through the same mapping as a smaller radius-2 dot. gb is also the
				// latitude term that azimuth2equatorial reads.
				var__main_g = ((var__main_gl == "" ? 0d : double.Parse(var__main_gl, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)) * (0.6667d)).ToString(cul);
				var__main_h = ((var__main_gb == "" ? 0d : double.Parse(var__main_gb, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)) * (0.6667d)).ToString(cul);
				__main_frmsunearth.circle(__main_frmsunearth.graphics, (int)(120d + double.Parse(var__main_g, cul)), (int)(80d - double.Parse(var__main_h, cul)), 2, System.Drawing.Color.FromArgb(-65536), true);
				// The label shows the hemisphere letters with the absolute longitude, and the
				// signed declination in degrees.
				__main_imgbuttcoords.Text = var__main_we + __main_gps2degrees(System.Math.Abs(double.Parse(var__main_x, cul)).ToString(cul)) + "   " + var__main_ns + __main_degreede(((var__main_dez == "" ? 0d : double.Parse(var__main_dez, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString(cul));
				__main_moonlongitude();
				var__main_x = (double.Parse(__main_objectlongitude(var__main_m_raz), cul) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString(cul);
				var__main_y = (double.Parse(var__main_x, cul) * (0.6667d)).ToString(cul);
				var__main_a = ((var__main_m_dez == "" ? 0d : double.Parse(var__main_m_dez, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)) * (0.6667d)).ToString(cul);
				__main_frmsunearth.circle(__main_frmsunearth.graphics, (int)(120d + double.Parse(var__main_y, cul)), (int)(80d - double.Parse(var__main_a, cul)), 4, System.Drawing.Color.FromArgb(-1), true);
				// Sidereal time sl is scaled by rad and divided by 15 to give hours.
				__main_imgbuttsid.Text = ("Sidereal time: " + __main_hours2hhmm((((var__main_sl == "" ? 0d : double.Parse(var__main_sl, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))) / 15d).ToString(cul)));
				// Azimuth 0 and altitude 0 give the first horizon point. eraz and edez come back
				// in degrees. In the lower panel x runs leftward from 240 as right ascension
				// grows, and y = 206 - 0.657*declination puts +70 at y 160 and -70 at y 252.
				__main_azimuth2equatorial("0", "0", var__main_sl);
				var__main_y = (240d - (0.6667d) * (var__main_eraz == "" ? 0d : double.Parse(var__main_eraz, cul))).ToString(cul);
				var__main_c = (206d - (0.6571428571428571d) * (var__main_edez == "" ? 0d : double.Parse(var__main_edez, cul))).ToString(cul);
				// Steps azimuth through 0, 10, ..., 360, which is 37 points, dividing each by rad
				// to get radians. Each horizon point is joined to the previous one, and ending at
				// 360 brings the curve back to its start.
				for (var__main_h = (("0")); double.Parse(var__main_h, cul) <= double.Parse("360".ToLower(cul), cul); var__main_h = ((double.Parse(var__main_h, cul) + double.Parse("10".ToLower(cul), cul)).ToString(cul)))
				{
					__main_azimuth2equatorial((double.Parse(var__main_h, cul) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString(cul), "0", var__main_sl);
					var__main_x = (240d - (0.6667d) * (var__main_eraz == "" ? 0d : double.Parse(var__main_eraz, cul))).ToString(cul);
					var__main_a = (206d - (0.6571428571428571d) * (var__main_edez == "" ? 0d : double.Parse(var__main_edez, cul))).ToString(cul);
					// When the previous column lies right of the new one, the segment's start is
					// moved onto the new column, so that step draws a vertical segment there.
					if (double.Parse(var__main_y, cul) > double.Parse(var__main_x, cul))
					{
						var__main_y = (var__main_x);
					}
					__main_frmsunearth.line(__main_frmsunearth.graphics, (int)double.Parse(var__main_y, cul), (int)double.Parse(var__main_c, cul), (int)double.Parse(var__main_x, cul), (int)double.Parse(var__main_a, cul), System.Drawing.Color.FromArgb(-3750970), false, false);
					// The end of this segment becomes the start of the next one.
					var__main_y = (var__main_x);
					var__main_c = (var__main_a);
				}
				// A vertical line at the sidereal-time column spans the lower panel from y 160 to
				// 253, using the same right-to-left mapping as right ascension.
				var__main_x = (240d - (0.6667d) * (var__main_sl == "" ? 0d : double.Parse(var__main_sl, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString(cul);
				__main_frmsunearth.line(__main_frmsunearth.graphics, (int)double.Parse(var__main_x, cul), 160, (int)double.Parse(var__main_x, cul), 253, System.Drawing.Color.FromArgb(0, 255, 0), false, false);
				// raz and dez hold radians and are scaled by rad here, unlike eraz and edez, which
				// azimuth2equatorial already stores in degrees.
				var__main_x = (240d - (0.6667d) * (var__main_raz == "" ? 0d : double.Parse(var__main_raz, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString(cul);
				var__main_a = (206d - (0.6571428571428571d) * (var__main_dez == "" ? 0d : double.Parse(var__main_dez, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString(cul);
				__main_frmsunearth.circle(__main_frmsunearth.graphics, (int)double.Parse(var__main_x, cul), (int)double.Parse(var__main_a, cul), 4, System.Drawing.Color.FromArgb(-256), true);
				// The moon is placed in the sky strip by the same mapping, from m_raz and m_dez.
				var__main_x = (240d - (0.6667d) * (var__main_m_raz == "" ? 0d : double.Parse(var__main_m_raz, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString(cul);
				var__main_a = (206d - (0.6571428571428571d) * (var__main_m_dez == "" ? 0d : double.Parse(var__main_m_dez, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString(cul);
				__main_frmsunearth.circle(__main_frmsunearth.graphics, (int)double.Parse(var__main_x, cul), (int)double.Parse(var__main_a, cul), 4, System.Drawing.Color.FromArgb(-1), true);
				return "";
			}
			catch (System.Exception __err)
			{
				ShowError(__err, functionName);
				return "";
			}
		}

		/// <summary>
		/// Closing this form stops its own timer and re-enables timercomp. frmecliptic_close does
		/// the same with timerecl.
		/// </summary>
		private string __main_frmzodiac_close()
		{
			const string functionName = "__main_frmzodiac_close";
			try
			{
				__main_timerzod.Enabled = false;
				__main_timercomp.Enabled = true;
				return "";
			}
			catch (System.Exception __err)
			{
				ShowError(__err, functionName);
				return "";
			}
		}

		/// <summary>
		/// Fills the next-set, next-rise and next-transit labels. y is the clock time shifted by
		/// offset ticks and expressed as decimal hours: 14:30:36 gives 14 + 0.5 + 0.01 = 14.51. set
		/// - y and rise - y pass through __main_hrs and are then formatted by hours2hhmmss.
		/// </summary>
		private string __main_nextriseset()
		{
			const string functionName = "__main_nextriseset";
			string var__main_x = "";
			string var__main_y = "";
			try
			{
				var__main_y = (new System.DateTime((long)(System.DateTime.Now.Ticks + (var__main_offset == "" ? 0d : double.Parse(var__main_offset, cul)))).Hour + new System.DateTime((long)(System.DateTime.Now.Ticks + (var__main_offset == "" ? 0d : double.Parse(var__main_offset, cul)))).Minute / (60d) + new System.DateTime((long)(System.DateTime.Now.Ticks + (var__main_offset == "" ? 0d : double.Parse(var__main_offset, cul)))).Second / (3600d)).ToString(cul);
				var__main_x = __main_hrs(((var__main_set == "" ? 0d : double.Parse(var__main_set, cul)) - double.Parse(var__main_y, cul)).ToString(cul));
				__main_imgbuttnextset.Text = __main_hours2hhmmss(var__main_x);
				var__main_x = __main_hrs(((var__main_rise == "" ? 0d : double.Parse(var__main_rise, cul)) - double.Parse(var__main_y, cul)).ToString(cul));
				__main_imgbuttnextrise.Text = __main_hours2hhmmss(var__main_x);
				// Transit uses 24 minus ha/15 hours, so an ha of 30 gives 22 before __main_hrs is
				// applied.
				var__main_x = __main_hrs((24d - (var__main_ha == "" ? 0d : double.Parse(var__main_ha, cul)) / (15d)).ToString(cul));
				__main_imgbuttnexttransit.Text = __main_hours2hhmmss(var__main_x);
				return "";
			}
			catch (System.Exception __err)
			{
				ShowError(__err, functionName);
				return "";
			}
		}

		/// <summary>
		/// Stores -5 in the shared movdir field and enables timerecl.
		/// </summary>
		private string __main_butteclprev_click()
		{
			const string functionName = "__main_butteclprev_click";
			try
			{
				var__main_movdir = "-5";
				__main_timerecl.Enabled = true;
				return "";
			}
			catch (System.Exception __err)
			{
				ShowError(__err, functionName);
				return "";
			}
		}

		/// <summary>
		/// Only taps with y &lt; 100 do anything. x &lt; 80 opens the odometer, and x &gt; 160
		/// opens the moon. x from 80 to 160, including both bounds, does nothing. Empty coordinate
		/// strings count as 0, so they land in the odometer area.
		/// </summary>
		private string __main_frmmain_mousedown(string var__main_x, string var__main_y)
		{
			const string functionName = "__main_frmmain_mousedown";
			try
			{
				if ((var__main_x == "" ? 0d : double.Parse(var__main_x, cul)) < (80d))
				{
					if ((var__main_y == "" ? 0d : double.Parse(var__main_y, cul)) < (100d))
					{
						__main_mnuodometer_click();
						return "";
					}
				}
				if ((var__main_x == "" ? 0d : double.Parse(var__main_x, cul)) > (160d))
				{
					if ((var__main_y == "" ? 0d : double.Parse(var__main_y, cul)) < (100d))
					{
						__main_mnumoon_click();
					}
				}
				return "";
			}
			catch (System.Exception __err)
			{
				ShowError(__err, functionName);
				return "";
			}
		}

		/// <summary>
		/// Stops the ecliptic timer and hands control back to timercomp.
		/// </summary>
		private string __main_frmecliptic_close()
		{
			const string functionName = "__main_frmecliptic_close";
			try
			{
				__main_timerecl.Enabled = false;
				__main_timercomp.Enabled = true;
				return "";
			}
			catch (System.Exception __err)
			{
				ShowError(__err, functionName);
				return "";
			}
		}

		/// <summary>
		/// Rotates ecliptic longitude elg and latitude ebg, in radians, by the angle ep about the x
		/// axis to get an equatorial unit vector (c, a, b). Right ascension and declination go into
		/// the shared raz and dez fields in radians. For example, elg = π/2 and ebg = 0 give c = 0,
		/// a = cos ep and b = sin ep, so dez equals ep.
		/// </summary>
		private string __main_ecliptic2equator(string var__main_elg, string var__main_ebg)
		{
			const string functionName = "__main_ecliptic2equator";
			string var__main_a = "";
			string var__main_b = "";
			string var__main_c = "";
			try
			{
				var__main_c = (System.Math.Cos((var__main_ebg == "" ? 0d : double.Parse(var__main_ebg, cul))) * System.Math.Cos((var__main_elg == "" ? 0d : double.Parse(var__main_elg, cul)))).ToString(cul);
				var__main_a = (System.Math.Cos((var__main_ebg == "" ? 0d : double.Parse(var__main_ebg, cul))) * System.Math.Sin((var__main_elg == "" ? 0d : double.Parse(var__main_elg, cul))) * System.Math.Cos((var__main_ep == "" ? 0d : double.Parse(var__main_ep, cul))) - System.Math.Sin((var__main_ebg == "" ? 0d : double.Parse(var__main_ebg, cul))) * System.Math.Sin((var__main_ep == "" ? 0d : double.Parse(var__main_ep, cul)))).ToString(cul);
				var__main_b = (System.Math.Cos((var__main_ebg == "" ? 0d : double.Parse(var__main_ebg, cul))) * System.Math.Sin((var__main_elg == "" ? 0d : double.Parse(var__main_elg, cul))) * System.Math.Sin((var__main_ep == "" ? 0d : double.Parse(var__main_ep, cul))) + System.Math.Sin((var__main_ebg == "" ? 0d : double.Parse(var__main_ebg, cul))) * System.Math.Cos((var__main_ep == "" ? 0d : double.Parse(var__main_ep, cul)))).ToString(cul);
				 var__main_raz = (__main_atnq(var__main_a, var__main_c));
				 // Declination is the arctangent of b over the length in the equator plane. If
				 // that length is 0, the division yields an infinity and Atan returns ±π/2 instead
				 // of throwing.
				 var__main_dez = (System.Math.Atan(double.Parse(var__main_b, cul) / System.Math.Sqrt(double.Parse(var__main_c, cul) * double.Parse(var__main_c, cul) + double.Parse(var__main_a, cul) * double.Parse(var__main_a, cul)))).ToString(cul);
				return "";
			}
			catch (System.Exception __err)
			{
				ShowError(__err, functionName);
				return "";
			}
		}

		/// <summary>
		/// Converts azimuth a and altitude h, in radians, at sidereal time st into equatorial
		/// coordinates, using gb as the rotation angle. Unlike ecliptic2equator it stores degrees,
		/// in eraz and edez.
		/// </summary>
		private string __main_azimuth2equatorial(string var__main_a, string var__main_h, string var__main_st)
		{
			const string functionName = "__main_azimuth2equatorial";
			string var__main_a1 = "";
			string var__main_b = "";
			string var__main_c = "";
			try
			{
				var__main_c = (0d - System.Math.Cos((var__main_h == "" ? 0d : double.Parse(var__main_h, cul))) * System.Math.Sin((var__main_a == "" ? 0d : double.Parse(var__main_a, cul)))).ToString(cul);
				var__main_a1 = (System.Math.Sin((var__main_h == "" ? 0d : double.Parse(var__main_h, cul))) * System.Math.Cos((var__main_gb == "" ? 0d : double.Parse(var__main_gb, cul))) - System.Math.Cos((var__main_h == "" ? 0d : double.Parse(var__main_h, cul))) * System.Math.Cos((var__main_a == "" ? 0d : double.Parse(var__main_a, cul))) * System.Math.Sin((var__main_gb == "" ? 0d : double.Parse(var__main_gb, cul)))).ToString(cul);
				var__main_b = (System.Math.Sin((var__main_h == "" ? 0d : double.Parse(var__main_h, cul))) * System.Math.Sin((var__main_gb == "" ? 0d : double.Parse(var__main_gb, cul))) + System.Math.Cos((var__main_h == "" ? 0d : double.Parse(var__main_h, cul))) * System.Math.Cos((var__main_a == "" ? 0d : double.Parse(var__main_a, cul))) * System.Math.Cos((var__main_gb == "" ? 0d : double.Parse(var__main_gb, cul)))).ToString(cul);
				// The hour angle from atnq(c, a1) is subtracted from st, the difference goes
				// through pai, and multiplying by rad leaves eraz in degrees.
				var__main_eraz = ((double.Parse(__main_pai(((var__main_st == "" ? 0d : double.Parse(var__main_st, cul)) - double.Parse(__main_atnq(var__main_c, var__main_a1), cul)).ToString(cul)), cul) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)))).ToString(cul);
				// Declination is computed as in ecliptic2equator but scaled by rad, so edez is in
				// degrees.
				var__main_edez = ((System.Math.Atan(double.Parse(var__main_b, cul) / System.Math.Sqrt(double.Parse(var__main_c, cul) * double.Parse(var__main_c, cul) + double.Parse(var__main_a1, cul) * double.Parse(var__main_a1, cul))) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)))).ToString(cul);
				return "";
			}
			catch (System.Exception __err)
			{
				ShowError(__err, functionName);
				return "";
			}
		}

		/// <summary>
		/// Formats decimal hours as HH:mm:ss text. The result wraps within one day.
		/// </summary>
		private string __main_hours2hhmmss(string var__main_x)
		{
			const string functionName = "__main_hours2hhmmss";
			try
			{
				// None of the Replace calls match "HH:mm:ss", so the format stays as written. It
				// is also stored in the shared timeFormat field.
				timeFormat = ("HH:mm:ss".Replace("M", "m").Replace("S", "s").Replace("T", "t"));
				// DateTime ticks are 100 ns, so one hour is 3.6e10 ticks.
				var__main_x = (((var__main_x == "" ? 0d : double.Parse(var__main_x, cul)) * 3.6e+10d).ToString(cul));
				// Taking the remainder modulo 8.64e11 ticks, one day, wraps the value. For
				// example, 9.18e11 ticks (25.5 h) leaves 5.4e10, which prints as 01:30:00.
				var__main_x = (this.Other.DateTimeParse(var__main_x, timeFormat) % 8.64e+11d).ToString(cul);
				// A negative remainder makes the DateTime constructor throw. The catch then shows
				// the error and returns "".
				return new System.DateTime((long)double.Parse(var__main_x, cul)).ToString(timeFormat, cul);
			}
			catch (System.Exception __err)
			{
				ShowError(__err, functionName);
				return "";
			}
		}

		/// <summary>
		/// Rebuilds the ephemeris list from shared fields. raz, dez and l_sun are scaled by rad
		/// into degrees, the rectangular coordinates are rounded to 6 places and the distance to 9.
		/// Magnitude and diameter are rounded to 3 places.
		/// </summary>
		private string __main_showephemerides()
		{
			const string functionName = "__main_showephemerides";
			try
			{
				__main_imgbuttephem.Text = ("Sun Ephemerides");
				// Clearing first stops repeated calls from appending a second copy of every row.
				__main_lstephem.Items.Clear();
				__main_lstephem.Items.Add(" Right Ascension: " + __main_degreera(((var__main_raz == "" ? 0d : double.Parse(var__main_raz, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString(cul)));
				__main_lstephem.Items.Add(" Declination: " + __main_degreede(((var__main_dez == "" ? 0d : double.Parse(var__main_dez, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString(cul)));
				__main_lstephem.Items.Add(" Ecliptic Longitude: " + System.Math.Round((var__main_l_sun == "" ? 0d : double.Parse(var__main_l_sun, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)), 3).ToString(cul) + "°");
				__main_lstephem.Items.Add(" Rectangular X: " + System.Math.Round((var__main_x_sun == "" ? 0d : double.Parse(var__main_x_sun, cul)), 6).ToString(cul));
				__main_lstephem.Items.Add(" Rectangular Y: " + System.Math.Round((var__main_y_sun == "" ? 0d : double.Parse(var__main_y_sun, cul)), 6).ToString(cul));
				__main_lstephem.Items.Add(" Rectangular Z: " + System.Math.Round((var__main_z_sun == "" ? 0d : double.Parse(var__main_z_sun, cul)), 6).ToString(cul));
				__main_lstephem.Items.Add(" Distance: " + System.Math.Round((var__main_r_sun == "" ? 0d : double.Parse(var__main_r_sun, cul)), 9).ToString(cul) + " AU");
				__main_lstephem.Items.Add(" Visual Magnitude: " + System.Math.Round((var__main_mv == "" ? 0d : double.Parse(var__main_mv, cul)), 3).ToString(cul));
				__main_lstephem.Items.Add(" Diameter: " + System.Math.Round((var__main_sd == "" ? 0d : double.Parse(var__main_sd, cul)), 3).ToString(cul) + " arc min");
				// r_sun divided by 173.14463348442 and multiplied by pi2 is handed to
				// degreetimemmss as an angle. That method scales it by rad and divides by 15 to
				// produce the "Mm S.Ss" text.
				__main_lstephem.Items.Add(" Light time: " + __main_degreetimemmss((((var__main_r_sun == "" ? 0d : double.Parse(var__main_r_sun, cul)) / (173.14463348442d)) * (var__main_pi2 == "" ? 0d : double.Parse(var__main_pi2, cul))).ToString(cul)));
				return "";
			}
			catch (System.Exception __err)
			{
				ShowError(__err, functionName);
				return "";
			}
		}

		/// <summary>
		/// Closing the main form ends the program through exitprogram.
		/// </summary>
		private string __main_frmmain_close()
		{
			const string functionName = "__main_frmmain_close";
			try
			{
				__main_exitprogram();
				return "";
			}
			catch (System.Exception __err)
			{
				ShowError(__err, functionName);
				return "";
			}
		}
	}
}
