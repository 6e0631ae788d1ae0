/*
 * Arranges a birth-time layout: a BtrUC panel, six charts in a three-by-two table, dashas, gochar
 * and a white list. The constructor registers every part with the layout and gives charts two to
 * six fixed default chart types. It also defines two views that resize the chart table's columns
 * and applies the first one at once. After initialization, a stored birth date range, if there is
 * one, is loaded into the BtrUC panel, and SaveSettings appends that panel's settings to the
 * layout's own.
 */
using System;
using SYMEVIO.Code;
using SYMEVIO.Components;
using System.Windows.Forms;
using SYMEVIOCore;
using TorraVex;
using TorraVex.Date;
using TorraVex.Xml;

namespace SYMEVIO.Layouts
{
    public partial class BTR : symevioLayout
    {
        public BTR()
        {
            InitializeComponent();

            Initialized += new EventHandler(BTR_Initialized);

            this._typ = LayoutType.BTR;

            this.Parts.Add(btrUC1, this, true);
            this.Parts.Add(kundaliUC1, this, true);
            this.Parts.Add(kundaliUC2, this, true);
            this.Parts.Add(kundaliUC3, this, true);
            this.Parts.Add(kundaliUC4, this, true);
            this.Parts.Add(kundaliUC5, this, true);
            this.Parts.Add(kundaliUC6, this, true);
            this.Parts.Add(dashasUC1, this, true);
            this.Parts.Add(gocharUC1, this, true);
            this.Parts.Add(whiteListUC1, this, true);

            // kundaliUC1 gets no default type here.
            kundaliUC2.SetDefaultKundaliTyp(SYMEVIOCore.KundaliTypes.Find(KTyp.SiddhaLagna));
            kundaliUC3.SetDefaultKundaliTyp(SYMEVIOCore.KundaliTypes.Find(KTyp.Bhavabinduva));
            kundaliUC4.SetDefaultKundaliTyp(SYMEVIOCore.KundaliTypes.Find(KTyp.Hora));
            kundaliUC5.SetDefaultKundaliTyp(SYMEVIOCore.KundaliTypes.Find(KTyp.Drekkana));
            kundaliUC6.SetDefaultKundaliTyp(SYMEVIOCore.KundaliTypes.Find(KTyp.Navamsa));

            // Only these controls are handed to the views; ApplyView(0) then applies the default
            // view with equal columns.
            Views.SetHandledControls(new Control[]{btrUC1, tabKundalis, boxDashas, boxGochar, whiteListUC1});
            Views.Add(new Code.symevioLayoutViewItem(new Code.symevioLayoutApplyView(ApplyLayout1), Lang.Layout_ViewDefault, "Layout_BTR_0", true));
            Views.Add(new Code.symevioLayoutViewItem(new Code.symevioLayoutApplyView(ApplyLayout2), Lang.LayoutBTR_View2, "Layout_BTR_1", false));

            Views.ApplyView(0); 
        }

        void BTR_Initialized(object sender, EventArgs e)
        {
            //Nach Initialisierung vom Eingabefeld die Daten importieren
            SettingsItem settingsItem = Settings.FindChildSetting((int)SettingsCodes.BirthDateRange);
            // A missing setting or data that loads as null leaves the panel unchanged.
            if (settingsItem != null)
            {
                AstroDateRange adr = AstroDateRange.LoadFromData(settingsItem.Value.ToString());
                if (adr != null)
                    this.btrUC1.LoadFromDateRange(adr);
            }
        }

        

        
        private void ApplyLayout1()
        {
            // Equal widths: three columns get 100/3 = 33.33 percent each, which also restores a
            // column hidden by the second view.
            for (int i = 0; i < tabKundalis.ColumnCount; i++)
            {
                tabKundalis.ColumnStyles[i].Width = 100.0f / tabKundalis.ColumnCount;
            }
        }

        private void ApplyLayout2()
        {
            // Collapses the right column, holding kundaliUC3 and kundaliUC6, and splits the rest:
            // 100/2 = 50 percent for each of the other two.
            tabKundalis.ColumnStyles[tabKundalis.ColumnCount - 1].Width = 0;
            for (int i = 0; i < tabKundalis.ColumnCount-1; i++)
            {
                tabKundalis.ColumnStyles[i].Width = 100.0f / (tabKundalis.ColumnCount - 1);
            }
        }

        public override TorraVex.Xml.SettingsItem SaveSettings()
        {
            SettingsItem retVal = base.SaveSettings();
            SettingsItem daterange = this.btrUC1.SaveSettings();
            // The panel's settings are added only when it returns some.
            if (daterange != null)
                retVal.AddChild(daterange);
            return retVal;
        }
    }
}
