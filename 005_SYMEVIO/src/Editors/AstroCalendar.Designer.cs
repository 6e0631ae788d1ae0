namespace SYMEVIO.Editors
{
    partial class AstroCalendar
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AstroCalendar));
            TenTec.Windows.iGridLib.iGColPattern iGColPattern1 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern2 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern3 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern4 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern5 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern6 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern7 = new TenTec.Windows.iGridLib.iGColPattern();
            this.iGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.cmbMonth = new System.Windows.Forms.ComboBox();
            this.udYear = new System.Windows.Forms.NumericUpDown();
            this.Tab = new TenTec.Windows.iGridLib.iGrid("IGRID_LICENSE_KEY_PLACEHOLDER");
            this.iGrid1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            ((System.ComponentModel.ISupportInitialize)(this.udYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tab)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbMonth
            // 
            this.cmbMonth.AccessibleDescription = null;
            this.cmbMonth.AccessibleName = null;
            resources.ApplyResources(this.cmbMonth, "cmbMonth");
            this.cmbMonth.BackgroundImage = null;
            this.cmbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonth.Font = null;
            this.cmbMonth.FormattingEnabled = true;
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.SelectedIndexChanged += new System.EventHandler(this.udYear_ValueChanged);
            // 
            // udYear
            // 
            this.udYear.AccessibleDescription = null;
            this.udYear.AccessibleName = null;
            resources.ApplyResources(this.udYear, "udYear");
            this.udYear.Font = null;
            this.udYear.Name = "udYear";
            this.udYear.ValueChanged += new System.EventHandler(this.udYear_ValueChanged);
            // 
            // Tab
            // 
            this.Tab.AccessibleDescription = null;
            this.Tab.AccessibleName = null;
            resources.ApplyResources(this.Tab, "Tab");
            this.Tab.AutoResizeCols = true;
            this.Tab.BackgroundImage = null;
            iGColPattern1.AllowGrouping = false;
            iGColPattern1.AllowMoving = false;
            iGColPattern1.CellStyle = this.iGrid1DefaultCellStyle;
            iGColPattern1.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            iGColPattern1.DefaultCellValue = null;
            resources.ApplyResources(iGColPattern1, "iGColPattern1");
            iGColPattern2.AllowGrouping = false;
            iGColPattern2.AllowMoving = false;
            iGColPattern2.CellStyle = this.iGrid1DefaultCellStyle;
            iGColPattern2.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            iGColPattern2.DefaultCellValue = null;
            resources.ApplyResources(iGColPattern2, "iGColPattern2");
            iGColPattern3.AllowGrouping = false;
            iGColPattern3.AllowMoving = false;
            iGColPattern3.CellStyle = this.iGrid1DefaultCellStyle;
            iGColPattern3.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            iGColPattern3.DefaultCellValue = null;
            resources.ApplyResources(iGColPattern3, "iGColPattern3");
            iGColPattern4.AllowGrouping = false;
            iGColPattern4.AllowMoving = false;
            iGColPattern4.CellStyle = this.iGrid1DefaultCellStyle;
            iGColPattern4.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            iGColPattern4.DefaultCellValue = null;
            resources.ApplyResources(iGColPattern4, "iGColPattern4");
            iGColPattern5.AllowGrouping = false;
            iGColPattern5.AllowMoving = false;
            iGColPattern5.CellStyle = this.iGrid1DefaultCellStyle;
            iGColPattern5.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            iGColPattern5.DefaultCellValue = null;
            resources.ApplyResources(iGColPattern5, "iGColPattern5");
            iGColPattern6.AllowGrouping = false;
            iGColPattern6.AllowMoving = false;
            iGColPattern6.CellStyle = this.iGrid1DefaultCellStyle;
            iGColPattern6.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            iGColPattern6.DefaultCellValue = null;
            resources.ApplyResources(iGColPattern6, "iGColPattern6");
            iGColPattern7.AllowGrouping = false;
            iGColPattern7.AllowMoving = false;
            iGColPattern7.CellStyle = this.iGrid1DefaultCellStyle;
            iGColPattern7.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            iGColPattern7.DefaultCellValue = null;
            resources.ApplyResources(iGColPattern7, "iGColPattern7");
            this.Tab.Cols.AddRange(new TenTec.Windows.iGridLib.iGColPattern[] {
                iGColPattern1,
                iGColPattern2,
                iGColPattern3,
                iGColPattern4,
                iGColPattern5,
                iGColPattern6,
                iGColPattern7});
            this.Tab.DefaultCol.AllowGrouping = false;
            this.Tab.DefaultCol.AllowMoving = false;
            this.Tab.DefaultCol.AllowSizing = false;
            this.Tab.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.Tab.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            this.Tab.DefaultCol.DefaultCellValue = null;
            this.Tab.DefaultCol.Text = null;
            this.Tab.DefaultCol.Width = ((int)(resources.GetObject("resource.Width")));
            this.Tab.DefaultRow.Height = ((int)(resources.GetObject("resource.Height")));
            this.Tab.DefaultRow.NormalCellHeight = ((int)(resources.GetObject("resource.NormalCellHeight")));
            this.Tab.Font = null;
            this.Tab.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Tab.Header.AllowPress = false;
            this.Tab.Header.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Tab.Header.DrawSystem = false;
            this.Tab.Header.ForeColor = System.Drawing.Color.White;
            this.Tab.Header.Height = ((int)(resources.GetObject("Tab.Header.Height")));
            this.Tab.Name = "Tab";
            this.Tab.RowHeader.Width = ((int)(resources.GetObject("Tab.RowHeader.Width")));
            this.Tab.RowTextCol.CellStyle = this.iGrid1RowTextColCellStyle;
            this.Tab.RowTextCol.DefaultCellValue = null;
            this.Tab.RowTextCol.Text = null;
            this.Tab.RowTextCol.Width = ((int)(resources.GetObject("Tab.RowTextCol.Width")));
            this.Tab.TreeCol = null;
            this.Tab.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.Tab.UIStrings.GroupBoxHintText = resources.GetString("Tab.UIStrings.GroupBoxHintText");
            this.Tab.UIStrings.SearchWindowLabelNext = resources.GetString("Tab.UIStrings.SearchWindowLabelNext");
            this.Tab.UIStrings.SearchWindowLabelPrev = resources.GetString("Tab.UIStrings.SearchWindowLabelPrev");
            this.Tab.SelectionChanged += new System.EventHandler(this.Tab_SelectionChanged);
            // 
            // AstroCalendar
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = null;
            this.Controls.Add(this.Tab);
            this.Controls.Add(this.udYear);
            this.Controls.Add(this.cmbMonth);
            this.Name = "AstroCalendar";
            ((System.ComponentModel.ISupportInitialize)(this.udYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tab)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox cmbMonth;
        private System.Windows.Forms.NumericUpDown udYear;
        private TenTec.Windows.iGridLib.iGrid Tab;
        private TenTec.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle iGrid1RowTextColCellStyle;
    }
}
