/*
 * Shows the program's settings in a tabbed modal dialog. Init loads the values from
 * Settings.Default into the controls, fills the place list and then blocks in ShowDialog. Only the
 * OK button runs SaveConfig, which copies the controls back and saves them. Place edits work on
 * client 0's stored positions directly: adding, deleting or setting the birth place takes effect
 * at once, whether or not the dialog is later cancelled. Font choices are written to Set as soon
 * as they are picked, but reach disk only through the Save call in SaveConfig.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYMEVIO.ToolForms
{
	public partial class ConfigForm : Form
	{
		private SYMEVIO.Properties.Settings Set;

		public ConfigForm()
		{
			InitializeComponent();
			Code.symevioTools.CommitTypedValue(nudBTRTestKundalis);
			// Set is the shared Settings.Default instance, so every assignment below changes the
			// values the rest of the program reads.
			Set = SYMEVIO.Properties.Settings.Default;
		}

		#region Eigene Methoden
		/// <summary>
		/// The cast to int picks a tab by position, so these four members reach only the first four
		/// of the seven tabs.
		/// </summary>
		public enum ConfigPage { Allgemein, Benutzer, Darstellung1, Darstellung2 }
		/// <summary>
		/// Startet die Form und gibt true wenn "OK" geklickt wurde.
		/// </summary>
		public bool Init(ConfigPage Page)
		{
      // For example, Darstellung1 (value 2) opens the third tab.
      Tabs.SelectedTab = Tabs.Tabs[(int)Page];
			LoadConfig();
			DisplayPositions();
			// OKB carries DialogResult.OK, so its Click handler saves the settings before the
			// dialog closes and this returns true.
			return (ShowDialog() == DialogResult.OK);
		}

		private void LoadConfig()
		{
			// SpracheC has three items, so LanguageID must be -1 to 2; any other value makes the
			// setter throw.
			SpracheC.SelectedIndex = Set.LanguageID;
			chkUseSanskrit.Checked = Set.LanguageUseSanskrit;
			chkShowStartPage.Checked = Set.ShowStartPage;
			ColoredRangC.Checked = Set.GrahaColoredRank;
			chkDrawBorder.Checked = Set.KundaliDrawBorder;
			chkDraw5Avastha.Checked = Set.Show5AvasthaOnGrahas;
			chkDrawDegree.Checked = Set.ShowDegOnGrahas;
			SmoothFontsC.Checked = Set.SmoothFonts;
			tbTransparentToolForms.Value = Set.ToolFormOpacity;
			chkGrahaTooltips.Checked = Set.GrahaTooltips;
			linkGridFont.Text = Set.GridFontName + ", " + TorraVex.Conv.DoubleToString(Set.GridFontSize, 2) + "px";
			linkDashasFont.Text = Set.DashasFontName + ", " + TorraVex.Conv.DoubleToString(Set.DashasFontSize, 2) + "px";
			// Any stored style other than 1 is shown as the normal chart.
			if (Set.KundaliDrawStyle == 1)
				rbKundaliSouthIndian.Checked = true;
			else
				rbKundaliNormal.Checked = true;
			// The control accepts only 2 to 50; a stored value outside that range throws here.
			nudBTRTestKundalis.Value = Set.BTRTestKundalis;
		}

		private void SaveConfig()
		{
			// When nothing is selected (-1), the stored language is left unchanged.
			if (SpracheC.SelectedIndex > -1)
				Set.LanguageID = SpracheC.SelectedIndex;
			Set.LanguageUseSanskrit = chkUseSanskrit.Checked;
			Set.ShowStartPage = chkShowStartPage.Checked;
			Set.GrahaColoredRank = ColoredRangC.Checked;
			Set.KundaliDrawBorder = chkDrawBorder.Checked;
			Set.Show5AvasthaOnGrahas = chkDraw5Avastha.Checked;
			Set.ShowDegOnGrahas = chkDrawDegree.Checked;
			// The track bar is limited to 1 to 100, so the value always fits in a byte.
			Set.ToolFormOpacity = Convert.ToByte(tbTransparentToolForms.Value);
			Set.SmoothFonts = SmoothFontsC.Checked;
			if (rbKundaliSouthIndian.Checked)
				Set.KundaliDrawStyle = 1;
			else
				Set.KundaliDrawStyle = 0;
			Set.GrahaTooltips = chkGrahaTooltips.Checked;
			Set.BTRTestKundalis = Convert.ToInt32(nudBTRTestKundalis.Value);
      // This also saves any font changes made through the link labels while the dialog was open.
      SYMEVIO.Properties.Settings.Default.Save(); 
		}

		private void OKB_Click(object sender, EventArgs e)
		{
			SaveConfig();
		}

		private void DisplayPositions()
		{
			OrtL.BeginUpdate();
			OrtL.Items.Clear();
			SYMEVIOCore.DataSets.DBDefinitions.tblpositionsDataTable tblpos = SYMEVIOCore.ClientPosition.FromClient(0);
      SYMEVIOCore.ClientPosition Position;
			ListViewItem entry;
			foreach (SYMEVIOCore.DataSets.DBDefinitions.tblpositionsRow row in tblpos)
			{
				Position = SYMEVIOCore.ClientPosition.FromRow(row);
				entry = new ListViewItem();
				// The birth place is marked only by image 0; the first column has no text.
				if (Position.Row.isbirth == 1)
					entry.ImageIndex = 0;
				entry.SubItems.Add(Position.Row.city);
				entry.SubItems.Add(Position.Row.country);
				OrtL.Items.Add(entry);
				// The Tag keeps the ClientPosition, so the button handlers can read back the row
				// of the selected item.
				entry.Tag = Position;
			}
			OrtL.EndUpdate();
		}

		/// <summary>
		/// Enables Delete and Default only for a selected place that is not the birth place. Both
		/// handlers use the return value as their guard.
		/// </summary>
		private bool CheckOrtEntfernen()
		{
			if (OrtL.SelectedItems.Count == 0)
			{
				OrtEntfernenB.Enabled = false;
				OrtStandardB.Enabled = false;
			}
			else
			{
        SYMEVIOCore.ClientPosition Pos = (SYMEVIOCore.ClientPosition)OrtL.SelectedItems[0].Tag;
				OrtEntfernenB.Enabled = Pos.Row.isbirth == 0;
				OrtStandardB.Enabled = Pos.Row.isbirth == 0;
			}
			return OrtEntfernenB.Enabled;
		}
		#endregion

		private void OrtHinzufuegenB_Click(object sender, EventArgs e)
		{
			SYMEVIO.Controls.frmPositionEdit f = new SYMEVIO.Controls.frmPositionEdit();
			if (f.StartEdit(null))
			{
				if (f.ValuePosition != null)
				{
          SYMEVIOCore.ClientPosition newPosition = f.ValuePosition;
					newPosition.Save(TorraVex.SqlWriteMode.Insert, 0);
          SYMEVIOCore.DataSets.DBDefinitions.tblpositionsDataTable tbl = SYMEVIOCore.ClientPosition.FromClient(0);
					// When the new row is the only place, it becomes the birth place, so the first
					// place added is the default.
					if (tbl.Rows.Count == 1)
						SYMEVIOCore.ClientPosition.SetAsClientBirthPosition(0, newPosition.Row.posid);
					tbl.Dispose();
				}
				DisplayPositions();
			}
			f.Dispose();
		}

		private void OrtEntfernenB_Click(object sender, EventArgs e)
		{
			if (!CheckOrtEntfernen())
				return;
			// Only Yes goes on; No and Cancel leave the place as it is.
			if (MessageBox.Show(Lang.ConfigDeletePlace, Lang.ConfigDeletePlaceTitle,
				MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				SYMEVIOCore.ClientPosition Pos = (SYMEVIOCore.ClientPosition)OrtL.SelectedItems[0].Tag;
				// Abfrage ob die Position noch verwendet wird
				if (SYMEVIOCore.ClientPosition.CheckPositionIsUsedByPrashnas(Pos.Row.posid))
				{
					// A place that prashnas still use is kept, and the list is not refreshed.
					MessageBox.Show(Lang.ConfigCustomPlaceInUse, Lang.ConfigDeletePlaceTitle,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
        SYMEVIOCore.ClientPosition.Delete(Pos.Row.posid);
				DisplayPositions();
			}
		}

		private void OrtL_SelectedIndexChanged(object sender, EventArgs e)
		{
			CheckOrtEntfernen();
		}

		private void OrtStandardB_Click(object sender, EventArgs e)
		{
			if (!CheckOrtEntfernen())
				return;
      SYMEVIOCore.ClientPosition Pos = (SYMEVIOCore.ClientPosition)OrtL.SelectedItems[0].Tag;
      SYMEVIOCore.ClientPosition.SetAsClientBirthPosition(0, Pos.Row.posid);
			DisplayPositions();
		}

		private void linkDashasFont_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The dialog opens on the currently stored font and size.
			fontDialog1.Font = new Font(Set.DashasFontName, Set.DashasFontSize);
			if (fontDialog1.ShowDialog() == DialogResult.OK)
			{
				if (CheckFont(fontDialog1.Font.Name))
				{
					Set.DashasFontName = fontDialog1.Font.Name;
					Set.DashasFontSize = fontDialog1.Font.Size;
					linkDashasFont.Text = Set.DashasFontName + ", " + TorraVex.Conv.DoubleToString(Set.DashasFontSize, 2) + "px";
				}
				else
					MessageBox.Show(Lang.ErrorFontHasNoRegularStyle, Lang.ErrorFontHasNoRegularStyleTitle,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void linkGridFont_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			fontDialog1.Font = new Font(Set.GridFontName, Set.GridFontSize);
			if (fontDialog1.ShowDialog() == DialogResult.OK)
			{
				if (CheckFont(fontDialog1.Font.Name))
				{
					Set.GridFontName = fontDialog1.Font.Name;
					Set.GridFontSize = fontDialog1.Font.Size;
					linkGridFont.Text = Set.GridFontName + ", " + TorraVex.Conv.DoubleToString(Set.GridFontSize, 2) + "px";
				}
				else
					MessageBox.Show(Lang.ErrorFontHasNoRegularStyle, Lang.ErrorFontHasNoRegularStyleTitle,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Creating a Font with only a family name uses the regular style. A family without a
		/// regular style throws, and any exception counts as a failed check.
		/// </summary>
		private bool CheckFont(string FamilyName)
		{
			try
			{
        Font testf = new Font(FamilyName, 10);
				testf.Dispose();
				return true;
			}
			catch { return false; }
		}
	}
}
