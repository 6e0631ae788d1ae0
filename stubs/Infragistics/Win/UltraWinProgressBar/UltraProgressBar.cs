// Replacement for Infragistics.Win.UltraWinProgressBar.UltraProgressBar (stubs/Infragistics): the WinForms
// ProgressBar does all the program asks (Maximum, Value).
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
    public class UltraProgressBar : ProgressBar
    {
    }
}
