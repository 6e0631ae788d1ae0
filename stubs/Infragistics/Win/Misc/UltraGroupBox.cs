// Replacement for Infragistics.Win.Misc.UltraGroupBox (stubs/Infragistics): a WinForms GroupBox that the
// designer code can initialise through ISupportInitialize.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
