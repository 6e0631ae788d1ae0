/*
 * Helpers that fill a combo box from a '*'-separated string and read its selection back, with an
 * optional leading null entry that shifts item indices by one.
 */
using System;
using System.Windows.Forms;

namespace VelteVo
{
    public static class FormControls
    {
        public static void FillComboBoxWithValues(ComboBox Ctrl, string Values, int? SelectIndex, string NullValue = null)
        {
            Ctrl.BeginUpdate();

            Ctrl.Items.Clear();

            if (!String.IsNullOrEmpty(NullValue))
                Ctrl.Items.Add(NullValue);

            string[] lValues = Values.Split(new char[] { '*' });

            foreach (string s in lValues)
                Ctrl.Items.Add(s);

            Ctrl.EndUpdate();

            // Example: Values "a*b*c", NullValue "-" and SelectIndex 1 give items -, a, b, c.
            // Since 4 > 2, index 2 ("b") is selected. Out-of-range or null indexes leave the
            // selection untouched.
            if (SelectIndex.HasValue && (SelectIndex.Value >= 0) && (Ctrl.Items.Count > SelectIndex.Value + (String.IsNullOrEmpty(NullValue) ? 0 : 1)))
            {
                if (String.IsNullOrEmpty(NullValue))
                    Ctrl.SelectedIndex = SelectIndex.Value;
                else
                    Ctrl.SelectedIndex = SelectIndex.Value + 1;
            }
        }

        /// <summary>
        /// Inverse of the fill: null when nothing or only the null entry is selected, otherwise the
        /// index reduced by one when HasNullValue.
        /// </summary>
        public static int? GetComboBoxSelectedIndex(ComboBox Ctrl, bool HasNullValue)
        {
            if ((!HasNullValue && (Ctrl.SelectedIndex < 0)) || (HasNullValue && (Ctrl.SelectedIndex < 1)))
                return null;

            if (HasNullValue)
                return Ctrl.SelectedIndex - 1;

            return Ctrl.SelectedIndex;
        }

    }
}
