using SYMEVIO.Code;
using VelteVo;
using SYMEVIOCore;

namespace SYMEVIO.Parts
{
    partial class DashasUC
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DashasUC));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.mnuDashaModeContainer = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuDashaMode = new System.Windows.Forms.ToolStripComboBox();
            this.mnuStartDate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFullCollapse = new System.Windows.Forms.ToolStripButton();
            this.mnuGochar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSet120Equal = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuSet120Equal1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSet120Equal2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSet120Equal3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSet120Equal4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSet120Nearing = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuSet120Nearing3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSet120Nearing4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSet120Nearing5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSync = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuToday = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuBtrEvents = new System.Windows.Forms.ToolStripComboBox();
            this.DashasT = new Infragistics.Win.UltraWinTree.UltraTree();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DashasT)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // toolStripMenuItem2
            // 
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // toolStripMenuItem3
            // 
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDashaModeContainer,
            this.mnuStartDate,
            this.toolStripSeparator5,
            this.mnuFullCollapse,
            this.mnuGochar,
            this.toolStripSeparator1,
            this.mnuSet120Equal,
            this.mnuSet120Nearing,
            this.toolStripSeparator3,
            this.toolStripButton1,
            this.toolStripSeparator4,
            this.mnuSync,
            this.toolStripSeparator2,
            this.mnuToday,
            this.toolStripDropDownButton1});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Name = "toolStrip1";
            // 
            // mnuDashaModeContainer
            // 
            resources.ApplyResources(this.mnuDashaModeContainer, "mnuDashaModeContainer");
            this.mnuDashaModeContainer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuDashaModeContainer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDashaMode});
            this.mnuDashaModeContainer.Image = global::SYMEVIO.Properties.Resources.page_white_code_red;
            this.mnuDashaModeContainer.Name = "mnuDashaModeContainer";
            // 
            // mnuDashaMode
            // 
            resources.ApplyResources(this.mnuDashaMode, "mnuDashaMode");
            this.mnuDashaMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mnuDashaMode.Items.AddRange(new object[] {
            resources.GetString("mnuDashaMode.Items"),
            resources.GetString("mnuDashaMode.Items1"),
            resources.GetString("mnuDashaMode.Items2")});
            this.mnuDashaMode.Name = "mnuDashaMode";
            this.mnuDashaMode.SelectedIndexChanged += new System.EventHandler(this.mnuDashaMode_SelectedIndexChanged);
            // 
            // mnuStartDate
            // 
            resources.ApplyResources(this.mnuStartDate, "mnuStartDate");
            this.mnuStartDate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuStartDate.Image = global::SYMEVIO.Properties.Resources.calendar_move;
            this.mnuStartDate.Name = "mnuStartDate";
            this.mnuStartDate.Click += new System.EventHandler(this.mnuStartDate_Click);
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // mnuFullCollapse
            // 
            resources.ApplyResources(this.mnuFullCollapse, "mnuFullCollapse");
            this.mnuFullCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuFullCollapse.Image = global::SYMEVIO.Properties.Resources.tree;
            this.mnuFullCollapse.Name = "mnuFullCollapse";
            this.mnuFullCollapse.Click += new System.EventHandler(this.mnuFullCollapse_Click);
            // 
            // mnuGochar
            // 
            resources.ApplyResources(this.mnuGochar, "mnuGochar");
            this.mnuGochar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuGochar.Image = global::SYMEVIO.Properties.Resources.calendar_gochar;
            this.mnuGochar.Name = "mnuGochar";
            this.mnuGochar.Click += new System.EventHandler(this.mnuGochar_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // mnuSet120Equal
            // 
            resources.ApplyResources(this.mnuSet120Equal, "mnuSet120Equal");
            this.mnuSet120Equal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuSet120Equal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSet120Equal1,
            this.mnuSet120Equal2,
            this.mnuSet120Equal3,
            this.mnuSet120Equal4});
            this.mnuSet120Equal.Name = "mnuSet120Equal";
            // 
            // mnuSet120Equal1
            // 
            resources.ApplyResources(this.mnuSet120Equal1, "mnuSet120Equal1");
            this.mnuSet120Equal1.Name = "mnuSet120Equal1";
            this.mnuSet120Equal1.Tag = "1";
            this.mnuSet120Equal1.Click += new System.EventHandler(this.mnuSet120Equal1_Click);
            // 
            // mnuSet120Equal2
            // 
            resources.ApplyResources(this.mnuSet120Equal2, "mnuSet120Equal2");
            this.mnuSet120Equal2.Name = "mnuSet120Equal2";
            this.mnuSet120Equal2.Tag = "2";
            this.mnuSet120Equal2.Click += new System.EventHandler(this.mnuSet120Equal1_Click);
            // 
            // mnuSet120Equal3
            // 
            resources.ApplyResources(this.mnuSet120Equal3, "mnuSet120Equal3");
            this.mnuSet120Equal3.Name = "mnuSet120Equal3";
            this.mnuSet120Equal3.Tag = "3";
            this.mnuSet120Equal3.Click += new System.EventHandler(this.mnuSet120Equal1_Click);
            // 
            // mnuSet120Equal4
            // 
            resources.ApplyResources(this.mnuSet120Equal4, "mnuSet120Equal4");
            this.mnuSet120Equal4.Name = "mnuSet120Equal4";
            this.mnuSet120Equal4.Tag = "4";
            this.mnuSet120Equal4.Click += new System.EventHandler(this.mnuSet120Equal1_Click);
            // 
            // mnuSet120Nearing
            // 
            resources.ApplyResources(this.mnuSet120Nearing, "mnuSet120Nearing");
            this.mnuSet120Nearing.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuSet120Nearing.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSet120Nearing3,
            this.mnuSet120Nearing4,
            this.mnuSet120Nearing5});
            this.mnuSet120Nearing.Name = "mnuSet120Nearing";
            // 
            // mnuSet120Nearing3
            // 
            resources.ApplyResources(this.mnuSet120Nearing3, "mnuSet120Nearing3");
            this.mnuSet120Nearing3.Name = "mnuSet120Nearing3";
            this.mnuSet120Nearing3.Tag = "3";
            this.mnuSet120Nearing3.Click += new System.EventHandler(this.mnuSet120Nearing3_Click);
            // 
            // mnuSet120Nearing4
            // 
            resources.ApplyResources(this.mnuSet120Nearing4, "mnuSet120Nearing4");
            this.mnuSet120Nearing4.Name = "mnuSet120Nearing4";
            this.mnuSet120Nearing4.Tag = "4";
            this.mnuSet120Nearing4.Click += new System.EventHandler(this.mnuSet120Nearing3_Click);
            // 
            // mnuSet120Nearing5
            // 
            resources.ApplyResources(this.mnuSet120Nearing5, "mnuSet120Nearing5");
            this.mnuSet120Nearing5.Name = "mnuSet120Nearing5";
            this.mnuSet120Nearing5.Tag = "5";
            this.mnuSet120Nearing5.Click += new System.EventHandler(this.mnuSet120Nearing3_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // toolStripButton1
            // 
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::SYMEVIO.Properties.Resources.ico_dasha_search16;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // mnuSync
            // 
            resources.ApplyResources(this.mnuSync, "mnuSync");
            this.mnuSync.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuSync.Name = "mnuSync";
            this.mnuSync.Click += new System.EventHandler(this.mnuSync_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // mnuToday
            // 
            resources.ApplyResources(this.mnuToday, "mnuToday");
            this.mnuToday.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuToday.Image = global::SYMEVIO.Properties.Resources.calendar;
            this.mnuToday.Name = "mnuToday";
            this.mnuToday.Click += new System.EventHandler(this.mnuToday_Click);
            // 
            // toolStripDropDownButton1
            // 
            resources.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBtrEvents});
            this.toolStripDropDownButton1.Image = global::SYMEVIO.Properties.Resources.btr;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            // 
            // mnuBtrEvents
            // 
            resources.ApplyResources(this.mnuBtrEvents, "mnuBtrEvents");
            this.mnuBtrEvents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mnuBtrEvents.Name = "mnuBtrEvents";
            this.mnuBtrEvents.SelectedIndexChanged += new System.EventHandler(this.mnuBtrEvents_SelectedIndexChanged);
            // 
            // DashasT
            // 
            resources.ApplyResources(this.DashasT, "DashasT");
            this.DashasT.AutoScrollHorizontal = Infragistics.Win.DefaultableBoolean.False;
            this.DashasT.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            this.DashasT.ExpansionIndicatorPadding = 1;
            this.DashasT.HideSelection = false;
            this.DashasT.LeftImagesSize = new System.Drawing.Size(10, 10);
            this.DashasT.Name = "DashasT";
            this.DashasT.Scrollable = Infragistics.Win.UltraWinTree.Scrollbar.ShowIfNeeded;
            this.DashasT.AfterCollapse += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.DashasT_AfterCollapse);
            this.DashasT.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.DashasT_AfterSelect);
            this.DashasT.BeforeExpand += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.DashasT_BeforeExpand);
            this.DashasT.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DashasT_MouseClick);
            // 
            // DashasUC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.DashasT);
            this.Controls.Add(this.toolStrip1);
            this.Name = "DashasUC";
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DashasT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton mnuFullCollapse;
        private System.Windows.Forms.ToolStripButton mnuToday;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton mnuSync;
        private System.Windows.Forms.ToolStripDropDownButton mnuSet120Equal;
        private System.Windows.Forms.ToolStripDropDownButton mnuSet120Nearing;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuSet120Equal1;
        private System.Windows.Forms.ToolStripMenuItem mnuSet120Equal2;
        private System.Windows.Forms.ToolStripMenuItem mnuSet120Equal3;
        private System.Windows.Forms.ToolStripMenuItem mnuSet120Nearing3;
        private System.Windows.Forms.ToolStripMenuItem mnuSet120Nearing4;
        private System.Windows.Forms.ToolStripMenuItem mnuSet120Nearing5;
        private System.Windows.Forms.ToolStripMenuItem mnuSet120Equal4;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        internal Infragistics.Win.UltraWinTree.UltraTree DashasT;
        private System.Windows.Forms.ToolStripButton mnuStartDate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton mnuGochar;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripComboBox mnuBtrEvents;
        private System.Windows.Forms.ToolStripDropDownButton mnuDashaModeContainer;
        private System.Windows.Forms.ToolStripComboBox mnuDashaMode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;






    }
}
