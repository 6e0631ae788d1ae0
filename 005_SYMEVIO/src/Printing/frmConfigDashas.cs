/*
 * Dialog that collects dasha print settings and returns them as a HashRow, or null on cancel.
 * Start presets the range from the client's local birth date to 120 years later. If the layout has
 * no control named dashasUC1, WYSIWYG is disabled and configured mode is forced. In WYSIWYG mode
 * only CONF_ISWYSIWYG=true is stored; otherwise the start date, end date and maximum level are
 * added too.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.AppStyling.Runtime;

namespace SYMEVIO.Printing {
	public partial class frmConfigDashas : Form, PrintablePartConfigForm {
		#region Konstanten

		public const string CONF_ISWYSIWYG = "dashas_iswysiwyg";
		public const string CONF_STARTDATE = "dashas_startdate";
		public const string CONF_ENDDATE = "dashas_enddate";
		public const string CONF_MAXLEVEL = "dashas_maxlevel";

		#endregion
		/// <summary>
		/// Konstruktor 
		/// </summary>
		public frmConfigDashas() {
			InitializeComponent();
		}

		/// <summary>
		/// PrintablePartConfigForm-Memberfunktion
		/// </summary>
		/// <param name="Printer"></param>
		/// <returns></returns>
		public TorraVex.HashRow Start(symevioPrinter Printer) {
			TorraVex.HashRow h = new TorraVex.HashRow(false);
			dbStart.Value = Printer.Client.BirthData.PlaceLocal.Date;
			dbEnd.Value = Printer.Client.BirthData.PlaceLocal.Date.AddYears(120);
			if (Printer.Layout.Controls.Find("dashasUC1", true).Length == 0) {
				rbPrintWysiwyg.Enabled = false;
				rbPrintConfig.Checked = true;
				gbConfig.Enabled = true;
			}
			if (this.ShowDialog() == DialogResult.OK) {
				if (rbPrintWysiwyg.Checked) {
					h.Add(CONF_ISWYSIWYG, true);
				} else {
					h.Add(CONF_ISWYSIWYG, false);
					h.Add(CONF_STARTDATE, dbStart.Value.Value);
					h.Add(CONF_ENDDATE, dbEnd.Value.Value);
					h.Add(CONF_MAXLEVEL, tbEbene.Value);
				}
				return h;
			} else {
				return null;
			}
		}

		private void tbEbene_ValueChanged(object sender, EventArgs e) {
			// For example, a trackbar value of 4 shows "4. " followed by the localized level word.
			labEbene.Text = tbEbene.Value + ". " + Lang.Level;
		}

		private void rbPrintWysiwyg_CheckedChanged(object sender, EventArgs e) {
			// Both radio buttons share this handler, so the settings group is editable only in
			// configured mode.
			gbConfig.Enabled = rbPrintConfig.Checked;
		}

	}
}
