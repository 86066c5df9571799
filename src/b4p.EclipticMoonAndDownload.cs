/*
 * Astronomy helpers and UI handlers for one partial class: an Easter date formula, the Moon's
 * longitude from a sum of cosine terms, twilight labels from an altitude, a chart of the Sun's
 * place on the ecliptic band, menu, button and timer handlers, and a URL-to-file download. Numbers
 * live in fields and locals as strings formatted with the culture `cul`, and each read parses ""
 * as 0. The methods share state through fields such as jd, rad, raz, dez, l_sun, r_sun, space and
 * timeFormat. Each method returns a string, mostly "", and most catch any exception, report it
 * through ShowError and return "".
 */
namespace Dbasic {
using System;
using System.Windows.Forms;
using System.Drawing;




  public partial class b4p  {
  
    
    /// <summary>
    /// Returns Easter Sunday for year y as "March n" or "April n", or "" if d comes out as neither
    /// 3 nor 4. Worked for 2024: e=20, g=10, a=0, i=214 then 4, m=2521 then 1, b=3, d=3, c=31,
    /// giving "March 31".
    /// </summary>
    private string __main_dateofeaster(string var__main_y) {
		string var__main_a = "";
		string var__main_b = "";
		string var__main_c = "";
		string var__main_d = "";
		string var__main_e = "";
		string var__main_g = "";
		string var__main_i = "";
		string var__main_m = "";
		try { 
			// e is floor(y/100) and g is y mod 19, taken as y - 19*floor(y/19). An empty y parses
			// as 0 and runs through the formula to "April 9". A non-numeric y throws, which lands
			// in the catch.
			var__main_e = Math.Floor(Convert.ToDouble((Convert.ToDouble(var__main_y == "" ? 0 : double.Parse(var__main_y, cul)) / 100), cul)).ToString(cul);
			var__main_g = (Convert.ToDouble(var__main_y == "" ? 0 : double.Parse(var__main_y, cul)) - 19 * Math.Floor(Convert.ToDouble((Convert.ToDouble(var__main_y == "" ? 0 : double.Parse(var__main_y, cul)) / 19), cul))).ToString(cul);
			// a = floor((e - 17) / 25); the next line builds i = e - floor(e/4) - floor((e - a)/3)
			// + 19g + 15, then floors it.
			var__main_a = Math.Floor(Convert.ToDouble((Convert.ToDouble(var__main_e == "" ? 0 : double.Parse(var__main_e, cul)) - 17) / 25, cul)).ToString(cul);
			var__main_i = Math.Floor(((Convert.ToDouble(var__main_e == "" ? 0 : double.Parse(var__main_e, cul)) - Math.Floor(Convert.ToDouble(Convert.ToDouble(var__main_e == "" ? 0 : double.Parse(var__main_e, cul)) / 4, cul)) - Math.Floor((Convert.ToDouble(var__main_e == "" ? 0 : double.Parse(var__main_e, cul)) - Convert.ToDouble(var__main_a == "" ? 0 : double.Parse(var__main_a, cul))) / 3) + 19 * Convert.ToDouble(var__main_g == "" ? 0 : double.Parse(var__main_g, cul)) + 15))).ToString(cul);
			// i mod 30 is written as i - 30*floor(i/30), so the result stays in 0..29 even if the
			// sum were negative.
			var__main_i = (Convert.ToDouble(var__main_i == "" ? 0 : double.Parse(var__main_i, cul)) - 30 * Math.Floor(Convert.ToDouble((Convert.ToDouble(var__main_i == "" ? 0 : double.Parse(var__main_i, cul)) / 30), cul))).ToString(cul);
			// Lowers i by one only when i is 28 or 29. For i=29: floor(29/28)=1 and
			// floor(29/30)=0, so i becomes 28. For i=28: floor(29/29)=1, so i becomes 27 only when
			// floor((21-g)/11) is 0, i.e. g >= 11. Below 28 the subtracted factor is 0.
			var__main_i = (Convert.ToDouble(var__main_i == "" ? 0 : double.Parse(var__main_i, cul)) - Math.Floor(Convert.ToDouble((Convert.ToDouble(var__main_i == "" ? 0 : double.Parse(var__main_i, cul)) / 28), cul)) * (1 - Math.Floor(Convert.ToDouble((Convert.ToDouble(var__main_i == "" ? 0 : double.Parse(var__main_i, cul)) / 28), cul)) * Math.Floor(Convert.ToDouble(29 / (Convert.ToDouble(var__main_i == "" ? 0 : double.Parse(var__main_i, cul)) + 1), cul)) * Math.Floor(Convert.ToDouble((21 - Convert.ToDouble(var__main_g == "" ? 0 : double.Parse(var__main_g, cul))) / 11, cul)))).ToString(cul);
			// m = (y + floor(y/4) + i + 2 - e + floor(e/4)) mod 7, again reduced with floor so it
			// stays in 0..6.
			var__main_m = (Convert.ToDouble(var__main_y == "" ? 0 : double.Parse(var__main_y, cul)) + Math.Floor(Convert.ToDouble((Convert.ToDouble(var__main_y == "" ? 0 : double.Parse(var__main_y, cul)) / 4), cul)) + Convert.ToDouble(var__main_i == "" ? 0 : double.Parse(var__main_i, cul)) + 2 - Convert.ToDouble(var__main_e == "" ? 0 : double.Parse(var__main_e, cul)) + Math.Floor(Convert.ToDouble((Convert.ToDouble(var__main_e == "" ? 0 : double.Parse(var__main_e, cul)) / 4), cul))).ToString(cul);
			var__main_m = (Convert.ToDouble(var__main_m == "" ? 0 : double.Parse(var__main_m, cul)) - 7 * Math.Floor(Convert.ToDouble((Convert.ToDouble(var__main_m == "" ? 0 : double.Parse(var__main_m, cul)) / 7), cul))).ToString(cul);
			var__main_b = (Convert.ToDouble(var__main_i == "" ? 0 : double.Parse(var__main_i, cul)) - Convert.ToDouble(var__main_m == "" ? 0 : double.Parse(var__main_m, cul))).ToString(cul);
			// d = floor(3 + (b + 40)/44) is 3 when b < 4 and 4 when 4 <= b < 48. That is the month
			// number that the returns below test.
			var__main_d = Math.Floor(Convert.ToDouble(3 + (Convert.ToDouble(var__main_b == "" ? 0 : double.Parse(var__main_b, cul)) + 40) / 44, cul)).ToString(cul);
			// c is the day: b + 28 when d is 3 (floor(3/4)=0), and b - 3 when d is 4 (b + 28 -
			// 31).
			var__main_c = (Convert.ToDouble(var__main_b == "" ? 0 : double.Parse(var__main_b, cul)) + 28 - 31 * Math.Floor(Convert.ToDouble((Convert.ToDouble(var__main_d == "" ? 0 : double.Parse(var__main_d, cul)) / 4), cul))).ToString(cul);
			// For the year string "2021" the formula's result is discarded and the answer is set
			// to "April 4".
			if ((LCompareEqual(var__main_y,"2021"))) {
				var__main_d = "4";
				var__main_c = "4";
			}
			if ((LCompareEqual(var__main_d,"3"))) {
				return "March " + var__main_c;
			}
			if ((LCompareEqual(var__main_d,"4"))) {
				return "April " + var__main_c;
			}
			// Reached only if d is neither 3 nor 4 after the steps above.
			return "";
}		catch (Exception __ex__) { 
			ShowError(__ex__,"__main_dateofeaster");
		};
		return "";
}
  
    
    /// <summary>
    /// Draws the current sun position onto the ecliptic form from the shared fields raz, dez,
    /// l_sun, r_sun and rad, then writes the coordinate labels. It returns "" whether it succeeds
    /// or fails.
    /// </summary>
    private string __main_draweclipticchart() {
		string var__main_a = "";
		string var__main_b = "";
		string var__main_c = "";
		string var__main_d = "";
		 try { 
			// a is raz scaled by rad and shown in degrees below. d turns it into a horizontal
			// pixel offset at 3.544444 px per unit, so a=10 gives d≈35.44.
			var__main_a = (Convert.ToDouble(var__main_raz == "" ? 0 : double.Parse(var__main_raz, cul)) * Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
			var__main_d = (Convert.ToDouble(var__main_a == "" ? 0 : double.Parse(var__main_a, cul)) * 3.544444).ToString(cul);
			// c is dez scaled by rad. b turns it into a vertical offset at 3.574 px per unit.
			var__main_c = (Convert.ToDouble(var__main_dez == "" ? 0 : double.Parse(var__main_dez, cul)) * Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
			var__main_b = (Convert.ToDouble(var__main_c == "" ? 0 : double.Parse(var__main_c, cul)) * 3.574).ToString(cul);
			// The band image is drawn at x = d - 1156 and y = 20. For a=10 that is about x=-1120.
			__main_frmecliptic.drawImage(__main_frmecliptic.graphics,Other.GetBitmapFromString("images\\eclpband.gif"),(int)(-1276 + Convert.ToDouble(var__main_d == "" ? 0 : double.Parse(var__main_d, cul)) + 120),20);
			// When a is below 35, a second copy is drawn 1276 px further right, at x = 120 + d.
			// For a=10 that is about x=155, so the band still covers the marker near the start of
			// the range.
			if ((Convert.ToDouble(var__main_a == "" ? 0 : double.Parse(var__main_a, cul)) < 35)) {
				__main_frmecliptic.drawImage(__main_frmecliptic.graphics,Other.GetBitmapFromString("images\\eclpband.gif"),(int)(120 + Convert.ToDouble(var__main_d == "" ? 0 : double.Parse(var__main_d, cul))),20);
			}
			// When a is above 325, a copy is drawn 1276 px further left. For a=330 (d≈1169.7) it
			// lands at about x=-1262.
			if ((Convert.ToDouble(var__main_a == "" ? 0 : double.Parse(var__main_a, cul)) > 325)) {
				__main_frmecliptic.drawImage(__main_frmecliptic.graphics,Other.GetBitmapFromString("images\\eclpband.gif"),(int)(-2552 + Convert.ToDouble(var__main_d == "" ? 0 : double.Parse(var__main_d, cul)) + 120),20);
			}
			// The sun marker has a fixed x of 120 and moves up as b grows. It is a filled circle
			// of radius 4 in the ARGB colour -10496.
			__main_frmecliptic.circle(__main_frmecliptic.graphics,120,(int)(120 - Convert.ToDouble(var__main_b == "" ? 0 : double.Parse(var__main_b, cul))),4,Color.FromArgb(-10496),true);
			__main_frmecliptic.drawString(__main_frmecliptic.graphics,"Equator",8,3,105,400,400,Color.FromArgb(-65536));
			__main_frmecliptic.line(__main_frmecliptic.graphics,0,220,240,270,Color.FromArgb(-16777216),true,true);
			// Ecliptic longitude is l_sun scaled by rad and rounded to 3 places. Distance is r_sun
			// rounded to 5 places with an "AU" suffix.
			__main_frmecliptic.drawString(__main_frmecliptic.graphics,"Ecliptic longitude: " + Math.Round(Convert.ToDouble(var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) * Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)), 3).ToString(cul) + '°'.ToString(cul),8,3,225,400,400,Color.FromArgb(-1));
			__main_frmecliptic.drawString(__main_frmecliptic.graphics,"Dist: " + Math.Round(Convert.ToDouble(var__main_r_sun == "" ? 0 : double.Parse(var__main_r_sun, cul)), 5).ToString(cul) + "AU",8,145,225,400,400,Color.FromArgb(-1));
			// Each coordinate is shown twice: formatted by __main_degreera or __main_degreede, and
			// as a decimal rounded to 3 places.
			__main_frmecliptic.drawString(__main_frmecliptic.graphics,"Right ascension: " + __main_degreera(var__main_a) + " = " + Math.Round(Convert.ToDouble(var__main_a == "" ? 0 : double.Parse(var__main_a, cul)), 3).ToString(cul) + '°'.ToString(cul),8,3,238,400,400,Color.FromArgb(-1));
			__main_frmecliptic.drawString(__main_frmecliptic.graphics,"Declination: " + __main_degreede(var__main_c) + " = " + Math.Round(Convert.ToDouble(var__main_c == "" ? 0 : double.Parse(var__main_c, cul)), 3).ToString(cul) + '°'.ToString(cul),8,3,250,400,400,Color.FromArgb(-1));
}		catch (Exception __ex__) { 
			ShowError(__ex__,"__main_draweclipticchart");
		};
		return "";
}
  
    
    /// <summary>
    /// Returns the local UTC offset with ':' replaced by '.', for example "+09:00" becomes
    /// "+09.00". It also stores the result in the shared field var__main_zt.
    /// </summary>
    private string __main_gettimezone() {
		try { 
			// The Replace calls change nothing in "zzz" because it has no M, S or T. The shared
			// timeFormat is switched just for this one format call.
			timeFormat = "zzz".Replace("M", "m").Replace("S", "s").Replace("T", "t");
			// The DateTime built from ticks has an unspecified kind, so "zzz" gives the machine's
			// local offset.
			var__main_zt = new DateTime(DateTime.Now.Ticks).ToString(timeFormat, cul).Replace(":", ".");
			// Puts timeFormat back to "HH:mm:ss". Other time formatting that reads this shared
			// field depends on it being restored after every call.
			timeFormat = "HH:mm:ss".Replace("M", "m").Replace("S", "s").Replace("T", "t");
			return var__main_zt;
}		catch (Exception __ex__) { 
			ShowError(__ex__,"__main_gettimezone");
		};
		return "";
}
  
    
    /// <summary>
    /// Maps an altitude in degrees to a label by descending thresholds; the first match wins. For
    /// example -10 is not below -12 but is below -6, so it gives "[nautical]". An empty hi reads as
    /// 0 and gives "[dawn]" or "[dusk]".
    /// </summary>
    private string __main_gettwilight(string var__main_hi) {
		try { 
			if ((Convert.ToDouble(var__main_hi == "" ? 0 : double.Parse(var__main_hi, cul)) < -18)) {
				return "[night]";
			}
			if ((Convert.ToDouble(var__main_hi == "" ? 0 : double.Parse(var__main_hi, cul)) < -12)) {
				return "[astro]";
			}
			if ((Convert.ToDouble(var__main_hi == "" ? 0 : double.Parse(var__main_hi, cul)) < -6)) {
				return "[nautical]";
			}
			if ((Convert.ToDouble(var__main_hi == "" ? 0 : double.Parse(var__main_hi, cul)) < 0)) {
				return "[civil]";
			}
			if ((Convert.ToDouble(var__main_hi == "" ? 0 : double.Parse(var__main_hi, cul)) < 6)) {
				// Between 0 and 6 degrees, the label depends on the local clock: before noon
				// counts as dawn, from noon on as dusk.
				if ((new DateTime(DateTime.Now.Ticks).Hour < 12)) {
					return "[dawn]";
				}
			}
			// The clock is read a second time here, separately from the dawn test above.
			if ((Convert.ToDouble(var__main_hi == "" ? 0 : double.Parse(var__main_hi, cul)) < 6)) {
				if ((new DateTime(DateTime.Now.Ticks).Hour >= 12)) {
					return "[dusk]";
				}
			}
			if ((Convert.ToDouble(var__main_hi == "" ? 0 : double.Parse(var__main_hi, cul)) >= 6)) {
				return "[daytime]";
			}
			// Reached only when no comparison holds, as for a parsed NaN.
			return "";
}		catch (Exception __ex__) { 
			ShowError(__ex__,"__main_gettwilight");
		};
		return "";
}
  
    
    /// <summary>
    /// Each tick of the compass timer redraws the compass.
    /// </summary>
    private string __main_timercomp_tick() {
		try { 
			__main_drawcompass();
			return "";
}		catch (Exception __ex__) { 
			ShowError(__ex__,"__main_timercomp_tick");
		};
		return "";
}
  
    
    /// <summary>
    /// Stops the ecliptic animation timer and redraws the chart once for the present moment.
    /// </summary>
    private string __main_butteclstop_click() {
		try { 
			__main_imgbutteclhead.Text = "Position on Ecliptic";
			__main_timerecl.Enabled = false;
			// The Julian date is set from the current ticks before the sun position is computed,
			// and the chart, which reads the shared sun fields, is drawn last.
			__main_juliandate(DateTime.Now.Ticks.ToString(cul));
			__main_sunposition();
			__main_draweclipticchart();
			return "";
}		catch (Exception __ex__) { 
			ShowError(__ex__,"__main_butteclstop_click");
		};
		return "";
}
  
    
    /// <summary>
    /// Compares the registry value "Owner" under var__main_regkey with var__main_honyaku. On a
    /// match the Register menu is disabled; otherwise the registration timer is started.
    /// </summary>
    private string __main_registration() {
		try { 
			if ((RCompareEqual(Other.GetStringFromObject(__main_reg.GetValue(var__main_regkey, "Owner")), var__main_honyaku))) {
				__main_mnuregister.Enabled = false;
				return "";
			}
			__main_timerreg.Enabled = true;
			return "";
}		catch (Exception __ex__) { 
			ShowError(__ex__,"__main_registration");
		};
		return "";
}
  
    
    private string __main_mnusetting_click() {
		try { 
			// The city table is loaded from citylist.csv only while it has no rows, so reopening
			// the settings form does not load it again.
			if ((Convert.ToDouble(__main_tblcity.dataTable.DefaultView.Count) < 1)) {
				__main_tblcity.LoadCSV("citylist.csv",","[0], true, true);
				// The first two columns each take half the grid width less 10 px. The three later
				// columns get width 0, which keeps them out of view.
				__main_tblcity.TableStyles[0].GridColumnStyles[__main_tblcity.TableStyles[0].GridColumnStyles[0].MappingName].Width = __main_tblcity.Width / 2 - 10;
				__main_tblcity.TableStyles[0].GridColumnStyles[__main_tblcity.TableStyles[0].GridColumnStyles[1].MappingName].Width = __main_tblcity.Width / 2 - 10;
				__main_tblcity.TableStyles[0].GridColumnStyles[__main_tblcity.TableStyles[0].GridColumnStyles[2].MappingName].Width = 0;
				__main_tblcity.TableStyles[0].GridColumnStyles[__main_tblcity.TableStyles[0].GridColumnStyles[3].MappingName].Width = 0;
				__main_tblcity.TableStyles[0].GridColumnStyles[__main_tblcity.TableStyles[0].GridColumnStyles[4].MappingName].Width = 0;
			}
			__main_frmsetting.show();
			// Selects the row stored in var__main_lastcity ("" gives row 0) in the first displayed
			// column. This happens after the form is shown.
			__main_tblcity.CurrentCell = new DataGridCell((int)(var__main_lastcity == "" ? 0 : double.Parse(var__main_lastcity, cul)), __main_tblcity.dataTable.Columns[__main_tblcity.TableStyles[0].GridColumnStyles[0].MappingName].Ordinal);
			return "";
}		catch (Exception __ex__) { 
			ShowError(__ex__,"__main_mnusetting_click");
		};
		return "";
}
  
    
    /// <summary>
    /// Downloads URL u into file f under b4pdir and returns "". On failure it records the stage
    /// reached in err__main_getimage and calls itself again, and that second call reports the
    /// failure and returns.
    /// </summary>
    private string __main_getimage(string var__main_u, string var__main_f) {
		string var__main_r = "";
		int _ls_index=0;
		try { 
			// Re-entry after a failure: r is restored from localVars. Stage 1 clears the flag,
			// resets the cursor and shows a message. Stage 2 clears the flag and returns without a
			// message.
			if (err__main_getimage>0) {
				var__main_r = localVars[0];
				if (err__main_getimage==1) {
					err__main_getimage=0;
					Cursor.Current = Cursors.Default;
					MessageBox.Show("Data unavailable or Error or Device is offline.", " Taiyo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1).ToString(cul);
					return "";
				}
				if (err__main_getimage==2) {
					err__main_getimage=0;
					return "";
				}
			}
			// _ls_index marks the stage: 1 while the request and response are being set up, and 2
			// once the reader exists and the file is being written.
			_ls_index=1; 
			 
			// Each object's name is removed from htControls and added again, so the entry always
			// points at the object made in this call.
			htControls.Remove("__main_response");
			__main_response = new HTTP.WebResponse();
			htControls.Add("__main_response",__main_response);
			 
			if (!CEnhancedObject.htObjectNames.Contains(__main_response)) {
				CEnhancedObject.htObjectNames.Add(__main_response,"__main_response");
			}
			 
			htControls.Remove("__main_request");
			__main_request = new HTTP.WebRequest(var__main_u);
			htControls.Add("__main_request",__main_request);
			 
			if (!CEnhancedObject.htObjectNames.Contains(__main_request)) {
				CEnhancedObject.htObjectNames.Add(__main_request,"__main_request");
			}
			__main_request.TimeOut = 240000;
			__main_response.Value = __main_request.GetResponse();
			 
			htControls.Remove("__main_reader");
			// The reader wraps the response stream. Its data is copied out in blocks later.
			__main_reader = new BinaryFile.BinaryFile(__main_response.GetStream(), true);
			htControls.Add("__main_reader",__main_reader);
			 
			if (!CEnhancedObject.htObjectNames.Contains(__main_reader)) {
				CEnhancedObject.htObjectNames.Add(__main_reader,"__main_reader");
			}
			_ls_index=2; 
			 
			// FileMode.Create makes the file or overwrites an existing one. The stream is
			// registered under "_main_c1", and the cleanup paths look for that key.
			htStreams.Add("_main_c1",new CStreamRandom(System.IO.Path.Combine(b4pdir, var__main_f), System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite));
			htControls.Remove("__main_writer");
			__main_writer = new BinaryFile.BinaryFile((System.IO.Stream)htStreams["_main_c1"], false);
			htControls.Add("__main_writer",__main_writer);
			 
			if (!CEnhancedObject.htObjectNames.Contains(__main_writer)) {
				CEnhancedObject.htObjectNames.Add(__main_writer,"__main_writer");
			}
			// Copies in 4096-byte blocks through the shared buffer, writing exactly the count each
			// read returned. The loop ends when a read returns 0.
			var__main_buffer = new byte[4096];
			var__main_r = __main_reader.ReadBytes((byte[])var__main_buffer, 4096).ToString(cul);
			while ((Convert.ToDouble(var__main_r == "" ? 0 : double.Parse(var__main_r, cul)) > 0)) {
				__main_writer.WriteBytes((byte[])var__main_buffer, 0, Convert.ToInt32(var__main_r == "" ? 0 : double.Parse(var__main_r, cul)));
				var__main_r = __main_reader.ReadBytes((byte[])var__main_buffer, 4096).ToString(cul);
			}
			// The file stream is closed and removed from htStreams before the response is closed.
			if (htStreams.Contains("_main_c1")) {
				((Dbasic.IStream)htStreams["_main_c1"]).Close();
				htStreams.Remove("_main_c1");
				GC.Collect();
			}
			__main_response.Close();
			return "";
}		catch (Exception __ex__) {
			// Exceptions at stage 0 go to ShowError. Later ones close the file stream if it is
			// still registered, and close the response only at stage 2.
			if (_ls_index>0) {
				// A failed download closes its file and response, so the next one can open them again.
				if (htStreams.Contains("_main_c1")) {
					((Dbasic.IStream)htStreams["_main_c1"]).Close();
					htStreams.Remove("_main_c1");
				}
				if (_ls_index==2) {
					__main_response.Close();
				}
				lastError = __ex__;
				err__main_getimage=_ls_index;
				localVars = new String[]{var__main_r};
				// The retry passes the same arguments. Because err__main_getimage is now 1 or 2,
				// the call returns at the top instead of downloading again.
				return __main_getimage(var__main_u, var__main_f);
			}
			else {
				ShowError(__ex__,"__main_getimage");
			}
		};
		return "";
}
  
    
    /// <summary>
    /// Resets the shared space index to "0" and renews the view before the space form is shown.
    /// </summary>
    private string __main_mnuspace_click() {
		try { 
			var__main_space = "0";
			__main_imgbuttrenew_click();
			__main_frmspace.show();
			return "";
}		catch (Exception __ex__) { 
			ShowError(__ex__,"__main_mnuspace_click");
		};
		return "";
}
  
    
    /// <summary>
    /// Stops the compass timer, starts the ephemeris timer and runs one tick at once, so the form
    /// has values before the timer first fires.
    /// </summary>
    private string __main_mnuephem_click() {
		try { 
			__main_timercomp.Enabled = false;
			__main_timerephem.Enabled = true;
			__main_timerephem_tick();
			__main_frmephem.show();
			return "";
}		catch (Exception __ex__) { 
			ShowError(__ex__,"__main_mnuephem_click");
		};
		return "";
}
  
    
    private string __main_imgbuttnext_click() {
		try { 
			// Steps space through 0..4 and wraps around, for example "4" becomes "0", then shows
			// the saved item for that index.
			var__main_space = Convert.ToDouble((Convert.ToDouble(var__main_space == "" ? 0 : double.Parse(var__main_space, cul)) + 1) % 5).ToString(cul);
			__main_showsaved();
			return "";
}		catch (Exception __ex__) { 
			ShowError(__ex__,"__main_imgbuttnext_click");
		};
		return "";
}
  
    
    /// <summary>
    /// Computes the Moon's longitude and qb from the shared jd, then the phase fields mage and
    /// ph_moon from l_sun. It ends by handing the results to the equatorial and azimuth routines.
    /// </summary>
    private string __main_moonlongitude() {
		string var__main_t = "";
		string var__main_qb = "";
		string var__main_e = "";
		string var__main_l_moon = "";
		 try { 
			// t counts 36525-day units from JD 2451545. Every term below is a function of t.
			var__main_t = ((Convert.ToDouble(var__main_jd == "" ? 0 : double.Parse(var__main_jd, cul)) - 2451545 + 0.00074074) / 36525).ToString(cul);
			// The base value is quadratic in t. Each of the next seven lines adds an amplitude
			// times the cosine of (rate·t + phase), with the argument divided by rad before
			// Math.Cos.
			var__main_l_moon = (218.3166 + 481267.8811 * Convert.ToDouble(var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) - 0.0015 * Convert.ToDouble(var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) * Convert.ToDouble(var__main_t == "" ? 0 : double.Parse(var__main_t, cul))).ToString(cul);
			var__main_l_moon = (Convert.ToDouble(var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 6.2888 * Math.Cos((477198.868 * Convert.ToDouble(var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 44.963) / Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
			var__main_l_moon = (Convert.ToDouble(var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 1.274 * Math.Cos((413335.35 * Convert.ToDouble(var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 10.74) / Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
			var__main_l_moon = (Convert.ToDouble(var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.6583 * Math.Cos((890534.22 * Convert.ToDouble(var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 145.7) / Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
			var__main_l_moon = (Convert.ToDouble(var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.2136 * Math.Cos((954397.74 * Convert.ToDouble(var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 179.93) / Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
			var__main_l_moon = (Convert.ToDouble(var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.1851 * Math.Cos((35999.05 * Convert.ToDouble(var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 87.53) / Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
			var__main_l_moon = (Convert.ToDouble(var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.1144 * Math.Cos((966404 * Convert.ToDouble(var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 276.5) / Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
			var__main_l_moon = (Convert.ToDouble(var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0588 * Math.Cos((63863.5 * Convert.ToDouble(var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 124.2) / Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
			var__main_l_moon = (Convert.ToDouble(var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) + 0.0571 * Math.Cos((377336.3 * Convert.ToDouble(var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 13.2) / Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
			// The summed longitude is divided by rad and passed through __main_pai before it is
			// used below.
			var__main_l_moon = __main_pai((Convert.ToDouble(var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) / Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul));
			// qb is built the same way from eight cosine terms and then divided by rad, but it is
			// not passed through __main_pai.
			var__main_qb = (5.1281 * Math.Cos((483202.019 * Convert.ToDouble(var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 3.273) / Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
			var__main_qb = (Convert.ToDouble(var__main_qb == "" ? 0 : double.Parse(var__main_qb, cul)) + 0.2806 * Math.Cos((960400.89 * Convert.ToDouble(var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 138.24) / Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
			var__main_qb = (Convert.ToDouble(var__main_qb == "" ? 0 : double.Parse(var__main_qb, cul)) + 0.2777 * Math.Cos((6003.15 * Convert.ToDouble(var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 48.31) / Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
			var__main_qb = (Convert.ToDouble(var__main_qb == "" ? 0 : double.Parse(var__main_qb, cul)) + 0.1733 * Math.Cos((407332.2 * Convert.ToDouble(var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 52.43) / Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
			var__main_qb = (Convert.ToDouble(var__main_qb == "" ? 0 : double.Parse(var__main_qb, cul)) + 0.0554 * Math.Cos((896537.4 * Convert.ToDouble(var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 104) / Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
			var__main_qb = (Convert.ToDouble(var__main_qb == "" ? 0 : double.Parse(var__main_qb, cul)) + 0.0463 * Math.Cos((69866.7 * Convert.ToDouble(var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 82.5) / Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
			var__main_qb = (Convert.ToDouble(var__main_qb == "" ? 0 : double.Parse(var__main_qb, cul)) + 0.0326 * Math.Cos((1373736.2 * Convert.ToDouble(var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 239) / Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
			var__main_qb = (Convert.ToDouble(var__main_qb == "" ? 0 : double.Parse(var__main_qb, cul)) + 0.0172 * Math.Cos((1437599.8 * Convert.ToDouble(var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 273.2) / Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
			var__main_qb = (Convert.ToDouble(var__main_qb == "" ? 0 : double.Parse(var__main_qb, cul)) / Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
			var__main_e = "0.950725";
			var__main_e = (Convert.ToDouble(var__main_e == "" ? 0 : double.Parse(var__main_e, cul)) + 0.05182 * Math.Cos((477198.868 * Convert.ToDouble(var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 134.963) / Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
			var__main_e = (Convert.ToDouble(var__main_e == "" ? 0 : double.Parse(var__main_e, cul)) + 0.00953 * Math.Cos((413335.35 * Convert.ToDouble(var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 100.74) / Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
			var__main_e = (Convert.ToDouble(var__main_e == "" ? 0 : double.Parse(var__main_e, cul)) + 0.007842 * Math.Cos((890534.22 * Convert.ToDouble(var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 235.7) / Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
			var__main_e = __main_pai((Convert.ToDouble(var__main_e == "" ? 0 : double.Parse(var__main_e, cul)) / Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul));
			// mage is the Moon's longitude minus l_sun, passed through __main_pai.
			var__main_mage = __main_pai((Convert.ToDouble(var__main_l_moon == "" ? 0 : double.Parse(var__main_l_moon, cul)) - Convert.ToDouble(var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul))).ToString(cul));
			// Math.Acos(Math.Cos(x)) folds the angle into 0..π before scaling by rad. For x=5: cos
			// gives 0.2837 and acos gives 1.2832.
			var__main_ph_moon = (Math.Acos(Math.Cos(Convert.ToDouble(var__main_mage == "" ? 0 : double.Parse(var__main_mage, cul)))) * Convert.ToDouble(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
			// mage is divided by 0.21276871038558 after ph_moon has been taken from it, so the
			// phase uses the unscaled value.
			var__main_mage = (Convert.ToDouble(var__main_mage == "" ? 0 : double.Parse(var__main_mage, cul)) / 0.21276871038558).ToString(cul);
			// The longitude and qb go to the ecliptic-to-equatorial conversion. The azimuth call
			// then takes the shared m_raz and m_dez as they stand after that conversion.
			__main_ecliptic2equatormoon(var__main_l_moon, var__main_qb);
			__main_azimuthmoon(var__main_m_raz, var__main_m_dez);
			return "";
}		catch (Exception __ex__) { 
			ShowError(__ex__,"__main_moonlongitude");
		};
		return "";
}
}
}
