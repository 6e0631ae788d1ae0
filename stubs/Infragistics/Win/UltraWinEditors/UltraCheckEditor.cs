// Replacement for Infragistics.Win.UltraWinEditors.UltraCheckEditor (stubs/Infragistics): a WinForms
// CheckBox whose every change of Checked, by click or by code, first raises BeforeCheckStateChanged, which
// may veto it, then AfterCheckStateChanged and CheckedValueChanged; a vetoed click still raises Click.
// Style Button draws it as a toggle button.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.CheckEditor;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// AutoCheck is off, so OnClick routes every click through the new Checked setter, which asks
    /// for the veto. OnCheckedChanged then raises the after-events, so a vetoed or unchanged value
    /// raises neither of them.
    /// </summary>
    public class UltraCheckEditor : CheckBox
    {
        private Appearance _appearance;
        private EditCheckStyle _style;
        private UIElementButtonStyle _buttonStyle;

        public event BeforeCheckStateChangedHandler BeforeCheckStateChanged;
        public event AfterCheckStateChangedHandler AfterCheckStateChanged;
        public event EventHandler CheckedValueChanged;

        public UltraCheckEditor()
        {
            AutoCheck = false;
        }

        public new bool Checked
        {
            get { return base.Checked; }
            set
            {
                if (value == base.Checked)
                    return;
                CancelEventArgs e = new CancelEventArgs();
                BeforeCheckStateChanged?.Invoke(this, e);
                if (!e.Cancel)
                    base.Checked = value;
            }
        }

        public new Appearance Appearance
        {
            get { return _appearance ?? (Appearance = new Appearance()); }
            set { _appearance = value; value.Owner = this; }
        }

        public EditCheckStyle Style
        {
            get { return _style; }
            set
            {
                _style = value;
                base.Appearance = value == EditCheckStyle.Button ? System.Windows.Forms.Appearance.Button : System.Windows.Forms.Appearance.Normal;
            }
        }

        public UIElementButtonStyle ButtonStyle
        {
            get { return _buttonStyle; }
            set
            {
                _buttonStyle = value;
                FlatStyle = value == UIElementButtonStyle.Default ? FlatStyle.Standard : FlatStyle.Flat;
                FlatAppearance.BorderSize = value == UIElementButtonStyle.Borderless ? 0 : 1;
            }
        }

        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }

        protected override void OnClick(EventArgs e)
        {
            Checked = !Checked;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            AfterCheckStateChanged?.Invoke(this, e);
            CheckedValueChanged?.Invoke(this, e);
        }
    }
}
