using SYMEVIO.Components;
using SYMEVIO.Parts;

namespace SYMEVIO.Layouts
{
    partial class BTR
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.boxDashas = new Infragistics.Win.Misc.UltraGroupBox();
            this.dashasUC1 = new DashasUC();
            this.kundaliUC1 = new KundaliUC();
            this.kundaliUC2 = new KundaliUC();
            this.btrUC1 = new BtrUC();
            this.kundaliUC3 = new KundaliUC();
            this.kundaliUC4 = new KundaliUC();
            this.kundaliUC5 = new KundaliUC();
            this.kundaliUC6 = new KundaliUC();
            this.boxGochar = new Infragistics.Win.Misc.UltraGroupBox();
            this.gocharUC1 = new GocharUC();
            this.tabKundalis = new System.Windows.Forms.TableLayoutPanel();
            this.whiteListUC1 = new WhiteListUC();
            ((System.ComponentModel.ISupportInitialize)(this.boxDashas)).BeginInit();
            this.boxDashas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.boxGochar)).BeginInit();
            this.boxGochar.SuspendLayout();
            this.tabKundalis.SuspendLayout();
            this.SuspendLayout();
            // 
            // boxDashas
            // 
            this.boxDashas.Controls.Add(this.dashasUC1);
            this.boxDashas.Location = new System.Drawing.Point(259, 458);
            this.boxDashas.Margin = new System.Windows.Forms.Padding(0);
            this.boxDashas.Name = "boxDashas";
            this.boxDashas.Size = new System.Drawing.Size(320, 191);
            this.boxDashas.TabIndex = 4;
            this.boxDashas.Text = "Dashas";
            // 
            // dashasUC1
            // 
            this.dashasUC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dashasUC1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dashasUC1.IsPrimaryPart = false;
            this.dashasUC1.Location = new System.Drawing.Point(3, 17);
            this.dashasUC1.Margin = new System.Windows.Forms.Padding(1);
            this.dashasUC1.Name = "dashasUC1";
            this.dashasUC1.ParentLayout = null;
            this.dashasUC1.Size = new System.Drawing.Size(314, 171);
            this.dashasUC1.TabIndex = 2;
            // 
            // kundaliUC1
            // 
            this.kundaliUC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kundaliUC1.IsPrimaryPart = false;
            this.kundaliUC1.Location = new System.Drawing.Point(1, 1);
            this.kundaliUC1.Margin = new System.Windows.Forms.Padding(1);
            this.kundaliUC1.Name = "kundaliUC1";
            this.kundaliUC1.ParentLayout = null;
            this.kundaliUC1.Size = new System.Drawing.Size(223, 181);
            this.kundaliUC1.TabIndex = 0;
            // 
            // kundaliUC2
            // 
            this.kundaliUC2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kundaliUC2.IsPrimaryPart = false;
            this.kundaliUC2.Location = new System.Drawing.Point(226, 1);
            this.kundaliUC2.Margin = new System.Windows.Forms.Padding(1);
            this.kundaliUC2.Name = "kundaliUC2";
            this.kundaliUC2.ParentLayout = null;
            this.kundaliUC2.Size = new System.Drawing.Size(223, 181);
            this.kundaliUC2.TabIndex = 1;
            // 
            // btrUC1
            // 
            this.btrUC1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btrUC1.IsPrimaryPart = false;
            this.btrUC1.Location = new System.Drawing.Point(9, 9);
            this.btrUC1.Margin = new System.Windows.Forms.Padding(0);
            this.btrUC1.Name = "btrUC1";
            this.btrUC1.ParentLayout = null;
            this.btrUC1.Size = new System.Drawing.Size(239, 640);
            this.btrUC1.TabIndex = 3;
            // 
            // kundaliUC3
            // 
            this.kundaliUC3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kundaliUC3.IsPrimaryPart = false;
            this.kundaliUC3.Location = new System.Drawing.Point(451, 1);
            this.kundaliUC3.Margin = new System.Windows.Forms.Padding(1);
            this.kundaliUC3.Name = "kundaliUC3";
            this.kundaliUC3.ParentLayout = null;
            this.kundaliUC3.Size = new System.Drawing.Size(224, 181);
            this.kundaliUC3.TabIndex = 0;
            // 
            // kundaliUC4
            // 
            this.kundaliUC4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kundaliUC4.IsPrimaryPart = false;
            this.kundaliUC4.Location = new System.Drawing.Point(1, 184);
            this.kundaliUC4.Margin = new System.Windows.Forms.Padding(1);
            this.kundaliUC4.Name = "kundaliUC4";
            this.kundaliUC4.ParentLayout = null;
            this.kundaliUC4.Size = new System.Drawing.Size(223, 181);
            this.kundaliUC4.TabIndex = 0;
            // 
            // kundaliUC5
            // 
            this.kundaliUC5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kundaliUC5.IsPrimaryPart = false;
            this.kundaliUC5.Location = new System.Drawing.Point(226, 184);
            this.kundaliUC5.Margin = new System.Windows.Forms.Padding(1);
            this.kundaliUC5.Name = "kundaliUC5";
            this.kundaliUC5.ParentLayout = null;
            this.kundaliUC5.Size = new System.Drawing.Size(223, 181);
            this.kundaliUC5.TabIndex = 1;
            // 
            // kundaliUC6
            // 
            this.kundaliUC6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kundaliUC6.IsPrimaryPart = false;
            this.kundaliUC6.Location = new System.Drawing.Point(451, 184);
            this.kundaliUC6.Margin = new System.Windows.Forms.Padding(1);
            this.kundaliUC6.Name = "kundaliUC6";
            this.kundaliUC6.ParentLayout = null;
            this.kundaliUC6.Size = new System.Drawing.Size(224, 181);
            this.kundaliUC6.TabIndex = 1;
            // 
            // boxGochar
            // 
            this.boxGochar.Controls.Add(this.gocharUC1);
            this.boxGochar.Location = new System.Drawing.Point(609, 458);
            this.boxGochar.Name = "boxGochar";
            this.boxGochar.Size = new System.Drawing.Size(315, 191);
            this.boxGochar.TabIndex = 5;
            this.boxGochar.Text = "Gochar";
            // 
            // gocharUC1
            // 
            this.gocharUC1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(246)))), ((int)(((byte)(183)))));
            this.gocharUC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gocharUC1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gocharUC1.IsPrimaryPart = false;
            this.gocharUC1.Location = new System.Drawing.Point(3, 17);
            this.gocharUC1.Margin = new System.Windows.Forms.Padding(1);
            this.gocharUC1.Name = "gocharUC1";
            this.gocharUC1.ParentLayout = null;
            this.gocharUC1.Size = new System.Drawing.Size(309, 171);
            this.gocharUC1.TabIndex = 0;
            this.gocharUC1.ViewMode = SYMEVIO.Parts.GocharUC.GocharViewMode.Full;
            // 
            // tabKundalis
            // 
            this.tabKundalis.ColumnCount = 3;
            this.tabKundalis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tabKundalis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tabKundalis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tabKundalis.Controls.Add(this.kundaliUC1, 0, 0);
            this.tabKundalis.Controls.Add(this.kundaliUC2, 1, 0);
            this.tabKundalis.Controls.Add(this.kundaliUC4, 0, 1);
            this.tabKundalis.Controls.Add(this.kundaliUC6, 2, 1);
            this.tabKundalis.Controls.Add(this.kundaliUC3, 2, 0);
            this.tabKundalis.Controls.Add(this.kundaliUC5, 1, 1);
            this.tabKundalis.Location = new System.Drawing.Point(268, 21);
            this.tabKundalis.Name = "tabKundalis";
            this.tabKundalis.RowCount = 2;
            this.tabKundalis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabKundalis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabKundalis.Size = new System.Drawing.Size(676, 366);
            this.tabKundalis.TabIndex = 6;
            // 
            // whiteListUC1
            // 
            this.whiteListUC1.DataSource = SYMEVIOCore.symevioClientDataItemType.sitWhiteList;
            this.whiteListUC1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.whiteListUC1.IsPrimaryPart = false;
            this.whiteListUC1.Location = new System.Drawing.Point(268, 404);
            this.whiteListUC1.Margin = new System.Windows.Forms.Padding(1);
            this.whiteListUC1.Name = "whiteListUC1";
            this.whiteListUC1.ParentLayout = null;
            this.whiteListUC1.Size = new System.Drawing.Size(199, 143);
            this.whiteListUC1.TabIndex = 7;
            this.whiteListUC1.TabMode = SYMEVIO.Parts.WhiteListUC.WhiteListTabMode.BrownList;
            // 
            // BTR
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.whiteListUC1);
            this.Controls.Add(this.tabKundalis);
            this.Controls.Add(this.boxGochar);
            this.Controls.Add(this.boxDashas);
            this.Controls.Add(this.btrUC1);
            this.Name = "BTR";
            this.Size = new System.Drawing.Size(968, 663);
            ((System.ComponentModel.ISupportInitialize)(this.boxDashas)).EndInit();
            this.boxDashas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.boxGochar)).EndInit();
            this.boxGochar.ResumeLayout(false);
            this.tabKundalis.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private KundaliUC kundaliUC1;
        private KundaliUC kundaliUC2;
        private BtrUC btrUC1;
        private Infragistics.Win.Misc.UltraGroupBox boxDashas;
        private DashasUC dashasUC1;
        private KundaliUC kundaliUC3;
        private KundaliUC kundaliUC4;
        private KundaliUC kundaliUC5;
        private KundaliUC kundaliUC6;
        private Infragistics.Win.Misc.UltraGroupBox boxGochar;
        private GocharUC gocharUC1;
        private System.Windows.Forms.TableLayoutPanel tabKundalis;
        private WhiteListUC whiteListUC1;
    }
}
