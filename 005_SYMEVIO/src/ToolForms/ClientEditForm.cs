/*
 * A modal dialog for editing one client. The person fields on the first tab are bound through a
 * DataCtrlWrapper to a single tblclients row, and they are saved only when the dialog is closed.
 * The date, position and prashna lists work differently: each add, edit, delete or default action
 * writes to the database at once and redraws its list. Init sets the client id, fills the lists,
 * builds the wrapper, selects the starting page and shows the dialog. It returns whether the
 * dialog closed with OK, and reports through _mustReloadClient whether any write happened.
 * Redrawing the date or position list also refreshes the birth time and place preview on the first
 * tab.
 */
namespace SYMEVIO.ToolForms {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinExplorerBar;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinTabs;
    using SYMEVIO;
    using SYMEVIO.Code;
    using SYMEVIO.Controls;
    using SYMEVIO.Properties;
    using SYMEVIOCore;
    using SYMEVIOCore.DataSets;
    using TorraVex;
    using TorraVex.Date;
    using VelteVo;
    using VelteVo.Forms;

    public class ClientEditForm : Form {
        /// <summary>
        /// Owns imageList1 and inboxControlStyler1, which are created with this container, so
        /// Dispose releases them together.
        /// </summary>
        private IContainer components;
        private Button AbbrechenB;
        private Button btnOrtEntfernen;
        private Button btnOrtHinzufuegen;
        private ListView lstOrte;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Button btnPrashnaLoeschen;
        private Button btnPrashnaHinzufuegen;
        private ListView lstPrashnas;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private Panel panel1;
        private PictureBox picPerson;
        private Label NameL;
        private ComboBox GenauigkeitC;
        private Label label12;
        private ComboBox QuelleC;
        private Label label11;
        private ComboBox FamilienstandC;
        private Label label5;
        private ComboBox GeschlechtC;
        private Label label4;
        private TextBox BerufE;
        private Label label6;
        private Label label18;
        private TextBox NachnameE;
        private Label label3;
        private TextBox NamezusatzE;
        private Label label2;
        private TextBox VornameE;
        private Label label1;
        private Label label8;
        private Label labTime;
        private Label label9;
        private Label label7;
        private Label label13;
        private Label label14;
        private UltraExplorerBar ultraExplorerBar1;
        private UltraTabControl ultraTabControl1;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabPageControl ultraTabPageControl4;
        private Label label15;
        private Label labTestTime;
        private LinkLabel linkOrte;
        private LinkLabel linkBirth;
        private Label labOrt;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private PictureBox pictureBox2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox6;
        private Label label10;
        private Button btnDatumEntfernen;
        private ListView lstDaten;
        private Button btnDatumHinzufuegen;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox5;
        private PictureBox pictureBox3;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ImageList imageList1;
        private Label label16;
        private PictureBox pictureBox5;
        private Button btnDatumStandard;
        private Button btnOrtStandard;
        private SwarankCombo cbSwarank;
        private Button btnPrashnaLaden;
        private Button btnDatumBearbeiten;
        private Button btnOrtBearbeiten;
        private Label label17;
        private PictureBox pictureBox6;
        private PictureBox pictureBox4;
        private Components.ImageToolTip imageToolTip1;
        private Components.ImageToolTip imageToolTip2;
        private Infragistics.Win.AppStyling.Runtime.InboxControlStyler inboxControlStyler1;
        private ColumnHeader columnHeader7;
        /// <summary>
        /// Stays -1 until Init sets it; NachnameE_TextChanged adds the "(Nr: …)" suffix only when
        /// this is above -1.
        /// </summary>
        private int _clientId = -1;
        /// <summary>
        /// Created in InitClientEditControls, so CheckOK, Save and AbbrechenB_Click need Init to
        /// have run first.
        /// </summary>
        private DataCtrlWrapper _wrapper;
        /// <summary>
        /// Set to true by every handler that writes client data; Init hands it back even when the
        /// dialog returns false, because list edits are already stored by then.
        /// </summary>
        private bool _mustReloadClient;

