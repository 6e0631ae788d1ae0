namespace SYMEVIO.Parts
{
	partial class BtrUC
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BtrUC));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
			this.listEvents = new TenTec.Windows.iGridLib.iGrid("IGRID_LICENSE_KEY_PLACEHOLDER");
			this.btnPrintEvents = new Infragistics.Win.Misc.UltraButton();
			this.btnDeleteEvent = new Infragistics.Win.Misc.UltraButton();
			this.btnAddEvent = new Infragistics.Win.Misc.UltraButton();
			this.btnEditEvent = new Infragistics.Win.Misc.UltraButton();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.listBirth = new TenTec.Windows.iGridLib.iGrid("IGRID_LICENSE_KEY_PLACEHOLDER");
			this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.timeboxDvadashamsh = new VelteVo.TimeRegionBox.TimeRegionBox();
			this.timeboxNakshatra = new VelteVo.TimeRegionBox.TimeRegionBox();
			this.label5 = new System.Windows.Forms.Label();
			this.timeboxNavamsh = new VelteVo.TimeRegionBox.TimeRegionBox();
			this.timeboxSaptavamsh = new VelteVo.TimeRegionBox.TimeRegionBox();
			this.label6 = new System.Windows.Forms.Label();
			this.timeboxDashamsh = new VelteVo.TimeRegionBox.TimeRegionBox();
			this.label4 = new System.Windows.Forms.Label();
			this.timeboxSaptamsh = new VelteVo.TimeRegionBox.TimeRegionBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtNavigation = new Infragistics.Win.Misc.UltraGroupBox();
			this.labTimeRangeEnd = new System.Windows.Forms.Label();
			this.labTimeRangeBegin = new System.Windows.Forms.Label();
			this.allTimeRegionBox = new VelteVo.TimeRegionBox.TimeRegionBox();
			this.btnSave = new Infragistics.Win.Misc.UltraButton();
			this.btnTrim = new Infragistics.Win.Misc.UltraButton();
			this.btnLast = new Infragistics.Win.Misc.UltraButton();
			this.btnRedo = new Infragistics.Win.Misc.UltraButton();
			this.btnUndo = new Infragistics.Win.Misc.UltraButton();
			this.btnReset = new Infragistics.Win.Misc.UltraButton();
			this.btnNewTime = new Infragistics.Win.Misc.UltraButton();
			this.iGCellStyleDesign1 = new TenTec.Windows.iGridLib.iGCellStyleDesign();
			this.iGColHdrStyleDesign1 = new TenTec.Windows.iGridLib.iGColHdrStyleDesign();
			this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
			this.ultraGroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.listEvents)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.listBirth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
			this.ultraGroupBox4.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtNavigation)).BeginInit();
			this.txtNavigation.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.ultraGroupBox3);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			// 
			// ultraGroupBox3
			// 
			this.ultraGroupBox3.Controls.Add(this.listEvents);
			this.ultraGroupBox3.Controls.Add(this.btnPrintEvents);
			this.ultraGroupBox3.Controls.Add(this.btnDeleteEvent);
			this.ultraGroupBox3.Controls.Add(this.btnAddEvent);
			this.ultraGroupBox3.Controls.Add(this.btnEditEvent);
			resources.ApplyResources(this.ultraGroupBox3, "ultraGroupBox3");
			this.ultraGroupBox3.Name = "ultraGroupBox3";
			// 
			// listEvents
			// 
			resources.ApplyResources(this.listEvents, "listEvents");
			this.listEvents.Appearance = TenTec.Windows.iGridLib.iGControlPaintAppearance.StyleFlat;
			this.listEvents.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Standard;
			this.listEvents.ForeColor = System.Drawing.Color.Black;
			this.listEvents.Header.Height = ((int)(resources.GetObject("listEvents.Header.Height")));
			this.listEvents.Name = "listEvents";
			this.listEvents.ReadOnly = true;
			this.listEvents.RowMode = true;
			this.listEvents.SelCellsBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.listEvents.SelCellsBackColorNoFocus = System.Drawing.Color.FromArgb(203, 222, 245);
			this.listEvents.SelCellsForeColor = System.Drawing.Color.White;
			this.listEvents.TreeLines.Color = System.Drawing.SystemColors.WindowText;
			this.listEvents.SelectionChanged += new System.EventHandler(this.listEvents_SelectionChanged);
			// 
			// btnPrintEvents
			// 
			resources.ApplyResources(this.btnPrintEvents, "btnPrintEvents");
			this.btnPrintEvents.Name = "btnPrintEvents";
			this.btnPrintEvents.Click += new System.EventHandler(this.btnPrintEvents_Click);
			// 
			// btnDeleteEvent
			// 
			resources.ApplyResources(this.btnDeleteEvent, "btnDeleteEvent");
			this.btnDeleteEvent.Name = "btnDeleteEvent";
			this.btnDeleteEvent.Click += new System.EventHandler(this.btnDeleteEvent_Click);
			// 
			// btnAddEvent
			// 
			resources.ApplyResources(this.btnAddEvent, "btnAddEvent");
			this.btnAddEvent.Name = "btnAddEvent";
			this.btnAddEvent.Click += new System.EventHandler(this.btnAddEvent_Click);
			// 
			// btnEditEvent
			// 
			resources.ApplyResources(this.btnEditEvent, "btnEditEvent");
			this.btnEditEvent.Name = "btnEditEvent";
			this.btnEditEvent.Click += new System.EventHandler(this.btnEditEvent_Click);
			// 
			// splitContainer2
			// 
			resources.ApplyResources(this.splitContainer2, "splitContainer2");
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.ultraGroupBox2);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.ultraGroupBox4);
			// 
			// ultraGroupBox2
			// 
			this.ultraGroupBox2.Controls.Add(this.listBirth);
			resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			// 
			// listBirth
			// 
			this.listBirth.Appearance = TenTec.Windows.iGridLib.iGControlPaintAppearance.StyleFlat;
			this.listBirth.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Standard;
			resources.ApplyResources(this.listBirth, "listBirth");
			this.listBirth.ForeColor = System.Drawing.Color.Black;
			this.listBirth.Header.Height = ((int)(resources.GetObject("listBirth.Header.Height")));
			this.listBirth.Name = "listBirth";
			this.listBirth.ReadOnly = true;
			this.listBirth.RowMode = true;
			this.listBirth.SelCellsBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.listBirth.SelCellsBackColorNoFocus = System.Drawing.Color.FromArgb(203, 222, 245);
			this.listBirth.SelCellsForeColor = System.Drawing.Color.White;
			this.listBirth.TreeLines.Color = System.Drawing.SystemColors.WindowText;
			this.listBirth.SelectionChanged += new System.EventHandler(this.listBirth_SelectionChanged);
			this.listBirth.CellClick += new TenTec.Windows.iGridLib.iGCellClickEventHandler(this.listBirth_CellClick);
			// 
			// ultraGroupBox4
			// 
			this.ultraGroupBox4.Controls.Add(this.tableLayoutPanel2);
			resources.ApplyResources(this.ultraGroupBox4, "ultraGroupBox4");
			this.ultraGroupBox4.Name = "ultraGroupBox4";
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.timeboxDvadashamsh, 1, 5);
			this.tableLayoutPanel2.Controls.Add(this.timeboxNakshatra, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.label5, 0, 5);
			this.tableLayoutPanel2.Controls.Add(this.timeboxNavamsh, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.timeboxSaptavamsh, 1, 4);
			this.tableLayoutPanel2.Controls.Add(this.label6, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.timeboxDashamsh, 1, 3);
			this.tableLayoutPanel2.Controls.Add(this.label4, 0, 4);
			this.tableLayoutPanel2.Controls.Add(this.timeboxSaptamsh, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.label1, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.label3, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.label2, 0, 2);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// timeboxDvadashamsh
			// 
			this.timeboxDvadashamsh.BackColor = System.Drawing.Color.Bisque;
			resources.ApplyResources(this.timeboxDvadashamsh, "timeboxDvadashamsh");
			this.timeboxDvadashamsh.DrawTimeLines = false;
			this.timeboxDvadashamsh.DrawType = VelteVo.TimeRegionBox.TimeRegionBox.eDrawType.Regions;
			this.timeboxDvadashamsh.EnableMouseZoom = false;
			this.timeboxDvadashamsh.Items = null;
			this.timeboxDvadashamsh.MaxValue = 100D;
			this.timeboxDvadashamsh.Name = "timeboxDvadashamsh";
			this.timeboxDvadashamsh.OverlayRange = null;
			this.timeboxDvadashamsh.TotalRange = null;
			this.timeboxDvadashamsh.ZeroLine = VelteVo.TimeRegionBox.TimeRegionBox.BarZeroLine.Bottom;
			// 
			// timeboxNakshatra
			// 
			this.timeboxNakshatra.BackColor = System.Drawing.Color.Bisque;
			resources.ApplyResources(this.timeboxNakshatra, "timeboxNakshatra");
			this.timeboxNakshatra.DrawTimeLines = false;
			this.timeboxNakshatra.DrawType = VelteVo.TimeRegionBox.TimeRegionBox.eDrawType.Regions;
			this.timeboxNakshatra.EnableMouseZoom = false;
			this.timeboxNakshatra.Items = null;
			this.timeboxNakshatra.MaxValue = 100D;
			this.timeboxNakshatra.Name = "timeboxNakshatra";
			this.timeboxNakshatra.OverlayRange = null;
			this.timeboxNakshatra.TotalRange = null;
			this.timeboxNakshatra.ZeroLine = VelteVo.TimeRegionBox.TimeRegionBox.BarZeroLine.Bottom;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// timeboxNavamsh
			// 
			this.timeboxNavamsh.BackColor = System.Drawing.Color.Bisque;
			resources.ApplyResources(this.timeboxNavamsh, "timeboxNavamsh");
			this.timeboxNavamsh.DrawTimeLines = false;
			this.timeboxNavamsh.DrawType = VelteVo.TimeRegionBox.TimeRegionBox.eDrawType.Regions;
			this.timeboxNavamsh.EnableMouseZoom = false;
			this.timeboxNavamsh.Items = null;
			this.timeboxNavamsh.MaxValue = 100D;
			this.timeboxNavamsh.Name = "timeboxNavamsh";
			this.timeboxNavamsh.OverlayRange = null;
			this.timeboxNavamsh.TotalRange = null;
			this.timeboxNavamsh.ZeroLine = VelteVo.TimeRegionBox.TimeRegionBox.BarZeroLine.Bottom;
			// 
			// timeboxSaptavamsh
			// 
			this.timeboxSaptavamsh.BackColor = System.Drawing.Color.Bisque;
			resources.ApplyResources(this.timeboxSaptavamsh, "timeboxSaptavamsh");
			this.timeboxSaptavamsh.DrawTimeLines = false;
			this.timeboxSaptavamsh.DrawType = VelteVo.TimeRegionBox.TimeRegionBox.eDrawType.Regions;
			this.timeboxSaptavamsh.EnableMouseZoom = false;
			this.timeboxSaptavamsh.Items = null;
			this.timeboxSaptavamsh.MaxValue = 100D;
			this.timeboxSaptavamsh.Name = "timeboxSaptavamsh";
			this.timeboxSaptavamsh.OverlayRange = null;
			this.timeboxSaptavamsh.TotalRange = null;
			this.timeboxSaptavamsh.ZeroLine = VelteVo.TimeRegionBox.TimeRegionBox.BarZeroLine.Bottom;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// timeboxDashamsh
			// 
			this.timeboxDashamsh.BackColor = System.Drawing.Color.Bisque;
			resources.ApplyResources(this.timeboxDashamsh, "timeboxDashamsh");
			this.timeboxDashamsh.DrawTimeLines = false;
			this.timeboxDashamsh.DrawType = VelteVo.TimeRegionBox.TimeRegionBox.eDrawType.Regions;
			this.timeboxDashamsh.EnableMouseZoom = false;
			this.timeboxDashamsh.Items = null;
			this.timeboxDashamsh.MaxValue = 100D;
			this.timeboxDashamsh.Name = "timeboxDashamsh";
			this.timeboxDashamsh.OverlayRange = null;
			this.timeboxDashamsh.TotalRange = null;
			this.timeboxDashamsh.ZeroLine = VelteVo.TimeRegionBox.TimeRegionBox.BarZeroLine.Bottom;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// timeboxSaptamsh
			// 
			this.timeboxSaptamsh.BackColor = System.Drawing.Color.Bisque;
			resources.ApplyResources(this.timeboxSaptamsh, "timeboxSaptamsh");
			this.timeboxSaptamsh.DrawTimeLines = false;
			this.timeboxSaptamsh.DrawType = VelteVo.TimeRegionBox.TimeRegionBox.eDrawType.Regions;
			this.timeboxSaptamsh.EnableMouseZoom = false;
			this.timeboxSaptamsh.Items = null;
			this.timeboxSaptamsh.MaxValue = 100D;
			this.timeboxSaptamsh.Name = "timeboxSaptamsh";
			this.timeboxSaptamsh.OverlayRange = null;
			this.timeboxSaptamsh.TotalRange = null;
			this.timeboxSaptamsh.ZeroLine = VelteVo.TimeRegionBox.TimeRegionBox.BarZeroLine.Bottom;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "ico_arrow16.png");
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.txtNavigation);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// txtNavigation
			// 
			this.txtNavigation.Controls.Add(this.labTimeRangeEnd);
			this.txtNavigation.Controls.Add(this.labTimeRangeBegin);
			this.txtNavigation.Controls.Add(this.allTimeRegionBox);
			this.txtNavigation.Controls.Add(this.btnSave);
			this.txtNavigation.Controls.Add(this.btnTrim);
			this.txtNavigation.Controls.Add(this.btnLast);
			this.txtNavigation.Controls.Add(this.btnRedo);
			this.txtNavigation.Controls.Add(this.btnUndo);
			this.txtNavigation.Controls.Add(this.btnReset);
			this.txtNavigation.Controls.Add(this.btnNewTime);
			resources.ApplyResources(this.txtNavigation, "txtNavigation");
			this.txtNavigation.Name = "txtNavigation";
			// 
			// labTimeRangeEnd
			// 
			resources.ApplyResources(this.labTimeRangeEnd, "labTimeRangeEnd");
			this.labTimeRangeEnd.BackColor = System.Drawing.Color.Transparent;
			this.labTimeRangeEnd.Name = "labTimeRangeEnd";
			// 
			// labTimeRangeBegin
			// 
			this.labTimeRangeBegin.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.labTimeRangeBegin, "labTimeRangeBegin");
			this.labTimeRangeBegin.Name = "labTimeRangeBegin";
			// 
			// allTimeRegionBox
			// 
			resources.ApplyResources(this.allTimeRegionBox, "allTimeRegionBox");
			this.allTimeRegionBox.BackColor = System.Drawing.Color.White;
			this.allTimeRegionBox.DrawTimeLines = true;
			this.allTimeRegionBox.DrawType = VelteVo.TimeRegionBox.TimeRegionBox.eDrawType.Regions;
			this.allTimeRegionBox.EnableMouseZoom = false;
			this.allTimeRegionBox.Items = null;
			this.allTimeRegionBox.MaxValue = 100D;
			this.allTimeRegionBox.Name = "allTimeRegionBox";
			this.allTimeRegionBox.OverlayRange = null;
			this.allTimeRegionBox.TotalRange = null;
			this.allTimeRegionBox.ZeroLine = VelteVo.TimeRegionBox.TimeRegionBox.BarZeroLine.Bottom;
			// 
			// btnSave
			// 
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.Name = "btnSave";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnTrim
			// 
			resources.ApplyResources(this.btnTrim, "btnTrim");
			this.btnTrim.Name = "btnTrim";
			this.btnTrim.Click += new System.EventHandler(this.btnTrim_Click);
			// 
			// btnLast
			// 
			resources.ApplyResources(this.btnLast, "btnLast");
			this.btnLast.Name = "btnLast";
			this.btnLast.Tag = "3";
			this.btnLast.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnRedo
			// 
			resources.ApplyResources(this.btnRedo, "btnRedo");
			this.btnRedo.Name = "btnRedo";
			this.btnRedo.Tag = "2";
			this.btnRedo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnUndo
			// 
			resources.ApplyResources(this.btnUndo, "btnUndo");
			this.btnUndo.Name = "btnUndo";
			this.btnUndo.Tag = "1";
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnReset
			// 
			resources.ApplyResources(this.btnReset, "btnReset");
			this.btnReset.Name = "btnReset";
			this.btnReset.Tag = "0";
			this.btnReset.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnNewTime
			// 
			resources.ApplyResources(this.btnNewTime, "btnNewTime");
			this.btnNewTime.Name = "btnNewTime";
			this.btnNewTime.Click += new System.EventHandler(this.btnNewTime_Click);
			// 
			// ultraButton1
			// 
			resources.ApplyResources(this.ultraButton1, "ultraButton1");
			this.ultraButton1.Name = "ultraButton1";
			// 
			// BtrUC
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.tableLayoutPanel1);
			resources.ApplyResources(this, "$this");
			this.Name = "BtrUC";
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
			this.ultraGroupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.listEvents)).EndInit();
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
			this.ultraGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.listBirth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
			this.ultraGroupBox4.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtNavigation)).EndInit();
			this.txtNavigation.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private Infragistics.Win.Misc.UltraButton btnNewTime;
		private Infragistics.Win.Misc.UltraButton btnReset;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		private Infragistics.Win.Misc.UltraGroupBox txtNavigation;
		private Infragistics.Win.Misc.UltraButton btnSave;
		private System.Windows.Forms.ImageList imageList1;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
		private Infragistics.Win.Misc.UltraButton btnDeleteEvent;
		private Infragistics.Win.Misc.UltraButton btnAddEvent;
		private Infragistics.Win.Misc.UltraButton btnEditEvent;
		private TenTec.Windows.iGridLib.iGrid listBirth;
		private TenTec.Windows.iGridLib.iGrid listEvents;
		private TenTec.Windows.iGridLib.iGCellStyleDesign iGCellStyleDesign1;
		private TenTec.Windows.iGridLib.iGColHdrStyleDesign iGColHdrStyleDesign1;
		private VelteVo.TimeRegionBox.TimeRegionBox allTimeRegionBox;
		private Infragistics.Win.Misc.UltraButton btnUndo;
		private Infragistics.Win.Misc.UltraButton btnTrim;
		private System.Windows.Forms.Label labTimeRangeEnd;
		private System.Windows.Forms.Label labTimeRangeBegin;
		private Infragistics.Win.Misc.UltraButton btnLast;
		private Infragistics.Win.Misc.UltraButton btnRedo;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label1;
		private VelteVo.TimeRegionBox.TimeRegionBox timeboxDvadashamsh;
		private VelteVo.TimeRegionBox.TimeRegionBox timeboxSaptavamsh;
		private VelteVo.TimeRegionBox.TimeRegionBox timeboxDashamsh;
		private VelteVo.TimeRegionBox.TimeRegionBox timeboxSaptamsh;
		private VelteVo.TimeRegionBox.TimeRegionBox timeboxNavamsh;
		private VelteVo.TimeRegionBox.TimeRegionBox timeboxNakshatra;
		private Infragistics.Win.Misc.UltraButton btnPrintEvents;
		private Infragistics.Win.Misc.UltraButton ultraButton1;
	}
}
