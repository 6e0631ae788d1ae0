namespace SYMEVIO.Parts
{
    partial class WhiteListUC
    {
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        private TenTec.Windows.iGridLib.iGrid winTab;
        private TenTec.Windows.iGridLib.iGCellStyleDesign iGCellStyleDesign1;
        private TenTec.Windows.iGridLib.iGColHdrStyleDesign iGColHdrStyleDesign1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WhiteListUC));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.winTab = new TenTec.Windows.iGridLib.iGrid("IGRID_LICENSE_KEY_PLACEHOLDER");
            this.iGCellStyleDesign1 = new TenTec.Windows.iGridLib.iGCellStyleDesign();
            this.iGColHdrStyleDesign1 = new TenTec.Windows.iGridLib.iGColHdrStyleDesign();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.winTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.AccessibleDescription = null;
            this.ultraTabPageControl1.AccessibleName = null;
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Controls.Add(this.winTab);
            this.ultraTabPageControl1.Font = null;
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // winTab
            // 
            this.winTab.AccessibleDescription = null;
            this.winTab.AccessibleName = null;
            resources.ApplyResources(this.winTab, "winTab");
            this.winTab.Appearance = TenTec.Windows.iGridLib.iGControlPaintAppearance.StyleFlat;
            this.winTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(246)))), ((int)(((byte)(183)))));
            this.winTab.BackColorEvenRows = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.winTab.BackColorOddRows = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(117)))));
            this.winTab.BackgroundImage = null;
            this.winTab.BorderColor = System.Drawing.Color.Black;
            this.winTab.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            this.winTab.DefaultCol.CellStyle = this.iGCellStyleDesign1;
            this.winTab.DefaultCol.ColHdrStyle = this.iGColHdrStyleDesign1;
            this.winTab.DefaultCol.DefaultCellValue = null;
            this.winTab.DefaultCol.Text = null;
            this.winTab.DefaultCol.Width = ((int)(resources.GetObject("resource.Width")));
            this.winTab.DefaultRow.CellStyle = this.iGCellStyleDesign1;
            this.winTab.DefaultRow.Height = ((int)(resources.GetObject("resource.Height")));
            this.winTab.DefaultRow.NormalCellHeight = ((int)(resources.GetObject("resource.NormalCellHeight")));
            this.winTab.DefaultRow.Sortable = false;
            this.winTab.ForeColor = System.Drawing.SystemColors.WindowText;
            this.winTab.Header.AllowPress = false;
            this.winTab.Header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(190)))), ((int)(((byte)(0)))));
            this.winTab.Header.DrawSystem = false;
            this.winTab.Header.Height = ((int)(resources.GetObject("winTab.Header.Height")));
            this.winTab.Name = "winTab";
            this.winTab.ReadOnly = true;
            this.winTab.RowHeader.BackColor = System.Drawing.SystemColors.ControlDark;
            this.winTab.RowHeader.Width = ((int)(resources.GetObject("winTab.RowHeader.Width")));
            this.winTab.RowMode = true;
            this.winTab.RowTextCol.DefaultCellValue = null;
            this.winTab.RowTextCol.Text = null;
            this.winTab.RowTextCol.Width = ((int)(resources.GetObject("winTab.RowTextCol.Width")));
            this.winTab.SelCellsBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(150)))), ((int)(((byte)(1)))));
            this.winTab.SelCellsBackColorNoFocus = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(183)))), ((int)(((byte)(79)))));
            this.winTab.TreeCol = null;
            this.winTab.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.winTab.UIStrings.GroupBoxHintText = resources.GetString("winTab.UIStrings.GroupBoxHintText");
            this.winTab.UIStrings.SearchWindowLabelNext = resources.GetString("winTab.UIStrings.SearchWindowLabelNext");
            this.winTab.UIStrings.SearchWindowLabelPrev = resources.GetString("winTab.UIStrings.SearchWindowLabelPrev");
            // 
            // iGCellStyleDesign1
            // 
            this.iGCellStyleDesign1.ContentIndent = new TenTec.Windows.iGridLib.iGIndent(0, 0, 0, 0);
            resources.ApplyResources(this.iGCellStyleDesign1, "iGCellStyleDesign1");
            // 
            // iGColHdrStyleDesign1
            // 
            this.iGColHdrStyleDesign1.ContentIndent = new TenTec.Windows.iGridLib.iGIndent(0, 0, 0, 0);
            resources.ApplyResources(this.iGColHdrStyleDesign1, "iGColHdrStyleDesign1");
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.AccessibleDescription = null;
            this.ultraTabPageControl2.AccessibleName = null;
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Font = null;
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.AccessibleDescription = null;
            this.ultraTabPageControl3.AccessibleName = null;
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Font = null;
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.AccessibleDescription = null;
            this.ultraTabPageControl4.AccessibleName = null;
            resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
            this.ultraTabPageControl4.Font = null;
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.AccessibleDescription = null;
            this.ultraTabPageControl5.AccessibleName = null;
            resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
            this.ultraTabPageControl5.Font = null;
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.AccessibleDescription = null;
            this.ultraTabPageControl6.AccessibleName = null;
            resources.ApplyResources(this.ultraTabPageControl6, "ultraTabPageControl6");
            this.ultraTabPageControl6.Font = null;
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.AccessibleDescription = null;
            this.ultraTabPageControl7.AccessibleName = null;
            resources.ApplyResources(this.ultraTabPageControl7, "ultraTabPageControl7");
            this.ultraTabPageControl7.Font = null;
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.AccessibleDescription = null;
            this.ultraTabPageControl8.AccessibleName = null;
            resources.ApplyResources(this.ultraTabPageControl8, "ultraTabPageControl8");
            this.ultraTabPageControl8.Font = null;
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.AccessibleDescription = null;
            this.ultraTabPageControl9.AccessibleName = null;
            resources.ApplyResources(this.ultraTabPageControl9, "ultraTabPageControl9");
            this.ultraTabPageControl9.Font = null;
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.AccessibleDescription = null;
            this.ultraTabPageControl10.AccessibleName = null;
            resources.ApplyResources(this.ultraTabPageControl10, "ultraTabPageControl10");
            this.ultraTabPageControl10.Font = null;
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            // 
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.AccessibleDescription = null;
            this.ultraTabPageControl11.AccessibleName = null;
            resources.ApplyResources(this.ultraTabPageControl11, "ultraTabPageControl11");
            this.ultraTabPageControl11.Font = null;
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.AccessibleDescription = null;
            this.ultraTabControl1.AccessibleName = null;
            resources.ApplyResources(this.ultraTabControl1, "ultraTabControl1");
            this.ultraTabControl1.BackgroundImage = null;
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl5);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl6);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl7);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl8);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl9);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl10);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl11);
            this.ultraTabControl1.Font = null;
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.winTab});
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            ultraTab1.Key = "Ü1";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            ultraTab2.Key = "Ü2";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            ultraTab3.Key = "Ü3";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            ultraTab4.Key = "Bhavabala";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            resources.ApplyResources(ultraTab4, "ultraTab4");
            ultraTab4.ForceApplyResources = "";
            ultraTab5.Key = "DYogas";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            resources.ApplyResources(ultraTab5, "ultraTab5");
            ultraTab5.ForceApplyResources = "";
            ultraTab6.Key = "Sambandha";
            ultraTab6.TabPage = this.ultraTabPageControl6;
            resources.ApplyResources(ultraTab6, "ultraTab6");
            ultraTab6.ForceApplyResources = "";
            ultraTab7.Key = "DPGr";
            ultraTab7.TabPage = this.ultraTabPageControl7;
            resources.ApplyResources(ultraTab7, "ultraTab7");
            ultraTab7.ForceApplyResources = "";
            ultraTab8.Key = "DPBh";
            ultraTab8.TabPage = this.ultraTabPageControl8;
            resources.ApplyResources(ultraTab8, "ultraTab8");
            ultraTab8.ForceApplyResources = "";
            ultraTab9.Key = "Argala";
            ultraTab9.TabPage = this.ultraTabPageControl9;
            resources.ApplyResources(ultraTab9, "ultraTab9");
            ultraTab9.ForceApplyResources = "";
            ultraTab10.Key = "Hora";
            ultraTab10.TabPage = this.ultraTabPageControl10;
            resources.ApplyResources(ultraTab10, "ultraTab10");
            ultraTab10.Visible = false;
            ultraTab10.ForceApplyResources = "";
            ultraTab11.Key = "Trimshamsh";
            ultraTab11.TabPage = this.ultraTabPageControl11;
            resources.ApplyResources(ultraTab11, "ultraTab11");
            ultraTab11.Visible = false;
            ultraTab11.ForceApplyResources = "";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9,
            ultraTab10,
            ultraTab11});
            this.ultraTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.AccessibleDescription = null;
            this.ultraTabSharedControlsPage1.AccessibleName = null;
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Controls.Add(this.winTab);
            this.ultraTabSharedControlsPage1.Font = null;
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // WhiteListUC
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = null;
            this.Controls.Add(this.ultraTabControl1);
            this.Name = "WhiteListUC";
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.winTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
