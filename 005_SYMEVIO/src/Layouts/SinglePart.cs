/*
 * Hosts a single part inside a layout. Init stores the parent displayer and the part type, then
 * LoadPart asks the object factory for that part, docks it to fill the master panel, registers it
 * with the layout and initialises it. The client panel is hidden from construction on.
 */
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SYMEVIO.Code;
using SYMEVIO.Components;
using SYMEVIO.Parts;

namespace SYMEVIO.Layouts
{
	public class SinglePart : symevioLayout
	{
		private IContainer components;
		private PartType fPartTyp;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			this.AutoScaleMode = AutoScaleMode.None;
		}

		public SinglePart()
		{
			InitializeComponent();
			this._typ = LayoutType.SinglePart;
			this.ClientPanelHidden = true;
		}

		public void Init(ILayoutDisplayer Parent, PartType Part)
		{
			this._parentWindow = Parent;
			fPartTyp = Part;
			LoadPart();
		}

		public void LoadPart()
		{
			symevioPart pt = symevioObjectFactory.CreatePart(fPartTyp);
			// When the factory returns null, no control is added or registered and the layout
			// stays empty.
			if (pt == null)
				return;
			this.MasterPanel.Controls.Add(pt);
			pt.Dock = DockStyle.Fill;
			this.Parts.Add(pt, this, true);
			pt.Init(PartUpdateMode.ClientChanged);
			// HoraTable and TrimshamshTable are cast to WhiteListUC as well, so the factory must
			// return that control for all three types or the cast throws InvalidCastException.
			switch (fPartTyp)
			{
				// The WhiteList parts are switched to the tab mode of their type after Init.
				case PartType.WhiteList:
					((WhiteListUC)pt).TabMode = WhiteListUC.WhiteListTabMode.WhiteList;
					break;
				case PartType.HoraTable:
					((WhiteListUC)pt).TabMode = WhiteListUC.WhiteListTabMode.HoraTable;
					break;
				case PartType.TrimshamshTable:
					((WhiteListUC)pt).TabMode = WhiteListUC.WhiteListTabMode.TrimshamshTable;
					break;
				default:
					break;
			}
		}
	}
}
