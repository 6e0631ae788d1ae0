/*
 * A two-page wizard dialog creates a client. Page one collects surname, first name, birth date,
 * position and an optional Swarank pick; page two collects four list choices and an occupation. A
 * WizardProvider drives the tab control and the Prior/Next/Cancel buttons. Each input change calls
 * ValidatePage, which raises Validate so WP_Validate can allow or block moving on. Once the dialog
 * closes with OK, StartEdit inserts the client, then its date and position, and returns the new
 * ID.
 */
namespace SYMEVIO.ToolForms
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using VelteVo;
    using LanmeVel;

    using TorraVex;
    using TorraVex.Date;
    using SYMEVIO.Controls;
    using SYMEVIOCore;


    #endregion

    /// <summary>
    /// Summary description for frmClientCreate.
    /// </summary>
    public class frmClientCreate : Form
    {
        #region structures

        #endregion

        #region variables

        /// <summary>
        /// Built in the constructor from tcWizard and the three navigation buttons; every change
        /// handler relies on it to recheck the current page.
        /// </summary>
        private WizardProvider WP;

        private System.ComponentModel.IContainer components;
        private SYMEVIO.Controls.AstroDateBoxEx boxDate;
        private System.Windows.Forms.TextBox txtNachname;
        private System.Windows.Forms.TextBox txtVorname;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private SYMEVIO.Controls.PositionBoxEx boxPosition;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.Misc.UltraPopupControlContainer ultraPopupControlContainer1;
        private System.Windows.Forms.ListView lvSwarank;
        private System.Windows.Forms.Button btnSwarank;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.ComboBox cmbFamilienstand;
        private System.Windows.Forms.ComboBox cmbGenauigkeit;
        private System.Windows.Forms.ComboBox cmbQuelle;
        private System.Windows.Forms.ComboBox cmbGeschlecht;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtBeruf;
        private System.Windows.Forms.Label label10;
        private Infragistics.Win.AppStyling.Runtime.InboxControlStyler inboxControlStyler1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcWizard;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.Misc.UltraButton btnNext;
        private Infragistics.Win.Misc.UltraButton btnPrior;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;

        #endregion

        #region constructor and destructor

        public frmClientCreate() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Must follow InitializeComponent, because the tab control and buttons passed here are
            // created there.
            WP = new WizardProvider(tcWizard, btnPrior, btnNext, btnCancel);
            WP.Validate += new WizardValidateEventHandler(WP_Validate);
            WP.RequireNextPage += new WizardNaviButtonEventHandler(WP_RequireNextPage);
         
            DisplaySwarank();

            FillComboBoxes();
        }

        #endregion

        #region runtime methods

        /// <summary>
        /// Returns the new client ID, or null when the dialog is cancelled; NodeID is passed
        /// through unchanged to insertClient.
        /// </summary>
        public int? StartEdit(int? NodeID = null) {
            // Clears the date before showing, so page one cannot pass validation until a date is
            // entered.
            boxDate.Value = null;

            if (ShowDialog() == DialogResult.OK) {
                // Stays 0 when no Swarank was chosen; otherwise btnSwarank.Tag holds the
                // SwarankItem stored by lvSwarank_SelectedIndexChanged.
                int swarankID = 0;
                if (btnSwarank.Tag != null)
                    swarankID = ((SwarankItem)btnSwarank.Tag).Value;

                // Each list value is stored as SelectedIndex minus 1, so selecting index 3 stores
                // 2 and index 0 would store -1.
                int clientID = DataCmd.Item.insertClient(NodeID,
                    txtNachname.Text, txtVorname.Text,
                    swarankID,
                    (cmbGeschlecht.SelectedIndex - 1),
                    (cmbFamilienstand.SelectedIndex - 1),
                    txtBeruf.Text,
                    (cmbQuelle.SelectedIndex - 1),
                    (cmbGenauigkeit.SelectedIndex - 1));

                // boxDate.Value is read without a null check; page-one validation is what
                // guarantees a date here.
                ClientDate cDate = ClientDate.FromValues(clientID,
                    boxDate.Value.Value, 1, vedStrings.ListCaptionToString(50));
                cDate.Save(SqlWriteMode.Insert);

                // Also relies on page-one validation for a non-null position; its row fields are
                // copied into a new ClientPosition for the new client.
                ClientPosition cPosition = boxPosition.Value;
                ClientPosition cClientPosition = ClientPosition.FromValues(clientID,
                    cPosition.Row.city,
                    cPosition.Row.province,
                    cPosition.Row.country,
                    cPosition.Row.atlascityid,
                    cPosition.Row.isusercity,
                    1, 1);

                // The client is inserted first because both the date and the position records need
                // its generated ID.
                cClientPosition.Save(SqlWriteMode.Insert, clientID);
                return clientID;
            } else
                return null;
        }

        #endregion

        #region response-events

        #region WP

        private void WP_Validate(object sender, WizardValidateEventArgs e) {
            // Tabs other than 0 and 1 leave NextAllowed as the provider set it.
            switch (e.Tab.Index) {
                case 0:
                    // A surname of only spaces fails because it is trimmed; first name and Swarank
                    // are optional.
                    e.NextAllowed = (txtNachname.Text.Trim().Length > 0 &&
                        boxDate.Value != null &&
                        boxPosition.Value != null);
                    break;
                case 1:
                    // The occupation text is optional; only the four combo boxes are checked.
                    e.NextAllowed = (FormControls.GetComboBoxSelectedIndex(cmbFamilienstand, true) != null &&
                        FormControls.GetComboBoxSelectedIndex(cmbGenauigkeit, true) != null &&
                        FormControls.GetComboBoxSelectedIndex(cmbGeschlecht, true) != null &&
                        FormControls.GetComboBoxSelectedIndex(cmbQuelle, true) != null);
                    break;
            }
            
        }

        private void WP_RequireNextPage(object sender, WizardNaviButtonEventArgs e) {
            // Setting DialogResult on the modal form closes it, so ShowDialog in StartEdit returns
            // OK.
            if (WP.IsFinalPage)
                DialogResult = DialogResult.OK;
        }

        #endregion

        #region Swarank

        /// <summary>
        /// Clears the list first so repeated calls do not duplicate entries; BeginUpdate and
        /// EndUpdate suppress redraw while items are added.
        /// </summary>
        private void DisplaySwarank() {
            lvSwarank.BeginUpdate();
            lvSwarank.Items.Clear();

            SwarankItemCollection swaranks = vedStrings.GetSwarank();
            foreach (SwarankItem item in swaranks) {
                ListViewItem lvItem = lvSwarank.Items.Add(item.Text);
                lvItem.SubItems.Add(item.Description);
                // Each row keeps its SwarankItem in Tag so the selection handler can read it back.
                lvItem.Tag = item;
            }

            lvSwarank.EndUpdate();
        }

        #endregion

        #region page 1

        private void boxDate_ValueChanged(object sender, EventArgs e) {
            // Passes the new date to the position box; clearing the date leaves the box's previous
            // ValueDate in place.
            if (boxDate.Value != null)
                boxPosition.ValueDate = boxDate.Value.Value;
            WP.ValidatePage();
        }

        private void lvSwarank_SelectedIndexChanged(object sender, EventArgs e) {
            // SelectedIndexChanged also fires when the old selection is removed, leaving nothing
            // selected; the earlier choice on the button is kept.
            if (lvSwarank.SelectedItems.Count == 0)
                return;

            SwarankItem swarank = (SwarankItem)lvSwarank.SelectedItems[0].Tag;

            btnSwarank.Tag = swarank;
            btnSwarank.Text = swarank.Text;

            // Closing the popup right after a pick makes one click select and dismiss.
            ultraPopupControlContainer1.Close();
        }

        private void btnSwarank_Click(object sender, EventArgs e) {
            // Opens the list just inside the button's top-left corner, using (10,10) converted to
            // screen coordinates.
            ultraPopupControlContainer1.Show(btnSwarank, btnSwarank.PointToScreen(new System.Drawing.Point(10, 10)));
        }

        private void txtNachname_TextChanged(object sender, EventArgs e) {
            WP.ValidatePage();
        }

        private void boxPosition_ValueChanged(object sender, EventArgs e) {
            WP.ValidatePage();
        }

        #endregion

        #region page 2

        private void FillComboBoxes() {
            FormControls.FillComboBoxWithValues(cmbFamilienstand, Lang.ListMaritalStatus, 0, Lang.PromptSelect);
            FormControls.FillComboBoxWithValues(cmbGeschlecht, Lang.ListGender, 0, Lang.PromptSelect);
            FormControls.FillComboBoxWithValues(cmbQuelle, Lang.ListBirthtimeSource, 0, Lang.PromptSelect);
            FormControls.FillComboBoxWithValues(cmbGenauigkeit, Lang.ListBirthtimeRely, 0, Lang.PromptSelect);
        }

        /// <summary>
        /// All four combo boxes are wired to this one handler in InitializeComponent.
        /// </summary>
        private void cmbGeschlecht_SelectedIndexChanged(object sender, EventArgs e) {
            WP.ValidatePage();
        }

        #endregion

        #endregion

        #region IO properties

        #endregion

        #region helper methods

        #endregion

        #region clean-up methods

        #endregion

        #region Casts

        #endregion

        #region Overrides

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components owns the popup container and the styler, so they are disposed with the
            // form.
            if( disposing ) {
                if(components != null)
                    components.Dispose();
            }
            
            base.Dispose( disposing );
        }

        /// <summary>
        /// Places the Prior/Next/Cancel buttons in the tab control's SharedControls so every wizard
        /// page shows them. lvSwarank is added to the form but serves as the popup container's
        /// content. Layout and captions come from the resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmClientCreate));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.boxPosition = new SYMEVIO.Controls.PositionBoxEx();
            this.btnSwarank = new System.Windows.Forms.Button();
            this.boxDate = new SYMEVIO.Controls.AstroDateBoxEx();
            this.txtNachname = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtVorname = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.btnNext = new Infragistics.Win.Misc.UltraButton();
            this.btnPrior = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtBeruf = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbGenauigkeit = new System.Windows.Forms.ComboBox();
            this.cmbQuelle = new System.Windows.Forms.ComboBox();
            this.cmbGeschlecht = new System.Windows.Forms.ComboBox();
            this.cmbFamilienstand = new System.Windows.Forms.ComboBox();
            this.ultraPopupControlContainer1 = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.lvSwarank = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.inboxControlStyler1 = new Infragistics.Win.AppStyling.Runtime.InboxControlStyler(this.components);
            this.tcWizard = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcWizard)).BeginInit();
            this.tcWizard.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.AccessibleDescription = null;
            this.ultraTabPageControl1.AccessibleName = null;
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox4);
            this.ultraTabPageControl1.Font = null;
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.AccessibleDescription = null;
            this.ultraGroupBox4.AccessibleName = null;
            resources.ApplyResources(this.ultraGroupBox4, "ultraGroupBox4");
            this.ultraGroupBox4.BackgroundImage = null;
            this.ultraGroupBox4.Controls.Add(this.boxPosition);
            this.ultraGroupBox4.Controls.Add(this.btnSwarank);
            this.ultraGroupBox4.Controls.Add(this.boxDate);
            this.ultraGroupBox4.Controls.Add(this.txtNachname);
            this.ultraGroupBox4.Controls.Add(this.label3);
            this.ultraGroupBox4.Controls.Add(this.txtVorname);
            this.ultraGroupBox4.Controls.Add(this.label2);
            this.ultraGroupBox4.Controls.Add(this.label9);
            this.ultraGroupBox4.Font = null;
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            // 
            // boxPosition
            // 
            this.boxPosition.AccessibleDescription = null;
            this.boxPosition.AccessibleName = null;
            resources.ApplyResources(this.boxPosition, "boxPosition");
            this.boxPosition.BackgroundImage = null;
            this.boxPosition.Font = null;
            this.boxPosition.Name = "boxPosition";
            this.boxPosition.Value = null;
            this.boxPosition.ValueChanged += new System.EventHandler(this.boxPosition_ValueChanged);
            // 
            // btnSwarank
            // 
            this.btnSwarank.AccessibleDescription = null;
            this.btnSwarank.AccessibleName = null;
            resources.ApplyResources(this.btnSwarank, "btnSwarank");
            this.btnSwarank.BackgroundImage = null;
            this.btnSwarank.Font = null;
            this.btnSwarank.Name = "btnSwarank";
            this.inboxControlStyler1.SetStyleSettings(this.btnSwarank, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.btnSwarank.UseVisualStyleBackColor = true;
            this.btnSwarank.Click += new System.EventHandler(this.btnSwarank_Click);
            // 
            // boxDate
            // 
            this.boxDate.AccessibleDescription = null;
            this.boxDate.AccessibleName = null;
            resources.ApplyResources(this.boxDate, "boxDate");
            this.boxDate.BackgroundImage = null;
            this.boxDate.Font = null;
            this.boxDate.Name = "boxDate";
            this.boxDate.Value = null;
            this.boxDate.ValueChanged += new System.EventHandler(this.boxDate_ValueChanged);
            // 
            // txtNachname
            // 
            this.txtNachname.AccessibleDescription = null;
            this.txtNachname.AccessibleName = null;
            resources.ApplyResources(this.txtNachname, "txtNachname");
            this.txtNachname.BackgroundImage = null;
            this.txtNachname.Font = null;
            this.txtNachname.Name = "txtNachname";
            this.inboxControlStyler1.SetStyleSettings(this.txtNachname, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.txtNachname.TextChanged += new System.EventHandler(this.txtNachname_TextChanged);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            this.inboxControlStyler1.SetStyleSettings(this.label3, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // txtVorname
            // 
            this.txtVorname.AccessibleDescription = null;
            this.txtVorname.AccessibleName = null;
            resources.ApplyResources(this.txtVorname, "txtVorname");
            this.txtVorname.BackgroundImage = null;
            this.txtVorname.Font = null;
            this.txtVorname.Name = "txtVorname";
            this.inboxControlStyler1.SetStyleSettings(this.txtVorname, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            this.inboxControlStyler1.SetStyleSettings(this.label2, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Name = "label9";
            this.inboxControlStyler1.SetStyleSettings(this.label9, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnNext
            // 
            this.btnNext.AccessibleDescription = null;
            this.btnNext.AccessibleName = null;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.BackgroundImage = null;
            this.btnNext.Font = null;
            this.btnNext.Name = "btnNext";
            // 
            // btnPrior
            // 
            this.btnPrior.AccessibleDescription = null;
            this.btnPrior.AccessibleName = null;
            resources.ApplyResources(this.btnPrior, "btnPrior");
            this.btnPrior.BackgroundImage = null;
            this.btnPrior.Font = null;
            this.btnPrior.Name = "btnPrior";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.AccessibleDescription = null;
            this.ultraTabPageControl2.AccessibleName = null;
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl2.Controls.Add(this.btnCancel);
            this.ultraTabPageControl2.Controls.Add(this.btnNext);
            this.ultraTabPageControl2.Controls.Add(this.btnPrior);
            this.ultraTabPageControl2.Font = null;
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.AccessibleDescription = null;
            this.ultraGroupBox1.AccessibleName = null;
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.BackgroundImage = null;
            this.ultraGroupBox1.Controls.Add(this.txtBeruf);
            this.ultraGroupBox1.Controls.Add(this.label8);
            this.ultraGroupBox1.Controls.Add(this.label7);
            this.ultraGroupBox1.Controls.Add(this.label6);
            this.ultraGroupBox1.Controls.Add(this.label10);
            this.ultraGroupBox1.Controls.Add(this.label5);
            this.ultraGroupBox1.Controls.Add(this.cmbGenauigkeit);
            this.ultraGroupBox1.Controls.Add(this.cmbQuelle);
            this.ultraGroupBox1.Controls.Add(this.cmbGeschlecht);
            this.ultraGroupBox1.Controls.Add(this.cmbFamilienstand);
            this.ultraGroupBox1.Font = null;
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // txtBeruf
            // 
            this.txtBeruf.AccessibleDescription = null;
            this.txtBeruf.AccessibleName = null;
            resources.ApplyResources(this.txtBeruf, "txtBeruf");
            this.txtBeruf.BackgroundImage = null;
            this.txtBeruf.Font = null;
            this.txtBeruf.Name = "txtBeruf";
            this.inboxControlStyler1.SetStyleSettings(this.txtBeruf, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = null;
            this.label8.Name = "label8";
            this.inboxControlStyler1.SetStyleSettings(this.label8, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = null;
            this.label7.Name = "label7";
            this.inboxControlStyler1.SetStyleSettings(this.label7, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = null;
            this.label6.Name = "label6";
            this.inboxControlStyler1.SetStyleSettings(this.label6, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label10
            // 
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = null;
            this.label10.Name = "label10";
            this.inboxControlStyler1.SetStyleSettings(this.label10, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = null;
            this.label5.Name = "label5";
            this.inboxControlStyler1.SetStyleSettings(this.label5, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // cmbGenauigkeit
            // 
            this.cmbGenauigkeit.AccessibleDescription = null;
            this.cmbGenauigkeit.AccessibleName = null;
            resources.ApplyResources(this.cmbGenauigkeit, "cmbGenauigkeit");
            this.cmbGenauigkeit.BackgroundImage = null;
            this.cmbGenauigkeit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGenauigkeit.Font = null;
            this.cmbGenauigkeit.FormattingEnabled = true;
            this.cmbGenauigkeit.Name = "cmbGenauigkeit";
            this.inboxControlStyler1.SetStyleSettings(this.cmbGenauigkeit, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.cmbGenauigkeit.SelectedIndexChanged += new System.EventHandler(this.cmbGeschlecht_SelectedIndexChanged);
            // 
            // cmbQuelle
            // 
            this.cmbQuelle.AccessibleDescription = null;
            this.cmbQuelle.AccessibleName = null;
            resources.ApplyResources(this.cmbQuelle, "cmbQuelle");
            this.cmbQuelle.BackgroundImage = null;
            this.cmbQuelle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQuelle.Font = null;
            this.cmbQuelle.FormattingEnabled = true;
            this.cmbQuelle.Name = "cmbQuelle";
            this.inboxControlStyler1.SetStyleSettings(this.cmbQuelle, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.cmbQuelle.SelectedIndexChanged += new System.EventHandler(this.cmbGeschlecht_SelectedIndexChanged);
            // 
            // cmbGeschlecht
            // 
            this.cmbGeschlecht.AccessibleDescription = null;
            this.cmbGeschlecht.AccessibleName = null;
            resources.ApplyResources(this.cmbGeschlecht, "cmbGeschlecht");
            this.cmbGeschlecht.BackgroundImage = null;
            this.cmbGeschlecht.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGeschlecht.Font = null;
            this.cmbGeschlecht.FormattingEnabled = true;
            this.cmbGeschlecht.Name = "cmbGeschlecht";
            this.inboxControlStyler1.SetStyleSettings(this.cmbGeschlecht, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.cmbGeschlecht.SelectedIndexChanged += new System.EventHandler(this.cmbGeschlecht_SelectedIndexChanged);
            // 
            // cmbFamilienstand
            // 
            this.cmbFamilienstand.AccessibleDescription = null;
            this.cmbFamilienstand.AccessibleName = null;
            resources.ApplyResources(this.cmbFamilienstand, "cmbFamilienstand");
            this.cmbFamilienstand.BackgroundImage = null;
            this.cmbFamilienstand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFamilienstand.Font = null;
            this.cmbFamilienstand.FormattingEnabled = true;
            this.cmbFamilienstand.Name = "cmbFamilienstand";
            this.inboxControlStyler1.SetStyleSettings(this.cmbFamilienstand, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.cmbFamilienstand.SelectedIndexChanged += new System.EventHandler(this.cmbGeschlecht_SelectedIndexChanged);
            // 
            // ultraPopupControlContainer1
            // 
            this.ultraPopupControlContainer1.PopupControl = this.lvSwarank;
            // 
            // lvSwarank
            // 
            this.lvSwarank.AccessibleDescription = null;
            this.lvSwarank.AccessibleName = null;
            this.lvSwarank.Activation = System.Windows.Forms.ItemActivation.OneClick;
            resources.ApplyResources(this.lvSwarank, "lvSwarank");
            this.lvSwarank.BackgroundImage = null;
            this.lvSwarank.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvSwarank.Font = null;
            this.lvSwarank.FullRowSelect = true;
            this.lvSwarank.GridLines = true;
            this.lvSwarank.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvSwarank.MultiSelect = false;
            this.lvSwarank.Name = "lvSwarank";
            this.inboxControlStyler1.SetStyleSettings(this.lvSwarank, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.lvSwarank.UseCompatibleStateImageBehavior = false;
            this.lvSwarank.View = System.Windows.Forms.View.Details;
            this.lvSwarank.SelectedIndexChanged += new System.EventHandler(this.lvSwarank_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // tcWizard
            // 
            this.tcWizard.AccessibleDescription = null;
            this.tcWizard.AccessibleName = null;
            resources.ApplyResources(this.tcWizard, "tcWizard");
            this.tcWizard.BackgroundImage = null;
            this.tcWizard.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcWizard.Controls.Add(this.ultraTabPageControl1);
            this.tcWizard.Controls.Add(this.ultraTabPageControl2);
            this.tcWizard.Font = null;
            this.tcWizard.Name = "tcWizard";
            this.tcWizard.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.btnCancel,
            this.btnNext,
            this.btnPrior});
            this.tcWizard.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcWizard.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            ultraTab4.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(ultraTab4, "ultraTab4");
            ultraTab4.ForceApplyResources = "";
            ultraTab5.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab5, "ultraTab5");
            ultraTab5.ForceApplyResources = "";
            this.tcWizard.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab4,
            ultraTab5});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.AccessibleDescription = null;
            this.ultraTabSharedControlsPage1.AccessibleName = null;
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Controls.Add(this.btnCancel);
            this.ultraTabSharedControlsPage1.Controls.Add(this.btnNext);
            this.ultraTabSharedControlsPage1.Controls.Add(this.btnPrior);
            this.ultraTabSharedControlsPage1.Font = null;
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // frmClientCreate
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = null;
            this.Controls.Add(this.tcWizard);
            this.Controls.Add(this.lvSwarank);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClientCreate";
            this.ShowInTaskbar = false;
            this.inboxControlStyler1.SetStyleSettings(this, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcWizard)).EndInit();
            this.tcWizard.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
