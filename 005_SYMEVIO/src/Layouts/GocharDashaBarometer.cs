using System.Windows.Forms;
using SYMEVIO.Code;
using SYMEVIO.Components;
using SYMEVIO.Parts;

namespace SYMEVIO.Layouts
{
	/// <summary>
	/// Layout of the Gochar-Dasha barometer window: the barometer beside the dashas of the client
	/// (view Layout_GDB_0).
	/// </summary>
	public class GocharDashaBarometer : symevioLayout
	{
		private GocharDashaBarometerUC gocharDashaBarometerUC1;
		private DashasUC dashasUC1;

		public GocharDashaBarometer()
		{
			InitializeComponent();

			this._typ = LayoutType.GocharDashaBarometer;

			this.Parts.Add(this.gocharDashaBarometerUC1, this, true);
			this.Parts.Add(this.dashasUC1, this, true);

			// The control names are the ones the view XML places.
			this.Views.SetHandledControls(gocharDashaBarometerUC1, dashasUC1);
			this.Views.Add(new symevioLayoutViewItem(null, Lang.Layout_ViewDefault, "Layout_GDB_0", true));
			this.Views.ApplyView(0);
			this.dashasUC1.DashaNodeSelected += (s, e) => gocharDashaBarometerUC1.ShowDasha(e.Node);
		}

		private void InitializeComponent()
		{
			this.gocharDashaBarometerUC1 = new GocharDashaBarometerUC();
			this.dashasUC1 = new DashasUC();
			this.SuspendLayout();
			// 
			// gocharDashaBarometerUC1
			// 
			this.gocharDashaBarometerUC1.Margin = new Padding(1);
			this.gocharDashaBarometerUC1.Name = "gocharDashaBarometerUC1";
			// 
			// dashasUC1
			// 
			this.dashasUC1.Margin = new Padding(1);
			this.dashasUC1.Name = "dashasUC1";
			// 
			// GocharDashaBarometer
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.gocharDashaBarometerUC1);
			this.Controls.Add(this.dashasUC1);
			this.Name = "GocharDashaBarometer";
			this.ResumeLayout(false);
		}
	}
}
