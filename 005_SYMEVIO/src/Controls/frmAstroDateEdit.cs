/*
 * Edits an AstroDate in a modal dialog, either as day, month, astronomical year and time of day or
 * as a Julian Day number, and keeps both tabs in step. Edits on the date tab are converted to a JD
 * and stored in ValueDate, which refreshes the JD tab. Edits to the JD editor rebuild ValueDate
 * and refill the date fields. The Updating flag mutes the change handlers while code writes into
 * controls, so refreshing one tab does not feed back into the other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorraVex.Date;
using TorraVex;

namespace SYMEVIO.Controls
{
    public partial class frmAstroDateEdit : Form
    {
        /// <summary>
        /// Null means no date has been chosen yet.
        /// </summary>
        private AstroDate? _valueDate = null;

        public AstroDate? ValueDate
        {
            get { return _valueDate; }
            // Going through SetValueDate also refreshes the summary label and enables OK only
            // while a date is set.
            set { SetValueDate(value); }
        }

        
        /// <summary>
        /// True while code fills controls; every change handler returns early while it is set, so
        /// programmatic writes are not taken as user edits.
        /// </summary>
        private bool Updating;

        public frmAstroDateEdit()
        {
            InitializeComponent();
            Updating = true;
            ValueDate = null;
            // Replaces the ranges set in the designer; the validation message reads these limits
            // back.
            neJD.MinValue = 625697.5;
            neJD.MaxValue = 2816787.4995;
            neJahr.MinValue = -2999;
            neJahr.MaxValue = 2999;

            FillControls();
            Updating = false;
        }

        /// <summary>
        /// Returns true only when the dialog is closed with OK; the caller then reads ValueDate. A
        /// null Location keeps the form's default start position.
        /// </summary>
        public bool StartEdit(Point? Location = null, string Caption = null)
        {
            if (!String.IsNullOrEmpty(Caption))
                Text = Caption;

            DisplayJD(true);
            DisplayTime();

            if (Location != null)
            {
                StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                this.Location = Location.Value;
            }

            if (this.ShowDialog() == DialogResult.OK)
                return true;
            else
                return false;
        }

        void SetValueDate(AstroDate? NewDate)
        {
            _valueDate = NewDate;
            if (NewDate != null)
                labDatum.Text = Lang.ChosenDate + _valueDate.Value.ToDateTimeString(AstroDate.AstroDateFormatLevel.AstroWithTime);
            else
                labDatum.Text = Lang.ChosenDateNoValue;

            btnOK.Enabled = (NewDate != null);
        }

        /// <summary>
        /// Index 0 of each combo is a prompt, so the selected index equals the day (1–31) or month
        /// (1–12) number. DisplayTime and ExtractAstroDateFromDate both rely on this offset.
        /// </summary>
        void FillControls()
        {
            cmbTag.BeginUpdate();
            cmbTag.Items.Clear();
            cmbTag.Items.Add(Lang.PromptDay);
            for (int i = 1; i <= 31; i++)
                cmbTag.Items.Add(i.ToString() + ".");
            cmbTag.EndUpdate();

            DateTime dt = new DateTime(2000, 1, 1);

            cmbMonat.BeginUpdate();
            cmbMonat.Items.Clear();
            cmbMonat.Items.Add(Lang.PromptMonth);
            for (int i = 0; i < 12; i++)
            {
                cmbMonat.Items.Add(dt.ToString("MMMM"));
                dt = dt.AddMonths(1);
            }
            cmbMonat.EndUpdate();

        }

        void DisplayTime()
        {
            Updating = true;

            if (_valueDate != null)
            {
                cmbTag.SelectedIndex = _valueDate.Value.Day;
                cmbMonat.SelectedIndex = _valueDate.Value.Month;
                neJahr.Value = _valueDate.Value.AstroYear;
                neStunde.Value = _valueDate.Value.Hour;
                neMinute.Value = _valueDate.Value.Minute;
                neSekunde.Value = _valueDate.Value.Second;
                neMillisekunde.Value = _valueDate.Value.Millisecond;
            }
            else
            {
                cmbTag.SelectedIndex = 0;
                cmbMonat.SelectedIndex = 0;
                // DBNull empties the nullable year editor, so its null text is shown.
                neJahr.Value = DBNull.Value;
                neStunde.Value = 0;
                neMinute.Value = 0;
                neSekunde.Value = 0;
                neMillisekunde.Value = 0;
            }

            Updating = false;
        }
        
        /// <summary>
        /// UpdateInputBox is false when the JD editor is itself the source, so its value is not
        /// overwritten while the user is editing it.
        /// </summary>
        void DisplayJD(bool UpdateInputBox)
        {
            Updating = true;
            if (_valueDate != null)
            {
                if (UpdateInputBox)
                    neJD.Value = _valueDate.Value.JD;
                labJDDatum.Text = _valueDate.Value.ToDateTimeString(AstroDate.AstroDateFormatLevel.AstroWithTime);
            }
            else
            {
                if (UpdateInputBox)
                    neJD.Value = DBNull.Value;
                labJDDatum.Text = "";
            }
            Updating = false;
        }
         
        /// <summary>
        /// Returns false and leaves ValueDate unchanged while day, month or year is missing. The
        /// time is passed as fractional hours, e.g. 6:30:00.000 gives 6.5.
        /// </summary>
        private bool ExtractAstroDateFromDate()
        {
            if (cmbTag.SelectedIndex == 0 || cmbMonat.SelectedIndex == 0 || Conv.HasValue(neJahr.Value) == false)
                return false;

            labAutoCorrect.Visible = false;

            double jd;
            TimeSpan ts = new TimeSpan(0, Convert.ToInt32(neStunde.Value), Convert.ToInt32(neMinute.Value), Convert.ToInt32(neSekunde.Value), Convert.ToInt32(neMillisekunde.Value));

            bool ok = TorraVex.Date.AstroDate.TryConvertDateToJD(AstroDateCalendarType.Gregorian, Convert.ToInt32(neJahr.Value), cmbMonat.SelectedIndex, cmbTag.SelectedIndex, ts.TotalHours, out jd);
            ValueDate = new AstroDate(jd); 
			// Even when the conversion reports failure, the jd it produced is kept; the warning is
			// shown and the fields are refilled from the stored date.
			if (!ok)
            {
                labAutoCorrect.Visible = true;
                DisplayTime();
            }
            return true;
        }

        /// <summary>
        /// Returns null when the JD editor is empty.
        /// </summary>
        private AstroDate? ExtractAstroDateFromJD()
        {
            if (!Conv.HasValue(neJD.Value))
                return null;
            return new AstroDate(Convert.ToDouble(neJD.Value));
        }


        #region Events
        
        /// <summary>
        /// When extraction returns false, ValueDate keeps its previous value and the JD tab shows
        /// that value again.
        /// </summary>
        private void cbEra_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Updating)
                return;

			ExtractAstroDateFromDate();
            DisplayJD(true);
        }

        private void neJD_ValueChanged(object sender, EventArgs e)
        {
            if (Updating)
                return;
            ValueDate = ExtractAstroDateFromJD();
            DisplayTime();
            DisplayJD(false);
        }

        /// <summary>
        /// Keeps focus in the rejected editor and names the field with its current range.
        /// </summary>
        private void ultraNumericEditor1_ValidationError(object sender, Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs e)
        {
            e.RetainFocus = true;
            Infragistics.Win.UltraWinEditors.UltraNumericEditor ne = (Infragistics.Win.UltraWinEditors.UltraNumericEditor)sender;
            string FieldName = "";
            if (sender == neJahr)
                FieldName = Lang.Year;
            else if( sender == neStunde)
                FieldName = Lang.Hour;
            else if (sender == neMinute)
                FieldName = Lang.Minute;
            else if (sender == neSekunde)
                FieldName = Lang.Second;
            else if (sender == neMillisekunde)
                FieldName = Lang.Millisecond;
            else if (sender == neJD)
                FieldName = Lang.JD;
            MessageBox.Show(String.Format(Lang.ValidateNumber, FieldName, ne.MinValue, ne.MaxValue), Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Writing neJD raises neJD_ValueChanged, which updates ValueDate and both tabs.
        /// </summary>
        private void btnSetNow_Click(object sender, EventArgs e)
        {
            neJD.Value=AstroDate.Now.JD;
        }

        #endregion

    }
}
