/*
 * Holds the state behind a displayed horoskop chart: a list of data views (a primary view, then
 * either a secondary view or overlay views), the UI objects collected from them, and display
 * options such as rotation and a marked bhava. CreateView rebuilds everything from a client. It
 * clears the views, picks birth or gochar data as primary according to DefaultDataItem, adds a
 * secondary or overlay views, recollects the UI objects and raises KundaliInvalid. The two Insert
 * methods add overlays later. The setters for rotation, rekhas, upagrahas and 5-avastha raise
 * KundaliInvalid themselves, so subscribers redraw from this shared state after each such change.
 */
#region

using System;
using System.ComponentModel;
using TorraVex;
using SYMEVIO;
using SYMEVIOCore;

#endregion

namespace SYMEVIO.Horoskop
{

    /// <summary>
    /// The HoroskopBase class holds all the data necessary for displaying horoskops
    /// </summary>
    public class HoroskopBase
    {

        #region Public Constructors (1) 

        /// <summary>
        /// Both collections start empty, so there is nothing to display until CreateView fills
        /// them.
        /// </summary>
        public HoroskopBase(KundaliType DefaultKundaliTyp)
        {
            this._defaultKundaliTyp = DefaultKundaliTyp;
            this._uiObjects = new dalvinorUIObjectCollection();
            this._views = new dalvinorKundaliDataViewCollection();
        }

        #endregion Public Constructors 

        #region Public Events (1) 

        /// <summary>
        /// Raised only through RefreshKundali, with this instance as sender and empty EventArgs.
        /// </summary>
        public event EventHandler KundaliInvalid;

        #endregion Public Events 

        #region Private Fields (16) 

        /// <summary>
        /// Replaced wholesale by Views.CollectUIObjects after each view change, so edits made
        /// directly through Views do not reach it until the next CreateView or Insert call.
        /// </summary>
        private dalvinorUIObjectCollection _uiObjects;
        [Description("Auflistung mit allen Kundali-Ansichten")]
        private dalvinorKundaliDataViewCollection _views;
        private KundaliType _defaultKundaliTyp;

        private KundaliGocharDisplayStyle _gocharDisplayStyle;
        /// <summary>
        /// SetDrehung stores the negative of the value it is given, while SetMarkBhava writes its
        /// computed rotation here directly.
        /// </summary>
        private int _drehung;
        private bool _showRaashiRekhas;
        private bool _showUpagrahas;
        private bool _showGrahaDrishtis;
        private bool _showLordDrishtis;
        private bool _show5Avastha;

        private bool _showMenuIcon = true;
        private bool _hideGochar = false;
        /// <summary>
        /// null means no bhava is marked; only SetMarkBhava sets it, and CreateView, SetDrehung,
        /// SetRaashiRekhas and SetUpagrahas clear it.
        /// </summary>
        private int? _markBhava = null;
        private string _fixedCaption;
        private symevioClientDataItemType _defaultDataItem;

        #endregion Private Fields 

        #region Public Properties (3) 

        public dalvinorUIObjectCollection UIObjects
        {
            get
            {
                return this._uiObjects;
            }
        }

        /// <summary>
        /// Delegates to the views collection; _views is never reassigned, only cleared and
        /// refilled, so this always reads the current list.
        /// </summary>
        public dalvinorKundaliDataView PrimaryView
        {
            get
            {
                return this._views.GetPrimaryView();
            }
        }

        /// <summary>
        /// Gets the views collection.
        /// </summary>
        public dalvinorKundaliDataViewCollection Views
        {
            get
            {
                return this._views;
            }
        }

        #endregion Public Properties 

        #region Public Properties (14) 

        #region DefaultKundaliTyp (3) 

        [Description("Der Standard-Kundali-Typ des Kundalis")]
        public KundaliType DefaultKundaliTyp
        {
            get
            {
                return this._defaultKundaliTyp;
            }
            set
            {
                this._defaultKundaliTyp = value;
            }
        }

        #endregion DefaultKundaliTyp 

        [Description("Bestimmt, wie aktuell das Kundali zusammen mit Gochar dargestellt wird")]

        public KundaliGocharDisplayStyle GocharDisplayStyle
        {
            get
            {
                return this._gocharDisplayStyle;
            }
            set
            {
                this._gocharDisplayStyle = value;
            }
        }
        public bool IsDisplayingSpecialBhavas
        {
            get
            {
                return _views.IsDisplayingSpecialBhavas;
            }
        }

        #region Drehung (2) 

        /// <summary>
        /// The getter returns the stored negated value, so setting Drehung to 3 and then reading it
        /// gives -3.
        /// </summary>
        [DefaultValue(0), Description("Bestimmt die Drehung des Kundalis")]
        public int Drehung
        {
            get
            {
                return this._drehung;
            }
            set
            {
                this.SetDrehung(value);
            }
        }

