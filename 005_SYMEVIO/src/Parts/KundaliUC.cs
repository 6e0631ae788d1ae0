/*
 * Hosts a single Horoscope chart control inside a layout part. It rebuilds the chart through
 * HkBase.CreateView whenever the part is initialised or a menu option changes. It also turns the
 * chart's mouse events into hover tooltips, tutor popups, rotation and drag-and-drop view linking.
 * The constructor needs InitializeComponent to create the chart and menus before it registers the
 * tooltip and fills the type submenus. The _tipMode field is shared between HorClick, HorMove and
 * the tooltip's HideTip event so that graha hover tips stay silent while a right-click lordship
 * tip is open.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using TorraVex;
using VelteVo;
using TorraVex.Date;
using SYMEVIOCore.Classes;
using SYMEVIOCore;
using SYMEVIO.Code;
using SYMEVIO.Horoskop;

namespace SYMEVIO.Parts
{   /// <summary>
/// Summary description for KundaliUC.
/// </summary>
public class KundaliUC : symevioPart
{
    /// <summary>
    /// Becomes Right when horoscope1_HorClick shows a lordship tip, which makes horoscope1_HorMove
    /// skip graha tips. ttHoroskop_HideTip sets it back to Left. The starting value Middle behaves
    /// like any value other than Right.
    /// </summary>
    private System.Windows.Forms.MouseButtons _tipMode = System.Windows.Forms.MouseButtons.Middle;
    /// <summary>
    /// Tooltip handle for the chart, assigned in the constructor only when Program.Tips exists.
    /// Both mouse handlers raise tips through it.
    /// </summary>
    private ToolTipProviderItem ttHoroskop;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// The chart control. Its HkBase carries the view state (type, rotation, overlays, gochar
    /// style) that the handlers read and change.
    /// </summary>
    public Horoscope Horoskop;
    private ContextMenuStrip KundaliTypeM;
    private ToolStripMenuItem AmshTopM;
    private ToolStripMenuItem ModusM;
    private ToolStripMenuItem ModeGocharM;
    private ToolStripMenuItem ModeMixedM;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem korrespondierendesKarakBhavaM;
    /// <summary>
    /// CB1M to CB12M carry the string Tags "1" to "12", and all twelve are routed to CB1M_Click.
    /// </summary>
    private ToolStripMenuItem CB1M;
    private ToolStripMenuItem CB2M;
    private ToolStripMenuItem CB3M;
    private ToolStripMenuItem CB4M;
    private ToolStripMenuItem CB5M;
    private ToolStripMenuItem CB6M;
    private ToolStripMenuItem CB7M;
    private ToolStripMenuItem CB8M;
    private ToolStripMenuItem CB9M;
    private ToolStripMenuItem CB10M;
    private ToolStripMenuItem CB11M;
    private ToolStripMenuItem CB12M;
    private ToolStripSeparator toolStripMenuItem1;
    private ToolStripMenuItem darstellungToolStripMenuItem;
    private ToolStripMenuItem UpagrahastoolStripMenuItem;
    private ToolStripMenuItem ZusatzTopM;
    private ToolStripMenuItem mnuResetView;
    private ToolStripMenuItem ModeNoGocharM;
    private ToolStripMenuItem rekhasDerRaashisToolStripMenuItem;
    private ToolStripMenuItem drishtisDerGrahasToolStripMenuItem;
    private ToolStripMenuItem drishtisDerHerrscherToolStripMenuItem;
    private ToolStripMenuItem keineToolStripMenuItem;
    
    public KundaliUC()
    {
        // Must run first: Horoskop, AmshTopM and ZusatzTopM are created here and are used by the
        // tooltip registration and CreateMenu below.
        InitializeComponent();

        this._typ = PartType.Kundali;
        this._singleInstanceOnly = false;
        // Three semicolon-separated caption entries, all the same.
        this.Caption = "Kundali;Kundali;Kundali";

        this.OptimalSize.Width = 400;
        this.OptimalSize.Height = 400;

        if (Program.Tips != null)
        {
            // Registers the chart itself, not the whole part, for tips shown on mouse move, with
            // an empty default title and text.
            this.ttHoroskop = Program.Tips.RegisterControl(this, this.Horoskop, ToolTipProvider.TipShowMode.MouseMove, "", "");
            this.ttHoroskop.HideTip += new EventHandler(ttHoroskop_HideTip);
        }

        CreateMenu();
    }

    public override void Init(PartUpdateMode Mode)
    {
        base.Init(Mode);
        // Without a client chart there is nothing to build, so the view stays as it is.
        if (this.Client == null) return;

        // Client and view-mode changes rebuild with the third argument true. The gochar, varshphal
        // and repaint modes below pass false. Any other mode leaves the view untouched.
        if (Mode == PartUpdateMode.Initiate || Mode == PartUpdateMode.ClientDateChanged || Mode == PartUpdateMode.ViewModeChanged)
        {
            this.Horoskop.HkBase.CreateView(Client, this.ParentLayout.GocharVisible, true);
        }
        else if (Mode == PartUpdateMode.GocharDateChanged ||
            Mode == PartUpdateMode.GocharDateSync ||
            Mode == PartUpdateMode.GocharPlaceChanged ||
            Mode == PartUpdateMode.GocharVisibleChanged ||
            Mode == PartUpdateMode.VarshphalDateChanged ||
            Mode == PartUpdateMode.Repaint)
        {
            this.Horoskop.HkBase.CreateView(Client, this.ParentLayout.GocharVisible, false);
        }


    }
    public override void DeInit()
    {
        // Removes the tips registered for this part before the base teardown runs.
        Program.Tips.RemoveTips(this);
        base.DeInit();
    }
    public void ttHoroskop_HideTip(object sender, EventArgs e)
    {
        // Lets graha hover tips appear again after a right-click lordship tip has closed.
        _tipMode = MouseButtons.Left;
    }
    public override String GetPrintableOutput(int Width, int Height)
    {
        if (this.Client == null) return base.GetPrintableOutput(Width, Height);
        // Renders the chart at the requested size and embeds it into HTML. The bitmap is disposed
        // afterwards because only the returned string is used.
        System.Drawing.Bitmap bmp = symevioPrinting.DrawControlToBitmap(this.Horoskop, Width, Height);
        string ret = symevioPrinting.IncludeBitmapInHtml(bmp);
        bmp.Dispose();
        return ret;
    }

    //---------
    public void SetDefaultKundaliTyp(KundaliType Typ)
    {
        // For Amsh types this forces NoGochar and sets the three mode checks to match, so the menu
        // shows the real state. Other types keep the current gochar style.
        this.Horoskop.HkBase.DefaultKundaliTyp = Typ;
        if (Typ.IsAmsh)
        {
            this.Horoskop.HkBase.GocharDisplayStyle = KundaliGocharDisplayStyle.NoGochar;
            ModeGocharM.Checked = false;
            ModeMixedM.Checked = false;
            ModeNoGocharM.Checked = true;
        }
    }
    /// <summary>
    /// Include filter for ArrayToSeparatedString: an entry is listed only if it is non-zero, so
    /// empty lordship slots drop out of the tooltip text.
    /// </summary>
    public bool CheckAddLordship(object val)
    {
        //dont display [0]-flags
        return (Convert.ToInt32(val) != 0);
    }
    private void horoscope1_HorClick(object sender, HorClickEventArgs e)
    {
        if (this.Client == null) return;

        switch (e.Mouse)
        {
            case MouseButtons.Left:
                // Needs both a bhava and a raashi to place the tutor. The graha is optional and
                // stays null on empty squares.
                if (e.BhavaNr == null || e.RaashiNr == null) return;
                dalvinorGraha Graha = null;
                if (e.PObject != null) Graha = e.PObject.Graha;
                // Event coordinates are relative to the chart, and ShowTutor expects screen
                // coordinates.
                System.Drawing.Point loc = this.Horoskop.PointToScreen(new System.Drawing.Point(e.X, e.Y));

                symevioTools.ShowTutor(this.Client, loc.X, loc.Y, e.BhavaNr, e.RaashiNr, Graha);
                break;
            case MouseButtons.Right:
                // A lordship tip needs a graha with a rotated bhava in the Lagna chart or in any
                // non-Amsh chart. Every other right-click only rotates the chart.
                if (e.PObject != null && e.RotatedBhava != null && e.PObject.Graha != null && (e.PObject.Parent.KundaliTyp.ID == KTyp.Lagna || (!e.PObject.Parent.KundaliTyp.IsAmsh)))
                {
                    this._tipMode = MouseButtons.Right;
                    // Offset between the clicked bhava and the graha's own Bhava. For example,
                    // clicked bhava 5 with graha Bhava 2 gives cB 3.
                    int cB = e.BhavaNr.Value - e.PObject.Graha.Bhava;
                    int[] LKL = e.PObject.Graha.LKLordships;
                    if (LKL == null) return;
                    string txt = "";
                    // Starts at index 1, so slot 0 of LKLordships is never read.
                    for (int i = 1; i < LKL.Length; i++)
                    {
                        if (LKL[i] > 0)
                        {
                            // Shifts the lordship by cB and passes it to RoundInt with bounds 1
                            // and 12. Lordship 11 with cB 3 gives a raw 14 before RoundInt.
                            int nr = new RoundInt(LKL[i] + cB, 1, 12).Value;

                            // The key has the form "<lord house>_<rotated bhava>", for example
                            // "2_7". Keys missing from HelpLordInBhava are skipped, so txt can end
                            // up empty.
                            string key = nr.ToString() + "_" + e.RotatedBhava.Value.ToString();
                            if (Program.HelpLordInBhava.ContainsKey(key))
                            {
                                txt += String.Format(Lang.TipKundaliLordOfInHouse + ":\n" + Program.HelpLordInBhava[key], nr, e.RotatedBhava.Value) + "\n\n";                                
                            }
                        }
                    }
                    // Shows the collected lordship texts under the LordInBhava title with a width
                    // of 350.
                    ttHoroskop.TriggerMouseMove(new ToolTipMouseMoveEventArgs(
                        new MouseEventArgs(e.Mouse, 0, e.X, e.Y, 0), Lang.LordInBhava, txt, 350, 0, true));
                }
                else
                {
                    // Turns the clicked bhava into the first position. Bhava 4 sets Drehung to 3,
                    // and bhava 1 sets it back to 0.
                    if (e.BhavaNr != null) this.Horoskop.HkBase.Drehung = e.BhavaNr.Value - 1;
                }
                break;
        }
    }

    private void Horoskop_MouseClick(object sender, MouseEventArgs e)
    {
        if (this.Client == null) return;
        // Hotspot in the bottom-left corner: x below 25 and within 16 pixels of the bottom. The
        // menu opens at the click point.
        if (e.X < 25 && e.Y > (this.Horoskop.Height - 16))
        {
            KundaliTypeM.Show(this.Horoskop, e.X, e.Y);
        }
    }
    private void horoscope1_HorMove(object sender, HorClickEventArgs e)
    {
        // The cases are checked in order, and the first match wins: clone button, overflow marker,
        // chart object, raashi, then the bottom strip. The early returns below skip
        // TriggerMouseMove completely. If nothing matches, the request is sent cancelled.
        bool show = false;
        string title = "";
        string txt = "";
        if (e.X < 15 && e.Y < 15)
        {
            //clone button
            title = Lang.Copy;
            txt = Lang.TipCopyKundali;
            show = true;
        }
        else if (this.Horoskop.GrahaOverflow && e.X > this.Width - 18 && e.Y < 18)
        {
            title = Lang.Overflow;
            txt = Lang.TipKundaliGrahaOverflow;
            show = true;
        }
        else if (e.PObject != null)
        {
            // This setting turns off the graha tips here and the raashi tips further down.
            if (!Properties.Settings.Default.GrahaTooltips) return;

            if (e.PObject.Graha != null)
            {
                //dalvinorGraha
                if (this._tipMode == MouseButtons.Right)
                    return;

                dalvinorGraha p = e.PObject.Graha;

                Hashtable ListPlanet = Program.KundaliHelpSet.GetRowByObjektNr(HelpKundaliTable.Grahas, (int)p.Typ);
                Hashtable Nak = Program.KundaliHelpSet.GetRowByObjektNr(HelpKundaliTable.Nakshatras, (int)p.Nakshatra);

                // Both help rows are needed for the title and the nakshatra line. If either is
                // missing, no tip is raised.
                if (ListPlanet == null || Nak == null)
                    return;

                // Position is the raashi abbreviation followed by the degrees within the 30-degree
                // sign.
                txt = Lang.LagnaKundaliPosition + ": " + vedStrings.RaashiAbrToString(p.Rashi, vedStrings.UseSanskrit) + " " +
                      p.Longitude.RemainderFrom30;

                if (p.Typ != Planets.Ascendant)
                {
                    // In divisional charts other than Lagna, the raw LKLordships are listed
                    // without any shift.
                    if(e.PObject.Parent.KundaliTyp.IsAmsh && e.PObject.Parent.KundaliTyp.ID != KTyp.Lagna)
                        txt += "\n" + Lang.KundaliAmshLagnaLordshipInfo + ": " + TorraVex.Conv.ArrayToSeparatedString(p.LKLordships, ", ", new TorraVex.Conv.ArrayToSeparatedStringIncludeProc(CheckAddLordship), Lang.PromptNone);
                    else
                    {
                        int[] LS = null, LSR = null;
                        bool IsRotated = false;
                        // Rahu and Ketu get no computed lordships, so LS and LSR stay null.
                        if (p.Typ != Planets.Rahu && p.Typ != Planets.Ketu) 
                        {
                            // Moves each lordship by the offset from the graha's bhava to the
                            // hovered bhava, then removes the chart rotation. Lordship 4, hovered
                            // bhava 6, graha Bhava 6 and Drehung 2 give a raw 2 before RoundInt.
                            LS = new int[p.LKLordships.Length];
                            for (int i = 1; i < p.LKLordships.Length; i++)
                            {
                                if(p.LKLordships[i] > 0)
                                    LS[i] = new RoundInt(p.LKLordships[i] + e.BhavaNr.Value - e.PObject.Graha.Bhava - this.Horoskop.HkBase.Drehung, 1, 12).Value;
                            }
                        
                            // The same shift without subtracting Drehung. It is appended only when
                            // the chart is actually rotated.
                            LSR = new int[LS.Length];
                            for (int i = 1; i < p.LKLordships.Length; i++)
                            {
                                if (p.LKLordships[i] > 0)
                                    LSR[i] = new RoundInt(p.LKLordships[i] + e.BhavaNr.Value - e.PObject.Graha.Bhava, 1, 12).Value;
                            }
                            IsRotated = (this.Horoskop.HkBase.Drehung != 0);
                        }
                        
                        txt += "\n" + Lang.Lordship + ": " + TorraVex.Conv.ArrayToSeparatedString(LS, ", ", new TorraVex.Conv.ArrayToSeparatedStringIncludeProc(CheckAddLordship), Lang.PromptNone);
                        if(IsRotated)
                            txt += "; " + Lang.KundaliRotationLordshipInfo + ": " + TorraVex.Conv.ArrayToSeparatedString(LSR, ", ", new TorraVex.Conv.ArrayToSeparatedStringIncludeProc(CheckAddLordship), Lang.PromptNone);
                    }
                }
                else
                {
                    // The Ascendant has no lordships, so it shows its navamsh and shashtiamsh
                    // raashis instead.
                    txt += "\n" + Lang.Navamsh + ": " + p.NavamshRaashi.ToString();
                    txt += "\n" + Lang.Shashtiamsh + ": " + p.ShashtiamshRaashi.ToString();
                }
                // Formats the nakshatra as number.pada, followed by the name, "e" and "i" columns
                // of the help row.
                txt += "\n" + Lang.Nakshatra + ": " + p.Nakshatra.ToString() +
                    "." + p.NakPaada.ToString() + " " + Nak["name"] + " | " + Nak["e"] + " | " + Nak["i"];

                // The Lagna chart gets rank, both avasthas and motion (Pakshbal for the Moon).
                // Amsh charts only get the rank.
                if (p.Typ != Planets.Ascendant && e.PObject.Parent.KundaliTyp.ID == KTyp.Lagna)
                {
                    txt += "\n" + Lang.Rank + ": " + vedStrings.DignityToString(e.PObject.Dignity, p.Typ);
                    txt += TextFct.AddText("\n" + Lang.AV9Long + ": " + vedStrings.Avastha9ToString(p.AV9, p.Typ), 
                        vedStrings.Avastha9BehindertShortToString(p.Avastha9Vikal, p.Avastha9Kopa), "; ");
                    txt += "\n" + Lang.AV5Long + ": " + vedStrings.Avastha5ToString(p.AV5);
                    if (p.Typ == Planets.Moon)
                        txt += "\n" + vedStrings.ListCaptionToString(ListCaption.Pakshbal) + ": " + vedStrings.PakshbalMeaningToString(p.Pakshbal).ToString();
                    else
                        txt += "\n" + vedStrings.ListCaptionToString(ListCaption.Motion) + ": " + vedStrings.GrahaMotionMeaningToString(p.Motion).ToString();
                }
                else if (p.Typ != Planets.Ascendant && e.PObject.Parent.KundaliTyp.IsAmsh)
                {
                    txt += "\n" + Lang.Rank + ": " + vedStrings.DignityToString(e.PObject.Dignity, p.Typ);
                }

                string SuffixGochar = "";
                // The title suffix marks whether the object belongs to a gochar view or a copied
                // view. Other views get no suffix.
                if (e.PObject.Parent.ViewTyp == dalvinorKundaliDataView.ViewType.Gochar)
                {
                    SuffixGochar = " (" + Lang.Gochar + ")";
                }
                else if (e.PObject.Parent.ViewTyp == dalvinorKundaliDataView.ViewType.Copied)
                {
                    SuffixGochar = " (" + Lang.Copied + ")";
                }
                title = ListPlanet["name"].ToString() + SuffixGochar;
                show = true;
            }
            else if (!String.IsNullOrEmpty(e.PObject.Title))
            {
                // Non-graha objects with a title show only that title, with no body text.
                title = e.PObject.Title;
                show = true;
            }
        }
        else if (e.IsOverRaashi)
        {
            if (!Properties.Settings.Default.GrahaTooltips) return;
            //RaashiNr
            Hashtable RL = Program.KundaliHelpSet.GetRowByObjektNr(HelpKundaliTable.Raashis, (int)e.RaashiNr);
            // RaashiNr and BhavaNr are cast straight to int as object numbers for the help tables.
            Hashtable Bh = Program.KundaliHelpSet.GetRowByObjektNr(HelpKundaliTable.Bhavas, (int)e.BhavaNr);
            if (RL == null || Bh == null) return;

            txt = Lang.Bhava + ": " + Bh["name"];
            title = RL["name"].ToString();
            show = true;

        }
        else if (e.Y >= this.Height - 16)
        {
            if (e.X < 22)
            {
                //Menü
                title = Lang.Menu;
                txt = Lang.TipKundaliMenu;
            }
            else
            {
                dalvinorKundaliDataView dv = this.Horoskop.HkBase.PrimaryView;
                if (dv != null)
                {
                    txt = vedStrings.KundaliMeaningToString(dv.KundaliTyp.ID);
                    // The title is set only when the type has a meaning text. Otherwise only the
                    // time line, if any, can follow.
                    if (txt.Length > 0) title = Lang.TipKundaliType;

                    // The begin and end times are appended only when a cached range exists for
                    // this type.
                    AstroDateRange ADR = dv.Kundali.GetCachedAmshaBeginEnd(dv.KundaliTyp);
                    if (ADR != null)
                    {
                        txt += "\n\n" + Lang.Time + ": " + ADR.Begin.ToTimeString(AstroDate.AstroDateFormatLevel.ShowSeconds) + " - " +
                            ADR.End.ToTimeString(AstroDate.AstroDateFormatLevel.ShowSeconds);
                    }
                }
            }
            show = true;
        }

        // The same width of 350 is used for every hover tip. Cancel marks the request as a
        // non-match instead of skipping the call.
        ToolTipMouseMoveEventArgs arg = new ToolTipMouseMoveEventArgs(
            new MouseEventArgs(e.Mouse, 0, e.X, e.Y, 0), title, txt, 350);
        if (!show)
        {
            arg.Cancel = true;
        }
        ttHoroskop.TriggerMouseMove(arg);
    }

    private void CreateMenu()
    {
        // Adds one entry per known type, labelled with its name plus its meaning in parentheses
        // when there is one. The Tag holds the type ID that AmshTopM_Click casts back to KTyp.
        // Types in other categories get no entry.
        ToolStripItem s;
        string name, suffix;
        foreach (SYMEVIOCore.KundaliType t in SYMEVIOCore.KundaliTypes.Types)
        {
            name = t.Name;
            suffix = vedStrings.KundaliMeaningToString(t.ID);

            if (suffix.Length > 0) name += " (" + suffix + ")";
            switch (t.Category)
            {
                case SYMEVIOCore.KundaliTypes.Category.Amshas:
                    s = AmshTopM.DropDownItems.Add(name, null, new EventHandler(this.AmshTopM_Click));
                    s.Tag = t.ID;
                    break;
                case SYMEVIOCore.KundaliTypes.Category.Additional:
                    //zusätzliche Kundalis
                    s = ZusatzTopM.DropDownItems.Add(name, null, new EventHandler(this.AmshTopM_Click));
                    s.Tag = t.ID;
                    break;
            }
        }

    }
    /// <summary>
    /// Copies the rekha and upagraha state from HkBase just before the menu shows, so the check
    /// marks match the chart.
    /// </summary>
    private void KundaliTypeM_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        this.rekhasDerRaashisToolStripMenuItem.Checked = this.Horoskop.HkBase.ShowRaashiRekhas;
        this.UpagrahastoolStripMenuItem.Checked = this.Horoskop.HkBase.ShowUpagrahas ;
    }
    /// <summary>
    /// AmshTopM itself is also wired here, but its Tag is null, so clicking the parent does
    /// nothing. Entries are told apart by their parent menu.
    /// </summary>
    private void AmshTopM_Click(object sender, System.EventArgs e)
    {
        if (sender is ToolStripItem && ((ToolStripItem)sender).Tag != null)
        {
            ToolStripItem mi = sender as ToolStripItem;
            
            if (mi.OwnerItem == ZusatzTopM)
            {
                KTyp kType = (KTyp)mi.Tag;
                // Additional charts rebuild directly with the chosen type as the fourth argument.
                this.Horoskop.HkBase.CreateView(Client, this.ParentLayout.GocharVisible, true, kType);
            }
            else if (mi.OwnerItem == AmshTopM)
            {
                KTyp Typ = (KTyp)mi.Tag;

                if (Typ == KTyp.Hora)
                {
                    // Hora and Shashtiamsha also open their companion table part before the chart
                    // switches to that type.
                    Program.WinManager.OpenInfo(this.SymevioLayout, this, PartType.HoraTable);
                }
                else if (Typ == KTyp.Shashtiamsha)
                {
                    Program.WinManager.OpenInfo(this.SymevioLayout, this, PartType.TrimshamshTable);
                }
                this.Horoskop.HkBase.CreateView(Client, this.ParentLayout.GocharVisible, true, Typ);
            }
        }
    }

    private void mnuResetView_Click(object sender, EventArgs e)
    {
        // Rebuilds with the current gochar visibility and no explicit type.
        this.Horoskop.HkBase.CreateView(Client, this.ParentLayout.GocharVisible, true);
    }

    private void ModeSingleM_Click(object sender, EventArgs e)
    {
        // The three mode items act as a radio group: exactly one stays checked and matches
        // GocharDisplayStyle.
        if (!(sender is ToolStripMenuItem)) return;

        ToolStripMenuItem mi = (ToolStripMenuItem)sender;
        if (mi == ModeGocharM)
        {
            ModeGocharM.Checked = true;
            ModeMixedM.Checked = false;
            ModeNoGocharM.Checked = false;
            this.Horoskop.HkBase.GocharDisplayStyle = KundaliGocharDisplayStyle.GocharOnly;
        }
        else if (mi == this.ModeMixedM)
        {
            ModeGocharM.Checked = false;
            ModeMixedM.Checked = true;
            ModeNoGocharM.Checked = false;
            this.Horoskop.HkBase.GocharDisplayStyle = KundaliGocharDisplayStyle.Mixed;
        }
        else if (mi == this.ModeNoGocharM)
        {
            ModeGocharM.Checked = false;
            ModeMixedM.Checked = false;
            ModeNoGocharM.Checked = true;
            this.Horoskop.HkBase.GocharDisplayStyle = KundaliGocharDisplayStyle.NoGochar;
        }
        // The display style only matters while gochar is visible, so the rebuild is skipped
        // otherwise.
        if (this.ParentLayout.GocharVisible)
        {
            this.Horoskop.HkBase.CreateView(Client, this.ParentLayout.GocharVisible, false);
        }
    }

    private void Horoskop_MouseDown(object sender, MouseEventArgs e)
    {
        // A drag starts only from the 17-pixel top-left clone corner, and not while special bhavas
        // are displayed. The chart object is the drag payload.
        if (e.X <= 17 && e.Y <= 17 && !this.Horoskop.HkBase.IsDisplayingSpecialBhavas)
        {
            this.Horoskop.DoDragDrop(this.Horoskop, DragDropEffects.Link);
        }
    }
    private void Horoskop_DragOver(object sender, DragEventArgs e)
    {
        if (e.Data.GetDataPresent(typeof(Horoscope)))
        {
            Horoscope H = (Horoscope)e.Data.GetData(typeof(Horoscope));
            // A chart cannot link to itself, and a chart showing special bhavas accepts no drops.
            if (this.Horoskop == H || this.Horoskop.HkBase.IsDisplayingSpecialBhavas)
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.Link;
            }
        }
    }
    private void Horoskop_DragDrop(object sender, DragEventArgs e)
    {
        if (e.Data.GetDataPresent(typeof(Horoscope)))
        {
            Horoscope H = (Horoscope)e.Data.GetData(typeof(Horoscope));
            if (this.Horoskop == H || this.Horoskop.HkBase.IsDisplayingSpecialBhavas)
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.Link;
                // Inserts the source's primary view, together with its own rotation, into this
                // chart.
                this.Horoskop.HkBase.InsertDataViewByBhava(H.HkBase.PrimaryView, H.HkBase.Drehung);
            }
        }
    }

    private void CB1M_Click(object sender, EventArgs e)
    {
        if (sender is ToolStripMenuItem)
        {
            // Converts the string Tag "1" to "12" to the bhava number to mark.
            this.Horoskop.HkBase.SetMarkBhava(Convert.ToInt32((sender as ToolStripMenuItem).Tag));
        }
    }

    private void rekhasDerRaashisToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // CheckOnClick has already toggled Checked before Click fires, so this copies the new
        // state.
        this.Horoskop.HkBase.ShowRaashiRekhas = this.rekhasDerRaashisToolStripMenuItem.Checked;
    }

    private void keineToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Clears all three overlay choices and rebuilds with the current gochar visibility.
        this.UpagrahastoolStripMenuItem.Checked = false;
        this.drishtisDerGrahasToolStripMenuItem.Checked = false;
        this.drishtisDerHerrscherToolStripMenuItem.Checked = false;
        this.Horoskop.HkBase.ShowUpagrahas = false;
        this.Horoskop.HkBase.ShowGrahaDrishtis = false;
        this.Horoskop.HkBase.ShowLordDrishtis = false;
        this.Horoskop.HkBase.CreateView(Client, this.ParentLayout.GocharVisible, true);
    }


    private void UpagrahastoolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Overlays are allowed only when the primary view is Lagna or there is no view yet.
        // Otherwise an error box is shown and nothing changes.
        if (this.Horoskop.HkBase.PrimaryView != null && this.Horoskop.HkBase.PrimaryView.KundaliTyp.ID != KTyp.Lagna)
        {
            MessageBox.Show(Lang.ErrorKundaliCopyNotLagna, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        // The three overlays exclude each other. The rebuild passes false for gochar visibility
        // whatever the layout shows.
        this.UpagrahastoolStripMenuItem.Checked = true;
        this.drishtisDerGrahasToolStripMenuItem.Checked = false;
        this.drishtisDerHerrscherToolStripMenuItem.Checked = false;
        this.Horoskop.HkBase.ShowUpagrahas = true;
        this.Horoskop.HkBase.ShowGrahaDrishtis = false;
        this.Horoskop.HkBase.ShowLordDrishtis = false;
        this.Horoskop.HkBase.CreateView(Client, false, true);
    }

    private void drishtisDerGrahasToolStripMenuItem_Click(object sender, EventArgs e)
    {
        if (this.Horoskop.HkBase.PrimaryView != null && this.Horoskop.HkBase.PrimaryView.KundaliTyp.ID != KTyp.Lagna)
        {
            MessageBox.Show(Lang.ErrorKundaliCopyNotLagna, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        // Same Lagna check and exclusive switch as above, this time for graha drishtis.
        this.UpagrahastoolStripMenuItem.Checked = false;
        this.drishtisDerGrahasToolStripMenuItem.Checked = true;
        this.drishtisDerHerrscherToolStripMenuItem.Checked = false;
        this.Horoskop.HkBase.ShowUpagrahas = false;
        this.Horoskop.HkBase.ShowGrahaDrishtis = true;
        this.Horoskop.HkBase.ShowLordDrishtis = false;
        this.Horoskop.HkBase.CreateView(Client, false, true);
    }

    private void drishtisDerHerrscherToolStripMenuItem_Click(object sender, EventArgs e)
    {
        if (this.Horoskop.HkBase.PrimaryView != null && this.Horoskop.HkBase.PrimaryView.KundaliTyp.ID != KTyp.Lagna)
        {
            MessageBox.Show(Lang.ErrorKundaliCopyNotLagna, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        // Same Lagna check and exclusive switch, this time for lord drishtis.
        this.UpagrahastoolStripMenuItem.Checked = false;
        this.drishtisDerGrahasToolStripMenuItem.Checked = false;
        this.drishtisDerHerrscherToolStripMenuItem.Checked = true;
        this.Horoskop.HkBase.ShowUpagrahas = false;
        this.Horoskop.HkBase.ShowGrahaDrishtis = false;
        this.Horoskop.HkBase.ShowLordDrishtis = true;
        this.Horoskop.HkBase.CreateView(Client, false, true);
    }

    #region Vom Desinger generierter Code: InitializeComponent
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // The components container owns the context menu, so disposing it releases the menu with
        // this part.
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the chart and the context menu tree and applies the resource texts. It also wires the
    /// chart's mouse and drag events plus every menu handler used above.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KundaliUC));
        this.Horoskop = new SYMEVIO.Horoskop.Horoscope();
        this.KundaliTypeM = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.mnuResetView = new System.Windows.Forms.ToolStripMenuItem();
        this.ModusM = new System.Windows.Forms.ToolStripMenuItem();
        this.ModeGocharM = new System.Windows.Forms.ToolStripMenuItem();
        this.ModeMixedM = new System.Windows.Forms.ToolStripMenuItem();
        this.ModeNoGocharM = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.AmshTopM = new System.Windows.Forms.ToolStripMenuItem();
        this.ZusatzTopM = new System.Windows.Forms.ToolStripMenuItem();
        this.korrespondierendesKarakBhavaM = new System.Windows.Forms.ToolStripMenuItem();
        this.CB1M = new System.Windows.Forms.ToolStripMenuItem();
        this.CB2M = new System.Windows.Forms.ToolStripMenuItem();
        this.CB3M = new System.Windows.Forms.ToolStripMenuItem();
        this.CB4M = new System.Windows.Forms.ToolStripMenuItem();
        this.CB5M = new System.Windows.Forms.ToolStripMenuItem();
        this.CB6M = new System.Windows.Forms.ToolStripMenuItem();
        this.CB7M = new System.Windows.Forms.ToolStripMenuItem();
        this.CB8M = new System.Windows.Forms.ToolStripMenuItem();
        this.CB9M = new System.Windows.Forms.ToolStripMenuItem();
        this.CB10M = new System.Windows.Forms.ToolStripMenuItem();
        this.CB11M = new System.Windows.Forms.ToolStripMenuItem();
        this.CB12M = new System.Windows.Forms.ToolStripMenuItem();
        this.rekhasDerRaashisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
        this.darstellungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.keineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.UpagrahastoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.drishtisDerGrahasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.drishtisDerHerrscherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.KundaliTypeM.SuspendLayout();
        this.SuspendLayout();
        // 
        // Horoskop
        // 
        this.Horoskop.AccessibleDescription = null;
        this.Horoskop.AccessibleName = null;
        this.Horoskop.AllowDrop = true;
        resources.ApplyResources(this.Horoskop, "Horoskop");
        this.Horoskop.BackColor = System.Drawing.Color.White;
        this.Horoskop.BackgroundImage = null;
        this.Horoskop.Name = "Horoskop";
        this.Horoskop.DragOver += new System.Windows.Forms.DragEventHandler(this.Horoskop_DragOver);
        this.Horoskop.HorClick += new SYMEVIO.Horoskop.HorClickEventHandler(this.horoscope1_HorClick);
        this.Horoskop.DragDrop += new System.Windows.Forms.DragEventHandler(this.Horoskop_DragDrop);
        this.Horoskop.HorMove += new SYMEVIO.Horoskop.HorClickEventHandler(this.horoscope1_HorMove);
        this.Horoskop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Horoskop_MouseClick);
        this.Horoskop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Horoskop_MouseDown);
        // 
        // KundaliTypeM
        // 
        this.KundaliTypeM.AccessibleDescription = null;
        this.KundaliTypeM.AccessibleName = null;
        resources.ApplyResources(this.KundaliTypeM, "KundaliTypeM");
        this.KundaliTypeM.BackgroundImage = null;
        this.KundaliTypeM.Font = null;
        this.KundaliTypeM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuResetView,
            this.ModusM,
            this.toolStripSeparator1,
            this.AmshTopM,
            this.ZusatzTopM,
            this.korrespondierendesKarakBhavaM,
            this.rekhasDerRaashisToolStripMenuItem,
            this.toolStripMenuItem1,
            this.darstellungToolStripMenuItem});
        this.KundaliTypeM.Name = "KundaliTypeM";
        this.KundaliTypeM.Opening += new System.ComponentModel.CancelEventHandler(this.KundaliTypeM_Opening);
        // 
        // mnuResetView
        // 
        this.mnuResetView.AccessibleDescription = null;
        this.mnuResetView.AccessibleName = null;
        resources.ApplyResources(this.mnuResetView, "mnuResetView");
        this.mnuResetView.BackgroundImage = null;
        this.mnuResetView.Name = "mnuResetView";
        this.mnuResetView.ShortcutKeyDisplayString = null;
        this.mnuResetView.Click += new System.EventHandler(this.mnuResetView_Click);
        // 
        // ModusM
        // 
        this.ModusM.AccessibleDescription = null;
        this.ModusM.AccessibleName = null;
        resources.ApplyResources(this.ModusM, "ModusM");
        this.ModusM.BackgroundImage = null;
        this.ModusM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ModeGocharM,
            this.ModeMixedM,
            this.ModeNoGocharM});
        this.ModusM.Name = "ModusM";
        this.ModusM.ShortcutKeyDisplayString = null;
        // 
        // ModeGocharM
        // 
        this.ModeGocharM.AccessibleDescription = null;
        this.ModeGocharM.AccessibleName = null;
        resources.ApplyResources(this.ModeGocharM, "ModeGocharM");
        this.ModeGocharM.BackgroundImage = null;
        this.ModeGocharM.Name = "ModeGocharM";
        this.ModeGocharM.ShortcutKeyDisplayString = null;
        this.ModeGocharM.Click += new System.EventHandler(this.ModeSingleM_Click);
        // 
        // ModeMixedM
        // 
        this.ModeMixedM.AccessibleDescription = null;
        this.ModeMixedM.AccessibleName = null;
        resources.ApplyResources(this.ModeMixedM, "ModeMixedM");
        this.ModeMixedM.BackgroundImage = null;
        this.ModeMixedM.Checked = true;
        this.ModeMixedM.CheckState = System.Windows.Forms.CheckState.Checked;
        this.ModeMixedM.Name = "ModeMixedM";
        this.ModeMixedM.ShortcutKeyDisplayString = null;
        this.ModeMixedM.Click += new System.EventHandler(this.ModeSingleM_Click);
        // 
        // ModeNoGocharM
        // 
        this.ModeNoGocharM.AccessibleDescription = null;
        this.ModeNoGocharM.AccessibleName = null;
        resources.ApplyResources(this.ModeNoGocharM, "ModeNoGocharM");
        this.ModeNoGocharM.BackgroundImage = null;
        this.ModeNoGocharM.Name = "ModeNoGocharM";
        this.ModeNoGocharM.ShortcutKeyDisplayString = null;
        this.ModeNoGocharM.Click += new System.EventHandler(this.ModeSingleM_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.AccessibleDescription = null;
        this.toolStripSeparator1.AccessibleName = null;
        resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        // 
        // AmshTopM
        // 
        this.AmshTopM.AccessibleDescription = null;
        this.AmshTopM.AccessibleName = null;
        resources.ApplyResources(this.AmshTopM, "AmshTopM");
        this.AmshTopM.BackgroundImage = null;
        this.AmshTopM.Name = "AmshTopM";
        this.AmshTopM.ShortcutKeyDisplayString = null;
        this.AmshTopM.Click += new System.EventHandler(this.AmshTopM_Click);
        // 
        // ZusatzTopM
        // 
        this.ZusatzTopM.AccessibleDescription = null;
        this.ZusatzTopM.AccessibleName = null;
        resources.ApplyResources(this.ZusatzTopM, "ZusatzTopM");
        this.ZusatzTopM.BackgroundImage = null;
        this.ZusatzTopM.Name = "ZusatzTopM";
        this.ZusatzTopM.ShortcutKeyDisplayString = null;
        // 
        // korrespondierendesKarakBhavaM
        // 
        this.korrespondierendesKarakBhavaM.AccessibleDescription = null;
        this.korrespondierendesKarakBhavaM.AccessibleName = null;
        resources.ApplyResources(this.korrespondierendesKarakBhavaM, "korrespondierendesKarakBhavaM");
        this.korrespondierendesKarakBhavaM.BackgroundImage = null;
        this.korrespondierendesKarakBhavaM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CB1M,
            this.CB2M,
            this.CB3M,
            this.CB4M,
            this.CB5M,
            this.CB6M,
            this.CB7M,
            this.CB8M,
            this.CB9M,
            this.CB10M,
            this.CB11M,
            this.CB12M});
        this.korrespondierendesKarakBhavaM.Name = "korrespondierendesKarakBhavaM";
        this.korrespondierendesKarakBhavaM.ShortcutKeyDisplayString = null;
        // 
        // CB1M
        // 
        this.CB1M.AccessibleDescription = null;
        this.CB1M.AccessibleName = null;
        resources.ApplyResources(this.CB1M, "CB1M");
        this.CB1M.BackgroundImage = null;
        this.CB1M.Name = "CB1M";
        this.CB1M.ShortcutKeyDisplayString = null;
        this.CB1M.Tag = "1";
        this.CB1M.Click += new System.EventHandler(this.CB1M_Click);
        // 
        // CB2M
        // 
        this.CB2M.AccessibleDescription = null;
        this.CB2M.AccessibleName = null;
        resources.ApplyResources(this.CB2M, "CB2M");
        this.CB2M.BackgroundImage = null;
        this.CB2M.Name = "CB2M";
        this.CB2M.ShortcutKeyDisplayString = null;
        this.CB2M.Tag = "2";
        this.CB2M.Click += new System.EventHandler(this.CB1M_Click);
        // 
        // CB3M
        // 
        this.CB3M.AccessibleDescription = null;
        this.CB3M.AccessibleName = null;
        resources.ApplyResources(this.CB3M, "CB3M");
        this.CB3M.BackgroundImage = null;
        this.CB3M.Name = "CB3M";
        this.CB3M.ShortcutKeyDisplayString = null;
        this.CB3M.Tag = "3";
        this.CB3M.Click += new System.EventHandler(this.CB1M_Click);
        // 
        // CB4M
        // 
        this.CB4M.AccessibleDescription = null;
        this.CB4M.AccessibleName = null;
        resources.ApplyResources(this.CB4M, "CB4M");
        this.CB4M.BackgroundImage = null;
        this.CB4M.Name = "CB4M";
        this.CB4M.ShortcutKeyDisplayString = null;
        this.CB4M.Tag = "4";
        this.CB4M.Click += new System.EventHandler(this.CB1M_Click);
        // 
        // CB5M
        // 
        this.CB5M.AccessibleDescription = null;
        this.CB5M.AccessibleName = null;
        resources.ApplyResources(this.CB5M, "CB5M");
        this.CB5M.BackgroundImage = null;
        this.CB5M.Name = "CB5M";
        this.CB5M.ShortcutKeyDisplayString = null;
        this.CB5M.Tag = "5";
        this.CB5M.Click += new System.EventHandler(this.CB1M_Click);
        // 
        // CB6M
        // 
        this.CB6M.AccessibleDescription = null;
        this.CB6M.AccessibleName = null;
        resources.ApplyResources(this.CB6M, "CB6M");
        this.CB6M.BackgroundImage = null;
        this.CB6M.Name = "CB6M";
        this.CB6M.ShortcutKeyDisplayString = null;
        this.CB6M.Tag = "6";
        this.CB6M.Click += new System.EventHandler(this.CB1M_Click);
        // 
        // CB7M
        // 
        this.CB7M.AccessibleDescription = null;
        this.CB7M.AccessibleName = null;
        resources.ApplyResources(this.CB7M, "CB7M");
        this.CB7M.BackgroundImage = null;
        this.CB7M.Name = "CB7M";
        this.CB7M.ShortcutKeyDisplayString = null;
        this.CB7M.Tag = "7";
        this.CB7M.Click += new System.EventHandler(this.CB1M_Click);
        // 
        // CB8M
        // 
        this.CB8M.AccessibleDescription = null;
        this.CB8M.AccessibleName = null;
        resources.ApplyResources(this.CB8M, "CB8M");
        this.CB8M.BackgroundImage = null;
        this.CB8M.Name = "CB8M";
        this.CB8M.ShortcutKeyDisplayString = null;
        this.CB8M.Tag = "8";
        this.CB8M.Click += new System.EventHandler(this.CB1M_Click);
        // 
        // CB9M
        // 
        this.CB9M.AccessibleDescription = null;
        this.CB9M.AccessibleName = null;
        resources.ApplyResources(this.CB9M, "CB9M");
        this.CB9M.BackgroundImage = null;
        this.CB9M.Name = "CB9M";
        this.CB9M.ShortcutKeyDisplayString = null;
        this.CB9M.Tag = "9";
        this.CB9M.Click += new System.EventHandler(this.CB1M_Click);
        // 
        // CB10M
        // 
        this.CB10M.AccessibleDescription = null;
        this.CB10M.AccessibleName = null;
        resources.ApplyResources(this.CB10M, "CB10M");
        this.CB10M.BackgroundImage = null;
        this.CB10M.Name = "CB10M";
        this.CB10M.ShortcutKeyDisplayString = null;
        this.CB10M.Tag = "10";
        this.CB10M.Click += new System.EventHandler(this.CB1M_Click);
        // 
        // CB11M
        // 
        this.CB11M.AccessibleDescription = null;
        this.CB11M.AccessibleName = null;
        resources.ApplyResources(this.CB11M, "CB11M");
        this.CB11M.BackgroundImage = null;
        this.CB11M.Name = "CB11M";
        this.CB11M.ShortcutKeyDisplayString = null;
        this.CB11M.Tag = "11";
        this.CB11M.Click += new System.EventHandler(this.CB1M_Click);
        // 
        // CB12M
        // 
        this.CB12M.AccessibleDescription = null;
        this.CB12M.AccessibleName = null;
        resources.ApplyResources(this.CB12M, "CB12M");
        this.CB12M.BackgroundImage = null;
        this.CB12M.Name = "CB12M";
        this.CB12M.ShortcutKeyDisplayString = null;
        this.CB12M.Tag = "12";
        this.CB12M.Click += new System.EventHandler(this.CB1M_Click);
        // 
        // rekhasDerRaashisToolStripMenuItem
        // 
        this.rekhasDerRaashisToolStripMenuItem.AccessibleDescription = null;
        this.rekhasDerRaashisToolStripMenuItem.AccessibleName = null;
        resources.ApplyResources(this.rekhasDerRaashisToolStripMenuItem, "rekhasDerRaashisToolStripMenuItem");
        this.rekhasDerRaashisToolStripMenuItem.BackgroundImage = null;
        this.rekhasDerRaashisToolStripMenuItem.CheckOnClick = true;
        this.rekhasDerRaashisToolStripMenuItem.Name = "rekhasDerRaashisToolStripMenuItem";
        this.rekhasDerRaashisToolStripMenuItem.ShortcutKeyDisplayString = null;
        this.rekhasDerRaashisToolStripMenuItem.Click += new System.EventHandler(this.rekhasDerRaashisToolStripMenuItem_Click);
        // 
        // toolStripMenuItem1
        // 
        this.toolStripMenuItem1.AccessibleDescription = null;
        this.toolStripMenuItem1.AccessibleName = null;
        resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
        this.toolStripMenuItem1.Name = "toolStripMenuItem1";
        // 
        // darstellungToolStripMenuItem
        // 
        this.darstellungToolStripMenuItem.AccessibleDescription = null;
        this.darstellungToolStripMenuItem.AccessibleName = null;
        resources.ApplyResources(this.darstellungToolStripMenuItem, "darstellungToolStripMenuItem");
        this.darstellungToolStripMenuItem.BackgroundImage = null;
        this.darstellungToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.keineToolStripMenuItem,
            this.UpagrahastoolStripMenuItem,
            this.drishtisDerGrahasToolStripMenuItem,
            this.drishtisDerHerrscherToolStripMenuItem});
        this.darstellungToolStripMenuItem.Name = "darstellungToolStripMenuItem";
        this.darstellungToolStripMenuItem.ShortcutKeyDisplayString = null;
        // 
        // keineToolStripMenuItem
        // 
        this.keineToolStripMenuItem.AccessibleDescription = null;
        this.keineToolStripMenuItem.AccessibleName = null;
        resources.ApplyResources(this.keineToolStripMenuItem, "keineToolStripMenuItem");
        this.keineToolStripMenuItem.BackgroundImage = null;
        this.keineToolStripMenuItem.Name = "keineToolStripMenuItem";
        this.keineToolStripMenuItem.ShortcutKeyDisplayString = null;
        this.keineToolStripMenuItem.Click += new System.EventHandler(this.keineToolStripMenuItem_Click);
        // 
        // UpagrahastoolStripMenuItem
        // 
        this.UpagrahastoolStripMenuItem.AccessibleDescription = null;
        this.UpagrahastoolStripMenuItem.AccessibleName = null;
        resources.ApplyResources(this.UpagrahastoolStripMenuItem, "UpagrahastoolStripMenuItem");
        this.UpagrahastoolStripMenuItem.BackgroundImage = null;
        this.UpagrahastoolStripMenuItem.Name = "UpagrahastoolStripMenuItem";
        this.UpagrahastoolStripMenuItem.ShortcutKeyDisplayString = null;
        this.UpagrahastoolStripMenuItem.Click += new System.EventHandler(this.UpagrahastoolStripMenuItem_Click);
        // 
        // drishtisDerGrahasToolStripMenuItem
        // 
        this.drishtisDerGrahasToolStripMenuItem.AccessibleDescription = null;
        this.drishtisDerGrahasToolStripMenuItem.AccessibleName = null;
        resources.ApplyResources(this.drishtisDerGrahasToolStripMenuItem, "drishtisDerGrahasToolStripMenuItem");
        this.drishtisDerGrahasToolStripMenuItem.BackgroundImage = null;
        this.drishtisDerGrahasToolStripMenuItem.Name = "drishtisDerGrahasToolStripMenuItem";
        this.drishtisDerGrahasToolStripMenuItem.ShortcutKeyDisplayString = null;
        this.drishtisDerGrahasToolStripMenuItem.Click += new System.EventHandler(this.drishtisDerGrahasToolStripMenuItem_Click);
        // 
        // drishtisDerHerrscherToolStripMenuItem
        // 
        this.drishtisDerHerrscherToolStripMenuItem.AccessibleDescription = null;
        this.drishtisDerHerrscherToolStripMenuItem.AccessibleName = null;
        resources.ApplyResources(this.drishtisDerHerrscherToolStripMenuItem, "drishtisDerHerrscherToolStripMenuItem");
        this.drishtisDerHerrscherToolStripMenuItem.BackgroundImage = null;
        this.drishtisDerHerrscherToolStripMenuItem.Name = "drishtisDerHerrscherToolStripMenuItem";
        this.drishtisDerHerrscherToolStripMenuItem.ShortcutKeyDisplayString = null;
        this.drishtisDerHerrscherToolStripMenuItem.Click += new System.EventHandler(this.drishtisDerHerrscherToolStripMenuItem_Click);
        // 
        // KundaliUC
        // 
        this.AccessibleDescription = null;
        this.AccessibleName = null;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.BackgroundImage = null;
        this.Controls.Add(this.Horoskop);
        this.Font = null;
        this.Name = "KundaliUC";
        this.KundaliTypeM.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion

}
}
