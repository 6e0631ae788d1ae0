namespace SYMEVIO.Parts
{
    partial class TimePlannerUC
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimePlannerUC));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.UltraGauge.Resources.LinearGauge linearGauge1 = new Infragistics.UltraGauge.Resources.LinearGauge();
            Infragistics.UltraGauge.Resources.BrushElementGroup brushElementGroup1 = new Infragistics.UltraGauge.Resources.BrushElementGroup();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement1 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement1 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.ColorStop colorStop1 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop2 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop3 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.LinearGaugeScale linearGaugeScale1 = new Infragistics.UltraGauge.Resources.LinearGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis1 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement2 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement3 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement4 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.LinearGaugeNeedle linearGaugeNeedle1 = new Infragistics.UltraGauge.Resources.LinearGaugeNeedle();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement5 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement1 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement6 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.StrokeElement strokeElement1 = new Infragistics.UltraGauge.Resources.StrokeElement();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement2 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.RadialGauge radialGauge1 = new Infragistics.UltraGauge.Resources.RadialGauge();
            Infragistics.UltraGauge.Resources.BrushElementGroup brushElementGroup2 = new Infragistics.UltraGauge.Resources.BrushElementGroup();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement3 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement4 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement5 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.RadialGradientBrushElement radialGradientBrushElement1 = new Infragistics.UltraGauge.Resources.RadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.RadialGradientBrushElement radialGradientBrushElement2 = new Infragistics.UltraGauge.Resources.RadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.BrushElementGroup brushElementGroup3 = new Infragistics.UltraGauge.Resources.BrushElementGroup();
            Infragistics.UltraGauge.Resources.RadialGradientBrushElement radialGradientBrushElement3 = new Infragistics.UltraGauge.Resources.RadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.StrokeElement strokeElement2 = new Infragistics.UltraGauge.Resources.StrokeElement();
            Infragistics.UltraGauge.Resources.RadialGauge radialGauge2 = new Infragistics.UltraGauge.Resources.RadialGauge();
            Infragistics.UltraGauge.Resources.ImageBrushElement imageBrushElement1 = new Infragistics.UltraGauge.Resources.ImageBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeScale radialGaugeScale1 = new Infragistics.UltraGauge.Resources.RadialGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis2 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement7 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement8 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeNeedle radialGaugeNeedle1 = new Infragistics.UltraGauge.Resources.RadialGaugeNeedle();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement6 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement9 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement10 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeNeedle radialGaugeNeedle2 = new Infragistics.UltraGauge.Resources.RadialGaugeNeedle();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement11 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeRange radialGaugeRange1 = new Infragistics.UltraGauge.Resources.RadialGaugeRange();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement12 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.StrokeElement strokeElement3 = new Infragistics.UltraGauge.Resources.StrokeElement();
            Infragistics.UltraGauge.Resources.RadialGaugeScale radialGaugeScale2 = new Infragistics.UltraGauge.Resources.RadialGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis3 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement7 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.RadialGauge radialGauge3 = new Infragistics.UltraGauge.Resources.RadialGauge();
            Infragistics.UltraGauge.Resources.BrushElementGroup brushElementGroup4 = new Infragistics.UltraGauge.Resources.BrushElementGroup();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement8 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement9 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement10 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.RadialGradientBrushElement radialGradientBrushElement4 = new Infragistics.UltraGauge.Resources.RadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.RadialGradientBrushElement radialGradientBrushElement5 = new Infragistics.UltraGauge.Resources.RadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.BrushElementGroup brushElementGroup5 = new Infragistics.UltraGauge.Resources.BrushElementGroup();
            Infragistics.UltraGauge.Resources.RadialGradientBrushElement radialGradientBrushElement6 = new Infragistics.UltraGauge.Resources.RadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.StrokeElement strokeElement4 = new Infragistics.UltraGauge.Resources.StrokeElement();
            Infragistics.UltraGauge.Resources.RadialGauge radialGauge4 = new Infragistics.UltraGauge.Resources.RadialGauge();
            Infragistics.UltraGauge.Resources.ImageBrushElement imageBrushElement2 = new Infragistics.UltraGauge.Resources.ImageBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeScale radialGaugeScale3 = new Infragistics.UltraGauge.Resources.RadialGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis4 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement13 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement14 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeNeedle radialGaugeNeedle3 = new Infragistics.UltraGauge.Resources.RadialGaugeNeedle();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement11 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement15 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement16 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeRange radialGaugeRange2 = new Infragistics.UltraGauge.Resources.RadialGaugeRange();
            Infragistics.UltraGauge.Resources.MultiStopLinearGradientBrushElement multiStopLinearGradientBrushElement1 = new Infragistics.UltraGauge.Resources.MultiStopLinearGradientBrushElement();
            Infragistics.UltraGauge.Resources.ColorStop colorStop4 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop5 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop6 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop7 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.StrokeElement strokeElement5 = new Infragistics.UltraGauge.Resources.StrokeElement();
            Infragistics.UltraGauge.Resources.RadialGaugeScale radialGaugeScale4 = new Infragistics.UltraGauge.Resources.RadialGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis5 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement12 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.LinearGauge linearGauge2 = new Infragistics.UltraGauge.Resources.LinearGauge();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement13 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.LinearGaugeScale linearGaugeScale2 = new Infragistics.UltraGauge.Resources.LinearGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis6 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement17 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement18 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.LinearGauge linearGauge3 = new Infragistics.UltraGauge.Resources.LinearGauge();
            Infragistics.UltraGauge.Resources.LinearGaugeScale linearGaugeScale3 = new Infragistics.UltraGauge.Resources.LinearGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis7 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement19 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement20 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.LinearGaugeNeedle linearGaugeNeedle2 = new Infragistics.UltraGauge.Resources.LinearGaugeNeedle();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement14 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lnkOrt = new System.Windows.Forms.LinkLabel();
            this.chkAktuell = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtSpanEnd = new System.Windows.Forms.TextBox();
            this.btnAnleitung = new Infragistics.Win.Misc.UltraButton();
            this.btnBerechnen = new Infragistics.Win.Misc.UltraButton();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtSpanStart = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.dtpBegin = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.nudInterval = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.kundaliUC1 = new KundaliUC();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.whiteListUC1 = new WhiteListUC();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.labEclipse = new System.Windows.Forms.Label();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.gaugeRelTotal = new Infragistics.Win.UltraWinGauge.UltraGauge();
            this.txtSelectedDate = new System.Windows.Forms.Label();
            this.gaugeDetail = new Infragistics.Win.UltraWinGauge.UltraGauge();
            this.gaugeTotal = new Infragistics.Win.UltraWinGauge.UltraGauge();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.labSankranti = new System.Windows.Forms.Label();
            this.pbSankranti = new System.Windows.Forms.PictureBox();
            this.label21 = new System.Windows.Forms.Label();
            this.pbYuddha = new System.Windows.Forms.PictureBox();
            this.label20 = new System.Windows.Forms.Label();
            this.pbKopa = new System.Windows.Forms.PictureBox();
            this.label19 = new System.Windows.Forms.Label();
            this.pbLagnaSandhi = new System.Windows.Forms.PictureBox();
            this.label18 = new System.Windows.Forms.Label();
            this.pbGrahaSandhi = new System.Windows.Forms.PictureBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupTimeline = new Infragistics.Win.Misc.UltraGroupBox();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.timeline1 = new VelteVo.Timeline.Timeline();
            this.chkNegMarker = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btnMarkerDelete = new Infragistics.Win.Misc.UltraButton();
            this.chkPosMarker = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btnZoomOut = new Infragistics.Win.Misc.UltraButton();
            this.btnZoomIn = new Infragistics.Win.Misc.UltraButton();
            this.btnMarkerAdd = new Infragistics.Win.Misc.UltraButton();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.pbLegende = new System.Windows.Forms.PictureBox();
            this.txtHitDate = new System.Windows.Forms.Label();
            this.txtProgress = new System.Windows.Forms.Label();
            this.inboxControlStyler1 = new Infragistics.Win.AppStyling.Runtime.InboxControlStyler(this.components);
            this.mnuPositions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.timerAktuell = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSankranti)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbYuddha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbKopa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLagnaSandhi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGrahaSandhi)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTimeline)).BeginInit();
            this.groupTimeline.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLegende)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.ultraTabControl1);
            this.inboxControlStyler1.SetStyleSettings(this.splitContainer1.Panel1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.ultraGroupBox2);
            this.splitContainer1.Panel2.Controls.Add(this.ultraGroupBox3);
            this.splitContainer1.Panel2.Controls.Add(this.ultraGroupBox4);
            this.inboxControlStyler1.SetStyleSettings(this.splitContainer1.Panel2, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.inboxControlStyler1.SetStyleSettings(this.splitContainer1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // ultraTabControl1
            // 
            resources.ApplyResources(this.ultraTabControl1, "ultraTabControl1");
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // ultraTabPageControl1
            // 
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Controls.Add(this.lnkOrt);
            this.ultraTabPageControl1.Controls.Add(this.chkAktuell);
            this.ultraTabPageControl1.Controls.Add(this.txtSpanEnd);
            this.ultraTabPageControl1.Controls.Add(this.btnAnleitung);
            this.ultraTabPageControl1.Controls.Add(this.btnBerechnen);
            this.ultraTabPageControl1.Controls.Add(this.label12);
            this.ultraTabPageControl1.Controls.Add(this.label14);
            this.ultraTabPageControl1.Controls.Add(this.txtSpanStart);
            this.ultraTabPageControl1.Controls.Add(this.label13);
            this.ultraTabPageControl1.Controls.Add(this.dtpBegin);
            this.ultraTabPageControl1.Controls.Add(this.label5);
            this.ultraTabPageControl1.Controls.Add(this.dtpEnd);
            this.ultraTabPageControl1.Controls.Add(this.label6);
            this.ultraTabPageControl1.Controls.Add(this.label11);
            this.ultraTabPageControl1.Controls.Add(this.nudInterval);
            this.ultraTabPageControl1.Controls.Add(this.label7);
            this.ultraTabPageControl1.Controls.Add(this.label8);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // lnkOrt
            // 
            resources.ApplyResources(this.lnkOrt, "lnkOrt");
            this.lnkOrt.BackColor = System.Drawing.Color.Transparent;
            this.lnkOrt.Name = "lnkOrt";
            this.inboxControlStyler1.SetStyleSettings(this.lnkOrt, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.lnkOrt.TabStop = true;
            this.lnkOrt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkOrt_MouseDown);
            // 
            // chkAktuell
            // 
            resources.ApplyResources(this.chkAktuell, "chkAktuell");
            resources.ApplyResources(appearance2, "appearance2");
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            appearance2.ForceApplyResources = "FontData|";
            this.chkAktuell.Appearance = appearance2;
            this.chkAktuell.Name = "chkAktuell";
            this.chkAktuell.Style = Infragistics.Win.EditCheckStyle.Button;
            this.chkAktuell.CheckedChanged += new System.EventHandler(this.chkAktuell_CheckedChanged);
            // 
            // txtSpanEnd
            // 
            resources.ApplyResources(this.txtSpanEnd, "txtSpanEnd");
            this.txtSpanEnd.Name = "txtSpanEnd";
            this.inboxControlStyler1.SetStyleSettings(this.txtSpanEnd, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // btnAnleitung
            // 
            resources.ApplyResources(this.btnAnleitung, "btnAnleitung");
            this.btnAnleitung.Name = "btnAnleitung";
            this.btnAnleitung.Click += new System.EventHandler(this.btnAnleitung_Click);
            // 
            // btnBerechnen
            // 
            resources.ApplyResources(this.btnBerechnen, "btnBerechnen");
            this.btnBerechnen.Name = "btnBerechnen";
            this.btnBerechnen.Click += new System.EventHandler(this.btnBerechnen_Click);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Name = "label12";
            this.inboxControlStyler1.SetStyleSettings(this.label12, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Name = "label14";
            this.inboxControlStyler1.SetStyleSettings(this.label14, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // txtSpanStart
            // 
            resources.ApplyResources(this.txtSpanStart, "txtSpanStart");
            this.txtSpanStart.Name = "txtSpanStart";
            this.inboxControlStyler1.SetStyleSettings(this.txtSpanStart, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Name = "label13";
            this.inboxControlStyler1.SetStyleSettings(this.label13, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // dtpBegin
            // 
            resources.ApplyResources(this.dtpBegin, "dtpBegin");
            this.dtpBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBegin.Name = "dtpBegin";
            this.inboxControlStyler1.SetStyleSettings(this.dtpBegin, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.dtpBegin.Value = new System.DateTime(2008, 9, 11, 0, 0, 0, 0);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            this.inboxControlStyler1.SetStyleSettings(this.label5, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // dtpEnd
            // 
            resources.ApplyResources(this.dtpEnd, "dtpEnd");
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Name = "dtpEnd";
            this.inboxControlStyler1.SetStyleSettings(this.dtpEnd, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.dtpEnd.Value = new System.DateTime(2008, 9, 26, 0, 0, 0, 0);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Name = "label6";
            this.inboxControlStyler1.SetStyleSettings(this.label6, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Name = "label11";
            this.inboxControlStyler1.SetStyleSettings(this.label11, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // nudInterval
            // 
            resources.ApplyResources(this.nudInterval, "nudInterval");
            this.nudInterval.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.nudInterval.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudInterval.Name = "nudInterval";
            this.inboxControlStyler1.SetStyleSettings(this.nudInterval, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.nudInterval.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Name = "label7";
            this.inboxControlStyler1.SetStyleSettings(this.label7, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Name = "label8";
            this.inboxControlStyler1.SetStyleSettings(this.label8, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // ultraTabPageControl2
            // 
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Controls.Add(this.kundaliUC1);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // kundaliUC1
            // 
            resources.ApplyResources(this.kundaliUC1, "kundaliUC1");
            this.kundaliUC1.IsPrimaryPart = false;
            this.kundaliUC1.Name = "kundaliUC1";
            this.kundaliUC1.ParentLayout = null;
            // 
            // ultraTabPageControl3
            // 
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Controls.Add(this.whiteListUC1);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // whiteListUC1
            // 
            resources.ApplyResources(this.whiteListUC1, "whiteListUC1");
            this.whiteListUC1.DataSource = SYMEVIOCore.symevioClientDataItemType.Primary;
            this.whiteListUC1.IsPrimaryPart = false;
            this.whiteListUC1.Name = "whiteListUC1";
            this.whiteListUC1.ParentLayout = null;
            this.whiteListUC1.TabMode = WhiteListUC.WhiteListTabMode.BrownList;
            // 
            // ultraGroupBox2
            // 
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Controls.Add(this.labEclipse);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            // 
            // labEclipse
            // 
            resources.ApplyResources(this.labEclipse, "labEclipse");
            this.labEclipse.Name = "labEclipse";
            this.inboxControlStyler1.SetStyleSettings(this.labEclipse, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // ultraGroupBox3
            // 
            resources.ApplyResources(this.ultraGroupBox3, "ultraGroupBox3");
            this.ultraGroupBox3.Controls.Add(this.gaugeRelTotal);
            this.ultraGroupBox3.Controls.Add(this.txtSelectedDate);
            this.ultraGroupBox3.Controls.Add(this.gaugeDetail);
            this.ultraGroupBox3.Controls.Add(this.gaugeTotal);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            // 
            // gaugeRelTotal
            // 
            resources.ApplyResources(this.gaugeRelTotal, "gaugeRelTotal");
            this.gaugeRelTotal.BackColor = System.Drawing.Color.Transparent;
            solidFillBrushElement1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(86)))), ((int)(((byte)(0)))));
            multiStopRadialGradientBrushElement1.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement1.CenterPoint")));
            colorStop1.Color = System.Drawing.Color.Transparent;
            colorStop2.Color = System.Drawing.Color.Transparent;
            colorStop2.Stop = 0.1606218F;
            colorStop3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            colorStop3.Stop = 1F;
            multiStopRadialGradientBrushElement1.ColorStops.Add(colorStop1);
            multiStopRadialGradientBrushElement1.ColorStops.Add(colorStop2);
            multiStopRadialGradientBrushElement1.ColorStops.Add(colorStop3);
            multiStopRadialGradientBrushElement1.FocusScales = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement1.FocusScales")));
            multiStopRadialGradientBrushElement1.RelativeBounds = new System.Drawing.Rectangle(-5, 30, 80, 80);
            multiStopRadialGradientBrushElement1.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            brushElementGroup1.BrushElements.Add(solidFillBrushElement1);
            brushElementGroup1.BrushElements.Add(multiStopRadialGradientBrushElement1);
            linearGauge1.BrushElements.Add(brushElementGroup1);
            linearGauge1.CornerExtent = 3;
            linearGauge1.Orientation = Infragistics.UltraGauge.Resources.LinearOrientation.Horizontal;
            numericAxis1.EndValue = 100;
            linearGaugeScale1.Axes.Add(numericAxis1);
            linearGaugeScale1.BrushElements.Add(solidFillBrushElement2);
            linearGaugeScale1.EndExtent = 90;
            linearGaugeScale1.InnerExtent = 70;
            solidFillBrushElement3.Color = System.Drawing.Color.White;
            linearGaugeScale1.Labels.BrushElements.Add(solidFillBrushElement3);
            linearGaugeScale1.Labels.Extent = 30;
            linearGaugeScale1.Labels.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            linearGaugeScale1.Labels.Frequency = 50;
            solidFillBrushElement4.Color = System.Drawing.Color.White;
            linearGaugeScale1.MajorTickmarks.BrushElements.Add(solidFillBrushElement4);
            linearGaugeScale1.MajorTickmarks.EndExtent = 70;
            linearGaugeScale1.MajorTickmarks.EndWidth = 2;
            linearGaugeScale1.MajorTickmarks.Frequency = 50;
            linearGaugeScale1.MajorTickmarks.StartExtent = 50;
            linearGaugeScale1.MajorTickmarks.StartWidth = 2;
            solidFillBrushElement5.Color = System.Drawing.Color.Transparent;
            linearGaugeNeedle1.BrushElements.Add(solidFillBrushElement5);
            linearGaugeNeedle1.EndExtent = 85;
            linearGaugeNeedle1.EndWidth = 5;
            linearGaugeNeedle1.MidExtent = 85;
            linearGaugeNeedle1.MidWidth = 5;
            linearGaugeNeedle1.Precision = 0;
            linearGaugeNeedle1.StartExtent = 70;
            linearGaugeNeedle1.StartWidth = 0;
            simpleGradientBrushElement1.EndColor = System.Drawing.Color.DarkGray;
            simpleGradientBrushElement1.StartColor = System.Drawing.Color.White;
            linearGaugeNeedle1.StrokeElement.BrushElements.Add(simpleGradientBrushElement1);
            linearGaugeNeedle1.StrokeElement.Thickness = 3;
            linearGaugeNeedle1.Value = 0;
            linearGaugeScale1.Markers.Add(linearGaugeNeedle1);
            solidFillBrushElement6.Color = System.Drawing.Color.White;
            linearGaugeScale1.MinorTickmarks.BrushElements.Add(solidFillBrushElement6);
            linearGaugeScale1.MinorTickmarks.EndExtent = 63;
            linearGaugeScale1.MinorTickmarks.EndWidth = 2;
            linearGaugeScale1.MinorTickmarks.Frequency = 12.5;
            linearGaugeScale1.MinorTickmarks.StartExtent = 58;
            linearGaugeScale1.MinorTickmarks.StartWidth = 2;
            linearGaugeScale1.OuterExtent = 90;
            linearGaugeScale1.StartExtent = 10;
            linearGauge1.Scales.Add(linearGaugeScale1);
            simpleGradientBrushElement2.EndColor = System.Drawing.Color.Gray;
            simpleGradientBrushElement2.GradientStyle = Infragistics.UltraGauge.Resources.Gradient.BackwardDiagonal;
            simpleGradientBrushElement2.StartColor = System.Drawing.Color.Black;
            strokeElement1.BrushElements.Add(simpleGradientBrushElement2);
            strokeElement1.Thickness = 2;
            linearGauge1.StrokeElement = strokeElement1;
            this.gaugeRelTotal.Gauges.Add(linearGauge1);
            this.gaugeRelTotal.Name = "gaugeRelTotal";
            this.inboxControlStyler1.SetStyleSettings(this.gaugeRelTotal, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // txtSelectedDate
            // 
            resources.ApplyResources(this.txtSelectedDate, "txtSelectedDate");
            this.txtSelectedDate.Name = "txtSelectedDate";
            this.inboxControlStyler1.SetStyleSettings(this.txtSelectedDate, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // gaugeDetail
            // 
            resources.ApplyResources(this.gaugeDetail, "gaugeDetail");
            this.gaugeDetail.BackColor = System.Drawing.Color.Transparent;
            simpleGradientBrushElement3.EndColor = System.Drawing.Color.DimGray;
            simpleGradientBrushElement3.RelativeBounds = new System.Drawing.Rectangle(0, 0, 100, 100);
            simpleGradientBrushElement3.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            simpleGradientBrushElement3.StartColor = System.Drawing.Color.Black;
            simpleGradientBrushElement4.EndColor = System.Drawing.Color.LightGray;
            simpleGradientBrushElement4.RelativeBounds = new System.Drawing.Rectangle(2, 2, 96, 96);
            simpleGradientBrushElement4.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            simpleGradientBrushElement4.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            simpleGradientBrushElement5.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            simpleGradientBrushElement5.RelativeBounds = new System.Drawing.Rectangle(3, 3, 94, 94);
            simpleGradientBrushElement5.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            simpleGradientBrushElement5.StartColor = System.Drawing.Color.Maroon;
            radialGradientBrushElement1.CenterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            radialGradientBrushElement1.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("radialGradientBrushElement1.CenterPoint")));
            radialGradientBrushElement1.FocusScales = ((System.Drawing.PointF)(resources.GetObject("radialGradientBrushElement1.FocusScales")));
            radialGradientBrushElement1.RelativeBounds = new System.Drawing.Rectangle(3, 3, 94, 94);
            radialGradientBrushElement1.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            radialGradientBrushElement1.SurroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            brushElementGroup2.BrushElements.Add(simpleGradientBrushElement3);
            brushElementGroup2.BrushElements.Add(simpleGradientBrushElement4);
            brushElementGroup2.BrushElements.Add(simpleGradientBrushElement5);
            brushElementGroup2.BrushElements.Add(radialGradientBrushElement1);
            radialGauge1.Dial.BrushElements.Add(brushElementGroup2);
            radialGradientBrushElement2.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("radialGradientBrushElement2.CenterPoint")));
            radialGradientBrushElement2.FocusScales = ((System.Drawing.PointF)(resources.GetObject("radialGradientBrushElement2.FocusScales")));
            radialGradientBrushElement2.SurroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            radialGauge1.Dial.StrokeElement.BrushElements.Add(radialGradientBrushElement2);
            radialGauge1.OverDial.BoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            radialGradientBrushElement3.CenterColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            radialGradientBrushElement3.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("radialGradientBrushElement3.CenterPoint")));
            radialGradientBrushElement3.FocusScales = ((System.Drawing.PointF)(resources.GetObject("radialGradientBrushElement3.FocusScales")));
            radialGradientBrushElement3.RelativeBounds = new System.Drawing.Rectangle(11, 11, 50, 50);
            radialGradientBrushElement3.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            radialGradientBrushElement3.SurroundColor = System.Drawing.Color.Transparent;
            brushElementGroup3.BrushElements.Add(radialGradientBrushElement3);
            radialGauge1.OverDial.BrushElements.Add(brushElementGroup3);
            radialGauge1.OverDial.CornerExtent = 0;
            radialGauge1.OverDial.InnerExtent = 0;
            radialGauge1.OverDial.StrokeElement.Thickness = 0;
            radialGauge1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            strokeElement2.Thickness = 0;
            radialGauge1.StrokeElement = strokeElement2;
            radialGauge2.Dial.BrushElements.Add(imageBrushElement1);
            radialGauge2.Margin = new Infragistics.UltraGauge.Resources.Margin(0, 0, 0, 0, Infragistics.UltraGauge.Resources.Measure.Percent);
            numericAxis2.EndValue = 280;
            numericAxis2.TickmarkInterval = 40;
            radialGaugeScale1.Axes.Add(numericAxis2);
            radialGaugeScale1.EndAngle = 405;
            radialGaugeScale1.InnerExtentEnd = 100;
            radialGaugeScale1.InnerExtentStart = 50;
            solidFillBrushElement7.Color = System.Drawing.Color.White;
            radialGaugeScale1.Labels.BrushElements.Add(solidFillBrushElement7);
            radialGaugeScale1.Labels.Extent = 69;
            radialGaugeScale1.Labels.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            radialGaugeScale1.Labels.Orientation = Infragistics.UltraGauge.Resources.RadialLabelOrientation.Horizontal;
            radialGaugeScale1.Labels.SpanMaximum = 100;
            solidFillBrushElement8.Color = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            radialGaugeScale1.MajorTickmarks.BrushElements.Add(solidFillBrushElement8);
            radialGaugeScale1.MajorTickmarks.EndExtent = 9;
            radialGaugeScale1.MajorTickmarks.StartExtent = 76;
            radialGaugeScale1.MajorTickmarks.StartWidth = 2;
            simpleGradientBrushElement6.EndColor = System.Drawing.Color.Black;
            simpleGradientBrushElement6.GradientStyle = Infragistics.UltraGauge.Resources.Gradient.BackwardDiagonal;
            simpleGradientBrushElement6.StartColor = System.Drawing.Color.Silver;
            radialGaugeNeedle1.Anchor.BrushElements.Add(simpleGradientBrushElement6);
            radialGaugeNeedle1.Anchor.Radius = 5;
            solidFillBrushElement9.Color = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            radialGaugeNeedle1.Anchor.StrokeElement.BrushElements.Add(solidFillBrushElement9);
            radialGaugeNeedle1.Anchor.StrokeElement.Thickness = 2;
            radialGaugeNeedle1.BackAnchor.Radius = 7;
            solidFillBrushElement10.Color = System.Drawing.Color.Green;
            radialGaugeNeedle1.BrushElements.Add(solidFillBrushElement10);
            radialGaugeNeedle1.EndExtent = 54;
            radialGaugeNeedle1.EndWidth = 2;
            radialGaugeNeedle1.MidExtent = 42;
            radialGaugeNeedle1.MidWidth = 2;
            radialGaugeNeedle1.StartExtent = -16;
            radialGaugeNeedle1.StartWidth = 2;
            radialGaugeNeedle1.StrokeElement.Color = System.Drawing.Color.WhiteSmoke;
            radialGaugeNeedle1.StrokeElement.Thickness = 0;
            radialGaugeNeedle1.Value = 0;
            radialGaugeNeedle2.Anchor.Radius = 5;
            radialGaugeNeedle2.BackAnchor.Radius = 7;
            solidFillBrushElement11.Color = System.Drawing.Color.Red;
            radialGaugeNeedle2.BrushElements.Add(solidFillBrushElement11);
            radialGaugeNeedle2.EndExtent = 54;
            radialGaugeNeedle2.EndWidth = 2;
            radialGaugeNeedle2.MidExtent = 42;
            radialGaugeNeedle2.MidWidth = 2;
            radialGaugeNeedle2.StartExtent = -16;
            radialGaugeNeedle2.StartWidth = 2;
            radialGaugeNeedle2.StrokeElement.Color = System.Drawing.Color.WhiteSmoke;
            radialGaugeNeedle2.StrokeElement.Thickness = 0;
            radialGaugeNeedle2.Value = 0;
            radialGaugeScale1.Markers.Add(radialGaugeNeedle1);
            radialGaugeScale1.Markers.Add(radialGaugeNeedle2);
            solidFillBrushElement12.Color = System.Drawing.Color.White;
            radialGaugeRange1.BrushElements.Add(solidFillBrushElement12);
            radialGaugeRange1.EndValue = 280;
            radialGaugeRange1.InnerExtentEnd = 82;
            radialGaugeRange1.InnerExtentStart = 82;
            radialGaugeRange1.OuterExtent = 84;
            radialGaugeRange1.StartValue = 0;
            strokeElement3.Color = System.Drawing.Color.Gainsboro;
            radialGaugeRange1.StrokeElement = strokeElement3;
            radialGaugeScale1.Ranges.Add(radialGaugeRange1);
            radialGaugeScale1.StartAngle = 135;
            numericAxis3.EndValue = 280;
            numericAxis3.TickmarkInterval = 10;
            radialGaugeScale2.Axes.Add(numericAxis3);
            radialGaugeScale2.EndAngle = 405;
            simpleGradientBrushElement7.EndColor = System.Drawing.Color.Transparent;
            simpleGradientBrushElement7.GradientStyle = Infragistics.UltraGauge.Resources.Gradient.BackwardDiagonal;
            simpleGradientBrushElement7.StartColor = System.Drawing.Color.White;
            radialGaugeScale2.MajorTickmarks.BrushElements.Add(simpleGradientBrushElement7);
            radialGaugeScale2.MajorTickmarks.EndExtent = 91;
            radialGaugeScale2.MajorTickmarks.StartExtent = 87;
            radialGaugeScale2.MajorTickmarks.StartWidth = 2;
            radialGaugeScale2.StartAngle = 135;
            radialGauge2.Scales.Add(radialGaugeScale1);
            radialGauge2.Scales.Add(radialGaugeScale2);
            radialGauge2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.gaugeDetail.Gauges.Add(radialGauge1);
            this.gaugeDetail.Gauges.Add(radialGauge2);
            this.gaugeDetail.Name = "gaugeDetail";
            this.inboxControlStyler1.SetStyleSettings(this.gaugeDetail, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // gaugeTotal
            // 
            resources.ApplyResources(this.gaugeTotal, "gaugeTotal");
            this.gaugeTotal.BackColor = System.Drawing.Color.Transparent;
            simpleGradientBrushElement8.EndColor = System.Drawing.Color.DimGray;
            simpleGradientBrushElement8.RelativeBounds = new System.Drawing.Rectangle(0, 0, 100, 100);
            simpleGradientBrushElement8.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            simpleGradientBrushElement8.StartColor = System.Drawing.Color.Black;
            simpleGradientBrushElement9.EndColor = System.Drawing.Color.LightGray;
            simpleGradientBrushElement9.RelativeBounds = new System.Drawing.Rectangle(2, 2, 96, 96);
            simpleGradientBrushElement9.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            simpleGradientBrushElement9.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            simpleGradientBrushElement10.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            simpleGradientBrushElement10.RelativeBounds = new System.Drawing.Rectangle(3, 3, 94, 94);
            simpleGradientBrushElement10.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            simpleGradientBrushElement10.StartColor = System.Drawing.Color.Maroon;
            radialGradientBrushElement4.CenterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            radialGradientBrushElement4.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("radialGradientBrushElement4.CenterPoint")));
            radialGradientBrushElement4.FocusScales = ((System.Drawing.PointF)(resources.GetObject("radialGradientBrushElement4.FocusScales")));
            radialGradientBrushElement4.RelativeBounds = new System.Drawing.Rectangle(3, 3, 94, 94);
            radialGradientBrushElement4.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            radialGradientBrushElement4.SurroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            brushElementGroup4.BrushElements.Add(simpleGradientBrushElement8);
            brushElementGroup4.BrushElements.Add(simpleGradientBrushElement9);
            brushElementGroup4.BrushElements.Add(simpleGradientBrushElement10);
            brushElementGroup4.BrushElements.Add(radialGradientBrushElement4);
            radialGauge3.Dial.BrushElements.Add(brushElementGroup4);
            radialGradientBrushElement5.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("radialGradientBrushElement5.CenterPoint")));
            radialGradientBrushElement5.FocusScales = ((System.Drawing.PointF)(resources.GetObject("radialGradientBrushElement5.FocusScales")));
            radialGradientBrushElement5.SurroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            radialGauge3.Dial.StrokeElement.BrushElements.Add(radialGradientBrushElement5);
            radialGauge3.OverDial.BoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            radialGradientBrushElement6.CenterColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            radialGradientBrushElement6.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("radialGradientBrushElement6.CenterPoint")));
            radialGradientBrushElement6.FocusScales = ((System.Drawing.PointF)(resources.GetObject("radialGradientBrushElement6.FocusScales")));
            radialGradientBrushElement6.RelativeBounds = new System.Drawing.Rectangle(11, 11, 50, 50);
            radialGradientBrushElement6.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            radialGradientBrushElement6.SurroundColor = System.Drawing.Color.Transparent;
            brushElementGroup5.BrushElements.Add(radialGradientBrushElement6);
            radialGauge3.OverDial.BrushElements.Add(brushElementGroup5);
            radialGauge3.OverDial.CornerExtent = 0;
            radialGauge3.OverDial.InnerExtent = 0;
            radialGauge3.OverDial.StrokeElement.Thickness = 0;
            strokeElement4.Thickness = 0;
            radialGauge3.StrokeElement = strokeElement4;
            radialGauge4.Dial.BrushElements.Add(imageBrushElement2);
            radialGauge4.Margin = new Infragistics.UltraGauge.Resources.Margin(0, 0, 0, 0, Infragistics.UltraGauge.Resources.Measure.Percent);
            numericAxis4.EndValue = 250;
            numericAxis4.StartValue = -250;
            numericAxis4.TickmarkInterval = 100;
            radialGaugeScale3.Axes.Add(numericAxis4);
            radialGaugeScale3.EndAngle = 270;
            radialGaugeScale3.InnerExtentEnd = 100;
            radialGaugeScale3.InnerExtentStart = 50;
            solidFillBrushElement13.Color = System.Drawing.Color.White;
            radialGaugeScale3.Labels.BrushElements.Add(solidFillBrushElement13);
            radialGaugeScale3.Labels.Extent = 68;
            radialGaugeScale3.Labels.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            radialGaugeScale3.Labels.Orientation = Infragistics.UltraGauge.Resources.RadialLabelOrientation.Horizontal;
            radialGaugeScale3.Labels.SpanMaximum = 100;
            solidFillBrushElement14.Color = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            radialGaugeScale3.MajorTickmarks.BrushElements.Add(solidFillBrushElement14);
            radialGaugeScale3.MajorTickmarks.EndExtent = 9;
            radialGaugeScale3.MajorTickmarks.StartExtent = 76;
            radialGaugeScale3.MajorTickmarks.StartWidth = 2;
            simpleGradientBrushElement11.EndColor = System.Drawing.Color.Black;
            simpleGradientBrushElement11.GradientStyle = Infragistics.UltraGauge.Resources.Gradient.BackwardDiagonal;
            simpleGradientBrushElement11.StartColor = System.Drawing.Color.Silver;
            radialGaugeNeedle3.Anchor.BrushElements.Add(simpleGradientBrushElement11);
            radialGaugeNeedle3.Anchor.Radius = 5;
            solidFillBrushElement15.Color = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            radialGaugeNeedle3.Anchor.StrokeElement.BrushElements.Add(solidFillBrushElement15);
            radialGaugeNeedle3.Anchor.StrokeElement.Thickness = 2;
            radialGaugeNeedle3.BackAnchor.Radius = 7;
            solidFillBrushElement16.Color = System.Drawing.Color.White;
            radialGaugeNeedle3.BrushElements.Add(solidFillBrushElement16);
            radialGaugeNeedle3.EndExtent = 60;
            radialGaugeNeedle3.EndWidth = 2;
            radialGaugeNeedle3.MidExtent = 42;
            radialGaugeNeedle3.MidWidth = 2;
            radialGaugeNeedle3.StartExtent = -16;
            radialGaugeNeedle3.StartWidth = 2;
            radialGaugeNeedle3.StrokeElement.Color = System.Drawing.Color.WhiteSmoke;
            radialGaugeNeedle3.StrokeElement.Thickness = 0;
            radialGaugeNeedle3.Value = 0;
            radialGaugeScale3.Markers.Add(radialGaugeNeedle3);
            multiStopLinearGradientBrushElement1.Angle = 90F;
            colorStop4.Color = System.Drawing.Color.Lime;
            colorStop5.Color = System.Drawing.Color.Green;
            colorStop5.Stop = 0.507772F;
            colorStop6.Color = System.Drawing.Color.Maroon;
            colorStop6.Stop = 0.5129533F;
            colorStop7.Color = System.Drawing.Color.Red;
            colorStop7.Stop = 1F;
            multiStopLinearGradientBrushElement1.ColorStops.Add(colorStop4);
            multiStopLinearGradientBrushElement1.ColorStops.Add(colorStop5);
            multiStopLinearGradientBrushElement1.ColorStops.Add(colorStop6);
            multiStopLinearGradientBrushElement1.ColorStops.Add(colorStop7);
            radialGaugeRange2.BrushElements.Add(multiStopLinearGradientBrushElement1);
            radialGaugeRange2.EndValue = 250;
            radialGaugeRange2.InnerExtentEnd = 81;
            radialGaugeRange2.InnerExtentStart = 79;
            radialGaugeRange2.OuterExtent = 84;
            radialGaugeRange2.StartValue = -250;
            strokeElement5.Color = System.Drawing.Color.Gainsboro;
            radialGaugeRange2.StrokeElement = strokeElement5;
            radialGaugeScale3.Ranges.Add(radialGaugeRange2);
            radialGaugeScale3.StartAngle = 90;
            numericAxis5.EndValue = 250;
            numericAxis5.StartValue = -250;
            numericAxis5.TickmarkInterval = 50;
            radialGaugeScale4.Axes.Add(numericAxis5);
            radialGaugeScale4.EndAngle = 270;
            simpleGradientBrushElement12.EndColor = System.Drawing.Color.Transparent;
            simpleGradientBrushElement12.GradientStyle = Infragistics.UltraGauge.Resources.Gradient.BackwardDiagonal;
            simpleGradientBrushElement12.StartColor = System.Drawing.Color.White;
            radialGaugeScale4.MajorTickmarks.BrushElements.Add(simpleGradientBrushElement12);
            radialGaugeScale4.MajorTickmarks.EndExtent = 91;
            radialGaugeScale4.MajorTickmarks.StartExtent = 87;
            radialGaugeScale4.MajorTickmarks.StartWidth = 2;
            radialGaugeScale4.StartAngle = 90;
            radialGauge4.Scales.Add(radialGaugeScale3);
            radialGauge4.Scales.Add(radialGaugeScale4);
            simpleGradientBrushElement13.EndColor = System.Drawing.Color.Gold;
            simpleGradientBrushElement13.StartColor = System.Drawing.Color.White;
            linearGauge2.BrushElements.Add(simpleGradientBrushElement13);
            linearGauge2.Margin = new Infragistics.UltraGauge.Resources.Margin(68, 17, 25, 15, Infragistics.UltraGauge.Resources.Measure.Percent);
            linearGauge2.Orientation = Infragistics.UltraGauge.Resources.LinearOrientation.Horizontal;
            numericAxis6.TickmarkInterval = 2;
            linearGaugeScale2.Axes.Add(numericAxis6);
            linearGaugeScale2.EndExtent = 95;
            solidFillBrushElement17.Color = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            linearGaugeScale2.Labels.BrushElements.Add(solidFillBrushElement17);
            linearGaugeScale2.Labels.Extent = 51;
            linearGaugeScale2.Labels.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Bold);
            linearGaugeScale2.Labels.Frequency = 2.5;
            solidFillBrushElement18.Color = System.Drawing.Color.Transparent;
            linearGaugeScale2.MajorTickmarks.BrushElements.Add(solidFillBrushElement18);
            linearGaugeScale2.MajorTickmarks.EndExtent = 10;
            linearGaugeScale2.MajorTickmarks.EndWidth = 14;
            linearGaugeScale2.MajorTickmarks.StartExtent = 0;
            linearGaugeScale2.MajorTickmarks.StartWidth = 11;
            linearGaugeScale2.StartExtent = 5;
            linearGauge2.Scales.Add(linearGaugeScale2);
            linearGauge2.Square = true;
            linearGauge3.Margin = new Infragistics.UltraGauge.Resources.Margin(69, 23, 26, 16, Infragistics.UltraGauge.Resources.Measure.Percent);
            linearGauge3.Orientation = Infragistics.UltraGauge.Resources.LinearOrientation.Horizontal;
            linearGaugeScale3.Axes.Add(numericAxis7);
            solidFillBrushElement19.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(145)))), ((int)(((byte)(90)))));
            linearGaugeScale3.MajorTickmarks.BrushElements.Add(solidFillBrushElement19);
            linearGaugeScale3.MajorTickmarks.StartExtent = 0;
            solidFillBrushElement20.Color = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            linearGaugeScale3.MajorTickmarks.StrokeElement.BrushElements.Add(solidFillBrushElement20);
            simpleGradientBrushElement14.EndColor = System.Drawing.Color.White;
            simpleGradientBrushElement14.GradientStyle = Infragistics.UltraGauge.Resources.Gradient.BackwardDiagonal;
            simpleGradientBrushElement14.StartColor = System.Drawing.Color.White;
            linearGaugeNeedle2.BrushElements.Add(simpleGradientBrushElement14);
            linearGaugeNeedle2.EndExtent = 200;
            linearGaugeNeedle2.MidExtent = 250;
            linearGaugeNeedle2.MidWidth = 9;
            linearGaugeNeedle2.StartExtent = 130;
            linearGaugeNeedle2.StartWidth = 0;
            linearGaugeNeedle2.Value = 0;
            linearGaugeScale3.Markers.Add(linearGaugeNeedle2);
            linearGauge3.Scales.Add(linearGaugeScale3);
            linearGauge3.Square = true;
            this.gaugeTotal.Gauges.Add(radialGauge3);
            this.gaugeTotal.Gauges.Add(radialGauge4);
            this.gaugeTotal.Gauges.Add(linearGauge2);
            this.gaugeTotal.Gauges.Add(linearGauge3);
            this.gaugeTotal.Name = "gaugeTotal";
            this.inboxControlStyler1.SetStyleSettings(this.gaugeTotal, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // ultraGroupBox4
            // 
            resources.ApplyResources(this.ultraGroupBox4, "ultraGroupBox4");
            this.ultraGroupBox4.Controls.Add(this.labSankranti);
            this.ultraGroupBox4.Controls.Add(this.pbSankranti);
            this.ultraGroupBox4.Controls.Add(this.label21);
            this.ultraGroupBox4.Controls.Add(this.pbYuddha);
            this.ultraGroupBox4.Controls.Add(this.label20);
            this.ultraGroupBox4.Controls.Add(this.pbKopa);
            this.ultraGroupBox4.Controls.Add(this.label19);
            this.ultraGroupBox4.Controls.Add(this.pbLagnaSandhi);
            this.ultraGroupBox4.Controls.Add(this.label18);
            this.ultraGroupBox4.Controls.Add(this.pbGrahaSandhi);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            // 
            // labSankranti
            // 
            resources.ApplyResources(this.labSankranti, "labSankranti");
            this.labSankranti.Name = "labSankranti";
            this.inboxControlStyler1.SetStyleSettings(this.labSankranti, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // pbSankranti
            // 
            resources.ApplyResources(this.pbSankranti, "pbSankranti");
            this.pbSankranti.BackColor = System.Drawing.Color.Transparent;
            this.pbSankranti.Image = global::SYMEVIO.Properties.Resources.warning_off;
            this.pbSankranti.Name = "pbSankranti";
            this.inboxControlStyler1.SetStyleSettings(this.pbSankranti, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.pbSankranti.TabStop = false;
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            this.inboxControlStyler1.SetStyleSettings(this.label21, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // pbYuddha
            // 
            resources.ApplyResources(this.pbYuddha, "pbYuddha");
            this.pbYuddha.BackColor = System.Drawing.Color.Transparent;
            this.pbYuddha.Image = global::SYMEVIO.Properties.Resources.warning_off;
            this.pbYuddha.Name = "pbYuddha";
            this.inboxControlStyler1.SetStyleSettings(this.pbYuddha, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.pbYuddha.TabStop = false;
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            this.inboxControlStyler1.SetStyleSettings(this.label20, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // pbKopa
            // 
            resources.ApplyResources(this.pbKopa, "pbKopa");
            this.pbKopa.BackColor = System.Drawing.Color.Transparent;
            this.pbKopa.Image = global::SYMEVIO.Properties.Resources.warning_off;
            this.pbKopa.Name = "pbKopa";
            this.inboxControlStyler1.SetStyleSettings(this.pbKopa, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.pbKopa.TabStop = false;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            this.inboxControlStyler1.SetStyleSettings(this.label19, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // pbLagnaSandhi
            // 
            resources.ApplyResources(this.pbLagnaSandhi, "pbLagnaSandhi");
            this.pbLagnaSandhi.BackColor = System.Drawing.Color.Transparent;
            this.pbLagnaSandhi.Image = global::SYMEVIO.Properties.Resources.warning_off;
            this.pbLagnaSandhi.Name = "pbLagnaSandhi";
            this.inboxControlStyler1.SetStyleSettings(this.pbLagnaSandhi, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.pbLagnaSandhi.TabStop = false;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            this.inboxControlStyler1.SetStyleSettings(this.label18, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // pbGrahaSandhi
            // 
            resources.ApplyResources(this.pbGrahaSandhi, "pbGrahaSandhi");
            this.pbGrahaSandhi.BackColor = System.Drawing.Color.Transparent;
            this.pbGrahaSandhi.Image = global::SYMEVIO.Properties.Resources.warning_off;
            this.pbGrahaSandhi.Name = "pbGrahaSandhi";
            this.inboxControlStyler1.SetStyleSettings(this.pbGrahaSandhi, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.pbGrahaSandhi.TabStop = false;
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer1);
            this.inboxControlStyler1.SetStyleSettings(this.splitContainer2.Panel1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // splitContainer2.Panel2
            // 
            resources.ApplyResources(this.splitContainer2.Panel2, "splitContainer2.Panel2");
            this.splitContainer2.Panel2.Controls.Add(this.groupTimeline);
            this.inboxControlStyler1.SetStyleSettings(this.splitContainer2, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // groupTimeline
            // 
            resources.ApplyResources(this.groupTimeline, "groupTimeline");
            this.groupTimeline.Controls.Add(this.hScrollBar1);
            this.groupTimeline.Controls.Add(this.timeline1);
            this.groupTimeline.Controls.Add(this.chkNegMarker);
            this.groupTimeline.Controls.Add(this.btnMarkerDelete);
            this.groupTimeline.Controls.Add(this.chkPosMarker);
            this.groupTimeline.Controls.Add(this.btnZoomOut);
            this.groupTimeline.Controls.Add(this.btnZoomIn);
            this.groupTimeline.Controls.Add(this.btnMarkerAdd);
            this.groupTimeline.Controls.Add(this.label17);
            this.groupTimeline.Controls.Add(this.label16);
            this.groupTimeline.Controls.Add(this.pbLegende);
            this.groupTimeline.Controls.Add(this.txtHitDate);
            this.groupTimeline.Name = "groupTimeline";
            // 
            // hScrollBar1
            // 
            resources.ApplyResources(this.hScrollBar1, "hScrollBar1");
            this.hScrollBar1.Name = "hScrollBar1";
            // 
            // timeline1
            // 
            resources.ApplyResources(this.timeline1, "timeline1");
            this.timeline1.MinimalFrameWidth = 6;
            this.timeline1.Name = "timeline1";
            this.timeline1.ScrollBar = this.hScrollBar1;
            this.timeline1.ScrollOffset = 0;
            this.inboxControlStyler1.SetStyleSettings(this.timeline1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.timeline1.RequireDataItem += new VelteVo.Timeline.TimelineRequireDataItemEventHandler(this.timeline1_RequireDataItem);
            this.timeline1.EndDataRead += new System.EventHandler(this.timeline1_DataComplete);
            this.timeline1.FrameSelected += new VelteVo.Timeline.TimelineFrameSelectedEventHandler(this.timeline1_FrameSelected);
            this.timeline1.FrameHit += new VelteVo.Timeline.TimelineFrameHitEventHandler(this.timeline1_FrameHit);
            this.timeline1.RowDescriptionHit += new VelteVo.Timeline.TimelineFrameHitEventHandler(this.timeline1_RowDescriptionHit);
            // 
            // chkNegMarker
            // 
            resources.ApplyResources(this.chkNegMarker, "chkNegMarker");
            this.chkNegMarker.BackColor = System.Drawing.Color.Transparent;
            this.chkNegMarker.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkNegMarker.Checked = true;
            this.chkNegMarker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNegMarker.Name = "chkNegMarker";
            this.chkNegMarker.Tag = "2";
            this.chkNegMarker.CheckedChanged += new System.EventHandler(this.chkPosMarker_CheckedChanged);
            // 
            // btnMarkerDelete
            // 
            resources.ApplyResources(this.btnMarkerDelete, "btnMarkerDelete");
            this.btnMarkerDelete.Name = "btnMarkerDelete";
            this.btnMarkerDelete.Click += new System.EventHandler(this.btnMarkerDelete_Click);
            // 
            // chkPosMarker
            // 
            resources.ApplyResources(this.chkPosMarker, "chkPosMarker");
            this.chkPosMarker.BackColor = System.Drawing.Color.Transparent;
            this.chkPosMarker.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkPosMarker.Checked = true;
            this.chkPosMarker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPosMarker.Name = "chkPosMarker";
            this.chkPosMarker.Tag = "1";
            this.chkPosMarker.CheckedChanged += new System.EventHandler(this.chkPosMarker_CheckedChanged);
            // 
            // btnZoomOut
            // 
            resources.ApplyResources(this.btnZoomOut, "btnZoomOut");
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // btnZoomIn
            // 
            resources.ApplyResources(this.btnZoomIn, "btnZoomIn");
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnMarkerAdd
            // 
            resources.ApplyResources(this.btnMarkerAdd, "btnMarkerAdd");
            this.btnMarkerAdd.Name = "btnMarkerAdd";
            this.btnMarkerAdd.Click += new System.EventHandler(this.btnMarkerAdd_Click);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            this.inboxControlStyler1.SetStyleSettings(this.label17, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            this.inboxControlStyler1.SetStyleSettings(this.label16, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // pbLegende
            // 
            resources.ApplyResources(this.pbLegende, "pbLegende");
            this.pbLegende.Name = "pbLegende";
            this.inboxControlStyler1.SetStyleSettings(this.pbLegende, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.pbLegende.TabStop = false;
            // 
            // txtHitDate
            // 
            resources.ApplyResources(this.txtHitDate, "txtHitDate");
            this.txtHitDate.Name = "txtHitDate";
            this.inboxControlStyler1.SetStyleSettings(this.txtHitDate, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // txtProgress
            // 
            resources.ApplyResources(this.txtProgress, "txtProgress");
            this.txtProgress.Name = "txtProgress";
            this.inboxControlStyler1.SetStyleSettings(this.txtProgress, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // mnuPositions
            // 
            resources.ApplyResources(this.mnuPositions, "mnuPositions");
            this.mnuPositions.Name = "mnuPositions";
            this.inboxControlStyler1.SetStyleSettings(this.mnuPositions, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // timerAktuell
            // 
            this.timerAktuell.Interval = 60000;
            this.timerAktuell.Tick += new System.EventHandler(this.timerAktuell_Tick);
            // 
            // TimePlannerUC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.txtProgress);
            this.Name = "TimePlannerUC";
            this.inboxControlStyler1.SetStyleSettings(this, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSankranti)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbYuddha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbKopa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLagnaSandhi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGrahaSandhi)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTimeline)).EndInit();
            this.groupTimeline.ResumeLayout(false);
            this.groupTimeline.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLegende)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DateTimePicker dtpBegin;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nudInterval;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label txtProgress;
        private System.Windows.Forms.Label txtSelectedDate;
        private System.Windows.Forms.Label txtHitDate;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtSpanEnd;
        private System.Windows.Forms.TextBox txtSpanStart;
        private Infragistics.Win.Misc.UltraGroupBox groupTimeline;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.PictureBox pbLegende;
        private System.Windows.Forms.PictureBox pbGrahaSandhi;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.PictureBox pbYuddha;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.PictureBox pbKopa;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.PictureBox pbLagnaSandhi;
        private System.Windows.Forms.Label labSankranti;
        private System.Windows.Forms.PictureBox pbSankranti;
        private Infragistics.Win.Misc.UltraButton btnMarkerAdd;
        private Infragistics.Win.Misc.UltraButton btnMarkerDelete;
        private Infragistics.Win.AppStyling.Runtime.InboxControlStyler inboxControlStyler1;
        private Infragistics.Win.Misc.UltraButton btnBerechnen;
        private Infragistics.Win.Misc.UltraButton btnZoomOut;
        private Infragistics.Win.Misc.UltraButton btnZoomIn;
        private Infragistics.Win.UltraWinGauge.UltraGauge gaugeRelTotal;
        private Infragistics.Win.UltraWinGauge.UltraGauge gaugeTotal;
        private Infragistics.Win.UltraWinGauge.UltraGauge gaugeDetail;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPosMarker;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkNegMarker;
        private System.Windows.Forms.Timer timerAktuell;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAktuell;
        private System.Windows.Forms.LinkLabel lnkOrt;
        private System.Windows.Forms.ContextMenuStrip mnuPositions;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private WhiteListUC whiteListUC1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private VelteVo.Timeline.Timeline timeline1;
        private Infragistics.Win.Misc.UltraButton btnAnleitung;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private System.Windows.Forms.Label labEclipse;
        private KundaliUC kundaliUC1;
    }
}
