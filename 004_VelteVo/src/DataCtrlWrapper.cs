/*
 * Binds a set of WinForms controls to one row of a database table, using queries run through
 * BaseDataManager. A negative record ID makes the constructor insert a new row at once and take
 * its generated ID. Load copies the row's fields into the controls, and Save writes the control
 * values back with an UPDATE. Every edit reported by a DataCtrlItem revalidates all controls,
 * marks the wrapper dirty and raises ValuesChanged. Cancel deletes the row only if this wrapper
 * inserted it and it has not been saved since. Controls must be added with AddCtrl before Load or
 * Save, since both only walk the items already registered.
 */
namespace VelteVo
{
    using System;
    using System.Windows.Forms;
    using System.Collections;
    using TorraVex;

    public class DataCtrlWrapper
    {   
        #region Members
        /// <summary>
        /// Items in the order they were added; Load, Save and GetFaultyControls all iterate this
        /// collection.
        /// </summary>
        private DataCtrlItemCollection _controls;
        private BaseDataManager _parent;
        private Boolean _dirty;
        private Int32 _recordID = -1; // Datensatz-ID
        private String _idFieldName;
        /// <summary>
        /// Text placed after "INSERT INTO &lt;table&gt; " when a new row is created, so it must
        /// supply the rest of the INSERT statement.
        /// </summary>
        private String _insertSQL;
        private String _tableName;
        /// <summary>
        /// True while the row was inserted by this wrapper and not yet saved; Save clears it, so a
        /// later Cancel no longer deletes the row.
        /// </summary>
        private Boolean _createNew;
        private Boolean _dataOk;
        /// <summary>
        /// Set only while Load pushes values into the controls, so the change events this causes
        /// are not counted as user edits.
        /// </summary>
        private Boolean _working;
        /// <summary>
        /// The setter goes through SetDirty, so every assignment raises ValuesChanged, even one
        /// that does not change the value.
        /// </summary>
        public Boolean Dirty
        {
            get
            {
                return _dirty;
            }
            set
            {
                SetDirty(value);
            }
        }

        public Boolean DataOk
        {
            get
            {
                return _dataOk;
            }
        }

        public Int32 RecordID
        {
            get
            {
                return _recordID;
            }
        }

        #endregion

        #region Public Events
        public event EventHandler ValuesChanged;
        #endregion

        #region Constructors&Destructors
        public DataCtrlWrapper(BaseDataManager Parent, Int32 RecordID, String IDFieldName, String TableName, String InsertSQL)
        {
            _controls = new DataCtrlItemCollection();
            _parent = Parent;

            // Example: a RecordID of -1 marks a new record, so a row is inserted below and -1 is
            // replaced by the generated ID.
            _createNew = (RecordID < 0);

            _idFieldName = IDFieldName;
            _tableName = TableName;
            _insertSQL = InsertSQL;
            _recordID = RecordID;
           
            _dataOk = true; // solange nicht was anderes festegstellt wird ok
            // falls neuer Datensatz, neuen erstellen
            if (_createNew == true)
            {
                // Runs after the table name and insert text are stored, because CreateRecord
                // builds its query from them.
                CreateRecord();
            }
        }

        #endregion

        #region Private Methods

        #region Initialisierung

        private void CreateRecord()
        {
            String query = "INSERT INTO " + _tableName + " " + _insertSQL;

            // The returned ID becomes the key used by every later Load, Save and Cancel.
            _recordID = _parent.ExecQueryReturnInsertID(query);
        }

        #endregion

        // setzt das Dirty-Flag und löst event aus
        private void SetDirty(Boolean Value)
        {
            _dirty = Value;

            // Event aufrufen
            if (ValuesChanged != null)
            {
                ValuesChanged(this, new EventArgs());
            }
        }

        public void AddCtrl(Control Ctrl, DataCtrlItemType Typ, String FieldName, String DisplayName, Boolean CanNull)
        {
            AddCtrl(Ctrl, Typ, FieldName, DisplayName, CanNull, DataCtrlComboBoxValueSource.Index);
        }