        #endregion Drehung 

        #region ShowRaashiRekhas (2) 

        [DefaultValue(false), Description("Bestimmt ob die Rekhas der Raashis gezeichnet werden")]
        public bool ShowRaashiRekhas
        {
            get
            {
                return this._showRaashiRekhas;
            }
            set
            {
                this.SetRaashiRekhas(value);
            }
        }

        #endregion ShowRaashiRekhas 

        #region ShowUpagrahas (2) 

        [DefaultValue(false), Description("Bestimmt ob Upagrahas gezeichnet werden")]
        public bool ShowUpagrahas
        {
            get
            {
                return this._showUpagrahas;
            }
            set
            {
                this.SetUpagrahas(value);
            }
        }

        #endregion ShowUpagrahas 

        #region ShowGrahaDrishtis (2) 

        [DefaultValue(false), Description("Bestimmt ob Drishtis der Grahas gezeichnet werden")]
        public bool ShowGrahaDrishtis
        {
            get
            {
                return this._showGrahaDrishtis;
            }
            // Unlike the rekha and upagraha setters, this raises no event; the flag is read only
            // by the next CreateView, and only when that call builds no secondary view.
            set
            {
                this._showGrahaDrishtis = value;
            }
        }

        #endregion ShowGrahaDrishtis 

        #region ShowLordDrishtis (2) 

        [Description("Bestimmt ob Drishtis der Grahas gezeichnet werden"), DefaultValue(false)]
        public bool ShowLordDrishtis
        {
            get
            {
                return this._showLordDrishtis;
            }
            // Likewise silent; it takes effect only at the next CreateView that builds no
            // secondary view.
            set
            {
                this._showLordDrishtis = value;
            }
        }

        #endregion ShowLordDrishtis 

        #region Show5Avastha (2) 

        [DefaultValue(false), Description("Bestimmt ob 5-Avastha bei den Grahas gezeichnet werden")]
        public bool Show5Avastha
        {
            get
            {
                return this._show5Avastha;
            }
            set
            {
                this.SetShow5Avastha(value);
            }
        }

        #endregion Show5Avastha 

        #region ShowMenuIcon (2) 

        [DefaultValue(true), Description("Bestimmt ob das Menü-Symbol dargestellt wird")]
        public bool ShowMenuIcon
        {
            get
            {
                return this._showMenuIcon;
            }
            set
            {
                this._showMenuIcon = value;
            }
        }

        #endregion ShowMenuIcon 

        [Description("Wenn true, wird niemals Gochar angezeigt"), DefaultValue(false)]
        public bool HideGochar
        {
            get
            {
                return this._hideGochar;
            }
            // When true, CreateView builds no secondary view even if IncludeSecondary is
            // requested, and it adds the overlay views instead.
            set
            {
                _hideGochar = value;
            }
        }

        #region MarkBhava (2) 

        /// <summary>
        /// Read-only here; SetMarkBhava is the only way to set it.
        /// </summary>
        [Description("Bestimmt ob ein Bhava als markiert gezeichnet werden soll")]
        public int? MarkBhava
        {
            get
            {
                return this._markBhava;
            }
        }

        #endregion MarkBhava 

        [Description("Gibt die Beschreibung des Kundalis an. Wenn dies festgelegt wird, werden keine interaktiven Elemente angezeigt.")]
        public string FixedCaption
        {
            get
            {
                return _fixedCaption;
            }
            set
            {
                _fixedCaption = value;
            }
        }

        [Description("Gibt an ob das Birth-Chart oder das Gochar-Chart als Primärchart gezeichnet wird")]
        public symevioClientDataItemType DefaultDataItem
        {
            get
            {
                return _defaultDataItem;
            }
            set
            {
                _defaultDataItem = value;
            }
        }

        #endregion Public Properties 

        #region Public Methods (6) 

        /// <summary>
        /// Reads the current primary view's type before the other overload clears the views, so a
        /// rebuild keeps the chart type in use; it falls back to DefaultKundaliTyp only when there
        /// is no primary view.
        /// </summary>
        public void CreateView(symevioClientItem Client, bool IncludeSecondary, bool ResetDrehung)
        {
            dalvinorKundaliDataView primaryView = this.PrimaryView;

            if(primaryView != null)
            {
                this.CreateView(Client, IncludeSecondary, ResetDrehung, primaryView.KundaliTyp.ID);
            }
            else
            {
                this.CreateView(Client, IncludeSecondary, ResetDrehung, this._defaultKundaliTyp.ID);
            }
        }

