// Replacement for Infragistics.Win.UltraWinEditors.UltraNumericEditor(Base), NumericType and
// ValidationErrorEventArgs (stubs/Infragistics): a TextBox holding an int or double Value, DBNull when
// empty and Nullable (it then shows NullText). Typed text that is a number within MinValue..MaxValue
// becomes the Value; leaving the box with any other text raises ValidationError, whose RetainFocus keeps
// the focus there; else the box shows its Value again. Mask, spin and display settings are accepted only.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
    public enum NumericType { Integer, Double }

    public class ValidationErrorEventArgs : EventArgs
    {
        public bool RetainFocus { get; set; }
    }

    public abstract class UltraNumericEditorBase : TextBox, ISupportInitialize
    {
        public delegate void ValidationErrorEventHandler(object sender, ValidationErrorEventArgs e);

        private object _value;
        private bool _settingText;

        public event EventHandler ValueChanged;
        public event ValidationErrorEventHandler ValidationError;

        protected UltraNumericEditorBase()
        {
            Value = 0;
        }

        public object MinValue { get; set; } = int.MinValue;
        public object MaxValue { get; set; } = int.MaxValue;
        public bool Nullable { get; set; }
        public string NullText { get; set; } = "";
        public NumericType NumericType { get; set; }
        public string MaskInput { get; set; }
        public MaskMode MaskClipMode { get; set; }
        public MaskMode MaskDisplayMode { get; set; }
        public MaskedEditTabNavigation TabNavigation { get; set; }
        public bool SpinWrap { get; set; }
        public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
        public bool AlwaysInEditMode { get; set; }
        public AlphaBlendMode AlphaBlendMode { get; set; }

        /// <summary>A boxed int, or double for NumericType.Double; DBNull.Value when empty.</summary>
        public object Value
        {
            get { return _value; }
            set
            {
                object v = value == null || value is DBNull ? DBNull.Value
                    : NumericType == NumericType.Double ? (object)Convert.ToDouble(value) : Convert.ToInt32(value);
                _settingText = true;
                Text = v is DBNull ? NullText : NumericType == NumericType.Double ? ((double)v).ToString("0.######") : v.ToString();
                _settingText = false;
                SetValue(v);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void SetValue(object v)
        {
            if (Equals(v, _value))
                return;
            _value = v;
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The text as a value: DBNull when empty or NullText, null when it is no number.</summary>
        private object ParseText()
        {
            string t = Text.Trim();
            if (t.Length == 0 || t == NullText)
                return DBNull.Value;
            if (NumericType == NumericType.Double)
            {
                double d;
                return double.TryParse(t, NumberStyles.Float, CultureInfo.CurrentCulture, out d) ? (object)d : null;
            }
            int i;
            return int.TryParse(t, NumberStyles.Integer, CultureInfo.CurrentCulture, out i) ? (object)i : null;
        }

        private bool IsValid(object v)
        {
            if (v is DBNull)
                return Nullable;
            return v != null && Convert.ToDouble(v) >= Convert.ToDouble(MinValue) && Convert.ToDouble(v) <= Convert.ToDouble(MaxValue);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            object v = ParseText();
            if (!_settingText && IsValid(v))
                SetValue(v);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (IsValid(ParseText()))
                return;
            ValidationErrorEventArgs args = new ValidationErrorEventArgs();
            ValidationError?.Invoke(this, args);
            e.Cancel = args.RetainFocus;
            if (!e.Cancel)
                Value = _value;
        }
    }

    public class UltraNumericEditor : UltraNumericEditorBase
    {
    }
}
