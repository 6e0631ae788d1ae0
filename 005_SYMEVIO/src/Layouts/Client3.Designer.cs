namespace SYMEVIO.Layouts
{
    partial class Client3
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose (disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent ()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab tabWhiteList = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.whiteListUC1 = new SYMEVIO.Parts.WhiteListUC();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.dashasUC1 = new SYMEVIO.Parts.DashasUC();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gocharUC1 = new SYMEVIO.Parts.GocharUC();
            this.kundaliUC1 = new SYMEVIO.Parts.KundaliUC();
            this.tcMain = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.tcMain)).BeginInit();
            this.tcMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add (this.whiteListUC1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point (1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size (299, 180);
            // 
            // whiteListUC1
            // 
            this.whiteListUC1.DataSource = SYMEVIOCore.symevioClientDataItemType.Kundali;
            this.whiteListUC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.whiteListUC1.Font = new System.Drawing.Font ("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.whiteListUC1.IsPrimaryPart = false;
            this.whiteListUC1.Location = new System.Drawing.Point (0, 0);
            this.whiteListUC1.Margin = new System.Windows.Forms.Padding (1);
            this.whiteListUC1.Name = "whiteListUC1";
            this.whiteListUC1.ParentLayout = null;
            this.whiteListUC1.Size = new System.Drawing.Size (299, 180);
            this.whiteListUC1.TabIndex = 0;
            this.whiteListUC1.TabMode = SYMEVIO.Parts.WhiteListUC.WhiteListTabMode.BrownList;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add (this.dashasUC1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point (-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size (299, 180);
            // 
            // dashasUC1
            // 
            this.dashasUC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dashasUC1.Font = new System.Drawing.Font ("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.dashasUC1.IsPrimaryPart = false;
            this.dashasUC1.Location = new System.Drawing.Point (0, 0);
            this.dashasUC1.Margin = new System.Windows.Forms.Padding (1);
            this.dashasUC1.Name = "dashasUC1";
            this.dashasUC1.ParentLayout = null;
            this.dashasUC1.Size = new System.Drawing.Size (299, 180);
            this.dashasUC1.TabIndex = 0;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add (this.gocharUC1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point (-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size (299, 180);
            // 
            // gocharUC1
            // 
            this.gocharUC1.BackColor = System.Drawing.Color.FromArgb (((int) (((byte) (255)))), ((int) (((byte) (246)))), ((int) (((byte) (183)))));
            this.gocharUC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gocharUC1.Font = new System.Drawing.Font ("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.gocharUC1.IsPrimaryPart = false;
            this.gocharUC1.Location = new System.Drawing.Point (0, 0);
            this.gocharUC1.Margin = new System.Windows.Forms.Padding (1);
            this.gocharUC1.Name = "gocharUC1";
            this.gocharUC1.ParentLayout = null;
            this.gocharUC1.Size = new System.Drawing.Size (299, 180);
            this.gocharUC1.TabIndex = 0;
            this.gocharUC1.ViewMode = SYMEVIO.Parts.GocharUC.GocharViewMode.Full;
            // 
            // kundaliUC1
            // 
            this.kundaliUC1.IsPrimaryPart = false;
            this.kundaliUC1.Location = new System.Drawing.Point (15, 1);
            this.kundaliUC1.Margin = new System.Windows.Forms.Padding (1);
            this.kundaliUC1.Name = "kundaliUC1";
            this.kundaliUC1.ParentLayout = null;
            this.kundaliUC1.Size = new System.Drawing.Size (307, 257);
            this.kundaliUC1.TabIndex = 0;
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add (this.ultraTabSharedControlsPage1);
            this.tcMain.Controls.Add (this.ultraTabPageControl1);
            this.tcMain.Controls.Add (this.ultraTabPageControl2);
            this.tcMain.Controls.Add (this.ultraTabPageControl3);
            this.tcMain.Location = new System.Drawing.Point (15, 281);
            this.tcMain.Name = "tcMain";
            this.tcMain.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcMain.Size = new System.Drawing.Size (303, 206);
            this.tcMain.TabIndex = 3;
            tabWhiteList.TabPage = this.ultraTabPageControl1;
            tabWhiteList.Text = "Übersichten";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Dashas";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Gochar";
            this.tcMain.Tabs.AddRange (new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            tabWhiteList,
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point (-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size (299, 180);
            // 
            // Client3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add (this.tcMain);
            this.Controls.Add (this.kundaliUC1);
            this.Name = "Client3";
            this.Size = new System.Drawing.Size (352, 508);
            this.ultraTabPageControl1.ResumeLayout (false);
            this.ultraTabPageControl2.ResumeLayout (false);
            this.ultraTabPageControl3.ResumeLayout (false);
            ((System.ComponentModel.ISupportInitialize) (this.tcMain)).EndInit();
            this.tcMain.ResumeLayout (false);
            this.ResumeLayout (false);

        }

        #endregion

        private Parts.KundaliUC kundaliUC1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcMain;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Parts.WhiteListUC whiteListUC1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Parts.DashasUC dashasUC1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Parts.GocharUC gocharUC1;
    }
}
