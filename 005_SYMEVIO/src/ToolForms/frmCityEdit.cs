/*
 * A modal dialog for creating or editing a user city. Start loads the country list and, when given
 * an ID, fills the fields from the stored record. It then shows the form and, on OK, saves through
 * DataCmd.Item.Atlas and returns the city name, or null otherwise. A city is linked either to an
 * atlas city picked from a search list or to a manual time zone and DST value. Each edit handler
 * re-runs CheckOK so the OK button reflects the current inputs, and CityID decides whether saving
 * edits or adds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using SYMEVIOCore;
using TorraVex;
using VelteVo;

namespace SYMEVIO.ToolForms
{
    public class frmCityEdit : Form
    {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.AppStyling.Runtime.InboxControlStyler inboxControlStyler1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbCountry;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbProvince;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.RadioButton rbAtlasCity;
        private System.Windows.Forms.RadioButton rbManual;
        private Infragistics.Win.Misc.UltraGroupBox gbAtlasCity;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private SYMEVIO.Controls.DegreeBox dbLatitude;
        private SYMEVIO.Controls.DegreeBox dbLongitude;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Capped at 2 by InitializeComponent; on save its value goes through Atlas.DSTToZoneIndex.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudDST;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraGroupBox gbManual;
        /// <summary>
        /// Single-select search result list; each item's Tag holds a SYMEVIOCore.CityIdentifier,
        /// whose CityID Save uses as the atlas ID.
        /// </summary>
        private System.Windows.Forms.ListView lvAtlasCity;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        /// <summary>
        /// Search input, not a caption: more than 2 characters of text fill lvAtlasCity with
        /// matches.
        /// </summary>
        private System.Windows.Forms.TextBox labOrt;
        private System.Windows.Forms.Label label8;
        private SYMEVIO.Controls.TimeZoneUC timeZoneUC1;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCityEdit));
            this.inboxControlStyler1 = new Infragistics.Win.AppStyling.Runtime.InboxControlStyler(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbCountry = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbProvince = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.rbAtlasCity = new System.Windows.Forms.RadioButton();
            this.rbManual = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.nudDST = new System.Windows.Forms.NumericUpDown();
            this.lvAtlasCity = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.labOrt = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dbLongitude = new SYMEVIO.Controls.DegreeBox();
            this.dbLatitude = new SYMEVIO.Controls.DegreeBox();
            this.gbAtlasCity = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.gbManual = new Infragistics.Win.Misc.UltraGroupBox();
            this.timeZoneUC1 = new SYMEVIO.Controls.TimeZoneUC();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAtlasCity)).BeginInit();
            this.gbAtlasCity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbManual)).BeginInit();
            this.gbManual.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.inboxControlStyler1.SetStyleSettings(this.label1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.inboxControlStyler1.SetStyleSettings(this.txtName, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.inboxControlStyler1.SetStyleSettings(this.label2, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // cmbCountry
            // 
            this.cmbCountry.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCountry, "cmbCountry");
            this.cmbCountry.Name = "cmbCountry";
            this.inboxControlStyler1.SetStyleSettings(this.cmbCountry, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.cmbCountry.SelectedIndexChanged += new System.EventHandler(this.cmbCountry_SelectedIndexChanged);
            this.cmbCountry.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.inboxControlStyler1.SetStyleSettings(this.label3, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // cmbProvince
            // 
            this.cmbProvince.FormattingEnabled = true;
            resources.ApplyResources(this.cmbProvince, "cmbProvince");
            this.cmbProvince.Name = "cmbProvince";
            this.inboxControlStyler1.SetStyleSettings(this.cmbProvince, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.cmbProvince.SelectedIndexChanged += new System.EventHandler(this.cmbProvince_SelectedIndexChanged);
            this.cmbProvince.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.inboxControlStyler1.SetStyleSettings(this.btnOk, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.inboxControlStyler1.SetStyleSettings(this.btnAbbrechen, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // rbAtlasCity
            // 
            resources.ApplyResources(this.rbAtlasCity, "rbAtlasCity");
            this.rbAtlasCity.Name = "rbAtlasCity";
            this.inboxControlStyler1.SetStyleSettings(this.rbAtlasCity, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.rbAtlasCity.TabStop = true;
            this.rbAtlasCity.UseVisualStyleBackColor = true;
            this.rbAtlasCity.CheckedChanged += new System.EventHandler(this.rbAtlasCity_CheckedChanged);
            // 
            // rbManual
            // 
            resources.ApplyResources(this.rbManual, "rbManual");
            this.rbManual.Name = "rbManual";
            this.inboxControlStyler1.SetStyleSettings(this.rbManual, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.rbManual.TabStop = true;
            this.rbManual.UseVisualStyleBackColor = true;
            this.rbManual.CheckedChanged += new System.EventHandler(this.rbManual_CheckedChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.inboxControlStyler1.SetStyleSettings(this.label4, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.inboxControlStyler1.SetStyleSettings(this.label5, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.inboxControlStyler1.SetStyleSettings(this.label6, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.inboxControlStyler1.SetStyleSettings(this.label7, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // nudDST
            // 
            resources.ApplyResources(this.nudDST, "nudDST");
            this.nudDST.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudDST.Name = "nudDST";
            this.inboxControlStyler1.SetStyleSettings(this.nudDST, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // lvAtlasCity
            // 
            this.lvAtlasCity.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lvAtlasCity.FullRowSelect = true;
            this.lvAtlasCity.HideSelection = false;
            resources.ApplyResources(this.lvAtlasCity, "lvAtlasCity");
            this.lvAtlasCity.MultiSelect = false;
            this.lvAtlasCity.Name = "lvAtlasCity";
            this.inboxControlStyler1.SetStyleSettings(this.lvAtlasCity, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.lvAtlasCity.UseCompatibleStateImageBehavior = false;
            this.lvAtlasCity.View = System.Windows.Forms.View.Details;
            this.lvAtlasCity.SelectedIndexChanged += new System.EventHandler(this.lvAtlasCity_SelectedIndexChanged);
            this.lvAtlasCity.DoubleClick += new System.EventHandler(this.lvAtlasCity_DoubleClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // labOrt
            // 
            resources.ApplyResources(this.labOrt, "labOrt");
            this.labOrt.Name = "labOrt";
            this.inboxControlStyler1.SetStyleSettings(this.labOrt, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.labOrt.TextChanged += new System.EventHandler(this.labOrt_TextChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.inboxControlStyler1.SetStyleSettings(this.label8, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // dbLongitude
            // 
            this.dbLongitude.BackColor = System.Drawing.SystemColors.Window;
            this.dbLongitude.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.dbLongitude.IsLatitude = false;
            resources.ApplyResources(this.dbLongitude, "dbLongitude");
            this.dbLongitude.Name = "dbLongitude";
            this.inboxControlStyler1.SetStyleSettings(this.dbLongitude, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // dbLatitude
            // 
            this.dbLatitude.BackColor = System.Drawing.SystemColors.Window;
            this.dbLatitude.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.dbLatitude.IsLatitude = true;
            resources.ApplyResources(this.dbLatitude, "dbLatitude");
            this.dbLatitude.Name = "dbLatitude";
            this.inboxControlStyler1.SetStyleSettings(this.dbLatitude, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // gbAtlasCity
            // 
            this.gbAtlasCity.Controls.Add(this.lvAtlasCity);
            this.gbAtlasCity.Controls.Add(this.labOrt);
            this.gbAtlasCity.Controls.Add(this.label8);
            resources.ApplyResources(this.gbAtlasCity, "gbAtlasCity");
            this.gbAtlasCity.Name = "gbAtlasCity";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.cmbProvince);
            this.ultraGroupBox2.Controls.Add(this.label1);
            this.ultraGroupBox2.Controls.Add(this.txtName);
            this.ultraGroupBox2.Controls.Add(this.label2);
            this.ultraGroupBox2.Controls.Add(this.cmbCountry);
            this.ultraGroupBox2.Controls.Add(this.dbLongitude);
            this.ultraGroupBox2.Controls.Add(this.label3);
            this.ultraGroupBox2.Controls.Add(this.dbLatitude);
            this.ultraGroupBox2.Controls.Add(this.label4);
            this.ultraGroupBox2.Controls.Add(this.label5);
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            // 
            // gbManual
            // 
            this.gbManual.Controls.Add(this.timeZoneUC1);
            this.gbManual.Controls.Add(this.label6);
            this.gbManual.Controls.Add(this.label7);
            this.gbManual.Controls.Add(this.nudDST);
            resources.ApplyResources(this.gbManual, "gbManual");
            this.gbManual.Name = "gbManual";
            // 
            // timeZoneUC1
            // 
            this.timeZoneUC1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.timeZoneUC1, "timeZoneUC1");
            this.timeZoneUC1.Name = "timeZoneUC1";
            this.timeZoneUC1.Time = System.TimeSpan.Parse("00:00:00");
            this.timeZoneUC1.TimeDecimal = 0F;
            // 
            // frmCityEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.gbManual);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.gbAtlasCity);
            this.Controls.Add(this.rbManual);
            this.Controls.Add(this.rbAtlasCity);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCityEdit";
            this.ShowInTaskbar = false;
            this.inboxControlStyler1.SetStyleSettings(this, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAtlasCity)).EndInit();
            this.gbAtlasCity.ResumeLayout(false);
            this.gbAtlasCity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbManual)).EndInit();
            this.gbManual.ResumeLayout(false);
            this.gbManual.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Variablen

        /// <summary>
        /// Null means Save adds a new user city; a value means that city is edited. DisplayCity
        /// resets it to null when no record is found, which turns the dialog into an add.
        /// </summary>
        private int? CityID = null;

        #endregion

        #region Konstruktor

        public frmCityEdit()
        {
            InitializeComponent();                                             
            Code.symevioTools.CommitTypedValue(nudDST);
        }

        #endregion

        #region Start

        /// <summary>
        /// Returns the city name after a confirmed save, or null on cancel or when the inputs fail
        /// CheckOK. The countries are loaded before DisplayCity so that DisplayCity can select its
        /// stored country among the combo entries.
        /// </summary>
        public string Start(int? CityID)
        {
            this.CityID = CityID;
            DisplayCountries();
            if (CityID != null)
            {
                DisplayCity();
            }
            // Sets the OK button state for the loaded values before the dialog is shown.
            CheckOK();            
            if (this.ShowDialog() == DialogResult.OK)
            {
                // Validation runs again after the dialog closes, before anything is written.
                if (!CheckOK())
                {
                    return null;
                }
                Save();
                return this.txtName.Text;
            }            
            else return null;
        }

        /// <summary>
        /// Disables OK first so every early return leaves it off. It is enabled only when all rules
        /// pass: a name of at least 3 characters, non-empty country and province text other than
        /// the prompt entry, and either
        /// exactly one selected atlas city or manual mode.
        /// </summary>
        private bool CheckOK()
        {
            this.btnOk.Enabled = false;

            //Name
            if (this.txtName.Text.Length < 3)
            {
                return false;
            }

            //Land
            if (this.cmbCountry.Text.Length < 1 || this.cmbCountry.Text == Lang.FrmCityEditPromptSelectCountry)
            {
                return false;
            }

            //Provinz
            // Without a listed country the province box shows the country prompt.
            if (this.cmbProvince.Text.Length < 1 || this.cmbProvince.Text == Lang.FrmCityEditPromptSelectProvince
                || this.cmbProvince.Text == Lang.FrmCityEditPromptSelectCountry)
            {
                return false;
            }

            //AtlasCity
            if (this.rbAtlasCity.Checked)
            {
                if (lvAtlasCity.SelectedItems.Count != 1)
                {
                    return false;
                }
            }
            else
            {
                if (!this.rbManual.Checked)
                {
                    return false; //oder keine Einstellung gewählt
                }
            }
            btnOk.Enabled = true;
            return true;
        }

        #endregion

        #region Display


        /// <summary>
        /// Zeigt den Orte für bestimmte CityID an
        /// </summary>
        private void DisplayCity()
        {
            if (CityID == null) 
            {
                return;
            }

            // Reads the stored user city; if the row is missing, CityID is cleared so a later save
            // adds instead of edits.
            HashRow row = DataCmd.Item.Atlas.GetCity(CityID.Value, true); 
            if (row == null)
            {
                CityID = null;
                return;
            }

            
            txtName.Text = row.ReadString("cityname");

            //Country
            if (Convert.ToInt32(row["countryid"])>-1)
            {
                // A country ID above -1 selects the listed entry. A value of -1, which Save writes
                // for names typed into the combo, falls through to restoring the stored text
                // below.
                VelteVo.IdentifiedTools.SelectID(cmbCountry, Convert.ToInt32(row["countryid"]));
            }
            else
            {
                cmbCountry.Text = row["countryname"].ToString();
            }
            //Province
            if (Convert.ToInt32(row["provinceid"]) > -1)
            {
                VelteVo.IdentifiedTools.SelectID(cmbProvince, Convert.ToInt32(row["provinceid"])); 
            }
            else
            {
                cmbProvince.Text = row["provincename"].ToString();
            }
            
            // Positions are stored as atlas integers and converted to Degree values for the
            // DegreeBox controls; Save passes the Degree values on as they are.
            dbLongitude.Value = (Atlas.AtlasPositionToDegree(Convert.ToInt32(row["longitude"])));
            dbLatitude.Value = (Atlas.AtlasPositionToDegree(Convert.ToInt32(row["latitude"])));

            // A non-null atlas ID means the city is linked to an atlas city; otherwise its own
            // time zone fields are shown in manual mode.
            int? AtlasID = Conv.ToNullInt32(row["atlasid"]); //entweder atlascity
            if (AtlasID!=null)
            {
                rbAtlasCity.Checked = true;

                HashRow atlasCity = DataCmd.Item.Atlas.GetCity(AtlasID.Value, false);
                if (atlasCity == null)
                {
                    return;
                }
                // The list is replaced by just the linked atlas city, which is then selected.
                // CheckOK therefore sees exactly one selection, and Save can read its Tag.
                lvAtlasCity.Items.Clear();

                var item = lvAtlasCity.Items.Add(atlasCity["cityname"].ToString());

                item.SubItems.Add(atlasCity["provincename"].ToString());
                item.SubItems.Add(atlasCity["countryname"].ToString());

                item.SubItems.Add(Atlas.AtlasPositionToDegree(Convert.ToInt32(atlasCity["latitude"])).ToWorldPositionString(false));        
                item.SubItems.Add(Atlas.AtlasPositionToDegree(Convert.ToInt32(atlasCity["longitude"])).ToWorldPositionString(true));

                item.Tag = new SYMEVIOCore.CityIdentifier(Convert.ToInt32(atlasCity["id"]), Convert.ToByte(row["isuser"]));     
                item.Selected = true;
            }
            else //oder manuel
            {   
                rbManual.Checked = true;               
                
                // Turns the stored atlas time zone and zone index back into the hours and DST
                // count that the manual controls edit; Save applies the inverse conversions.
                timeZoneUC1.TimeDecimal = Convert.ToSingle(Atlas.AtlasTZToTimeZone(Convert.ToInt32(row["timezone"])));
                nudDST.Value = Convert.ToDecimal(Atlas.ZoneIndexToDST(Convert.ToInt32(row["zoneindex"])));
            }            
        }

        #endregion

        #region Save

        /// <summary>
        /// Returns false without writing when neither mode applies or the selected atlas city
        /// cannot be read. In atlas mode the time zone and zone index are copied as stored from the
        /// atlas row. In manual mode they are converted from the controls, so both paths hand
        /// atlas-format values to the data layer.
        /// </summary>
        private bool Save()
        {
            int? atlasid = null;
            double Timezone = 0;
            int DST = 0;

            if (this.rbAtlasCity.Checked && lvAtlasCity.SelectedItems.Count == 1)
            {
                atlasid = ((SYMEVIOCore.CityIdentifier)lvAtlasCity.SelectedItems[0].Tag).CityID;
                HashRow atlascity = DataCmd.Item.Atlas.GetCity(atlasid.Value, false);
                if (atlascity == null)
                {
                    return false;
                }
                Timezone = Convert.ToInt32(atlascity["timezone"]);
                DST = Convert.ToInt32(atlascity["zoneindex"]);

            }
            else if (this.rbManual.Checked)
            {
                Timezone = Atlas.TimeZoneToAtlasTZ(Convert.ToDouble(this.timeZoneUC1.TimeDecimal));
                DST = Atlas.DSTToZoneIndex(Convert.ToInt32(this.nudDST.Value));
            }
            else { return false; }

            Degree longitude = dbLongitude.Value; 
            Degree latitude = dbLatitude.Value;

            //Für Einträge welche in den Combo geschrieben wurden 

            IdentifiedItem<int> country;
            // A SelectedItem of type IdentifiedItem<int> is a listed entry with its real ID.
            // Anything else, such as text typed into the combo, becomes an item carrying the combo
            // text with ID -1.
            if (cmbCountry.SelectedItem is IdentifiedItem<int>)
            {
                country = (IdentifiedItem<int>)cmbCountry.SelectedItem;
            }
            else
            {
                country = new IdentifiedItem<int>(cmbCountry.Text, -1);
            }

            IdentifiedItem<int> provinz;
            if (cmbProvince.SelectedItem is IdentifiedItem<int>)
            {
                provinz = (IdentifiedItem<int>)cmbProvince.SelectedItem;
            }
            else
            {
                provinz = new IdentifiedItem<int>(cmbProvince.Text, -1);
            }

            // Editing also passes the new city, province and country names to
            // ClientPosition.UpdatePositionName for this city ID; adding has no such step.
            if (CityID != null)
            {
                DataCmd.Item.Atlas.EditUserCity((int)CityID, atlasid, country.Text, provinz.Text, txtName.Text,
                    longitude, latitude, DST, Timezone, country.Value, provinz.Value);

                ClientPosition.UpdatePositionName(CityID.Value, txtName.Text, provinz.Text, country.Text);
            } 
            else
            {
                DataCmd.Item.Atlas.AddUserCity(atlasid, country.Text, provinz.Text, txtName.Text,
                    longitude, latitude, DST, Timezone, country.Value, provinz.Value);                 
            }

            return true;  
        }

        #endregion
        
        #region Find

        /// <summary>
        /// Replaces the list with the search results for OrtName, with repainting suspended between
        /// BeginUpdate and EndUpdate. Clearing the list drops any selection, so in atlas mode
        /// CheckOK fails until a new row is picked. The last two columns show latitude and
        /// longitude formatted with ToWorldPositionString, as in DisplayCity.
        /// </summary>
        private void DisplayOrte(string OrtName)
        {
            lvAtlasCity.BeginUpdate();
            lvAtlasCity.Items.Clear();

            DataTable cities = DataCmd.Item.Atlas.FindCities(OrtName,true,false); //ohne Länder und Provinzen

            foreach (DataRow row in cities.Rows)
            {
                var item = lvAtlasCity.Items.Add(row["cityname"].ToString());

                item.SubItems.Add(row["provincename"].ToString());
                item.SubItems.Add(row["countryname"].ToString());

                item.SubItems.Add(Atlas.AtlasPositionToDegree(Convert.ToInt32(row["latitude"])).ToWorldPositionString(false));
                item.SubItems.Add(Atlas.AtlasPositionToDegree(Convert.ToInt32(row["longitude"])).ToWorldPositionString(true));

                // Save reads this identifier back and uses its CityID as the atlas ID.
                item.Tag = new SYMEVIOCore.CityIdentifier(Convert.ToInt32(row["id"]),Convert.ToByte( row["isuser"]));
            }
            cities.Dispose(); 

            lvAtlasCity.EndUpdate();
        }

        #endregion

        #region Country/Province

        /// <summary>
        /// The prompt is inserted at index 0 after filling, so index 0 means no country is chosen.
        /// Setting it raises cmbCountry_SelectedIndexChanged whenever the index changes, which
        /// refreshes the province list.
        /// </summary>
        private void DisplayCountries()
        {
            DataTable countries = DataCmd.Item.Atlas.ReadCountries();
            VelteVo.IdentifiedTools.FillComboWithIdentifiedIds(cmbCountry, countries, "name", "id"); 
            countries.Dispose(); 

            cmbCountry.Items.Insert(0, Lang.FrmCityEditPromptSelectCountry);
            cmbCountry.SelectedIndex = 0;
        }


        /// <summary>
        /// Index 0 (the prompt) or -1 (no selection) leaves only the country prompt in cmbProvince,
        /// which CheckOK rejects. Otherwise, for example at index 2, SelectedItem is cast to
        /// IdentifiedItem&lt;int&gt;, and its Value selects the provinces to load, with the
        /// province prompt placed at index 0.
        /// </summary>
        private void DisplayProvinces()
        {
            if (cmbCountry.SelectedIndex < 1)
            {
                cmbProvince.Items.Clear();
                cmbProvince.Items.Add(Lang.FrmCityEditPromptSelectCountry); 
                cmbProvince.EndUpdate();
                cmbProvince.SelectedIndex = 0;
                return;
            }

            DataTable provinces = DataCmd.Item.Atlas.ReadProvinces(((IdentifiedItem<int>)cmbCountry.SelectedItem).Value);
            VelteVo.IdentifiedTools.FillComboWithIdentifiedIds(cmbProvince, provinces, "name", "id"); 
            
            provinces.Dispose();

            cmbProvince.Items.Insert(0, Lang.FrmCityEditPromptSelectProvince);
            cmbProvince.SelectedIndex = 0;
        }

        #endregion

        #region GUI-Stuff


        /// <summary>
        /// Switches to atlas mode: enables the search group, disables the manual time zone group
        /// and refreshes the OK state.
        /// </summary>
        private void rbAtlasCity_CheckedChanged(object sender, EventArgs e)
        {                   
            this.gbManual.Enabled = false;        
            this.gbAtlasCity.Enabled = true;
            CheckOK();
        }

        /// <summary>
        /// Switches to manual mode: enables the time zone and DST group, disables the search group
        /// and refreshes the OK state.
        /// </summary>
        private void rbManual_CheckedChanged(object sender, EventArgs e)
        {           
            this.gbManual.Enabled = true;
            this.gbAtlasCity.Enabled = false;  
            CheckOK();
        }

        /// <summary>
        /// DialogResult is set only when the inputs are valid; setting it closes the modal dialog,
        /// and Start then goes on to save.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (CheckOK())
            {
                this.DialogResult = DialogResult.OK;
            }           
        }

        /// <summary>
        /// A search starts at 3 characters: "Be" leaves the list unchanged, while "Ber" runs
        /// DisplayOrte. CheckOK runs in either case.
        /// </summary>
        private void labOrt_TextChanged(object sender, EventArgs e)
        { 
            if (labOrt.Text.Length > 2)
            {
                DisplayOrte(labOrt.Text);
            }
            CheckOK();
        }

        private void lvAtlasCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckOK();
        }

        private void lvAtlasCity_DoubleClick(object sender, EventArgs e)
        {
          
        }

        #endregion

        /// <summary>
        /// DisplayProvinces resets cmbProvince to a prompt in both of its branches, so a province
        /// must be picked again after every country change.
        /// </summary>
        private void cmbCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            DisplayProvinces();
            CheckOK();
        }

        private void cmbProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckOK();
        }

        /// <summary>
        /// Shared by the TextChanged events of txtName, cmbCountry and cmbProvince, so names typed
        /// into the combos are validated as well.
        /// </summary>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            CheckOK();
        }
    }
} 
