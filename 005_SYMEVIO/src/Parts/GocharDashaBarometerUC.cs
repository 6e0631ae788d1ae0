using System.Drawing;
using System.Windows.Forms;
using SYMEVIO.Code;

namespace SYMEVIO.Parts
{
	/// <summary>
	/// Part of the Gochar-Dasha barometer window. It shows its caption and the client; the
	/// barometer itself is not built yet.
	/// </summary>
	public class GocharDashaBarometerUC : symevioPart
	{
		private Label labCaption;

		public GocharDashaBarometerUC()
		{
			InitializeComponent();
			_typ = PartType.GocharDashaBarometer;
			Caption = "Gochar-Dasha-Barometer;Gochar-Dasha barometer;Gochar-Dasha-Barometer";
		}

		public override void Init(PartUpdateMode Mode)
		{
			base.Init(Mode);
			labCaption.Text = (Client == null) ? Lang.GocharDashaBarometer : Lang.GocharDashaBarometer + ": " + Client.DisplayName;
		}

		public override string GetPrintableOutput(int Width, int Height)
		{
			if (Client == null)
				return "";
			return Lang.GocharDashaBarometer + ": " + Client.DisplayName;
		}

		private void InitializeComponent()
		{
			this.labCaption = new Label();
			this.SuspendLayout();
			// 
			// labCaption
			// 
			this.labCaption.Dock = DockStyle.Fill;
			this.labCaption.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labCaption.Name = "labCaption";
			this.labCaption.Text = Lang.GocharDashaBarometer;
			this.labCaption.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// GocharDashaBarometerUC
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.White;
			this.Controls.Add(this.labCaption);
			this.Name = "GocharDashaBarometerUC";
			this.ResumeLayout(false);
		}
	}
}
