/*
 * Builds the standard client screen from the designer's charts, lists and tab controls. The
 * constructor registers them with the view manager, adds four views, registers thirteen parts,
 * gives seven charts a default chart type and applies the first view. Each view method chooses
 * whether the Dashas part sits in the right-hand tab control or in the middle tab control's Dashas
 * tab. SetClientInfo switches the middle tabs between Prashna and Dashas on a full update.
 */
using SYMEVIO.Code;
using SYMEVIO.Components;
using SYMEVIO.Parts;
using SYMEVIOCore;

namespace SYMEVIO.Layouts
{
    public partial class ClientStandard : symevioLayout
    {
        public ClientStandard()
        {
            InitializeComponent();
            _typ = LayoutType.Standard;
			Views.SetHandledControls(kundaliUC1, kundaliUC2, kundaliUC3, kundaliUC4, kundaliUC5, kundaliUC6, kundaliUC7, kundaliUC8,
				whiteListUC1, whiteListUC2, tcMiddle, tcRight, tabKundalis);
            // Subscribed before any view is added or applied, so every later view switch
            // re-displays the Dashas part.
            Views.ViewChanged += Views_ViewChanged;
            // Views are indexed in the order added, so ApplyView(0) at the end of the constructor
            // runs ApplyLayout1.
            Views.Add(new symevioLayoutViewItem(ApplyLayout1, Lang.Layout_ViewDefault, "Layout_Client1_0", true));
            Views.Add(new symevioLayoutViewItem(ApplyLayout2, Lang.Layout1_View2, "Layout_Client1_1", false));
            Views.Add(new symevioLayoutViewItem(ApplyLayout3, Lang.Layout1_View3, "Layout_Client1_2", false));
            Views.Add(new symevioLayoutViewItem(ApplyLayout4, Lang.Layout1_View4, "Layout_Client1_3", false));

            Parts.Add(kundaliUC1, this, true);
            Parts.Add(kundaliUC2, this, true);
            Parts.Add(kundaliUC3, this, true);
            Parts.Add(kundaliUC4, this, true);
            Parts.Add(kundaliUC5, this, true);
            Parts.Add(kundaliUC6, this, true);
            Parts.Add(kundaliUC7, this, true);
            Parts.Add(kundaliUC8, this, true);
            Parts.Add(whiteListUC1, this, true);
            Parts.Add(whiteListUC2, this, true);
            Parts.Add(dashasUC1, this, true);
            Parts.Add(gocharUC1, this, true);
            Parts.Add(prashnaUC1, this, true);

            kundaliUC2.SetDefaultKundaliTyp(KundaliTypes.Find(KTyp.Mandala));
            kundaliUC3.SetDefaultKundaliTyp(KundaliTypes.Find(KTyp.Swamsha));
            kundaliUC4.SetDefaultKundaliTyp(KundaliTypes.Find(KTyp.ChaturtamshaSurya));
            kundaliUC5.SetDefaultKundaliTyp(KundaliTypes.Find(KTyp.Transit));
            // The transit chart shows the grahas at the window's gochar date, which the Gochar part sets.
            kundaliUC5.Horoskop.HkBase.DefaultDataItem = symevioClientDataItemType.Gochar;
            kundaliUC6.SetDefaultKundaliTyp(KundaliTypes.Find(KTyp.BhavaChalit));
            kundaliUC7.SetDefaultKundaliTyp(KundaliTypes.Find(KTyp.Ashtottari));
            kundaliUC8.SetDefaultKundaliTyp(KundaliTypes.Find(KTyp.KP));
            // Runs last, after all parts are registered and every chart has its default type.
            Views.ApplyView(0);
        }

        /// <summary>
        /// The views move dashasUC1 between tab pages, so its current node is shown again after
        /// each switch.
        /// </summary>
        private void Views_ViewChanged(object sender, System.EventArgs e)
        {
			dashasUC1.DisplayCurrentNode();
        }

        public override void SetClientInfo(object Executor, PartUpdateMode UpdateMode, object Value)
        {
            base.SetClientInfo(Executor, UpdateMode, Value);
            // Middle tab indices are 0 Gochar, 1 Dashas (tpDashas2) and 2 Prashna, as set up by
            // the designer.
            if (UpdateMode == PartUpdateMode.Full)
            {
                if (Client is symevioPrashnaClientItem)
                {
                    tcMiddle.Tabs[2].Visible = true;
                    tcMiddle.SelectedTab = tcMiddle.Tabs[2];
                }
                else
                {
                    // Non-Prashna clients hide the Prashna tab, select the middle Dashas tab and
                    // select the right-hand tab control's only tab.
                    tcMiddle.Tabs[2].Visible = false;
                    
                    tcMiddle.SelectedTab = tcMiddle.Tabs[1];
                    tcRight.SelectedTab = tcRight.Tabs[0];
                }
            }
        }

        private void ApplyLayout1()
        {
            dashasUC1.Parent = tpDashas2;
            tcMiddle.Tabs[1].Visible = true;
            tcMiddle.SelectedTab = tcMiddle.Tabs[1];
        }
        /// <summary>
        /// The only view that puts the Dashas part in the right-hand tab control and hides the
        /// middle Dashas tab.
        /// </summary>
        private void ApplyLayout2()
        {
            dashasUC1.Parent = tpDashas;
            tcMiddle.Tabs[1].Visible = false;
        }
        private void ApplyLayout3()
        {
            dashasUC1.Parent = tpDashas2;
            tcMiddle.Tabs[1].Visible = true;
            tcMiddle.SelectedTab = tcMiddle.Tabs[1];
        }
        private void ApplyLayout4()
        {
            dashasUC1.Parent = tpDashas2;
            tcMiddle.Tabs[1].Visible = true;
            tcMiddle.SelectedTab = tcMiddle.Tabs[1];
            // Both charts are detached first, then put back into the grid's first column, top and
            // bottom rows.
            kundaliUC3.Parent = null;
            kundaliUC4.Parent = null;
            tabKundalis.Controls.Add(kundaliUC3, 0, 0);
            tabKundalis.Controls.Add(kundaliUC4, 0, 1);
        }
    }
}
