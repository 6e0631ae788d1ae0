namespace SYMEVIO.ToolForms
{
    partial class ClientsForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientsForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.Tree = new SYMEVIO.Components.symevioClientTree();
            this.FolderMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnNewFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnDeleteFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnRenameFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.horoscope1 = new SYMEVIO.Horoskop.Horoscope();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Liste = new SYMEVIO.Components.symevioClientList();
            this.KlientMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnNewClient = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnEditClient = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnDeleteClient = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.OKB = new System.Windows.Forms.Button();
            this.AbbrechenB = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.MultiModeL = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.mnNewFolder = new System.Windows.Forms.ToolStripButton();
            this.mnDeleteFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnNewClient = new System.Windows.Forms.ToolStripButton();
            this.mnEditClient = new System.Windows.Forms.ToolStripButton();
            this.mnDeleteClient = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.txtPersonSuche = new System.Windows.Forms.ToolStripTextBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.FolderMenuStrip.SuspendLayout();
            this.panel3.SuspendLayout();
            this.KlientMenuStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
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
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
            this.splitContainer2.Panel1.Controls.Add(this.Tree);
            // 
            // splitContainer2.Panel2
            // 
            resources.ApplyResources(this.splitContainer2.Panel2, "splitContainer2.Panel2");
            this.splitContainer2.Panel2.Controls.Add(this.horoscope1);
            // 
            // Tree
            // 
            this.Tree.AllowDrop = true;
            resources.ApplyResources(this.Tree, "Tree");
            this.Tree.ContextMenuStrip = this.FolderMenuStrip;
            this.Tree.HideSelection = false;
            this.Tree.LabelEdit = true;
            this.Tree.Name = "Tree";
            this.Tree.ClientNodeSelected += new SYMEVIO.Components.ClientNodeSelectedEventHandler(this.Tree_ClientNodeSelected);
            this.Tree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.Tree_BeforeSelect);
            // 
            // FolderMenuStrip
            // 
            resources.ApplyResources(this.FolderMenuStrip, "FolderMenuStrip");
            this.FolderMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnNewFolder,
            this.cmnDeleteFolder,
            this.cmnRenameFolder});
            this.FolderMenuStrip.Name = "FolderMenuStrip";
            // 
            // cmnNewFolder
            // 
            resources.ApplyResources(this.cmnNewFolder, "cmnNewFolder");
            this.cmnNewFolder.Image = global::SYMEVIO.Properties.Resources.ico_folder_new16;
            this.cmnNewFolder.Name = "cmnNewFolder";
            // 
            // cmnDeleteFolder
            // 
            resources.ApplyResources(this.cmnDeleteFolder, "cmnDeleteFolder");
            this.cmnDeleteFolder.Image = global::SYMEVIO.Properties.Resources.ico_folder_delete16;
            this.cmnDeleteFolder.Name = "cmnDeleteFolder";
            // 
            // cmnRenameFolder
            // 
            resources.ApplyResources(this.cmnRenameFolder, "cmnRenameFolder");
            this.cmnRenameFolder.Image = global::SYMEVIO.Properties.Resources.ico_folder_rename16;
            this.cmnRenameFolder.Name = "cmnRenameFolder";
            this.cmnRenameFolder.Click += new System.EventHandler(this.cmnRenameFolder_Click);
            // 
            // horoscope1
            // 
            resources.ApplyResources(this.horoscope1, "horoscope1");
            this.horoscope1.BackColor = System.Drawing.Color.White;
            this.horoscope1.Name = "horoscope1";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.Liste);
            this.panel3.Name = "panel3";
            // 
            // Liste
            // 
            resources.ApplyResources(this.Liste, "Liste");
            this.Liste.ContextMenuStrip = this.KlientMenuStrip;
            this.Liste.FullRowSelect = true;
            this.Liste.GridLines = true;
            this.Liste.HideSelection = false;
            this.Liste.MultiSelect = false;
            this.Liste.Name = "Liste";
            this.Liste.NameFilter = null;
            this.Liste.Node = null;
            this.Liste.UseCompatibleStateImageBehavior = false;
            this.Liste.View = System.Windows.Forms.View.Details;
            this.Liste.VirtualMode = true;
            this.Liste.SelectedIndexChanged += new System.EventHandler(this.Liste_SelectedIndexChanged);
            this.Liste.DoubleClick += new System.EventHandler(this.Liste_DoubleClick);
            // 
            // KlientMenuStrip
            // 
            resources.ApplyResources(this.KlientMenuStrip, "KlientMenuStrip");
            this.KlientMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnNewClient,
            this.cmnEditClient,
            this.cmnDeleteClient});
            this.KlientMenuStrip.Name = "KlientMenuStrip";
            // 
            // cmnNewClient
            // 
            resources.ApplyResources(this.cmnNewClient, "cmnNewClient");
            this.cmnNewClient.Image = global::SYMEVIO.Properties.Resources.ico_person_add16;
            this.cmnNewClient.Name = "cmnNewClient";
            // 
            // cmnEditClient
            // 
            resources.ApplyResources(this.cmnEditClient, "cmnEditClient");
            this.cmnEditClient.Image = global::SYMEVIO.Properties.Resources.ico_person_edit16;
            this.cmnEditClient.Name = "cmnEditClient";
            // 
            // cmnDeleteClient
            // 
            resources.ApplyResources(this.cmnDeleteClient, "cmnDeleteClient");
            this.cmnDeleteClient.Image = global::SYMEVIO.Properties.Resources.ico_person_delete16;
            this.cmnDeleteClient.Name = "cmnDeleteClient";
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // OKB
            // 
            resources.ApplyResources(this.OKB, "OKB");
            this.OKB.Name = "OKB";
            this.OKB.UseVisualStyleBackColor = true;
            this.OKB.Click += new System.EventHandler(this.OKB_Click);
            // 
            // AbbrechenB
            // 
            resources.ApplyResources(this.AbbrechenB, "AbbrechenB");
            this.AbbrechenB.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.AbbrechenB.Name = "AbbrechenB";
            this.AbbrechenB.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.MultiModeL);
            this.panel1.Controls.Add(this.AbbrechenB);
            this.panel1.Controls.Add(this.OKB);
            this.panel1.Name = "panel1";
            // 
            // MultiModeL
            // 
            resources.ApplyResources(this.MultiModeL, "MultiModeL");
            this.MultiModeL.Name = "MultiModeL";
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnNewFolder,
            this.mnDeleteFolder,
            this.toolStripSeparator2,
            this.mnNewClient,
            this.mnEditClient,
            this.mnDeleteClient,
            this.toolStripSeparator3,
            this.toolStripLabel1,
            this.txtPersonSuche});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // mnNewFolder
            // 
            resources.ApplyResources(this.mnNewFolder, "mnNewFolder");
            this.mnNewFolder.Name = "mnNewFolder";
            // 
            // mnDeleteFolder
            // 
            resources.ApplyResources(this.mnDeleteFolder, "mnDeleteFolder");
            this.mnDeleteFolder.Name = "mnDeleteFolder";
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // mnNewClient
            // 
            resources.ApplyResources(this.mnNewClient, "mnNewClient");
            this.mnNewClient.Name = "mnNewClient";
            // 
            // mnEditClient
            // 
            resources.ApplyResources(this.mnEditClient, "mnEditClient");
            this.mnEditClient.Name = "mnEditClient";
            // 
            // mnDeleteClient
            // 
            resources.ApplyResources(this.mnDeleteClient, "mnDeleteClient");
            this.mnDeleteClient.Name = "mnDeleteClient";
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // toolStripLabel1
            // 
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            this.toolStripLabel1.Name = "toolStripLabel1";
            // 
            // txtPersonSuche
            // 
            resources.ApplyResources(this.txtPersonSuche, "txtPersonSuche");
            this.txtPersonSuche.Name = "txtPersonSuche";
            this.txtPersonSuche.TextBox.MinimumSize = new System.Drawing.Size(150, 0);
            this.txtPersonSuche.TextChanged += new System.EventHandler(this.txtPersonSuche_TextChanged);
            // 
            // ClientsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ClientsForm";
            this.ShowInTaskbar = false;
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.FolderMenuStrip.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.KlientMenuStrip.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Button OKB;
        private System.Windows.Forms.Button AbbrechenB;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private SYMEVIO.Components.symevioClientTree Tree;
        private SYMEVIO.Components.symevioClientList Liste;
        private System.Windows.Forms.ContextMenuStrip FolderMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem cmnNewFolder;
        private System.Windows.Forms.ToolStripMenuItem cmnDeleteFolder;
        private System.Windows.Forms.ContextMenuStrip KlientMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem cmnNewClient;
        private System.Windows.Forms.ToolStripMenuItem cmnEditClient;
        private System.Windows.Forms.ToolStripMenuItem cmnDeleteClient;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolStripButton mnNewFolder;
        private System.Windows.Forms.ToolStripButton mnDeleteFolder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton mnNewClient;
        private System.Windows.Forms.ToolStripButton mnEditClient;
        private System.Windows.Forms.ToolStripButton mnDeleteClient;
        private System.Windows.Forms.Label MultiModeL;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox txtPersonSuche;
        private SYMEVIO.Horoskop.Horoscope horoscope1;
        private System.Windows.Forms.ToolStripMenuItem cmnRenameFolder;
    }
}
