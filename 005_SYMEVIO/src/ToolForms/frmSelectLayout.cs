/*
 * Asks for a window layout that fits the number of selected clients and returns its settings, or
 * null on cancel or when a BTR layout is chosen without the BTR licence. Each layout button's Tag
 * indexes Program.WinManager.WindowProperties.
 */
using System;
using System.Windows.Forms;
using SYMEVIOCore;
using SYMEVIO.Code;

namespace SYMEVIO.ToolForms
{
	public partial class frmSelectLayout : Form
	{
		public frmSelectLayout()
		{
			InitializeComponent();
		}

		int ClientsSelected;
		int _WindowID;

		///<summary>Fenstereinstellung für das neue Fenster (null=cancel)</summary>
		public symevioWindowProperties? Init(int ClientsSelected)
		{
			this.ClientsSelected = ClientsSelected;
			SetButtons();
			labAnzahlPersonen.Text = string.Format(labAnzahlPersonen.Text, ClientsSelected);
			if (ShowDialog() == DialogResult.OK)
			{
				// The click handler set _WindowID before that button's OK result closed the
				// dialog.
				symevioWindowProperties WP = Program.WinManager.WindowProperties[_WindowID];
				if (WP.Typ == WindowType.BTR)
				{
					if (!Licence.Item.HasBTR)
					{
						MessageBox.Show(Lang.BTRLicenceMissing); return null;
					}
					else return WP;
				}
				return WP;
			}
			else return null;
		}

		private void SetButtons()
		{
			// Example: with 3 clients only btnP3, btnP4 and btnP6 stay enabled.
			btnP1.Enabled = ClientsSelected == 1;
			btnP1TP.Enabled = ClientsSelected == 1;
			btnP1Btr.Enabled = ClientsSelected == 1;
			btnP2.Enabled = ClientsSelected <= 2;
			btnP3.Enabled = ClientsSelected <= 3;
			btnP4.Enabled = ClientsSelected <= 4;
			btnP6.Enabled = ClientsSelected <= 6;
		}

		private void coToggleButton5_Click(object sender, EventArgs e)
		{
			_WindowID = Convert.ToInt32(((Button)sender).Tag);
		}

	}
}
