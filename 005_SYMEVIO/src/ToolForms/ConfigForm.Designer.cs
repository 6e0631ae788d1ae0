namespace SYMEVIO.ToolForms
{
	partial class ConfigForm
	{
		private System.ComponentModel.IContainer components;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigForm));
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.chkUseSanskrit = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.chkShowStartPage = new System.Windows.Forms.CheckBox();
			this.SpracheC = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.OrtL = new System.Windows.Forms.ListView();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.label13 = new System.Windows.Forms.Label();
			this.OrtHinzufuegenB = new System.Windows.Forms.Button();
			this.OrtStandardB = new System.Windows.Forms.Button();
			this.OrtEntfernenB = new System.Windows.Forms.Button();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.label16 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.chkDrawDegree = new System.Windows.Forms.CheckBox();
			this.ColoredRangC = new System.Windows.Forms.CheckBox();
			this.chkDraw5Avastha = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.chkDrawBorder = new System.Windows.Forms.CheckBox();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.SmoothFontsC = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.rbKundaliSouthIndian = new System.Windows.Forms.RadioButton();
			this.rbKundaliNormal = new System.Windows.Forms.RadioButton();
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
			this.linkDashasFont = new System.Windows.Forms.LinkLabel();
			this.linkGridFont = new System.Windows.Forms.LinkLabel();
			this.label15 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.chkGrahaTooltips = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.nudBTRTestKundalis = new System.Windows.Forms.NumericUpDown();
			this.label14 = new System.Windows.Forms.Label();
			this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.tbTransparentToolForms = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.OKB = new System.Windows.Forms.Button();
			this.AbbrechenB = new System.Windows.Forms.Button();
			this.Tabs = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.ultraTabPageControl1.SuspendLayout();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			this.ultraTabPageControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.ultraTabPageControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
			this.ultraGroupBox3.SuspendLayout();
			this.ultraTabPageControl6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudBTRTestKundalis)).BeginInit();
			this.ultraTabPageControl7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbTransparentToolForms)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Tabs)).BeginInit();
			this.Tabs.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
			this.ultraTabPageControl1.Controls.Add(this.chkUseSanskrit);
			this.ultraTabPageControl1.Controls.Add(this.label10);
			this.ultraTabPageControl1.Controls.Add(this.label9);
			this.ultraTabPageControl1.Controls.Add(this.chkShowStartPage);
			this.ultraTabPageControl1.Controls.Add(this.SpracheC);
			this.ultraTabPageControl1.Controls.Add(this.label1);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			// 
			// chkUseSanskrit
			// 
			resources.ApplyResources(this.chkUseSanskrit, "chkUseSanskrit");
			this.chkUseSanskrit.BackColor = System.Drawing.Color.Transparent;
			this.chkUseSanskrit.Name = "chkUseSanskrit";
			this.chkUseSanskrit.UseVisualStyleBackColor = false;
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Name = "label10";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Name = "label9";
			// 
			// chkShowStartPage
			// 
			resources.ApplyResources(this.chkShowStartPage, "chkShowStartPage");
			this.chkShowStartPage.BackColor = System.Drawing.Color.Transparent;
			this.chkShowStartPage.Name = "chkShowStartPage";
			this.chkShowStartPage.UseVisualStyleBackColor = false;
			// 
			// SpracheC
			// 
			resources.ApplyResources(this.SpracheC, "SpracheC");
			this.SpracheC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SpracheC.FormattingEnabled = true;
			this.SpracheC.Items.AddRange(new object[] {
			resources.GetString("SpracheC.Items"),
			resources.GetString("SpracheC.Items1"),
			resources.GetString("SpracheC.Items2")});
			this.SpracheC.Name = "SpracheC";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Name = "label1";
			// 
			// ultraTabPageControl2
			// 
			resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
			this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox1);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			// 
			// ultraGroupBox1
			// 
			resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
			this.ultraGroupBox1.Controls.Add(this.pictureBox2);
			this.ultraGroupBox1.Controls.Add(this.OrtL);
			this.ultraGroupBox1.Controls.Add(this.label13);
			this.ultraGroupBox1.Controls.Add(this.OrtHinzufuegenB);
			this.ultraGroupBox1.Controls.Add(this.OrtStandardB);
			this.ultraGroupBox1.Controls.Add(this.OrtEntfernenB);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			// 
			// pictureBox2
			// 
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox2.Image = global::SYMEVIO.Properties.Resources.ico_info16;
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			// 
			// OrtL
			// 
			resources.ApplyResources(this.OrtL, "OrtL");
			this.OrtL.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader3,
			this.columnHeader1,
			this.columnHeader2});
			this.OrtL.FullRowSelect = true;
			this.OrtL.HideSelection = false;
			this.OrtL.MultiSelect = false;
			this.OrtL.Name = "OrtL";
			this.OrtL.SmallImageList = this.imageList1;
			this.OrtL.UseCompatibleStateImageBehavior = false;
			this.OrtL.View = System.Windows.Forms.View.Details;
			this.OrtL.SelectedIndexChanged += new System.EventHandler(this.OrtL_SelectedIndexChanged);
			// 
			// columnHeader3
			// 
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "ico_ok16.png");
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Name = "label13";
			// 
			// OrtHinzufuegenB
			// 
			resources.ApplyResources(this.OrtHinzufuegenB, "OrtHinzufuegenB");
			this.OrtHinzufuegenB.Name = "OrtHinzufuegenB";
			this.OrtHinzufuegenB.UseVisualStyleBackColor = true;
			this.OrtHinzufuegenB.Click += new System.EventHandler(this.OrtHinzufuegenB_Click);
			// 
			// OrtStandardB
			// 
			resources.ApplyResources(this.OrtStandardB, "OrtStandardB");
			this.OrtStandardB.Name = "OrtStandardB";
			this.OrtStandardB.UseVisualStyleBackColor = true;
			this.OrtStandardB.Click += new System.EventHandler(this.OrtStandardB_Click);
			// 
			// OrtEntfernenB
			// 
			resources.ApplyResources(this.OrtEntfernenB, "OrtEntfernenB");
			this.OrtEntfernenB.Name = "OrtEntfernenB";
			this.OrtEntfernenB.UseVisualStyleBackColor = true;
			this.OrtEntfernenB.Click += new System.EventHandler(this.OrtEntfernenB_Click);
			// 
			// ultraTabPageControl3
			// 
			resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
			this.ultraTabPageControl3.Controls.Add(this.label16);
			this.ultraTabPageControl3.Controls.Add(this.label6);
			this.ultraTabPageControl3.Controls.Add(this.chkDrawDegree);
			this.ultraTabPageControl3.Controls.Add(this.ColoredRangC);
			this.ultraTabPageControl3.Controls.Add(this.chkDraw5Avastha);
			this.ultraTabPageControl3.Controls.Add(this.label2);
			this.ultraTabPageControl3.Controls.Add(this.label5);
			this.ultraTabPageControl3.Controls.Add(this.chkDrawBorder);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.BackColor = System.Drawing.Color.Transparent;
			this.label16.Name = "label16";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Name = "label6";
			// 
			// chkDrawDegree
			// 
			resources.ApplyResources(this.chkDrawDegree, "chkDrawDegree");
			this.chkDrawDegree.BackColor = System.Drawing.Color.Transparent;
			this.chkDrawDegree.Checked = true;
			this.chkDrawDegree.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDrawDegree.Name = "chkDrawDegree";
			this.chkDrawDegree.UseVisualStyleBackColor = false;
			// 
			// ColoredRangC
			// 
			resources.ApplyResources(this.ColoredRangC, "ColoredRangC");
			this.ColoredRangC.BackColor = System.Drawing.Color.Transparent;
			this.ColoredRangC.Checked = true;
			this.ColoredRangC.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ColoredRangC.Name = "ColoredRangC";
			this.ColoredRangC.UseVisualStyleBackColor = false;
			// 
			// chkDraw5Avastha
			// 
			resources.ApplyResources(this.chkDraw5Avastha, "chkDraw5Avastha");
			this.chkDraw5Avastha.BackColor = System.Drawing.Color.Transparent;
			this.chkDraw5Avastha.Checked = true;
			this.chkDraw5Avastha.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDraw5Avastha.Name = "chkDraw5Avastha";
			this.chkDraw5Avastha.UseVisualStyleBackColor = false;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Name = "label2";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Name = "label5";
			// 
			// chkDrawBorder
			// 
			resources.ApplyResources(this.chkDrawBorder, "chkDrawBorder");
			this.chkDrawBorder.BackColor = System.Drawing.Color.Transparent;
			this.chkDrawBorder.Checked = true;
			this.chkDrawBorder.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDrawBorder.Name = "chkDrawBorder";
			this.chkDrawBorder.UseVisualStyleBackColor = false;
			// 
			// ultraTabPageControl4
			// 
			resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
			this.ultraTabPageControl4.Controls.Add(this.SmoothFontsC);
			this.ultraTabPageControl4.Controls.Add(this.label8);
			this.ultraTabPageControl4.Controls.Add(this.ultraGroupBox2);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			// 
			// SmoothFontsC
			// 
			resources.ApplyResources(this.SmoothFontsC, "SmoothFontsC");
			this.SmoothFontsC.BackColor = System.Drawing.Color.Transparent;
			this.SmoothFontsC.Checked = true;
			this.SmoothFontsC.CheckState = System.Windows.Forms.CheckState.Checked;
			this.SmoothFontsC.Name = "SmoothFontsC";
			this.SmoothFontsC.UseVisualStyleBackColor = false;
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Name = "label8";
			// 
			// ultraGroupBox2
			// 
			resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
			this.ultraGroupBox2.Controls.Add(this.label7);
			this.ultraGroupBox2.Controls.Add(this.pictureBox3);
			this.ultraGroupBox2.Controls.Add(this.pictureBox1);
			this.ultraGroupBox2.Controls.Add(this.rbKundaliSouthIndian);
			this.ultraGroupBox2.Controls.Add(this.rbKundaliNormal);
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Name = "label7";
			// 
			// pictureBox3
			// 
			resources.ApplyResources(this.pictureBox3, "pictureBox3");
			this.pictureBox3.Image = global::SYMEVIO.Properties.Resources.ico_kundali_normal;
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Image = global::SYMEVIO.Properties.Resources.ico_kundali_eastern;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// rbKundaliSouthIndian
			// 
			resources.ApplyResources(this.rbKundaliSouthIndian, "rbKundaliSouthIndian");
			this.rbKundaliSouthIndian.BackColor = System.Drawing.Color.Transparent;
			this.rbKundaliSouthIndian.Name = "rbKundaliSouthIndian";
			this.rbKundaliSouthIndian.UseVisualStyleBackColor = false;
			// 
			// rbKundaliNormal
			// 
			resources.ApplyResources(this.rbKundaliNormal, "rbKundaliNormal");
			this.rbKundaliNormal.BackColor = System.Drawing.Color.Transparent;
			this.rbKundaliNormal.Checked = true;
			this.rbKundaliNormal.Name = "rbKundaliNormal";
			this.rbKundaliNormal.TabStop = true;
			this.rbKundaliNormal.UseVisualStyleBackColor = false;
			// 
			// ultraTabPageControl5
			// 
			resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
			this.ultraTabPageControl5.Controls.Add(this.ultraGroupBox3);
			this.ultraTabPageControl5.Controls.Add(this.chkGrahaTooltips);
			this.ultraTabPageControl5.Controls.Add(this.label11);
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			// 
			// ultraGroupBox3
			// 
			resources.ApplyResources(this.ultraGroupBox3, "ultraGroupBox3");
			this.ultraGroupBox3.Controls.Add(this.linkDashasFont);
			this.ultraGroupBox3.Controls.Add(this.linkGridFont);
			this.ultraGroupBox3.Controls.Add(this.label15);
			this.ultraGroupBox3.Controls.Add(this.label17);
			this.ultraGroupBox3.Controls.Add(this.label12);
			this.ultraGroupBox3.Name = "ultraGroupBox3";
			// 
			// linkDashasFont
			// 
			resources.ApplyResources(this.linkDashasFont, "linkDashasFont");
			this.linkDashasFont.BackColor = System.Drawing.Color.Transparent;
			this.linkDashasFont.Name = "linkDashasFont";
			this.linkDashasFont.TabStop = true;
			this.linkDashasFont.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDashasFont_LinkClicked);
			// 
			// linkGridFont
			// 
			resources.ApplyResources(this.linkGridFont, "linkGridFont");
			this.linkGridFont.BackColor = System.Drawing.Color.Transparent;
			this.linkGridFont.Name = "linkGridFont";
			this.linkGridFont.TabStop = true;
			this.linkGridFont.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGridFont_LinkClicked);
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.Name = "label15";
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Name = "label17";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Name = "label12";
			// 
			// chkGrahaTooltips
			// 
			resources.ApplyResources(this.chkGrahaTooltips, "chkGrahaTooltips");
			this.chkGrahaTooltips.BackColor = System.Drawing.Color.Transparent;
			this.chkGrahaTooltips.Checked = true;
			this.chkGrahaTooltips.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkGrahaTooltips.Name = "chkGrahaTooltips";
			this.chkGrahaTooltips.UseVisualStyleBackColor = false;
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Name = "label11";
			// 
			// ultraTabPageControl6
			// 
			resources.ApplyResources(this.ultraTabPageControl6, "ultraTabPageControl6");
			this.ultraTabPageControl6.Controls.Add(this.nudBTRTestKundalis);
			this.ultraTabPageControl6.Controls.Add(this.label14);
			this.ultraTabPageControl6.Name = "ultraTabPageControl6";
			// 
			// nudBTRTestKundalis
			// 
			resources.ApplyResources(this.nudBTRTestKundalis, "nudBTRTestKundalis");
			this.nudBTRTestKundalis.Maximum = new decimal(new int[] {
			50,
			0,
			0,
			0});
			this.nudBTRTestKundalis.Minimum = new decimal(new int[] {
			2,
			0,
			0,
			0});
			this.nudBTRTestKundalis.Name = "nudBTRTestKundalis";
			this.nudBTRTestKundalis.Value = new decimal(new int[] {
			2,
			0,
			0,
			0});
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Name = "label14";
			// 
			// ultraTabPageControl7
			// 
			resources.ApplyResources(this.ultraTabPageControl7, "ultraTabPageControl7");
			this.ultraTabPageControl7.Controls.Add(this.tbTransparentToolForms);
			this.ultraTabPageControl7.Controls.Add(this.label3);
			this.ultraTabPageControl7.Controls.Add(this.label4);
			this.ultraTabPageControl7.Name = "ultraTabPageControl7";
			// 
			// tbTransparentToolForms
			// 
			resources.ApplyResources(this.tbTransparentToolForms, "tbTransparentToolForms");
			this.tbTransparentToolForms.MaxValue = 100;
			this.tbTransparentToolForms.MinValue = 1;
			this.tbTransparentToolForms.Name = "tbTransparentToolForms";
			this.tbTransparentToolForms.Value = 100;
			this.tbTransparentToolForms.ValueObject = 100;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Name = "label4";
			// 
			// OKB
			// 
			resources.ApplyResources(this.OKB, "OKB");
			this.OKB.DialogResult = System.Windows.Forms.DialogResult.OK;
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
			// Tabs
			// 
			resources.ApplyResources(this.Tabs, "Tabs");
			this.Tabs.AllowTabClosing = false;
			this.Tabs.Controls.Add(this.ultraTabSharedControlsPage1);
			this.Tabs.Controls.Add(this.ultraTabPageControl1);
			this.Tabs.Controls.Add(this.ultraTabPageControl2);
			this.Tabs.Controls.Add(this.ultraTabPageControl3);
			this.Tabs.Controls.Add(this.ultraTabPageControl4);
			this.Tabs.Controls.Add(this.ultraTabPageControl5);
			this.Tabs.Controls.Add(this.ultraTabPageControl6);
			this.Tabs.Controls.Add(this.ultraTabPageControl7);
			this.Tabs.Name = "Tabs";
			this.Tabs.SharedControlsPage = this.ultraTabSharedControlsPage1;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			resources.ApplyResources(ultraTab1, "ultraTab1");
			ultraTab1.ForceApplyResources = "";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			resources.ApplyResources(ultraTab2, "ultraTab2");
			ultraTab2.ForceApplyResources = "";
			ultraTab3.TabPage = this.ultraTabPageControl3;
			resources.ApplyResources(ultraTab3, "ultraTab3");
			ultraTab3.ForceApplyResources = "";
			ultraTab4.TabPage = this.ultraTabPageControl4;
			resources.ApplyResources(ultraTab4, "ultraTab4");
			ultraTab4.ForceApplyResources = "";
			ultraTab5.TabPage = this.ultraTabPageControl5;
			resources.ApplyResources(ultraTab5, "ultraTab5");
			ultraTab5.ForceApplyResources = "";
			ultraTab6.TabPage = this.ultraTabPageControl6;
			resources.ApplyResources(ultraTab6, "ultraTab6");
			ultraTab6.ForceApplyResources = "";
			ultraTab7.TabPage = this.ultraTabPageControl7;
			resources.ApplyResources(ultraTab7, "ultraTab7");
			ultraTab7.ForceApplyResources = "";
			this.Tabs.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
			ultraTab1,
			ultraTab2,
			ultraTab3,
			ultraTab4,
			ultraTab5,
			ultraTab6,
			ultraTab7});
			// 
			// ultraTabSharedControlsPage1
			// 
			resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			// 
			// fontDialog1
			// 
			this.fontDialog1.AllowVerticalFonts = false;
			this.fontDialog1.FontMustExist = true;
			this.fontDialog1.ShowEffects = false;
			// 
			// ConfigForm
			// 
			this.AcceptButton = this.OKB;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.AbbrechenB;
			this.Controls.Add(this.Tabs);
			this.Controls.Add(this.AbbrechenB);
			this.Controls.Add(this.OKB);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfigForm";
			this.ShowInTaskbar = false;
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl1.PerformLayout();
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			this.ultraTabPageControl3.PerformLayout();
			this.ultraTabPageControl4.ResumeLayout(false);
			this.ultraTabPageControl4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
			this.ultraGroupBox2.ResumeLayout(false);
			this.ultraGroupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ultraTabPageControl5.ResumeLayout(false);
			this.ultraTabPageControl5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
			this.ultraGroupBox3.ResumeLayout(false);
			this.ultraGroupBox3.PerformLayout();
			this.ultraTabPageControl6.ResumeLayout(false);
			this.ultraTabPageControl6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudBTRTestKundalis)).EndInit();
			this.ultraTabPageControl7.ResumeLayout(false);
			this.ultraTabPageControl7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbTransparentToolForms)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Tabs)).EndInit();
			this.Tabs.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Button OKB;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button OrtStandardB;
		private System.Windows.Forms.Button OrtEntfernenB;
		private System.Windows.Forms.Button OrtHinzufuegenB;
		private System.Windows.Forms.ListView OrtL;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.CheckBox ColoredRangC;
		private System.Windows.Forms.ComboBox SpracheC;
		private System.Windows.Forms.Button AbbrechenB;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox chkDrawBorder;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox chkDraw5Avastha;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl Tabs;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private System.Windows.Forms.RadioButton rbKundaliNormal;
		private System.Windows.Forms.RadioButton rbKundaliSouthIndian;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox SmoothFontsC;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.CheckBox chkShowStartPage;
		private System.Windows.Forms.Label label10;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private System.Windows.Forms.CheckBox chkGrahaTooltips;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.LinkLabel linkDashasFont;
		private System.Windows.Forms.LinkLabel linkGridFont;
		private System.Windows.Forms.CheckBox chkUseSanskrit;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
		private System.Windows.Forms.NumericUpDown nudBTRTestKundalis;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.CheckBox chkDrawDegree;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
		private Infragistics.Win.UltraWinEditors.UltraTrackBar tbTransparentToolForms;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
	}
}
