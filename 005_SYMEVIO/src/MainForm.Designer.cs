namespace SYMEVIO
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
            this.sanskritToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deutschToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englischToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UhrzeitT = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eingabeKlientSuchenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.datenEingebenFürHoroskopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.individuellesOrtsregisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.druckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.personImportierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.personExportierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.datenbankSichernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.datenbankWiederherstellenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ansichtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zeitplanerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBTR = new System.Windows.Forms.ToolStripMenuItem();
            this.gocharDashaBarometerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.klientenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.klientenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.klientenToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.klientenToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.startseiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prashnasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prashnaSuchenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrashnaNew = new System.Windows.Forms.ToolStripMenuItem();
            this.extrasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.astroUhrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.finsternisseSuchenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.einstellungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.feedbackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.datenbankZurücksetzenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programmlizenzNeuEingebenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fensterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoFürBenutzerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anleitungFürVedischenZeitOptimiererToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.willkommenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.startseiteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.grahaDarstellungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hilfeZurGrahaDarstellungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.dalviNorUltimateEditionKaufenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.überDALVINORUltimateEditionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tcMain = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.dbSaveDialog = new System.Windows.Forms.SaveFileDialog();
            this.dbRestoreDialog = new System.Windows.Forms.OpenFileDialog();
            this.bTRTestsystemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcMain)).BeginInit();
            this.tcMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "home.bmp");
            this.imageList1.Images.SetKeyName(1, "internet.bmp");
            // 
            // BottomToolStripPanel
            // 
            resources.ApplyResources(this.BottomToolStripPanel, "BottomToolStripPanel");
            this.BottomToolStripPanel.Name = "BottomToolStripPanel";
            this.BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // TopToolStripPanel
            // 
            resources.ApplyResources(this.TopToolStripPanel, "TopToolStripPanel");
            this.TopToolStripPanel.Name = "TopToolStripPanel";
            this.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // RightToolStripPanel
            // 
            resources.ApplyResources(this.RightToolStripPanel, "RightToolStripPanel");
            this.RightToolStripPanel.Name = "RightToolStripPanel";
            this.RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // LeftToolStripPanel
            // 
            resources.ApplyResources(this.LeftToolStripPanel, "LeftToolStripPanel");
            this.LeftToolStripPanel.Name = "LeftToolStripPanel";
            this.LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // sanskritToolStripMenuItem
            // 
            this.sanskritToolStripMenuItem.Name = "sanskritToolStripMenuItem";
            resources.ApplyResources(this.sanskritToolStripMenuItem, "sanskritToolStripMenuItem");
            this.sanskritToolStripMenuItem.Tag = "0";
            // 
            // deutschToolStripMenuItem
            // 
            this.deutschToolStripMenuItem.Name = "deutschToolStripMenuItem";
            resources.ApplyResources(this.deutschToolStripMenuItem, "deutschToolStripMenuItem");
            this.deutschToolStripMenuItem.Tag = "1";
            // 
            // englischToolStripMenuItem
            // 
            this.englischToolStripMenuItem.Name = "englischToolStripMenuItem";
            resources.ApplyResources(this.englischToolStripMenuItem, "englischToolStripMenuItem");
            this.englischToolStripMenuItem.Tag = "2";
            // 
            // UhrzeitT
            // 
            this.UhrzeitT.Interval = 1000;
            this.UhrzeitT.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.ansichtToolStripMenuItem,
            this.prashnasToolStripMenuItem,
            this.extrasToolStripMenuItem,
            this.fensterToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eingabeKlientSuchenToolStripMenuItem,
            this.datenEingebenFürHoroskopToolStripMenuItem,
            this.toolStripMenuItem5,
            this.individuellesOrtsregisterToolStripMenuItem,
            this.toolStripMenuItem6,
            this.druckenToolStripMenuItem,
            this.toolStripMenuItem2,
            this.personImportierenToolStripMenuItem,
            this.personExportierenToolStripMenuItem,
            this.datenbankSichernToolStripMenuItem,
            this.datenbankWiederherstellenToolStripMenuItem,
            this.toolStripMenuItem4,
            this.beendenToolStripMenuItem});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            resources.ApplyResources(this.dateiToolStripMenuItem, "dateiToolStripMenuItem");
            // 
            // eingabeKlientSuchenToolStripMenuItem
            // 
            this.eingabeKlientSuchenToolStripMenuItem.Image = global::SYMEVIO.Properties.Resources.ico_person_liste16;
            this.eingabeKlientSuchenToolStripMenuItem.Name = "eingabeKlientSuchenToolStripMenuItem";
            resources.ApplyResources(this.eingabeKlientSuchenToolStripMenuItem, "eingabeKlientSuchenToolStripMenuItem");
            // 
            // datenEingebenFürHoroskopToolStripMenuItem
            // 
            this.datenEingebenFürHoroskopToolStripMenuItem.Image = global::SYMEVIO.Properties.Resources.ico_person_add16;
            this.datenEingebenFürHoroskopToolStripMenuItem.Name = "datenEingebenFürHoroskopToolStripMenuItem";
            resources.ApplyResources(this.datenEingebenFürHoroskopToolStripMenuItem, "datenEingebenFürHoroskopToolStripMenuItem");
            this.datenEingebenFürHoroskopToolStripMenuItem.Click += new System.EventHandler(this.datenEingebenFürHoroskopToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // individuellesOrtsregisterToolStripMenuItem
            // 
            this.individuellesOrtsregisterToolStripMenuItem.Image = global::SYMEVIO.Properties.Resources.ico_city_add16;
            this.individuellesOrtsregisterToolStripMenuItem.Name = "individuellesOrtsregisterToolStripMenuItem";
            resources.ApplyResources(this.individuellesOrtsregisterToolStripMenuItem, "individuellesOrtsregisterToolStripMenuItem");
            this.individuellesOrtsregisterToolStripMenuItem.Click += new System.EventHandler(this.individuellesOrtsregisterToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            // 
            // druckenToolStripMenuItem
            // 
            this.druckenToolStripMenuItem.Image = global::SYMEVIO.Properties.Resources.ico_print16;
            this.druckenToolStripMenuItem.Name = "druckenToolStripMenuItem";
            resources.ApplyResources(this.druckenToolStripMenuItem, "druckenToolStripMenuItem");
            this.druckenToolStripMenuItem.Click += new System.EventHandler(this.druckenToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // personImportierenToolStripMenuItem
            // 
            this.personImportierenToolStripMenuItem.Image = global::SYMEVIO.Properties.Resources.ico_person_import16;
            this.personImportierenToolStripMenuItem.Name = "personImportierenToolStripMenuItem";
            resources.ApplyResources(this.personImportierenToolStripMenuItem, "personImportierenToolStripMenuItem");
            this.personImportierenToolStripMenuItem.Click += new System.EventHandler(this.personImportierenToolStripMenuItem_Click);
            // 
            // personExportierenToolStripMenuItem
            // 
            this.personExportierenToolStripMenuItem.Image = global::SYMEVIO.Properties.Resources.ico_person_export16;
            this.personExportierenToolStripMenuItem.Name = "personExportierenToolStripMenuItem";
            resources.ApplyResources(this.personExportierenToolStripMenuItem, "personExportierenToolStripMenuItem");
            this.personExportierenToolStripMenuItem.Click += new System.EventHandler(this.personExportierenToolStripMenuItem_Click);
            // 
            // datenbankSichernToolStripMenuItem
            // 
            this.datenbankSichernToolStripMenuItem.Image = global::SYMEVIO.Properties.Resources.data_export;
            this.datenbankSichernToolStripMenuItem.Name = "datenbankSichernToolStripMenuItem";
            resources.ApplyResources(this.datenbankSichernToolStripMenuItem, "datenbankSichernToolStripMenuItem");
            this.datenbankSichernToolStripMenuItem.Click += new System.EventHandler(this.datenbankSichernToolStripMenuItem_Click);
            // 
            // datenbankWiederherstellenToolStripMenuItem
            // 
            this.datenbankWiederherstellenToolStripMenuItem.Image = global::SYMEVIO.Properties.Resources.data_restore;
            this.datenbankWiederherstellenToolStripMenuItem.Name = "datenbankWiederherstellenToolStripMenuItem";
            resources.ApplyResources(this.datenbankWiederherstellenToolStripMenuItem, "datenbankWiederherstellenToolStripMenuItem");
            this.datenbankWiederherstellenToolStripMenuItem.Click += new System.EventHandler(this.datenbankWiederherstellenToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // beendenToolStripMenuItem
            // 
            this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            resources.ApplyResources(this.beendenToolStripMenuItem, "beendenToolStripMenuItem");
            // 
            // ansichtToolStripMenuItem
            // 
            this.ansichtToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.standardToolStripMenuItem,
            this.zeitplanerToolStripMenuItem,
            this.mnuBTR,
            this.gocharDashaBarometerToolStripMenuItem,
            this.bTRTestsystemToolStripMenuItem,
            this.toolStripMenuItem1,
            this.klientenToolStripMenuItem,
            this.klientenToolStripMenuItem1,
            this.klientenToolStripMenuItem2,
            this.klientenToolStripMenuItem3,
            this.toolStripMenuItem7,
            this.startseiteToolStripMenuItem});
            this.ansichtToolStripMenuItem.Name = "ansichtToolStripMenuItem";
            resources.ApplyResources(this.ansichtToolStripMenuItem, "ansichtToolStripMenuItem");
            // 
            // standardToolStripMenuItem
            // 
            this.standardToolStripMenuItem.Name = "standardToolStripMenuItem";
            resources.ApplyResources(this.standardToolStripMenuItem, "standardToolStripMenuItem");
            // 
            // zeitplanerToolStripMenuItem
            // 
            this.zeitplanerToolStripMenuItem.Name = "zeitplanerToolStripMenuItem";
            resources.ApplyResources(this.zeitplanerToolStripMenuItem, "zeitplanerToolStripMenuItem");
            this.zeitplanerToolStripMenuItem.Click += new System.EventHandler(this.zeitplanerToolStripMenuItem_Click);
            // 
            // mnuBTR
            // 
            this.mnuBTR.Name = "mnuBTR";
            resources.ApplyResources(this.mnuBTR, "mnuBTR");
            this.mnuBTR.Click += new System.EventHandler(this.mnuBTR_Click);
            // 
            // gocharDashaBarometerToolStripMenuItem
            // 
            this.gocharDashaBarometerToolStripMenuItem.Name = "gocharDashaBarometerToolStripMenuItem";
            resources.ApplyResources(this.gocharDashaBarometerToolStripMenuItem, "gocharDashaBarometerToolStripMenuItem");
            this.gocharDashaBarometerToolStripMenuItem.Click += new System.EventHandler(this.gocharDashaBarometerToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // klientenToolStripMenuItem
            // 
            this.klientenToolStripMenuItem.Name = "klientenToolStripMenuItem";
            resources.ApplyResources(this.klientenToolStripMenuItem, "klientenToolStripMenuItem");
            // 
            // klientenToolStripMenuItem1
            // 
            this.klientenToolStripMenuItem1.Name = "klientenToolStripMenuItem1";
            resources.ApplyResources(this.klientenToolStripMenuItem1, "klientenToolStripMenuItem1");
            // 
            // klientenToolStripMenuItem2
            // 
            this.klientenToolStripMenuItem2.Name = "klientenToolStripMenuItem2";
            resources.ApplyResources(this.klientenToolStripMenuItem2, "klientenToolStripMenuItem2");
            // 
            // klientenToolStripMenuItem3
            // 
            this.klientenToolStripMenuItem3.Name = "klientenToolStripMenuItem3";
            resources.ApplyResources(this.klientenToolStripMenuItem3, "klientenToolStripMenuItem3");
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            // 
            // startseiteToolStripMenuItem
            // 
            this.startseiteToolStripMenuItem.Name = "startseiteToolStripMenuItem";
            resources.ApplyResources(this.startseiteToolStripMenuItem, "startseiteToolStripMenuItem");
            this.startseiteToolStripMenuItem.Click += new System.EventHandler(this.startseiteToolStripMenuItem_Click);
            // 
            // prashnasToolStripMenuItem
            // 
            this.prashnasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.prashnaSuchenToolStripMenuItem,
            this.mnuPrashnaNew});
            this.prashnasToolStripMenuItem.Name = "prashnasToolStripMenuItem";
            resources.ApplyResources(this.prashnasToolStripMenuItem, "prashnasToolStripMenuItem");
            // 
            // prashnaSuchenToolStripMenuItem
            // 
            this.prashnaSuchenToolStripMenuItem.Image = global::SYMEVIO.Properties.Resources.ico_prashna_search16;
            this.prashnaSuchenToolStripMenuItem.Name = "prashnaSuchenToolStripMenuItem";
            resources.ApplyResources(this.prashnaSuchenToolStripMenuItem, "prashnaSuchenToolStripMenuItem");
            // 
            // mnuPrashnaNew
            // 
            this.mnuPrashnaNew.Image = global::SYMEVIO.Properties.Resources.ico_prashna16;
            this.mnuPrashnaNew.Name = "mnuPrashnaNew";
            resources.ApplyResources(this.mnuPrashnaNew, "mnuPrashnaNew");
            this.mnuPrashnaNew.Click += new System.EventHandler(this.mnuPrashnaNew_Click);
            // 
            // extrasToolStripMenuItem
            // 
            this.extrasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.astroUhrToolStripMenuItem,
            this.finsternisseSuchenToolStripMenuItem,
            this.toolStripMenuItem3,
            this.einstellungenToolStripMenuItem,
            this.feedbackToolStripMenuItem,
            this.toolStripMenuItem11,
            this.datenbankZurücksetzenToolStripMenuItem,
            this.programmlizenzNeuEingebenToolStripMenuItem});
            this.extrasToolStripMenuItem.Name = "extrasToolStripMenuItem";
            resources.ApplyResources(this.extrasToolStripMenuItem, "extrasToolStripMenuItem");
            // 
            // astroUhrToolStripMenuItem
            // 
            this.astroUhrToolStripMenuItem.Image = global::SYMEVIO.Properties.Resources.ico_clock16;
            this.astroUhrToolStripMenuItem.Name = "astroUhrToolStripMenuItem";
            resources.ApplyResources(this.astroUhrToolStripMenuItem, "astroUhrToolStripMenuItem");
            this.astroUhrToolStripMenuItem.Click += new System.EventHandler(this.astroUhrToolStripMenuItem_Click_1);
            // 
            // finsternisseSuchenToolStripMenuItem
            // 
            this.finsternisseSuchenToolStripMenuItem.Image = global::SYMEVIO.Properties.Resources.moon_full;
            this.finsternisseSuchenToolStripMenuItem.Name = "finsternisseSuchenToolStripMenuItem";
            resources.ApplyResources(this.finsternisseSuchenToolStripMenuItem, "finsternisseSuchenToolStripMenuItem");
            this.finsternisseSuchenToolStripMenuItem.Click += new System.EventHandler(this.finsternisseSuchenToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // einstellungenToolStripMenuItem
            // 
            this.einstellungenToolStripMenuItem.Image = global::SYMEVIO.Properties.Resources.ico_settings16;
            this.einstellungenToolStripMenuItem.Name = "einstellungenToolStripMenuItem";
            resources.ApplyResources(this.einstellungenToolStripMenuItem, "einstellungenToolStripMenuItem");
            // 
            // feedbackToolStripMenuItem
            // 
            this.feedbackToolStripMenuItem.Name = "feedbackToolStripMenuItem";
            resources.ApplyResources(this.feedbackToolStripMenuItem, "feedbackToolStripMenuItem");
            this.feedbackToolStripMenuItem.Click += new System.EventHandler(this.feedbackToolStripMenuItem_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            resources.ApplyResources(this.toolStripMenuItem11, "toolStripMenuItem11");
            // 
            // datenbankZurücksetzenToolStripMenuItem
            // 
            this.datenbankZurücksetzenToolStripMenuItem.Name = "datenbankZurücksetzenToolStripMenuItem";
            resources.ApplyResources(this.datenbankZurücksetzenToolStripMenuItem, "datenbankZurücksetzenToolStripMenuItem");
            this.datenbankZurücksetzenToolStripMenuItem.Click += new System.EventHandler(this.datenbankZurücksetzenToolStripMenuItem_Click);
            // 
            // programmlizenzNeuEingebenToolStripMenuItem
            // 
            this.programmlizenzNeuEingebenToolStripMenuItem.Name = "programmlizenzNeuEingebenToolStripMenuItem";
            resources.ApplyResources(this.programmlizenzNeuEingebenToolStripMenuItem, "programmlizenzNeuEingebenToolStripMenuItem");
            this.programmlizenzNeuEingebenToolStripMenuItem.Click += new System.EventHandler(this.programmlizenzNeuEingebenToolStripMenuItem_Click);
            // 
            // fensterToolStripMenuItem
            // 
            this.fensterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.infoFürBenutzerToolStripMenuItem,
            this.anleitungFürVedischenZeitOptimiererToolStripMenuItem,
            this.willkommenToolStripMenuItem,
            this.toolStripMenuItem9,
            this.startseiteToolStripMenuItem1,
            this.toolStripMenuItem8,
            this.grahaDarstellungToolStripMenuItem,
            this.hilfeZurGrahaDarstellungToolStripMenuItem,
            this.toolStripMenuItem10,
            this.dalviNorUltimateEditionKaufenToolStripMenuItem,
            this.überDALVINORUltimateEditionToolStripMenuItem});
            this.fensterToolStripMenuItem.Name = "fensterToolStripMenuItem";
            resources.ApplyResources(this.fensterToolStripMenuItem, "fensterToolStripMenuItem");
            // 
            // infoFürBenutzerToolStripMenuItem
            // 
            this.infoFürBenutzerToolStripMenuItem.Image = global::SYMEVIO.Properties.Resources.ico_info16;
            this.infoFürBenutzerToolStripMenuItem.Name = "infoFürBenutzerToolStripMenuItem";
            resources.ApplyResources(this.infoFürBenutzerToolStripMenuItem, "infoFürBenutzerToolStripMenuItem");
            this.infoFürBenutzerToolStripMenuItem.Click += new System.EventHandler(this.infoFürBenutzerToolStripMenuItem_Click);
            // 
            // anleitungFürVedischenZeitOptimiererToolStripMenuItem
            // 
            this.anleitungFürVedischenZeitOptimiererToolStripMenuItem.Name = "anleitungFürVedischenZeitOptimiererToolStripMenuItem";
            resources.ApplyResources(this.anleitungFürVedischenZeitOptimiererToolStripMenuItem, "anleitungFürVedischenZeitOptimiererToolStripMenuItem");
            this.anleitungFürVedischenZeitOptimiererToolStripMenuItem.Click += new System.EventHandler(this.anleitungFürVedischenZeitOptimiererToolStripMenuItem_Click);
            // 
            // willkommenToolStripMenuItem
            // 
            this.willkommenToolStripMenuItem.Image = global::SYMEVIO.Properties.Resources.ico_welcomepage_16;
            this.willkommenToolStripMenuItem.Name = "willkommenToolStripMenuItem";
            resources.ApplyResources(this.willkommenToolStripMenuItem, "willkommenToolStripMenuItem");
            this.willkommenToolStripMenuItem.Click += new System.EventHandler(this.willkommenToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
            // 
            // startseiteToolStripMenuItem1
            // 
            this.startseiteToolStripMenuItem1.Image = global::SYMEVIO.Properties.Resources.ico_startpage16;
            this.startseiteToolStripMenuItem1.Name = "startseiteToolStripMenuItem1";
            resources.ApplyResources(this.startseiteToolStripMenuItem1, "startseiteToolStripMenuItem1");
            this.startseiteToolStripMenuItem1.Click += new System.EventHandler(this.startseiteToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
            // 
            // grahaDarstellungToolStripMenuItem
            // 
            this.grahaDarstellungToolStripMenuItem.Image = global::SYMEVIO.Properties.Resources.ico_graha_settings16;
            this.grahaDarstellungToolStripMenuItem.Name = "grahaDarstellungToolStripMenuItem";
            resources.ApplyResources(this.grahaDarstellungToolStripMenuItem, "grahaDarstellungToolStripMenuItem");
            this.grahaDarstellungToolStripMenuItem.Click += new System.EventHandler(this.grahaDarstellungToolStripMenuItem_Click);
            // 
            // hilfeZurGrahaDarstellungToolStripMenuItem
            // 
            this.hilfeZurGrahaDarstellungToolStripMenuItem.Image = global::SYMEVIO.Properties.Resources.ico_help16;
            this.hilfeZurGrahaDarstellungToolStripMenuItem.Name = "hilfeZurGrahaDarstellungToolStripMenuItem";
            resources.ApplyResources(this.hilfeZurGrahaDarstellungToolStripMenuItem, "hilfeZurGrahaDarstellungToolStripMenuItem");
            this.hilfeZurGrahaDarstellungToolStripMenuItem.Click += new System.EventHandler(this.hilfeZurGrahaDarstellungToolStripMenuItem_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            resources.ApplyResources(this.toolStripMenuItem10, "toolStripMenuItem10");
            // 
            // dalviNorUltimateEditionKaufenToolStripMenuItem
            // 
            this.dalviNorUltimateEditionKaufenToolStripMenuItem.Name = "dalviNorUltimateEditionKaufenToolStripMenuItem";
            resources.ApplyResources(this.dalviNorUltimateEditionKaufenToolStripMenuItem, "dalviNorUltimateEditionKaufenToolStripMenuItem");
            this.dalviNorUltimateEditionKaufenToolStripMenuItem.Click += new System.EventHandler(this.dalviNorUltimateEditionKaufenToolStripMenuItem_Click);
            // 
            // überDALVINORUltimateEditionToolStripMenuItem
            // 
            this.überDALVINORUltimateEditionToolStripMenuItem.Name = "überDALVINORUltimateEditionToolStripMenuItem";
            resources.ApplyResources(this.überDALVINORUltimateEditionToolStripMenuItem, "überDALVINORUltimateEditionToolStripMenuItem");
            this.überDALVINORUltimateEditionToolStripMenuItem.Click += new System.EventHandler(this.überDALVINORUltimateEditionToolStripMenuItem_Click);
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.ultraTabSharedControlsPage1);
            resources.ApplyResources(this.tcMain, "tcMain");
            this.tcMain.Name = "tcMain";
            this.tcMain.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcMain.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tcMain_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "dalvinor";
            this.openFileDialog1.FileName = "person.dalvinor";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // dbSaveDialog
            // 
            this.dbSaveDialog.DefaultExt = "bak";
            resources.ApplyResources(this.dbSaveDialog, "dbSaveDialog");
            // 
            // dbRestoreDialog
            // 
            this.dbRestoreDialog.DefaultExt = "bak";
            resources.ApplyResources(this.dbRestoreDialog, "dbRestoreDialog");
            // 
            // bTRTestsystemToolStripMenuItem
            // 
            this.bTRTestsystemToolStripMenuItem.Name = "bTRTestsystemToolStripMenuItem";
            resources.ApplyResources(this.bTRTestsystemToolStripMenuItem, "bTRTestsystemToolStripMenuItem");
            this.bTRTestsystemToolStripMenuItem.Click += new System.EventHandler(this.bTRTestsystemToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcMain)).EndInit();
            this.tcMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripMenuItem sanskritToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deutschToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englischToolStripMenuItem;
        private System.Windows.Forms.ToolStripPanel BottomToolStripPanel;
        private System.Windows.Forms.ToolStripPanel TopToolStripPanel;
        private System.Windows.Forms.ToolStripPanel RightToolStripPanel;
        private System.Windows.Forms.ToolStripPanel LeftToolStripPanel;
        private System.Windows.Forms.ToolStripContentPanel ContentPanel;
        private System.Windows.Forms.Timer UhrzeitT;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eingabeKlientSuchenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem druckenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ansichtToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem standardToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem klientenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem klientenToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem klientenToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem klientenToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem extrasToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem einstellungenToolStripMenuItem;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcMain;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem mnuBTR;
        private System.Windows.Forms.ToolStripMenuItem prashnasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem prashnaSuchenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuPrashnaNew;
        private System.Windows.Forms.ToolStripMenuItem datenEingebenFürHoroskopToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem personImportierenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem personExportierenToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem fensterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem willkommenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem individuellesOrtsregisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem startseiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem astroUhrToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem grahaDarstellungToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startseiteToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem hilfeZurGrahaDarstellungToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem überDALVINORUltimateEditionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem datenbankZurücksetzenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem feedbackToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zeitplanerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem datenbankSichernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem datenbankWiederherstellenToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog dbSaveDialog;
        private System.Windows.Forms.OpenFileDialog dbRestoreDialog;
        private System.Windows.Forms.ToolStripMenuItem finsternisseSuchenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem infoFürBenutzerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programmlizenzNeuEingebenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dalviNorUltimateEditionKaufenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gocharDashaBarometerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anleitungFürVedischenZeitOptimiererToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bTRTestsystemToolStripMenuItem;
    }
}
