// Replacement for Infragistics.Win.AppStyling.StyleManager and AppStyling.Runtime.InboxControlStyler /
// InboxControlStyleSettings (stubs/Infragistics): the controls keep the standard WinForms look, so loading
// a style library and assigning style settings change nothing.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.AppStyling
{
    public static class StyleManager
    {
        public static void Load(string fileName)
        {
        }
    }
}

namespace Infragistics.Win.AppStyling.Runtime
{
    public class InboxControlStyleSettings
    {
        public InboxControlStyleSettings(string styleSetName, DefaultableBoolean useAppStyling)
        {
        }
    }

    public class InboxControlStyler : Component, ISupportInitialize
    {
        public InboxControlStyler(IContainer container)
        {
            container?.Add(this);
        }

        public void SetStyleSettings(Control control, InboxControlStyleSettings settings)
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