        public void AddCtrl(Control Ctrl, DataCtrlItemType Typ, String FieldName, String DisplayName, Boolean CanNull, DataCtrlComboBoxValueSource ComboBoxSource)
        {
            DataCtrlItem item = new DataCtrlItem(Ctrl, Typ, FieldName, DisplayName, CanNull, ComboBoxSource);
            // Edits in any control are routed to NotifyEdited, which revalidates the whole set.
            item.ValueChanged += new EventHandler(NotifyEdited);
            item.RegisterEvents();

            _controls.Add(item);
        }

        public void Load()
        {
            String sql = "SELECT * FROM " + _tableName + " WHERE " + _idFieldName + "=" + RecordID.ToString();
            Hashtable data = _parent.ExecQueryHashtable(sql);
            // A null result is treated as a missing record and raised as an exception, so the
            // controls keep their old values.
            if (data == null)
            {
                throw (new Exception("Der angegebene Datensatz '" + RecordID.ToString() + "' wurde nicht gefunden."));
            }
            else
            {
                _working = true;
                for (Int32 i = 0; i < _controls.Count; i++)
                {
                    DataCtrlItem item = _controls[i];

                    // Each control is filled from the column that matches its FieldName; a
                    // Hashtable yields null for a column that is not present.
                    item.DataSetValue(data[item.FieldName]);
                }
                _working = false;
            }
            _dataOk = true;
            // Dirty is reset through the property, so ValuesChanged fires once after a load.
            Dirty = false;
        }

        public void Cancel()
        {
            if (_createNew == true)
            {
                // wenn Datensatz neu erstellt wurde, wieder löschen
                _parent.ExecQuery("DELETE FROM " + _tableName + " WHERE " + _idFieldName + "=" + _recordID);
            }
        }

        /// <summary>
        /// falls es noch ungespeicherte Änderungen gibt, werden diese gespeichert
        /// 
        /// Rückgabe: wenn gespeichert, true
        /// </summary>
        /// <returns>wenn gespeichert, true</returns>
        public Boolean CheckSave()
        {
            Boolean result = false;
            // A newly created row is always saved, even without edits, so the inserted row
            // receives the control values.
            if (_dirty == true || _createNew == true)
            {

                Save();
                result = true;
            }
            // Cleared directly rather than through Dirty, so no ValuesChanged event is raised
            // here.
            _dirty = false;
            return result;
        }

        public void Save()
        {
            String sqlSet = "";
            String sqlVal = "";

            // die einzelnen Werte aus den Controls auslesen
            for (Int32 i = 0; i < _controls.Count; i++)
            {
                DataCtrlItem c=_controls[i];


                // An empty string from DataGetValue leaves the field out of the UPDATE, so that
                // column keeps its stored value.
                sqlVal= c.DataGetValue();
                if (sqlVal.Length>0)
                {
                    if (sqlSet.Length>0)
                    {
                        // Example: fields A and B returning "1" and "2" build the clause "A=1,
                        // B=2".
                        sqlSet += ", " + c.FieldName + "=" + sqlVal;
                    }
                    else
                    {
                        sqlSet = c.FieldName + "=" + sqlVal;
                    }

                }
            }

            String sql = "UPDATE " + _tableName + " SET " + sqlSet + " WHERE " + _idFieldName + "=" + _recordID;

            _parent.ExecQueryNoResult(sql);

            _dirty = false;
            _createNew = false;
        }

        #endregion

        #region Event raised by DataCtrlItems

        private void NotifyEdited(object Sender, EventArgs e)
        {
            // Ignores changes caused by Load filling the controls.
            if (_working) return;

            // DataOk reflects the state of all controls after each edit, not just the one that
            // changed.
            _dataOk = (GetFaultyControls().Count == 0);
            Dirty = true;
        }
        #endregion

        /// <summary>
        /// Returns a new collection of the items whose DataCheckValue is false; it is empty when
        /// every control is valid.
        /// </summary>
        public DataCtrlItemCollection GetFaultyControls()
        {
            DataCtrlItemCollection faulty = new DataCtrlItemCollection();

            // alle Controls vom Wrapper durchgehen und prüfen
            foreach (DataCtrlItem c in _controls)
            {
                if (c.DataCheckValue()==false)
                {
                    faulty.Add(c);
                }
            }

            return faulty;
        }
    }
}
