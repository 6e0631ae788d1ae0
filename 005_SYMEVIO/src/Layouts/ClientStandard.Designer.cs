namespace SYMEVIO.Layouts
{
    partial class ClientStandard
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.tpDashas = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.dashasUC1 = new SYMEVIO.Parts.DashasUC();
			this.tpGochar = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gocharUC1 = new SYMEVIO.Parts.GocharUC();
			this.tpDashas2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.tpPrashna = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.prashnaUC1 = new SYMEVIO.Parts.PrashnaUC();
			this.kundaliUC1 = new SYMEVIO.Parts.KundaliUC();
			this.whiteListUC2 = new SYMEVIO.Parts.WhiteListUC();
			this.whiteListUC1 = new SYMEVIO.Parts.WhiteListUC();
			this.kundaliUC2 = new SYMEVIO.Parts.KundaliUC();
			this.tcRight = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.tcMiddle = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.kundaliUC3 = new SYMEVIO.Parts.KundaliUC();
			this.kundaliUC4 = new SYMEVIO.Parts.KundaliUC();
			this.kundaliUC5 = new SYMEVIO.Parts.KundaliUC();
			this.kundaliUC6 = new SYMEVIO.Parts.KundaliUC();
			this.kundaliUC7 = new SYMEVIO.Parts.KundaliUC();
			this.kundaliUC8 = new SYMEVIO.Parts.KundaliUC();
			this.tabKundalis = new System.Windows.Forms.TableLayoutPanel();
			this.tpDashas.SuspendLayout();
			this.tpGochar.SuspendLayout();
			this.tpPrashna.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tcRight)).BeginInit();
			this.tcRight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tcMiddle)).BeginInit();
			this.tcMiddle.SuspendLayout();
			this.tabKundalis.SuspendLayout();
			this.SuspendLayout();
			// 
			// tpDashas
			// 
			this.tpDashas.Controls.Add(this.dashasUC1);
			this.tpDashas.Location = new System.Drawing.Point(1, 23);
			this.tpDashas.Name = "tpDashas";
			this.tpDashas.Size = new System.Drawing.Size(332, 350);
			// 
			// dashasUC1
			// 
			this.dashasUC1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dashasUC1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.dashasUC1.IsPrimaryPart = false;
			this.dashasUC1.Location = new System.Drawing.Point(0, 0);
			this.dashasUC1.Margin = new System.Windows.Forms.Padding(1);
			this.dashasUC1.Name = "dashasUC1";
			this.dashasUC1.ParentLayout = null;
			this.dashasUC1.Size = new System.Drawing.Size(332, 350);
			this.dashasUC1.TabIndex = 10;
			// 
			// tpGochar
			// 
			this.tpGochar.Controls.Add(this.gocharUC1);
			this.tpGochar.Location = new System.Drawing.Point(1, 23);
			this.tpGochar.Name = "tpGochar";
			this.tpGochar.Size = new System.Drawing.Size(300, 102);
			// 
			// gocharUC1
			// 
			this.gocharUC1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(246)))), ((int)(((byte)(183)))));
			this.gocharUC1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gocharUC1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.gocharUC1.IsPrimaryPart = false;
			this.gocharUC1.Location = new System.Drawing.Point(0, 0);
			this.gocharUC1.Margin = new System.Windows.Forms.Padding(0);
			this.gocharUC1.Name = "gocharUC1";
			this.gocharUC1.ParentLayout = null;
			this.gocharUC1.Size = new System.Drawing.Size(300, 102);
			this.gocharUC1.TabIndex = 1;
			this.gocharUC1.ViewMode = SYMEVIO.Parts.GocharUC.GocharViewMode.Full;
			// 
			// tpDashas2
			// 
			this.tpDashas2.Location = new System.Drawing.Point(-10000, -10000);
			this.tpDashas2.Name = "tpDashas2";
			this.tpDashas2.Size = new System.Drawing.Size(300, 102);
			// 
			// tpPrashna
			// 
			this.tpPrashna.Controls.Add(this.prashnaUC1);
			this.tpPrashna.Location = new System.Drawing.Point(-10000, -10000);
			this.tpPrashna.Name = "tpPrashna";
			this.tpPrashna.Size = new System.Drawing.Size(300, 102);
			// 
			// prashnaUC1
			// 
			this.prashnaUC1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(246)))), ((int)(((byte)(183)))));
			this.prashnaUC1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.prashnaUC1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.prashnaUC1.IsPrimaryPart = false;
			this.prashnaUC1.Location = new System.Drawing.Point(0, 0);
			this.prashnaUC1.Name = "prashnaUC1";
			this.prashnaUC1.ParentLayout = null;
			this.prashnaUC1.Size = new System.Drawing.Size(300, 102);
			this.prashnaUC1.TabIndex = 17;
			// 
			// kundaliUC1
			// 
			this.kundaliUC1.BackColor = System.Drawing.Color.White;
			this.kundaliUC1.IsPrimaryPart = false;
			this.kundaliUC1.Location = new System.Drawing.Point(16, 8);
			this.kundaliUC1.Margin = new System.Windows.Forms.Padding(0);
			this.kundaliUC1.Name = "kundaliUC1";
			this.kundaliUC1.ParentLayout = null;
			this.kundaliUC1.Size = new System.Drawing.Size(176, 159);
			this.kundaliUC1.TabIndex = 3;
			// 
			// whiteListUC2
			// 
			this.whiteListUC2.DataSource = SYMEVIOCore.symevioClientDataItemType.SriLalKitab12;
			this.whiteListUC2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.whiteListUC2.IsPrimaryPart = false;
			this.whiteListUC2.Location = new System.Drawing.Point(208, 328);
			this.whiteListUC2.Margin = new System.Windows.Forms.Padding(0);
			this.whiteListUC2.Name = "whiteListUC2";
			this.whiteListUC2.ParentLayout = null;
			this.whiteListUC2.Size = new System.Drawing.Size(304, 120);
			this.whiteListUC2.TabIndex = 6;
			this.whiteListUC2.TabMode = SYMEVIO.Parts.WhiteListUC.WhiteListTabMode.BrownList;
			// 
			// whiteListUC1
			// 
			this.whiteListUC1.DataSource = SYMEVIOCore.symevioClientDataItemType.SriLalKitab12;
			this.whiteListUC1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.whiteListUC1.IsPrimaryPart = false;
			this.whiteListUC1.Location = new System.Drawing.Point(220, 183);
			this.whiteListUC1.Margin = new System.Windows.Forms.Padding(1);
			this.whiteListUC1.Name = "whiteListUC1";
			this.whiteListUC1.ParentLayout = null;
			this.whiteListUC1.Size = new System.Drawing.Size(304, 144);
			this.whiteListUC1.TabIndex = 8;
			this.whiteListUC1.TabMode = SYMEVIO.Parts.WhiteListUC.WhiteListTabMode.WhiteList;
			// 
			// kundaliUC2
			// 
			this.kundaliUC2.IsPrimaryPart = false;
			this.kundaliUC2.Location = new System.Drawing.Point(16, 176);
			this.kundaliUC2.Margin = new System.Windows.Forms.Padding(0);
			this.kundaliUC2.Name = "kundaliUC2";
			this.kundaliUC2.ParentLayout = null;
			this.kundaliUC2.Size = new System.Drawing.Size(176, 161);
			this.kundaliUC2.TabIndex = 12;
			// 
			// tcRight
			// 
			this.tcRight.Controls.Add(this.ultraTabSharedControlsPage1);
			this.tcRight.Controls.Add(this.tpDashas);
			this.tcRight.Location = new System.Drawing.Point(560, 48);
			this.tcRight.Margin = new System.Windows.Forms.Padding(0);
			this.tcRight.Name = "tcRight";
			this.tcRight.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.tcRight.Size = new System.Drawing.Size(336, 376);
			this.tcRight.TabIndex = 14;
			ultraTab1.TabPage = this.tpDashas;
			ultraTab1.Text = "Dashas";
			this.tcRight.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(332, 350);
			// 
			// tcMiddle
			// 
			this.tcMiddle.Controls.Add(this.ultraTabSharedControlsPage2);
			this.tcMiddle.Controls.Add(this.tpGochar);
			this.tcMiddle.Controls.Add(this.tpDashas2);
			this.tcMiddle.Controls.Add(this.tpPrashna);
			this.tcMiddle.Location = new System.Drawing.Point(208, 456);
			this.tcMiddle.Margin = new System.Windows.Forms.Padding(0);
			this.tcMiddle.Name = "tcMiddle";
			this.tcMiddle.SharedControlsPage = this.ultraTabSharedControlsPage2;
			this.tcMiddle.Size = new System.Drawing.Size(304, 128);
			this.tcMiddle.TabIndex = 15;
			ultraTab2.TabPage = this.tpGochar;
			ultraTab2.Text = "Gochar";
			ultraTab3.TabPage = this.tpDashas2;
			ultraTab3.Text = "Dashas";
			ultraTab3.Visible = false;
			ultraTab4.TabPage = this.tpPrashna;
			ultraTab4.Text = "Prashna";
			ultraTab4.Visible = false;
			this.tcMiddle.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2,
            ultraTab3,
            ultraTab4});
			// 
			// ultraTabSharedControlsPage2
			// 
			this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
			this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(300, 102);
			// 
			// kundaliUC3
			// 
			this.kundaliUC3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kundaliUC3.IsPrimaryPart = false;
			this.kundaliUC3.Location = new System.Drawing.Point(0, 0);
			this.kundaliUC3.Margin = new System.Windows.Forms.Padding(0);
			this.kundaliUC3.Name = "kundaliUC3";
			this.kundaliUC3.ParentLayout = null;
			this.kundaliUC3.Size = new System.Drawing.Size(100, 85);
			this.kundaliUC3.TabIndex = 12;
			// 
			// kundaliUC4
			// 
			this.kundaliUC4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kundaliUC4.IsPrimaryPart = false;
			this.kundaliUC4.Location = new System.Drawing.Point(0, 85);
			this.kundaliUC4.Margin = new System.Windows.Forms.Padding(0);
			this.kundaliUC4.Name = "kundaliUC4";
			this.kundaliUC4.ParentLayout = null;
			this.kundaliUC4.Size = new System.Drawing.Size(100, 86);
			this.kundaliUC4.TabIndex = 12;
			// 
			// kundaliUC5
			// 
			this.kundaliUC5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kundaliUC5.IsPrimaryPart = false;
			this.kundaliUC5.Location = new System.Drawing.Point(100, 0);
			this.kundaliUC5.Margin = new System.Windows.Forms.Padding(0);
			this.kundaliUC5.Name = "kundaliUC5";
			this.kundaliUC5.ParentLayout = null;
			this.kundaliUC5.Size = new System.Drawing.Size(100, 85);
			this.kundaliUC5.TabIndex = 12;
			// 
			// kundaliUC6
			// 
			this.kundaliUC6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kundaliUC6.IsPrimaryPart = false;
			this.kundaliUC6.Location = new System.Drawing.Point(100, 85);
			this.kundaliUC6.Margin = new System.Windows.Forms.Padding(0);
			this.kundaliUC6.Name = "kundaliUC6";
			this.kundaliUC6.ParentLayout = null;
			this.kundaliUC6.Size = new System.Drawing.Size(100, 86);
			this.kundaliUC6.TabIndex = 12;
			// 
			// kundaliUC7
			// 
			this.kundaliUC7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kundaliUC7.IsPrimaryPart = false;
			this.kundaliUC7.Location = new System.Drawing.Point(200, 0);
			this.kundaliUC7.Margin = new System.Windows.Forms.Padding(0);
			this.kundaliUC7.Name = "kundaliUC7";
			this.kundaliUC7.ParentLayout = null;
			this.kundaliUC7.Size = new System.Drawing.Size(101, 85);
			this.kundaliUC7.TabIndex = 12;
			// 
			// kundaliUC8
			// 
			this.kundaliUC8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kundaliUC8.IsPrimaryPart = false;
			this.kundaliUC8.Location = new System.Drawing.Point(200, 85);
			this.kundaliUC8.Margin = new System.Windows.Forms.Padding(0);
			this.kundaliUC8.Name = "kundaliUC8";
			this.kundaliUC8.ParentLayout = null;
			this.kundaliUC8.Size = new System.Drawing.Size(101, 86);
			this.kundaliUC8.TabIndex = 12;
			// 
			// tabKundalis
			// 
			this.tabKundalis.ColumnCount = 3;
			this.tabKundalis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tabKundalis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
			this.tabKundalis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
			this.tabKundalis.Controls.Add(this.kundaliUC3, 0, 0);
			this.tabKundalis.Controls.Add(this.kundaliUC4, 0, 1);
			this.tabKundalis.Controls.Add(this.kundaliUC5, 1, 0);
			this.tabKundalis.Controls.Add(this.kundaliUC6, 1, 1);
			this.tabKundalis.Controls.Add(this.kundaliUC7, 2, 0);
			this.tabKundalis.Controls.Add(this.kundaliUC8, 2, 1);
			this.tabKundalis.Location = new System.Drawing.Point(237, 8);
			this.tabKundalis.Name = "tabKundalis";
			this.tabKundalis.RowCount = 2;
			this.tabKundalis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tabKundalis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tabKundalis.Size = new System.Drawing.Size(301, 171);
			this.tabKundalis.TabIndex = 16;
			// 
			// ClientStandard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.tabKundalis);
			this.Controls.Add(this.tcMiddle);
			this.Controls.Add(this.tcRight);
			this.Controls.Add(this.whiteListUC2);
			this.Controls.Add(this.kundaliUC1);
			this.Controls.Add(this.whiteListUC1);
			this.Controls.Add(this.kundaliUC2);
			this.Name = "ClientStandard";
			this.Size = new System.Drawing.Size(915, 594);
			this.tpDashas.ResumeLayout(false);
			this.tpGochar.ResumeLayout(false);
			this.tpPrashna.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tcRight)).EndInit();
			this.tcRight.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tcMiddle)).EndInit();
			this.tcMiddle.ResumeLayout(false);
			this.tabKundalis.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion

		private SYMEVIO.Parts.KundaliUC kundaliUC1;
		private SYMEVIO.Parts.WhiteListUC whiteListUC2;
		private SYMEVIO.Parts.WhiteListUC whiteListUC1;
		private SYMEVIO.Parts.DashasUC dashasUC1;
		private SYMEVIO.Parts.KundaliUC kundaliUC2;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl tcRight;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tpDashas;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl tcMiddle;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tpGochar;
		private SYMEVIO.Parts.GocharUC gocharUC1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tpDashas2;
		private SYMEVIO.Parts.KundaliUC kundaliUC3;
		private SYMEVIO.Parts.KundaliUC kundaliUC4;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tpPrashna;
        private SYMEVIO.Parts.PrashnaUC prashnaUC1;
        private SYMEVIO.Parts.KundaliUC kundaliUC5;
        private SYMEVIO.Parts.KundaliUC kundaliUC6;
        private SYMEVIO.Parts.KundaliUC kundaliUC7;
        private SYMEVIO.Parts.KundaliUC kundaliUC8;
        private System.Windows.Forms.TableLayoutPanel tabKundalis;
    }
}
