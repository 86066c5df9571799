/*
 * Draws parts of an astronomy display, builds a year's table of equinoxes, solstices and Easter,
 * toggles menu and panel state, and supplies small angle helpers. Numbers are kept as strings in
 * shared var__main_* fields, formatted and parsed with cul, and most methods here read an empty
 * string as 0. Each method catches any exception, passes it to ShowError with its own name, and
 * returns "" or its computed string. __main_computeseasons needs __main_equinoxsolstice to fill
 * rows 1–4 of the shared var__main_est table before it draws them. __main_buttnext_click advances
 * the stored year and redraws that table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// Paints the speedometer bitmap, then draws a needle and the speed as text over it.
		/// </summary>
		private string __main_odometer()
		{
			string needleAngle = "";
			string numberFormat = "";
			try
			{

				//Desc	Speedometer front
				__main_frmmain.drawImage(__main_frmmain.graphics, Other.GetBitmapFromString("images\\speed.bmp"), 0, 25, 80, 105);

				// The needle angle scales speed by 150/var__main_rad and is used as radians by Sin
				// and Cos. For example, speed 1 and rad 150 give an angle of 1 radian.
				needleAngle = (150 * ((var__main_speed == "") ? 0 : double.Parse(var__main_speed, cul)) / ((var__main_rad == "") ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);

				// The needle runs 29 px from the pivot at (39,65). Angle 0 points straight up, and
				// a positive sine moves the tip to the right.
				__main_frmmain.line(__main_frmmain.graphics, 39, 65, (int)(39 + System.Math.Sin((needleAngle == "") ? 0 : double.Parse(needleAngle, cul)) * 29), (int)(65 - System.Math.Cos((needleAngle == "") ? 0 : double.Parse(needleAngle, cul)) * 29), Color.FromArgb(-3750970), false, false);

				// The format string is lowercased. Only a format starting with 'd' takes the
				// integer branch, because "D" formatting is valid only for integer types.
				numberFormat = "N2".ToLower(cul);
				// With "n2" the speed is shown as a double with two decimals in cul's number
				// style. For example, 12.345 is shown as 12.35.
				__main_frmmain.drawString(__main_frmmain.graphics, (numberFormat[0] != 'd') ? ((var__main_speed == "") ? 0 : double.Parse(var__main_speed, cul)).ToString(numberFormat, cul) : ((int)((var__main_speed == "") ? 0 : double.Parse(var__main_speed, cul))).ToString(numberFormat, cul), 7F, 30, 71, 400, 400, Color.FromArgb(-1));
				return "";
			}
			catch (Exception Err)
			{
				ShowError(Err, "__main_odometer");
			}
			return "";
		}
		private string __main_ni_click()
		{

			try
			{
				// Shows the main form again; nothing else is restored here.
				__main_frmmain.show();
				return "";
			}
			catch (Exception Err)
			{
				ShowError(Err, "__main_ni_click");
			}
			return "";
		}
		private string __main_mnuodometer_click()
		{

			try
			{
				// Flips the flag as text. Only a case-insensitive "true" becomes "false", and any
				// other value, "" included, becomes "true".
				var__main_odom = (!(var__main_odom.ToLower(cul) == "true")).ToString(cul).ToLower(cul);
				// Keeps the menu check mark in step with the stored flag.
				__main_mnuodometer.Checked = bool.Parse(var__main_odom.ToLower(cul));
				return "";
			}
			catch (Exception Err)
			{
				ShowError(Err, "__main_mnuodometer_click");
			}
			return "";
		}

		/// <summary>
		/// Fills var__main_est for the given year and draws four event rows plus an Easter row,
		/// each with a 32×32 icon and text beside it.
		/// </summary>
		private string __main_computeseasons(string var__main_yy)
		{
			string textColumn = "";
			string imageColumn = "";
			string left = "";
			string top = "";
			string row = "";
			string text = "";
			double lastRow = 0;
			double counter = 0;

			try
			{

				// Draws over the whole 240×270 area in one colour before the new entries are
				// drawn.
				__main_frmseasons.line(__main_frmseasons.graphics, 0, 0, 240, 270, Color.FromArgb(74, 82, 74), true, true);

				// Must run before the loop, which reads rows 1–4 that this call writes.
				__main_equinoxsolstice(var__main_yy);

				__main_imgbuttes.Text = "Equinoxes & Solstices in " + var__main_yy;

				// For negative latitude the table is read through columns 4 and 6, which hold the
				// opposite season names and icons. The March event is then labelled as the autumn
				// equinox.
				if (((var__main_geo_lat == "") ? 0 : double.Parse(var__main_geo_lat, cul)) < 0)
				{
					textColumn = "4";
					imageColumn = "6";
				}
				else
				{
					textColumn = "3";
					imageColumn = "5";
				}
				// Layout starts with icons at x=30 and the first row at y=25.
				left = "30";
				top = "25";
				row = "1";
				lastRow = 4;
				// The double counter only counts the passes. The string row is the real table
				// index and is stepped on its own, and both start at 1 and grow by 1.
				for (counter = double.Parse(row, cul); counter <= lastRow; counter++)
				{
					__main_frmseasons.drawImage(__main_frmseasons.graphics, Other.GetBitmapFromString("images\\" + ((string[,])var__main_est)[(int)((row == "") ? 0 : double.Parse(row, cul)), (int)((imageColumn == "") ? 0 : double.Parse(imageColumn, cul))]), (int)((left == "") ? 0 : double.Parse(left, cul)), (int)((top == "") ? 0 : double.Parse(top, cul)), (int)(((left == "") ? 0 : double.Parse(left, cul)) + 32), (int)(((top == "") ? 0 : double.Parse(top, cul)) + 32));
					// The text has three lines: the season label, the UT time from column 1, and
					// the local time from column 2.
					text = ((string[,])var__main_est)[(int)((row == "") ? 0 : double.Parse(row, cul)), (int)((textColumn == "") ? 0 : double.Parse(textColumn, cul))] + "\r\n" + ((string[,])var__main_est)[(int)((row == "") ? 0 : double.Parse(row, cul)), 1] + " UT\r\n" + ((string[,])var__main_est)[(int)((row == "") ? 0 : double.Parse(row, cul)), 2] + " LT";
					// The text starts 40 px to the right of the icon and 2 px above its top.
					__main_frmseasons.drawString(__main_frmseasons.graphics, text, 8F, (int)(((left == "") ? 0 : double.Parse(left, cul)) + 40), (int)(((top == "") ? 0 : double.Parse(top, cul)) - 2), 400, 400, Color.FromArgb(-1));
					// Each row is 46 px lower, so tops run 25, 71, 117 and 163. The loop leaves
					// top at 209, which the Easter row below uses.
					top = (((top == "") ? 0 : double.Parse(top, cul)) + 46).ToString(cul);
					row = (((row == "") ? 0 : double.Parse(row, cul)) + 1).ToString(cul);
				}
				__main_frmseasons.drawImage(__main_frmseasons.graphics, Other.GetBitmapFromString("images\\5.gif"), (int)((left == "") ? 0 : double.Parse(left, cul)), (int)((top == "") ? 0 : double.Parse(top, cul)), (int)(((left == "") ? 0 : double.Parse(left, cul)) + 32), (int)(((top == "") ? 0 : double.Parse(top, cul)) + 32));
				// The Easter date comes from __main_dateofeaster for the same year string.
				__main_frmseasons.drawString(__main_frmseasons.graphics, "Date of Easter:\r\n" + __main_dateofeaster(var__main_yy) + ", " + var__main_yy, 8F, (int)(((left == "") ? 0 : double.Parse(left, cul)) + 40), (int)(((top == "") ? 0 : double.Parse(top, cul)) - 2), 400, 400, Color.FromArgb(-1));
				return "";
			}
			catch (Exception Err)
			{
				ShowError(Err, "__main_computeseasons");
			}
			return "";
		}
		private string __main_objectlongitude(string var__main_ra)
		{
			string longitude = "";

			try
			{
				// __main_pai is applied to sl − ra − gl. The result is then negated and brought
				// into the range [−pi, pi] by the checks below.
				longitude = __main_pai((ParseNumber(var__main_sl) - ParseNumber(var__main_ra) - ParseNumber(var__main_gl)).ToString(cul));
				longitude = (0 - ParseNumber(longitude)).ToString(cul);

				// A single add or subtract of pi2 is enough only when the value lies within one
				// turn of the range. For example, 4 becomes about −2.283.
				if (ParseNumber(longitude) > ParseNumber(var__main_pi))
				{
					longitude = (ParseNumber(longitude) - ParseNumber(var__main_pi2)).ToString(cul);
				}
				if (ParseNumber(longitude) < 0 - ParseNumber(var__main_pi))
				{
					longitude = (ParseNumber(longitude) + ParseNumber(var__main_pi2)).ToString(cul);
				}
				return longitude;
			}
			catch (Exception Err)
			{
				ShowError(Err, "__main_objectlongitude");
				// On failure the caller gets "" instead of a number.
				longitude = "";
			}
			return longitude;
		}
		private string __main_imgbutttwiclose_click()
		{

			try
			{
				// Only hides the twilight panel; its contents stay as they were.
				__main_pantwilight.Visible = false;
				return "";
			}
			catch (Exception Err)
			{
				ShowError(Err, "__main_imgbutttwiclose_click");
			}
			return "";
		}
		private string __main_buttnext_click()
		{

			try
			{
				// Moves the stored year forward by one, so "2024" becomes "2025" and an empty year
				// becomes "1". The table is then redrawn for that year.
				var__main_curyy = (((var__main_curyy == "") ? 0 : double.Parse(var__main_curyy, cul)) + 1).ToString(cul);
				__main_computeseasons(var__main_curyy);
				return "";
			}
			catch (Exception Err)
			{
				ShowError(Err, "__main_buttnext_click");
			}
			return "";
		}
		private string __main_mnusundata_click()
		{

			try
			{
				__main_imgbuttephem.Text = "Physical Data";
				// The list is cleared first so repeated clicks don't add the fixed lines twice.
				__main_lstephem.Items.Clear();
				__main_lstephem.Items.Add(" Surface: 70% H, 28% He, 2% other");
				__main_lstephem.Items.Add(" Central: 35% H, 63% He, 2% other");
				__main_lstephem.Items.Add(" Radius: 6,955,000 km (eqt)");
				__main_lstephem.Items.Add(" Axial rotation: 25.38 days");
				// The degree and superscript signs are added as separate chars and appended to the
				// text.
				__main_lstephem.Items.Add(" Equator inclination: 7.25" + '°'.ToString(cul));

				__main_lstephem.Items.Add(" Central density: 150 g/cm" + '³'.ToString(cul));
				__main_lstephem.Items.Add(" Gravitation: 273.98 m/s" + '²'.ToString(cul));
				__main_lstephem.Items.Add(" Mass: 1.9891E+30 kg/cm" + '³'.ToString(cul));
				__main_lstephem.Items.Add(" Escape velocity: 617.7 km/s (eqt)");

				__main_lstephem.Items.Add(" Rotation speed: 28.28 m/s (eqt)");
				__main_lstephem.Items.Add(" Spectral class: G2V");
				__main_lstephem.Items.Add(" B-V color index: 0.65");
				__main_lstephem.Items.Add(" Surface temperature: 5,778" + '°'.ToString(cul) + "K");

				__main_lstephem.Items.Add(" Emission constant: 1.9613 cal/cm" + '²'.ToString(cul) + "/min");
				__main_lstephem.Items.Add(" Emission energy: 3.846E+33 erg/s");
				__main_lstephem.Items.Add(" Luminosity: 137,000 lux");
				__main_lstephem.Items.Add(" Age: 4.57 billion (milliard) years");

				__main_frmephem.show();
				return "";
			}
			catch (Exception Err)
			{
				ShowError(Err, "__main_mnusundata_click");
			}
			return "";
		}
		/// <summary>
		/// Walks every control name of the "main" form. Each control of a listed type is switched
		/// to Tahoma and then made 0.5 pt smaller.
		/// </summary>
		private string __main_changefont()
		{
			string index = "";
			string controlName = "";
			double lastIndex = 0;
			double counter = 0;
			bool fontChanged = false;
			string controlType = null;

			try
			{
				var__main_controls = Other.GetControls("main", "");
				index = "0";
				// lastIndex is length − 1, so an empty array gives −1 and the loop body never
				// runs.
				lastIndex = ((Array)var__main_controls).GetLength(0) - 1;
				for (counter = double.Parse(index, cul); counter <= lastIndex; counter++)
				{
					fontChanged = false;
					// A null name is treated as "".
					controlName = ((string[])var__main_controls)[(int)((index == "") ? 0 : double.Parse(index, cul))] ?? "";
					controlType = Other.ControlType("main", controlName);
					// The loop runs at most twice. An empty type is replaced by "0", which matches
					// no listed type and is not empty, so the second pass always breaks.
					while (true)
					{
						if (controlType == "Form" || controlType == "MenuItems" || controlType == "ListBox" || controlType == "NumUpDown" || controlType == "Button" || controlType == "TextBox" || controlType == "Label" || controlType == "ComboBox" || controlType == "RadioBtn" || controlType == "Table" || controlType == "ImageButton" || controlType == "CheckBox")
						{
							// The Tahoma change happens first. The new Font then reads Name, Size
							// and Style from the control found in htControls under "_" plus the
							// fixed, lowercased name, and keeps all but the size, which drops by
							// 0.5.
							__main_flb.ChangeFont(CEnhancedObject.GetControlStringOrRef("main", controlName), "Tahoma");
							((Control)htControls["_" + Dbasic.Other.FixRuntimeControlName(controlName, "main").ToLower(cul)]).Font = new Font(((Control)htControls["_" + Dbasic.Other.FixRuntimeControlName(controlName, "main").ToLower(cul)]).Font.Name, (float)(((Control)htControls["_" + Dbasic.Other.FixRuntimeControlName(controlName, "main").ToLower(cul)]).Font.Size - 0.5), ((Control)htControls["_" + Dbasic.Other.FixRuntimeControlName(controlName, "main").ToLower(cul)]).Font.Style);
							fontChanged = true;
						}
						if (fontChanged || !(controlType == ""))
						{
							break;
						}
						controlType = "0";
					}
					index = (((index == "") ? 0 : double.Parse(index, cul)) + 1).ToString(cul);
				}
				return "";
			}
			catch (Exception Err)
			{
				ShowError(Err, "__main_changefont");
			}
			return "";
		}
		private string __main_imgbuttes_click()
		{

			try
			{

				__main_frmjahreszeit.drawImage(__main_frmjahreszeit.graphics, Other.GetBitmapFromString("images\\seasons.gif"), 0, 25);

				// When var__main_gb is greater than 0, the labels take the first layout. Otherwise
				// each equinox label trades places with the other, and each solstice label with
				// the other, so a value of exactly 0 gets the second layout.
				if (((var__main_gb == "") ? 0 : double.Parse(var__main_gb, cul)) > 0)
				{
					__main_frmjahreszeit.drawString(__main_frmjahreszeit.graphics, "Vernal equinox", 8F, 140, 210, 400, 400, Color.FromArgb(-1));
					__main_frmjahreszeit.drawString(__main_frmjahreszeit.graphics, "Autumn equinox", 8F, 17, 70, 400, 400, Color.FromArgb(-1));
					__main_frmjahreszeit.drawString(__main_frmjahreszeit.graphics, "Summer solstice", 8F, 160, 80, 400, 400, Color.FromArgb(-1));
					__main_frmjahreszeit.drawString(__main_frmjahreszeit.graphics, "Winter solstice", 8F, 5, 195, 400, 400, Color.FromArgb(-1));
				}
				else
				{
					__main_frmjahreszeit.drawString(__main_frmjahreszeit.graphics, "Autumn equinox", 8F, 140, 210, 400, 400, Color.FromArgb(-1));
					__main_frmjahreszeit.drawString(__main_frmjahreszeit.graphics, "Vernal equinox", 8F, 17, 70, 400, 400, Color.FromArgb(-1));
					__main_frmjahreszeit.drawString(__main_frmjahreszeit.graphics, "Winter solstice", 8F, 160, 80, 400, 400, Color.FromArgb(-1));
					__main_frmjahreszeit.drawString(__main_frmjahreszeit.graphics, "Summer solstice", 8F, 5, 195, 400, 400, Color.FromArgb(-1));
				}

				__main_frmjahreszeit.show();
				return "";
			}
			catch (Exception Err)
			{
				ShowError(Err, "__main_imgbuttes_click");
			}
			return "";
		}
		private string __main_ang(string var__main_x)
		{

			try
			{
				// Reduces degrees to [0, 360) with Floor, so negative input wraps as well. For
				// example, −30 gives 330 and 725 gives 5.
				return (ParseNumber(var__main_x) - System.Math.Floor(ParseNumber(var__main_x) / 360) * 360.0D).ToString(cul);
			}
			catch (Exception Err)
			{
				ShowError(Err, "__main_ang");
			}
			return "";
		}
		private string __main_hrs(string var__main_x)
		{

			try
			{
				// Same reduction to [0, 24). For example, 25.5 gives 1.5 and −1 gives 23.
				return (ParseNumber(var__main_x) - System.Math.Floor(ParseNumber(var__main_x) / 24) * 24.0D).ToString(cul);
			}
			catch (Exception Err)
			{
				ShowError(Err, "__main_hrs");
			}
			return "";
		}
		private string __main_azimuthmoon(string var__main_r, string var__main_d)
		{
			string yComponent = "";
			string zComponent = "";
			string xComponent = "";

			try
			{
				// x, y and z are the parts of a unit vector for angle d and angle sl − r, rotated
				// by angle gb. Only x uses the sine of sl − r.
				xComponent = (0 - System.Math.Cos((var__main_d == "") ? 0 : double.Parse(var__main_d, cul)) * System.Math.Sin(((var__main_sl == "") ? 0 : double.Parse(var__main_sl, cul)) - ((var__main_r == "") ? 0 : double.Parse(var__main_r, cul)))).ToString(cul);
				yComponent = (System.Math.Sin((var__main_d == "") ? 0 : double.Parse(var__main_d, cul)) * System.Math.Cos((var__main_gb == "") ? 0 : double.Parse(var__main_gb, cul)) - System.Math.Cos((var__main_d == "") ? 0 : double.Parse(var__main_d, cul)) * System.Math.Cos(((var__main_sl == "") ? 0 : double.Parse(var__main_sl, cul)) - ((var__main_r == "") ? 0 : double.Parse(var__main_r, cul))) * System.Math.Sin((var__main_gb == "") ? 0 : double.Parse(var__main_gb, cul))).ToString(cul);
				zComponent = (System.Math.Sin((var__main_d == "") ? 0 : double.Parse(var__main_d, cul)) * System.Math.Sin((var__main_gb == "") ? 0 : double.Parse(var__main_gb, cul)) + System.Math.Cos((var__main_d == "") ? 0 : double.Parse(var__main_d, cul)) * System.Math.Cos(((var__main_sl == "") ? 0 : double.Parse(var__main_sl, cul)) - ((var__main_r == "") ? 0 : double.Parse(var__main_r, cul))) * System.Math.Cos((var__main_gb == "") ? 0 : double.Parse(var__main_gb, cul))).ToString(cul);
				// The azimuth comes from __main_atnq(x, y). The result goes into var__main_m_az
				// instead of the return value.
				var__main_m_az = __main_atnq(xComponent, yComponent);

				// The height is atan(z/√(x²+y²)). When x and y are both 0, the double division
				// gives ±Infinity and Atan returns ±π/2 without throwing.
				var__main_m_ho = System.Math.Atan(((zComponent == "") ? 0 : double.Parse(zComponent, cul)) / System.Math.Sqrt(((xComponent == "") ? 0 : double.Parse(xComponent, cul)) * ((xComponent == "") ? 0 : double.Parse(xComponent, cul)) + ((yComponent == "") ? 0 : double.Parse(yComponent, cul)) * ((yComponent == "") ? 0 : double.Parse(yComponent, cul)))).ToString(cul);
				return "";
			}
			catch (Exception Err)
			{
				ShowError(Err, "__main_azimuthmoon");
			}
			return "";
		}
		private string __main_equinoxsolstice(string var__main_jj)
		{
			string millennia = "";
			string julianDay = "";
			string year = "";
			string millenniaSquared = "";
			string millenniaCubed = "";

			try
			{

				// The year is floored, and millennia = year/1000 feeds the squared and cubed terms
				// of each polynomial.
				year = System.Math.Floor((double)((var__main_jj == "") ? 0 : double.Parse(var__main_jj, cul))).ToString(cul);
				millennia = (((year == "") ? 0 : double.Parse(year, cul)) / 1000).ToString(cul);
				millenniaSquared = (((millennia == "") ? 0 : double.Parse(millennia, cul)) * ((millennia == "") ? 0 : double.Parse(millennia, cul))).ToString(cul);
				millenniaCubed = (((millennia == "") ? 0 : double.Parse(millennia, cul)) * ((millennia == "") ? 0 : double.Parse(millennia, cul)) * ((millennia == "") ? 0 : double.Parse(millennia, cul))).ToString(cul);

				// Julian Day of the first event. For year 2000 (m=2): 1721139.2855 + 730484.2752 +
				// 0.2717 − 0.0223 ≈ 2451623.81. Column 1 is that moment in UT. Column 2 adds (zt +
				// sv)/24 days, for example 2 hours = 0.0833 days.
				julianDay = (1721139.2855 + 365.2421376 * ((year == "") ? 0 : double.Parse(year, cul)) + 0.067919 * ((millenniaSquared == "") ? 0 : double.Parse(millenniaSquared, cul)) - 0.0027879 * ((millenniaCubed == "") ? 0 : double.Parse(millenniaCubed, cul))).ToString(cul);
				((string[,])var__main_est)[1, 1] = __main_jddatetime(julianDay, "1");
				((string[,])var__main_est)[1, 2] = __main_jddatetime((((julianDay == "") ? 0 : double.Parse(julianDay, cul)) + (((var__main_zt == "") ? 0 : double.Parse(var__main_zt, cul)) + ((var__main_sv == "") ? 0 : double.Parse(var__main_sv, cul))) / 24).ToString(cul), "1");
				((string[,])var__main_est)[1, 3] = "Spring equinox: ";
				((string[,])var__main_est)[1, 4] = "Autumn equinox: ";
				((string[,])var__main_est)[1, 5] = "1.gif";
				((string[,])var__main_est)[1, 6] = "3.gif";
				// Row 2 uses its own coefficients. Rows 1–4 hold the events in the order of their
				// northern labels in column 3: spring, summer, autumn, winter.
				julianDay = (1721233.2486 + 365.2417284 * ((year == "") ? 0 : double.Parse(year, cul)) - 0.053018 * ((millenniaSquared == "") ? 0 : double.Parse(millenniaSquared, cul)) + 0.009332 * ((millenniaCubed == "") ? 0 : double.Parse(millenniaCubed, cul))).ToString(cul);
				((string[,])var__main_est)[2, 1] = __main_jddatetime(julianDay, "1");
				((string[,])var__main_est)[2, 2] = __main_jddatetime((((julianDay == "") ? 0 : double.Parse(julianDay, cul)) + (((var__main_zt == "") ? 0 : double.Parse(var__main_zt, cul)) + ((var__main_sv == "") ? 0 : double.Parse(var__main_sv, cul))) / 24).ToString(cul), "1");
				((string[,])var__main_est)[2, 3] = "Summer solstice: ";
				((string[,])var__main_est)[2, 4] = "Winter solstice: ";
				((string[,])var__main_est)[2, 5] = "2.gif";
				((string[,])var__main_est)[2, 6] = "4.gif";
				// In row 3 the north and south labels and icons are the reverse of row 1.
				julianDay = (1721325.6978 + 365.2425055 * ((year == "") ? 0 : double.Parse(year, cul)) - 0.126689 * ((millenniaSquared == "") ? 0 : double.Parse(millenniaSquared, cul)) + 0.0019401 * ((millenniaCubed == "") ? 0 : double.Parse(millenniaCubed, cul))).ToString(cul);
				((string[,])var__main_est)[3, 1] = __main_jddatetime(julianDay, "1");
				((string[,])var__main_est)[3, 2] = __main_jddatetime((((julianDay == "") ? 0 : double.Parse(julianDay, cul)) + (((var__main_zt == "") ? 0 : double.Parse(var__main_zt, cul)) + ((var__main_sv == "") ? 0 : double.Parse(var__main_sv, cul))) / 24).ToString(cul), "1");
				((string[,])var__main_est)[3, 3] = "Autumn equinox: ";
				((string[,])var__main_est)[3, 4] = "Spring equinox: ";
				((string[,])var__main_est)[3, 5] = "3.gif";
				((string[,])var__main_est)[3, 6] = "1.gif";
				// Row 4 mirrors row 2. Row 0 and column 0 of var__main_est are never written here.
				julianDay = (1721414.392 + 365.2428898 * ((year == "") ? 0 : double.Parse(year, cul)) - 0.010965 * ((millenniaSquared == "") ? 0 : double.Parse(millenniaSquared, cul)) - 0.0084885 * ((millenniaCubed == "") ? 0 : double.Parse(millenniaCubed, cul))).ToString(cul);
				((string[,])var__main_est)[4, 1] = __main_jddatetime(julianDay, "1");
				((string[,])var__main_est)[4, 2] = __main_jddatetime((((julianDay == "") ? 0 : double.Parse(julianDay, cul)) + (((var__main_zt == "") ? 0 : double.Parse(var__main_zt, cul)) + ((var__main_sv == "") ? 0 : double.Parse(var__main_sv, cul))) / 24).ToString(cul), "1");
				((string[,])var__main_est)[4, 3] = "Winter solstice: ";
				((string[,])var__main_est)[4, 4] = "Summer solstice: ";
				((string[,])var__main_est)[4, 5] = "4.gif";
				((string[,])var__main_est)[4, 6] = "2.gif";
				return "";
			}
			catch (Exception Err)
			{
				ShowError(Err, "__main_equinoxsolstice");
			}
			return "";
		}
		private string __main_butteclhalt_click()
		{

			try
			{
				// Only stops the timer; nothing that was drawn is reset.
				__main_timerecl.Enabled = false;
				return "";
			}
			catch (Exception Err)
			{
				ShowError(Err, "__main_butteclhalt_click");
			}
			return "";
		}
		private string __main_imgbuttprev_click()
		{

			try
			{
				// Steps var__main_space back by one but not below zero, so "0" stays "0".
				// __main_showsaved then runs with the new value.
				var__main_space = (((var__main_space == "") ? 0 : double.Parse(var__main_space, cul)) - 1).ToString(cul);
				if (((var__main_space == "") ? 0 : double.Parse(var__main_space, cul)) < 0)
				{
					var__main_space = "0";
				}
				__main_showsaved();
				return "";
			}
			catch (Exception Err)
			{
				ShowError(Err, "__main_imgbuttprev_click");
			}
			return "";
		}
		private string __main_mnuecliptic_click()
		{

			try
			{
				// The timer is turned off before the chart is drawn and the form is shown.
				__main_timercomp.Enabled = false;
				__main_draweclipticchart();
				__main_frmecliptic.show();
				return "";
			}
			catch (Exception Err)
			{
				ShowError(Err, "__main_mnuecliptic_click");
			}
			return "";
		}
	}
}
