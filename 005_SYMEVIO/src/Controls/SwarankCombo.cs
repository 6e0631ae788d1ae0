/*
 * A drop-down-list-only combo box that fills itself on construction with the SwarankItem entries
 * returned by vedStrings.GetSwarank.
 */
using System.Windows.Forms;

namespace SYMEVIO.Controls
{
    public class SwarankCombo:ComboBox    
    {
        public SwarankCombo()
            : base()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DisplaySwarank();
        }

        private void DisplaySwarank()
        {
            this.Items.Clear();

            foreach (SYMEVIOCore.SwarankItem i in SYMEVIOCore.vedStrings.GetSwarank())
            {
                this.Items.Add(i);
            }

        }

    }
}