        public void CreateView(symevioClientItem Client, bool IncludeSecondary, bool ResetDrehung, KTyp Typ)
        {
            // Clearing first drops every earlier view, including overlays added by the Insert
            // methods, which must be inserted again afterwards.
            this._views.Clear();
            this._uiObjects.Clear();

            this._markBhava = null;

            // When ResetDrehung is false, the previous rotation and its sign are kept across the
            // rebuild.
            if(ResetDrehung)
            {
                this._drehung = 0;
            }


            #region Checks
            //no client

            if(Client == null)
            {
                // With no client the views stay empty, but subscribers are still told to redraw.
                this.RefreshKundali();
                return;
            }
            #endregion

            symevioClientDataItem PrimaryDataItem = null;
            symevioClientDataItem SecondaryDataItem = null;

            // Any DefaultDataItem other than BirthChart makes gochar data primary and birth data
            // secondary.
            if(_defaultDataItem == symevioClientDataItemType.BirthChart)
            {
                PrimaryDataItem = Client.BirthData;
                SecondaryDataItem = Client.GocharData;
            }
            else
            {
                PrimaryDataItem = Client.GocharData;
                SecondaryDataItem = Client.BirthData;
            }


            //primary view
            dalvinorKundaliDataView primaryView = new dalvinorKundaliDataView(Client.BirthData.PlaceLocal, PrimaryDataItem.Kundali, Typ);
            // Every view built here uses Client.BirthData.PlaceLocal, so a gochar primary is still
            // placed at the birth place.
            primaryView.ViewTyp = dalvinorKundaliDataView.ViewType.NativeView;
            this._views.Add(primaryView);

            // For amsh charts other than Munth, rekhas and upagrahas are forced off by writing the
            // fields directly, bypassing the setters, so no extra event fires here; the final
            // RefreshKundali covers it.
            if (primaryView.KundaliTyp.IsAmsh && primaryView.KundaliTyp.ID != KTyp.Munth)
            {
                _showRaashiRekhas = false;
                _showUpagrahas = false;
            }
            else if (primaryView.KundaliTyp.ID == KTyp.Munth)
            {
                #region Munthara Raashi
                //sonderfall Munthara Raashi
                    int? MunthaRaashi = Client.CalcMunthaRaashi();
                    // When CalcMunthaRaashi returns null nothing is added; otherwise a Munth
                    // object is placed at the middle of that raashi's part in the primary view.
                    if (MunthaRaashi != null)
                    {
                        //display Munthara in its own raashi
                        primaryView.Items.Add(new dalvinorUIObject(primaryView, vedStrings.GrahaAbrToString(Planets.Munth, vedStrings.UseSanskrit), vedStrings.GrahaToString(Planets.Munth, vedStrings.UseSanskrit), primaryView.Raashis.GetPart((int)MunthaRaashi).Middle, GrahaDignity.Sakha));
                }
                #endregion
            }

            //secondary view
            if ((IncludeSecondary && !(_hideGochar)))
            {
                // Overlays are added only in the else branch, so a single CreateView call never
                // produces both a secondary view and upagraha or drishti overlays.
                dalvinorKundaliDataView secondaryView = new dalvinorKundaliDataView(Client.BirthData.PlaceLocal, SecondaryDataItem.Kundali, Typ);
                secondaryView.ViewTyp = dalvinorKundaliDataView.ViewType.SecondaryView;
                this._views.Add(secondaryView);
            }
            else
            {
                //display Upagraha
                if (_showUpagrahas)
                {
                    // Overlays come from OriginalBirthData, not the primary item, and are
                    // aligned by raashi to the primary view's first cusp.
                    dalvinorKundaliDataView upagrahaView = new dalvinorKundaliDataView(Client.BirthData.PlaceLocal, Client.OriginalBirthData.Kundali, KTyp.Upagraha);
                    this._views.Add(upagrahaView.CopyAsOverlayByRaashi(primaryView.FirstCusp));
                }
                //display Graha-Drishtis
                if (_showGrahaDrishtis)
                {
                    // Built and aligned like the upagraha overlay; the three overlays differ only
                    // in their KTyp.
                    dalvinorKundaliDataView grahaDrishtiView = new dalvinorKundaliDataView(Client.BirthData.PlaceLocal, Client.OriginalBirthData.Kundali, KTyp.GrahaDrishtis);
                    this._views.Add(grahaDrishtiView.CopyAsOverlayByRaashi(primaryView.FirstCusp));
                }
                //display Lord-Drishtis
                if (_showLordDrishtis)
                {
                    dalvinorKundaliDataView lordDrishtiView = new dalvinorKundaliDataView(Client.BirthData.PlaceLocal, Client.OriginalBirthData.Kundali, KTyp.LordDrishtis);
                    this._views.Add(lordDrishtiView.CopyAsOverlayByRaashi(primaryView.FirstCusp));
                }


            }

            //collect all UI-objects
            this._uiObjects = this._views.CollectUIObjects(true);

            // The UI objects are recollected just before this, so handlers already see the new
            // set.
            this.RefreshKundali();
        }


