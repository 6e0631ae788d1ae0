namespace SYMEVIO.Controls
{
    partial class frmAstroDateEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAstroDateEdit));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpDate = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbMonat = new System.Windows.Forms.ComboBox();
            this.cmbTag = new System.Windows.Forms.ComboBox();
            this.neJahr = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.neMillisekunde = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.neSekunde = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.neMinute = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.neStunde = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labAutoCorrect = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tpJD = new System.Windows.Forms.TabPage();
            this.neJD = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.labJDDatum = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labDatum = new System.Windows.Forms.Label();
            this.inboxControlStyler1 = new Infragistics.Win.AppStyling.Runtime.InboxControlStyler(this.components);
            this.btnSetNow = new Infragistics.Win.Misc.UltraButton();
            this.tabControl1.SuspendLayout();
            this.tpDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.neJahr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.neMillisekunde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.neSekunde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.neMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.neStunde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tpJD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.neJD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.inboxControlStyler1.SetStyleSettings(this.btnOK, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.inboxControlStyler1.SetStyleSettings(this.btnAbbrechen, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpDate);
            this.tabControl1.Controls.Add(this.tpJD);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.inboxControlStyler1.SetStyleSettings(this.tabControl1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // tpDate
            // 
            this.tpDate.Controls.Add(this.label12);
            this.tpDate.Controls.Add(this.label5);
            this.tpDate.Controls.Add(this.cmbMonat);
            this.tpDate.Controls.Add(this.cmbTag);
            this.tpDate.Controls.Add(this.neJahr);
            this.tpDate.Controls.Add(this.neMillisekunde);
            this.tpDate.Controls.Add(this.neSekunde);
            this.tpDate.Controls.Add(this.neMinute);
            this.tpDate.Controls.Add(this.neStunde);
            this.tpDate.Controls.Add(this.label4);
            this.tpDate.Controls.Add(this.label3);
            this.tpDate.Controls.Add(this.label2);
            this.tpDate.Controls.Add(this.label1);
            this.tpDate.Controls.Add(this.labAutoCorrect);
            this.tpDate.Controls.Add(this.pictureBox2);
            this.tpDate.Controls.Add(this.pictureBox1);
            this.tpDate.Controls.Add(this.label8);
            this.tpDate.Controls.Add(this.label7);
            this.tpDate.Controls.Add(this.label15);
            this.tpDate.Controls.Add(this.label14);
            this.tpDate.Controls.Add(this.label13);
            this.tpDate.Controls.Add(this.label6);
            resources.ApplyResources(this.tpDate, "tpDate");
            this.tpDate.Name = "tpDate";
            this.inboxControlStyler1.SetStyleSettings(this.tpDate, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.tpDate.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.inboxControlStyler1.SetStyleSettings(this.label12, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.inboxControlStyler1.SetStyleSettings(this.label5, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // cmbMonat
            // 
            this.cmbMonat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonat.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMonat, "cmbMonat");
            this.cmbMonat.Name = "cmbMonat";
            this.inboxControlStyler1.SetStyleSettings(this.cmbMonat, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.cmbMonat.SelectedIndexChanged += new System.EventHandler(this.cbEra_SelectedIndexChanged);
            // 
            // cmbTag
            // 
            this.cmbTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTag.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTag, "cmbTag");
            this.cmbTag.Name = "cmbTag";
            this.inboxControlStyler1.SetStyleSettings(this.cmbTag, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.cmbTag.SelectedIndexChanged += new System.EventHandler(this.cbEra_SelectedIndexChanged);
            // 
            // neJahr
            // 
            this.neJahr.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Optimized;
            this.neJahr.AlwaysInEditMode = true;
            resources.ApplyResources(this.neJahr, "neJahr");
            this.neJahr.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.neJahr.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.neJahr.MaskInput = "nnnn";
            this.neJahr.MaxValue = 2998;
            this.neJahr.MinValue = -2998;
            this.neJahr.Name = "neJahr";
            this.neJahr.Nullable = true;
            this.neJahr.NullText = "(Jahr)";
            this.neJahr.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.neJahr.SpinWrap = true;
            this.neJahr.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.neJahr.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.ultraNumericEditor1_ValidationError);
            this.neJahr.ValueChanged += new System.EventHandler(this.cbEra_SelectedIndexChanged);
            // 
            // neMillisekunde
            // 
            this.neMillisekunde.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Optimized;
            this.neMillisekunde.AlwaysInEditMode = true;
            resources.ApplyResources(this.neMillisekunde, "neMillisekunde");
            this.neMillisekunde.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.neMillisekunde.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.neMillisekunde.MaskInput = "nnn";
            this.neMillisekunde.MaxValue = 999;
            this.neMillisekunde.MinValue = 0;
            this.neMillisekunde.Name = "neMillisekunde";
            this.neMillisekunde.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.neMillisekunde.SpinWrap = true;
            this.neMillisekunde.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.neMillisekunde.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.ultraNumericEditor1_ValidationError);
            this.neMillisekunde.ValueChanged += new System.EventHandler(this.cbEra_SelectedIndexChanged);
            // 
            // neSekunde
            // 
            this.neSekunde.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Optimized;
            this.neSekunde.AlwaysInEditMode = true;
            resources.ApplyResources(this.neSekunde, "neSekunde");
            this.neSekunde.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.neSekunde.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.neSekunde.MaskInput = "nn";
            this.neSekunde.MaxValue = 59;
            this.neSekunde.MinValue = 0;
            this.neSekunde.Name = "neSekunde";
            this.neSekunde.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.neSekunde.SpinWrap = true;
            this.neSekunde.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.neSekunde.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.ultraNumericEditor1_ValidationError);
            this.neSekunde.ValueChanged += new System.EventHandler(this.cbEra_SelectedIndexChanged);
            // 
            // neMinute
            // 
            this.neMinute.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Optimized;
            this.neMinute.AlwaysInEditMode = true;
            resources.ApplyResources(this.neMinute, "neMinute");
            this.neMinute.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.neMinute.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.neMinute.MaskInput = "nn";
            this.neMinute.MaxValue = 59;
            this.neMinute.MinValue = 0;
            this.neMinute.Name = "neMinute";
            this.neMinute.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.neMinute.SpinWrap = true;
            this.neMinute.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.neMinute.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.ultraNumericEditor1_ValidationError);
            this.neMinute.ValueChanged += new System.EventHandler(this.cbEra_SelectedIndexChanged);
            // 
            // neStunde
            // 
            this.neStunde.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Optimized;
            this.neStunde.AlwaysInEditMode = true;
            resources.ApplyResources(this.neStunde, "neStunde");
            this.neStunde.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.neStunde.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.neStunde.MaskInput = "nn";
            this.neStunde.MaxValue = 23;
            this.neStunde.MinValue = 0;
            this.neStunde.Name = "neStunde";
            this.neStunde.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.neStunde.SpinWrap = true;
            this.neStunde.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.neStunde.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.ultraNumericEditor1_ValidationError);
            this.neStunde.ValueChanged += new System.EventHandler(this.cbEra_SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.inboxControlStyler1.SetStyleSettings(this.label4, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.inboxControlStyler1.SetStyleSettings(this.label3, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.inboxControlStyler1.SetStyleSettings(this.label2, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.inboxControlStyler1.SetStyleSettings(this.label1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // labAutoCorrect
            // 
            resources.ApplyResources(this.labAutoCorrect, "labAutoCorrect");
            this.labAutoCorrect.ForeColor = System.Drawing.Color.Red;
            this.labAutoCorrect.Name = "labAutoCorrect";
            this.inboxControlStyler1.SetStyleSettings(this.labAutoCorrect, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::SYMEVIO.Properties.Resources.ico_date16;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.inboxControlStyler1.SetStyleSettings(this.pictureBox2, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::SYMEVIO.Properties.Resources.ico_clock16;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.inboxControlStyler1.SetStyleSettings(this.pictureBox1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.pictureBox1.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.inboxControlStyler1.SetStyleSettings(this.label8, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.inboxControlStyler1.SetStyleSettings(this.label7, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.inboxControlStyler1.SetStyleSettings(this.label15, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.inboxControlStyler1.SetStyleSettings(this.label14, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.inboxControlStyler1.SetStyleSettings(this.label13, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.inboxControlStyler1.SetStyleSettings(this.label6, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // tpJD
            // 
            this.tpJD.Controls.Add(this.neJD);
            this.tpJD.Controls.Add(this.pictureBox4);
            this.tpJD.Controls.Add(this.labJDDatum);
            this.tpJD.Controls.Add(this.label11);
            this.tpJD.Controls.Add(this.pictureBox3);
            this.tpJD.Controls.Add(this.label10);
            this.tpJD.Controls.Add(this.label9);
            resources.ApplyResources(this.tpJD, "tpJD");
            this.tpJD.Name = "tpJD";
            this.inboxControlStyler1.SetStyleSettings(this.tpJD, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.tpJD.UseVisualStyleBackColor = true;
            // 
            // neJD
            // 
            this.neJD.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Optimized;
            this.neJD.AlwaysInEditMode = true;
            resources.ApplyResources(this.neJD, "neJD");
            this.neJD.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.neJD.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.neJD.MaskInput = "{double:9.6}";
            this.neJD.MaxValue = 2998;
            this.neJD.MinValue = -2998;
            this.neJD.Name = "neJD";
            this.neJD.Nullable = true;
            this.neJD.NullText = "(Datum als JD)";
            this.neJD.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.neJD.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.neJD.SpinWrap = true;
            this.neJD.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.neJD.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.ultraNumericEditor1_ValidationError);
            this.neJD.ValueChanged += new System.EventHandler(this.neJD_ValueChanged);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::SYMEVIO.Properties.Resources.ico_info16;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.inboxControlStyler1.SetStyleSettings(this.pictureBox4, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.pictureBox4.TabStop = false;
            // 
            // labJDDatum
            // 
            resources.ApplyResources(this.labJDDatum, "labJDDatum");
            this.labJDDatum.Name = "labJDDatum";
            this.inboxControlStyler1.SetStyleSettings(this.labJDDatum, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.inboxControlStyler1.SetStyleSettings(this.label11, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::SYMEVIO.Properties.Resources.ico_datetime16;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.inboxControlStyler1.SetStyleSettings(this.pictureBox3, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.pictureBox3.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.inboxControlStyler1.SetStyleSettings(this.label10, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.inboxControlStyler1.SetStyleSettings(this.label9, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // labDatum
            // 
            resources.ApplyResources(this.labDatum, "labDatum");
            this.labDatum.Name = "labDatum";
            this.inboxControlStyler1.SetStyleSettings(this.labDatum, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // btnSetNow
            // 
            appearance1.Image = global::SYMEVIO.Properties.Resources.ico_datetime16;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            this.btnSetNow.Appearance = appearance1;
            resources.ApplyResources(this.btnSetNow, "btnSetNow");
            this.btnSetNow.Name = "btnSetNow";
            this.btnSetNow.Click += new System.EventHandler(this.btnSetNow_Click);
            // 
            // frmAstroDateEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnSetNow);
            this.Controls.Add(this.labDatum);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAstroDateEdit";
            this.ShowInTaskbar = false;
            this.inboxControlStyler1.SetStyleSettings(this, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.tabControl1.ResumeLayout(false);
            this.tpDate.ResumeLayout(false);
            this.tpDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.neJahr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.neMillisekunde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.neSekunde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.neMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.neStunde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tpJD.ResumeLayout(false);
            this.tpJD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.neJD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpDate;
        private System.Windows.Forms.TabPage tpJD;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label labJDDatum;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label labAutoCorrect;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor neStunde;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor neMillisekunde;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor neSekunde;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor neMinute;
        private System.Windows.Forms.Label labDatum;
        private System.Windows.Forms.ComboBox cmbMonat;
        private System.Windows.Forms.ComboBox cmbTag;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor neJahr;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor neJD;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private Infragistics.Win.AppStyling.Runtime.InboxControlStyler inboxControlStyler1;
        private Infragistics.Win.Misc.UltraButton btnSetNow;
    }
}
