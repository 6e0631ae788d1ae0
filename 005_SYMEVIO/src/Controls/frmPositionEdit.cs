/*
 * Lets the user pick the city for a client position and returns it as a new ClientPosition.
 * StartEdit fills the list with the current position, shows the dialog modally and, on OK, builds
 * the result from the selected row through ExtractPosition. Typing more than two characters
 * searches the atlas through DisplayOrte. Each selection change refreshes the coordinate and
 * time-zone labels and the OK and edit buttons. The selected ListViewItem's Tag always holds a
 * CityIdentifier, which every handler casts back to read the city id and whether it is a user
 * city.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SYMEVIO.Controls
{
    public partial class frmPositionEdit : Form
    {
        #region Properties

        /// <summary>
        /// Date passed to Atlas.GetTimeData, so the time zone and DST shown are those valid at this
        /// moment. The constructor sets it to AstroDate.Now, so a caller that never assigns
        /// ValueDate still gets a date.
        /// </summary>
        private TorraVex.Date.AstroDate _valueDate;
        /// <summary>
        /// Liefert oder setzt das für die Geographie relevante Datum.
        /// </summary>
        public TorraVex.Date.AstroDate ValueDate
        {
            get { return _valueDate; }
            set { _valueDate = value; }
        }

        /// <summary>
        /// Position shown when the dialog opens and replaced when StartEdit succeeds. It may be
        /// null, which means a new position is being chosen.
        /// </summary>
        private SYMEVIOCore.ClientPosition _valuePosition;
        /// <summary>
        /// Liefert oder setzt die Position
        /// </summary>
        public SYMEVIOCore.ClientPosition ValuePosition
        {
            get { return _valuePosition; }
            set { _valuePosition = value; }
        }

        #endregion

        #region Contructor

        /// <summary>
        /// Erstellt das Fenster
        /// </summary>
        public frmPositionEdit()
        {
            // Set before InitializeComponent, so the date is never unset while the form is in use.
            _valueDate = TorraVex.Date.AstroDate.Now;
            InitializeComponent();
        }

        #endregion

        #region PublicMethods

        /// <summary>
        /// Zeigt die Position in einem Dialogfeld an.
        /// </summary>
        /// <returns>true bei OK</returns>
        public bool StartEdit(Point? Location = null)
        {
            // Fills and preselects the list before the modal loop starts, so the current city is
            // already selected when the form appears.
            DisplayPosition();
            if (Location.HasValue)
            {
                // WinForms uses Location only when StartPosition is Manual. Without this line, the
                // requested point would be ignored.
                StartPosition = FormStartPosition.Manual;
                this.Location = Location.Value;
            }
            // OK comes only from btnOk_Click after CheckOk passes. btnClose returns Cancel, which
            // leaves ValuePosition unchanged.
            if (ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                SYMEVIOCore.ClientPosition Pos = ExtractPosition();
                if (Pos == null)
                    return false;
                // When editing, Pos.Copy receives the existing row's posid. A brand-new position
                // is kept as ExtractPosition built it, with id 0.
                if (_valuePosition != null)
                    _valuePosition = Pos.Copy(_valuePosition.Row.posid);
                else
                    _valuePosition = Pos;
                return true;
            }
            return false;
        }

        #endregion

        #region PrivateMethods

        /// <summary>
        /// OK is enabled only while exactly one row is selected. The selection handler and the OK
        /// click both use this single test.
        /// </summary>
        private bool CheckOk()
        {
            bool result = lvOrte.SelectedItems.Count == 1;
            btnOk.Enabled = result;
            return result;
        }

        /// <summary>
        /// Zeige die Positionsinformationen
        /// </summary>
        private void DisplayPosition()
        {
            // With no position there is nothing to preselect, and the list keeps its current
            // contents.
            if (_valuePosition == null)
                return;
            lvOrte.BeginUpdate();
            lvOrte.Items.Clear();
            ListViewItem lvi = lvOrte.Items.Add(_valuePosition.Row.city);
            lvi.SubItems.Add(_valuePosition.Row.province);
            lvi.SubItems.Add(_valuePosition.Row.country);
            SYMEVIOCore.CityIdentifier ID = new SYMEVIOCore.CityIdentifier(_valuePosition.Row.atlascityid, _valuePosition.Row.isusercity);
            // The image list has one image, so isusercity 1 gives index 0 and shows the icon.
            // Isusercity 0 gives -1, which shows no icon.
            lvi.ImageIndex = _valuePosition.Row.isusercity - 1;
            lvi.Tag = ID;
            lvOrte.EndUpdate();
            // Selecting after EndUpdate raises SelectedIndexChanged, which fills the time labels
            // and sets the button states.
            lvOrte.Items[0].Selected = true;
        }

        /// <summary>
        /// Zeigt Zeit und Positionsinformationen zum aktuell selektierten Ort
        /// </summary>
        private void DisplayOrtTimeData()
        {
            // Clears the labels first, so no stale values stay visible when nothing is selected or
            // no time data is found.
            labInfoPos.Visible = false;
            labInfoTime.Visible = false;
            labPosition.Text = "";
            labZeit.Text="";
            if (lvOrte.SelectedItems.Count != 1)
                return;
            SYMEVIOCore.CityIdentifier ID = (SYMEVIOCore.CityIdentifier)lvOrte.SelectedItems[0].Tag;
            // The byte flag is turned into a bool by comparing it with 1. The lookup uses
            // _valueDate.
            TorraVex.Date.DatePosition? Pos = SYMEVIOCore.DataCmd.Item.Atlas.GetTimeData(ID.CityID, ID.IsUserCity == 1, _valueDate);
            if (!Pos.HasValue)
                return;
            labInfoPos.Visible = true;
            labInfoTime.Visible = true;
            // Longitude is formatted with true and latitude with false, and each value gets its
            // localized caption.
            labPosition.Text = string.Format("{0}: {1}, {2}: {3}", Lang.Long, Pos.Value.Longitude.ToWorldPositionString(true), Lang.Lat, Pos.Value.Latitude.ToWorldPositionString(false)); 
            labZeit.Text = string.Format("{0}: {1}, {2}: {3} ({4} )", Lang.TimezoneShort, Pos.Value.TimeZoneString, Lang.DSTShort, Pos.Value.DST, Lang.AssumedFor);
        }

        /// <summary>
        /// holt die Positionsinformationen des selektierten Elements.
        /// </summary>
        private SYMEVIOCore.ClientPosition ExtractPosition()
        {
            // Returns null unless exactly one row is selected. StartEdit then returns false even
            // after OK.
            if (lvOrte.SelectedItems.Count != 1)
                return null;
            SYMEVIOCore.CityIdentifier ID = (SYMEVIOCore.CityIdentifier)lvOrte.SelectedItems[0].Tag;
            // Reads the names from the atlas row rather than the list text. A city that can no
            // longer be found yields null.
            TorraVex.HashRow cityRow = SYMEVIOCore.DataCmd.Item.Atlas.GetCity(ID.CityID, ID.IsUserCity == 1);
            if (cityRow == null)
                return null;

            // A new position starts with both flags at 0. An existing one keeps its isbirth and
            // isgochardefault values, so changing the city does not reset them.
            byte isBirth = 0;
            byte isGoDefault = 0;

            if (_valuePosition != null)
            {
                isBirth = _valuePosition.Row.isbirth;
                isGoDefault = _valuePosition.Row.isgochardefault;
            }

            // Id 0 is passed here. StartEdit carries the old posid over through Copy when an
            // existing position is edited.
            return SYMEVIOCore.ClientPosition.FromValues(
                0,
                cityRow.ReadAsString("cityname"),
                cityRow.ReadAsString("provincename"),
                cityRow.ReadAsString("countryname"),
                ID.CityID,
                ID.IsUserCity,
                isBirth,
                isGoDefault
                );

        }

        /// <summary>
        /// Zeige Ortinformationen
        /// </summary>
        /// <param name="OrtName">Name des Ortes</param>
        private void DisplayOrte(string OrtName)
        {
            // Replaces the whole list with the search results, so any previous selection is lost
            // until the user picks again.
            lvOrte.BeginUpdate();
            lvOrte.Items.Clear();
            DataTable tblOrte = SYMEVIOCore.DataCmd.Item.Atlas.FindCities(OrtName, true, true);
            ListViewItem lvi;
            foreach (DataRow row in tblOrte.Rows)
            {
                lvi = lvOrte.Items.Add(row["cityname"].ToString());
                lvi.SubItems.Add(row["provincename"].ToString());
                lvi.SubItems.Add(row["countryname"].ToString());
                // Same icon rule as DisplayPosition, using the isuser column.
                lvi.ImageIndex = Convert.ToInt32(row["isuser"]) - 1;
                lvi.Tag = new SYMEVIOCore.CityIdentifier(Convert.ToInt32(row["id"]), Convert.ToByte(row["isuser"]));
            }
            // The table is disposed once its values have been copied into the list items.
            tblOrte.Dispose();
            lvOrte.EndUpdate();
        }

        #endregion

        #region Events

        /// <summary>
        /// A double click goes through btnOk, so the same one-row check applies.
        /// </summary>
        private void lvOrte_DoubleClick(object sender, EventArgs e)
        {
            btnOk.PerformClick();
        }

        private void txtOrt_TextChanged(object sender, EventArgs e)
        {
            // Searches only from three characters on: "abc" triggers a search, "ab" keeps the
            // previous results.
            if (txtOrt.Text.Length > 2)
                DisplayOrte(txtOrt.Text);
        }

        private void lvOrte_SelectedIndexChanged(object sender, EventArgs e)
        {
            DisplayOrtTimeData();
            // Editing needs exactly one selected city.
            btnEditCity.Enabled = lvOrte.SelectedItems.Count == 1;
            CheckOk();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (CheckOk())
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnNewCity_Click(object sender, EventArgs e)
        {
            SYMEVIO.ToolForms.frmCityEdit NewCityForm = new SYMEVIO.ToolForms.frmCityEdit();
            // Start returns the saved city's name. A null or empty result leaves the search
            // untouched.
            string CityName = NewCityForm.Start(null);
            NewCityForm.Dispose();
            if (!string.IsNullOrEmpty( CityName)) {
                txtOrt.Text = CityName;
                if (txtOrt.Text.Length > 2)
                    DisplayOrte(txtOrt.Text);
            }
        }

        private void btnEditCity_Click(object sender, EventArgs e)
        {
            if (lvOrte.SelectedItems.Count != 1)
                return;
            SYMEVIOCore.CityIdentifier cityIdentifier = (SYMEVIOCore.CityIdentifier)lvOrte.SelectedItems[0].Tag;
            int CityID = cityIdentifier.CityID;
            // Atlas cities (IsUserCity 0) are never edited directly. Answering Yes creates an
            // editable user copy, while No or Cancel aborts.
            if (cityIdentifier.IsUserCity == 0) // Editierung nur vom User-Daten
            {
                if (MessageBox.Show(Lang.ErrorCreateCustomPlaceToEdit, Lang.EditPlace, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // usercity aus atlascity erstellen
                    int? NewUserCityID = SYMEVIOCore.DataCmd.Item.Atlas.CreateUserCityFromAtlasCity(CityID, null);
                    // A null id means the copy could not be created, so an error is shown and
                    // nothing is edited.
                    if (!NewUserCityID.HasValue)
                    {
                        MessageBox.Show(Lang.ErrorCreateCustomPlace, Lang.PlaceNotFound, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    CityID = NewUserCityID.Value;
                }
                else
                    return;
            }
            SYMEVIO.ToolForms.frmCityEdit EditCityForm = new SYMEVIO.ToolForms.frmCityEdit();
            // The returned name becomes the search text so the list reloads. A name of two
            // characters or fewer does not trigger a reload.
            string CityName = EditCityForm.Start(CityID);
            EditCityForm.Dispose();
            txtOrt.Text = CityName;
            if (txtOrt.Text.Length > 2)
                DisplayOrte(txtOrt.Text);
            // Recomputes the labels for the current selection. After a reload nothing is selected,
            // so they end hidden and empty.
            DisplayOrtTimeData();
        }
        #endregion
    }
}
