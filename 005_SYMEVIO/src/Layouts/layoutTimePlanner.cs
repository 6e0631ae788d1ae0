/*
 * Time-planner layout: it sets its type, gives the second chart the KarakamsaD9 default, and
 * registers both charts and the planner as parts. Its views handle those three controls, and the
 * first view is applied.
 */
using System.Windows.Forms;

using SYMEVIO.Code;
using SYMEVIOCore;
using TorraVex;


namespace SYMEVIO.Layouts {
	public partial class layoutTimePlanner: SYMEVIO.Components.symevioLayout {
		public layoutTimePlanner() {
			InitializeComponent();

			this._typ = LayoutType.TimePlanner;
			this.kundaliUC2.SetDefaultKundaliTyp (KundaliTypes.Find(KTyp.KarakamsaD9));

			this.Parts.Add(this.kundaliUC1,this,true);
			this.Parts.Add(this.kundaliUC2,this,true);
			this.Parts.Add(this.timePlannerUC1,this,true);

			this.Views.SetHandledControls(new Control[]{kundaliUC1,kundaliUC2,timePlannerUC1});
			this.Views.Add(new symevioLayoutViewItem(null,Lang.Layout_ViewDefault,"Layout_TimePlanner_0",true));
			this.Views.Add(new symevioLayoutViewItem(null,Lang.LayoutTO_View2,"Layout_TimePlanner_1",false));
			this.Views.ApplyView(0);
		}
	}
}
