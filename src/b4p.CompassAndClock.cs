/*
 * Draws one frame of the sun compass and clock display and holds the small helpers it relies on. A
 * redraw applies the time offset, gets the Julian date and sun position from shared fields, paints
 * the horizon, sky gauges, clock or odometer and compass or moon panel, sets the label texts, then
 * works out rise and set azimuths and transit time. All state lives in the partial class's
 * var__main_* string fields: numbers are written with ToString(cul) and read back with
 * double.Parse(cul), and an empty string reads as 0. Every method here catches any exception,
 * passes it to ShowError with its own name, and returns an empty string.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Dbasic
    {
    public partial class b4p
        {
        /// <summary>
        /// Recomputes the sun's position for now plus the user offset and redraws the whole
        /// display. The order matters: the Julian date and sun position must be set before any
        /// altitude or azimuth is read, and the constellation table must already be filled, because
        /// its column 1 supplies the label text.
        /// </summary>
        private string __main_drawcompass()
            {
            string twilightSuffix = "";
            string needleX = "";
            string needleY = "";
            string altitude = "";
            string constAbbrev = "";
            string dotColor = "";
            try
                {
                // The scrollbar value is in tenths of an hour, since 3.6e10 ticks of 100 ns make
                // one hour. For example, a value of 25 gives 9e10 ticks, which is 2.5 hours ahead.
                var__main_offset = ((__main_scb.Value / 10d)
                *3.6e10).ToString(cul);
                // Dividing degrees by var__main_rad gives radians; the code treats rad as degrees
                // per radian elsewhere, as in ho*rad being compared with -6 and shown with a
                // degree sign. If rad is empty it reads as 0, so this divides by zero and gives
                // Infinity or NaN rather than throwing.
                var__main_gl = ((((var__main_geo_lon == "") ? 0d : double.Parse((
                var__main_geo_lon), cul)) / ((var__main_rad == "") ? 0d : double.Parse((
                var__main_rad), cul)))).ToString(cul);
                var__main_gb = ((((var__main_geo_lat == "") ? 0d : double.Parse((
                var__main_geo_lat), cul)) / ((var__main_rad == "") ? 0d : double.Parse((
                var__main_rad), cul)))).ToString(cul);
                // The offset is added to the current ticks as a double before being passed on as a
                // string, so the Julian date reflects the shifted time and not the wall clock.
                __main_juliandate((DateTime.Now.Ticks + ((var__main_offset == "") ? 0d : double.Parse((
                var__main_offset), cul))).ToString(cul));
                __main_sunposition();
                // Converts the sun's altitude from radians to degrees once, so the twilight tests
                // below can compare it with whole-degree limits.
                altitude = (((var__main_ho == "") ? 0d : double.Parse((
                var__main_ho), cul)) * ((var__main_rad == "") ? 0d : double.Parse((
                var__main_rad), cul))).ToString(cul);
                // These tests pick the horizon image variant: above 0 none, 0 to -6 "-0", -6 to
                // -12 "-6", -12 to -18 "-12", and below -18 "-18". Each test uses strict
                // comparisons, so at exactly 0, -6, -12 or -18 no branch sets the suffix and it
                // keeps its empty starting value.
                if (((altitude == "") ? 0d : double.Parse((
                altitude), cul)) > 0d)
                    {
                    twilightSuffix = "";
                    }
                if (((altitude == "") ? 0d : double.Parse((
                altitude), cul)) > -6d)
                    {
                    if (((altitude == "") ? 0d : double.Parse((
                    altitude), cul)) < 0d)
                        {
                        twilightSuffix = "-0";
                        }
                    }
                if (((altitude == "") ? 0d : double.Parse((
                altitude), cul)) > -12d)
                    {
                    if (((altitude == "") ? 0d : double.Parse((
                    altitude), cul)) < -6d)
                        {
                        twilightSuffix = "-6";
                        }
                    }
                if (((altitude == "") ? 0d : double.Parse((
                altitude), cul)) > -18d)
                    {
                    if (((altitude == "") ? 0d : double.Parse((
                    altitude), cul)) < -12d)
                        {
                        twilightSuffix = "-12";
                        }
                    }
                if (((altitude == "") ? 0d : double.Parse((
                altitude), cul)) < -18d)
                    {
                    twilightSuffix = "-18";
                    }
                // A positive latitude in radians picks the "horizon-n" image set; zero or negative
                // picks "horizon-s". Both fill the same 240 by 245 area starting at y 155.
                if (((var__main_gb == "") ? 0d : double.Parse((
                var__main_gb), cul)) > 0d)
                    {
                    __main_frmmain.drawImage(__main_frmmain.graphics, this.Other.GetBitmapFromString(("images\\horizon-n" + (twilightSuffix + ".jpg"))), 0, 155, 240, 245);
                    }
                else
                    {
                    __main_frmmain.drawImage(__main_frmmain.graphics, this.Other.GetBitmapFromString(("images\\horizon-s" + (twilightSuffix + ".jpg"))), 0, 155, 240, 245);
                    }
                // The hour-angle-like value comes from __main_pai applied to sl minus raz, then
                // converted to degrees; it is stored in a shared field and is not read again in
                // this method.
                var__main_ha = ((double.Parse((
                __main_pai((((((var__main_sl == "") ? 0d : double.Parse((
                var__main_sl), cul)) - ((var__main_raz == "") ? 0d : double.Parse((
                var__main_raz), cul)))).ToString(cul)))), cul) * ((var__main_rad == "") ? 0d : double.Parse((
                var__main_rad), cul)))).ToString(cul);
                // In odometer mode, speed is the change in sun distance (r_sun times au) since the
                // previous redraw. It has to be computed before last_r_sun is overwritten below,
                // or the difference would always be zero.
                if (((var__main_odom.ToLower(cul)) == ("true")))
                    {
                    var__main_speed = ((((((var__main_r_sun == "") ? 0d : double.Parse((
                    var__main_r_sun), cul)) * ((var__main_au == "") ? 0d : double.Parse((
                    var__main_au), cul)))) - ((var__main_last_r_sun == "") ? 0d : double.Parse((
                    var__main_last_r_sun), cul)))).ToString(cul);
                    __main_odometer();
                    }
                else
                    {
                    __main_analogclock();
                    }
                // Saved on every redraw, in both modes, so the first odometer frame after a switch
                // measures from the previous frame and not from a stale value.
                var__main_last_r_sun = ((((var__main_r_sun == "") ? 0d : double.Parse((
                var__main_r_sun), cul)) * ((var__main_au == "") ? 0d : double.Parse((
                var__main_au), cul)))).ToString(cul);
                // Two separate DateTime.Now reads build the date and time parts, each shifted by
                // the same offset and formatted with the shared dateFormat and timeFormat.
                __main_imgbuttclock.Text = ((((((new System.DateTime(((long)(DateTime.Now.Ticks + ((var__main_offset == "") ? 0d : double.Parse((
                var__main_offset), cul))))).ToString(dateFormat, cul) + ("    " +
                new System.DateTime(((long)(DateTime.Now.Ticks + ((var__main_offset == "") ? 0d : double.Parse((
                var__main_offset), cul))))).ToString(timeFormat, cul))))))));
                // The dot colour for the horizon plot depends on whether the sun is below the
                // horizon; ho is still in radians here, and its sign is the same in degrees.
                if (((var__main_ho == "") ? 0d : double.Parse((
                var__main_ho), cul)) < 0d)
                    {
                    dotColor = "-8093052";
                    }
                else
                    {
                    dotColor = "-256";
                        }
                __main_frmmain.drawImage(__main_frmmain.graphics, this.Other.GetBitmapFromString("images\\lcdlevel.bmp"), 80, 25, 160, 105);
                // The right-hand panel shows either moon data or the compass. Only the compass
                // branch draws the azimuth needle.
                if (((var__main_moon.ToLower(cul)) == ("true")))
                    {
                    __main_getmoondata();
                    }
                else
                    {
                    __main_frmmain.drawImage(__main_frmmain.graphics, this.Other.GetBitmapFromString("images\\lcdcomp.bmp"), 160, 25, 240, 105);
                    // The needle starts at the centre (200, 65) and has length 25. Azimuth 0
                    // points straight up because screen y grows downward. For example, az = π/2
                    // gives a tip at (225, 65), pointing right.
                    needleX = ((200d + (System.Math.Sin(((var__main_az == "") ? 0d : double.Parse((
                    var__main_az), cul))) * 25d))).ToString(cul);
                    needleY = ((65d - (System.Math.Cos(((var__main_az == "") ? 0d : double.Parse((
                    var__main_az), cul))) * 25d))).ToString(cul);
                    __main_frmmain.line(__main_frmmain.graphics, (int)200, (int)65, (int)((needleX == "") ? 0d : double.Parse((
                    needleX), cul)), (int)((needleY == "") ? 0d : double.Parse((
                    needleY), cul)), System.Drawing.Color.FromArgb(-1), false, false);
                    __main_frmmain.circle(__main_frmmain.graphics, (int)((needleX == "") ? 0d : double.Parse((
                    needleX), cul)), (int)((needleY == "") ? 0d : double.Parse((
                    needleY), cul)), (int)4, System.Drawing.Color.FromArgb(-256), true);
                    ;
                    }
                // The horizon plot maps azimuth in degrees to x as azimuth minus 60, and altitude
                // to y as 218 minus 0.67 per degree. For example, azimuth 180° and altitude 30°
                // give (120, 197) after the int cast truncates 197.9.
                if (((var__main_gb == "") ? 0d : double.Parse((
                var__main_gb), cul)) > 0d)
                    {
                    __main_frmmain.circle(__main_frmmain.graphics, (int)((-60d +
                        (((var__main_az == "") ? 0d : double.Parse((
                    var__main_az), cul)) * ((var__main_rad == "") ? 0d : double.Parse((
                    var__main_rad), cul))))), (int)((218d -
                    ((((var__main_ho == "") ? 0d : double.Parse((
                    var__main_ho), cul)) * ((var__main_rad == "") ? 0d : double.Parse((
                    var__main_rad), cul)))) * 0.67)), (int)4, System.Drawing.Color.FromArgb((int)((dotColor == "") ? 0d : double.Parse((
                    dotColor), cul))), true);
                    ;
                    }
                else
                    {
                    // The southern layout shifts azimuth by -240 degrees and passes the result
                    // through __main_ang before it is used as x; y uses the same altitude scale as
                    // the northern branch.
                    __main_frmmain.circle(__main_frmmain.graphics, (int)double.Parse(
                    __main_ang((-240d + (((var__main_az == "") ? 0d : double.Parse((
                    var__main_az), cul)) * ((var__main_rad == "") ? 0d : double.Parse((
                    var__main_rad), cul)))).ToString(cul)), cul), (int)((218d - (((var__main_ho == "") ? 0d : double.Parse((
                    var__main_ho), cul)) * ((var__main_rad == "") ? 0d : double.Parse((
                    var__main_rad), cul))) * 0.67)), (int)4, System.Drawing.Color.FromArgb((int)((dotColor == "") ? 0d : double.Parse((
                    dotColor), cul))), true);
                        ;
                    }
                // The meridian altitude in degrees is 90 minus latitude plus declination in the
                // north, and 90 plus latitude minus declination in the south. geo_lat is already
                // in degrees and dez is in radians, which is why only dez is multiplied by rad.
                // For example, latitude 50 and declination 20° give 60.
                if (((var__main_gb == "") ? 0d : double.Parse((
                var__main_gb), cul)) > 0d)
                    {
                    var__main_me = ((90d -
                    ((var__main_geo_lat == "") ? 0d : double.Parse((
                    var__main_geo_lat), cul)) +
                    (((var__main_dez == "") ? 0d : double.Parse((
                    var__main_dez), cul)) * ((var__main_rad == "") ? 0d : double.Parse((
                    var__main_rad), cul))))).ToString(cul);
                    }
                else
                    {
                    var__main_me = ((90d + (((var__main_geo_lat == "") ? 0d : double.Parse((
                    var__main_geo_lat), cul)) -
                        (((var__main_dez == "") ? 0d : double.Parse((
                    var__main_dez), cul)) * ((var__main_rad == "") ? 0d : double.Parse((
                    var__main_rad), cul)))))).ToString(cul);
                    ;
                    }
                // The gauge line is drawn in RGB(172, 0, 0) once the azimuth reaches π radians,
                // meaning half a turn, and in RGB(0, 0, 172) before that. This reuses dotColor, so
                // the horizon dot above must already have been drawn.
                if (((var__main_az == "") ? 0d : double.Parse((
                var__main_az), cul)) >= ((var__main_pi == "") ? 0d : double.Parse((
                var__main_pi), cul)))
                    {
                    dotColor = (System.Drawing.Color.FromArgb(172, 0, 0).ToArgb()).ToString(cul);
                    }
                else
                    {
                    dotColor = (System.Drawing.Color.FromArgb(0, 0, 172).ToArgb()).ToString(cul);
                    }
                // The vertical gauge at x 120 rises from y 84 by 0.556 pixels per degree, so 90°
                // comes to about 50 pixels. With a meridian altitude of 60 the top is at
                // int(50.64), which is 50.
                __main_frmmain.line(__main_frmmain.graphics, (int)120, (int)84, (int)120, (int)(84d - (((var__main_me == "") ? 0d : double.Parse((
                var__main_me), cul)) * 0.556)), System.Drawing.Color.FromArgb((int)((dotColor == "") ? 0d : double.Parse((
                dotColor), cul))), false, false);
                // The crossbar sits one pixel lower than the line top and spans x 110 to 130, so
                // it marks the noon height on the gauge.
                __main_frmmain.line(__main_frmmain.graphics, (int)110, (int)(85d - (((var__main_me == "") ? 0d : double.Parse((
                var__main_me), cul)) * 0.556)), (int)130, (int)(85d - (((var__main_me == "") ? 0d : double.Parse((
                var__main_me), cul)) * 0.556)), System.Drawing.Color.FromArgb(-1), false, false);
                // The sun marker on the gauge is drawn only while the sun is above the horizon, on
                // the same 0.556 px per degree scale as the crossbar.
                if (((var__main_ho == "") ? 0d : double.Parse((
                var__main_ho), cul)) > 0d)
                    {
                    __main_frmmain.circle(__main_frmmain.graphics, (int)120, (int)(85d -
                        (((((var__main_ho == "") ? 0d : double.Parse((
                    var__main_ho), cul)) * ((var__main_rad == "") ? 0d : double.Parse((
                    var__main_rad), cul)))) * 0.556)), (int)4, System.Drawing.Color.FromArgb(-256), true);
                        ;
                    }
                // The twilight label takes the altitude rounded to whole degrees, as a string.
                __main_imgbutttwi.Text = (__main_gettwilight((System.Math.Round((((var__main_ho == "") ? 0d : double.Parse((
                var__main_ho), cul)) * ((var__main_rad == "") ? 0d : double.Parse((
                var__main_rad), cul))), 0)).ToString(cul)));
                // Azimuth and altitude labels are rounded to one decimal and formatted with cul,
                // so the decimal mark follows that culture.
                __main_imgbuttaz.Text = ("Azm " + (System.Math.Round((((var__main_az == "") ? 0d : double.Parse((
                var__main_az), cul)) * ((var__main_rad == "") ? 0d : double.Parse((
                var__main_rad), cul))), 1).ToString(cul)) + (('°').ToString(cul)));
                __main_imgbuttalt.Text = ("Alt " + (System.Math.Round((((var__main_ho == "") ? 0d : double.Parse((
                var__main_ho), cul)) * ((var__main_rad == "") ? 0d : double.Parse((
                var__main_rad), cul))), 1).ToString(cul)) + (('°').ToString(cul)));
                // __main_getconstellation is given the sun's ecliptic longitude in degrees and
                // must return a row index from 0 to 12. Any other index throws, so the catch below
                // runs and the rise, set and transit steps are skipped for this frame.
                constAbbrev = ((string[,])(var__main_cs))[(int)double.Parse(
                __main_getconstellation((((var__main_l_sun ==
                    "") ? 0d : double.Parse((
                var__main_l_sun), cul)) * ((var__main_rad == "") ? 0d : double.Parse((
                var__main_rad), cul))).ToString(cul)), cul), 1];
                __main_imgbuttconst.Text = constAbbrev == null ? "" : constAbbrev;
                // Each call to __main_risesetazimuth overwrites both lra and lsa, so the rise
                // value has to be copied right after the -1 pass, and the set value right after
                // the +1 pass.
                __main_sunriseset((-1d).ToString(cul));
                __main_risesetazimuth(var__main_dez, var__main_gb);
                var__main_arise = var__main_lra;
                __main_sunriseset((1d).ToString(cul));
                __main_risesetazimuth(var__main_dez, var__main_gb);
                var__main_aset = var__main_lsa;
                // The transit time is the midpoint of rise and set. For example, rise 6.5 and set
                // 18.5 give 6.5 + 6 = 12.5, which is then passed through __main_hrs.
                var__main_ltt = (__main_hrs(((((var__main_rise == "") ? 0d : double.Parse((
                var__main_rise), cul)) +
                    (((((((var__main_set == "") ? 0d : double.Parse((
                var__main_set), cul)) - ((var__main_rise == "") ? 0d : double.Parse((
                var__main_rise), cul)))) / 2d))))).ToString(cul)));
                __main_nextriseset();
                return "";
                }
            catch (System.Exception localException1)
                {
                ShowError(localException1, "__main_drawcompass");
                return "";
                }
            }
        /// <summary>
        /// Sets the movement direction code to "5" and starts the eclipse timer; the timer's
        /// handler does the actual stepping.
        /// </summary>
        private string __main_butteclnext_click()
            {
            try
                {
                ;
                var__main_movdir = ("5");
                __main_timerecl.Enabled = true;
                return "";
                }
            catch (System.Exception localException1)
                {
                ShowError(localException1, "__main_butteclnext_click");
                return "";
                }
            }
        /// <summary>
        /// Downloads the image chosen by var__main_space to a fixed local file name, then shows the
        /// saved image. The wait cursor is set first so it shows for the whole download.
        /// </summary>
        private string __main_imgbuttrenew_click()
            {
            try
                {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                ;
                // "0" and the empty string share the first source, so a space field that was never
                // set behaves like 0. Values outside 0 to 4 download nothing, but __main_showsaved
                // still runs and shows whatever file is chosen there.
                switch (var__main_space)
                    {
                case "0":
                case "":
                    __main_getimage(("http://www.swpc.noaa.gov/SWN/sw_dials.gif"), ("solarwind.gif"));
                    break;
                case "1":
                    __main_getimage(("http://sohowww.nascom.nasa.gov/data/realtime/mdi_igr/512/latest.jpg"), ("sunspots.gif"));
                    break;
                case "2":
                    __main_getimage(("http://sohowww.nascom.nasa.gov/data/realtime/eit_304/256/latest.gif"), ("photosphere.gif"));
                    break;
                case "3":
                    __main_getimage(("http://www.swpc.noaa.gov/pmap/gif/pmapNst.gif"), ("aurora-n.gif"));
                    break;
                case "4":
                    __main_getimage(("http://www.sec.noaa.gov/pmap/gif/pmapSst.gif"), ("aurora-s.gif"));
                    break;
                    }
                __main_showsaved();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                ;
                return "";
                }
            catch (System.Exception localException1)
                {
                ShowError(localException1, "__main_imgbuttrenew_click");
                return "";
                }
            }
        /// <summary>
        /// When the sun–earth form closes, its sidereal timer stops and the compass timer resumes,
        /// so only one of them drives redraws at a time.
        /// </summary>
        private string __main_frmsunearth_close()
            {
            try
                {
                ;
                __main_timersid.Enabled = false;
                __main_timercomp.Enabled = true;
                return "";
                }
            catch (System.Exception localException1)
                {
                ShowError(localException1, "__main_frmsunearth_close");
                return "";
                }
            }
        /// <summary>
        /// Moves the season display back one year. An empty year reads as 0, which gives -1 before
        /// the seasons are recomputed.
        /// </summary>
        private string __main_buttprev_click()
            {
            try
                {
                ;
                var__main_curyy = ((((var__main_curyy == "") ? 0d : double.Parse((
                var__main_curyy), cul))) - 1d).ToString(cul);
                __main_computeseasons(var__main_curyy);
                return "";
                }
            catch (System.Exception localException1)
                {
                ShowError(localException1, "__main_buttprev_click");
                return "";
                }
            }
        /// <summary>
        /// Draws the analog clock face and its three hands, centred at (39, 65), for now plus the
        /// user offset. It is called from the redraw only when odometer mode is off.
        /// </summary>
        private string __main_analogclock()
            {
            string hourAngle = "";
            string minuteAngle = "";
            string secondAngle = "";
            try
                {
                __main_frmmain.drawImage(__main_frmmain.graphics, this.Other.GetBitmapFromString("images\\lcduhr.bmp"), 0, 25, 80, 105);
                // Seconds and minutes are 6 degrees per unit and are converted to radians by
                // dividing by rad. For example, 15 seconds gives 90°, so the second hand's tip
                // lands at (68, 65).
                secondAngle = (((((new System.DateTime(((long)(DateTime.Now.Ticks + ((var__main_offset == "") ? 0d : double.Parse((
                var__main_offset), cul)))))).Second)) * 6d) / ((var__main_rad == "") ? 0d : double.Parse((
                var__main_rad), cul))).ToString(cul);
                minuteAngle = (((((new System.DateTime(((long)(DateTime.Now.Ticks + ((var__main_offset == "") ? 0d : double.Parse((
                var__main_offset), cul)))))).Minute)) * 6d) / ((var__main_rad == "") ? 0d : double.Parse((
                var__main_rad), cul))).ToString(cul);
                // The hour angle is the hour plus minutes/60, times 30 degrees. With a 24-hour
                // clock this can reach about 719.5°, but sin and cos repeat every turn, so 14:30
                // and 2:30 point the same way.
                hourAngle = (((((new System.DateTime(((long)(DateTime.Now.Ticks + ((var__main_offset == "") ? 0d : double.Parse((
                var__main_offset), cul)))))).Hour + (new System.DateTime(((long)(DateTime.Now.Ticks + ((var__main_offset == "") ? 0d : double.Parse((
                var__main_offset), cul)))))).Minute / 60d)) * 30d) / ((var__main_rad == "") ? 0d : double.Parse((
                var__main_rad), cul))).ToString(cul);
                // The hand lengths are 29, 22 and 15 pixels for second, minute and hour. Each end
                // point is the centre plus sin for x and minus cos for y, so angle 0 points up.
                __main_frmmain.line(__main_frmmain.graphics, (int)39, (int)65, (int)(39d + (System.Math.Sin(((secondAngle == "") ? 0d : double.Parse((
                secondAngle), cul))) * 29d)), (int)(65d - (System.Math.Cos(((secondAngle == "") ? 0d : double.Parse((
                secondAngle), cul))) * 29d)), System.Drawing.Color.FromArgb(-3750970), false, false);
                __main_frmmain.line(__main_frmmain.graphics, (int)39, (int)65, (int)(39d + (System.Math.Sin(((minuteAngle == "") ? 0d : double.Parse((
                minuteAngle), cul))) * 22d)), (int)(65d - (System.Math.Cos(((minuteAngle == "") ? 0d : double.Parse((
                minuteAngle), cul))) * 22d)), System.Drawing.Color.FromArgb(-1), false, false);
                __main_frmmain.line(__main_frmmain.graphics, (int)39, (int)65, (int)(39d + (System.Math.Sin(((hourAngle == "") ? 0d : double.Parse((
                hourAngle), cul))) * 15d)), (int)(65d - (System.Math.Cos(((hourAngle == "") ? 0d : double.Parse((
                hourAngle), cul))) * 15d)), System.Drawing.Color.FromArgb(-1), false, false);
                ;
                return "";
                }
            catch (System.Exception localException1)
                {
                ShowError(localException1, "__main_analogclock");
                return "";
                }
            }
        /// <summary>
        /// Converts a Julian date string into calendar text. The mode picks the output: "0" or
        /// empty gives yyyy/MM/dd, "1" adds " - " and the time, "2" gives MM/dd, and "3" gives the
        /// time only. Any other mode returns an empty string.
        /// </summary>
        private string __main_jddatetime(string var__main_jdt,
        string var__main_modus)
            {
            string dTerm = "";
            string dayNumber = "";
            string eTerm = "";
            string dayPart = "";
            string dayValue = "";
            string alpha = "";
            string aTerm = "";
            string bTerm = "";
            string month = "";
            string result = "";
            string cTerm = "";
            string shiftedJd = "";
            string year = "";
            string day = "";
            try
                {
                // Adding 0.5 moves the day start from noon to midnight. The integer part then
                // gives the day number, and the fraction gives the time of day. For example,
                // 2451545.0 becomes 2451545.5, with day number 2451545 and fraction 0.5.
                shiftedJd = (((var__main_jdt == "") ? 0d : double.Parse((
                var__main_jdt), cul)) + 0.5).ToString(cul);
                dayNumber = (System.Math.Floor(((double)((shiftedJd == "") ? 0d : double.Parse((
                shiftedJd), cul))))).ToString(cul);
                dayPart = ((((shiftedJd == "") ? 0d : double.Parse((
                shiftedJd), cul)) - ((dayNumber == "") ? 0d : double.Parse((
                dayNumber), cul)))).ToString(cul);
                // The Gregorian century correction applies only from day number 2299161 on. For
                // 2451545, alpha is floor(584328.75 / 36524.25), which is 15, and A is 2451545 + 1
                // + 15 - 3, which is 2451558.
                if (((dayNumber == "") ? 0d : double.Parse((
                dayNumber), cul)) >= 2299161d)
                    {
                    alpha = (System.Math.Floor(((double)((((dayNumber == "") ? 0d : double.Parse((
                    dayNumber), cul)) - 1867216.25d) / 36524.25d))) *
                    1d).ToString(cul);
                    aTerm = ((((dayNumber == "") ? 0d : double.Parse((
                    dayNumber), cul)) + 1d + ((((alpha == "") ? 0d : double.Parse((
                    alpha), cul)))) -
                    (System.Math.Floor(((double)((alpha == "") ? 0d : double.Parse((
                    alpha), cul))) / 4d))) * 1d).ToString(cul);
                    ;
                    }
                // Below that day number A is the day number itself, so earlier dates come out in
                // the Julian calendar.
                if (((dayNumber == "") ? 0d : double.Parse((
                dayNumber), cul)) < 2299161d)
                    {
                    aTerm = dayNumber;
                    }
                // Continuing the example: B is 2453082, C is floor(2452959.9 / 365.25), which is
                // 6715, and D is floor(365.25 × 6715), which is 2452653.
                bTerm = ((((aTerm == "") ? 0d : double.Parse((
                aTerm), cul)) + 1524d)).ToString(cul);
                cTerm = (System.Math.Floor(((double)((((bTerm == "") ? 0d : double.Parse((
                bTerm), cul)) - 122.1d) / 365.25d))) * 1d).ToString(cul);
                dTerm = (System.Math.Floor(((double)((365.25d *
                ((cTerm == "") ? 0d : double.Parse((
                cTerm), cul)))))) *
                1d).ToString(cul);
                // E counts months from a March-based year. With B − D = 429, E is floor(429 /
                // 30.6001), which is 14, and the day with its fraction is 429 − 428 + 0.5, which
                // is 1.5.
                eTerm = (System.Math.Floor(((double)((((bTerm == "") ? 0d : double.Parse((
                bTerm), cul)) - ((dTerm == "") ? 0d : double.Parse((
                dTerm), cul))) / 30.6001d))) * 1d).ToString(cul);
                dayValue = ((((((bTerm == "") ? 0d : double.Parse((
                bTerm), cul)) - ((dTerm == "") ? 0d : double.Parse((
                dTerm), cul))) -
                (System.Math.Floor(((double)((30.6001d * ((eTerm == "") ? 0d : double.Parse((
                eTerm), cul))))))) + ((dayPart == "") ? 0d : double.Parse((
                dayPart), cul))))).ToString(cul);
                // E of 13 or less means March to December of year C − 4716. E of 14 or 15 means
                // January or February of the next year, C − 4715. In the example, E = 14 gives
                // month 1, year 2000.
                if (((eTerm == "") ? 0d : double.Parse((
                eTerm), cul)) <= 13d)
                    {
                    month = ((((eTerm == "") ? 0d : double.Parse((
                    eTerm), cul)) - 1d)).ToString(cul);
                    year = ((((cTerm == "") ? 0d : double.Parse((
                    cTerm), cul)) - 4716d)).ToString(cul);
                    }
                if (((eTerm == "") ? 0d : double.Parse((
                eTerm), cul)) > 13d)
                    {
                    month = ((((eTerm == "") ? 0d : double.Parse((
                    eTerm), cul)) - 13d)).ToString(cul);
                    year = ((((cTerm == "") ? 0d : double.Parse((
                    cTerm), cul)) - 4715d)).ToString(cul);
                    }
                // The whole day and the leftover fraction are split here, and the fraction is
                // turned into hours. In the example, day 1 leaves 0.5, which becomes 12 hours.
                day = (System.Math.Floor(((double)((dayValue == "") ? 0d : double.Parse((
                dayValue), cul))))).ToString(cul);
                dayValue = ((((((dayValue == "") ? 0d : double.Parse((
                dayValue), cul)) - ((day == "") ? 0d : double.Parse((
                day), cul)))) * 24d)).ToString(cul);
                // Month and day are zero-padded to two digits; "d2" works like "D2" for integers.
                // The year is not padded, so the example prints "2000/01/01".
                switch (var__main_modus)
                    {
                case "0":
                case "":
                    result = (year) + ("/") + (((int)((month == "") ? 0d : double.Parse((
                    month), cul))).ToString(("D2".ToLower(cul)), cul)) + ("/") + (((int)((day == "") ? 0d : double.Parse((
                    day), cul))).ToString(("D2".ToLower(cul)), cul));
                    break;
                case "1":
                    result = (year) + ("/") + (((int)((month == "") ? 0d : double.Parse((
                    month), cul))).ToString(("D2".ToLower(cul)), cul)) + ("/") + (((int)((day == "") ? 0d : double.Parse((
                    day), cul))).ToString(("D2".ToLower(cul)), cul)) + (" - ") + __main_hours2hhmm((dayValue));
                    break;
                case "2":
                    result = ((((int)((month == "") ? 0d : double.Parse((
                    month), cul))).ToString(("D2".ToLower(cul)), cul)) + "/" + ((((int)((day == "") ? 0d : double.Parse((
                    day), cul))).ToString(("D2".ToLower(cul)), cul))));
                    break;
                case "3":
                    result = __main_hours2hhmm((dayValue));
                    break;
                    }
                return result;
                }
            catch (System.Exception localException1)
                {
                ShowError(localException1, "__main_jddatetime");
                return "";
                }
            }
        /// <summary>
        /// Stops the sidereal timer before handing over to the ecliptic menu handler, so it does
        /// not keep firing while that view is active.
        /// </summary>
        private string __main_imgbuttecliptic_click()
            {
            try
                {
                ;
                __main_timersid.Enabled = false;
                __main_mnuecliptic_click();
                return "";
                }
            catch (System.Exception localException1)
                {
                ShowError(localException1, "__main_imgbuttecliptic_click");
                return "";
                }
            }
        /// <summary>
        /// Fills 13 rows of the shared constellation table in zodiac order from Pisces, including
        /// Ophiuchus as row 9. Column 0 holds the full name and column 1 the abbreviation that the
        /// redraw shows. var__main_cs must already be a string[,] with at least 13 rows and 2
        /// columns, or the cast or indexing throws into the catch.
        /// </summary>
        private string __main_loadconstellations()
            {
            try
                {
                ;
                ((string[,])(var__main_cs))[0, (0)] = ("Pisces");
                ((string[,])(var__main_cs))[0, (1)] = ("Psc");
                ((string[,])(var__main_cs))[1, (0)] = ("Aries");
                ((string[,])(var__main_cs))[1, (1)] = ("Ari");
                ((string[,])(var__main_cs))[2, (0)] = ("Taurus");
                ((string[,])(var__main_cs))[2, (1)] = ("Tau");
                ((string[,])(var__main_cs))[3, (0)] = ("Gemini");
                ((string[,])(var__main_cs))[3, (1)] = ("Gem");
                ((string[,])(var__main_cs))[4, (0)] = ("Cancer");
                ((string[,])(var__main_cs))[4, (1)] = ("Cnc");
                ((string[,])(var__main_cs))[5, (0)] = ("Leo");
                ((string[,])(var__main_cs))[5, (1)] = ("Leo");
                ((string[,])(var__main_cs))[6, (0)] = ("Virgo");
                ((string[,])(var__main_cs))[6, (1)] = ("Vir");
                ((string[,])(var__main_cs))[7, (0)] = ("Libra");
                ((string[,])(var__main_cs))[7, (1)] = ("Lib");
                ((string[,])(var__main_cs))[8, (0)] = ("Scorpius");
                ((string[,])(var__main_cs))[8, (1)] = ("Sco");
                ((string[,])(var__main_cs))[9, (0)] = ("Ophiuchus");
                ((string[,])(var__main_cs))[9, (1)] = ("Oph");
                ((string[,])(var__main_cs))[10, (0)] = ("Sagittarius");
                ((string[,])(var__main_cs))[10, (1)] = ("Sgr");
                ((string[,])(var__main_cs))[11, (0)] = ("Capricorn");
                ((string[,])(var__main_cs))[11, (1)] = ("Cap");
                ((string[,])(var__main_cs))[12, (0)] = ("Aquarius");
                ((string[,])(var__main_cs))[12, (1)] = ("Aqr");
                return "";
                }
            catch (System.Exception localException1)
                {
                ShowError(localException1, "__main_loadconstellations");
                return "";
                }
            }
        /// <summary>
        /// Computes rise and set azimuths in degrees from declination and latitude, both in
        /// radians, and stores them in the shared lra and lsa fields instead of returning them.
        /// </summary>
        private string __main_risesetazimuth(string var__main_db, string
        var__main_lat)
            {
            string ratio = "";
            try
                {
                // The cosine of the rise azimuth is sin(declination) / cos(latitude). For example,
                // declination 20° and latitude 50° give 0.342 / 0.643, about 0.532.
                ratio = ((System.Math.Sin(((var__main_db == "") ? 0d : double.Parse((
                var__main_db), cul))) /
                System.Math.Cos(((var__main_lat == "") ? 0d : double.Parse((
                var__main_lat), cul))))).ToString(cul);
                // A ratio beyond ±1 has no arc cosine; this covers latitudes where the sun does
                // not cross the horizon that day, and also latitudes near ±90 where cos is close
                // to zero. Both azimuths are then set to "0". Exactly ±1 still takes the arc
                // cosine path.
                if ((((System.Math.Abs(((ratio == "") ? 0d : double.Parse((
                ratio), cul)))) > 1d)))
                    {
                    var__main_lra = ("0");
                    var__main_lsa = ("0");
                    }
                else
                    {
                    // Rise is measured from north through east, and set is its mirror, 360 minus
                    // that. In the example, acos(0.532) is about 57.9°, so the set azimuth is
                    // about 302.1°.
                    var__main_lra = (((System.Math.Acos(((ratio == "") ? 0d : double.Parse((
                    ratio), cul)))) *
                    ((var__main_rad == "") ? 0d : double.Parse((
                    var__main_rad), cul)))).ToString(cul);
                    var__main_lsa = ((360d - ((System.Math.Acos(((ratio == "") ? 0d : double.Parse((
                    ratio), cul)))) *
                        ((var__main_rad == "") ? 0d : double.Parse((
                    var__main_rad), cul))))).ToString(cul);
                        ;
                    }
                return "";
                }
            catch (System.Exception localException1)
                {
                ShowError(localException1, "__main_risesetazimuth");
                return "";
                }
            }
        }
    }
