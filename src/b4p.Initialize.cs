/*
 * Fills a name-to-delegate table with the program's subroutines, then builds the program's eleven
 * forms together with their buttons, labels, text boxes, list, table, panels, six timers and 25
 * menu items. Each object is created with the owning b4p instance, given a name string equal to
 * its field name, styled and placed, and then registered in htControls under that same name, so
 * code elsewhere can reach any object either through its field or by string lookup. The event
 * handlers themselves are found by name. For each clickable control, timer or form with a handler,
 * the control's name plus a suffix such as "_click", "_tick" or "_close" equals a key in htSubs.
 * Renaming either side alone breaks that pairing. The work is one long straight-line method: the
 * handler table first, then one form at a time with its children, and the main form and its menu
 * tree last.
 */
using Dbasic.EnhancedControls;

namespace Dbasic
{
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class b4p
    {
        /// <summary>
        /// Runs once to set up all handlers and the user interface before any form is shown. It is
        /// not reentrant. Running it a second time would try to add the same htSubs and htControls
        /// keys again and would create a second set of controls over the same fields. Within the
        /// method, each parent (a form, panel or menu) is created and registered before the
        /// children that name it. Moving a child block above its parent would leave the child
        /// pointing at a field or name that does not exist yet.
        /// </summary>
        private void initialize()
        {
            
            // Each key is the literal name of the method its delegate wraps, so a lookup by a
            // subroutine's name yields a callable reference to that very method. There are 105
            // entries, and no key is repeated. A new subroutine needs its own line here with the
            // delegate type that matches its signature, because a method group only converts to a
            // delegate whose parameters and return type fit it; any mismatch is a compile error.
            this.htSubs.Add("__main_frmmain_close", new del0(this.__main_frmmain_close));
            this.htSubs.Add("__main_showephemerides", new del0(this.__main_showephemerides));
            // Conversion routines such as hours2hhmmss, degreetimemmss, gps2degrees and
            // getconstellation are wrapped in del1. Event handlers such as the _click, _tick and
            // _close entries are wrapped in del0. Which delegate type a method needs is fixed by
            // its declaration, not by where it appears in this list.
            this.htSubs.Add("__main_hours2hhmmss", new del1(this.__main_hours2hhmmss));
            // azimuth2equatorial and panelmove are the only two entries wrapped in del3. Changing
            // the parameter list of either method requires changing the delegate type on its line
            // as well.
            this.htSubs.Add("__main_azimuth2equatorial", new del3(this.__main_azimuth2equatorial));
            // del2 wraps several coordinate and angle routines: ecliptic2equator, azimuth, atnq,
            // parallacticangle, risesetazimuth, azimuthmoon, ecliptic2equatormoon and jddatetime.
            // It also wraps getimage and frmmain_mousedown, so del2 is not limited to
            // computations.
            this.htSubs.Add("__main_ecliptic2equator", new del2(this.__main_ecliptic2equator));
            this.htSubs.Add("__main_frmecliptic_close", new del0(this.__main_frmecliptic_close));
            // frmmain_mousedown is the only form handler here that is not a _close handler. It
            // uses del2, while the close handlers use del0, so mouse handlers and close handlers
            // cannot share one delegate type.
            this.htSubs.Add("__main_frmmain_mousedown", new del2(this.__main_frmmain_mousedown));
            this.htSubs.Add("__main_butteclprev_click", new del0(this.__main_butteclprev_click));
            this.htSubs.Add("__main_nextriseset", new del0(this.__main_nextriseset));
            this.htSubs.Add("__main_frmzodiac_close", new del0(this.__main_frmzodiac_close));
            this.htSubs.Add("__main_generateviews", new del0(this.__main_generateviews));
            this.htSubs.Add("__main_degreetimemmss", new del1(this.__main_degreetimemmss));
            this.htSubs.Add("__main_imgbuttclock_click", new del0(this.__main_imgbuttclock_click));
            this.htSubs.Add("__main_buttzodpause_click", new del0(this.__main_buttzodpause_click));
            this.htSubs.Add("__main_mnuexit_click", new del0(this.__main_mnuexit_click));
            // Six timer handlers are registered: timerzod, timerecl, timersid, timerephem,
            // timerreg and timercomp. Each has a matching CEnhancedTimer created below under the
            // same name without the "_tick" suffix. Every one of those timers starts disabled, so
            // none of these handlers runs until something sets its timer's Enabled to true.
            this.htSubs.Add("__main_timerzod_tick", new del0(this.__main_timerzod_tick));
            this.htSubs.Add("__main_mnumoon_click", new del0(this.__main_mnumoon_click));
            this.htSubs.Add("__main_frmsetting_close", new del0(this.__main_frmsetting_close));
            this.htSubs.Add("__main_mnusunspots_click", new del0(this.__main_mnusunspots_click));
            this.htSubs.Add("__main_getconstellation", new del1(this.__main_getconstellation));
            this.htSubs.Add("__main_imgbuttmainhead_click", new del0(this.__main_imgbuttmainhead_click));
            this.htSubs.Add("__main_imgbutttwi_click", new del0(this.__main_imgbutttwi_click));
            this.htSubs.Add("__main_registerpath", new del0(this.__main_registerpath));
            this.htSubs.Add("__main_mnuminimize_click", new del0(this.__main_mnuminimize_click));
            this.htSubs.Add("__main_gps2degrees", new del1(this.__main_gps2degrees));
            this.htSubs.Add("__main_mnutwilight_click", new del0(this.__main_mnutwilight_click));
            this.htSubs.Add("__main_gettwilightangle", new del1(this.__main_gettwilightangle));
            this.htSubs.Add("__main_mnucharts_click", new del0(this.__main_mnucharts_click));
            this.htSubs.Add("__main_getmoondata", new del0(this.__main_getmoondata));
            // app_start is registered like any other subroutine, and nothing in this method calls
            // it. The table only makes it findable by name; nothing here sets when it runs.
            this.htSubs.Add("__main_app_start", new del0(this.__main_app_start));
            // panelmove takes the del3 shape, like azimuth2equatorial, even though it sits among
            // interface routines. Its key follows the same name-equals-key rule as every other
            // entry.
            this.htSubs.Add("__main_panelmove", new del3(this.__main_panelmove));
            this.htSubs.Add("__main_exitprogram", new del0(this.__main_exitprogram));
            this.htSubs.Add("__main_buttzodprev_click", new del0(this.__main_buttzodprev_click));
            this.htSubs.Add("__main_azimuth", new del2(this.__main_azimuth));
            this.htSubs.Add("__main_buttreturn_click", new del0(this.__main_buttreturn_click));
            this.htSubs.Add("__main_hours2hhmmlong", new del1(this.__main_hours2hhmmlong));
            this.htSubs.Add("__main_saveinifile", new del0(this.__main_saveinifile));
            this.htSubs.Add("__main_atnq", new del2(this.__main_atnq));
            this.htSubs.Add("__main_imgbuttselectcity_click", new del0(this.__main_imgbuttselectcity_click));
            this.htSubs.Add("__main_mnubacklight_click", new del0(this.__main_mnubacklight_click));
            this.htSubs.Add("__main_timerecl_tick", new del0(this.__main_timerecl_tick));
            this.htSubs.Add("__main_timersid_tick", new del0(this.__main_timersid_tick));
            this.htSubs.Add("__main_imgbuttpa_click", new del0(this.__main_imgbuttpa_click));
            this.htSubs.Add("__main_frmephem_close", new del0(this.__main_frmephem_close));
            this.htSubs.Add("__main_mnuregister_click", new del0(this.__main_mnuregister_click));
            this.htSubs.Add("__main_showsaved", new del0(this.__main_showsaved));
            this.htSubs.Add("__main_buttzodstop_click", new del0(this.__main_buttzodstop_click));
            this.htSubs.Add("__main_parallacticangle", new del2(this.__main_parallacticangle));
            this.htSubs.Add("__main_ecliptic2equatormoon", new del2(this.__main_ecliptic2equatormoon));
            this.htSubs.Add("__main_risesetazimuth", new del2(this.__main_risesetazimuth));
            this.htSubs.Add("__main_loadconstellations", new del0(this.__main_loadconstellations));
            this.htSubs.Add("__main_imgbuttecliptic_click", new del0(this.__main_imgbuttecliptic_click));
            this.htSubs.Add("__main_jddatetime", new del2(this.__main_jddatetime));
            this.htSubs.Add("__main_analogclock", new del0(this.__main_analogclock));
            this.htSubs.Add("__main_buttprev_click", new del0(this.__main_buttprev_click));
            this.htSubs.Add("__main_frmsunearth_close", new del0(this.__main_frmsunearth_close));
            this.htSubs.Add("__main_imgbuttrenew_click", new del0(this.__main_imgbuttrenew_click));
            this.htSubs.Add("__main_butteclnext_click", new del0(this.__main_butteclnext_click));
            this.htSubs.Add("__main_drawcompass", new del0(this.__main_drawcompass));
            this.htSubs.Add("__main_moonlongitude", new del0(this.__main_moonlongitude));
            this.htSubs.Add("__main_imgbuttnext_click", new del0(this.__main_imgbuttnext_click));
            this.htSubs.Add("__main_mnuephem_click", new del0(this.__main_mnuephem_click));
            this.htSubs.Add("__main_mnuspace_click", new del0(this.__main_mnuspace_click));
            this.htSubs.Add("__main_getimage", new del2(this.__main_getimage));
            this.htSubs.Add("__main_mnusetting_click", new del0(this.__main_mnusetting_click));
            this.htSubs.Add("__main_registration", new del0(this.__main_registration));
            this.htSubs.Add("__main_butteclstop_click", new del0(this.__main_butteclstop_click));
            this.htSubs.Add("__main_timercomp_tick", new del0(this.__main_timercomp_tick));
            this.htSubs.Add("__main_gettwilight", new del1(this.__main_gettwilight));
            this.htSubs.Add("__main_gettimezone", new del0(this.__main_gettimezone));
            this.htSubs.Add("__main_draweclipticchart", new del0(this.__main_draweclipticchart));
            this.htSubs.Add("__main_dateofeaster", new del1(this.__main_dateofeaster));
            this.htSubs.Add("__main_mnuecliptic_click", new del0(this.__main_mnuecliptic_click));
            this.htSubs.Add("__main_imgbuttprev_click", new del0(this.__main_imgbuttprev_click));
            this.htSubs.Add("__main_butteclhalt_click", new del0(this.__main_butteclhalt_click));
            this.htSubs.Add("__main_equinoxsolstice", new del1(this.__main_equinoxsolstice));
            this.htSubs.Add("__main_azimuthmoon", new del2(this.__main_azimuthmoon));
            this.htSubs.Add("__main_hrs", new del1(this.__main_hrs));
            this.htSubs.Add("__main_ang", new del1(this.__main_ang));
            this.htSubs.Add("__main_imgbuttes_click", new del0(this.__main_imgbuttes_click));
            this.htSubs.Add("__main_changefont", new del0(this.__main_changefont));
            this.htSubs.Add("__main_mnusundata_click", new del0(this.__main_mnusundata_click));
            this.htSubs.Add("__main_buttnext_click", new del0(this.__main_buttnext_click));
            this.htSubs.Add("__main_imgbutttwiclose_click", new del0(this.__main_imgbutttwiclose_click));
            this.htSubs.Add("__main_objectlongitude", new del1(this.__main_objectlongitude));
            this.htSubs.Add("__main_computeseasons", new del1(this.__main_computeseasons));
            this.htSubs.Add("__main_mnuodometer_click", new del0(this.__main_mnuodometer_click));
            this.htSubs.Add("__main_ni_click", new del0(this.__main_ni_click));
            this.htSubs.Add("__main_odometer", new del0(this.__main_odometer));
            this.htSubs.Add("__main_timerreg_tick", new del0(this.__main_timerreg_tick));
            this.htSubs.Add("__main_sunposition", new del0(this.__main_sunposition));
            this.htSubs.Add("__main_timerephem_tick", new del0(this.__main_timerephem_tick));
            this.htSubs.Add("__main_sunriseset", new del1(this.__main_sunriseset));
            this.htSubs.Add("__main_hours2hhmm", new del1(this.__main_hours2hhmm));
            this.htSubs.Add("__main_mnuimage_click", new del0(this.__main_mnuimage_click));
            this.htSubs.Add("__main_pai", new del1(this.__main_pai));
            this.htSubs.Add("__main_degreera", new del1(this.__main_degreera));
            this.htSubs.Add("__main_mnuseasons_click", new del0(this.__main_mnuseasons_click));
            this.htSubs.Add("__main_juliandate", new del1(this.__main_juliandate));
            this.htSubs.Add("__main_degreede", new del1(this.__main_degreede));
            this.htSubs.Add("__main_mnuabout_click", new del0(this.__main_mnuabout_click));
            this.htSubs.Add("__main_zodiacsuncentered", new del0(this.__main_zodiacsuncentered));
            this.htSubs.Add("__main_buttzodnext_click", new del0(this.__main_buttzodnext_click));
            this.htSubs.Add("__main_buttgetzt_click", new del0(this.__main_buttgetzt_click));
            this.htSubs.Add("__main_mnuzodiac_click", new del0(this.__main_mnuzodiac_click));

            
            // Each form block follows the same five steps: construct with the owner, set the name
            // used for lookups, set the caption, set the back colour and paint it, call AddEvents,
            // and then register the form. All eleven forms here carry the same caption, "Taiyo".
            this.__main_frmabout = new CEnhancedForm(this);
            this.__main_frmabout.name = "__main_frmabout";
            this.__main_frmabout.Text = "Taiyo";
            // Color.FromArgb(int) takes one packed 32-bit ARGB value. A negative literal only
            // means the top (alpha) byte has its high bit set. Forms and labels that should look
            // alike reuse the identical literal, so keep values in step when restyling.
            this.__main_frmabout.BackColor = Color.FromArgb(-12566464);
            // Paints the form's drawing surface with its own BackColor, so this must run after
            // BackColor is assigned. The brush is built from BackColor at this moment, and a later
            // colour change does not repaint what is already on the graphics surface. The
            // rectangle covers the form's Width and Height as they stand at this moment.
            this.__main_frmabout.graphics.FillRectangle(new SolidBrush(this.__main_frmabout.BackColor),
                0, 0, this.__main_frmabout.Width, this.__main_frmabout.Height);
            // AddEvents is called on forms, timers, menus, panels, buttons, text boxes, the list
            // and the table, but never on any CEnhancedLabel in this method. Labels here are only
            // displays and are not wired for events.
            this.__main_frmabout.AddEvents();
            // The registration key is always the same string as the name assigned a few lines
            // earlier. Keeping the two identical lets code that holds only a name find the object
            // through htControls.
            this.htControls.Add("__main_frmabout", __main_frmabout);
            
            // lababout is the only child of frmabout and starts with empty text. It fills the area
            // from x 60 to 230 and from y 20 to 275, so whatever writes into it later decides the
            // content.
            this.__main_lababout = new CEnhancedLabel(this);
            this.__main_lababout.name = "__main_lababout";
            this.__main_lababout.Left = (int) 60;
            this.__main_lababout.Top = (int) 20;
            this.__main_lababout.Width = (int) 170;
            this.__main_lababout.Height = (int) 255;
            this.__main_lababout.Text = "";
            this.__main_lababout.BackColor = Color.FromArgb(-12566464);
            this.__main_lababout.ForeColor = Color.FromArgb(-1);
            this.__main_lababout.Enabled = (bool) true;
            this.__main_lababout.Visible = (bool) true;
            // Builds a new Font from the control's current font family and style, changing only
            // the size to 8. It therefore relies on the control already having a Font when it is
            // constructed. Every control in this method gets its size the same way, with sizes
            // ranging from 7 to 11.
            this.__main_lababout.Font = new Font(this.__main_lababout.Font.Name, (float) 8, this.__main_lababout.Font.Style);
            // Labels, list, buttons, text boxes, table and panels join their parent through its
            // Controls collection. Menus join through AddToObject instead, and timers join no
            // parent at all.
            this.__main_frmabout.Controls.Add(this.__main_lababout);
            this.htControls.Add("__main_lababout", __main_lababout);


            // frmephem holds a 20-pixel header, a list filling the rest of its 240-pixel width, a
            // timer and an Image menu. The header (y 0 to 20) and the list (y 20 to 295) stack
            // with no gap.
            this.__main_frmephem = new CEnhancedForm(this);
            this.__main_frmephem.name = "__main_frmephem";
            this.__main_frmephem.Text = "Taiyo";
            this.__main_frmephem.BackColor = Color.FromArgb(-16777216);
            this.__main_frmephem.graphics.FillRectangle(new SolidBrush(this.__main_frmephem.BackColor),
                0, 0, this.__main_frmephem.Width, this.__main_frmephem.Height);
            this.__main_frmephem.AddEvents();
            this.htControls.Add("__main_frmephem", __main_frmephem);
            
            // Timers are not added to any form's Controls. They exist only as fields and
            // htControls entries, so they are reached by name or field, never through a form.
            this.__main_timerephem = new CEnhancedTimer(this);
            this.__main_timerephem.name = "__main_timerephem";
            this.__main_timerephem.Enabled = (bool) false;
            // Interval values across the six timers are 1000 for timerzod, timerecl and timercomp,
            // 10000 for timerephem, 30000 for timersid and 60000 for timerreg. Using the same
            // units for all, timerephem fires 10 times less often than the one-second group,
            // timersid 30 times less and timerreg 60 times less.
            this.__main_timerephem.Interval = (int) 10000;
            this.__main_timerephem.AddEvents();
            this.htControls.Add("__main_timerephem", __main_timerephem);
            
            // The list box starts at y 20, right under the 20-pixel header. Its height of 275
            // makes it run to y 295.
            this.__main_lstephem = new CEnhancedListBox(this);
            this.__main_lstephem.name = "__main_lstephem";
            this.__main_lstephem.Left = (int) 0;
            this.__main_lstephem.Top = (int) 20;
            this.__main_lstephem.Width = (int) 240;
            this.__main_lstephem.Height = (int) 275;
            this.__main_lstephem.Text = "";
            this.__main_lstephem.BackColor = Color.FromArgb(-11906486);
            this.__main_lstephem.ForeColor = Color.FromArgb(-1);
            this.__main_lstephem.Enabled = (bool) true;
            this.__main_lstephem.Visible = (bool) true;
            this.__main_lstephem.Font = new Font(this.__main_lstephem.Font.Name, (float) 9, this.__main_lstephem.Font.Style);
            this.__main_frmephem.Controls.Add(this.__main_lstephem);
            this.htControls.Add("__main_lstephem", __main_lstephem);
            // For the list box, registration in htControls and the add to the form both happen
            // before AddEvents. Most other controls call AddEvents first. Nothing in this method
            // depends on which order is used.
            this.__main_lstephem.AddEvents();
            
            // Header image buttons like this one are created with Enabled false and have no _click
            // entry in htSubs. They act as title bars. The enabled image buttons in this method
            // are exactly the ones with a matching _click key.
            this.__main_imgbuttephem = new CEnhancedImageButton(this);
            this.__main_imgbuttephem.name = "__main_imgbuttephem";
            this.__main_imgbuttephem.Left = (int) 0;
            this.__main_imgbuttephem.Top = (int) 0;
            this.__main_imgbuttephem.Width = (int) 240;
            this.__main_imgbuttephem.Height = (int) 20;
            this.__main_imgbuttephem.Text = "Sun Ephemerides";
            this.__main_imgbuttephem.BackColor = Color.FromArgb(-2830136);
            this.__main_imgbuttephem.ForeColor = Color.FromArgb(-32768);
            // imageMode is passed as a plain string. Three spellings occur here: "cStretchImage",
            // "cNormalImage" and "cCenterImage". A misspelt value compiles without complaint, so
            // copy an existing spelling when adding a control.
            this.__main_imgbuttephem.imageMode = "cStretchImage";
            this.__main_imgbuttephem.Transparent = (bool) false;
            this.__main_imgbuttephem.Enabled = (bool) false;
            this.__main_imgbuttephem.Visible = (bool) true;
            // Bitmaps come from embedded resources named with the "b4p." prefix plus a file name.
            // A name must match an embedded resource exactly. The header buttons share
            // "b4p.black.gif" as a stretched backdrop behind their text.
            this.__main_imgbuttephem.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
            this.__main_imgbuttephem.Font = new Font(this.__main_imgbuttephem.Font.Name, (float) 10, this.__main_imgbuttephem.Font.Style);
            this.__main_imgbuttephem.AddEvents();
            this.__main_frmephem.Controls.Add(this.__main_imgbuttephem);
            this.htControls.Add("__main_imgbuttephem", __main_imgbuttephem);
            
            // mnuimage is the only menu in this method hosted on a form other than frmmain. Its
            // click handler is registered above as __main_mnuimage_click.
            this.__main_mnuimage = new CEnhancedMenu(this);
            this.__main_mnuimage.name = "__main_mnuimage";
            this.__main_mnuimage.Text = "Image";
            this.__main_mnuimage.Enabled = (bool) true;
            this.__main_mnuimage.Checked = (bool) false;
            // Menus are attached by the parent's name string, not by a reference. The name given
            // must be a form or menu registered earlier in this method. Here frmephem was created
            // and registered above before this call.
            this.__main_mnuimage.AddToObject("__main_frmephem");
            this.__main_mnuimage.AddEvents();
            this.htControls.Add("__main_mnuimage", __main_mnuimage);
            
            // frmimages has just a disabled "Image" header in this method. Anything else drawn on
            // it is not set up here.
            this.__main_frmimages = new CEnhancedForm(this);
            this.__main_frmimages.name = "__main_frmimages";
            this.__main_frmimages.Text = "Taiyo";
            this.__main_frmimages.BackColor = Color.FromArgb(-16777216);
            this.__main_frmimages.graphics.FillRectangle(new SolidBrush(this.__main_frmimages.BackColor),
                0, 0, this.__main_frmimages.Width, this.__main_frmimages.Height);
            this.__main_frmimages.AddEvents();
            this.htControls.Add("__main_frmimages", __main_frmimages);
            
            this.__main_imgbuttimage = new CEnhancedImageButton(this);
            this.__main_imgbuttimage.name = "__main_imgbuttimage";
            this.__main_imgbuttimage.Left = (int) 0;
            this.__main_imgbuttimage.Top = (int) 0;
            this.__main_imgbuttimage.Width = (int) 240;
            this.__main_imgbuttimage.Height = (int) 20;
            this.__main_imgbuttimage.Text = "Image";
            this.__main_imgbuttimage.BackColor = Color.FromArgb(-2830136);
            this.__main_imgbuttimage.ForeColor = Color.FromArgb(-32768);
            this.__main_imgbuttimage.imageMode = "cStretchImage";
            this.__main_imgbuttimage.Transparent = (bool) false;
            this.__main_imgbuttimage.Enabled = (bool) false;
            this.__main_imgbuttimage.Visible = (bool) true;
            this.__main_imgbuttimage.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
            this.__main_imgbuttimage.Font = new Font(this.__main_imgbuttimage.Font.Name, (float) 9, this.__main_imgbuttimage.Font.Style);
            this.__main_imgbuttimage.AddEvents();
            this.__main_frmimages.Controls.Add(this.__main_imgbuttimage);
            this.htControls.Add("__main_imgbuttimage", __main_imgbuttimage);
            
            // frmjahreszeit likewise gets only its "Annual Seasons" header. The header's numbered
            // field name is used unchanged as its lookup key.
            this.__main_frmjahreszeit = new CEnhancedForm(this);
            this.__main_frmjahreszeit.name = "__main_frmjahreszeit";
            this.__main_frmjahreszeit.Text = "Taiyo";
            this.__main_frmjahreszeit.BackColor = Color.FromArgb(-16777216);
            this.__main_frmjahreszeit.graphics.FillRectangle(new SolidBrush(this.__main_frmjahreszeit.BackColor),
                0, 0, this.__main_frmjahreszeit.Width, this.__main_frmjahreszeit.Height);
            this.__main_frmjahreszeit.AddEvents();
            this.htControls.Add("__main_frmjahreszeit", __main_frmjahreszeit);
            
            // Numbered names such as imagebutton150, imagebutton144, imagebutton115 and
            // imagebutton119 are looked up exactly like descriptive ones. None of them has a
            // handler entry, matching their disabled state.
            this.__main_imagebutton150 = new CEnhancedImageButton(this);
            this.__main_imagebutton150.name = "__main_imagebutton150";
            this.__main_imagebutton150.Left = (int) 0;
            this.__main_imagebutton150.Top = (int) 0;
            this.__main_imagebutton150.Width = (int) 240;
            this.__main_imagebutton150.Height = (int) 20;
            this.__main_imagebutton150.Text = "Annual Seasons";
            this.__main_imagebutton150.BackColor = Color.FromArgb(-2830136);
            this.__main_imagebutton150.ForeColor = Color.FromArgb(-32768);
            this.__main_imagebutton150.imageMode = "cStretchImage";
            this.__main_imagebutton150.Transparent = (bool) false;
            this.__main_imagebutton150.Enabled = (bool) false;
            this.__main_imagebutton150.Visible = (bool) true;
            this.__main_imagebutton150.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
            this.__main_imagebutton150.Font = new Font(this.__main_imagebutton150.Font.Name, (float) 9, this.__main_imagebutton150.Font.Style);
            this.__main_imagebutton150.AddEvents();
            this.__main_frmjahreszeit.Controls.Add(this.__main_imagebutton150);
            this.htControls.Add("__main_imagebutton150", __main_imagebutton150);
            
            // frmzodiac carries a transport bar of four 20-pixel buttons along its top edge, a
            // header, a one-second timer and a status strip near the bottom.
            this.__main_frmzodiac = new CEnhancedForm(this);
            this.__main_frmzodiac.name = "__main_frmzodiac";
            this.__main_frmzodiac.Text = "Taiyo";
            this.__main_frmzodiac.BackColor = Color.FromArgb(-16775102);
            this.__main_frmzodiac.graphics.FillRectangle(new SolidBrush(this.__main_frmzodiac.BackColor),
                0, 0, this.__main_frmzodiac.Width, this.__main_frmzodiac.Height);
            this.__main_frmzodiac.AddEvents();
            this.htControls.Add("__main_frmzodiac", __main_frmzodiac);
            
            // The zodiac bar layout is prev at x 0 to 20, stop at 20 to 40, pause at 200 to 220
            // and next at 220 to 240, all at y 0. The 160-pixel gap in the middle is left for the
            // header.
            this.__main_buttzodpause = new CEnhancedImageButton(this);
            this.__main_buttzodpause.name = "__main_buttzodpause";
            this.__main_buttzodpause.Left = (int) 200;
            this.__main_buttzodpause.Top = (int) 0;
            this.__main_buttzodpause.Width = (int) 20;
            this.__main_buttzodpause.Height = (int) 20;
            this.__main_buttzodpause.Text = "";
            this.__main_buttzodpause.BackColor = Color.FromArgb(-2830136);
            this.__main_buttzodpause.ForeColor = Color.FromArgb(-32768);
            this.__main_buttzodpause.imageMode = "cStretchImage";
            this.__main_buttzodpause.Transparent = (bool) false;
            this.__main_buttzodpause.Enabled = (bool) true;
            this.__main_buttzodpause.Visible = (bool) true;
            this.__main_buttzodpause.MyBitmap = Other.GetBitmapFromResource("b4p.pause.gif");
            this.__main_buttzodpause.Font = new Font(this.__main_buttzodpause.Font.Name, (float) 9, this.__main_buttzodpause.Font.Style);
            this.__main_buttzodpause.AddEvents();
            this.__main_frmzodiac.Controls.Add(this.__main_buttzodpause);
            this.htControls.Add("__main_buttzodpause", __main_buttzodpause);
            
            this.__main_buttzodnext = new CEnhancedImageButton(this);
            this.__main_buttzodnext.name = "__main_buttzodnext";
            this.__main_buttzodnext.Left = (int) 220;
            this.__main_buttzodnext.Top = (int) 0;
            this.__main_buttzodnext.Width = (int) 20;
            this.__main_buttzodnext.Height = (int) 20;
            this.__main_buttzodnext.Text = "";
            this.__main_buttzodnext.BackColor = Color.FromArgb(-2830136);
            this.__main_buttzodnext.ForeColor = Color.FromArgb(-32768);
            this.__main_buttzodnext.imageMode = "cStretchImage";
            this.__main_buttzodnext.Transparent = (bool) false;
            this.__main_buttzodnext.Enabled = (bool) true;
            this.__main_buttzodnext.Visible = (bool) true;
            this.__main_buttzodnext.MyBitmap = Other.GetBitmapFromResource("b4p.next.gif");
            this.__main_buttzodnext.Font = new Font(this.__main_buttzodnext.Font.Name, (float) 9, this.__main_buttzodnext.Font.Style);
            this.__main_buttzodnext.AddEvents();
            this.__main_frmzodiac.Controls.Add(this.__main_buttzodnext);
            this.htControls.Add("__main_buttzodnext", __main_buttzodnext);
            
            this.__main_buttzodstop = new CEnhancedImageButton(this);
            this.__main_buttzodstop.name = "__main_buttzodstop";
            this.__main_buttzodstop.Left = (int) 20;
            this.__main_buttzodstop.Top = (int) 0;
            this.__main_buttzodstop.Width = (int) 20;
            this.__main_buttzodstop.Height = (int) 20;
            this.__main_buttzodstop.Text = "";
            this.__main_buttzodstop.BackColor = Color.FromArgb(-2830136);
            this.__main_buttzodstop.ForeColor = Color.FromArgb(-32768);
            this.__main_buttzodstop.imageMode = "cStretchImage";
            this.__main_buttzodstop.Transparent = (bool) false;
            this.__main_buttzodstop.Enabled = (bool) true;
            this.__main_buttzodstop.Visible = (bool) true;
            this.__main_buttzodstop.MyBitmap = Other.GetBitmapFromResource("b4p.stop.gif");
            this.__main_buttzodstop.Font = new Font(this.__main_buttzodstop.Font.Name, (float) 9, this.__main_buttzodstop.Font.Style);
            this.__main_buttzodstop.AddEvents();
            this.__main_frmzodiac.Controls.Add(this.__main_buttzodstop);
            this.htControls.Add("__main_buttzodstop", __main_buttzodstop);
            
            this.__main_buttzodprev = new CEnhancedImageButton(this);
            this.__main_buttzodprev.name = "__main_buttzodprev";
            this.__main_buttzodprev.Left = (int) 0;
            this.__main_buttzodprev.Top = (int) 0;
            this.__main_buttzodprev.Width = (int) 20;
            this.__main_buttzodprev.Height = (int) 20;
            this.__main_buttzodprev.Text = "";
            this.__main_buttzodprev.BackColor = Color.FromArgb(-2830136);
            this.__main_buttzodprev.ForeColor = Color.FromArgb(-32768);
            this.__main_buttzodprev.imageMode = "cStretchImage";
            this.__main_buttzodprev.Transparent = (bool) false;
            this.__main_buttzodprev.Enabled = (bool) true;
            this.__main_buttzodprev.Visible = (bool) true;
            this.__main_buttzodprev.MyBitmap = Other.GetBitmapFromResource("b4p.prev.gif");
            this.__main_buttzodprev.Font = new Font(this.__main_buttzodprev.Font.Name, (float) 9, this.__main_buttzodprev.Font.Style);
            this.__main_buttzodprev.AddEvents();
            this.__main_frmzodiac.Controls.Add(this.__main_buttzodprev);
            this.htControls.Add("__main_buttzodprev", __main_buttzodprev);
            
            // timerzod pairs with the zodiac bar buttons by name (buttzodpause, buttzodstop and so
            // on). It is created disabled like the others, so the view does not animate until
            // something enables it.
            this.__main_timerzod = new CEnhancedTimer(this);
            this.__main_timerzod.name = "__main_timerzod";
            this.__main_timerzod.Enabled = (bool) false;
            this.__main_timerzod.Interval = (int) 1000;
            this.__main_timerzod.AddEvents();
            this.htControls.Add("__main_timerzod", __main_timerzod);
            
            // A 16-pixel strip at y 252 to 268 near the bottom of the zodiac form. It starts with
            // empty text and white foreground, so its content is set later.
            this.__main_imgbuttzodiac = new CEnhancedImageButton(this);
            this.__main_imgbuttzodiac.name = "__main_imgbuttzodiac";
            this.__main_imgbuttzodiac.Left = (int) 0;
            this.__main_imgbuttzodiac.Top = (int) 252;
            this.__main_imgbuttzodiac.Width = (int) 240;
            this.__main_imgbuttzodiac.Height = (int) 16;
            this.__main_imgbuttzodiac.Text = "";
            this.__main_imgbuttzodiac.BackColor = Color.FromArgb(-2830136);
            this.__main_imgbuttzodiac.ForeColor = Color.FromArgb(-1);
            this.__main_imgbuttzodiac.imageMode = "cStretchImage";
            this.__main_imgbuttzodiac.Transparent = (bool) false;
            this.__main_imgbuttzodiac.Enabled = (bool) false;
            this.__main_imgbuttzodiac.Visible = (bool) true;
            this.__main_imgbuttzodiac.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
            this.__main_imgbuttzodiac.Font = new Font(this.__main_imgbuttzodiac.Font.Name, (float) 8, this.__main_imgbuttzodiac.Font.Style);
            this.__main_imgbuttzodiac.AddEvents();
            this.__main_frmzodiac.Controls.Add(this.__main_imgbuttzodiac);
            this.htControls.Add("__main_imgbuttzodiac", __main_imgbuttzodiac);
            
            // imagebutton144 is created after the four bar buttons and overlaps them at y 0 to 20
            // across the full 240 pixels. How overlapping siblings stack depends on the order they
            // are added to frmzodiac.
            this.__main_imagebutton144 = new CEnhancedImageButton(this);
            this.__main_imagebutton144.name = "__main_imagebutton144";
            this.__main_imagebutton144.Left = (int) 0;
            this.__main_imagebutton144.Top = (int) 0;
            this.__main_imagebutton144.Width = (int) 240;
            this.__main_imagebutton144.Height = (int) 20;
            this.__main_imagebutton144.Text = "Zodiac View";
            this.__main_imagebutton144.BackColor = Color.FromArgb(-2830136);
            this.__main_imagebutton144.ForeColor = Color.FromArgb(-32768);
            this.__main_imagebutton144.imageMode = "cStretchImage";
            this.__main_imagebutton144.Transparent = (bool) false;
            this.__main_imagebutton144.Enabled = (bool) false;
            this.__main_imagebutton144.Visible = (bool) true;
            this.__main_imagebutton144.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
            this.__main_imagebutton144.Font = new Font(this.__main_imagebutton144.Font.Name, (float) 9, this.__main_imagebutton144.Font.Style);
            this.__main_imagebutton144.AddEvents();
            this.__main_frmzodiac.Controls.Add(this.__main_imagebutton144);
            this.htControls.Add("__main_imagebutton144", __main_imagebutton144);
            
            // frmseasons has its navigation row at the bottom (y 248) instead of the top, and its
            // "Equinoxes & Solstices" header at the top.
            this.__main_frmseasons = new CEnhancedForm(this);
            this.__main_frmseasons.name = "__main_frmseasons";
            this.__main_frmseasons.Text = "Taiyo";
            this.__main_frmseasons.BackColor = Color.FromArgb(-11906486);
            this.__main_frmseasons.graphics.FillRectangle(new SolidBrush(this.__main_frmseasons.BackColor),
                0, 0, this.__main_frmseasons.Width, this.__main_frmseasons.Height);
            this.__main_frmseasons.AddEvents();
            this.htControls.Add("__main_frmseasons", __main_frmseasons);
            
            // buttnext and buttprev use "cNormalImage" rather than "cStretchImage", so their arrow
            // bitmaps are not scaled to the 20-by-20 button. They also use a different back colour
            // from the bar buttons on frmzodiac.
            this.__main_buttnext = new CEnhancedImageButton(this);
            this.__main_buttnext.name = "__main_buttnext";
            this.__main_buttnext.Left = (int) 220;
            this.__main_buttnext.Top = (int) 248;
            this.__main_buttnext.Width = (int) 20;
            this.__main_buttnext.Height = (int) 20;
            this.__main_buttnext.Text = "";
            this.__main_buttnext.BackColor = Color.FromArgb(-16777216);
            this.__main_buttnext.ForeColor = Color.FromArgb(-32768);
            this.__main_buttnext.imageMode = "cNormalImage";
            this.__main_buttnext.Transparent = (bool) false;
            this.__main_buttnext.Enabled = (bool) true;
            this.__main_buttnext.Visible = (bool) true;
            this.__main_buttnext.MyBitmap = Other.GetBitmapFromResource("b4p.next.gif");
            this.__main_buttnext.Font = new Font(this.__main_buttnext.Font.Name, (float) 9, this.__main_buttnext.Font.Style);
            this.__main_buttnext.AddEvents();
            this.__main_frmseasons.Controls.Add(this.__main_buttnext);
            this.htControls.Add("__main_buttnext", __main_buttnext);
            
            this.__main_buttprev = new CEnhancedImageButton(this);
            this.__main_buttprev.name = "__main_buttprev";
            this.__main_buttprev.Left = (int) 0;
            this.__main_buttprev.Top = (int) 248;
            this.__main_buttprev.Width = (int) 20;
            this.__main_buttprev.Height = (int) 20;
            this.__main_buttprev.Text = "";
            this.__main_buttprev.BackColor = Color.FromArgb(-16777216);
            this.__main_buttprev.ForeColor = Color.FromArgb(-32768);
            this.__main_buttprev.imageMode = "cNormalImage";
            this.__main_buttprev.Transparent = (bool) false;
            this.__main_buttprev.Enabled = (bool) true;
            this.__main_buttprev.Visible = (bool) true;
            this.__main_buttprev.MyBitmap = Other.GetBitmapFromResource("b4p.prev.gif");
            this.__main_buttprev.Font = new Font(this.__main_buttprev.Font.Name, (float) 9, this.__main_buttprev.Font.Style);
            this.__main_buttprev.AddEvents();
            this.__main_frmseasons.Controls.Add(this.__main_buttprev);
            this.htControls.Add("__main_buttprev", __main_buttprev);
            
            // buttreturn spans x 0 to 240 at the same y 248 as buttprev (0 to 20) and buttnext
            // (220 to 240), so all three overlap. The arrows are added to frmseasons first. Under
            // the Windows Forms rule that earlier-added children sit above later ones, the arrows
            // would stay clickable over the wide "This Year" button.
            this.__main_buttreturn = new CEnhancedImageButton(this);
            this.__main_buttreturn.name = "__main_buttreturn";
            this.__main_buttreturn.Left = (int) 0;
            this.__main_buttreturn.Top = (int) 248;
            this.__main_buttreturn.Width = (int) 240;
            this.__main_buttreturn.Height = (int) 20;
            this.__main_buttreturn.Text = "This Year";
            this.__main_buttreturn.BackColor = Color.FromArgb(-16777216);
            this.__main_buttreturn.ForeColor = Color.FromArgb(-32768);
            this.__main_buttreturn.imageMode = "cStretchImage";
            this.__main_buttreturn.Transparent = (bool) false;
            this.__main_buttreturn.Enabled = (bool) true;
            this.__main_buttreturn.Visible = (bool) true;
            this.__main_buttreturn.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
            this.__main_buttreturn.Font = new Font(this.__main_buttreturn.Font.Name, (float) 8, this.__main_buttreturn.Font.Style);
            this.__main_buttreturn.AddEvents();
            this.__main_frmseasons.Controls.Add(this.__main_buttreturn);
            this.htControls.Add("__main_buttreturn", __main_buttreturn);
            
            this.__main_imgbuttes = new CEnhancedImageButton(this);
            this.__main_imgbuttes.name = "__main_imgbuttes";
            this.__main_imgbuttes.Left = (int) 0;
            this.__main_imgbuttes.Top = (int) 0;
            this.__main_imgbuttes.Width = (int) 240;
            this.__main_imgbuttes.Height = (int) 20;
            // On an image button a single "&" is shown as written. On the menu item further down,
            // the same phrase needs "&&" to show one ampersand.
            this.__main_imgbuttes.Text = "Equinoxes & Solstices";
            this.__main_imgbuttes.BackColor = Color.FromArgb(-2830136);
            this.__main_imgbuttes.ForeColor = Color.FromArgb(-32768);
            this.__main_imgbuttes.imageMode = "cStretchImage";
            this.__main_imgbuttes.Transparent = (bool) false;
            this.__main_imgbuttes.Enabled = (bool) true;
            this.__main_imgbuttes.Visible = (bool) true;
            this.__main_imgbuttes.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
            this.__main_imgbuttes.Font = new Font(this.__main_imgbuttes.Font.Name, (float) 9, this.__main_imgbuttes.Font.Style);
            this.__main_imgbuttes.AddEvents();
            this.__main_frmseasons.Controls.Add(this.__main_imgbuttes);
            this.htControls.Add("__main_imgbuttes", __main_imgbuttes);
            
            // frmecliptic mirrors frmzodiac: four 20-pixel buttons at the same x positions, a
            // one-second timer and a header. Its buttons use "cNormalImage" and a different back
            // colour.
            this.__main_frmecliptic = new CEnhancedForm(this);
            this.__main_frmecliptic.name = "__main_frmecliptic";
            this.__main_frmecliptic.Text = "Taiyo";
            this.__main_frmecliptic.BackColor = Color.FromArgb(-16777216);
            this.__main_frmecliptic.graphics.FillRectangle(new SolidBrush(this.__main_frmecliptic.BackColor),
                0, 0, this.__main_frmecliptic.Width, this.__main_frmecliptic.Height);
            this.__main_frmecliptic.AddEvents();
            this.htControls.Add("__main_frmecliptic", __main_frmecliptic);
            
            // butteclhalt sits at x 200 to 220, in the same slot as buttzodpause on the zodiac
            // form, and uses the same pause bitmap. Its handler key is __main_butteclhalt_click.
            this.__main_butteclhalt = new CEnhancedImageButton(this);
            this.__main_butteclhalt.name = "__main_butteclhalt";
            this.__main_butteclhalt.Left = (int) 200;
            this.__main_butteclhalt.Top = (int) 0;
            this.__main_butteclhalt.Width = (int) 20;
            this.__main_butteclhalt.Height = (int) 20;
            this.__main_butteclhalt.Text = "";
            this.__main_butteclhalt.BackColor = Color.FromArgb(-16777216);
            this.__main_butteclhalt.ForeColor = Color.FromArgb(-32768);
            this.__main_butteclhalt.imageMode = "cNormalImage";
            this.__main_butteclhalt.Transparent = (bool) false;
            this.__main_butteclhalt.Enabled = (bool) true;
            this.__main_butteclhalt.Visible = (bool) true;
            this.__main_butteclhalt.MyBitmap = Other.GetBitmapFromResource("b4p.pause.gif");
            this.__main_butteclhalt.Font = new Font(this.__main_butteclhalt.Font.Name, (float) 9, this.__main_butteclhalt.Font.Style);
            this.__main_butteclhalt.AddEvents();
            this.__main_frmecliptic.Controls.Add(this.__main_butteclhalt);
            this.htControls.Add("__main_butteclhalt", __main_butteclhalt);
            
            this.__main_butteclstop = new CEnhancedImageButton(this);
            this.__main_butteclstop.name = "__main_butteclstop";
            this.__main_butteclstop.Left = (int) 20;
            this.__main_butteclstop.Top = (int) 0;
            this.__main_butteclstop.Width = (int) 20;
            this.__main_butteclstop.Height = (int) 20;
            this.__main_butteclstop.Text = "";
            this.__main_butteclstop.BackColor = Color.FromArgb(-16777216);
            this.__main_butteclstop.ForeColor = Color.FromArgb(-32768);
            this.__main_butteclstop.imageMode = "cNormalImage";
            this.__main_butteclstop.Transparent = (bool) false;
            this.__main_butteclstop.Enabled = (bool) true;
            this.__main_butteclstop.Visible = (bool) true;
            this.__main_butteclstop.MyBitmap = Other.GetBitmapFromResource("b4p.stop.gif");
            this.__main_butteclstop.Font = new Font(this.__main_butteclstop.Font.Name, (float) 9, this.__main_butteclstop.Font.Style);
            this.__main_butteclstop.AddEvents();
            this.__main_frmecliptic.Controls.Add(this.__main_butteclstop);
            this.htControls.Add("__main_butteclstop", __main_butteclstop);
            
            this.__main_butteclprev = new CEnhancedImageButton(this);
            this.__main_butteclprev.name = "__main_butteclprev";
            this.__main_butteclprev.Left = (int) 0;
            this.__main_butteclprev.Top = (int) 0;
            this.__main_butteclprev.Width = (int) 20;
            this.__main_butteclprev.Height = (int) 20;
            this.__main_butteclprev.Text = "";
            this.__main_butteclprev.BackColor = Color.FromArgb(-16777216);
            this.__main_butteclprev.ForeColor = Color.FromArgb(-32768);
            this.__main_butteclprev.imageMode = "cNormalImage";
            this.__main_butteclprev.Transparent = (bool) false;
            this.__main_butteclprev.Enabled = (bool) true;
            this.__main_butteclprev.Visible = (bool) true;
            this.__main_butteclprev.MyBitmap = Other.GetBitmapFromResource("b4p.prev.gif");
            this.__main_butteclprev.Font = new Font(this.__main_butteclprev.Font.Name, (float) 9, this.__main_butteclprev.Font.Style);
            this.__main_butteclprev.AddEvents();
            this.__main_frmecliptic.Controls.Add(this.__main_butteclprev);
            this.htControls.Add("__main_butteclprev", __main_butteclprev);
            
            this.__main_butteclnext = new CEnhancedImageButton(this);
            this.__main_butteclnext.name = "__main_butteclnext";
            this.__main_butteclnext.Left = (int) 220;
            this.__main_butteclnext.Top = (int) 0;
            this.__main_butteclnext.Width = (int) 20;
            this.__main_butteclnext.Height = (int) 20;
            this.__main_butteclnext.Text = "";
            this.__main_butteclnext.BackColor = Color.FromArgb(-16777216);
            this.__main_butteclnext.ForeColor = Color.FromArgb(-32768);
            this.__main_butteclnext.imageMode = "cNormalImage";
            this.__main_butteclnext.Transparent = (bool) false;
            this.__main_butteclnext.Enabled = (bool) true;
            this.__main_butteclnext.Visible = (bool) true;
            this.__main_butteclnext.MyBitmap = Other.GetBitmapFromResource("b4p.next.gif");
            this.__main_butteclnext.Font = new Font(this.__main_butteclnext.Font.Name, (float) 9, this.__main_butteclnext.Font.Style);
            this.__main_butteclnext.AddEvents();
            this.__main_frmecliptic.Controls.Add(this.__main_butteclnext);
            this.htControls.Add("__main_butteclnext", __main_butteclnext);
            
            // timerecl has the same 1000 interval as timerzod. Both start disabled, so the two
            // views can be animated independently.
            this.__main_timerecl = new CEnhancedTimer(this);
            this.__main_timerecl.name = "__main_timerecl";
            this.__main_timerecl.Enabled = (bool) false;
            this.__main_timerecl.Interval = (int) 1000;
            this.__main_timerecl.AddEvents();
            this.htControls.Add("__main_timerecl", __main_timerecl);
            
            // imgbutteclhead is added after the bar buttons and covers the full top row (y 0 to
            // 20, x 0 to 240), overlapping them just as imagebutton144 does on frmzodiac.
            this.__main_imgbutteclhead = new CEnhancedImageButton(this);
            this.__main_imgbutteclhead.name = "__main_imgbutteclhead";
            this.__main_imgbutteclhead.Left = (int) 0;
            this.__main_imgbutteclhead.Top = (int) 0;
            this.__main_imgbutteclhead.Width = (int) 240;
            this.__main_imgbutteclhead.Height = (int) 20;
            this.__main_imgbutteclhead.Text = "Position on Ecliptic";
            this.__main_imgbutteclhead.BackColor = Color.FromArgb(-16777216);
            this.__main_imgbutteclhead.ForeColor = Color.FromArgb(-32768);
            this.__main_imgbutteclhead.imageMode = "cStretchImage";
            this.__main_imgbutteclhead.Transparent = (bool) false;
            this.__main_imgbutteclhead.Enabled = (bool) false;
            this.__main_imgbutteclhead.Visible = (bool) true;
            this.__main_imgbutteclhead.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
            this.__main_imgbutteclhead.Font = new Font(this.__main_imgbutteclhead.Font.Name, (float) 9, this.__main_imgbutteclhead.Font.Style);
            this.__main_imgbutteclhead.AddEvents();
            this.__main_frmecliptic.Controls.Add(this.__main_imgbutteclhead);
            this.htControls.Add("__main_imgbutteclhead", __main_imgbutteclhead);
            
            // frmsunearth stacks a header at y 0, a coordinates strip at y 125, an Ecliptic View
            // button at y 140 and a Sidereal Time strip at y 252, with a 30-unit timer.
            this.__main_frmsunearth = new CEnhancedForm(this);
            this.__main_frmsunearth.name = "__main_frmsunearth";
            this.__main_frmsunearth.Text = "Taiyo";
            this.__main_frmsunearth.BackColor = Color.FromArgb(-16777216);
            this.__main_frmsunearth.graphics.FillRectangle(new SolidBrush(this.__main_frmsunearth.BackColor),
                0, 0, this.__main_frmsunearth.Width, this.__main_frmsunearth.Height);
            this.__main_frmsunearth.AddEvents();
            this.htControls.Add("__main_frmsunearth", __main_frmsunearth);
            
            // imgbuttcoords is created with no MyBitmap, unlike most image buttons here, and
            // starts with the text "coords". Its display comes from its colours and text only.
            this.__main_imgbuttcoords = new CEnhancedImageButton(this);
            this.__main_imgbuttcoords.name = "__main_imgbuttcoords";
            this.__main_imgbuttcoords.Left = (int) 0;
            this.__main_imgbuttcoords.Top = (int) 125;
            this.__main_imgbuttcoords.Width = (int) 240;
            this.__main_imgbuttcoords.Height = (int) 16;
            this.__main_imgbuttcoords.Text = "coords";
            this.__main_imgbuttcoords.BackColor = Color.FromArgb(-16777216);
            this.__main_imgbuttcoords.ForeColor = Color.FromArgb(-8538896);
            this.__main_imgbuttcoords.imageMode = "cStretchImage";
            this.__main_imgbuttcoords.Transparent = (bool) false;
            this.__main_imgbuttcoords.Enabled = (bool) false;
            this.__main_imgbuttcoords.Visible = (bool) true;
            this.__main_imgbuttcoords.Font = new Font(this.__main_imgbuttcoords.Font.Name, (float) 8, this.__main_imgbuttcoords.Font.Style);
            this.__main_imgbuttcoords.AddEvents();
            this.__main_frmsunearth.Controls.Add(this.__main_imgbuttcoords);
            this.htControls.Add("__main_imgbuttcoords", __main_imgbuttcoords);
            
            // timersid, at 30000, refreshes far less often than the one-second timers. It is the
            // only timer created alongside frmsunearth.
            this.__main_timersid = new CEnhancedTimer(this);
            this.__main_timersid.name = "__main_timersid";
            this.__main_timersid.Enabled = (bool) false;
            this.__main_timersid.Interval = (int) 30000;
            this.__main_timersid.AddEvents();
            this.htControls.Add("__main_timersid", __main_timersid);
            
            this.__main_imgbuttsid = new CEnhancedImageButton(this);
            this.__main_imgbuttsid.name = "__main_imgbuttsid";
            this.__main_imgbuttsid.Left = (int) 0;
            this.__main_imgbuttsid.Top = (int) 252;
            this.__main_imgbuttsid.Width = (int) 240;
            this.__main_imgbuttsid.Height = (int) 16;
            this.__main_imgbuttsid.Text = "Sidereal Time";
            this.__main_imgbuttsid.BackColor = Color.FromArgb(-16777216);
            this.__main_imgbuttsid.ForeColor = Color.FromArgb(-8538896);
            this.__main_imgbuttsid.imageMode = "cStretchImage";
            this.__main_imgbuttsid.Transparent = (bool) false;
            this.__main_imgbuttsid.Enabled = (bool) false;
            this.__main_imgbuttsid.Visible = (bool) true;
            this.__main_imgbuttsid.Font = new Font(this.__main_imgbuttsid.Font.Name, (float) 8, this.__main_imgbuttsid.Font.Style);
            this.__main_imgbuttsid.AddEvents();
            this.__main_frmsunearth.Controls.Add(this.__main_imgbuttsid);
            this.htControls.Add("__main_imgbuttsid", __main_imgbuttsid);
            
            // imgbuttecliptic is the one enabled button on frmsunearth, and it has a handler under
            // __main_imgbuttecliptic_click. It sits at y 140 to 160, just below the coordinates
            // strip.
            this.__main_imgbuttecliptic = new CEnhancedImageButton(this);
            this.__main_imgbuttecliptic.name = "__main_imgbuttecliptic";
            this.__main_imgbuttecliptic.Left = (int) 0;
            this.__main_imgbuttecliptic.Top = (int) 140;
            this.__main_imgbuttecliptic.Width = (int) 240;
            this.__main_imgbuttecliptic.Height = (int) 20;
            this.__main_imgbuttecliptic.Text = "Ecliptic View";
            this.__main_imgbuttecliptic.BackColor = Color.FromArgb(-2830136);
            this.__main_imgbuttecliptic.ForeColor = Color.FromArgb(-32768);
            this.__main_imgbuttecliptic.imageMode = "cStretchImage";
            this.__main_imgbuttecliptic.Transparent = (bool) false;
            this.__main_imgbuttecliptic.Enabled = (bool) true;
            this.__main_imgbuttecliptic.Visible = (bool) true;
            this.__main_imgbuttecliptic.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
            this.__main_imgbuttecliptic.Font = new Font(this.__main_imgbuttecliptic.Font.Name, (float) 9, this.__main_imgbuttecliptic.Font.Style);
            this.__main_imgbuttecliptic.AddEvents();
            this.__main_frmsunearth.Controls.Add(this.__main_imgbuttecliptic);
            this.htControls.Add("__main_imgbuttecliptic", __main_imgbuttecliptic);
            
            this.__main_imagebutton115 = new CEnhancedImageButton(this);
            this.__main_imagebutton115.name = "__main_imagebutton115";
            this.__main_imagebutton115.Left = (int) 0;
            this.__main_imagebutton115.Top = (int) 0;
            this.__main_imagebutton115.Width = (int) 240;
            this.__main_imagebutton115.Height = (int) 20;
            this.__main_imagebutton115.Text = "Map View";
            this.__main_imagebutton115.BackColor = Color.FromArgb(-2830136);
            this.__main_imagebutton115.ForeColor = Color.FromArgb(-32768);
            this.__main_imagebutton115.imageMode = "cStretchImage";
            this.__main_imagebutton115.Transparent = (bool) false;
            this.__main_imagebutton115.Enabled = (bool) false;
            this.__main_imagebutton115.Visible = (bool) true;
            this.__main_imagebutton115.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
            this.__main_imagebutton115.Font = new Font(this.__main_imagebutton115.Font.Name, (float) 9, this.__main_imagebutton115.Font.Style);
            this.__main_imagebutton115.AddEvents();
            this.__main_frmsunearth.Controls.Add(this.__main_imagebutton115);
            this.htControls.Add("__main_imagebutton115", __main_imagebutton115);
            
            // frmspace puts its controls along the bottom: prev at x 0 to 20, Update at 20 to 220,
            // next at 218 to 238, all at y 248. A label sits at y 254 and the header at the top.
            this.__main_frmspace = new CEnhancedForm(this);
            this.__main_frmspace.name = "__main_frmspace";
            this.__main_frmspace.Text = "Taiyo";
            this.__main_frmspace.BackColor = Color.FromArgb(-16777216);
            this.__main_frmspace.graphics.FillRectangle(new SolidBrush(this.__main_frmspace.BackColor),
                0, 0, this.__main_frmspace.Width, this.__main_frmspace.Height);
            this.__main_frmspace.AddEvents();
            this.htControls.Add("__main_frmspace", __main_frmspace);
            
            // imgbuttnext starts at x 218, not 220, so its right edge is at 238. Its click key is
            // __main_imgbuttnext_click, separate from buttnext on frmseasons.
            this.__main_imgbuttnext = new CEnhancedImageButton(this);
            this.__main_imgbuttnext.name = "__main_imgbuttnext";
            this.__main_imgbuttnext.Left = (int) 218;
            this.__main_imgbuttnext.Top = (int) 248;
            this.__main_imgbuttnext.Width = (int) 20;
            this.__main_imgbuttnext.Height = (int) 20;
            this.__main_imgbuttnext.Text = "";
            this.__main_imgbuttnext.BackColor = Color.FromArgb(-2830136);
            this.__main_imgbuttnext.ForeColor = Color.FromArgb(-1);
            this.__main_imgbuttnext.imageMode = "cStretchImage";
            this.__main_imgbuttnext.Transparent = (bool) false;
            this.__main_imgbuttnext.Enabled = (bool) true;
            this.__main_imgbuttnext.Visible = (bool) true;
            this.__main_imgbuttnext.MyBitmap = Other.GetBitmapFromResource("b4p.next.gif");
            this.__main_imgbuttnext.Font = new Font(this.__main_imgbuttnext.Font.Name, (float) 9, this.__main_imgbuttnext.Font.Style);
            this.__main_imgbuttnext.AddEvents();
            this.__main_frmspace.Controls.Add(this.__main_imgbuttnext);
            this.htControls.Add("__main_imgbuttnext", __main_imgbuttnext);
            
            this.__main_imgbuttprev = new CEnhancedImageButton(this);
            this.__main_imgbuttprev.name = "__main_imgbuttprev";
            this.__main_imgbuttprev.Left = (int) 0;
            this.__main_imgbuttprev.Top = (int) 248;
            this.__main_imgbuttprev.Width = (int) 20;
            this.__main_imgbuttprev.Height = (int) 20;
            this.__main_imgbuttprev.Text = "";
            this.__main_imgbuttprev.BackColor = Color.FromArgb(-2830136);
            this.__main_imgbuttprev.ForeColor = Color.FromArgb(-1);
            this.__main_imgbuttprev.imageMode = "cStretchImage";
            this.__main_imgbuttprev.Transparent = (bool) false;
            this.__main_imgbuttprev.Enabled = (bool) true;
            this.__main_imgbuttprev.Visible = (bool) true;
            this.__main_imgbuttprev.MyBitmap = Other.GetBitmapFromResource("b4p.prev.gif");
            this.__main_imgbuttprev.Font = new Font(this.__main_imgbuttprev.Font.Name, (float) 9, this.__main_imgbuttprev.Font.Style);
            this.__main_imgbuttprev.AddEvents();
            this.__main_frmspace.Controls.Add(this.__main_imgbuttprev);
            this.htControls.Add("__main_imgbuttprev", __main_imgbuttprev);
            
            // The Update button fills the span between the two arrows. Its click handler is
            // registered as __main_imgbuttrenew_click, so the key uses the control name, not its
            // caption.
            this.__main_imgbuttrenew = new CEnhancedImageButton(this);
            this.__main_imgbuttrenew.name = "__main_imgbuttrenew";
            this.__main_imgbuttrenew.Left = (int) 20;
            this.__main_imgbuttrenew.Top = (int) 248;
            this.__main_imgbuttrenew.Width = (int) 200;
            this.__main_imgbuttrenew.Height = (int) 20;
            this.__main_imgbuttrenew.Text = "Update";
            this.__main_imgbuttrenew.BackColor = Color.FromArgb(-2830136);
            this.__main_imgbuttrenew.ForeColor = Color.FromArgb(-1);
            this.__main_imgbuttrenew.imageMode = "cStretchImage";
            this.__main_imgbuttrenew.Transparent = (bool) false;
            this.__main_imgbuttrenew.Enabled = (bool) true;
            this.__main_imgbuttrenew.Visible = (bool) true;
            this.__main_imgbuttrenew.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
            this.__main_imgbuttrenew.Font = new Font(this.__main_imgbuttrenew.Font.Name, (float) 9, this.__main_imgbuttrenew.Font.Style);
            this.__main_imgbuttrenew.AddEvents();
            this.__main_frmspace.Controls.Add(this.__main_imgbuttrenew);
            this.htControls.Add("__main_imgbuttrenew", __main_imgbuttrenew);
            
            // labcopy starts empty at y 254 to 270, overlapping the bottom of the button row at y
            // 248 to 268.
            this.__main_labcopy = new CEnhancedLabel(this);
            this.__main_labcopy.name = "__main_labcopy";
            this.__main_labcopy.Left = (int) 0;
            this.__main_labcopy.Top = (int) 254;
            this.__main_labcopy.Width = (int) 240;
            this.__main_labcopy.Height = (int) 16;
            this.__main_labcopy.Text = "";
            this.__main_labcopy.BackColor = Color.FromArgb(-16777216);
            this.__main_labcopy.ForeColor = Color.FromArgb(-1);
            this.__main_labcopy.Enabled = (bool) true;
            this.__main_labcopy.Visible = (bool) true;
            this.__main_labcopy.Font = new Font(this.__main_labcopy.Font.Name, (float) 8, this.__main_labcopy.Font.Style);
            this.__main_frmspace.Controls.Add(this.__main_labcopy);
            this.htControls.Add("__main_labcopy", __main_labcopy);
            
            this.__main_imgbuttspace = new CEnhancedImageButton(this);
            this.__main_imgbuttspace.name = "__main_imgbuttspace";
            this.__main_imgbuttspace.Left = (int) 0;
            this.__main_imgbuttspace.Top = (int) 0;
            this.__main_imgbuttspace.Width = (int) 240;
            this.__main_imgbuttspace.Height = (int) 20;
            this.__main_imgbuttspace.Text = "Solar Wind";
            this.__main_imgbuttspace.BackColor = Color.FromArgb(-2830136);
            this.__main_imgbuttspace.ForeColor = Color.FromArgb(-32768);
            this.__main_imgbuttspace.imageMode = "cStretchImage";
            this.__main_imgbuttspace.Transparent = (bool) false;
            this.__main_imgbuttspace.Enabled = (bool) false;
            this.__main_imgbuttspace.Visible = (bool) true;
            this.__main_imgbuttspace.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
            this.__main_imgbuttspace.Font = new Font(this.__main_imgbuttspace.Font.Name, (float) 9, this.__main_imgbuttspace.Font.Style);
            this.__main_imgbuttspace.AddEvents();
            this.__main_frmspace.Controls.Add(this.__main_imgbuttspace);
            this.htControls.Add("__main_imgbuttspace", __main_imgbuttspace);
            // frmsetting gathers four labelled text boxes, a Get button beside the time-zone box,
            // a city table and a Select City button.
            this.__main_frmsetting = new CEnhancedForm(this);
            this.__main_frmsetting.name = "__main_frmsetting";
            this.__main_frmsetting.Text = "Taiyo";
            this.__main_frmsetting.BackColor = Color.FromArgb(-11906486);
            this.__main_frmsetting.graphics.FillRectangle(new SolidBrush(this.__main_frmsetting.BackColor),
                0, 0, this.__main_frmsetting.Width, this.__main_frmsetting.Height);
            this.__main_frmsetting.AddEvents();
            this.htControls.Add("__main_frmsetting", __main_frmsetting);
            
            // Text boxes start with literal defaults: longitude "0", latitude "50", altitude "50",
            // time zone "0". These are strings, so whatever reads them must parse them.
            this.__main_txtalt = new CEnhancedTextBox(this);
            this.__main_txtalt.name = "__main_txtalt";
            this.__main_txtalt.Left = (int) 125;
            this.__main_txtalt.Top = (int) 90;
            this.__main_txtalt.Width = (int) 105;
            this.__main_txtalt.Height = (int) 22;
            this.__main_txtalt.Text = "50";
            this.__main_txtalt.BackColor = Color.FromArgb(-1);
            this.__main_txtalt.ForeColor = Color.FromArgb(-16777216);
            this.__main_txtalt.Enabled = (bool) true;
            this.__main_txtalt.Visible = (bool) true;
            this.__main_txtalt.Font = new Font(this.__main_txtalt.Font.Name, (float) 9, this.__main_txtalt.Font.Style);
            // Each of the four text boxes is single-line.
            this.__main_txtalt.multiline = false;
            this.__main_txtalt.AddEvents();
            this.__main_frmsetting.Controls.Add(this.__main_txtalt);
            this.htControls.Add("__main_txtalt", __main_txtalt);
            
            // Select City spans the bottom row at y 248. Its handler key is
            // __main_imgbuttselectcity_click.
            this.__main_imgbuttselectcity = new CEnhancedImageButton(this);
            this.__main_imgbuttselectcity.name = "__main_imgbuttselectcity";
            this.__main_imgbuttselectcity.Left = (int) 0;
            this.__main_imgbuttselectcity.Top = (int) 248;
            this.__main_imgbuttselectcity.Width = (int) 240;
            this.__main_imgbuttselectcity.Height = (int) 20;
            this.__main_imgbuttselectcity.Text = "Select City";
            this.__main_imgbuttselectcity.BackColor = Color.FromArgb(-2830136);
            this.__main_imgbuttselectcity.ForeColor = Color.FromArgb(-32768);
            this.__main_imgbuttselectcity.imageMode = "cStretchImage";
            this.__main_imgbuttselectcity.Transparent = (bool) false;
            this.__main_imgbuttselectcity.Enabled = (bool) true;
            this.__main_imgbuttselectcity.Visible = (bool) true;
            this.__main_imgbuttselectcity.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
            this.__main_imgbuttselectcity.Font = new Font(this.__main_imgbuttselectcity.Font.Name, (float) 8, this.__main_imgbuttselectcity.Font.Style);
            this.__main_imgbuttselectcity.AddEvents();
            this.__main_frmsetting.Controls.Add(this.__main_imgbuttselectcity);
            this.htControls.Add("__main_imgbuttselectcity", __main_imgbuttselectcity);
            
            // CEnhancedTable is the only control here whose constructor also takes its name. The
            // same string is then assigned to name again and used as the htControls key, so all
            // three must stay equal.
            this.__main_tblcity = new CEnhancedTable(this, "__main_tblcity");
            this.__main_tblcity.name = "__main_tblcity";
            this.__main_tblcity.Left = (int) 10;
            this.__main_tblcity.Top = (int) 125;
            this.__main_tblcity.Width = (int) 220;
            this.__main_tblcity.Height = (int) 115;
            this.__main_tblcity.Text = "";
            // The table sets propColor where the other controls set BackColor. Restyling it
            // through BackColor would bypass this setting.
            this.__main_tblcity.propColor = Color.FromArgb(-11906486);
            this.__main_tblcity.ForeColor = Color.FromArgb(-1);
            this.__main_tblcity.Enabled = (bool) true;
            this.__main_tblcity.Visible = (bool) true;
            this.__main_tblcity.Font = new Font(this.__main_tblcity.Font.Name, (float) 8, this.__main_tblcity.Font.Style);
            this.__main_tblcity.AddEvents();
            this.__main_frmsetting.Controls.Add(this.__main_tblcity);
            this.htControls.Add("__main_tblcity", __main_tblcity);
            // buttgetzt is a plain CEnhancedButton rather than an image button. It sits at x 70 to
            // 115, y 90, beside the time-zone box. Its click key is __main_buttgetzt_click.
            this.__main_buttgetzt = new CEnhancedButton(this);
            this.__main_buttgetzt.name = "__main_buttgetzt";
            this.__main_buttgetzt.Left = (int) 70;
            this.__main_buttgetzt.Top = (int) 90;
            this.__main_buttgetzt.Width = (int) 45;
            this.__main_buttgetzt.Height = (int) 22;
            this.__main_buttgetzt.Text = "Get";
            this.__main_buttgetzt.BackColor = Color.FromArgb(-2830136);
            this.__main_buttgetzt.ForeColor = Color.FromArgb(-16777216);
            this.__main_buttgetzt.Enabled = (bool) true;
            this.__main_buttgetzt.Visible = (bool) true;
            this.__main_buttgetzt.Font = new Font(this.__main_buttgetzt.Font.Name, (float) 8, this.__main_buttgetzt.Font.Style);
            this.__main_buttgetzt.AddEvents();
            this.__main_frmsetting.Controls.Add(this.__main_buttgetzt);
            this.htControls.Add("__main_buttgetzt", __main_buttgetzt);
            
            this.__main_imagebutton119 = new CEnhancedImageButton(this);
            this.__main_imagebutton119.name = "__main_imagebutton119";
            this.__main_imagebutton119.Left = (int) 0;
            this.__main_imagebutton119.Top = (int) 0;
            this.__main_imagebutton119.Width = (int) 240;
            this.__main_imagebutton119.Height = (int) 20;
            this.__main_imagebutton119.Text = "Taiyo Settings";
            this.__main_imagebutton119.BackColor = Color.FromArgb(-2830136);
            this.__main_imagebutton119.ForeColor = Color.FromArgb(-32768);
            this.__main_imagebutton119.imageMode = "cStretchImage";
            this.__main_imagebutton119.Transparent = (bool) false;
            this.__main_imagebutton119.Enabled = (bool) false;
            this.__main_imagebutton119.Visible = (bool) true;
            this.__main_imagebutton119.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
            this.__main_imagebutton119.Font = new Font(this.__main_imagebutton119.Font.Name, (float) 9, this.__main_imagebutton119.Font.Style);
            this.__main_imagebutton119.AddEvents();
            this.__main_frmsetting.Controls.Add(this.__main_imagebutton119);
            this.htControls.Add("__main_imagebutton119", __main_imagebutton119);
            
            // The layout on frmsetting pairs each caption label (y 30 or 75) with a box 15 pixels
            // below it (y 45 or 90). Longitude is on the left column at x 10 and latitude on the
            // right at x 125.
            this.__main_txtlong = new CEnhancedTextBox(this);
            this.__main_txtlong.name = "__main_txtlong";
            this.__main_txtlong.Left = (int) 10;
            this.__main_txtlong.Top = (int) 45;
            this.__main_txtlong.Width = (int) 105;
            this.__main_txtlong.Height = (int) 22;
            this.__main_txtlong.Text = "0";
            this.__main_txtlong.BackColor = Color.FromArgb(-1);
            this.__main_txtlong.ForeColor = Color.FromArgb(-16777216);
            this.__main_txtlong.Enabled = (bool) true;
            this.__main_txtlong.Visible = (bool) true;
            this.__main_txtlong.Font = new Font(this.__main_txtlong.Font.Name, (float) 9, this.__main_txtlong.Font.Style);
            this.__main_txtlong.multiline = false;
            this.__main_txtlong.AddEvents();
            this.__main_frmsetting.Controls.Add(this.__main_txtlong);
            this.htControls.Add("__main_txtlong", __main_txtlong);
            
            this.__main_txtlat = new CEnhancedTextBox(this);
            this.__main_txtlat.name = "__main_txtlat";
            this.__main_txtlat.Left = (int) 125;
            this.__main_txtlat.Top = (int) 45;
            this.__main_txtlat.Width = (int) 105;
            this.__main_txtlat.Height = (int) 22;
            this.__main_txtlat.Text = "50";
            this.__main_txtlat.BackColor = Color.FromArgb(-1);
            this.__main_txtlat.ForeColor = Color.FromArgb(-16777216);
            this.__main_txtlat.Enabled = (bool) true;
            this.__main_txtlat.Visible = (bool) true;
            this.__main_txtlat.Font = new Font(this.__main_txtlat.Font.Name, (float) 9, this.__main_txtlat.Font.Style);
            this.__main_txtlat.multiline = false;
            this.__main_txtlat.AddEvents();
            this.__main_frmsetting.Controls.Add(this.__main_txtlat);
            this.htControls.Add("__main_txtlat", __main_txtlat);
            
            // The time-zone box is 61 wide, narrower than the others at 105, leaving room at x 70
            // for the Get button on the same row.
            this.__main_txtzt = new CEnhancedTextBox(this);
            this.__main_txtzt.name = "__main_txtzt";
            this.__main_txtzt.Left = (int) 10;
            this.__main_txtzt.Top = (int) 90;
            this.__main_txtzt.Width = (int) 61;
            this.__main_txtzt.Height = (int) 22;
            this.__main_txtzt.Text = "0";
            this.__main_txtzt.BackColor = Color.FromArgb(-1);
            this.__main_txtzt.ForeColor = Color.FromArgb(-16777216);
            this.__main_txtzt.Enabled = (bool) true;
            this.__main_txtzt.Visible = (bool) true;
            this.__main_txtzt.Font = new Font(this.__main_txtzt.Font.Name, (float) 9, this.__main_txtzt.Font.Style);
            this.__main_txtzt.multiline = false;
            this.__main_txtzt.AddEvents();
            this.__main_frmsetting.Controls.Add(this.__main_txtzt);
            this.htControls.Add("__main_txtzt", __main_txtzt);
            
            // Label 170 ("Time Zone") sits over txtzt, 169 over txtlat, 168 over txtlong and 173
            // over txtalt. The numbered names do not follow screen order, so match them by
            // position.
            this.__main_label170 = new CEnhancedLabel(this);
            this.__main_label170.name = "__main_label170";
            this.__main_label170.Left = (int) 10;
            this.__main_label170.Top = (int) 75;
            this.__main_label170.Width = (int) 110;
            this.__main_label170.Height = (int) 20;
            this.__main_label170.Text = "Time Zone (decimal)";
            this.__main_label170.BackColor = Color.FromArgb(-11906486);
            this.__main_label170.ForeColor = Color.FromArgb(-1);
            this.__main_label170.Enabled = (bool) true;
            this.__main_label170.Visible = (bool) true;
            this.__main_label170.Font = new Font(this.__main_label170.Font.Name, (float) 8, this.__main_label170.Font.Style);
            this.__main_frmsetting.Controls.Add(this.__main_label170);
            this.htControls.Add("__main_label170", __main_label170);
            
            this.__main_label169 = new CEnhancedLabel(this);
            this.__main_label169.name = "__main_label169";
            this.__main_label169.Left = (int) 125;
            this.__main_label169.Top = (int) 30;
            this.__main_label169.Width = (int) 110;
            this.__main_label169.Height = (int) 20;
            this.__main_label169.Text = "Latitude (decimal)";
            this.__main_label169.BackColor = Color.FromArgb(-11906486);
            this.__main_label169.ForeColor = Color.FromArgb(-1);
            this.__main_label169.Enabled = (bool) true;
            this.__main_label169.Visible = (bool) true;
            this.__main_label169.Font = new Font(this.__main_label169.Font.Name, (float) 8, this.__main_label169.Font.Style);
            this.__main_frmsetting.Controls.Add(this.__main_label169);
            this.htControls.Add("__main_label169", __main_label169);
            
            this.__main_label168 = new CEnhancedLabel(this);
            this.__main_label168.name = "__main_label168";
            this.__main_label168.Left = (int) 10;
            this.__main_label168.Top = (int) 30;
            this.__main_label168.Width = (int) 110;
            this.__main_label168.Height = (int) 20;
            this.__main_label168.Text = "Longitude (decimal)";
            this.__main_label168.BackColor = Color.FromArgb(-11906486);
            this.__main_label168.ForeColor = Color.FromArgb(-1);
            this.__main_label168.Enabled = (bool) true;
            this.__main_label168.Visible = (bool) true;
            this.__main_label168.Font = new Font(this.__main_label168.Font.Name, (float) 8, this.__main_label168.Font.Style);
            this.__main_frmsetting.Controls.Add(this.__main_label168);
            this.htControls.Add("__main_label168", __main_label168);
            
            this.__main_label173 = new CEnhancedLabel(this);
            this.__main_label173.name = "__main_label173";
            this.__main_label173.Left = (int) 125;
            this.__main_label173.Top = (int) 75;
            this.__main_label173.Width = (int) 110;
            this.__main_label173.Height = (int) 20;
            this.__main_label173.Text = "Altitude (metersl)";
            this.__main_label173.BackColor = Color.FromArgb(-11906486);
            this.__main_label173.ForeColor = Color.FromArgb(-1);
            this.__main_label173.Enabled = (bool) true;
            this.__main_label173.Visible = (bool) true;
            this.__main_label173.Font = new Font(this.__main_label173.Font.Name, (float) 8, this.__main_label173.Font.Style);
            this.__main_frmsetting.Controls.Add(this.__main_label173);
            this.htControls.Add("__main_label173", __main_label173);
            
            // frmmain is created last, after every other form. Its children are added to it and to
            // pantwilight, and the four top-level menus (File, Data, Gauges, System) attach to it
            // by name.
            this.__main_frmmain = new CEnhancedForm(this);
            this.__main_frmmain.name = "__main_frmmain";
            this.__main_frmmain.Text = "Taiyo";
            this.__main_frmmain.BackColor = Color.FromArgb(-11906486);
            this.__main_frmmain.graphics.FillRectangle(new SolidBrush(this.__main_frmmain.BackColor),
                0, 0, this.__main_frmmain.Width, this.__main_frmmain.Height);
            this.__main_frmmain.AddEvents();
            this.htControls.Add("__main_frmmain", __main_frmmain);
            
            // htControls also holds this ArrayList, so not every value in that table is a control.
            // Code that walks htControls cannot assume each entry has control members.
            this.__main_ilphases = new ArrayList();
            this.htControls.Add("__main_ilphases", __main_ilphases);
            
            // pantwilight starts hidden and covers y 20 to 157 of frmmain. That area overlaps the
            // twilight button (y 83 to 103) and the three time readouts (y 105 to 140), so while
            // it is visible those sit beneath it.
            this.__main_pantwilight = new CEnhancedPanel(this);
            this.__main_pantwilight.name = "__main_pantwilight";
            this.__main_pantwilight.Left = (int) 0;
            this.__main_pantwilight.Top = (int) 20;
            this.__main_pantwilight.Width = (int) 240;
            this.__main_pantwilight.Height = (int) 137;
            this.__main_pantwilight.BackColor = Color.FromArgb(-11382190);
            this.__main_pantwilight.Enabled = (bool) true;
            this.__main_pantwilight.Visible = (bool) false;
            this.__main_pantwilight.AddEvents();
            this.__main_frmmain.Controls.Add(this.__main_pantwilight);
            this.htControls.Add("__main_pantwilight", __main_pantwilight);
            
            // imgbuttconst is transparent, centre-mode, disabled and has no bitmap. It shows only
            // its small "Lib" text at x 186 to 216, y 45.
            this.__main_imgbuttconst = new CEnhancedImageButton(this);
            this.__main_imgbuttconst.name = "__main_imgbuttconst";
            this.__main_imgbuttconst.Left = (int) 186;
            this.__main_imgbuttconst.Top = (int) 45;
            this.__main_imgbuttconst.Width = (int) 30;
            this.__main_imgbuttconst.Height = (int) 20;
            this.__main_imgbuttconst.Text = "Lib";
            this.__main_imgbuttconst.BackColor = Color.FromArgb(-2830136);
            this.__main_imgbuttconst.ForeColor = Color.FromArgb(-1);
            this.__main_imgbuttconst.imageMode = "cCenterImage";
            this.__main_imgbuttconst.Transparent = (bool) true;
            this.__main_imgbuttconst.Enabled = (bool) false;
            this.__main_imgbuttconst.Visible = (bool) true;
            this.__main_imgbuttconst.Font = new Font(this.__main_imgbuttconst.Font.Name, (float) 7, this.__main_imgbuttconst.Font.Style);
            this.__main_imgbuttconst.AddEvents();
            this.__main_frmmain.Controls.Add(this.__main_imgbuttconst);
            this.htControls.Add("__main_imgbuttconst", __main_imgbuttconst);
            
            // The bottom strip of frmmain at y 252 splits into Azm (x 0 to 89), rise/set (90 to
            // 159) and Alt (160 to 240). Only rise/set is enabled and has a handler,
            // __main_imgbuttpa_click.
            this.__main_imgbuttpa = new CEnhancedImageButton(this);
            this.__main_imgbuttpa.name = "__main_imgbuttpa";
            this.__main_imgbuttpa.Left = (int) 90;
            this.__main_imgbuttpa.Top = (int) 252;
            this.__main_imgbuttpa.Width = (int) 69;
            this.__main_imgbuttpa.Height = (int) 18;
            this.__main_imgbuttpa.Text = "rise/set";
            this.__main_imgbuttpa.BackColor = Color.FromArgb(-2830136);
            this.__main_imgbuttpa.ForeColor = Color.FromArgb(-1);
            this.__main_imgbuttpa.imageMode = "cStretchImage";
            this.__main_imgbuttpa.Transparent = (bool) false;
            this.__main_imgbuttpa.Enabled = (bool) true;
            this.__main_imgbuttpa.Visible = (bool) true;
            this.__main_imgbuttpa.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
            this.__main_imgbuttpa.Font = new Font(this.__main_imgbuttpa.Font.Name, (float) 8, this.__main_imgbuttpa.Font.Style);
            this.__main_imgbuttpa.AddEvents();
            this.__main_frmmain.Controls.Add(this.__main_imgbuttpa);
            this.htControls.Add("__main_imgbuttpa", __main_imgbuttpa);
            
            // labset (x 123 to 243) and labrise (x 0 to 145) overlap between x 123 and 145 inside
            // pantwilight. Both start empty.
            this.__main_labset = new CEnhancedLabel(this);
            this.__main_labset.name = "__main_labset";
            this.__main_labset.Left = (int) 123;
            this.__main_labset.Top = (int) 20;
            this.__main_labset.Width = (int) 120;
            this.__main_labset.Height = (int) 100;
            this.__main_labset.Text = "";
            this.__main_labset.BackColor = Color.FromArgb(-11382190);
            this.__main_labset.ForeColor = Color.FromArgb(-1);
            this.__main_labset.Enabled = (bool) true;
            this.__main_labset.Visible = (bool) true;
            this.__main_labset.Font = new Font(this.__main_labset.Font.Name, (float) 9, this.__main_labset.Font.Style);
            this.__main_pantwilight.Controls.Add(this.__main_labset);
            this.htControls.Add("__main_labset", __main_labset);
            
            this.__main_labrise = new CEnhancedLabel(this);
            this.__main_labrise.name = "__main_labrise";
            this.__main_labrise.Left = (int) 0;
            this.__main_labrise.Top = (int) 20;
            this.__main_labrise.Width = (int) 145;
            this.__main_labrise.Height = (int) 100;
            this.__main_labrise.Text = "";
            this.__main_labrise.BackColor = Color.FromArgb(-11382190);
            this.__main_labrise.ForeColor = Color.FromArgb(-1);
            this.__main_labrise.Enabled = (bool) true;
            this.__main_labrise.Visible = (bool) true;
            this.__main_labrise.Font = new Font(this.__main_labrise.Font.Name, (float) 9, this.__main_labrise.Font.Style);
            this.__main_pantwilight.Controls.Add(this.__main_labrise);
            this.htControls.Add("__main_labrise", __main_labrise);
            
            // imgbuttduration is 250 wide inside the 240-wide panel and sits at y 122 to 138, near
            // the panel's bottom edge at 137.
            this.__main_imgbuttduration = new CEnhancedImageButton(this);
            this.__main_imgbuttduration.name = "__main_imgbuttduration";
            this.__main_imgbuttduration.Left = (int) 0;
            this.__main_imgbuttduration.Top = (int) 122;
            this.__main_imgbuttduration.Width = (int) 250;
            this.__main_imgbuttduration.Height = (int) 16;
            this.__main_imgbuttduration.Text = "";
            this.__main_imgbuttduration.BackColor = Color.FromArgb(-10244119);
            this.__main_imgbuttduration.ForeColor = Color.FromArgb(-1);
            this.__main_imgbuttduration.imageMode = "cStretchImage";
            this.__main_imgbuttduration.Transparent = (bool) false;
            this.__main_imgbuttduration.Enabled = (bool) false;
            this.__main_imgbuttduration.Visible = (bool) true;
            this.__main_imgbuttduration.MyBitmap = Other.GetBitmapFromResource("b4p.red.gif");
            this.__main_imgbuttduration.Font = new Font(this.__main_imgbuttduration.Font.Name, (float) 8, this.__main_imgbuttduration.Font.Style);
            this.__main_imgbuttduration.AddEvents();
            this.__main_pantwilight.Controls.Add(this.__main_imgbuttduration);
            this.htControls.Add("__main_imgbuttduration", __main_imgbuttduration);
            
            // Three readouts form a row at y 105: rise at x 0, transit at 80 and set at 160, each
            // 80 by 35. Each uses its own lcd bitmap and starts with the same text "3:15". All
            // three are disabled and transparent.
            this.__main_imgbuttnextset = new CEnhancedImageButton(this);
            this.__main_imgbuttnextset.name = "__main_imgbuttnextset";
            this.__main_imgbuttnextset.Left = (int) 160;
            this.__main_imgbuttnextset.Top = (int) 105;
            this.__main_imgbuttnextset.Width = (int) 80;
            this.__main_imgbuttnextset.Height = (int) 35;
            this.__main_imgbuttnextset.Text = "3:15";
            this.__main_imgbuttnextset.BackColor = Color.FromArgb(-11906486);
            this.__main_imgbuttnextset.ForeColor = Color.FromArgb(-11513776);
            this.__main_imgbuttnextset.imageMode = "cNormalImage";
            this.__main_imgbuttnextset.Transparent = (bool) true;
            this.__main_imgbuttnextset.Enabled = (bool) false;
            this.__main_imgbuttnextset.Visible = (bool) true;
            this.__main_imgbuttnextset.MyBitmap = Other.GetBitmapFromResource("b4p.lcd3.gif");
            this.__main_imgbuttnextset.Font = new Font(this.__main_imgbuttnextset.Font.Name, (float) 8, this.__main_imgbuttnextset.Font.Style);
            this.__main_imgbuttnextset.AddEvents();
            this.__main_frmmain.Controls.Add(this.__main_imgbuttnextset);
            this.htControls.Add("__main_imgbuttnextset", __main_imgbuttnextset);
            
            this.__main_imgbuttnexttransit = new CEnhancedImageButton(this);
            this.__main_imgbuttnexttransit.name = "__main_imgbuttnexttransit";
            this.__main_imgbuttnexttransit.Left = (int) 80;
            this.__main_imgbuttnexttransit.Top = (int) 105;
            this.__main_imgbuttnexttransit.Width = (int) 80;
            this.__main_imgbuttnexttransit.Height = (int) 35;
            this.__main_imgbuttnexttransit.Text = "3:15";
            this.__main_imgbuttnexttransit.BackColor = Color.FromArgb(-11906486);
            this.__main_imgbuttnexttransit.ForeColor = Color.FromArgb(-11513776);
            this.__main_imgbuttnexttransit.imageMode = "cNormalImage";
            this.__main_imgbuttnexttransit.Transparent = (bool) true;
            this.__main_imgbuttnexttransit.Enabled = (bool) false;
            this.__main_imgbuttnexttransit.Visible = (bool) true;
            this.__main_imgbuttnexttransit.MyBitmap = Other.GetBitmapFromResource("b4p.lcd2.gif");
            this.__main_imgbuttnexttransit.Font = new Font(this.__main_imgbuttnexttransit.Font.Name, (float) 8, this.__main_imgbuttnexttransit.Font.Style);
            this.__main_imgbuttnexttransit.AddEvents();
            this.__main_frmmain.Controls.Add(this.__main_imgbuttnexttransit);
            this.htControls.Add("__main_imgbuttnexttransit", __main_imgbuttnexttransit);
            
            this.__main_imgbuttnextrise = new CEnhancedImageButton(this);
            this.__main_imgbuttnextrise.name = "__main_imgbuttnextrise";
            this.__main_imgbuttnextrise.Left = (int) 0;
            this.__main_imgbuttnextrise.Top = (int) 105;
            this.__main_imgbuttnextrise.Width = (int) 80;
            this.__main_imgbuttnextrise.Height = (int) 35;
            this.__main_imgbuttnextrise.Text = "3:15";
            this.__main_imgbuttnextrise.BackColor = Color.FromArgb(-11906486);
            this.__main_imgbuttnextrise.ForeColor = Color.FromArgb(-11513776);
            this.__main_imgbuttnextrise.imageMode = "cNormalImage";
            this.__main_imgbuttnextrise.Transparent = (bool) true;
            this.__main_imgbuttnextrise.Enabled = (bool) false;
            this.__main_imgbuttnextrise.Visible = (bool) true;
            this.__main_imgbuttnextrise.MyBitmap = Other.GetBitmapFromResource("b4p.lcd1.gif");
            this.__main_imgbuttnextrise.Font = new Font(this.__main_imgbuttnextrise.Font.Name, (float) 8, this.__main_imgbuttnextrise.Font.Style);
            this.__main_imgbuttnextrise.AddEvents();
            this.__main_frmmain.Controls.Add(this.__main_imgbuttnextrise);
            this.htControls.Add("__main_imgbuttnextrise", __main_imgbuttnextrise);
            
            // timerreg has the longest interval, 60000, which is 60 times the one-second timers.
            // It starts disabled like the rest.
            this.__main_timerreg = new CEnhancedTimer(this);
            this.__main_timerreg.name = "__main_timerreg";
            this.__main_timerreg.Enabled = (bool) false;
            this.__main_timerreg.Interval = (int) 60000;
            this.__main_timerreg.AddEvents();
            this.htControls.Add("__main_timerreg", __main_timerreg);
            
            // The close button sits inside pantwilight at its top-right corner (x 218 to 240). Its
            // handler key is __main_imgbutttwiclose_click.
            this.__main_imgbutttwiclose = new CEnhancedImageButton(this);
            this.__main_imgbutttwiclose.name = "__main_imgbutttwiclose";
            this.__main_imgbutttwiclose.Left = (int) 218;
            this.__main_imgbutttwiclose.Top = (int) 0;
            this.__main_imgbutttwiclose.Width = (int) 22;
            this.__main_imgbutttwiclose.Height = (int) 20;
            this.__main_imgbutttwiclose.Text = "X";
            this.__main_imgbutttwiclose.BackColor = Color.FromArgb(-1);
            this.__main_imgbutttwiclose.ForeColor = Color.FromArgb(-1);
            this.__main_imgbutttwiclose.imageMode = "cStretchImage";
            this.__main_imgbutttwiclose.Transparent = (bool) false;
            this.__main_imgbutttwiclose.Enabled = (bool) true;
            this.__main_imgbutttwiclose.Visible = (bool) true;
            this.__main_imgbutttwiclose.MyBitmap = Other.GetBitmapFromResource("b4p.red.gif");
            this.__main_imgbutttwiclose.Font = new Font(this.__main_imgbutttwiclose.Font.Name, (float) 9, this.__main_imgbutttwiclose.Font.Style);
            this.__main_imgbutttwiclose.AddEvents();
            this.__main_pantwilight.Controls.Add(this.__main_imgbutttwiclose);
            this.htControls.Add("__main_imgbutttwiclose", __main_imgbutttwiclose);
            
            // The twilight button is on frmmain itself, not on the panel, at x 80 to 160, y 83 to
            // 103. It has its own handler, __main_imgbutttwi_click, separate from the panel's
            // close button.
            this.__main_imgbutttwi = new CEnhancedImageButton(this);
            this.__main_imgbutttwi.name = "__main_imgbutttwi";
            this.__main_imgbutttwi.Left = (int) 80;
            this.__main_imgbutttwi.Top = (int) 83;
            this.__main_imgbutttwi.Width = (int) 80;
            this.__main_imgbutttwi.Height = (int) 20;
            this.__main_imgbutttwi.Text = "twilight";
            this.__main_imgbutttwi.BackColor = Color.FromArgb(-2830136);
            this.__main_imgbutttwi.ForeColor = Color.FromArgb(-4144960);
            this.__main_imgbutttwi.imageMode = "cCenterImage";
            this.__main_imgbutttwi.Transparent = (bool) true;
            this.__main_imgbutttwi.Enabled = (bool) true;
            this.__main_imgbutttwi.Visible = (bool) true;
            this.__main_imgbutttwi.Font = new Font(this.__main_imgbutttwi.Font.Name, (float) 7, this.__main_imgbutttwi.Font.Style);
            this.__main_imgbutttwi.AddEvents();
            this.__main_frmmain.Controls.Add(this.__main_imgbutttwi);
            this.htControls.Add("__main_imgbutttwi", __main_imgbutttwi);
            
            // Unlike the other form headers, the main header is enabled and has a click handler,
            // __main_imgbuttmainhead_click. It is also 245 wide and uses the largest font in the
            // method, size 11.
            this.__main_imgbuttmainhead = new CEnhancedImageButton(this);
            this.__main_imgbuttmainhead.name = "__main_imgbuttmainhead";
            this.__main_imgbuttmainhead.Left = (int) 0;
            this.__main_imgbuttmainhead.Top = (int) 0;
            this.__main_imgbuttmainhead.Width = (int) 245;
            this.__main_imgbuttmainhead.Height = (int) 20;
            this.__main_imgbuttmainhead.Text = "Sun Position";
            this.__main_imgbuttmainhead.BackColor = Color.FromArgb(-2830136);
            this.__main_imgbuttmainhead.ForeColor = Color.FromArgb(-32768);
            this.__main_imgbuttmainhead.imageMode = "cStretchImage";
            this.__main_imgbuttmainhead.Transparent = (bool) false;
            this.__main_imgbuttmainhead.Enabled = (bool) true;
            this.__main_imgbuttmainhead.Visible = (bool) true;
            this.__main_imgbuttmainhead.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
            this.__main_imgbuttmainhead.Font = new Font(this.__main_imgbuttmainhead.Font.Name, (float) 11, this.__main_imgbuttmainhead.Font.Style);
            this.__main_imgbuttmainhead.AddEvents();
            this.__main_frmmain.Controls.Add(this.__main_imgbuttmainhead);
            this.htControls.Add("__main_imgbuttmainhead", __main_imgbuttmainhead);
            
            // Left is -5, so the clock strip runs from x -5 to 240 and its first five pixels fall
            // outside the form. It sits at y 142 to 158, directly above panriseset, which starts
            // at 158.
            this.__main_imgbuttclock = new CEnhancedImageButton(this);
            this.__main_imgbuttclock.name = "__main_imgbuttclock";
            this.__main_imgbuttclock.Left = (int) -5;
            this.__main_imgbuttclock.Top = (int) 142;
            this.__main_imgbuttclock.Width = (int) 245;
            this.__main_imgbuttclock.Height = (int) 16;
            this.__main_imgbuttclock.Text = "";
            this.__main_imgbuttclock.BackColor = Color.FromArgb(-2830136);
            this.__main_imgbuttclock.ForeColor = Color.FromArgb(-1);
            this.__main_imgbuttclock.imageMode = "cStretchImage";
            this.__main_imgbuttclock.Transparent = (bool) false;
            this.__main_imgbuttclock.Enabled = (bool) true;
            this.__main_imgbuttclock.Visible = (bool) true;
            this.__main_imgbuttclock.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
            this.__main_imgbuttclock.Font = new Font(this.__main_imgbuttclock.Font.Name, (float) 8, this.__main_imgbuttclock.Font.Style);
            this.__main_imgbuttclock.AddEvents();
            this.__main_frmmain.Controls.Add(this.__main_imgbuttclock);
            this.htControls.Add("__main_imgbuttclock", __main_imgbuttclock);
            
            // timercomp is the third timer with interval 1000. It is created on frmmain's side,
            // but like every timer it is not a child control.
            this.__main_timercomp = new CEnhancedTimer(this);
            this.__main_timercomp.name = "__main_timercomp";
            this.__main_timercomp.Enabled = (bool) false;
            this.__main_timercomp.Interval = (int) 1000;
            this.__main_timercomp.AddEvents();
            this.htControls.Add("__main_timercomp", __main_timercomp);
            
            this.__main_imgbuttaz = new CEnhancedImageButton(this);
            this.__main_imgbuttaz.name = "__main_imgbuttaz";
            this.__main_imgbuttaz.Left = (int) 0;
            this.__main_imgbuttaz.Top = (int) 252;
            this.__main_imgbuttaz.Width = (int) 89;
            this.__main_imgbuttaz.Height = (int) 18;
            this.__main_imgbuttaz.Text = "Azm";
            this.__main_imgbuttaz.BackColor = Color.FromArgb(-2830136);
            this.__main_imgbuttaz.ForeColor = Color.FromArgb(-1);
            this.__main_imgbuttaz.imageMode = "cStretchImage";
            this.__main_imgbuttaz.Transparent = (bool) false;
            this.__main_imgbuttaz.Enabled = (bool) false;
            this.__main_imgbuttaz.Visible = (bool) true;
            this.__main_imgbuttaz.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
            this.__main_imgbuttaz.Font = new Font(this.__main_imgbuttaz.Font.Name, (float) 8, this.__main_imgbuttaz.Font.Style);
            this.__main_imgbuttaz.AddEvents();
            this.__main_frmmain.Controls.Add(this.__main_imgbuttaz);
            this.htControls.Add("__main_imgbuttaz", __main_imgbuttaz);
            
            this.__main_imgbuttalt = new CEnhancedImageButton(this);
            this.__main_imgbuttalt.name = "__main_imgbuttalt";
            this.__main_imgbuttalt.Left = (int) 160;
            this.__main_imgbuttalt.Top = (int) 252;
            this.__main_imgbuttalt.Width = (int) 80;
            this.__main_imgbuttalt.Height = (int) 18;
            this.__main_imgbuttalt.Text = "Alt";
            this.__main_imgbuttalt.BackColor = Color.FromArgb(-2830136);
            this.__main_imgbuttalt.ForeColor = Color.FromArgb(-1);
            this.__main_imgbuttalt.imageMode = "cStretchImage";
            this.__main_imgbuttalt.Transparent = (bool) false;
            this.__main_imgbuttalt.Enabled = (bool) false;
            this.__main_imgbuttalt.Visible = (bool) true;
            this.__main_imgbuttalt.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
            this.__main_imgbuttalt.Font = new Font(this.__main_imgbuttalt.Font.Name, (float) 8, this.__main_imgbuttalt.Font.Style);
            this.__main_imgbuttalt.AddEvents();
            this.__main_frmmain.Controls.Add(this.__main_imgbuttalt);
            this.htControls.Add("__main_imgbuttalt", __main_imgbuttalt);
            
            // The twilight header fills the panel's top row except the last few pixels (x 0 to
            // 235), leaving room for the close button that starts at 218.
            this.__main_imgbutttwihead = new CEnhancedImageButton(this);
            this.__main_imgbutttwihead.name = "__main_imgbutttwihead";
            this.__main_imgbutttwihead.Left = (int) 0;
            this.__main_imgbutttwihead.Top = (int) 0;
            this.__main_imgbutttwihead.Width = (int) 235;
            this.__main_imgbutttwihead.Height = (int) 20;
            this.__main_imgbutttwihead.Text = "Twilight";
            this.__main_imgbutttwihead.BackColor = Color.FromArgb(-10244119);
            this.__main_imgbutttwihead.ForeColor = Color.FromArgb(-32768);
            this.__main_imgbutttwihead.imageMode = "cStretchImage";
            this.__main_imgbutttwihead.Transparent = (bool) false;
            this.__main_imgbutttwihead.Enabled = (bool) false;
            this.__main_imgbutttwihead.Visible = (bool) true;
            this.__main_imgbutttwihead.MyBitmap = Other.GetBitmapFromResource("b4p.red.gif");
            this.__main_imgbutttwihead.Font = new Font(this.__main_imgbutttwihead.Font.Name, (float) 9, this.__main_imgbutttwihead.Font.Style);
            this.__main_imgbutttwihead.AddEvents();
            this.__main_pantwilight.Controls.Add(this.__main_imgbutttwihead);
            this.htControls.Add("__main_imgbutttwihead", __main_imgbutttwihead);
            
            // panriseset fills y 158 to 253 of frmmain. It starts visible, unlike pantwilight.
            this.__main_panriseset = new CEnhancedPanel(this);
            this.__main_panriseset.name = "__main_panriseset";
            this.__main_panriseset.Left = (int) 0;
            this.__main_panriseset.Top = (int) 158;
            this.__main_panriseset.Width = (int) 240;
            this.__main_panriseset.Height = (int) 95;
            this.__main_panriseset.BackColor = Color.FromArgb(-11906486);
            this.__main_panriseset.Enabled = (bool) true;
            this.__main_panriseset.Visible = (bool) true;
            this.__main_panriseset.AddEvents();
            this.__main_frmmain.Controls.Add(this.__main_panriseset);
            this.htControls.Add("__main_panriseset", __main_panriseset);
            
            // labriseset is 105 tall starting at y 1, so it reaches y 106, past the 95-pixel
            // height of its panel.
            this.__main_labriseset = new CEnhancedLabel(this);
            this.__main_labriseset.name = "__main_labriseset";
            this.__main_labriseset.Left = (int) 5;
            this.__main_labriseset.Top = (int) 1;
            this.__main_labriseset.Width = (int) 230;
            this.__main_labriseset.Height = (int) 105;
            this.__main_labriseset.Text = "";
            this.__main_labriseset.BackColor = Color.FromArgb(-11906486);
            this.__main_labriseset.ForeColor = Color.FromArgb(-1);
            this.__main_labriseset.Enabled = (bool) true;
            this.__main_labriseset.Visible = (bool) true;
            this.__main_labriseset.Font = new Font(this.__main_labriseset.Font.Name, (float) 9, this.__main_labriseset.Font.Style);
            this.__main_panriseset.Controls.Add(this.__main_labriseset);
            this.htControls.Add("__main_labriseset", __main_labriseset);
            
            // mnufile attaches directly to frmmain by name and has no handler entry. It is a
            // container for the five items that name it below.
            this.__main_mnufile = new CEnhancedMenu(this);
            this.__main_mnufile.name = "__main_mnufile";
            this.__main_mnufile.Text = "File";
            this.__main_mnufile.Enabled = (bool) true;
            this.__main_mnufile.Checked = (bool) false;
            this.__main_mnufile.AddToObject("__main_frmmain");
            this.__main_mnufile.AddEvents();
            this.htControls.Add("__main_mnufile", __main_mnufile);
            
            this.__main_mnuabout = new CEnhancedMenu(this);
            this.__main_mnuabout.name = "__main_mnuabout";
            this.__main_mnuabout.Text = "About";
            this.__main_mnuabout.Enabled = (bool) true;
            this.__main_mnuabout.Checked = (bool) false;
            // Child menus name their parent menu, not the form. Order of creation here matches the
            // order the items are attached, which may set their display order.
            this.__main_mnuabout.AddToObject("__main_mnufile");
            this.__main_mnuabout.AddEvents();
            this.htControls.Add("__main_mnuabout", __main_mnuabout);
            
            this.__main_mnuregister = new CEnhancedMenu(this);
            this.__main_mnuregister.name = "__main_mnuregister";
            this.__main_mnuregister.Text = "Registration";
            this.__main_mnuregister.Enabled = (bool) true;
            this.__main_mnuregister.Checked = (bool) false;
            this.__main_mnuregister.AddToObject("__main_mnufile");
            this.__main_mnuregister.AddEvents();
            this.htControls.Add("__main_mnuregister", __main_mnuregister);
            
            this.__main_mnusetting = new CEnhancedMenu(this);
            this.__main_mnusetting.name = "__main_mnusetting";
            this.__main_mnusetting.Text = "Settings";
            this.__main_mnusetting.Enabled = (bool) true;
            this.__main_mnusetting.Checked = (bool) false;
            this.__main_mnusetting.AddToObject("__main_mnufile");
            this.__main_mnusetting.AddEvents();
            this.htControls.Add("__main_mnusetting", __main_mnusetting);
            
            // Three separator items (mnusep1, mnusep2, mnusep3) use the text "-", the Windows
            // Forms convention for a divider line. None has a handler entry.
            this.__main_mnusep1 = new CEnhancedMenu(this);
            this.__main_mnusep1.name = "__main_mnusep1";
            this.__main_mnusep1.Text = "-";
            this.__main_mnusep1.Enabled = (bool) true;
            this.__main_mnusep1.Checked = (bool) false;
            this.__main_mnusep1.AddToObject("__main_mnufile");
            this.__main_mnusep1.AddEvents();
            this.htControls.Add("__main_mnusep1", __main_mnusep1);
            
            this.__main_mnuexit = new CEnhancedMenu(this);
            this.__main_mnuexit.name = "__main_mnuexit";
            this.__main_mnuexit.Text = "Exit";
            this.__main_mnuexit.Enabled = (bool) true;
            this.__main_mnuexit.Checked = (bool) false;
            this.__main_mnuexit.AddToObject("__main_mnufile");
            this.__main_mnuexit.AddEvents();
            this.htControls.Add("__main_mnuexit", __main_mnuexit);
            
            // mnudata is the second top-level menu on frmmain. It collects the chart, twilight,
            // ecliptic, zodiac, seasons, ephemerides, physical data, sunspot and online image
            // items, with two separators among them.
            this.__main_mnudata = new CEnhancedMenu(this);
            this.__main_mnudata.name = "__main_mnudata";
            this.__main_mnudata.Text = "Data";
            this.__main_mnudata.Enabled = (bool) true;
            this.__main_mnudata.Checked = (bool) false;
            this.__main_mnudata.AddToObject("__main_frmmain");
            this.__main_mnudata.AddEvents();
            this.htControls.Add("__main_mnudata", __main_mnudata);
            
            this.__main_mnucharts = new CEnhancedMenu(this);
            this.__main_mnucharts.name = "__main_mnucharts";
            this.__main_mnucharts.Text = "Charts";
            this.__main_mnucharts.Enabled = (bool) true;
            this.__main_mnucharts.Checked = (bool) false;
            this.__main_mnucharts.AddToObject("__main_mnudata");
            this.__main_mnucharts.AddEvents();
            this.htControls.Add("__main_mnucharts", __main_mnucharts);
            
            this.__main_mnutwilight = new CEnhancedMenu(this);
            this.__main_mnutwilight.name = "__main_mnutwilight";
            this.__main_mnutwilight.Text = "Twilight";
            this.__main_mnutwilight.Enabled = (bool) true;
            this.__main_mnutwilight.Checked = (bool) false;
            this.__main_mnutwilight.AddToObject("__main_mnudata");
            this.__main_mnutwilight.AddEvents();
            this.htControls.Add("__main_mnutwilight", __main_mnutwilight);
            this.__main_mnusep2 = new CEnhancedMenu(this);
            this.__main_mnusep2.name = "__main_mnusep2";
            this.__main_mnusep2.Text = "-";
            this.__main_mnusep2.Enabled = (bool) true;
            this.__main_mnusep2.Checked = (bool) false;
            this.__main_mnusep2.AddToObject("__main_mnudata");
            this.__main_mnusep2.AddEvents();
            this.htControls.Add("__main_mnusep2", __main_mnusep2);
            
            this.__main_mnuecliptic = new CEnhancedMenu(this);
            this.__main_mnuecliptic.name = "__main_mnuecliptic";
            this.__main_mnuecliptic.Text = "Ecliptic Path";
            this.__main_mnuecliptic.Enabled = (bool) true;
            this.__main_mnuecliptic.Checked = (bool) false;
            this.__main_mnuecliptic.AddToObject("__main_mnudata");
            this.__main_mnuecliptic.AddEvents();
            this.htControls.Add("__main_mnuecliptic", __main_mnuecliptic);
            
            this.__main_mnuzodiac = new CEnhancedMenu(this);
            this.__main_mnuzodiac.name = "__main_mnuzodiac";
            this.__main_mnuzodiac.Text = "Zodiac View";
            this.__main_mnuzodiac.Enabled = (bool) true;
            this.__main_mnuzodiac.Checked = (bool) false;
            this.__main_mnuzodiac.AddToObject("__main_mnudata");
            this.__main_mnuzodiac.AddEvents();
            this.htControls.Add("__main_mnuzodiac", __main_mnuzodiac);
            
            this.__main_mnuseasons = new CEnhancedMenu(this);
            this.__main_mnuseasons.name = "__main_mnuseasons";
            // In menu text a single "&" marks the next letter as a keyboard mnemonic. "&&" is
            // needed to display a literal ampersand, unlike the header button's text above.
            this.__main_mnuseasons.Text = "Equinoxes && Solstices";
            this.__main_mnuseasons.Enabled = (bool) true;
            this.__main_mnuseasons.Checked = (bool) false;
            this.__main_mnuseasons.AddToObject("__main_mnudata");
            this.__main_mnuseasons.AddEvents();
            this.htControls.Add("__main_mnuseasons", __main_mnuseasons);
            
            this.__main_mnuephem = new CEnhancedMenu(this);
            this.__main_mnuephem.name = "__main_mnuephem";
            this.__main_mnuephem.Text = "Ephemerides";
            this.__main_mnuephem.Enabled = (bool) true;
            this.__main_mnuephem.Checked = (bool) false;
            this.__main_mnuephem.AddToObject("__main_mnudata");
            this.__main_mnuephem.AddEvents();
            this.htControls.Add("__main_mnuephem", __main_mnuephem);
            
            this.__main_mnusundata = new CEnhancedMenu(this);
            this.__main_mnusundata.name = "__main_mnusundata";
            this.__main_mnusundata.Text = "Physical Data";
            this.__main_mnusundata.Enabled = (bool) true;
            this.__main_mnusundata.Checked = (bool) false;
            this.__main_mnusundata.AddToObject("__main_mnudata");
            this.__main_mnusundata.AddEvents();
            this.htControls.Add("__main_mnusundata", __main_mnusundata);
            
            this.__main_mnusunspots = new CEnhancedMenu(this);
            this.__main_mnusunspots.name = "__main_mnusunspots";
            this.__main_mnusunspots.Text = "Sunspot Prediction";
            this.__main_mnusunspots.Enabled = (bool) true;
            this.__main_mnusunspots.Checked = (bool) false;
            this.__main_mnusunspots.AddToObject("__main_mnudata");
            this.__main_mnusunspots.AddEvents();
            this.htControls.Add("__main_mnusunspots", __main_mnusunspots);
            
            this.__main_mnusep3 = new CEnhancedMenu(this);
            this.__main_mnusep3.name = "__main_mnusep3";
            this.__main_mnusep3.Text = "-";
            this.__main_mnusep3.Enabled = (bool) true;
            this.__main_mnusep3.Checked = (bool) false;
            this.__main_mnusep3.AddToObject("__main_mnudata");
            this.__main_mnusep3.AddEvents();
            this.htControls.Add("__main_mnusep3", __main_mnusep3);
            
            this.__main_mnuspace = new CEnhancedMenu(this);
            this.__main_mnuspace.name = "__main_mnuspace";
            this.__main_mnuspace.Text = "Online Images";
            this.__main_mnuspace.Enabled = (bool) true;
            this.__main_mnuspace.Checked = (bool) false;
            this.__main_mnuspace.AddToObject("__main_mnudata");
            this.__main_mnuspace.AddEvents();
            this.htControls.Add("__main_mnuspace", __main_mnuspace);
            
            // mnugauges is the third top-level menu. It holds the Odometer and Moon items, each
            // with a _click key in htSubs.
            this.__main_mnugauges = new CEnhancedMenu(this);
            this.__main_mnugauges.name = "__main_mnugauges";
            this.__main_mnugauges.Text = "Gauges";
            this.__main_mnugauges.Enabled = (bool) true;
            this.__main_mnugauges.Checked = (bool) false;
            this.__main_mnugauges.AddToObject("__main_frmmain");
            this.__main_mnugauges.AddEvents();
            this.htControls.Add("__main_mnugauges", __main_mnugauges);
            
            this.__main_mnuodometer = new CEnhancedMenu(this);
            this.__main_mnuodometer.name = "__main_mnuodometer";
            this.__main_mnuodometer.Text = "Odometer";
            this.__main_mnuodometer.Enabled = (bool) true;
            this.__main_mnuodometer.Checked = (bool) false;
            this.__main_mnuodometer.AddToObject("__main_mnugauges");
            this.__main_mnuodometer.AddEvents();
            this.htControls.Add("__main_mnuodometer", __main_mnuodometer);
            
            this.__main_mnumoon = new CEnhancedMenu(this);
            this.__main_mnumoon.name = "__main_mnumoon";
            this.__main_mnumoon.Text = "Moon";
            this.__main_mnumoon.Enabled = (bool) true;
            this.__main_mnumoon.Checked = (bool) false;
            this.__main_mnumoon.AddToObject("__main_mnugauges");
            this.__main_mnumoon.AddEvents();
            this.htControls.Add("__main_mnumoon", __main_mnumoon);
            
            // mnusystem is the last top-level menu on frmmain. It holds Force Backlight ON and
            // Minimize.
            this.__main_mnusystem = new CEnhancedMenu(this);
            this.__main_mnusystem.name = "__main_mnusystem";
            this.__main_mnusystem.Text = "System";
            this.__main_mnusystem.Enabled = (bool) true;
            this.__main_mnusystem.Checked = (bool) false;
            this.__main_mnusystem.AddToObject("__main_frmmain");
            this.__main_mnusystem.AddEvents();
            this.htControls.Add("__main_mnusystem", __main_mnusystem);
            
            // The backlight item starts unchecked. Checked is set explicitly on every menu item
            // here, so any toggling later starts from false.
            this.__main_mnubacklight = new CEnhancedMenu(this);
            this.__main_mnubacklight.name = "__main_mnubacklight";
            this.__main_mnubacklight.Text = "Force Backlight ON";
            this.__main_mnubacklight.Enabled = (bool) true;
            this.__main_mnubacklight.Checked = (bool) false;
            this.__main_mnubacklight.AddToObject("__main_mnusystem");
            this.__main_mnubacklight.AddEvents();
            this.htControls.Add("__main_mnubacklight", __main_mnubacklight);
            
            // Minimize is the last object created. After this, htControls holds every form,
            // control, timer, menu and the ArrayList set up in this method.
            this.__main_mnuminimize = new CEnhancedMenu(this);
            this.__main_mnuminimize.name = "__main_mnuminimize";
            this.__main_mnuminimize.Text = "Minimize";
            this.__main_mnuminimize.Enabled = (bool) true;
            this.__main_mnuminimize.Checked = (bool) false;
            this.__main_mnuminimize.AddToObject("__main_mnusystem");
            this.__main_mnuminimize.AddEvents();
            this.htControls.Add("__main_mnuminimize", __main_mnuminimize);
        }

    }
}
