/*
 * Shows help text in a tool window for a chart's graha, raashi and bhava and for the graha's
 * nakshatra. Each topic is a toggle button over a hidden multiline text box. The button's Tag
 * picks the box that its checked state shows or hides. DisplayInfos looks up rows in the shared
 * Kundali help set by object number, then sets the button captions and the box texts through
 * GetItemHelpText. It checks buttons to open their sections. Closing the form only hides it unless
 * the application is exiting.
 */
namespace SYMEVIO.ToolForms
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Infragistics.Win.UltraWinExplorerBar;
	using Infragistics.Win.UltraWinTabControl;
	using VelteVo;
	using SYMEVIO.Code;
	using SYMEVIOCore;

	/// <summary>
	/// Summary description for TutorForm.
	/// </summary>
	public class TutorForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private CoToggleButton tbtnGraha;
		private System.Windows.Forms.TextBox GrahaW;
		private CoToggleButton tbtnBhava;
		private System.Windows.Forms.TextBox BhavaW;
		private CoToggleButton tbtnRaashi;
		private System.Windows.Forms.TextBox RaashiW;
		private CoToggleButton tbtnNakshatra;
		private System.Windows.Forms.TextBox NakshatraW;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TutorForm));
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.tbtnGraha = new VelteVo.CoToggleButton();
			this.GrahaW = new System.Windows.Forms.TextBox();
			this.tbtnBhava = new VelteVo.CoToggleButton();
			this.BhavaW = new System.Windows.Forms.TextBox();
			this.tbtnRaashi = new VelteVo.CoToggleButton();
			this.RaashiW = new System.Windows.Forms.TextBox();
			this.tbtnNakshatra = new VelteVo.CoToggleButton();
			this.NakshatraW = new System.Windows.Forms.TextBox();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.Controls.Add(this.tbtnGraha);
			this.flowLayoutPanel1.Controls.Add(this.GrahaW);
			this.flowLayoutPanel1.Controls.Add(this.tbtnBhava);
			this.flowLayoutPanel1.Controls.Add(this.BhavaW);
			this.flowLayoutPanel1.Controls.Add(this.tbtnRaashi);
			this.flowLayoutPanel1.Controls.Add(this.RaashiW);
			this.flowLayoutPanel1.Controls.Add(this.tbtnNakshatra);
			this.flowLayoutPanel1.Controls.Add(this.NakshatraW);
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(327, 528);
			this.flowLayoutPanel1.TabIndex = 2;
			// 
			// tbtnGraha
			// 
			this.tbtnGraha.Checked = false;
			this.tbtnGraha.CheckedBackColor = System.Drawing.Color.Gold;
			this.tbtnGraha.Location = new System.Drawing.Point(0, 0);
			this.tbtnGraha.Margin = new System.Windows.Forms.Padding(0);
			this.tbtnGraha.Name = "tbtnGraha";
			this.tbtnGraha.Size = new System.Drawing.Size(327, 23);
			this.tbtnGraha.TabIndex = 3;
			this.tbtnGraha.Tag = "3";
			this.tbtnGraha.Text = "Graha";
			this.tbtnGraha.UseVisualStyleBackColor = true;
			this.tbtnGraha.CheckedChanged += new CoToggleButton.CheckedChangedEventArgs(this.tbtnGraha_CheckedChanged);
			// 
			// GrahaW
			// 
			this.GrahaW.AcceptsReturn = true;
			this.GrahaW.BackColor = System.Drawing.SystemColors.Window;
			this.GrahaW.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.GrahaW.Location = new System.Drawing.Point(1, 23);
			this.GrahaW.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
			this.GrahaW.Multiline = true;
			this.GrahaW.Name = "GrahaW";
			this.GrahaW.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.GrahaW.Size = new System.Drawing.Size(323, 109);
			this.GrahaW.TabIndex = 4;
			this.GrahaW.Visible = false;
			// 
			// tbtnBhava
			// 
			this.tbtnBhava.Checked = false;
			this.tbtnBhava.CheckedBackColor = System.Drawing.Color.Gold;
			this.tbtnBhava.Location = new System.Drawing.Point(0, 132);
			this.tbtnBhava.Margin = new System.Windows.Forms.Padding(0);
			this.tbtnBhava.Name = "tbtnBhava";
			this.tbtnBhava.Size = new System.Drawing.Size(327, 23);
			this.tbtnBhava.TabIndex = 3;
			this.tbtnBhava.Tag = "1";
			this.tbtnBhava.Text = "Bhava";
			this.tbtnBhava.UseVisualStyleBackColor = true;
			this.tbtnBhava.CheckedChanged += new CoToggleButton.CheckedChangedEventArgs(this.tbtnGraha_CheckedChanged);
			// 
			// BhavaW
			// 
			this.BhavaW.AcceptsReturn = true;
			this.BhavaW.BackColor = System.Drawing.SystemColors.Window;
			this.BhavaW.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.BhavaW.Location = new System.Drawing.Point(1, 155);
			this.BhavaW.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
			this.BhavaW.Multiline = true;
			this.BhavaW.Name = "BhavaW";
			this.BhavaW.ReadOnly = true;
			this.BhavaW.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.BhavaW.Size = new System.Drawing.Size(323, 109);
			this.BhavaW.TabIndex = 4;
			this.BhavaW.Visible = false;
			// 
			// tbtnRaashi
			// 
			this.tbtnRaashi.Checked = false;
			this.tbtnRaashi.CheckedBackColor = System.Drawing.Color.Gold;
			this.tbtnRaashi.Location = new System.Drawing.Point(0, 264);
			this.tbtnRaashi.Margin = new System.Windows.Forms.Padding(0);
			this.tbtnRaashi.Name = "tbtnRaashi";
			this.tbtnRaashi.Size = new System.Drawing.Size(327, 23);
			this.tbtnRaashi.TabIndex = 3;
			this.tbtnRaashi.Tag = "2";
			this.tbtnRaashi.Text = "Raashi";
			this.tbtnRaashi.UseVisualStyleBackColor = true;
			this.tbtnRaashi.CheckedChanged += new CoToggleButton.CheckedChangedEventArgs(this.tbtnGraha_CheckedChanged);
			// 
			// RaashiW
			// 
			this.RaashiW.AcceptsReturn = true;
			this.RaashiW.BackColor = System.Drawing.SystemColors.Window;
			this.RaashiW.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.RaashiW.Location = new System.Drawing.Point(1, 287);
			this.RaashiW.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
			this.RaashiW.Multiline = true;
			this.RaashiW.Name = "RaashiW";
			this.RaashiW.ReadOnly = true;
			this.RaashiW.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.RaashiW.Size = new System.Drawing.Size(323, 109);
			this.RaashiW.TabIndex = 4;
			this.RaashiW.Visible = false;
			// 
			// tbtnNakshatra
			// 
			this.tbtnNakshatra.Checked = false;
			this.tbtnNakshatra.CheckedBackColor = System.Drawing.Color.Gold;
			this.tbtnNakshatra.Location = new System.Drawing.Point(0, 396);
			this.tbtnNakshatra.Margin = new System.Windows.Forms.Padding(0);
			this.tbtnNakshatra.Name = "tbtnNakshatra";
			this.tbtnNakshatra.Size = new System.Drawing.Size(327, 23);
			this.tbtnNakshatra.TabIndex = 3;
			this.tbtnNakshatra.Tag = "4";
			this.tbtnNakshatra.Text = "Nakshatra";
			this.tbtnNakshatra.UseVisualStyleBackColor = true;
			this.tbtnNakshatra.CheckedChanged += new CoToggleButton.CheckedChangedEventArgs(this.tbtnGraha_CheckedChanged);
			// 
			// NakshatraW
			// 
			this.NakshatraW.AcceptsReturn = true;
			this.NakshatraW.BackColor = System.Drawing.SystemColors.Window;
			this.NakshatraW.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.NakshatraW.Location = new System.Drawing.Point(1, 419);
			this.NakshatraW.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
			this.NakshatraW.Multiline = true;
			this.NakshatraW.Name = "NakshatraW";
			this.NakshatraW.ReadOnly = true;
			this.NakshatraW.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.NakshatraW.Size = new System.Drawing.Size(323, 109);
			this.NakshatraW.TabIndex = 4;
			this.NakshatraW.Visible = false;
			// 
			// TutorForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(328, 529);
			this.Controls.Add(this.flowLayoutPanel1);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "TutorForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Tutor";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TutorForm_FormClosing);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public TutorForm()
		{
			InitializeComponent();
			// The setting is a percentage; for example, 85 gives an opacity of 0.85.
			Opacity = Properties.Settings.Default.ToolFormOpacity / 100d;
		}

		/// <summary>
		/// Fills the sections in the order graha, raashi, bhava, nakshatra, and a missing help row
		/// returns at once, so the later sections keep their previous text. When a graha is given,
		/// only its section is opened, while the raashi and bhava sections open only when there is
		/// no graha. A null argument unchecks its section.
		/// </summary>
		public void DisplayInfos(symevioClientItem Client,
								 int? BhavaNr, int? RaashiNr, dalvinorGraha Graha)
		{
			this.Text = Lang.Tutor + " - " + Client.DisplayName;

			HelpKundaliSet hlp = Program.KundaliHelpSet;
			Hashtable ht = null;
			
			if (Graha != null)
			{
				ht = hlp.GetRowByObjektNr(HelpKundaliTable.Grahas, (int)Graha.Typ);
				if (ht == null)
				{
					tbtnGraha.Text = Lang.Graha;
					GrahaW.Text = "";
					return;
				}
				tbtnGraha.Text = Lang.Graha + ": " + ht["name"];
				GrahaW.Text = GetItemHelpText(HelpKundaliTable.Grahas, ht,
						"titel", "p", "pe", "ne", "k", "g", "s");
				tbtnGraha.Checked = true;
			}
			else
				tbtnGraha.Checked = false;


			if (RaashiNr != null)
			{
				ht = hlp.GetRowByObjektNr(HelpKundaliTable.Raashis, (int)RaashiNr);
				if (ht == null)
					return;
				tbtnRaashi.Text = Lang.Raashi + ": " + ht["name"];
				RaashiW.Text = GetItemHelpText(HelpKundaliTable.Raashis, ht,
						"titel", "k", "b");
				if (Graha == null)
					tbtnRaashi.Checked = true;
			}
			else
				tbtnRaashi.Checked = false;

			if (BhavaNr != null)
			{
				ht = hlp.GetRowByObjektNr(HelpKundaliTable.Bhavas, (int)BhavaNr);
				if (ht == null)
					return;
				tbtnBhava.Text = Lang.Bhava + ": " + ht["name"];
				BhavaW.Text = GetItemHelpText(HelpKundaliTable.Bhavas, ht,
						"titel", "p", "k", "g", "s");
				if (Graha == null)
					tbtnBhava.Checked = true;
			}
			else
				tbtnBhava.Checked = false;

			if (Graha != null)
			{
				// The nakshatra row is found from the graha's own Nakshatra value, not from a
				// separate argument.
				ht = hlp.GetRowByObjektNr(HelpKundaliTable.Nakshatras, (int)Graha.Nakshatra);
				if (ht == null)
					return;
				tbtnNakshatra.Text = Lang.Nakshatra + ": " + ht["name"];
				NakshatraW.Text = GetItemHelpText(HelpKundaliTable.Nakshatras, ht,
						"titel", "e", "i", "b");
				if (Graha == null)
				{
					tbtnNakshatra.Checked = true;
					return;
				}
			}
			else
				tbtnNakshatra.Checked = false;
		}

		/// <summary>
		/// Builds one "label: value" line, ending in CRLF, per column key, taking the label from
		/// the table's column names. For example, the keys "titel" and "k" give two lines, and a
		/// null row gives an empty string.
		/// </summary>
		private string GetItemHelpText(HelpKundaliTable Typ, Hashtable Hilfe, params string[] Cols)
		{
			string text = "";
			Hashtable colsBez = Program.KundaliHelpSet.GetColBez(Typ);

			if (Hilfe != null)
			{
				for (int i = 0; i < Cols.Length; i++)
					text += colsBez[Cols[i]] + ": " + Hilfe[Cols[i]].ToString() + "\r\n";
			}

			return text;
		}

		private void TutorForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.Hide();
			
			// Cancelling keeps the hidden form for reuse, and the close goes ahead only once
			// Program.AppIsExiting is set.
			if (!Program.AppIsExiting)
				e.Cancel = true;
		}

		private void CloseB_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		private void tbtnGraha_CheckedChanged(object sender, EventArgs e)
		{
			CoToggleButton btn = sender as CoToggleButton;
			// All four buttons share this handler. Their Tag strings "1" to "4" select Bhava,
			// Raashi, Graha and Nakshatra in that order, and any other value changes nothing.
			int i = Convert.ToInt32(btn.Tag);
			bool chk = btn.Checked;

			switch (i)
			{
				case 1: BhavaW.Visible = chk; break;
				case 2: RaashiW.Visible = chk; break;
				case 3: GrahaW.Visible = chk; break;
				case 4: NakshatraW.Visible = chk; break;
			}
		}
	}
}
