/*
 * A modal dialog that searches stored question records by the text typed into FrageE, shows the
 * selected record's date, question and werdegang text, and can delete it. Typing or pressing
 * btnAll rebuilds the list through DisplayPrashnas, which queries PrashnaItem.FindPrashna and
 * stores each PrashnaItem in its row's Tag. A selection change fills the detail labels, and
 * CheckOK keeps OK enabled only while a row is selected. Init shows the dialog and returns the
 * first selected row's item on OK, otherwise null.
 */
using System;
using System.Windows.Forms;
using TorraVex.Date;
using System.Data;
using SYMEVIOCore;

namespace SYMEVIO.ToolForms
{
	public class frmSearchPrashna : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView Liste;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.TextBox FrageE;
		private System.Windows.Forms.Button OKB;
		private System.Windows.Forms.Button CloseB;
		private System.Windows.Forms.GroupBox DetailsG;
		private System.Windows.Forms.Label DatumL;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label FrageL;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox WerdegangM;
		private System.Windows.Forms.Button btnAll;
		private Infragistics.Win.AppStyling.Runtime.InboxControlStyler inboxControlStyler1;
		private System.Windows.Forms.ColumnHeader Date;
		private System.Windows.Forms.Button btnDeletePrashna;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchPrashna));
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnAll = new System.Windows.Forms.Button();
			this.Liste = new System.Windows.Forms.ListView();
			this.Date = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.FrageE = new System.Windows.Forms.TextBox();
			this.OKB = new System.Windows.Forms.Button();
			this.CloseB = new System.Windows.Forms.Button();
			this.DetailsG = new System.Windows.Forms.GroupBox();
			this.WerdegangM = new System.Windows.Forms.TextBox();
			this.DatumL = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.FrageL = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.inboxControlStyler1 = new Infragistics.Win.AppStyling.Runtime.InboxControlStyler(this.components);
			this.btnDeletePrashna = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.DetailsG.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this.inboxControlStyler1.SetStyleSettings(this.label1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.btnAll);
			this.groupBox1.Controls.Add(this.Liste);
			this.groupBox1.Controls.Add(this.FrageE);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Name = "groupBox1";
			this.inboxControlStyler1.SetStyleSettings(this.groupBox1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			this.groupBox1.TabStop = false;
			// 
			// btnAll
			// 
			resources.ApplyResources(this.btnAll, "btnAll");
			this.btnAll.Name = "btnAll";
			this.inboxControlStyler1.SetStyleSettings(this.btnAll, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			this.btnAll.UseVisualStyleBackColor = true;
			this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
			// 
			// Liste
			// 
			resources.ApplyResources(this.Liste, "Liste");
			this.Liste.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.Date,
									this.columnHeader1,
									this.columnHeader2});
			this.Liste.FullRowSelect = true;
			this.Liste.GridLines = true;
			this.Liste.HideSelection = false;
			this.Liste.Name = "Liste";
			this.inboxControlStyler1.SetStyleSettings(this.Liste, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			this.Liste.UseCompatibleStateImageBehavior = false;
			this.Liste.View = System.Windows.Forms.View.Details;
			this.Liste.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			// 
			// Date
			// 
			resources.ApplyResources(this.Date, "Date");
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// FrageE
			// 
			resources.ApplyResources(this.FrageE, "FrageE");
			this.FrageE.Name = "FrageE";
			this.inboxControlStyler1.SetStyleSettings(this.FrageE, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			this.FrageE.TextChanged += new System.EventHandler(this.FrageE_TextChanged);
			// 
			// OKB
			// 
			resources.ApplyResources(this.OKB, "OKB");
			this.OKB.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKB.Name = "OKB";
			this.inboxControlStyler1.SetStyleSettings(this.OKB, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			this.OKB.UseVisualStyleBackColor = true;
			// 
			// CloseB
			// 
			resources.ApplyResources(this.CloseB, "CloseB");
			this.CloseB.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.CloseB.Name = "CloseB";
			this.inboxControlStyler1.SetStyleSettings(this.CloseB, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			this.CloseB.UseVisualStyleBackColor = true;
			// 
			// DetailsG
			// 
			resources.ApplyResources(this.DetailsG, "DetailsG");
			this.DetailsG.Controls.Add(this.WerdegangM);
			this.DetailsG.Controls.Add(this.DatumL);
			this.DetailsG.Controls.Add(this.label6);
			this.DetailsG.Controls.Add(this.label4);
			this.DetailsG.Controls.Add(this.FrageL);
			this.DetailsG.Controls.Add(this.label2);
			this.DetailsG.Name = "DetailsG";
			this.inboxControlStyler1.SetStyleSettings(this.DetailsG, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			this.DetailsG.TabStop = false;
			// 
			// WerdegangM
			// 
			resources.ApplyResources(this.WerdegangM, "WerdegangM");
			this.WerdegangM.Name = "WerdegangM";
			this.WerdegangM.ReadOnly = true;
			this.inboxControlStyler1.SetStyleSettings(this.WerdegangM, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			// 
			// DatumL
			// 
			resources.ApplyResources(this.DatumL, "DatumL");
			this.DatumL.Name = "DatumL";
			this.inboxControlStyler1.SetStyleSettings(this.DatumL, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			this.inboxControlStyler1.SetStyleSettings(this.label6, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			this.inboxControlStyler1.SetStyleSettings(this.label4, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			// 
			// FrageL
			// 
			resources.ApplyResources(this.FrageL, "FrageL");
			this.FrageL.Name = "FrageL";
			this.inboxControlStyler1.SetStyleSettings(this.FrageL, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			this.inboxControlStyler1.SetStyleSettings(this.label2, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			// 
			// btnDeletePrashna
			// 
			resources.ApplyResources(this.btnDeletePrashna, "btnDeletePrashna");
			this.btnDeletePrashna.Name = "btnDeletePrashna";
			this.inboxControlStyler1.SetStyleSettings(this.btnDeletePrashna, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			this.btnDeletePrashna.UseVisualStyleBackColor = true;
			this.btnDeletePrashna.Click += new System.EventHandler(this.btnDeletePrashna_Click);
			// 
			// frmSearchPrashna
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.btnDeletePrashna);
			this.Controls.Add(this.DetailsG);
			this.Controls.Add(this.CloseB);
			this.Controls.Add(this.OKB);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmSearchPrashna";
			this.inboxControlStyler1.SetStyleSettings(this, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.DetailsG.ResumeLayout(false);
			this.DetailsG.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public frmSearchPrashna()
		{
			// Erforderlich für die Unterstützung des Windows Form-Designers
			InitializeComponent();
			// Nothing is selected yet, so this disables OK; the constructor does not fill the
			// list.
			this.CheckOK();
		}


		#region Public Methods

		public SYMEVIOCore.PrashnaItem Init()
		{
			// Indexing SelectedItems[0] relies on OK being enabled only while CheckOK sees at
			// least one selected row.
			if (this.ShowDialog() == DialogResult.OK)
				return (SYMEVIOCore.PrashnaItem)this.Liste.SelectedItems[0].Tag;
			else
				return null;
		}
		#endregion

		#region Method


		private bool CheckOK()
		{
			this.OKB.Enabled = this.Liste.SelectedItems.Count > 0;
			return this.OKB.Enabled;
		}

		private void DisplayPrashnas()
		{
			this.Liste.BeginUpdate();
			try
			{
				this.Liste.Items.Clear();
				// Clearing the items drops the selection, so OK is disabled again before the new
				// rows arrive.
				this.CheckOK();

				DataTable dt = SYMEVIOCore.PrashnaItem.FindPrashna(this.FrageE.Text);
				foreach (DataRow dr in dt.Rows)
				{
					SYMEVIOCore.PrashnaItem item = SYMEVIOCore.PrashnaItem.FromUntypedRow(dr);
					ListViewItem lvi = new ListViewItem();
					lvi.Text = item.Datum.ToDateTimeString(TorraVex.Date.AstroDate.AstroDateFormatLevel.Date);
					// Rows without a lastname show the Lang.PromptNoPerson text instead of a name.
					if (Convert.IsDBNull(dr["lastname"]))
					{
						lvi.SubItems.Add(Lang.PromptNoPerson);
					}
					else
					{
						lvi.SubItems.Add(dr["firstname"] + " " + dr["lastname"]);
					}
					lvi.SubItems.Add(item.Row.frage);
					this.Liste.Items.Add(lvi);
					// The Tag is the only link back to the record, used by selection, Init and
					// delete.
					lvi.Tag = item;
				}
				dt.Dispose();
			}
			finally
			{
				this.Liste.EndUpdate();
			}

		}

		#endregion

		#region Event Handlers


		private void FrageE_TextChanged(object sender, System.EventArgs e)
		{
			this.Liste.SelectedItems.Clear();
			this.CheckOK();
			DisplayPrashnas();
		}

		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The delete button stays disabled unless a selected row is found below.
			btnDeletePrashna.Enabled = false;
			if (!this.CheckOK()) 
				return;

			SYMEVIOCore.PrashnaItem pi = (SYMEVIOCore.PrashnaItem)this.Liste.SelectedItems[0].Tag;
			DatumL.Text = pi.Datum.ToDateTimeString(TorraVex.Date.AstroDate.AstroDateFormatLevel.Date);
			FrageL.Text = pi.Row.frage;
			btnDeletePrashna.Enabled = true;
			// A null werdegang clears the box so the previous record's text does not remain.
			if (!pi.Row.IswerdegangNull())
			{
				WerdegangM.Text = pi.Row.werdegang;
			}
			else
			{
				WerdegangM.Text = "";
			}
			this.CheckOK();
		}

		#endregion

		private void btnAll_Click(object sender, System.EventArgs e)
		{
			this.FrageE.Text = "";
			this.Liste.SelectedItems.Clear();
			this.CheckOK();
			DisplayPrashnas();
		}

		private void btnDeletePrashna_Click(object sender, System.EventArgs e)
		{
			// Acts only with exactly one selected row; with several, the click does nothing.
			if (Liste.SelectedItems.Count == 1)
			{
				// Only Yes deletes; No and Cancel both leave the record.
				if (MessageBox.Show(Lang.PromptPrashnaDelete, Lang.PromptPrashnaDeleteTitle, 
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation) == DialogResult.Yes )
				{
					SYMEVIOCore.PrashnaItem pi = (SYMEVIOCore.PrashnaItem)this.Liste.SelectedItems[0].Tag;
					SYMEVIOCore.PrashnaItem.Delete(pi.Row.prashnaid);
					// The row is removed locally instead of re-running the search.
					Liste.Items.Remove(Liste.SelectedItems[0]);
					Liste.SelectedItems.Clear();
					btnDeletePrashna.Enabled = false;
					this.CheckOK();
				}
			}
		}


	}
}
