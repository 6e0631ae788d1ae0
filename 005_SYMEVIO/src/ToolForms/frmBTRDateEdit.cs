/*
 * A dialog for choosing a time range for a client. The range can come from a chain of seven combo
 * boxes, where each list holds the sub-ranges inside whatever is selected in an earlier combo, or
 * from begin and end date boxes on a second tab. Init fills the first combo, preselects items that
 * contain the given range, shows the dialog modally and, on OK, asks ExtractTimeRange for the
 * result of whichever tab is active. Changing any combo rebuilds every later combo in the chain,
 * with _cancelListEvents suppressing the events raised during that rebuild.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorraVex;
using TorraVex.Date;
using SYMEVIOCore;
namespace SYMEVIO.ToolForms
{
	public class frmBTRDateEdit : Form
	{
		private symevioClientItem _client;
		/// <summary>
		/// Set while a selection cascade rebuilds combos, so the nested SelectedIndexChanged and
		/// ValueChanged calls return at once.
		/// </summary>
		private bool _cancelListEvents = false;

		/// <summary>
		/// Ordered coarsest to finest, and each selector's Index must equal its position here,
		/// because the change handler rebuilds from Index + 1 onward.
		/// </summary>
		private AmshSelector[] _selectors;

		private IContainer components;

		private Button btnOK;

		private Button btnAbbrechen;

		private TabControl tabControl1;

		private TabPage tpVarga;

		private TabPage tpSpanne;

		private Label label5;

		private Label label4;

		private Label label3;

		private Label label2;

		private Controls.AstroDateBoxEx dbEnde;

		private Controls.AstroDateBoxEx dbBegin;

		private ComboBox cbSaptamsh;

		private ComboBox cbNavamsha;

		private ComboBox cbNakshatra;

		private ComboBox cbLagna;

		private Label label7;

		private Label label6;

		private ComboBox cbSaptavimshamsh;

		private ComboBox cbDvadashamsh;

		private ComboBox cbDashamsh;

		private Label label10;

		private Label label9;

		private Label label8;

		public frmBTRDateEdit()
		{
			this.InitializeComponent();

			// Opens on the begin/end tab.
			this.tabControl1.SelectedIndex = 1;

			this._selectors = new AmshSelector[7];
			this._selectors[0] = new AmshSelector(this.cbLagna, KundaliTypes.Find(KTyp.Lagna), null, 0);
			// ParentIndex lists the fallback parents, and the last one with a selection is used.
			// For example, Navamsha {0,1,2} uses Saptamsh if it is set, otherwise Nakshatra,
			// otherwise Lagna.
			this._selectors[1] = new AmshSelector(this.cbNakshatra, null, new int[]
			{
				0
			}, 1);
			this._selectors[2] = new AmshSelector(this.cbSaptamsh, KundaliTypes.Find(KTyp.Saptamsa), new int[]
			{
				0,
				1
			}, 2);
			this._selectors[3] = new AmshSelector(this.cbNavamsha, KundaliTypes.Find(KTyp.Navamsa), new int[]
			{
				0,
				1,
				2
			}, 3);
			this._selectors[4] = new AmshSelector(this.cbDashamsh, KundaliTypes.Find(KTyp.Dasamsa), new int[]
			{
				1,
				2,
				3
			}, 4);
			this._selectors[5] = new AmshSelector(this.cbDvadashamsh, KundaliTypes.Find(KTyp.Dwadasamsa), new int[]
			{
				4
			}, 5);
			this._selectors[6] = new AmshSelector(this.cbSaptavimshamsh, KundaliTypes.Find(KTyp.Saptavimshamsa), new int[]
			{
				5
			}, 6);
		}

		public bool Init(symevioClientItem Client, AstroDateRange DateSelection, out AstroDateRange NewRange)
		{
			this._client = Client;

			if (DateSelection == null)
			{
				// With no range supplied, a 10-minute window starting at the birth time is used.
				DateSelection = new AstroDateRange(this._client.BirthData.PlaceLocal.Date, this._client.BirthData.PlaceLocal.Date.AddMinutes(10.0));
			}

			this.DisplayAmsha(this._selectors[0]);
			// Order matters here. Setting cbLagna's index fires the change handler, which fills
			// the later combos before they are matched in turn.
			this.SelectAmshFromTimeRange(DateSelection);

			this.dbBegin.Value = new AstroDate?(DateSelection.Begin);
			this.dbEnde.Value = new AstroDate?(DateSelection.End);

			if (base.ShowDialog() == DialogResult.OK)
			{
				NewRange = this.ExtractTimeRange();
				return true;
			}
			NewRange = null;
			return false;
		}

		private AstroDateRange ExtractTimeRange()
		{
			AstroDateRange newRange = null;

			if (this.tabControl1.SelectedIndex == 0)
			{
				if (this.cbLagna.SelectedIndex < 0)
				{
					return null;
				}

				// Walks from the finest level back to the coarsest and returns the first real
				// selection. The prompt string is not an IdentifiedItem, so it yields null and is
				// skipped. If nothing matches, the method returns null.
				for (int i = this._selectors.Length - 1; i >= 0; i--)
				{
					IdentifiedItem<BTRDateDegRange> si = ((ComboBox)this._selectors[i].Ctrl).SelectedItem as IdentifiedItem<BTRDateDegRange>;

					if (si != null && si.Value != null)
					{
						return si.Value;
					}
				}
			}
			else
			{
				newRange = new AstroDateRange(this.dbBegin.Value.Value, this.dbEnde.Value.Value);
			}

			return newRange;
		}

		private void SelectAmshFromTimeRange(AstroDateRange Range)
		{
			this.SelectItemInCombo(this.cbLagna, Range);
			this.SelectItemInCombo(this.cbNakshatra, Range);
			this.SelectItemInCombo(this.cbSaptamsh, Range);
			this.SelectItemInCombo(this.cbNavamsha, Range);
			this.SelectItemInCombo(this.cbDashamsh, Range);
			this.SelectItemInCombo(this.cbDvadashamsh, Range);
			this.SelectItemInCombo(this.cbSaptavimshamsh, Range);
		}

		private void SelectItemInCombo(ComboBox Ctrl, AstroDateRange Range)
		{
			if (Range == null)
			{
				Ctrl.SelectedIndex = 0;
				return;
			}

			// Index 0 is skipped because it holds the no-selection prompt. In cbLagna it is a real
			// range, which is only reached through the fallback below.
			for (int i = 1; i < Ctrl.Items.Count; i++)
			{
				IdentifiedItem<BTRDateDegRange> ii = (IdentifiedItem<BTRDateDegRange>)Ctrl.Items[i];

				// Matches an item that contains Range, with a tolerance of 1/720 day, which is two
				// minutes of Julian Day.
				if (coMath.NearlySmallerEquals(ii.Value.Begin.JD, Range.Begin.JD, 0.0013888888888888887) && coMath.NearlySmallerEquals(Range.End.JD, ii.Value.End.JD, 0.0013888888888888887))
				{
					Ctrl.SelectedIndex = i;
					return;
				}
			}

			if (Ctrl.Items.Count > 0)
			{
				Ctrl.SelectedIndex = 0;
			}
		}

		private void DisplayAmsha(AmshSelector Selector)
		{
			ComboBox combo = Selector.Ctrl as ComboBox;

			combo.Items.Clear();

			BTRDateDegRangeCollection ranges = null;

			if (Selector.Index == 0)
			{
				// Lagna ranges come straight from the birth date and zone position, and no prompt
				// is added.
				ranges = dalvinorAmsh.GetLagnaRanges(this._client.BirthData.PlaceLocal.Date, this._client.BirthData.PlaceLocal.GetZonePosition());
			}
			else
			{
				// The prompt takes index 0, so selecting it means this level is unset.
				combo.Items.Add(Lang.PromptNoSelection);

				for (int i = Selector.ParentIndex.Length - 1; i >= 0; i--)
				{
					AmshSelector prSelector = this._selectors[Selector.ParentIndex[i]];
					ComboBox prCombo = prSelector.Ctrl as ComboBox;
					IdentifiedItem<BTRDateDegRange> ii = prCombo.SelectedItem as IdentifiedItem<BTRDateDegRange>;

					if (ii != null)
					{
						ranges = dalvinorAmsh.GetAmshRangesInParentAmsh(ii.Value.Begin, ii.Value.DegRange, this._client.BirthData.PlaceLocal.GetZonePosition(), Selector.Typ);

						break;
					}
				}
			}

			// When no parent has a selection, the combo is left holding only the prompt.
			if (ranges == null)
			{
				return;
			}

			foreach (BTRDateDegRange ddr in ranges)
			{
				combo.Items.Add(new IdentifiedItem<BTRDateDegRange>(ddr.ToString(), ddr));
			}
		}

		private void cbLagna_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this._cancelListEvents)
			{
				return;
			}

			AmshSelector selector = null;

			// All seven combos share this handler, and the sender identifies which level changed.
			foreach (AmshSelector s in this._selectors)
			{
				if (sender == s.Ctrl)
				{
					selector = s;
					break;
				}
			}

			if (selector == null)
			{
				return;
			}

			this._cancelListEvents = true;

			// Every finer level is recomputed and reset to its first item, so no stale child range
			// survives a parent change.
			for (int i = selector.Index + 1; i < this._selectors.Length; i++)
			{
				this.DisplayAmsha(this._selectors[i]);

				if (((ComboBox)this._selectors[i].Ctrl).Items.Count > 0)
				{
					((ComboBox)this._selectors[i].Ctrl).SelectedIndex = 0;
				}
			}

			this._cancelListEvents = false;
		}

		private void dbBegin_ValueChanged(object sender, EventArgs e)
		{
			if (this._cancelListEvents)
			{
				return;
			}

			// Both date boxes use this handler. When End falls before Begin, End is pulled up to
			// Begin. That assignment raises ValueChanged again, but the two values are then equal,
			// so the warning is not repeated.
			if (this.dbEnde.Value < this.dbBegin.Value)
			{
				this.dbEnde.Value = this.dbBegin.Value;
				MessageBox.Show(Lang.FrmBTREditTimerangeBeginToLate, Lang.FrmBTREditTimerangeBeginToLateTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBTRDateEdit));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnAbbrechen = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tpVarga = new System.Windows.Forms.TabPage();
			this.cbSaptamsh = new System.Windows.Forms.ComboBox();
			this.cbSaptavimshamsh = new System.Windows.Forms.ComboBox();
			this.cbDvadashamsh = new System.Windows.Forms.ComboBox();
			this.cbDashamsh = new System.Windows.Forms.ComboBox();
			this.cbNavamsha = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.cbNakshatra = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.cbLagna = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tpSpanne = new System.Windows.Forms.TabPage();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.dbEnde = new SYMEVIO.Controls.AstroDateBoxEx();
			this.dbBegin = new SYMEVIO.Controls.AstroDateBoxEx();
			this.tabControl1.SuspendLayout();
			this.tpVarga.SuspendLayout();
			this.tpSpanne.SuspendLayout();
			this.SuspendLayout();
			//
			// btnOK
			//
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			//
			// btnAbbrechen
			//
			resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
			this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.UseVisualStyleBackColor = true;
			//
			// tabControl1
			//
			this.tabControl1.Controls.Add(this.tpVarga);
			this.tabControl1.Controls.Add(this.tpSpanne);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			//
			// tpVarga
			//
			this.tpVarga.Controls.Add(this.cbSaptamsh);
			this.tpVarga.Controls.Add(this.cbSaptavimshamsh);
			this.tpVarga.Controls.Add(this.cbDvadashamsh);
			this.tpVarga.Controls.Add(this.cbDashamsh);
			this.tpVarga.Controls.Add(this.cbNavamsha);
			this.tpVarga.Controls.Add(this.label10);
			this.tpVarga.Controls.Add(this.cbNakshatra);
			this.tpVarga.Controls.Add(this.label9);
			this.tpVarga.Controls.Add(this.cbLagna);
			this.tpVarga.Controls.Add(this.label8);
			this.tpVarga.Controls.Add(this.label5);
			this.tpVarga.Controls.Add(this.label4);
			this.tpVarga.Controls.Add(this.label3);
			this.tpVarga.Controls.Add(this.label2);
			resources.ApplyResources(this.tpVarga, "tpVarga");
			this.tpVarga.Name = "tpVarga";
			this.tpVarga.UseVisualStyleBackColor = true;
			//
			// cbSaptamsh
			//
			this.cbSaptamsh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSaptamsh.FormattingEnabled = true;
			resources.ApplyResources(this.cbSaptamsh, "cbSaptamsh");
			this.cbSaptamsh.Name = "cbSaptamsh";
			this.cbSaptamsh.SelectedIndexChanged += new System.EventHandler(this.cbLagna_SelectedIndexChanged);
			//
			// cbSaptavimshamsh
			//
			this.cbSaptavimshamsh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSaptavimshamsh.FormattingEnabled = true;
			resources.ApplyResources(this.cbSaptavimshamsh, "cbSaptavimshamsh");
			this.cbSaptavimshamsh.Name = "cbSaptavimshamsh";
			this.cbSaptavimshamsh.SelectedIndexChanged += new System.EventHandler(this.cbLagna_SelectedIndexChanged);
			//
			// cbDvadashamsh
			//
			this.cbDvadashamsh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDvadashamsh.FormattingEnabled = true;
			resources.ApplyResources(this.cbDvadashamsh, "cbDvadashamsh");
			this.cbDvadashamsh.Name = "cbDvadashamsh";
			this.cbDvadashamsh.SelectedIndexChanged += new System.EventHandler(this.cbLagna_SelectedIndexChanged);
			//
			// cbDashamsh
			//
			this.cbDashamsh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDashamsh.FormattingEnabled = true;
			resources.ApplyResources(this.cbDashamsh, "cbDashamsh");
			this.cbDashamsh.Name = "cbDashamsh";
			this.cbDashamsh.SelectedIndexChanged += new System.EventHandler(this.cbLagna_SelectedIndexChanged);
			//
			// cbNavamsha
			//
			this.cbNavamsha.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbNavamsha.FormattingEnabled = true;
			resources.ApplyResources(this.cbNavamsha, "cbNavamsha");
			this.cbNavamsha.Name = "cbNavamsha";
			this.cbNavamsha.SelectedIndexChanged += new System.EventHandler(this.cbLagna_SelectedIndexChanged);
			//
			// label10
			//
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			//
			// cbNakshatra
			//
			this.cbNakshatra.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbNakshatra.FormattingEnabled = true;
			resources.ApplyResources(this.cbNakshatra, "cbNakshatra");
			this.cbNakshatra.Name = "cbNakshatra";
			this.cbNakshatra.SelectedIndexChanged += new System.EventHandler(this.cbLagna_SelectedIndexChanged);
			//
			// label9
			//
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			//
			// cbLagna
			//
			this.cbLagna.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLagna.FormattingEnabled = true;
			resources.ApplyResources(this.cbLagna, "cbLagna");
			this.cbLagna.Name = "cbLagna";
			this.cbLagna.SelectedIndexChanged += new System.EventHandler(this.cbLagna_SelectedIndexChanged);
			//
			// label8
			//
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			//
			// label5
			//
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			//
			// label4
			//
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			//
			// label3
			//
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			//
			// label2
			//
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			//
			// tpSpanne
			//
			this.tpSpanne.Controls.Add(this.label7);
			this.tpSpanne.Controls.Add(this.label6);
			this.tpSpanne.Controls.Add(this.dbEnde);
			this.tpSpanne.Controls.Add(this.dbBegin);
			resources.ApplyResources(this.tpSpanne, "tpSpanne");
			this.tpSpanne.Name = "tpSpanne";
			this.tpSpanne.UseVisualStyleBackColor = true;
			//
			// label7
			//
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			//
			// label6
			//
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			//
			// dbEnde
			//
			resources.ApplyResources(this.dbEnde, "dbEnde");
			this.dbEnde.Name = "dbEnde";
			this.dbEnde.Value = null;
			this.dbEnde.ValueChanged += new System.EventHandler(this.dbBegin_ValueChanged);
			//
			// dbBegin
			//
			resources.ApplyResources(this.dbBegin, "dbBegin");
			this.dbBegin.Name = "dbBegin";
			this.dbBegin.Value = null;
			this.dbBegin.ValueChanged += new System.EventHandler(this.dbBegin_ValueChanged);
			//
			// frmBTRDateEdit
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnAbbrechen);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBTRDateEdit";
			this.ShowInTaskbar = false;
			this.tabControl1.ResumeLayout(false);
			this.tpVarga.ResumeLayout(false);
			this.tpVarga.PerformLayout();
			this.tpSpanne.ResumeLayout(false);
			this.tpSpanne.PerformLayout();
			this.ResumeLayout(false);
		}
	}

	/// <summary>
	/// Describes one level of the chain: its combo, its divisional type (null for Nakshatra), the
	/// positions of its candidate parents in _selectors, and its own position.
	/// </summary>
	public class AmshSelector
	{
		private Control _ctrl;
		private KundaliType _typ;
		private int[] _parentIndex;
		private int _index;
		public Control Ctrl { get { return this._ctrl; } }
		public KundaliType Typ { get { return this._typ; } }
		public int[] ParentIndex { get { return this._parentIndex; } }
		public int Index { get { return this._index; } }

		public AmshSelector(Control Ctr, KundaliType Typ, int[] ParentIndex, int Index)
		{
			this._ctrl = Ctr;
			this._typ = Typ;
			this._parentIndex = ParentIndex;
			this._index = Index;
		}
	}
}
