/*
 * Astronomical helpers and form event handlers for a sun display: ecliptic-to-equatorial and
 * equatorial-to-horizon conversions, an hour-angle panel, ecliptic chart stepping, a saved-image
 * viewer, registration, settings saving and exit. Every number travels as a string formatted with
 * cul and is read back with ParseNumber, and results land in shared fields such as
 * var__main_m_raz, var__main_az and var__main_jd rather than in return values. Each method returns
 * an empty string, and any exception goes to ShowError with the method name. The coordinate
 * routines read var__main_sl, var__main_gb and var__main_ep, so those fields must be set before
 * they are called; __main_atnq is the shared quadrant-aware arctangent. Several handlers stop
 * timerzod or timercomp while they work and start them again afterwards.
 */
namespace Dbasic
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using Dbasic.EnhancedControls;

    public partial class b4p
    {
        /// <summary>
        /// Rotates the ecliptic direction (longitude elg, latitude ebg, both used as radians) about
        /// the x axis by the angle in var__main_ep, giving a unit vector in equatorial axes. The
        /// right ascension goes to var__main_m_raz and the declination to var__main_m_dez; the
        /// return value carries nothing.
        /// </summary>
        private string __main_ecliptic2equatormoon(string var__main_elg, string var__main_ebg)
        {
            string xComponent = "";
            string yComponent = "";
            string zComponent = "";
            try
            {
                xComponent = (Math.Cos(ParseNumber(var__main_ebg)) * Math.Cos(ParseNumber(var__main_elg))).ToString(cul);
                yComponent = (Math.Cos(ParseNumber(var__main_ebg)) * Math.Sin(ParseNumber(var__main_elg)) * Math.Cos(ParseNumber(var__main_ep)) - Math.Sin(ParseNumber(var__main_ebg)) * Math.Sin(ParseNumber(var__main_ep))).ToString(cul);
                zComponent = (Math.Cos(ParseNumber(var__main_ebg)) * Math.Sin(ParseNumber(var__main_elg)) * Math.Sin(ParseNumber(var__main_ep)) + Math.Sin(ParseNumber(var__main_ebg)) * Math.Cos(ParseNumber(var__main_ep))).ToString(cul);
                // The arguments are passed as (y, x) because __main_atnq divides its first
                // argument by its second.
                this.var__main_m_raz = this.__main_atnq(yComponent, xComponent);
                // Declination comes from Atan of z over the length of the xy projection. It stays
                // within plus or minus pi/2, so no quadrant correction is needed.
                this.var__main_m_dez = Math.Atan(ParseNumber(zComponent) / Math.Sqrt((ParseNumber(xComponent) * ParseNumber(xComponent)) + (ParseNumber(yComponent) * ParseNumber(yComponent)))).ToString(cul);
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "__main_ecliptic2equatormoon");
                return "";
            }
        }

        /// <summary>
        /// Uses the standard parallactic-angle form atan(sin H / (tan(gb)·cos(de) − sin(de)·cos
        /// H)), with H = var__main_sl − ra. Plain Atan is used, so the result lies in (−pi/2, pi/2)
        /// and the signs of numerator and denominator are not separated.
        /// </summary>
        private string __main_parallacticangle(string var__main_ra, string var__main_de)
        {
            try
            {
                return Math.Atan(Math.Sin(ParseNumber(var__main_sl) - ParseNumber(var__main_ra)) / ((Math.Tan(ParseNumber(var__main_gb)) * Math.Cos(ParseNumber(var__main_de))) - (Math.Sin(ParseNumber(var__main_de)) * Math.Cos(ParseNumber(var__main_sl) - ParseNumber(var__main_ra))))).ToString(cul);
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "__main_parallacticangle");
                return "";
            }
        }

        /// <summary>
        /// Stops the ecliptic animation and redraws for the present moment. The Julian date must be
        /// set from the current ticks before the sun position is computed, and the position must
        /// exist before the sun-centred zodiac is drawn.
        /// </summary>
        private string __main_buttzodstop_click()
        {
            try
            {
                this.__main_imgbutteclhead.Text = "Position on Ecliptic";
                this.__main_timerzod.Enabled = false;
                this.__main_juliandate(DateTime.Now.Ticks.ToString(cul));
                this.__main_sunposition();
                this.__main_zodiacsuncentered();
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "__main_buttzodstop_click");
                return "";
            }
        }

        /// <summary>
        /// Draws the saved image chosen by var__main_space ("0" to "4") onto frmspace and labels
        /// the button. If the GIF is missing from b4pdir, only the label changes.
        /// </summary>
        private string __main_showsaved()
        {
            try
            {
                this.__main_frmspace.BackColor = Color.FromArgb(this.__main_frmspace.BackColor.ToArgb());
                bool shown = false;
                string var__main_space = this.var__main_space;
                while (true)
                {
                    if (var__main_space == "0")
                    {
                        if (File.Exists(Path.Combine(this.b4pdir, "solarwind.gif")))
                        {
                            this.__main_frmspace.drawImage(this.__main_frmspace.graphics, this.Other.GetBitmapFromString("solarwind.gif"), -75, 20);
                        }
                        // This diagonal line is drawn for the solar wind view even when the image
                        // file is absent.
                        this.__main_frmspace.line(this.__main_frmspace.graphics, 0, 0, 60, 60, Color.FromArgb(-16777216), true, true);
                        this.__main_imgbuttspace.Text = "Solar Wind";
                        shown = true;
                    }
                    else if (var__main_space == "1")
                    {
                        if (File.Exists(Path.Combine(this.b4pdir, "sunspots.gif")))
                        {
                            this.__main_frmspace.drawImage(this.__main_frmspace.graphics, this.Other.GetBitmapFromString("sunspots.gif"), 10, 20, 230, 240);
                        }
                        this.__main_imgbuttspace.Text = "Sun Spots";
                        shown = true;
                    }
                    else if (var__main_space == "2")
                    {
                        if (File.Exists(Path.Combine(this.b4pdir, "photosphere.gif")))
                        {
                            this.__main_frmspace.drawImage(this.__main_frmspace.graphics, this.Other.GetBitmapFromString("photosphere.gif"), 0, 0, 240, 240);
                        }
                        this.__main_imgbuttspace.Text = "Sun Photosphere (UV)";
                        shown = true;
                    }
                    else if (var__main_space == "3")
                    {
                        if (File.Exists(Path.Combine(this.b4pdir, "aurora-n.gif")))
                        {
                            this.__main_frmspace.drawImage(this.__main_frmspace.graphics, this.Other.GetBitmapFromString("aurora-n.gif"), 10, 20);
                        }
                        this.__main_imgbuttspace.Text = "Auroral Activity NH";
                        shown = true;
                    }
                    else if (var__main_space == "4")
                    {
                        if (File.Exists(Path.Combine(this.b4pdir, "aurora-s.gif")))
                        {
                            this.__main_frmspace.drawImage(this.__main_frmspace.graphics, this.Other.GetBitmapFromString("aurora-s.gif"), 10, 20);
                        }
                        this.__main_imgbuttspace.Text = "Auroral Activity SH";
                        shown = true;
                    }
                    // Any matched value ends the loop, and so does an unmatched non-empty value,
                    // which leaves the form unchanged. Only an empty var__main_space reaches the
                    // next line and retries as "0", so empty falls back to the solar wind view.
                    if (shown || (var__main_space != ""))
                    {
                        break;
                    }
                    var__main_space = "0";
                }
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "__main_showsaved");
                return "";
            }
        }

        /// <summary>
        /// Pauses timerreg while the input box is open. A key equal to var__main_honyaku is stored
        /// and the method returns with the timer left off. A wrong key shows an error, empty input
        /// just closes, and in both cases timerreg is started again after the loop.
        /// </summary>
        private string __main_mnuregister_click()
        {
            try
            {
                this.__main_timerreg.Enabled = false;
                string txt = this.__main_input.Show("Please enter your registration key\r\nand press the [OK] button.", "Registration", "", -1, -1);
                bool flag = false;
                string var_txt = txt;
                while (true)
                {
                    if (var_txt != var__main_honyaku)
                    {
                        if (var_txt != "")
                        {
                            if (var_txt == "")
                            {
                                var_txt = "0";
                                continue;
                            }
                            MessageBox.Show("Wrong registration key!", " Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1).ToString(cul);
                            flag = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }
                    else
                    {
                        // Selects the registry root by its numeric handle, then writes
                        // var__main_honyaku as the "Owner" value under var__main_regkey.
                        this.__main_reg.RootKey(2147483649u);
                        this.__main_reg.SetStringValue(this.var__main_regkey, "Owner", this.var__main_honyaku);
                        MessageBox.Show("The software is now registered. Thank you!", " Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1).ToString(cul);
                        // Disabling the menu item prevents registration from being run again in
                        // this session.
                        this.__main_mnuregister.Enabled = false;
                        return "";
                    }
                    if (flag || (var_txt != ""))
                    {
                        break;
                    }
                    var_txt = "0";
                }
                this.__main_timerreg.Enabled = true;
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "__main_mnuregister_click");
                return "";
            }
        }

        /// <summary>
        /// Closing the ephemeris form stops its refresh timer and hands periodic updates back to
        /// timercomp.
        /// </summary>
        private string __main_frmephem_close()
        {
            try
            {
                this.__main_timerephem.Enabled = false;
                this.__main_timercomp.Enabled = true;
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "__main_frmephem_close");
                return "";
            }
        }

        /// <summary>
        /// Toggles the rise/set panel. The flag var__main_panup is kept as the lowercase string
        /// "true" or "false". When the toggle turns it true, the panel slides from Top 158 down to
        /// 270 and nothing is recomputed. Otherwise the text is rebuilt from the current sun fields
        /// and the panel slides back up to 158.
        /// </summary>
        private string __main_imgbuttpa_click()
        {
            try
            {
                string eot = "";
                string dayNumber = "";
                string text = "";

                this.var__main_panup = (!(this.var__main_panup.ToLower(cul) == "true")).ToString(cul).ToLower(cul);
                if (this.var__main_panup.ToLower(cul) == "true")
                {
                    this.__main_panelmove("158", "270", "1");
                    return "";
                }
                // Day of year plus the fraction of the day elapsed, so 18:00 on day 32 gives
                // 32 + 18/24 = 32.75.
                dayNumber = (DateTime.Now.DayOfYear + (double)(DateTime.Now.Ticks % TimeSpan.TicksPerDay) / TimeSpan.TicksPerHour / 24.0).ToString(cul);
                // The equation of time is a sum of two sines of the fractional day number, in
                // hours. The line below multiplies it by 60 to show minutes with three decimals.
                eot = ((0.0 - (0.170869921174742 * Math.Sin((0.0336997028793971 * ParseNumber(dayNumber)) + 0.465419984181394))) - (0.129890681040717 * Math.Sin((0.0178674832556871 * ParseNumber(dayNumber)) - 0.167936777524864))).ToString(cul);
                // var__main_raz and var__main_dez are scaled by var__main_rad before the degree
                // formatters turn them into text.
                text = text + "Right ascension: " + this.__main_degreera((ParseNumber(this.var__main_raz) * ParseNumber(this.var__main_rad)).ToString(cul)) + Environment.NewLine;
                text = text + "Declination: " + this.__main_degreede((ParseNumber(this.var__main_dez) * ParseNumber(this.var__main_rad)).ToString(cul)) + ", EOT: " + (ParseNumber(eot) * 60.0).ToString("n3", cul) + "m" + Environment.NewLine;
                // A rise value of "0" signals the case with no rise or set, so azimuths are
                // skipped and a single line is shown instead.
                if (!LCompareEqual(this.var__main_rise, "0"))
                {
                    text = text + "Rise: " + this.__main_hours2hhmm(this.var__main_rise) + " at azimuth " + Math.Round(ParseNumber(this.var__main_arise), 1).ToString(cul) + "°" + Environment.NewLine;
                    text = text + "Set: " + this.__main_hours2hhmm(this.var__main_set) + " at azimuth " + Math.Round(ParseNumber(this.var__main_aset), 1).ToString(cul) + "°" + Environment.NewLine;
                }
                else
                {
                    text = text + "Sun never rises or sets" + Environment.NewLine;
                }
                text = text + "Elevation: " + Math.Round(ParseNumber(this.var__main_me), 1).ToString(cul) + "°" + " max. at " + this.__main_hours2hhmm(this.var__main_ltt);
                // The hour angle is in degrees, and the earth turns 15° per hour, so 45° is passed
                // as 3 and shown as "03h00m (45°)".
                text = text + Environment.NewLine + "Current Hour Angle: " + this.__main_hours2hhmmlong((ParseNumber(this.var__main_ha) / 15.0).ToString(cul)) + " (" + Math.Round(ParseNumber(this.var__main_ha), 2).ToString(cul) + "°" + ")";

                this.__main_labriseset.Text = text;
                this.__main_panelmove("270", "158", "-1");
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "__main_imgbuttpa_click");
                return "";
            }
        }

        /// <summary>
        /// Each tick of timersid rebuilds the views through __main_generateviews.
        /// </summary>
        private string __main_timersid_tick()
        {
            try
            {
                this.__main_generateviews();
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "__main_timersid_tick");
                return "";
            }
        }

        /// <summary>
        /// Advances the ecliptic chart by var__main_movdir days on each tick and labels it with the
        /// local date at noon.
        /// </summary>
        private string __main_timerecl_tick()
        {
            try
            {
                // Steps var__main_movdir whole days from the integer part of the local Julian date
                // (jd plus (zt + sv) / 24), then subtracts (zt + sv) / 24 again. The header below
                // adds the same offset back before formatting the date.
                this.var__main_jd = (Math.Floor(ParseNumber(this.var__main_jd) + ((ParseNumber(this.var__main_zt) + ParseNumber(this.var__main_sv)) / 24.0)) + ParseNumber(this.var__main_movdir) - ((ParseNumber(this.var__main_zt) + ParseNumber(this.var__main_sv)) / 24.0)).ToString(cul);
                // Sun position is recomputed before drawing, because the chart reads the new
                // position.
                this.__main_sunposition();
                this.__main_draweclipticchart();
                this.__main_imgbutteclhead.Text = this.__main_jddatetime((ParseNumber(this.var__main_jd) + ((ParseNumber(this.var__main_zt) + ParseNumber(this.var__main_sv)) / 24.0)).ToString(cul), "0") + " Noon";
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "__main_timerecl_tick");
                return "";
            }
        }

        /// <summary>
        /// Toggles the backlight flag, stored as a lowercase "true"/"false" string. It then
        /// switches the hardware backlight to match and sets the menu check from the same string,
        /// so all three stay in step.
        /// </summary>
        private string __main_mnubacklight_click()
        {
            try
            {
                this.var__main_backlight = (!(this.var__main_backlight.ToLower(cul) == "true")).ToString(cul).ToLower(cul);
                if (this.var__main_backlight.ToLower(cul) == "true")
                {
                    this.__main_hard.BackLightOn();
                }
                else
                {
                    this.__main_hard.BackLightNormal();
                }
                this.__main_mnubacklight.Checked = Convert.ToBoolean(this.var__main_backlight.ToLower(cul));
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "__main_mnubacklight_click");
                return "";
            }
        }

        /// <summary>
        /// Copies the longitude, latitude and zone columns (grid column styles 2, 3 and 4) of the
        /// selected city row into the three text boxes. Nothing is applied until those boxes are
        /// read elsewhere.
        /// </summary>
        private string __main_imgbuttselectcity_click()
        {
            try
            {
                this.__main_txtlong.Text = this.__main_tblcity.GetCell(this.__main_tblcity.TableStyles[0].GridColumnStyles[2].MappingName, this.__main_tblcity.CurrentCell.RowNumber, true);
                this.__main_txtlat.Text = this.__main_tblcity.GetCell(this.__main_tblcity.TableStyles[0].GridColumnStyles[3].MappingName, this.__main_tblcity.CurrentCell.RowNumber, true);
                this.__main_txtzt.Text = this.__main_tblcity.GetCell(this.__main_tblcity.TableStyles[0].GridColumnStyles[4].MappingName, this.__main_tblcity.CurrentCell.RowNumber, true);
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "__main_imgbuttselectcity_click");
                return "";
            }
        }

        /// <summary>
        /// Arctangent of x / y with the quadrant fixed from the signs: var__main_pi is added when y
        /// is negative, and var__main_pi2 when y is positive and x negative. For example, x = 1 and
        /// y = −1 gives atan(−1) = −pi/4, plus var__main_pi. With y zero the double division gives
        /// an infinity, so Atan returns ±pi/2 and no correction applies; 0/0 gives NaN.
        /// </summary>
        private string __main_atnq(string var__main_x, string var__main_y)
        {
            try
            {
                string angle = Math.Atan(ParseNumber(var__main_x) / ParseNumber(var__main_y)).ToString(cul);
                if (ParseNumber(var__main_y) < 0.0)
                {
                    angle = (ParseNumber(angle) + ParseNumber(this.var__main_pi)).ToString(cul);
                }
                if (ParseNumber(var__main_y) > 0.0 && ParseNumber(var__main_x) < 0.0)
                {
                    angle = (ParseNumber(angle) + ParseNumber(this.var__main_pi2)).ToString(cul);
                }
                return angle;
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "__main_atnq");
                return "";
            }
        }

        /// <summary>
        /// Rewrites taiyo.ini in b4pdir from scratch, in UTF-8 and not appending. The line order is
        /// longitude, latitude, zone, last city, altitude, followed by 20 lines of "0". Code
        /// reading the file back depends on this exact order.
        /// </summary>
        private string __main_saveinifile()
        {
            try
            {
                this.htStreams.Add("_main_c1", new CStreamWriter(Path.Combine(this.b4pdir, "taiyo.ini"), false, Encoding.UTF8));
                StreamWriter writer = (StreamWriter) this.htStreams["_main_c1"];
                writer.WriteLine(this.var__main_geo_lon);
                writer.WriteLine(this.var__main_geo_lat);
                writer.WriteLine(this.var__main_zt);
                writer.WriteLine(this.var__main_lastcity);
                writer.WriteLine(this.var__main_geo_alt);
                for (int i = 1; i <= 20; i++)
                {
                    writer.WriteLine("0");
                }
                // The stream is closed and its key removed from htStreams, so a later save can add
                // "_main_c1" again.
                if (this.htStreams.Contains("_main_c1"))
                {
                    ((IStream) this.htStreams["_main_c1"]).Close();
                    this.htStreams.Remove("_main_c1");
                    System.GC.Collect();
                }
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "__main_saveinifile");
                return "";
            }
        }

        /// <summary>
        /// Splits decimal hours into whole hours and truncated minutes: 3.755 gives floor 3 and
        /// 0.755·60 = 45.3, so the result is "03h45m". A negative input floors downward, so −0.5
        /// becomes "-01h30m".
        /// </summary>
        private string __main_hours2hhmmlong(string var__main_x)
        {
            try
            {
                string hours = Math.Floor(ParseNumber(var__main_x)).ToString(cul);
                string minutes = ((ParseNumber(var__main_x) - ParseNumber(hours)) * 60.0).ToString(cul);
                return ((int) ParseNumber(hours)).ToString("d2", cul) + "h" + ((int) ParseNumber(minutes)).ToString("d2", cul) + "m";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "__main_hours2hhmmlong");
                return "";
            }
        }

        /// <summary>
        /// Resets the year to the current one and recomputes that year's seasons.
        /// </summary>
        private string __main_buttreturn_click()
        {
            try
            {
                this.var__main_curyy = DateTime.Now.Year.ToString(cul);
                this.__main_computeseasons(this.var__main_curyy);
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "__main_buttreturn_click");
                return "";
            }
        }

        /// <summary>
        /// Converts right ascension r and declination d to horizon coordinates, using var__main_sl
        /// − r as the hour angle and var__main_gb as the latitude. Azimuth goes to var__main_az via
        /// __main_atnq(x, y), and altitude goes to var__main_ho as Atan of z over the horizontal
        /// length.
        /// </summary>
        private string __main_azimuth(string var__main_r, string var__main_d)
        {
            try
            {
                string xComponent = (-Math.Cos(ParseNumber(var__main_d)) * Math.Sin(ParseNumber(var__main_sl) - ParseNumber(var__main_r))).ToString(cul);
                string yComponent = ((Math.Sin(ParseNumber(var__main_d)) * Math.Cos(ParseNumber(var__main_gb))) - ((Math.Cos(ParseNumber(var__main_d)) * Math.Cos(ParseNumber(var__main_sl) - ParseNumber(var__main_r))) * Math.Sin(ParseNumber(var__main_gb)))).ToString(cul);
                string zComponent = ((Math.Sin(ParseNumber(var__main_d)) * Math.Sin(ParseNumber(var__main_gb))) + ((Math.Cos(ParseNumber(var__main_d)) * Math.Cos(ParseNumber(var__main_sl) - ParseNumber(var__main_r))) * Math.Cos(ParseNumber(var__main_gb)))).ToString(cul);
                this.var__main_az = this.__main_atnq(xComponent, yComponent);
                this.var__main_ho = Math.Atan(ParseNumber(zComponent) / Math.Sqrt((ParseNumber(xComponent) * ParseNumber(xComponent)) + (ParseNumber(yComponent) * ParseNumber(yComponent)))).ToString(cul);
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "__main_azimuth");
                return "";
            }
        }

        /// <summary>
        /// var__main_movdir is the day step that __main_timerecl_tick adds each tick. Here it is
        /// set to −5 and timerzod is started.
        /// </summary>
        private string __main_buttzodprev_click()
        {
            try
            {
                this.var__main_movdir = (-5.0).ToString(cul);
                this.__main_timerzod.Enabled = true;
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "__main_buttzodprev_click");
                return "";
            }
        }

        private string __main_exitprogram()
        {
            try
            {
                // Setting cancelClose keeps the main form open.
                if (MessageBox.Show("Sure to close Taiyo?", " Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    this.__main_frmmain.cancelClose = true;
                    return "";
                }
                // Once the user confirms, timercomp is stopped first so no redraw runs while
                // settings are written. The ini file is saved and the path registered before the
                // cursor is restored.
                Cursor.Current = Cursors.WaitCursor;
                this.__main_timercomp.Enabled = false;
                this.__main_saveinifile();
                this.__main_registerpath();
                // On a device where cPPC is "true", the backlight is returned to normal even if
                // the user had switched it on from the menu.
                if (this.cPPC == "true")
                {
                    this.__main_hard.BackLightNormal();
                    this.__main_hard.GCCollect();
                }
                Cursor.Current = Cursors.Default;
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "__main_exitprogram");
                return "";
            }
        }

        /// <summary>
        /// Slides panriseset vertically one step at a time from Top von to nach, with di as the
        /// signed step. For example, ("270", "158", "-1") sets Top to 270, 269, … 158, which is 113
        /// positions. timercomp is off during the slide and is switched on at the end whatever its
        /// earlier state was.
        /// </summary>
        private string __main_panelmove(string var__main_von, string var__main_nach, string var__main_di)
        {
            try
            {
                this.__main_timercomp.Enabled = false;
                double step = ParseNumber(var__main_di);
                double end = ParseNumber(var__main_nach);
                // The loop test depends on the sign of the step: a positive step runs while top ≤
                // end, and a negative one runs while top ≥ end. Either way the last position drawn
                // is exactly the end value.
                for (double top = ParseNumber(var__main_von); step > 0.0 ? (top <= end) : (top >= end); top += step)
                {
                    // DoEvents lets the form repaint between positions; without it only the final
                    // position would be seen.
                    Application.DoEvents();
                    this.__main_panriseset.Top = (int) top;
                }
                this.__main_timercomp.Enabled = true;
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "__main_panelmove");
                return "";
            }
        }
    }
}