        /// <summary>
        /// Raises KundaliInvalid only when it has subscribers; with none, the call does nothing.
        /// </summary>
        public void RefreshKundali()
        {
            if (this.KundaliInvalid != null)
            {
                KundaliInvalid(this, new EventArgs());
            }
        }

        /// <summary>
        /// Adds View as an overlay aligned by raashi to the primary view's first cusp, then
        /// recollects the UI objects and raises the event. A null View is ignored, and anything
        /// inserted here is lost at the next CreateView.
        /// </summary>
        public void InsertDataViewByRaashi(dalvinorKundaliDataView View)
        {
            if (View == null)
            {
                return;
            }

            dalvinorKundaliDataView primaryView = this._views.GetPrimaryView();
            this._views.Add(View.CopyAsOverlayByRaashi(primaryView.FirstCusp));

            this._uiObjects = this._views.CollectUIObjects(true);
            this.RefreshKundali();
        }

        /// <summary>
        /// Aligns by bhava with an offset of HorDrehung minus the current _drehung; for example,
        /// HorDrehung 2 and _drehung -3 give an offset of 5. A null View is ignored.
        /// </summary>
        public void InsertDataViewByBhava(dalvinorKundaliDataView View, int HorDrehung)
        {
            if (View == null)
            {
                return;
            }

            dalvinorKundaliDataView primaryView = this._views.GetPrimaryView();

            this._views.Add(View.CopyAsOverlayByBhava(primaryView.FirstCusp, HorDrehung - _drehung));

            this._uiObjects = this._views.CollectUIObjects(true);
            this.RefreshKundali();
        }

        /// <summary>
        /// Returns without changing anything or raising the event when Conv.IsIntegerInRange
        /// rejects BhavaNr against 1 and 12, or when the planet at Mjpublic.CBLst[BhavaNr, 1] is
        /// not among the primary view's items.
        /// </summary>
        public void SetMarkBhava(int BhavaNr)
        {
            if (!Conv.IsIntegerInRange((long)BhavaNr, 1, 12))
                return;

            var primaryView = PrimaryView;

            Planets PlanetInBhava = Mjpublic.CBLst[BhavaNr, 1];

            dalvinorUIObject PlanetObject = primaryView.Items.FindGraha(PlanetInBhava);
            if (PlanetObject == null)
                return;

            // The rotation is 1 minus the part number that holds the planet: part 4 gives -3 and
            // part 1 gives 0. The value is stored as is, not negated as SetDrehung does.
            this._drehung = 1 - primaryView.Bhavas.PositionInPartNr(PlanetObject.Position);
            this._markBhava = BhavaNr;


            this.RefreshKundali();

        }

        #endregion Public Methods 

        #region Private Methods (4) 

        /// <summary>
        /// Every call clears the marked bhava, but the event fires only when the stored rotation
        /// changes; with _drehung at -3, setting 3 clears the mark without raising the event.
        /// </summary>
        private void SetDrehung(int NeueDrehung)
        {
            _markBhava = null;
            if (this._drehung != -NeueDrehung)
            {
                RoundInt Dummy = new RoundInt(NeueDrehung, 0, 11);


                //invert the drehung because Horo will use it on its coordinates
                this._drehung = -NeueDrehung;

                this.RefreshKundali();
            }

        }

        /// <summary>
        /// Always raises the event, even when the value is unchanged.
        /// </summary>
        private void SetShow5Avastha(bool Show)
        {
            _show5Avastha = Show;
            this.RefreshKundali();
        }

        /// <summary>
        /// Stores the requested value, then forces it back to false when the primary view is an
        /// amsh chart other than Munth; with no primary view the request stands. It always clears
        /// the mark and raises the event.
        /// </summary>
        private void SetRaashiRekhas(bool Rekhas)
        {
            _markBhava = null;
            this._showRaashiRekhas = Rekhas;
            dalvinorKundaliDataView primaryView = PrimaryView;
            if ((primaryView != null) && (primaryView.KundaliTyp.ID != KTyp.Munth) && (primaryView.KundaliTyp.IsAmsh))
            {
                //single chart rao: never!
                _showRaashiRekhas = false;
            }

            this.RefreshKundali();
        }


        /// <summary>
        /// Follows the same rule as SetRaashiRekhas; the new value reaches the overlay views only
        /// at the next CreateView.
        /// </summary>
        private void SetUpagrahas(bool Show)
        {
            _markBhava = null;
            this._showUpagrahas = Show;
            dalvinorKundaliDataView primaryView = PrimaryView;
            if ((primaryView != null) && (primaryView.KundaliTyp.ID != KTyp.Munth) && (primaryView.KundaliTyp.IsAmsh))
            {
                //single chart rao: never!
                _showUpagrahas = false;
            }
            this.RefreshKundali();
        }

        #endregion Private Methods 
    }
}
