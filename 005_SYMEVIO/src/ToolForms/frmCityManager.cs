/*
 * Shows a modal dialog listing user cities from the atlas and lets the user add, edit or delete
 * them. Start fills the list before showing the form. Each successful add, edit or delete rebuilds
 * the whole list from the database with DisplayUserOrte. Every list item carries a CityIdentifier
 * in its Tag, and the edit and delete handlers read it from the single selected item.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using SYMEVIOCore;

namespace SYMEVIO.ToolForms
{
	public class frmCityManager : Form
	{
		private IContainer components;
		private Infragistics.Win.AppStyling.Runtime.InboxControlStyler inboxControlStyler1;
		private Label label1;
		private UltraGroupBox ultraGroupBox2;
		private ListView lvUserCity;
		private ColumnHeader columnHeader6;
		private ColumnHeader columnHeader7;
		private ColumnHeader columnHeader8;
		private PictureBox pictureBox1;
		private LinkLabel lnkCityCheck;
		private UltraButton btnUserDelete;
		private UltraButton btnUserEdit;
		private UltraButton btnUserAdd;
		private UltraButton ultraButton1;
		public frmCityManager()
		{
			InitializeComponent();
		}

		public void Start()
		{
			DisplayUserOrte();
			this.ShowDialog();
		}

		private void DisplayUserOrte()
		{
			// Redrawing is suspended while the list is cleared and refilled, and resumed after the
			// table is disposed.
			lvUserCity.BeginUpdate();
			lvUserCity.Items.Clear();

			using (System.Data.DataTable t = DataCmd.Item.Atlas.FindCities(null, false, true))
			{

				foreach (System.Data.DataRow r in t.Rows)
				{
					ListViewItem i = lvUserCity.Items.Add(r["cityname"].ToString());
					i.SubItems.Add(r["provincename"].ToString());
					i.SubItems.Add(r["countryname"].ToString());
					// The Tag keeps the row's id and isuser value, so edit and delete can identify
					// the city without another query.
					i.Tag = new CityIdentifier(Convert.ToInt32(r["id"]), Convert.ToByte(r["isuser"]));
				}
			}
			lvUserCity.EndUpdate();
		}
		private void btnUserAdd_Click(object sender, EventArgs e)
		{
			using (frmCityEdit frm = new frmCityEdit())
			{
				// The list is reloaded only when Start returns a non-empty string. Null or empty
				// leaves it unchanged.
				if (!string.IsNullOrEmpty(frm.Start(null)))
				{
					DisplayUserOrte();
				}
			}
		}

		private void btnUserEdit_Click(object sender, EventArgs e)
		{
			// Edit needs exactly one selected item. The list has MultiSelect turned off, so the
			// only other case is no selection.
			if (lvUserCity.SelectedItems.Count != 1)
				return;
			CityIdentifier cid = (CityIdentifier)lvUserCity.SelectedItems[0].Tag;

			using (frmCityEdit frm = new frmCityEdit())
			{
				if (!string.IsNullOrEmpty(frm.Start(cid.CityID)))
				{
					DisplayUserOrte();
				}
			}
		}

		private void btnUserDelete_Click(object sender, EventArgs e)
		{
			if (lvUserCity.SelectedItems.Count != 1)
				return;
			// Only Yes deletes. No and Cancel both leave everything as it is.
			if(MessageBox.Show(Lang.FrmCityManagerDeletePlace, Lang.FrmCityManagerDeletePlaceTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				CityIdentifier cid = (CityIdentifier)lvUserCity.SelectedItems[0].Tag;
				// If DeleteUserCity returns false, the list is kept as it is and an error message
				// is shown.
				if(DataCmd.Item.Atlas.DeleteUserCity(cid.CityID))
				{
					DisplayUserOrte();
				}
				else
				{
					MessageBox.Show(Lang.FrmCityManagerNoDeletePlace, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void lvUserCity_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Edit and delete are enabled only while exactly one city is selected.
			bool en = (lvUserCity.SelectedItems.Count == 1);
			btnUserEdit.Enabled = en;
			btnUserDelete.Enabled = en;
		}

		private void lnkCityCheck_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (frmCityCheck frm = new frmCityCheck())
			{
				frm.Start();
			}
		}

		private void lvUserCity_DoubleClick(object sender, EventArgs e)
		{
			// A double-click goes through the edit button, so the same single-selection check
			// applies.
			btnUserEdit.PerformClick();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Most texts, sizes and positions come from the form's resources through ApplyResources.
		/// ultraButton1 closes the dialog with DialogResult.OK.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmCityManager));
			this.inboxControlStyler1 = new Infragistics.Win.AppStyling.Runtime.InboxControlStyler(this.components);
			this.label1 = new Label();
			this.lvUserCity = new ListView();
			this.columnHeader6 = new ColumnHeader();
			this.columnHeader7 = new ColumnHeader();
			this.columnHeader8 = new ColumnHeader();
			this.pictureBox1 = new PictureBox();
			this.lnkCityCheck = new LinkLabel();
			this.ultraGroupBox2 = new UltraGroupBox();
			this.btnUserDelete = new UltraButton();
			this.btnUserEdit = new UltraButton();
			this.btnUserAdd = new UltraButton();
			this.ultraButton1 = new UltraButton();
			((ISupportInitialize)(this.inboxControlStyler1)).BeginInit();
			((ISupportInitialize)(this.pictureBox1)).BeginInit();
			((ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			this.inboxControlStyler1.SetStyleSettings(this.label1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			// 
			// lvUserCity
			// 
			this.lvUserCity.AccessibleDescription = null;
			this.lvUserCity.AccessibleName = null;
			resources.ApplyResources(this.lvUserCity, "lvUserCity");
			this.lvUserCity.BackgroundImage = null;
			this.lvUserCity.Columns.AddRange(new ColumnHeader[] {
				this.columnHeader6,
				this.columnHeader7,
				this.columnHeader8});
			this.lvUserCity.Font = null;
			this.lvUserCity.FullRowSelect = true;
			this.lvUserCity.HideSelection = false;
			this.lvUserCity.MultiSelect = false;
			this.lvUserCity.Name = "lvUserCity";
			this.inboxControlStyler1.SetStyleSettings(this.lvUserCity, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			this.lvUserCity.UseCompatibleStateImageBehavior = false;
			this.lvUserCity.View = View.Details;
			this.lvUserCity.SelectedIndexChanged += new EventHandler(this.lvUserCity_SelectedIndexChanged);
			this.lvUserCity.DoubleClick += new EventHandler(this.lvUserCity_DoubleClick);
			// 
			// columnHeader6
			// 
			resources.ApplyResources(this.columnHeader6, "columnHeader6");
			// 
			// columnHeader7
			// 
			resources.ApplyResources(this.columnHeader7, "columnHeader7");
			// 
			// columnHeader8
			// 
			resources.ApplyResources(this.columnHeader8, "columnHeader8");
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = null;
			this.pictureBox1.AccessibleName = null;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackgroundImage = null;
			this.pictureBox1.Font = null;
			this.pictureBox1.Image = SYMEVIO.Properties.Resources.ico_city_add48;
			this.pictureBox1.ImageLocation = null;
			this.pictureBox1.Name = "pictureBox1";
			this.inboxControlStyler1.SetStyleSettings(this.pictureBox1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			this.pictureBox1.TabStop = false;
			// 
			// lnkCityCheck
			// 
			this.lnkCityCheck.AccessibleDescription = null;
			this.lnkCityCheck.AccessibleName = null;
			resources.ApplyResources(this.lnkCityCheck, "lnkCityCheck");
			this.lnkCityCheck.Font = null;
			this.lnkCityCheck.Name = "lnkCityCheck";
			this.inboxControlStyler1.SetStyleSettings(this.lnkCityCheck, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			this.lnkCityCheck.TabStop = true;
			this.lnkCityCheck.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkCityCheck_LinkClicked);
			// 
			// ultraGroupBox2
			// 
			this.ultraGroupBox2.AccessibleDescription = null;
			this.ultraGroupBox2.AccessibleName = null;
			resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
			this.ultraGroupBox2.BackgroundImage = null;
			this.ultraGroupBox2.Controls.Add(this.btnUserDelete);
			this.ultraGroupBox2.Controls.Add(this.btnUserEdit);
			this.ultraGroupBox2.Controls.Add(this.btnUserAdd);
			this.ultraGroupBox2.Controls.Add(this.lvUserCity);
			this.ultraGroupBox2.Font = null;
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			// 
			// btnUserDelete
			// 
			this.btnUserDelete.AccessibleDescription = null;
			this.btnUserDelete.AccessibleName = null;
			resources.ApplyResources(this.btnUserDelete, "btnUserDelete");
			this.btnUserDelete.BackgroundImage = null;
			this.btnUserDelete.Font = null;
			this.btnUserDelete.Name = "btnUserDelete";
			this.btnUserDelete.Click += new EventHandler(this.btnUserDelete_Click);
			// 
			// btnUserEdit
			// 
			this.btnUserEdit.AccessibleDescription = null;
			this.btnUserEdit.AccessibleName = null;
			resources.ApplyResources(this.btnUserEdit, "btnUserEdit");
			this.btnUserEdit.BackgroundImage = null;
			this.btnUserEdit.Font = null;
			this.btnUserEdit.Name = "btnUserEdit";
			this.btnUserEdit.Click += new EventHandler(this.btnUserEdit_Click);
			// 
			// btnUserAdd
			// 
			this.btnUserAdd.AccessibleDescription = null;
			this.btnUserAdd.AccessibleName = null;
			resources.ApplyResources(this.btnUserAdd, "btnUserAdd");
			this.btnUserAdd.BackgroundImage = null;
			this.btnUserAdd.Font = null;
			this.btnUserAdd.Name = "btnUserAdd";
			this.btnUserAdd.Click += new EventHandler(this.btnUserAdd_Click);
			// 
			// ultraButton1
			// 
			this.ultraButton1.AccessibleDescription = null;
			this.ultraButton1.AccessibleName = null;
			resources.ApplyResources(this.ultraButton1, "ultraButton1");
			this.ultraButton1.BackgroundImage = null;
			this.ultraButton1.DialogResult = DialogResult.OK;
			this.ultraButton1.Font = null;
			this.ultraButton1.Name = "ultraButton1";
			// 
			// frmCityManager
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.ultraButton1);
			this.Controls.Add(this.lnkCityCheck);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.ultraGroupBox2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCityManager";
			this.ShowInTaskbar = false;
			this.inboxControlStyler1.SetStyleSettings(this, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			((ISupportInitialize)(this.inboxControlStyler1)).EndInit();
			((ISupportInitialize)(this.pictureBox1)).EndInit();
			((ISupportInitialize)(this.ultraGroupBox2)).EndInit();
			this.ultraGroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
