/*
 * Edits one latitude or longitude as signed degrees, minutes and seconds in a masked text box.
 * SetDegree renders a Degree into fixed-width text and raises ValueChanged. GetValue reads that
 * text back by character position, so the mask, the render format and these offsets must stay in
 * step. On losing focus, CheckValue range-checks the text: valid input is parsed and re-rendered,
 * while invalid input turns the box red and keeps focus. The IDataCtrlWrapperItem members move the
 * value to and from its data-string form.
 */
using System;
using TorraVex;
using System.Windows.Forms;
using System.Drawing;
using VelteVo;

namespace SYMEVIO.Controls
{
    public class DegreeBox : System.Windows.Forms.MaskedTextBox, IDataCtrlWrapperItem
    {
        /// <summary>
        /// Back colour captured at construction; every text change restores it after a failed check
        /// has painted the box red.
        /// </summary>
        private Color _originalColor;
        /// <summary>
        /// Last committed value, changed only through SetDegree, so Value can lag behind Text while
        /// the user is typing.
        /// </summary>
        private TorraVex.Degree _value;
        private bool _isLatitude;
        /// <summary>
        /// Set once a range message is shown and cleared on each text change, so repeated checks of
        /// the same text show at most one message box.
        /// </summary>
        bool msgDisplayed;

        public TorraVex.Degree Value
        {
            get { return _value; }
            set { SetDegree(value); }
        }

        public bool IsLatitude
        {
            get { return _isLatitude; }
            set
            {
                _isLatitude = value;
                // The mask changes before the re-render so the text fits: two degree digits for
                // latitude, three for longitude.
                Mask = _isLatitude ? "#00° 00' 00''" : "#000° 00' 00''";
                SetDegree(_value);
            }
        }

        public bool ValueOK
        {
            get { return CheckValue(); }
        }

        public event EventHandler ValueChanged;

        public DegreeBox()
        {
            _originalColor = this.BackColor;
            // Overwrite mode makes typing replace the fixed digits in place. _isLatitude is still
            // false here, so a new box starts with the longitude mask.
            this.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            Mask = _isLatitude ? "#00° 00' 00''" : "#000° 00' 00''";
            SetDegree(new Degree(0));
        }

        #region Public Methods

        private void SetDegree(Degree NewDegree)
        {
            _value = NewDegree;
            int degree, minutes, seconds;
            _value.GetWorldFormat(out degree, out minutes, out seconds);
            // The sign is taken from WorldFloatDeg and the degrees are printed unsigned, so a
            // negative value with zero whole degrees still shows '-'.
            this.Text = (_value.WorldFloatDeg < 0 ? "-" : "+") + Math.Abs(degree).ToString(_isLatitude ? "00" : "000") + "° " + minutes.ToString("00") + "' " + seconds.ToString("00") + "''";
            // Fires on every SetDegree call, including IsLatitude changes and each focus loss with
            // valid text, even when the value is unchanged.
            if (ValueChanged!=null)
            ValueChanged(this, new EventArgs());
        }

        public Degree GetValue()
        {
            string value = this.Text;

            Int32 degree;
            byte minutes, seconds;

            if (_isLatitude)
            {
                // Offsets follow the rendered layout: in "+12° 34' 56''" the sign and degrees sit
                // at 0-2, minutes at 5-6 and seconds at 9-10. Longitude has one more degree digit,
                // which shifts minutes and seconds by one.
                degree = Convert.ToInt32(value.Substring(0, 3));
                minutes = Convert.ToByte(value.Substring(5, 2));
                seconds = Convert.ToByte(value.Substring(9, 2));
            }
            else
            {
                degree = Convert.ToInt32(value.Substring(0, 4));
                minutes = Convert.ToByte(value.Substring(6, 2));
                seconds = Convert.ToByte(value.Substring(10, 2));
            }
            // The sign comes from the text, as "-000" reads as a degree of 0.
            return new Degree((value[0] == '-' ? -1 : 1) * new Degree(Math.Abs(degree), minutes, seconds).FloatDeg);
        }

        public bool CheckValue()
        {
            if (_isLatitude)
            {
                // Degrees, minutes and seconds are checked in that order, and the first field out
                // of range is reported before returning false.
                if (!Conv.IsIntegerInRange(this.Text.Substring(0, 3), -90, 90))
                {
                    MsgNoDigit(Lang.Latitude, -90, 90);
                    return false;
                }
                if (!Conv.IsIntegerInRange(this.Text.Substring(5, 2), 0, 59))
                {
                    MsgNoDigit(Lang.Minutes, 0, 59);
                    return false;
                }
                if (!Conv.IsIntegerInRange(this.Text.Substring(9, 2), 0, 59))
                {
                    MsgNoDigit(Lang.Seconds, 0, 59);
                    return false;
                }
            }
            else
            {
                if (!Conv.IsIntegerInRange(this.Text.Substring(0, 4), -180, 180))
                {
                    MsgNoDigit(Lang.Longitude, -180, 180);
                    return false;
                }
                if (!Conv.IsIntegerInRange(this.Text.Substring(6, 2), 0, 59))
                {
                    MsgNoDigit(Lang.Minutes, 0, 59);
                    return false;
                }
                if (!Conv.IsIntegerInRange(this.Text.Substring(10, 2), 0, 59))
                {
                    MsgNoDigit(Lang.Seconds, 0, 59);
                    return false;
                }
            }
            return true;
        }

        void MsgNoDigit(string Feldname, int Min, int Max)
        {
            if (msgDisplayed) return;
            MessageBox.Show(String.Format(Lang.ValidateNumber, Feldname, Min, Max));
            msgDisplayed = true;
        }

        #endregion Public Methods

        #region Event Handling

        protected override void OnTextChanged(System.EventArgs e)
        {
            msgDisplayed = false;
            base.OnTextChanged(e);
            BackColor = _originalColor;
        }

        protected override void OnLostFocus(System.EventArgs e)
        {
            if (CheckValue())
            {
                // The round trip commits the typed text to _value and rewrites it in the canonical
                // format.
                SetDegree(GetValue());
            }
            else
            {
                this.BackColor = System.Drawing.Color.Red;
                this.Focus();
            }
            base.OnLostFocus(e);
        }

        #endregion Event Handling

        #region IDataCtrlWrapperItem Member

        public string DataGetValue()
        {
            // ValueOK re-checks the text and may show a range message. When valid, the committed
            // Value is returned in single quotes; when invalid, an empty string.
            if (this.ValueOK)
                return "'" + this.Value.ToDataString() + "'";
            else
                return "";
        }

        public void DataSetValue(object Value)
        {
            // Goes through the Value setter, so the text is re-rendered and ValueChanged fires.
            this.Value = TorraVex.Degree.FromDataString(Value.ToString());
        }

        public bool DataCheckValue()
        {
            return this.ValueOK;
        }

        #endregion
    }
}
