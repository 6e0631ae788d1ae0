namespace SYMEVIO.ToolForms
{
    partial class frmAstroClock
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAstroClock));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.kundaliUC1 = new SYMEVIO.Parts.KundaliUC();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.aktuellenOrtDesBenutzersWechselnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktuellenVerwendetenOrtWechselnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labOrt = new System.Windows.Forms.ToolStripStatusLabel();
            this.whiteListUC1 = new SYMEVIO.Parts.WhiteListUC();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.kundaliUC1);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.statusStrip1);
            this.splitContainer1.Panel2.Controls.Add(this.whiteListUC1);
            // 
            // kundaliUC1
            // 
            resources.ApplyResources(this.kundaliUC1, "kundaliUC1");
            this.kundaliUC1.IsPrimaryPart = false;
            this.kundaliUC1.Name = "kundaliUC1";
            this.kundaliUC1.ParentLayout = null;
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSplitButton1,
            this.labOrt});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripSplitButton1
            // 
            resources.ApplyResources(this.toolStripSplitButton1, "toolStripSplitButton1");
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aktuellenOrtDesBenutzersWechselnToolStripMenuItem,
            this.aktuellenVerwendetenOrtWechselnToolStripMenuItem});
            this.toolStripSplitButton1.Image = global::SYMEVIO.Properties.Resources.ico_world16;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            // 
            // aktuellenOrtDesBenutzersWechselnToolStripMenuItem
            // 
            resources.ApplyResources(this.aktuellenOrtDesBenutzersWechselnToolStripMenuItem, "aktuellenOrtDesBenutzersWechselnToolStripMenuItem");
            this.aktuellenOrtDesBenutzersWechselnToolStripMenuItem.Name = "aktuellenOrtDesBenutzersWechselnToolStripMenuItem";
            this.aktuellenOrtDesBenutzersWechselnToolStripMenuItem.Click += new System.EventHandler(this.aktuellenOrtDesBenutzersWechselnToolStripMenuItem_Click);
            // 
            // aktuellenVerwendetenOrtWechselnToolStripMenuItem
            // 
            resources.ApplyResources(this.aktuellenVerwendetenOrtWechselnToolStripMenuItem, "aktuellenVerwendetenOrtWechselnToolStripMenuItem");
            this.aktuellenVerwendetenOrtWechselnToolStripMenuItem.Name = "aktuellenVerwendetenOrtWechselnToolStripMenuItem";
            this.aktuellenVerwendetenOrtWechselnToolStripMenuItem.Click += new System.EventHandler(this.aktuellenVerwendetenOrtWechselnToolStripMenuItem_Click);
            // 
            // labOrt
            // 
            resources.ApplyResources(this.labOrt, "labOrt");
            this.labOrt.Name = "labOrt";
            // 
            // whiteListUC1
            // 
            resources.ApplyResources(this.whiteListUC1, "whiteListUC1");
            this.whiteListUC1.DataSource = SYMEVIOCore.symevioClientDataItemType.NONE;
            this.whiteListUC1.IsPrimaryPart = false;
            this.whiteListUC1.Name = "whiteListUC1";
            this.whiteListUC1.ParentLayout = null;
            this.whiteListUC1.TabMode = SYMEVIO.Parts.WhiteListUC.WhiteListTabMode.BrownList;
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmAstroClock
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmAstroClock";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAstroClock_FormClosed);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Parts.KundaliUC kundaliUC1;
        private Parts.WhiteListUC whiteListUC1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel labOrt;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripMenuItem aktuellenOrtDesBenutzersWechselnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aktuellenVerwendetenOrtWechselnToolStripMenuItem;
    }
}
