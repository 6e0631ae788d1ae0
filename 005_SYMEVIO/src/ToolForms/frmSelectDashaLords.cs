/*
 * Lets the user pick four planets from identical lists of nine entries and returns them in box
 * order after OK. One shared change handler copies a box's choice down to the boxes after it.
 */
using System;
using System.Windows.Forms;
using SYMEVIOCore;
using TorraVex;

namespace SYMEVIO.ToolForms
{
	public partial class frmSelectDashaLords : Form
	{
	
		ComboBox[] Boxen;

		public frmSelectDashaLords()
		{
			InitializeComponent();
			Boxen = new ComboBox[4];
			Boxen[0] = cmbLord1;
			Boxen[1] = cmbLord2;
			Boxen[2] = cmbLord3;
			Boxen[3] = cmbLord4;
			foreach (ComboBox Box in Boxen) {
				DisplayDashaLords(Box);
			}
		}

		public bool Start(out Planets[] Lords)
		{
			Lords = null;
			if (ShowDialog() == DialogResult.OK) {
				Lords = new Planets[4];
				for (int i = 0; i < Boxen.Length; i++)
				{
					// Each item's Value is the number k from 1 to 9 that DisplayDashaLords stored,
					// so the cast yields one of those nine Planets values.
					Lords[i] = (Planets)((IdentifiedItem<int>)Boxen[i].SelectedItem).Value;
				}
				return true;
			}
			return false;
		}

		/// <summary>Wählbare Grahas in die Combobox schreiben</summary>
		private void DisplayDashaLords(ComboBox Box)
		{
			Box.Items.Clear();
			for (int k = 1; k <= 9; k++)
			{
				IdentifiedItem<int> Item = new IdentifiedItem<int>(vedStrings.GrahaAbrToString((Planets)k, vedStrings.UseSanskrit), k);
				Box.Items.Add(Item);
			}
			// This already fires the change handler while later boxes may still be empty, and the
			// Items.Count check there skips them.
			Box.SelectedIndex = 0;
		}

		private int FindBoxIndex(ComboBox Item)
		{
			for (int i = 0; i < Boxen.Length; i++) {
				if (Boxen[i] == Item) return i;
			}
			return -1;
		}

		private void cmbLord1_SelectedIndexChanged(object sender, EventArgs e)
		{
			int index = FindBoxIndex((ComboBox)sender);
			// Example: choosing index 4 in the second box sets the third and fourth boxes to index
			// 4, while the first keeps its choice.
			for (int i = index + 1; i < Boxen.Length; i++)
			{
				int Idx = Boxen[index].SelectedIndex;
				if (Idx < Boxen[i].Items.Count) Boxen[i].SelectedIndex = Idx;
			}
		}

	}
}
