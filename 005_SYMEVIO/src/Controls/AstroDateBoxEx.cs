/*
 * A button that shows an optional AstroDate as its text and edits it in frmAstroDateEdit when
 * clicked. Through the data-control wrapper methods it reads and writes the date as a quoted data
 * string or NULL.
 */
namespace SYMEVIO.Controls {
    public class AstroDateBoxEx : Infragistics.Win.Misc.UltraButton, VelteVo.IDataCtrlWrapperItem {
        private string _formCaption = "";
        private TorraVex.Date.AstroDate? _value;

        public AstroDateBoxEx() {
            _value = null;
            DisplayDate();
        }

        /// <summary>
        /// The setter refreshes the text and raises ValueChanged on every assignment, even when the
        /// value has not changed.
        /// </summary>
        public TorraVex.Date.AstroDate? Value {
            get {
                return _value;
            }
            set {
                _value = value;
                DisplayDate();
                if (ValueChanged != null) {
                    ValueChanged(this, new System.EventArgs());
                }
            }
        }

        /// <summary>
        /// This caption is both the title of the edit window and the button text shown when no date
        /// is set.
        /// </summary>
        [System.ComponentModel.Description("Titel des Eingabefensters")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Localizable(true)]
        public string FormCaption {
            get {
                return _formCaption;
            }
            set {
                _formCaption = value;
                DisplayDate();
            }
        }

        public event System.EventHandler ValueChanged;


        /// <summary>
        /// The dialog opens at an offset of (-30, -100) from the button's top-left corner in screen
        /// coordinates. Value is assigned only when StartEdit returns true, and the dialog is
        /// disposed in both cases.
        /// </summary>
        protected override void OnClick(System.EventArgs e) {
            base.OnClick(e);
            frmAstroDateEdit ed = new frmAstroDateEdit();
            if (_value != null) {
                ed.ValueDate = _value.Value;
            }
            if (ed.StartEdit(this.PointToScreen(new System.Drawing.Point(-30, -100)), _formCaption)) {
                this.Value = ed.ValueDate;
            }

            ed.Dispose();
        }

        /// <summary>
        /// Text priority: the long-format date, then FormCaption, then the localized prompt.
        /// </summary>
        private void DisplayDate() {
            if (_value != null) {
                this.Text = (_value.Value.ToDateTimeString(TorraVex.Date.AstroDate.AstroDateFormatLevel.LongFormat));
            }
            else if (!string.IsNullOrEmpty(_formCaption)) {
                this.Text = (_formCaption);
            }
            else {
                this.Text = (Lang.PromptBirthdayAndDate);
            }
        }

        #region DataCtrl

        /// <summary>
        /// Returns the date as a quoted data string, or the literal NULL when no date is set.
        /// </summary>
        public string DataGetValue() {
            if (_value != null) {
                return "'" + _value.Value.ToDataString() + "'";
            }
            else {
                return "NULL";
            }
        }

        /// <summary>
        /// Input that fails HasValue clears the date, and that assignment still raises
        /// ValueChanged.
        /// </summary>
        public void DataSetValue(object Value) {
            if (TorraVex.Conv.HasValue(Value, true)) {
                this.Value = TorraVex.Date.AstroDate.FromDataString(Value.ToString());
            }
            else {
                this.Value = null;
            }
        }

        /// <summary>
        /// Validation always succeeds because a missing date is allowed.
        /// </summary>
        public bool DataCheckValue() {
            return true;
        }
        #endregion


    }
}
