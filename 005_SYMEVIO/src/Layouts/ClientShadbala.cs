using System.Windows.Forms;
using SYMEVIO.Code;
using SYMEVIO.Components;
using SYMEVIO.Parts;

namespace SYMEVIO.Layouts
{
	/// <summary>
	/// Layout of LayoutType.Shadbala: the client panel above the Shadbala details of its client.
	/// </summary>
	public class ClientShadbala : symevioLayout
	{
		private ShadbalDetailsUC shadbalDetailsUC1;

		public ClientShadbala()
		{
			this._typ = LayoutType.Shadbala;

			this.shadbalDetailsUC1 = new ShadbalDetailsUC();
			this.shadbalDetailsUC1.Dock = DockStyle.Fill;
			this.shadbalDetailsUC1.Name = "shadbalDetailsUC1";
			this.MasterPanel.Controls.Add(this.shadbalDetailsUC1);

			this.Parts.Add(this.shadbalDetailsUC1, this, true);
		}
	}
}