        /// <summary>
        /// Calling base.Dispose after the container keeps the standard Form teardown for the
        /// controls themselves.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from resources and wires the handlers. All four text boxes share
        /// NachnameE_TextChanged and VornameE_Leave. btnPrashnaLaden carries DialogResult.Cancel,
        /// so clicking it also closes the modal dialog. The explorer bar items and the tabs are
        /// added in the same order, persoenliches, daten, orte, prashna, and
        /// ultraExplorerBar1_ActiveItemChanged and Init depend on that shared order.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ClientEditForm));
            UltraExplorerBarGroup group = new UltraExplorerBarGroup();
            UltraExplorerBarItem item = new UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            UltraExplorerBarItem item2 = new UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            UltraExplorerBarItem item3 = new UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            UltraExplorerBarItem item4 = new UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            UltraTab tab = new UltraTab();
            UltraTab tab2 = new UltraTab();
            UltraTab tab3 = new UltraTab();
            UltraTab tab4 = new UltraTab();
            this.ultraTabPageControl1 = new UltraTabPageControl();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.GenauigkeitC = new ComboBox();
            this.QuelleC = new ComboBox();
            this.label12 = new Label();
            this.label11 = new Label();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.labTestTime = new Label();
            this.label15 = new Label();
            this.linkOrte = new LinkLabel();
            this.label9 = new Label();
            this.linkBirth = new LinkLabel();
            this.label7 = new Label();
            this.labOrt = new Label();
            this.labTime = new Label();
            this.label8 = new Label();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbSwarank = new SwarankCombo();
            this.VornameE = new TextBox();
            this.label1 = new Label();
            this.FamilienstandC = new ComboBox();
            this.label2 = new Label();
            this.label5 = new Label();
            this.NamezusatzE = new TextBox();
            this.GeschlechtC = new ComboBox();
            this.label3 = new Label();
            this.NachnameE = new TextBox();
            this.label4 = new Label();
            this.label18 = new Label();
            this.BerufE = new TextBox();
            this.label6 = new Label();
            this.ultraTabPageControl2 = new UltraTabPageControl();
            this.ultraGroupBox6 = new Infragistics.Win.Misc.UltraGroupBox();
            this.imageToolTip1 = new Components.ImageToolTip();
            this.btnDatumBearbeiten = new Button();
            this.label16 = new Label();
            this.pictureBox4 = new PictureBox();
            this.pictureBox5 = new PictureBox();
            this.label10 = new Label();
            this.btnDatumStandard = new Button();
            this.btnDatumEntfernen = new Button();
            this.lstDaten = new ListView();
            this.columnHeader10 = new ColumnHeader();
            this.columnHeader11 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.imageList1 = new ImageList(this.components);
            this.btnDatumHinzufuegen = new Button();
            this.ultraTabPageControl3 = new UltraTabPageControl();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.imageToolTip2 = new Components.ImageToolTip();
            this.label17 = new Label();
            this.pictureBox6 = new PictureBox();
            this.btnOrtBearbeiten = new Button();
            this.btnOrtStandard = new Button();
            this.pictureBox2 = new PictureBox();
            this.label13 = new Label();
            this.btnOrtEntfernen = new Button();
            this.lstOrte = new ListView();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.btnOrtHinzufuegen = new Button();
            this.ultraTabPageControl4 = new UltraTabPageControl();
            this.ultraGroupBox5 = new Infragistics.Win.Misc.UltraGroupBox();
            this.pictureBox3 = new PictureBox();
            this.label14 = new Label();
            this.btnPrashnaLaden = new Button();
            this.btnPrashnaLoeschen = new Button();
            this.lstPrashnas = new ListView();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.btnPrashnaHinzufuegen = new Button();
            this.AbbrechenB = new Button();
            this.panel1 = new Panel();
            this.NameL = new Label();
            this.picPerson = new PictureBox();
            this.ultraExplorerBar1 = new UltraExplorerBar();
            this.ultraTabControl1 = new UltraTabControl();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.inboxControlStyler1 = new Infragistics.Win.AppStyling.Runtime.InboxControlStyler(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraGroupBox3.BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            this.ultraGroupBox4.BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            this.ultraGroupBox2.BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraGroupBox6.BeginInit();
            this.ultraGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.imageToolTip1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox5).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.ultraGroupBox1.BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.imageToolTip2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox2).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraGroupBox5.BeginInit();
            this.ultraGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox3).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.picPerson).BeginInit();
            this.ultraExplorerBar1.BeginInit();
            this.ultraTabControl1.BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.inboxControlStyler1.BeginInit();
            base.SuspendLayout();
            manager.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox3);
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox4);
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox2);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            manager.ApplyResources(this.ultraGroupBox3, "ultraGroupBox3");
            this.ultraGroupBox3.Controls.Add(this.GenauigkeitC);
            this.ultraGroupBox3.Controls.Add(this.QuelleC);
            this.ultraGroupBox3.Controls.Add(this.label12);
            this.ultraGroupBox3.Controls.Add(this.label11);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            manager.ApplyResources(this.GenauigkeitC, "GenauigkeitC");
            this.GenauigkeitC.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GenauigkeitC.Name = "GenauigkeitC";
            this.inboxControlStyler1.SetStyleSettings(this.GenauigkeitC, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.QuelleC, "QuelleC");
            this.QuelleC.DropDownStyle = ComboBoxStyle.DropDownList;
            this.QuelleC.Name = "QuelleC";
            this.inboxControlStyler1.SetStyleSettings(this.QuelleC, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.label12, "label12");
            this.label12.BackColor = Color.Transparent;
            this.label12.Name = "label12";
            this.inboxControlStyler1.SetStyleSettings(this.label12, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.label11, "label11");
            this.label11.BackColor = Color.Transparent;
            this.label11.Name = "label11";
            this.inboxControlStyler1.SetStyleSettings(this.label11, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.ultraGroupBox4, "ultraGroupBox4");
            this.ultraGroupBox4.Controls.Add(this.labTestTime);
            this.ultraGroupBox4.Controls.Add(this.label15);
            this.ultraGroupBox4.Controls.Add(this.linkOrte);
            this.ultraGroupBox4.Controls.Add(this.label9);
            this.ultraGroupBox4.Controls.Add(this.linkBirth);
            this.ultraGroupBox4.Controls.Add(this.label7);
            this.ultraGroupBox4.Controls.Add(this.labOrt);
            this.ultraGroupBox4.Controls.Add(this.labTime);
            this.ultraGroupBox4.Controls.Add(this.label8);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            manager.ApplyResources(this.labTestTime, "labTestTime");
            this.labTestTime.BackColor = Color.Transparent;
            this.labTestTime.Name = "labTestTime";
            this.inboxControlStyler1.SetStyleSettings(this.labTestTime, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.label15, "label15");
            this.label15.BackColor = Color.Transparent;
            this.label15.Name = "label15";
            this.inboxControlStyler1.SetStyleSettings(this.label15, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.linkOrte, "linkOrte");
            this.linkOrte.BackColor = Color.Transparent;
            this.linkOrte.Name = "linkOrte";
            this.inboxControlStyler1.SetStyleSettings(this.linkOrte, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.linkOrte.TabStop = true;
            this.linkOrte.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkOrte_LinkClicked);
            manager.ApplyResources(this.label9, "label9");
            this.label9.BackColor = Color.Transparent;
            this.label9.Name = "label9";
            this.inboxControlStyler1.SetStyleSettings(this.label9, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.linkBirth, "linkBirth");
            this.linkBirth.BackColor = Color.Transparent;
            this.linkBirth.Name = "linkBirth";
            this.inboxControlStyler1.SetStyleSettings(this.linkBirth, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.linkBirth.TabStop = true;
            this.linkBirth.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkBirth_LinkClicked);
            manager.ApplyResources(this.label7, "label7");
            this.label7.BackColor = Color.Transparent;
            this.label7.Name = "label7";
            this.inboxControlStyler1.SetStyleSettings(this.label7, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.labOrt, "labOrt");
            this.labOrt.BackColor = Color.Transparent;
            this.labOrt.Name = "labOrt";
            this.inboxControlStyler1.SetStyleSettings(this.labOrt, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.labTime, "labTime");
            this.labTime.BackColor = Color.Transparent;
            this.labTime.Name = "labTime";
            this.inboxControlStyler1.SetStyleSettings(this.labTime, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.label8, "label8");
            this.label8.BackColor = Color.Transparent;
            this.label8.Name = "label8";
            this.inboxControlStyler1.SetStyleSettings(this.label8, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Controls.Add(this.cbSwarank);
            this.ultraGroupBox2.Controls.Add(this.VornameE);
            this.ultraGroupBox2.Controls.Add(this.label1);
            this.ultraGroupBox2.Controls.Add(this.FamilienstandC);
            this.ultraGroupBox2.Controls.Add(this.label2);
            this.ultraGroupBox2.Controls.Add(this.label5);
            this.ultraGroupBox2.Controls.Add(this.NamezusatzE);
            this.ultraGroupBox2.Controls.Add(this.GeschlechtC);
            this.ultraGroupBox2.Controls.Add(this.label3);
            this.ultraGroupBox2.Controls.Add(this.NachnameE);
            this.ultraGroupBox2.Controls.Add(this.label4);
            this.ultraGroupBox2.Controls.Add(this.label18);
            this.ultraGroupBox2.Controls.Add(this.BerufE);
            this.ultraGroupBox2.Controls.Add(this.label6);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            manager.ApplyResources(this.cbSwarank, "cbSwarank");
            this.cbSwarank.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSwarank.FormattingEnabled = true;
            this.cbSwarank.Name = "cbSwarank";
            this.inboxControlStyler1.SetStyleSettings(this.cbSwarank, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.VornameE, "VornameE");
            this.VornameE.Name = "VornameE";
            this.inboxControlStyler1.SetStyleSettings(this.VornameE, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.VornameE.TextChanged += new EventHandler(this.NachnameE_TextChanged);
            this.VornameE.Leave += new EventHandler(this.VornameE_Leave);
            manager.ApplyResources(this.label1, "label1");
            this.label1.BackColor = Color.Transparent;
            this.label1.Name = "label1";
            this.inboxControlStyler1.SetStyleSettings(this.label1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.FamilienstandC, "FamilienstandC");
            this.FamilienstandC.DropDownStyle = ComboBoxStyle.DropDownList;
            this.FamilienstandC.Name = "FamilienstandC";
            this.inboxControlStyler1.SetStyleSettings(this.FamilienstandC, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.label2, "label2");
            this.label2.BackColor = Color.Transparent;
            this.label2.Name = "label2";
            this.inboxControlStyler1.SetStyleSettings(this.label2, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.label5, "label5");
            this.label5.BackColor = Color.Transparent;
            this.label5.Name = "label5";
            this.inboxControlStyler1.SetStyleSettings(this.label5, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.NamezusatzE, "NamezusatzE");
            this.NamezusatzE.Name = "NamezusatzE";
            this.inboxControlStyler1.SetStyleSettings(this.NamezusatzE, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.NamezusatzE.TextChanged += new EventHandler(this.NachnameE_TextChanged);
            this.NamezusatzE.Leave += new EventHandler(this.VornameE_Leave);
            manager.ApplyResources(this.GeschlechtC, "GeschlechtC");
            this.GeschlechtC.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GeschlechtC.Name = "GeschlechtC";
            this.inboxControlStyler1.SetStyleSettings(this.GeschlechtC, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.GeschlechtC.SelectedIndexChanged += new EventHandler(this.GeschlechtC_SelectedIndexChanged);
            manager.ApplyResources(this.label3, "label3");
            this.label3.BackColor = Color.Transparent;
            this.label3.Name = "label3";
            this.inboxControlStyler1.SetStyleSettings(this.label3, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.NachnameE, "NachnameE");
            this.NachnameE.Name = "NachnameE";
            this.inboxControlStyler1.SetStyleSettings(this.NachnameE, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.NachnameE.TextChanged += new EventHandler(this.NachnameE_TextChanged);
            this.NachnameE.Leave += new EventHandler(this.VornameE_Leave);
            manager.ApplyResources(this.label4, "label4");
            this.label4.BackColor = Color.Transparent;
            this.label4.Name = "label4";
            this.inboxControlStyler1.SetStyleSettings(this.label4, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.label18, "label18");
            this.label18.BackColor = Color.Transparent;
            this.label18.Name = "label18";
            this.inboxControlStyler1.SetStyleSettings(this.label18, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.BerufE, "BerufE");
            this.BerufE.Name = "BerufE";
            this.inboxControlStyler1.SetStyleSettings(this.BerufE, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.BerufE.TextChanged += new EventHandler(this.NachnameE_TextChanged);
            this.BerufE.Leave += new EventHandler(this.VornameE_Leave);
            manager.ApplyResources(this.label6, "label6");
            this.label6.BackColor = Color.Transparent;
            this.label6.Name = "label6";
            this.inboxControlStyler1.SetStyleSettings(this.label6, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox6);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            manager.ApplyResources(this.ultraGroupBox6, "ultraGroupBox6");
            this.ultraGroupBox6.Controls.Add(this.imageToolTip1);
            this.ultraGroupBox6.Controls.Add(this.btnDatumBearbeiten);
            this.ultraGroupBox6.Controls.Add(this.label16);
            this.ultraGroupBox6.Controls.Add(this.pictureBox4);
            this.ultraGroupBox6.Controls.Add(this.pictureBox5);
            this.ultraGroupBox6.Controls.Add(this.label10);
            this.ultraGroupBox6.Controls.Add(this.btnDatumStandard);
            this.ultraGroupBox6.Controls.Add(this.btnDatumEntfernen);
            this.ultraGroupBox6.Controls.Add(this.lstDaten);
            this.ultraGroupBox6.Controls.Add(this.btnDatumHinzufuegen);
            this.ultraGroupBox6.Name = "ultraGroupBox6";
            manager.ApplyResources(this.imageToolTip1, "imageToolTip1");
            this.imageToolTip1.BackColor = Color.Transparent;
            this.imageToolTip1.Name = "imageToolTip1";
            this.inboxControlStyler1.SetStyleSettings(this.imageToolTip1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.imageToolTip1.TabStop = false;
            this.imageToolTip1.TooltipText = manager.GetString("imageToolTip1.TooltipText");
            this.imageToolTip1.TooltipTitle = "";
            manager.ApplyResources(this.btnDatumBearbeiten, "btnDatumBearbeiten");
            this.btnDatumBearbeiten.Name = "btnDatumBearbeiten";
            this.inboxControlStyler1.SetStyleSettings(this.btnDatumBearbeiten, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.btnDatumBearbeiten.UseVisualStyleBackColor = true;
            this.btnDatumBearbeiten.Click += new EventHandler(this.btnDatumBearbeiten_Click);
            manager.ApplyResources(this.label16, "label16");
            this.label16.BackColor = Color.Transparent;
            this.label16.Name = "label16";
            this.inboxControlStyler1.SetStyleSettings(this.label16, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.BackColor = Color.Transparent;
            this.pictureBox4.Image = Resources.ico_info16;
            this.pictureBox4.Name = "pictureBox4";
            this.inboxControlStyler1.SetStyleSettings(this.pictureBox4, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.pictureBox4.TabStop = false;
            manager.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.BackColor = Color.Transparent;
            this.pictureBox5.Image = Resources.ico_ok_orange16;
            this.pictureBox5.Name = "pictureBox5";
            this.inboxControlStyler1.SetStyleSettings(this.pictureBox5, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.pictureBox5.TabStop = false;
            manager.ApplyResources(this.label10, "label10");
            this.label10.BackColor = Color.Transparent;
            this.label10.Name = "label10";
            this.inboxControlStyler1.SetStyleSettings(this.label10, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.btnDatumStandard, "btnDatumStandard");
            this.btnDatumStandard.Name = "btnDatumStandard";
            this.inboxControlStyler1.SetStyleSettings(this.btnDatumStandard, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.btnDatumStandard.UseVisualStyleBackColor = true;
            this.btnDatumStandard.Click += new EventHandler(this.btnDatumStandard_Click);
            manager.ApplyResources(this.btnDatumEntfernen, "btnDatumEntfernen");
            this.btnDatumEntfernen.Name = "btnDatumEntfernen";
            this.inboxControlStyler1.SetStyleSettings(this.btnDatumEntfernen, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.btnDatumEntfernen.UseVisualStyleBackColor = true;
            this.btnDatumEntfernen.Click += new EventHandler(this.btnDatumEntfernen_Click);
            manager.ApplyResources(this.lstDaten, "lstDaten");
            this.lstDaten.Columns.AddRange(new ColumnHeader[] { this.columnHeader10, this.columnHeader11, this.columnHeader7 });
            this.lstDaten.FullRowSelect = true;
            this.lstDaten.HideSelection = false;
            this.lstDaten.MultiSelect = false;
            this.lstDaten.Name = "lstDaten";
            this.lstDaten.SmallImageList = this.imageList1;
            this.inboxControlStyler1.SetStyleSettings(this.lstDaten, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.lstDaten.UseCompatibleStateImageBehavior = false;
            this.lstDaten.View = View.Details;
            this.lstDaten.SelectedIndexChanged += new EventHandler(this.lstDaten_SelectedIndexChanged);
            manager.ApplyResources(this.columnHeader10, "columnHeader10");
            manager.ApplyResources(this.columnHeader11, "columnHeader11");
            manager.ApplyResources(this.columnHeader7, "columnHeader7");
            this.imageList1.ImageStream = (ImageListStreamer) manager.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ico_ok_orange16.png");
            manager.ApplyResources(this.btnDatumHinzufuegen, "btnDatumHinzufuegen");
            this.btnDatumHinzufuegen.Name = "btnDatumHinzufuegen";
            this.inboxControlStyler1.SetStyleSettings(this.btnDatumHinzufuegen, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.btnDatumHinzufuegen.UseVisualStyleBackColor = true;
            this.btnDatumHinzufuegen.Click += new EventHandler(this.btnDatumHinzufuegen_Click);
            manager.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            manager.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Controls.Add(this.imageToolTip2);
            this.ultraGroupBox1.Controls.Add(this.label17);
            this.ultraGroupBox1.Controls.Add(this.pictureBox6);
            this.ultraGroupBox1.Controls.Add(this.btnOrtBearbeiten);
            this.ultraGroupBox1.Controls.Add(this.btnOrtStandard);
            this.ultraGroupBox1.Controls.Add(this.pictureBox2);
            this.ultraGroupBox1.Controls.Add(this.label13);
            this.ultraGroupBox1.Controls.Add(this.btnOrtEntfernen);
            this.ultraGroupBox1.Controls.Add(this.lstOrte);
            this.ultraGroupBox1.Controls.Add(this.btnOrtHinzufuegen);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            manager.ApplyResources(this.imageToolTip2, "imageToolTip2");
            this.imageToolTip2.BackColor = Color.Transparent;
            this.imageToolTip2.Image = Resources.ico_faq32;
            this.imageToolTip2.Name = "imageToolTip2";
            this.inboxControlStyler1.SetStyleSettings(this.imageToolTip2, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.imageToolTip2.TabStop = false;
            this.imageToolTip2.TooltipText = manager.GetString("imageToolTip2.TooltipText");
            this.imageToolTip2.TooltipTitle = "";
            manager.ApplyResources(this.label17, "label17");
            this.label17.BackColor = Color.Transparent;
            this.label17.Name = "label17";
            this.inboxControlStyler1.SetStyleSettings(this.label17, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.BackColor = Color.Transparent;
            this.pictureBox6.Image = Resources.ico_ok_orange16;
            this.pictureBox6.Name = "pictureBox6";
            this.inboxControlStyler1.SetStyleSettings(this.pictureBox6, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.pictureBox6.TabStop = false;
            manager.ApplyResources(this.btnOrtBearbeiten, "btnOrtBearbeiten");
            this.btnOrtBearbeiten.Name = "btnOrtBearbeiten";
            this.inboxControlStyler1.SetStyleSettings(this.btnOrtBearbeiten, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.btnOrtBearbeiten.UseVisualStyleBackColor = true;
            this.btnOrtBearbeiten.Click += new EventHandler(this.btnOrtBearbeiten_Click);
            manager.ApplyResources(this.btnOrtStandard, "btnOrtStandard");
            this.btnOrtStandard.Name = "btnOrtStandard";
            this.inboxControlStyler1.SetStyleSettings(this.btnOrtStandard, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.btnOrtStandard.UseVisualStyleBackColor = true;
            this.btnOrtStandard.Click += new EventHandler(this.btnOrtStandard_Click);
            manager.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackColor = Color.Transparent;
            this.pictureBox2.Image = Resources.ico_info16;
            this.pictureBox2.Name = "pictureBox2";
            this.inboxControlStyler1.SetStyleSettings(this.pictureBox2, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.pictureBox2.TabStop = false;
            manager.ApplyResources(this.label13, "label13");
            this.label13.BackColor = Color.Transparent;
            this.label13.Name = "label13";
            this.inboxControlStyler1.SetStyleSettings(this.label13, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.btnOrtEntfernen, "btnOrtEntfernen");
            this.btnOrtEntfernen.Name = "btnOrtEntfernen";
            this.inboxControlStyler1.SetStyleSettings(this.btnOrtEntfernen, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.btnOrtEntfernen.UseVisualStyleBackColor = true;
            this.btnOrtEntfernen.Click += new EventHandler(this.EntfernenB_Click);
            manager.ApplyResources(this.lstOrte, "lstOrte");
            this.lstOrte.Columns.AddRange(new ColumnHeader[] { this.columnHeader3, this.columnHeader1, this.columnHeader2 });
            this.lstOrte.FullRowSelect = true;
            this.lstOrte.Groups.AddRange(new ListViewGroup[] { (ListViewGroup) manager.GetObject("lstOrte.Groups"), (ListViewGroup) manager.GetObject("lstOrte.Groups1") });
            this.lstOrte.HideSelection = false;
            this.lstOrte.MultiSelect = false;
            this.lstOrte.Name = "lstOrte";
            this.lstOrte.SmallImageList = this.imageList1;
            this.inboxControlStyler1.SetStyleSettings(this.lstOrte, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.lstOrte.UseCompatibleStateImageBehavior = false;
            this.lstOrte.View = View.Details;
            this.lstOrte.SelectedIndexChanged += new EventHandler(this.lstOrte_SelectedIndexChanged);
            manager.ApplyResources(this.columnHeader3, "columnHeader3");
            manager.ApplyResources(this.columnHeader1, "columnHeader1");
            manager.ApplyResources(this.columnHeader2, "columnHeader2");
            manager.ApplyResources(this.btnOrtHinzufuegen, "btnOrtHinzufuegen");
            this.btnOrtHinzufuegen.Name = "btnOrtHinzufuegen";
            this.inboxControlStyler1.SetStyleSettings(this.btnOrtHinzufuegen, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.btnOrtHinzufuegen.UseVisualStyleBackColor = true;
            this.btnOrtHinzufuegen.Click += new EventHandler(this.HinzufuegenB_Click);
            manager.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
            this.ultraTabPageControl4.Controls.Add(this.ultraGroupBox5);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            manager.ApplyResources(this.ultraGroupBox5, "ultraGroupBox5");
            this.ultraGroupBox5.Controls.Add(this.pictureBox3);
            this.ultraGroupBox5.Controls.Add(this.label14);
            this.ultraGroupBox5.Controls.Add(this.btnPrashnaLaden);
            this.ultraGroupBox5.Controls.Add(this.btnPrashnaLoeschen);
            this.ultraGroupBox5.Controls.Add(this.lstPrashnas);
            this.ultraGroupBox5.Controls.Add(this.btnPrashnaHinzufuegen);
            this.ultraGroupBox5.Name = "ultraGroupBox5";
            manager.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.BackColor = Color.Transparent;
            this.pictureBox3.Image = Resources.ico_info16;
            this.pictureBox3.Name = "pictureBox3";
            this.inboxControlStyler1.SetStyleSettings(this.pictureBox3, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.pictureBox3.TabStop = false;
            manager.ApplyResources(this.label14, "label14");
            this.label14.BackColor = Color.Transparent;
            this.label14.Name = "label14";
            this.inboxControlStyler1.SetStyleSettings(this.label14, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.btnPrashnaLaden, "btnPrashnaLaden");
            this.btnPrashnaLaden.DialogResult = DialogResult.Cancel;
            this.btnPrashnaLaden.Name = "btnPrashnaLaden";
            this.inboxControlStyler1.SetStyleSettings(this.btnPrashnaLaden, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.btnPrashnaLaden.UseVisualStyleBackColor = true;
            this.btnPrashnaLaden.Click += new EventHandler(this.btnPrashnaLaden_Click);
            manager.ApplyResources(this.btnPrashnaLoeschen, "btnPrashnaLoeschen");
            this.btnPrashnaLoeschen.Name = "btnPrashnaLoeschen";
            this.inboxControlStyler1.SetStyleSettings(this.btnPrashnaLoeschen, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.btnPrashnaLoeschen.UseVisualStyleBackColor = true;
            this.btnPrashnaLoeschen.Click += new EventHandler(this.PrashnaDeleteB_Click);
            manager.ApplyResources(this.lstPrashnas, "lstPrashnas");
            this.lstPrashnas.Columns.AddRange(new ColumnHeader[] { this.columnHeader4, this.columnHeader5, this.columnHeader6 });
            this.lstPrashnas.FullRowSelect = true;
            this.lstPrashnas.HideSelection = false;
            this.lstPrashnas.MultiSelect = false;
            this.lstPrashnas.Name = "lstPrashnas";
            this.inboxControlStyler1.SetStyleSettings(this.lstPrashnas, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.lstPrashnas.UseCompatibleStateImageBehavior = false;
            this.lstPrashnas.View = View.Details;
            this.lstPrashnas.SelectedIndexChanged += new EventHandler(this.PrashnasL_SelectedIndexChanged);
            manager.ApplyResources(this.columnHeader4, "columnHeader4");
            manager.ApplyResources(this.columnHeader5, "columnHeader5");
            manager.ApplyResources(this.columnHeader6, "columnHeader6");
            manager.ApplyResources(this.btnPrashnaHinzufuegen, "btnPrashnaHinzufuegen");
            this.btnPrashnaHinzufuegen.Name = "btnPrashnaHinzufuegen";
            this.inboxControlStyler1.SetStyleSettings(this.btnPrashnaHinzufuegen, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.btnPrashnaHinzufuegen.UseVisualStyleBackColor = true;
            this.btnPrashnaHinzufuegen.Click += new EventHandler(this.PrashnaAddB_Click);
            manager.ApplyResources(this.AbbrechenB, "AbbrechenB");
            this.AbbrechenB.Name = "AbbrechenB";
            this.inboxControlStyler1.SetStyleSettings(this.AbbrechenB, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.AbbrechenB.UseVisualStyleBackColor = true;
            this.AbbrechenB.Click += new EventHandler(this.AbbrechenB_Click);
            manager.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = SystemColors.ButtonHighlight;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.NameL);
            this.panel1.Controls.Add(this.picPerson);
            this.panel1.Name = "panel1";
            this.inboxControlStyler1.SetStyleSettings(this.panel1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.NameL, "NameL");
            this.NameL.Name = "NameL";
            this.inboxControlStyler1.SetStyleSettings(this.NameL, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            manager.ApplyResources(this.picPerson, "picPerson");
            this.picPerson.Image = Resources.ico_person;
            this.picPerson.Name = "picPerson";
            this.inboxControlStyler1.SetStyleSettings(this.picPerson, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.picPerson.TabStop = false;
            manager.ApplyResources(this.ultraExplorerBar1, "ultraExplorerBar1");
            item.Checked = true;
            appearance2.Image = Resources.ico_person_u16;
            manager.ApplyResources(appearance2, "appearance2");
            manager.ApplyResources(appearance2.FontData, "appearance2.FontData");
            appearance2.ForceApplyResources = "FontData|";
            item.Settings.AppearancesSmall.Appearance = appearance2;
            manager.ApplyResources(item, "ultraExplorerBarItem1");
            appearance3.Image = Resources.ico_date16;
            manager.ApplyResources(appearance3, "appearance3");
            manager.ApplyResources(appearance3.FontData, "appearance3.FontData");
            appearance3.ForceApplyResources = "FontData|";
            item2.Settings.AppearancesSmall.Appearance = appearance3;
            manager.ApplyResources(item2, "ultraExplorerBarItem2");
            appearance.Image = Resources.ico_world16;
            manager.ApplyResources(appearance, "appearance1");
            manager.ApplyResources(appearance.FontData, "appearance1.FontData");
            appearance.ForceApplyResources = "FontData|";
            item3.Settings.AppearancesSmall.Appearance = appearance;
            manager.ApplyResources(item3, "ultraExplorerBarItem3");
            appearance4.Image = Resources.ico_prashna16;
            manager.ApplyResources(appearance4, "appearance4");
            manager.ApplyResources(appearance4.FontData, "appearance4.FontData");
            appearance4.ForceApplyResources = "FontData|";
            item4.Settings.AppearancesSmall.Appearance = appearance4;
            manager.ApplyResources(item4, "ultraExplorerBarItem4");
            group.Items.AddRange(new UltraExplorerBarItem[] { item, item2, item3, item4 });
            manager.ApplyResources(group, "ultraExplorerBarGroup1");
            this.ultraExplorerBar1.Groups.AddRange(new UltraExplorerBarGroup[] { group });
            this.ultraExplorerBar1.ItemSettings.Style = ItemStyle.StateButton;
            this.ultraExplorerBar1.Name = "ultraExplorerBar1";
            this.ultraExplorerBar1.ActiveItemChanged += new ActiveItemChangedEventHandler(this.ultraExplorerBar1_ActiveItemChanged);
            manager.ApplyResources(this.ultraTabControl1, "ultraTabControl1");
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Style = UltraTabControlStyle.Wizard;
            this.ultraTabControl1.TabOrientation = TabOrientation.LeftTop;
            tab.Key = "persoenliches";
            tab.TabPage = this.ultraTabPageControl1;
            manager.ApplyResources(tab, "ultraTab1");
            tab.ForceApplyResources = "";
            tab2.Key = "daten";
            tab2.TabPage = this.ultraTabPageControl2;
            manager.ApplyResources(tab2, "ultraTab2");
            tab2.ForceApplyResources = "";
            tab3.Key = "orte";
            tab3.TabPage = this.ultraTabPageControl3;
            manager.ApplyResources(tab3, "ultraTab3");
            tab3.ForceApplyResources = "";
            tab4.Key = "prashna";
            tab4.TabPage = this.ultraTabPageControl4;
            manager.ApplyResources(tab4, "ultraTab4");
            tab4.ForceApplyResources = "";
            this.ultraTabControl1.Tabs.AddRange(new UltraTab[] { tab, tab2, tab3, tab4 });
            manager.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            base.AutoScaleMode = AutoScaleMode.None;
            manager.ApplyResources(this, "$this");
            base.Controls.Add(this.ultraTabControl1);
            base.Controls.Add(this.ultraExplorerBar1);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.AbbrechenB);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ClientEditForm";
            base.ShowInTaskbar = false;
            this.inboxControlStyler1.SetStyleSettings(this, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraGroupBox3.EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            this.ultraGroupBox4.EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            this.ultraGroupBox2.EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraGroupBox6.EndInit();
            this.ultraGroupBox6.ResumeLayout(false);
            this.ultraGroupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.imageToolTip1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox4).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox5).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraGroupBox1.EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.imageToolTip2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox6).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox2).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraGroupBox5.EndInit();
            this.ultraGroupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.pictureBox3).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.picPerson).EndInit();
            this.ultraExplorerBar1.EndInit();
            this.ultraTabControl1.EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.inboxControlStyler1.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The dropdowns are filled here, once, so they already hold their entries when Init later
        /// binds the wrapper to them and loads values.
        /// </summary>
        public ClientEditForm() {
            InitializeComponent();

            FillComboBoxes();
        }


        #region Init and Language

        /// <summary>
        /// The lists are drawn before the wrapper exists because DisplayTimeZone reads only
        /// database state. The EditPage value indexes both the tab and the explorer item, for
        /// example Orte = 2 selects the "orte" tab and the third item. ShowDialog blocks until a
        /// handler sets DialogResult. Among the shown handlers, only the Yes branch of
        /// AbbrechenB_Click with a successful save yields OK.
        /// </summary>
        public bool Init(int ClientID, EditPage EP, out bool MustReloadClient) {
            _clientId = ClientID;

            DisplayDaten();
            DisplayOrte();
            DisplayPrashnas();
            InitClientEditControls();
            CheckOK();

            ultraTabControl1.SelectedTab = ultraTabControl1.Tabs[(int)EP];
            ultraExplorerBar1.Groups[0].CheckedItem = ultraExplorerBar1.Groups[0].Items[(int)EP];

            bool Result = ShowDialog() == DialogResult.OK;
            MustReloadClient = _mustReloadClient;
            return Result;
        }


        /// <summary>
        /// Gender, marital status, birth-time source and reliability are bound with
        /// DataCtrlComboBoxValueSource.Index. The stored value is therefore the position in these
        /// language lists, so reordering a list changes what existing rows mean.
        /// </summary>
        private void FillComboBoxes() {
            FormControls.FillComboBoxWithValues(FamilienstandC, Lang.ListMaritalStatus, 0);
            FormControls.FillComboBoxWithValues(GeschlechtC, Lang.ListGender, 0);
            FormControls.FillComboBoxWithValues(QuelleC, Lang.ListBirthtimeSource, 0);
            FormControls.FillComboBoxWithValues(GenauigkeitC, Lang.ListBirthtimeRely, 0);
        }

        #endregion
        #region Tab 1

        /// <summary>
        /// Aktiviert oder Deaktiviert den Speichern-Knopf
        /// </summary>
        /// <returns></returns>
        private bool CheckOK() {
            // Returns true only when the wrapper has unsaved changes and its data is valid; with
            // no edits it returns false even if every field is valid.
            if (!_wrapper.Dirty || !_wrapper.DataOk) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// speichert die Client-Änderungen ab
        /// </summary>
        private void Save() {
            // Each faulty control adds a line "- " plus its DisplayName to the message, so two
            // faulty controls give two lines under the heading text.
            DataCtrlItemCollection Faulty = _wrapper.GetFaultyControls();
            if (Faulty.Count > 0) {
                string E = Lang.ClientEditMissingValues;

                foreach (DataCtrlItem item in Faulty) {
                    E = E + "- " + item.DisplayName + "\n";
                }

                // DialogResult None keeps the modal dialog open, so the user can fill in the
                // listed fields.
                this.DialogResult = DialogResult.None;
                MessageBox.Show(E, Lang.ClientEditMissingValuesTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            // Only a save that CheckSave reports as successful marks the caller for a reload.
            if (_wrapper.CheckSave()) {
                _mustReloadClient = true;
            }
        }

        /// <summary>
        /// Speichert die Daten ab (wenn Änderungen vorhanden) und schliesst das Fenster
        /// </summary>
        private void AbbrechenB_Click(object sender, EventArgs e) {
            // Yes with a successful save closes with OK. No closes with Cancel and discards the
            // unsaved person fields. Cancel, or a failed save, keeps the dialog open. With no
            // pending changes the form simply closes with Cancel.
            if (_wrapper.Dirty) {
                switch (MessageBox.Show(Lang.ClientEditPersonAcceptEdited, Lang.ClientEditPersonAcceptEditedTitle,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning)) {
                    case DialogResult.Yes:
                        if (_wrapper.CheckSave()) {
                            _mustReloadClient = true;
                            this.DialogResult = DialogResult.OK;
                        } else {
                            this.DialogResult = DialogResult.None;
                        }
                        break;
                    case DialogResult.No:
                        this.DialogResult = DialogResult.Cancel;
                        break;
                    case DialogResult.Cancel:
                        this.DialogResult = DialogResult.None;
                        break;
                }
            } else
                this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// initialisiert die Bearbeitungssteuerelemente
        /// </summary>
        private void InitClientEditControls() {
            // The query returns the tblclients row with id = _clientId. atlascityid and isusercity
            // come from that client's position flagged isgochardefault = 1, or -1 and 0 when there
            // is none. birthpos and birthjd are constant zeros.
            AstroDate JDNow = AstroDate.Now;

            // Achtung: Select muss tblclients.id beinhalten!
            string Cmd = string.Format("SELECT tblclients.*,"

+ "IFNULL((SELECT tblpositions.atlascityid FROM tblpositions WHERE tblpositions.clientid = tblclients.id AND tblpositions.isgochardefault = 1), -1) AS atlascityid, "
+ "IFNULL((SELECT tblpositions.isusercity FROM tblpositions WHERE tblpositions.clientid = tblclients.id AND tblpositions.isgochardefault = 1), 0) AS isusercity, "
+ "0 AS birthpos, 0 AS birthjd "

+ "FROM tblclients "

+ "WHERE tblclients.id = {0}", _clientId);

            // The wrapper is keyed on the "id" column of tblclients, which is why the select must
            // include it.
            _wrapper = new DataCtrlWrapper(DataCmd.Item.DataPersonen, _clientId, "id", "tblclients", Cmd);
            // Subscribing here, before any control is added, means every value change the wrapper
            // reports re-runs CheckOK.
            _wrapper.ValuesChanged += new EventHandler(Wrapper_ValuesChanged);

            // Each AddCtrl pairs a control with a tblclients column; the Lang text is the name
            // that Save lists when the field is faulty.
            _wrapper.AddCtrl(VornameE, DataCtrlItemType.TextBox, "firstname", Lang.Forename, true);
            _wrapper.AddCtrl(NachnameE, DataCtrlItemType.TextBox, "lastname", Lang.Surname, false);
            _wrapper.AddCtrl(NamezusatzE, DataCtrlItemType.TextBox, "middlename", Lang.MiddleName, true);
            // cbSwarank stores swarank ids, whereas the other combo boxes store their selected
            // index.
            _wrapper.AddCtrl(cbSwarank, DataCtrlItemType.ComboBox, "swarank", Lang.Swarank, false, DataCtrlComboBoxValueSource.SwarankIDs);
            _wrapper.AddCtrl(GeschlechtC, DataCtrlItemType.ComboBox, "gender", Lang.Gender, false, DataCtrlComboBoxValueSource.Index);
            _wrapper.AddCtrl(FamilienstandC, DataCtrlItemType.ComboBox, "marital", Lang.Marital, false, DataCtrlComboBoxValueSource.Index);
            _wrapper.AddCtrl(BerufE, DataCtrlItemType.TextBox, "occupation", Lang.Occupation, true);

            _wrapper.AddCtrl(QuelleC, DataCtrlItemType.ComboBox, "bt_source", Lang.BirthtimeSource, false, DataCtrlComboBoxValueSource.Index);
            _wrapper.AddCtrl(GenauigkeitC, DataCtrlItemType.ComboBox, "bt_rely", Lang.BirthtimeRely, false, DataCtrlComboBoxValueSource.Index);

            // Load comes after all AddCtrl calls so every registered control receives its column
            // value.
            _wrapper.Load();
        }

        /// <summary>
        /// wird aufgerufen, wenn sich Werte ändern
        /// </summary>
        private void Wrapper_ValuesChanged(object sender, EventArgs e) {
            CheckOK();
        }

        /// <summary>
        /// Zeichnet die Zeit, sowie die Birthpos
        /// </summary>
        private void DisplayTimeZone() {
            // Both lookups use the client id. If the client has no birth date the method returns
            // early and leaves labTime, labTestTime and labOrt as they were.
            ClientPosition birthpos = ClientPosition.FromClientBirthPosition(_clientId);

            ClientDate birthdate = ClientDate.FromClientBirthdate(_clientId);
            if (birthdate == null) {
                return;
            }
            AstroDate DateTime = birthdate.Datum;

            // The atlascityid and isusercity values of the birth position choose the city;
            // isusercity == 1 selects the user-defined city set.
            HashRow rowMyPos = DataCmd.Item.Atlas.GetCity(birthpos.Row.atlascityid, birthpos.Row.isusercity == 1);

            // The atlas stores longitude and latitude as integers, which AtlasPositionToDegree
            // converts before formatting.
            Degree Lon = Atlas.AtlasPositionToDegree(rowMyPos.ReadAsInt32("longitude"));
            Degree Lat = Atlas.AtlasPositionToDegree(rowMyPos.ReadAsInt32("latitude"));

            symevioTools.DisplayTimePreview(birthpos, DateTime, labTime, labTestTime);
            // labOrt shows the position's text on one line and then latitude and longitude, with
            // the boolean argument telling the formatter which of the two it is given.
            labOrt.Text = birthpos.ToString() + "\n" + Lat.ToWorldPositionString(false) + ", " + Lon.ToWorldPositionString(true);
        }

        /// <summary>
        /// Shared by the first-name, middle-name, last-name and occupation boxes, but only first
        /// and last name go into the header. For example "Anna" and "Berg" with client 12 show
        /// "Anna Berg (Nr: 12)".
        /// </summary>
        private void NachnameE_TextChanged(object sender, EventArgs e) {
            NameL.Text = VornameE.Text + " " + NachnameE.Text;
            if (_clientId > -1) {
                NameL.Text = NameL.Text + " (Nr: " + _clientId + ")";
            }

            // Tag = 1 marks this box as edited, so VornameE_Leave capitalises it when focus
            // leaves.
            if (sender is TextBox) {
                ((TextBox)sender).Tag = 1;
            }
        }

        /// <summary>
        /// Only boxes marked by NachnameE_TextChanged are changed. If setting the capitalised text
        /// changes it, TextChanged marks the box again, and the next Leave repeats the
        /// capitalisation.
        /// </summary>
        private void VornameE_Leave(object sender, EventArgs e) {
            if (sender is TextBox) {
                TextBox E = (TextBox)sender;
                if (E.Tag != null && (int)E.Tag == 1) {
                    E.Tag = null;
                    E.Text = TextFct.UppercaseWords(E.Text);
                }
            }
        }

        /// <summary>
        /// Index 1 and index 2 each pick their own icon; any other index, including -1 for no
        /// selection, shows ico_person_u32.
        /// </summary>
        private void GeschlechtC_SelectedIndexChanged(object sender, EventArgs e) {
            switch (GeschlechtC.SelectedIndex) {
                case 1:
                    picPerson.Image = Resources.ico_person_m32;
                    break;
                case 2:
                    picPerson.Image = Resources.ico_person_w32;
                    break;
                default:
                    picPerson.Image = Resources.ico_person_u32;
                    break;
            }
        }

        #endregion
        #region Tab 2

        /// <summary>
        /// A client without a birth date gets a new one that starts at the current time. A row
        /// whose dateid is above -1 already exists and is updated; otherwise it is inserted. The
        /// editor form is disposed whether or not the user confirmed.
        /// </summary>
        private void linkBirth_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            ClientDate CD = ClientDate.FromClientBirthdate(_clientId);

            if (CD == null) {
                CD = ClientDate.FromValues(_clientId, AstroDate.Now, (byte)1);
            }

            frmAstroDateEdit frm = new frmAstroDateEdit();
            frm.ValueDate = CD.Datum;
            if (frm.StartEdit()) {
                CD.Datum = frm.ValueDate.Value;

                if (CD.Row.dateid > -1) {
                    CD.Save(TorraVex.SqlWriteMode.ForceUpdate);
                } else {
                    CD.Save(TorraVex.SqlWriteMode.ForceInsert);
                }

                DisplayTimeZone();
                DisplayDaten();
                _mustReloadClient = true;
            }
            frm.Dispose();
        }

        /// <summary>
        /// Without a birth position this throws an exception carrying the language text instead of
        /// opening the editor. A confirmed edit updates the existing position for this client and
        /// refreshes both the preview and the position list.
        /// </summary>
        private void linkOrte_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            ClientPosition birthplace = ClientPosition.FromClientBirthPosition(_clientId);
            if (birthplace == null) {
                throw new Exception(Lang.ClientEditNoBirthplaceFound);
            }

            frmPositionEdit frm = new frmPositionEdit();
            frm.ValuePosition = birthplace;
            if (frm.StartEdit()) {
                frm.ValuePosition.Save(SqlWriteMode.ForceUpdate, _clientId);
                DisplayTimeZone();
                DisplayOrte();
                _mustReloadClient = true;
            }
            frm.Dispose();
        }

        /// <summary>
        /// The item's index selects the tab at the same index, so the bar and the tab control must
        /// keep the same order.
        /// </summary>
        private void ultraExplorerBar1_ActiveItemChanged(object sender, ItemEventArgs e) {
            ultraTabControl1.SelectedTab = ultraTabControl1.Tabs[e.Item.Index];
        }

        #endregion
        #region Tab 3

        /// <summary>
        /// Zeichnet die Liste mit den Orten
        /// </summary>
        private void DisplayOrte() {
            // Items with isbirth == 1 go to the first group and all others to the second. The
            // gochar default gets image 0, the single image in imageList1. Tag holds posid as an
            // int, which the Ort button handlers cast back.
            lstOrte.BeginUpdate();
            lstOrte.Items.Clear();

            DBDefinitions.tblpositionsDataTable data = ClientPosition.FromClient(_clientId);
            foreach (DBDefinitions.tblpositionsRow row in data) {
                ListViewItem Item = new ListViewItem();
                if (row.isbirth == 1) {
                    Item.Group = lstOrte.Groups[0];
                } else {
                    Item.Group = lstOrte.Groups[1];
                }

                if (row.isgochardefault == 1) {
                    Item.ImageIndex = 0;
                }

                Item.SubItems.Add(row.city);
                Item.SubItems.Add(row.country);
                Item.Tag = row.posid;
                lstOrte.Items.Add(Item);
            }
            lstOrte.EndUpdate();

            // Redrawn last so the preview follows any change to the birth or default position.
            DisplayTimeZone();
        }

        /// <summary>
        /// Fügt einen Ort hinzu
        /// </summary>
        private void HinzufuegenB_Click(object sender, EventArgs e) {
            // A position is inserted only when the editor returns one, and the list is redrawn
            // after any confirmed edit. This path leaves _mustReloadClient unchanged.
            frmPositionEdit frm = new frmPositionEdit();
            if (frm.StartEdit()) {
                if (frm.ValuePosition != null) {
                    frm.ValuePosition.Save(SqlWriteMode.ForceInsert, _clientId);
                }

                DisplayOrte();
            }
            frm.Dispose();
        }

        /// <summary>
        /// Bearbeitet einen Ort
        /// </summary>
        private void btnOrtBearbeiten_Click(object sender, EventArgs e) {
            // A position that can no longer be loaded ends the handler silently.
            if (lstOrte.SelectedItems.Count == 0) {
                return;
            }
            int posid = (int)lstOrte.SelectedItems[0].Tag;

            ClientPosition CP = ClientPosition.FromPosID(posid);
            if (CP == null) {
                return;
            }

            // The birth position is refused here with a message; it is edited through linkOrte on
            // the first tab.
            if (CP.Row.isbirth == 1) {
                MessageBox.Show(Lang.ClientEditCannotEditBirthplace, Lang.Birthplace, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            frmPositionEdit frm = new frmPositionEdit();
            frm.ValuePosition = CP;
            if (frm.StartEdit()) {
                frm.ValuePosition.Save(SqlWriteMode.ForceUpdate, _clientId);
                DisplayOrte();
                _mustReloadClient = true;
            }
            frm.Dispose();
        }

        /// <summary>
        /// Setzt einen Ort als Standard
        /// </summary>
        private void btnOrtStandard_Click(object sender, EventArgs e) {
            // The redraw moves the default icon to the chosen row and refreshes the time preview.
            if (lstOrte.SelectedItems.Count == 0) {
                return;
            }
            int posid = (int)lstOrte.SelectedItems[0].Tag;

            ClientPosition.SetAsGocharDefault(_clientId, posid);
            DisplayOrte();
            _mustReloadClient = true;
        }

        /// <summary>
        /// Löscht einen Ort
        /// </summary>
        private void EntfernenB_Click(object sender, EventArgs e) {
            // Both the birth position and the current default are refused with the same birthplace
            // message.
            if (lstOrte.SelectedItems.Count == 0) {
                return;
            }
            int posid = (int)lstOrte.SelectedItems[0].Tag;

            ClientPosition CP = ClientPosition.FromPosID(posid);
            if (CP.Row.isbirth == 1 || CP.Row.isgochardefault == 1) {
                MessageBox.Show(Lang.ClientEditCannotRemoveBirthplace, Lang.Birthplace, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ClientPosition.Delete(posid);
            DisplayOrte();
            _mustReloadClient = true;
        }

        /// <summary>
        /// MultiSelect is off, so the three buttons act on at most one selected row.
        /// </summary>
        private void lstOrte_SelectedIndexChanged(object sender, EventArgs e) {
            bool Enab = lstOrte.SelectedItems.Count > 0;
            btnOrtEntfernen.Enabled = Enab;
            btnOrtStandard.Enabled = Enab;
            btnOrtBearbeiten.Enabled = Enab;
        }

        #endregion
        #region Tab 4
        /// <summary>
        /// Zeichnet die Prashna-Liste
        /// </summary>
        private void DisplayPrashnas() {
            // Tag keeps the whole tblprashnasRow, not just its id, because deleting needs
            // prashnaid and loading passes the row itself.
            lstPrashnas.BeginUpdate();
            lstPrashnas.Items.Clear();

            DBDefinitions.tblprashnasDataTable Data = PrashnaItem.FromClient(_clientId);

            foreach (DBDefinitions.tblprashnasRow Row in Data) {
                ListViewItem Item = new ListViewItem();
                Item.Text = new AstroDate(Row.jddate).ToString();
                Item.SubItems.Add(Row.num_kun.ToString());
                Item.SubItems.Add(Row.frage);

                Item.Tag = Row;
                lstPrashnas.Items.Add(Item);
            }

            lstPrashnas.EndUpdate();
        }

        /// <summary>
        /// Fügt einen Prashna hinzu
        /// </summary>
        private void PrashnaAddB_Click(object sender, EventArgs e) {
            // Inserts only when the editor returns a prashna and redraws after any confirmed edit.
            frmPrashnaEdit frm = new frmPrashnaEdit();
            if (frm.StartEdit()) {
                if (frm.ValuePrashna != null) {
                    frm.ValuePrashna.Save(SqlWriteMode.ForceInsert);
                }

                DisplayPrashnas();
            }
            frm.Dispose();
        }

        /// <summary>
        /// Löscht einen Prashna
        /// </summary>
        private void PrashnaDeleteB_Click(object sender, EventArgs e) {
            if (lstPrashnas.SelectedItems.Count == 0) {
                return;
            }

            // Only Yes deletes; No and Cancel both leave the prashna in place.
            if (MessageBox.Show(Lang.PromptPrashnaDelete, Lang.PromptPrashnaDeleteTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes) {
                DBDefinitions.tblprashnasRow row = (DBDefinitions.tblprashnasRow)lstPrashnas.SelectedItems[0].Tag;
                PrashnaItem.Delete(row.prashnaid);
                DisplayPrashnas();
                _mustReloadClient = true;
            }
        }

        /// <summary>
        /// Passt die Buttons an
        /// </summary>
        private void PrashnasL_SelectedIndexChanged(object sender, EventArgs e) {
            // Delete and load are enabled only while a row is selected.
            bool Enab = lstPrashnas.SelectedItems.Count > 0;
            btnPrashnaLoeschen.Enabled = Enab;
            btnPrashnaLaden.Enabled = Enab;
        }

        /// <summary>
        /// Opens a multi-client window with the selected prashna and this client. The button's
        /// DialogResult of Cancel then closes this dialog, so Init returns false.
        /// </summary>
        private void btnPrashnaLaden_Click(object sender, EventArgs e) {
            if (lstPrashnas.SelectedItems.Count == 0) {
                return;
            }
            DBDefinitions.tblprashnasRow prashna = (DBDefinitions.tblprashnasRow)lstPrashnas.SelectedItems[0].Tag;

            Program.WinManager.OpenWindow(WindowType.MultiClient, PrashnaItem.FromUntypedRow(prashna), symevioClientItem.FromID(_clientId));
        }
        #endregion
        #region Tab 5

        /// <summary>
        /// Zeichnet die Listenansicht der Zeiten auf der 2. Seite neu
        /// </summary>
        private void DisplayDaten() {
            // The first column stays empty apart from image 0 on the birth date. A null
            // description shows as an empty cell. Tag holds dateid as an int for the Datum
            // buttons.
            lstDaten.BeginUpdate();
            lstDaten.Items.Clear();

            DBDefinitions.tbldatesDataTable Data = ClientDate.FromClient(_clientId);

            foreach (DBDefinitions.tbldatesRow Row in Data) {
                ListViewItem I = lstDaten.Items.Add("");
                I.SubItems.Add(new AstroDate(Row.jddate).ToDateTimeString(AstroDate.AstroDateFormatLevel.LowSeconds));
                if (Row.IsdescriptionNull()) {
                    I.SubItems.Add("");
                } else {
                    I.SubItems.Add(Row.description);
                }

                if (Row.isbirth == 1) {
                    I.ImageIndex = 0;
                }
                I.Tag = Row.dateid;
            }

            lstDaten.EndUpdate();

            DisplayTimeZone();
        }

        /// <summary>
        /// setzt eine Reisetime als Birthtime
        /// </summary>
        private void btnDatumStandard_Click(object sender, EventArgs e) {
            // The selected date becomes the client's birth date; the redraw moves the icon and
            // refreshes the time preview.
            if (lstDaten.SelectedItems.Count == 0) {
                return;
            }
            int DateID = (int)lstDaten.SelectedItems[0].Tag;

            ClientDate.SetAsClientBirthDate(_clientId, DateID);

            DisplayDaten();
            _mustReloadClient = true;
        }

        /// <summary>
        /// Fügt ein neues AstroDate hinzu
        /// </summary>
        private void btnDatumHinzufuegen_Click(object sender, EventArgs e) {
            // Both the editor and the description prompt start from the current birth date when
            // there is one.
            frmAstroDateEdit frm = new frmAstroDateEdit();

            // Vorhandene Geburtszeit voreinnehmen
            ClientDate cd = ClientDate.FromClientBirthdate(_clientId);
            if (cd != null) {
                frm.ValueDate = cd.Datum;
            }

            if (frm.StartEdit()) {
                string Desc = "";
                if (cd != null && cd.Row.IsdescriptionNull() == false) {
                    Desc = cd.Row.description;
                }
                string desc = frmQueryInput.Show(this, Lang.ClientEditTimeDescriptionTitle, Lang.ClientEditTimeDescription + ":", Desc);

                // frmQueryInput returns null when the prompt is cancelled, and then nothing is
                // inserted even though the date editor was confirmed. This path leaves
                // _mustReloadClient unchanged.
                if (desc != null) {
                    ClientDate cd2 = ClientDate.FromValues(_clientId, frm.ValueDate.Value, 0, desc);
                    cd2.Save(SqlWriteMode.ForceInsert);

                    DisplayDaten();
                }
            }
            frm.Dispose();
        }

        /// <summary>
        /// The current birth date, matched by dateid, cannot be removed; any other date is deleted
        /// at once without a confirmation prompt.
        /// </summary>
        private void btnDatumEntfernen_Click(object sender, EventArgs e) {
            if (lstDaten.SelectedItems.Count == 0) {
                return;
            }
            int DateID = (int)lstDaten.SelectedItems[0].Tag;

            ClientDate AD = ClientDate.FromClientBirthdate(_clientId);
            if (AD != null && AD.Row.dateid == DateID) {
                MessageBox.Show(Lang.ClientEditCannotRemoveFavoriteTime);
                return;
            }

            ClientDate.Delete(DateID);
            DisplayDaten();
            _mustReloadClient = true;
        }

        /// <summary>
        /// The three date buttons share one enabled state that follows the selection.
        /// </summary>
        private void lstDaten_SelectedIndexChanged(object sender, EventArgs e) {
            bool Enab = lstDaten.SelectedItems.Count > 0;
            btnDatumEntfernen.Enabled = Enab;
            btnDatumStandard.Enabled = Enab;
            btnDatumBearbeiten.Enabled = Enab;
        }

        /// <summary>
        /// The new date and description are written together only after both the date editor and
        /// the description prompt are confirmed; cancelling the prompt discards the edited date.
        /// </summary>
        private void btnDatumBearbeiten_Click(object sender, EventArgs e) {
            if (lstDaten.SelectedItems.Count == 0) {
                return;
            }
            int DateID = (int)lstDaten.SelectedItems[0].Tag;

            ClientDate cd = ClientDate.FromDateID(DateID);
            if (cd == null) {
                return;
            }

            frmAstroDateEdit frm = new frmAstroDateEdit();
            frm.ValueDate = cd.Datum;

            if (frm.StartEdit()) {
                string Desc = "";
                if (cd.Row.IsdescriptionNull() == false) {
                    Desc = cd.Row.description;
                }
                string desc = frmQueryInput.Show(this, Lang.ClientEditTimeDescriptionTitle, Lang.ClientEditTimeDescription + ":", Desc);

                if (desc != null) {
                    cd.Datum = frm.ValueDate.Value;
                    cd.Row.description = desc;
                    cd.Save(SqlWriteMode.ForceUpdate);

                    DisplayDaten();
                    _mustReloadClient = true;
                }
            }
            frm.Dispose();
        }
        #endregion

        /// <summary>
        /// Each value indexes both ultraTabControl1.Tabs and the explorer bar items, so it must
        /// keep matching their order: persoenliches, daten, orte, prashna.
        /// </summary>
        public enum EditPage : int {
            Person = 0,
            Zeiten = 1,
            Orte = 2,
            Prashna = 3
        }
    }
}
