/*
 * Builds a client layout with a chart part above a three-tab control, registers its four parts
 * with the layout and sets up one default view.
 */
using System.Windows.Forms;
using SYMEVIOCore;
using SYMEVIOCore.DataSets;
using SYMEVIO.Code;
using SYMEVIO.Components;

namespace SYMEVIO.Layouts
{
    public partial class Client3 : symevioLayout
    {
        public Client3 ()
        {
            InitializeComponent();

            _typ = LayoutType.Client3;

            this.Parts.Add (kundaliUC1, this, true);

            this.Parts.Add (dashasUC1, this, true);
            this.Parts.Add (gocharUC1, this, true);
            this.Parts.Add (whiteListUC1, this, true);

            // default view
            tcMain.SelectedTab = tcMain.Tabs[1];

            Views.SetHandledControls (new Control[] { kundaliUC1, tcMain });

            Views.Add (new symevioLayoutViewItem (null, Lang.Layout_ViewDefault, "Layout_Client3_0", true));
            // Index 0 is the view added just above, so this call must follow Views.Add.
            Views.ApplyView (0);
        }

    }
}
