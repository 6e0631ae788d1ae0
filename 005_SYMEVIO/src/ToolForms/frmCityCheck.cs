/*
 * A fixed-size dialog for looking up atlas cities. Typing more than two characters into the search
 * box runs DataCmd.Item.Atlas.FindCities. Each match is listed with its province, its country and
 * its latitude and longitude as degree strings. Start shows the form modally; its one button
 * closes it with DialogResult OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data;

using Infragistics.Win.Misc;
using SYMEVIOCore;

using TorraVex;
using TorraVex.Date;
using Infragistics.Win.AppStyling;
using Infragistics.Win;

namespace SYMEVIO.ToolForms
{
    /// <summary>
    /// Zusammenfassung für frmCityCheck.
    /// </summary>
    public class frmCityCheck : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the styler, so Dispose releases it with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.ListView lvAtlasCity;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private Infragistics.Win.AppStyling.Runtime.InboxControlStyler inboxControlStyler1;
        private System.Windows.Forms.TextBox labOrt;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
            
        
        public frmCityCheck()
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();
        }

        /// <summary>
        /// Blocks until the dialog closes; the dialog result is not returned.
        /// </summary>
        public void Start()
        {
            this.ShowDialog();
        }

        /// <summary>
        /// Clears and refills the list inside BeginUpdate and EndUpdate, so it is redrawn once.
        /// </summary>
        private void DisplayOrte(string OrtName)
        {
            this.lvAtlasCity.BeginUpdate();
            this.lvAtlasCity.Items.Clear();

            DataTable t = DataCmd.Item.Atlas.FindCities(OrtName, true, false);
            ListViewItem Itm;

            foreach (DataRow r in t.Rows)
            {
                Itm = this.lvAtlasCity.Items.Add(r["cityname"].ToString());
                Itm.SubItems.Add(r["provincename"].ToString());
                Itm.SubItems.Add(r["countryname"].ToString());
                // The stored integer positions are converted to degrees; latitude is formatted
                // with false and longitude with true.
                Itm.SubItems.Add(SYMEVIOCore.Atlas.AtlasPositionToDegree(System.Convert.ToInt32(r["latitude"])).ToWorldPositionString(false));
                Itm.SubItems.Add(SYMEVIOCore.Atlas.AtlasPositionToDegree(System.Convert.ToInt32(r["longitude"])).ToWorldPositionString(true));
                
                // Each row keeps a CityIdentifier built from the row's id and isuser value.
                Itm.Tag = new CityIdentifier(System.Convert.ToInt32(r["id"]), System.Convert.ToByte(r["isuser"]));
            }
            t.Dispose();

            this.lvAtlasCity.EndUpdate();
        }

        private void textBox1_TextChanged(object sender, System.EventArgs e)
        {
            // With three or more characters the list is refreshed; shorter text runs no search and
            // leaves the previous results showing.
            if (this.labOrt.Text.Length > 2)
            {
                DisplayOrte(this.labOrt.Text);
            }
        }


        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SYMEVIO.ToolForms.frmCityCheck));
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lvAtlasCity = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.labOrt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.inboxControlStyler1 = new Infragistics.Win.AppStyling.Runtime.InboxControlStyler(this.components);
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.AccessibleDescription = null;
            this.ultraGroupBox1.AccessibleName = null;
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.BackgroundImage = null;
            this.ultraGroupBox1.Controls.Add(this.lvAtlasCity);
            this.ultraGroupBox1.Controls.Add(this.labOrt);
            this.ultraGroupBox1.Controls.Add(this.label4);
            this.ultraGroupBox1.Font = null;
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // lvAtlasCity
            // 
            this.lvAtlasCity.AccessibleDescription = null;
            this.lvAtlasCity.AccessibleName = null;
            resources.ApplyResources(this.lvAtlasCity, "lvAtlasCity");
            this.lvAtlasCity.BackgroundImage = null;
            this.lvAtlasCity.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lvAtlasCity.Font = null;
            this.lvAtlasCity.FullRowSelect = true;
            this.lvAtlasCity.MultiSelect = false;
            this.lvAtlasCity.Name = "lvAtlasCity";
            this.inboxControlStyler1.SetStyleSettings(this.lvAtlasCity, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.lvAtlasCity.UseCompatibleStateImageBehavior = false;
            this.lvAtlasCity.View = System.Windows.Forms.View.Details;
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
            this.labOrt.AccessibleDescription = null;
            this.labOrt.AccessibleName = null;
            resources.ApplyResources(this.labOrt, "labOrt");
            this.labOrt.BackgroundImage = null;
            this.labOrt.Font = null;
            this.labOrt.Name = "labOrt";
            this.inboxControlStyler1.SetStyleSettings(this.labOrt, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.labOrt.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            this.inboxControlStyler1.SetStyleSettings(this.label4, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // ultraButton1
            // 
            this.ultraButton1.AccessibleDescription = null;
            this.ultraButton1.AccessibleName = null;
            resources.ApplyResources(this.ultraButton1, "ultraButton1");
            this.ultraButton1.BackgroundImage = null;
            this.ultraButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButton1.Font = null;
            this.ultraButton1.Name = "ultraButton1";
            // 
            // frmCityCheck
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = null;
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.ultraGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCityCheck";
            this.inboxControlStyler1.SetStyleSettings(this, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


 
    }
}
