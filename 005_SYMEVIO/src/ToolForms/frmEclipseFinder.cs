/*
 * Shows a modal dialog that searches a date range for solar and/or lunar eclipses as seen from a
 * chosen place, and lists them in two linked lists. Start must run first: it needs an admin client
 * item, presets the range and place, and then shows the form modally. btnSearch_Click checks the
 * inputs, resolves the place through the atlas, and builds an EclipseCollection into _eclipses. It
 * then fills listSearch from that collection, and selecting a row passes the row's Tag to the
 * details view. _eclipses is the state shared by the search, the list display and btnPrint_Click,
 * which writes the collection to a PDF in the temp folder.
 */
#region Imports

using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using TorraVex.Date;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Printing;
using System.ComponentModel.Design;
using Infragistics.Win.UltraWinExplorerBar;

// Aliases
using DataCmd = SYMEVIOCore.DataCmd;

using SYMEVIO.Controls;

#endregion

namespace SYMEVIO.ToolForms
{
  /// <summary>
  /// Dialog form whose controls are built in InitializeComponent and whose data comes only from the
  /// search handler.
  /// </summary>
  public class frmEclipseFinder : System.Windows.Forms.Form
  {
    private Infragistics.Win.AppStyling.Runtime.InboxControlStyler inboxControlStyler1;
    private SYMEVIO.Controls.AstroDateBoxEx dateBegin;
    private SYMEVIO.Controls.PositionBoxEx btnPosition;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private SYMEVIO.Controls.AstroDateBoxEx dateEnd;
    private System.Windows.Forms.Label label1;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
    private Infragistics.Win.Misc.UltraButton btnClose;
    private Infragistics.Win.Misc.UltraButton btnSearch;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ListView listSearch;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    private System.Windows.Forms.ColumnHeader columnHeader4;
    private System.Windows.Forms.ColumnHeader columnHeader5;
    private System.Windows.Forms.ColumnHeader columnHeader6;
    private System.Windows.Forms.ListView listDetails;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSun;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMoon;
    private System.Windows.Forms.ColumnHeader columnHeader7;
    private System.Windows.Forms.ColumnHeader columnHeader8;
    private System.Windows.Forms.ImageList imageList1;
    private Infragistics.Win.Misc.UltraButton btnPrint;
    /// <summary>
    /// Stays null until the first search passes validation, and each later search replaces it.
    /// DisplayEclipses and btnPrint_Click read it.
    /// </summary>
    private SYMEVIOCore.EclipseCollection _eclipses;

    //-----------------------------------------------------------

    protected override void Dispose( bool disposing )
    {
      // components is the container created in InitializeComponent and owns the styler and the
      // image list, so they are released only on an explicit dispose.
      if( disposing && components != null )
        components.Dispose();

      base.Dispose( disposing );
    }


    #region Vom Windows Form-Designer generierter Code
    /// <summary>
    /// Erforderliche Methode zur Unterstützung des Designers
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor bearbeitet werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( frmEclipseFinder ) );
      this.inboxControlStyler1 = new Infragistics.Win.AppStyling.Runtime.InboxControlStyler( this.components );
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.listSearch = new System.Windows.Forms.ListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
      this.imageList1 = new System.Windows.Forms.ImageList( this.components );
      this.listDetails = new System.Windows.Forms.ListView();
      this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
      this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
      this.chkMoon = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.chkSun = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.btnPrint = new Infragistics.Win.Misc.UltraButton();
      this.btnSearch = new Infragistics.Win.Misc.UltraButton();
      this.dateEnd = new SYMEVIO.Controls.AstroDateBoxEx();
      this.dateBegin = new SYMEVIO.Controls.AstroDateBoxEx();
      this.btnPosition = new SYMEVIO.Controls.PositionBoxEx();
      this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
      this.btnClose = new Infragistics.Win.Misc.UltraButton();
      ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
      this.ultraGroupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
      this.ultraGroupBox2.SuspendLayout();
      this.SuspendLayout();
      // 
      // label1
      // 
      resources.ApplyResources( this.label1, "label1" );
      this.label1.Name = "label1";
      this.inboxControlStyler1.SetStyleSettings( this.label1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings( "", Infragistics.Win.DefaultableBoolean.Default ) );
      // 
      // label2
      // 
      resources.ApplyResources( this.label2, "label2" );
      this.label2.Name = "label2";
      this.inboxControlStyler1.SetStyleSettings( this.label2, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings( "", Infragistics.Win.DefaultableBoolean.Default ) );
      // 
      // label3
      // 
      resources.ApplyResources( this.label3, "label3" );
      this.label3.Name = "label3";
      this.inboxControlStyler1.SetStyleSettings( this.label3, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings( "", Infragistics.Win.DefaultableBoolean.Default ) );
      // 
      // listSearch
      // 
      resources.ApplyResources( this.listSearch, "listSearch" );
      this.listSearch.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader6,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5} );
      this.listSearch.FullRowSelect = true;
      this.listSearch.GridLines = true;
      this.listSearch.HideSelection = false;
      this.listSearch.Name = "listSearch";
      this.listSearch.SmallImageList = this.imageList1;
      this.inboxControlStyler1.SetStyleSettings( this.listSearch, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings( "", Infragistics.Win.DefaultableBoolean.Default ) );
      this.listSearch.UseCompatibleStateImageBehavior = false;
      this.listSearch.View = System.Windows.Forms.View.Details;
      this.listSearch.SelectedIndexChanged += new System.EventHandler( this.listSearch_SelectedIndexChanged );
      // 
      // columnHeader1
      // 
      resources.ApplyResources( this.columnHeader1, "columnHeader1" );
      // 
      // columnHeader2
      // 
      resources.ApplyResources( this.columnHeader2, "columnHeader2" );
      // 
      // columnHeader6
      // 
      resources.ApplyResources( this.columnHeader6, "columnHeader6" );
      // 
      // columnHeader3
      // 
      resources.ApplyResources( this.columnHeader3, "columnHeader3" );
      // 
      // columnHeader4
      // 
      resources.ApplyResources( this.columnHeader4, "columnHeader4" );
      // 
      // columnHeader5
      // 
      resources.ApplyResources( this.columnHeader5, "columnHeader5" );
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imageList1.ImageStream" ) ) );
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList1.Images.SetKeyName( 0, "ico_sun16.png" );
      this.imageList1.Images.SetKeyName( 1, "ico_moon16.png" );
      // 
      // listDetails
      // 
      resources.ApplyResources( this.listDetails, "listDetails" );
      this.listDetails.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8} );
      this.listDetails.FullRowSelect = true;
      this.listDetails.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.listDetails.HideSelection = false;
      this.listDetails.Name = "listDetails";
      this.inboxControlStyler1.SetStyleSettings( this.listDetails, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings( "", Infragistics.Win.DefaultableBoolean.Default ) );
      this.listDetails.UseCompatibleStateImageBehavior = false;
      this.listDetails.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader7
      // 
      resources.ApplyResources( this.columnHeader7, "columnHeader7" );
      // 
      // columnHeader8
      // 
      resources.ApplyResources( this.columnHeader8, "columnHeader8" );
      // 
      // ultraGroupBox1
      // 
      resources.ApplyResources( this.ultraGroupBox1, "ultraGroupBox1" );
      this.ultraGroupBox1.Controls.Add( this.chkMoon );
      this.ultraGroupBox1.Controls.Add( this.chkSun );
      this.ultraGroupBox1.Controls.Add( this.btnPrint );
      this.ultraGroupBox1.Controls.Add( this.btnSearch );
      this.ultraGroupBox1.Controls.Add( this.label3 );
      this.ultraGroupBox1.Controls.Add( this.label2 );
      this.ultraGroupBox1.Controls.Add( this.dateEnd );
      this.ultraGroupBox1.Controls.Add( this.label1 );
      this.ultraGroupBox1.Controls.Add( this.dateBegin );
      this.ultraGroupBox1.Controls.Add( this.btnPosition );
      this.ultraGroupBox1.Name = "ultraGroupBox1";
      // 
      // chkMoon
      // 
      this.chkMoon.BackColor = System.Drawing.Color.Transparent;
      this.chkMoon.BackColorInternal = System.Drawing.Color.Transparent;
      this.chkMoon.Checked = true;
      this.chkMoon.CheckState = System.Windows.Forms.CheckState.Checked;
      resources.ApplyResources( this.chkMoon, "chkMoon" );
      this.chkMoon.Name = "chkMoon";
      // 
      // chkSun
      // 
      this.chkSun.BackColor = System.Drawing.Color.Transparent;
      this.chkSun.BackColorInternal = System.Drawing.Color.Transparent;
      this.chkSun.Checked = true;
      this.chkSun.CheckState = System.Windows.Forms.CheckState.Checked;
      resources.ApplyResources( this.chkSun, "chkSun" );
      this.chkSun.Name = "chkSun";
      // 
      // btnPrint
      // 
      resources.ApplyResources( this.btnPrint, "btnPrint" );
      this.btnPrint.Name = "btnPrint";
      this.btnPrint.Click += new System.EventHandler( this.btnPrint_Click );
      // 
      // btnSearch
      // 
      resources.ApplyResources( this.btnSearch, "btnSearch" );
      this.btnSearch.Name = "btnSearch";
      this.btnSearch.Click += new System.EventHandler( this.btnSearch_Click );
      // 
      // dateEnd
      // 
      resources.ApplyResources( this.dateEnd, "dateEnd" );
      this.dateEnd.Name = "dateEnd";
      this.dateEnd.Value = null;
      // 
      // dateBegin
      // 
      resources.ApplyResources( this.dateBegin, "dateBegin" );
      this.dateBegin.Name = "dateBegin";
      this.dateBegin.Value = null;
      // 
      // btnPosition
      // 
      resources.ApplyResources( this.btnPosition, "btnPosition" );
      this.btnPosition.Name = "btnPosition";
      this.btnPosition.Value = null;
      // 
      // ultraGroupBox2
      // 
      resources.ApplyResources( this.ultraGroupBox2, "ultraGroupBox2" );
      this.ultraGroupBox2.Controls.Add( this.listDetails );
      this.ultraGroupBox2.Controls.Add( this.listSearch );
      this.ultraGroupBox2.Name = "ultraGroupBox2";
      // 
      // btnClose
      // 
      resources.ApplyResources( this.btnClose, "btnClose" );
      this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnClose.Name = "btnClose";
      // 
      // frmEclipseFinder
      // 
      this.AcceptButton = this.btnClose;
      resources.ApplyResources( this, "$this" );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add( this.btnClose );
      this.Controls.Add( this.ultraGroupBox2 );
      this.Controls.Add( this.ultraGroupBox1 );
      this.Name = "frmEclipseFinder";
      this.inboxControlStyler1.SetStyleSettings( this, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings( "", Infragistics.Win.DefaultableBoolean.Default ) );
      ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
      this.ultraGroupBox1.ResumeLayout( false );
      this.ultraGroupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
      this.ultraGroupBox2.ResumeLayout( false );
      this.ResumeLayout( false );

    }
    #endregion

    //--------------------------------------------------------------

    public frmEclipseFinder()
    {
      //
      // Erforderlich für die Windows Form-Designerunterstützung
      //
      InitializeComponent();
    }

    /// <summary>
    /// Blocks until the dialog closes. If no admin item exists, the form closes and disposes itself
    /// whatever the user answers, so the caller must not touch the instance after this returns.
    /// </summary>
    public void Start( IWin32Window Parent )
    {
      SYMEVIOCore.symevioClientItem admin = SYMEVIOCore.symevioClientItem.GetAdmin();
      if( admin == null )
      {
        Close();
        // Answering Yes runs the config form's Init on the Benutzer page, and that form is
        // disposed as soon as Init returns.
        if( MessageBox.Show( Lang.FrmAstroclockNoAdminPlace, Lang.FrmAstroclockNoAdminPlaceTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation ) == DialogResult.Yes )
        {
          ConfigForm form = new ConfigForm();
          form.Init( ConfigForm.ConfigPage.Benutzer );
          form.Dispose();
        }
        Dispose();
        return;
      }

      // initial setup
      this.dateBegin.Value = AstroDate.Now.Date;
      // The default range runs from today's date to the same date one year later, so a start on
      // day D gives an end on D plus one year.
      this.dateEnd.Value   = AstroDate.Now.Date.AddYears(1);

      // The position box gets the current moment as its date context and the admin's birth
      // position as its starting place.
      btnPosition.ValueDate  = AstroDate.Now;
      btnPosition.Value      = admin.BirthData.Pos;
      

      // display
      ShowDialog( Parent );
    }


    //----------------------------------------------------

    private void DisplayEclipses()
    {
      // BeginUpdate and EndUpdate stop a repaint for each item. Clear runs even when _eclipses is
      // null, so a null collection leaves the list empty.
      listSearch.BeginUpdate();
      listSearch.Items.Clear();
      if( _eclipses != null )
      {
        foreach( SYMEVIOCore.BaseEclipse Eclipse in _eclipses )
        {
          // Columns display in the designer's AddRange order (1, 2, 6, 3, 4, 5), so the text and
          // sub-items fill them as type, global style, local style, then three times.
          ListViewItem item = listSearch.Items.Add( SYMEVIOCore.vedStrings.EclipseTypToString( Eclipse.Typ ) );
          item.SubItems.Add( SYMEVIOCore.vedStrings.EclipseStyleToString( Eclipse.StyleGlobal ) );
          item.SubItems.Add( SYMEVIOCore.vedStrings.EclipseStyleToString( Eclipse.StyleLocalArea ) );

          // imageList1 holds the sun icon at index 0 and the moon icon at index 1, so the numeric
          // value of Typ picks the icon.
          item.ImageIndex = (int)Eclipse.Typ;
          // The eclipse object rides on the item so listSearch_SelectedIndexChanged can get it
          // back without a lookup.
          item.Tag = Eclipse;

          // Solar rows show global begin, end and maximum, and lunar rows show penumbral begin,
          // end and maximum. Any other subclass gets only the three leading columns.
          if( Eclipse is SYMEVIOCore.SunEclipse )
          {
            SYMEVIOCore.SunEclipse sun = (SYMEVIOCore.SunEclipse)Eclipse;
            item.SubItems.Add( sun.TimesGlobal.TimeOfEclipseBegin.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact ) );
            item.SubItems.Add( sun.TimesGlobal.TimeOfEclipseEnd.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact ) );
            item.SubItems.Add( sun.TimesGlobal.TimeOfMaximumEclipse.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact ) );
          }
          else if( Eclipse is SYMEVIOCore.MoonEclipse )
          {
            SYMEVIOCore.MoonEclipse moon = (SYMEVIOCore.MoonEclipse)Eclipse;
            item.SubItems.Add( moon.Times.TimeOfPenumbralPhaseBegin.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact ) );
            item.SubItems.Add( moon.Times.TimeOfPenumbralPhaseEnd.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact ) );
            item.SubItems.Add( moon.Times.TimeOfMaximumEclipse.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact ) );
          }
        }
      }
      listSearch.EndUpdate();
    }

    /// <summary>
    /// Rebuilds listDetails for one eclipse, sorting rows into groups. Null, which the handler
    /// passes when nothing is selected, only empties the list.
    /// </summary>
    private void DisplayEclipseDetails( SYMEVIOCore.BaseEclipse bEclipse )
    {
      listDetails.BeginUpdate();
      listDetails.Items.Clear();
      if( bEclipse != null )
      {
        if( bEclipse is SYMEVIOCore.SunEclipse )
        {
          SYMEVIOCore.SunEclipse Eclipse =(SYMEVIOCore.SunEclipse)bEclipse;
          ListViewGroup group;
          ListViewItem  item;

          // Each row is added to the list first and then assigned to the group, because Items.Add
          // does not take a group.
          group = listDetails.Groups.Add( "Global", Lang.FrmEclipseGlobalTimeValues );

          item = listDetails.Items.Add( Lang.FrmEclipseCoordinatedOfMaxEclipse );
          item.SubItems.Add( Eclipse.PosMaxArea.ToString() );
          item.Group = group;

          item = listDetails.Items.Add( Lang.FrmEclipseTimeOfEclipseBegin );
          item.SubItems.Add( Eclipse.TimesGlobal.TimeOfEclipseBegin.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact ) );
          item.Group = group;

          // Optional times appear only when present, so rows stay in time order: begin, centre
          // line begin, totality begin, maximum, totality end, centre line end, end. An eclipse
          // without totality simply lacks those rows.
          if( Eclipse.TimesGlobal.TimeOfCenterLineBegin.HasValue )
          {
            item = listDetails.Items.Add( Lang.FrmEclipseTimeOfCenterLineBegin );
            item.SubItems.Add( Eclipse.TimesGlobal.TimeOfCenterLineBegin.Value.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact ) );
            item.Group = group;
          }
          if( Eclipse.TimesGlobal.TimeOfTotalityBegin.HasValue )
          {
            item = listDetails.Items.Add( Lang.FrmEclipseTimeOfTotalityBegin );
            item.SubItems.Add( Eclipse.TimesGlobal.TimeOfTotalityBegin.Value.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact ) );
            item.Group = group;
          }

          item = listDetails.Items.Add( Lang.FrmEclipseTimeOfMaximumEclipse );
          item.SubItems.Add( Eclipse.TimesGlobal.TimeOfMaximumEclipse.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact ) );
          item.Group = group;

          if( Eclipse.TimesGlobal.TimeOfTotalityEnd.HasValue )
          {
            item = listDetails.Items.Add( Lang.FrmEclipseTimeOfTotalityEnd );
            item.SubItems.Add( Eclipse.TimesGlobal.TimeOfTotalityEnd.Value.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact ) );
            item.Group = group;
          }
          if( Eclipse.TimesGlobal.TimeOfCenterLineEnd.HasValue )
          {
            item = listDetails.Items.Add( Lang.FrmEclipseTimeOfCenterLineEnd );
            item.SubItems.Add( Eclipse.TimesGlobal.TimeOfCenterLineEnd.Value.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact ) );
            item.Group = group;
          }


          item = listDetails.Items.Add( Lang.FrmEclipseTimeOfEclipseEnd );
          item.SubItems.Add( Eclipse.TimesGlobal.TimeOfEclipseEnd.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact ) );
          item.Group = group;

          //-------

          group = listDetails.Groups.Add( "LocalMax", Lang.FrmEclipsePropertiesAtMaximum );
          // Two local groups follow, one for the area of maximum eclipse and one for the user's
          // place. DrawLocalSunProperties puts a single row in a group when its data is missing.
          DrawLocalSunProperties( Eclipse.TimesMaxArea, Eclipse.AttrMaxArea, group );

          group = listDetails.Groups.Add( "LocalMax", Lang.FrmEclipsePropertiesAtYourPlace );
          DrawLocalSunProperties( Eclipse.TimesLocalArea, Eclipse.AttrLocalArea, group );
        }
        else if( bEclipse is SYMEVIOCore.MoonEclipse )
        {
          SYMEVIOCore.MoonEclipse Eclipse = (SYMEVIOCore.MoonEclipse)bEclipse;
          ListViewGroup group;
          ListViewItem  item;

          // Lunar details use one group. The penumbral begin and end and the maximum are always
          // shown, while partial and total phases are shown only when present.
          group = listDetails.Groups.Add( "Global", Lang.FrmEclipseGlobalTimeValues );

          item = listDetails.Items.Add( Lang.FrmEclipseTimeOfPenumbralPhaseBegin );
          item.SubItems.Add( Eclipse.Times.TimeOfPenumbralPhaseBegin.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact ) );
          item.Group = group;

          if( Eclipse.Times.TimeOfPartialPhaseBegin.HasValue )
          {
            item = listDetails.Items.Add( Lang.FrmEclipseTimeOfPartialPhaseBegin );
            item.SubItems.Add( Eclipse.Times.TimeOfPartialPhaseBegin.Value.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact ) );
            item.Group = group;
          }
          if( Eclipse.Times.TimeOfTotalityBegin.HasValue )
          {
            item = listDetails.Items.Add( Lang.FrmEclipseTimeOfTotalityBegin );
            item.SubItems.Add( Eclipse.Times.TimeOfTotalityBegin.Value.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact ) );
            item.Group = group;
          }

          item = listDetails.Items.Add( Lang.FrmEclipseTimeOfMaximumEclipse );
          item.SubItems.Add( Eclipse.Times.TimeOfMaximumEclipse.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact ) );
          item.Group = group;

          if( Eclipse.Times.TimeOfTotalityEnd.HasValue )
          {
            item = listDetails.Items.Add( Lang.FrmEclipseTimeOfTotalityEnd );
            item.SubItems.Add( Eclipse.Times.TimeOfTotalityEnd.Value.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact ) );
            item.Group = group;
          }
          if( Eclipse.Times.TimeOfPartialPhaseEnd.HasValue )
          {
            item = listDetails.Items.Add( Lang.FrmEclipseTimeOfPartialPhaseEnd );
            item.SubItems.Add( Eclipse.Times.TimeOfPartialPhaseEnd.Value.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact ) );
            item.Group = group;
          }

          item = listDetails.Items.Add( Lang.FrmEclipseTimeOfPenumbralPhaseEnd );
          item.SubItems.Add( Eclipse.Times.TimeOfPenumbralPhaseEnd.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact ) );
          item.Group = group;

          // An empty row separates the times from the magnitudes in the same group.
          item = listDetails.Items.Add( "" );
          item.Group = group;

          item = listDetails.Items.Add( Lang.FrmEclipseMagnitudePenumbral );
          // Magnitudes are formatted to two decimals, so 1.2345 shows as 1.23, using the current
          // culture's decimal separator.
          item.SubItems.Add( Eclipse.Attr.PenumbralMagnitude.ToString( "0.00" ) );
          item.Group = group;

          item = listDetails.Items.Add( Lang.FrmEclipseMagnitudeUmbral );
          item.SubItems.Add( Eclipse.Attr.UmbralMagnitude.ToString("0.00") );
          item.Group = group;
        }
      }
      listDetails.EndUpdate();
    }

    /// <summary>
    /// Adds rows through Group.ListView, so Group must already belong to a list view, which
    /// Groups.Add guarantees. If either Times or Attr is null, the group gets one "not visible" row
    /// and nothing else.
    /// </summary>
    private void DrawLocalSunProperties( SYMEVIOCore.SolEclipseLocalTimes Times, SYMEVIOCore.SolEclipseAttr Attr, ListViewGroup Group )
    {
      ListViewItem item = null;

      if( Times == null || Attr == null )
      {
        item = Group.ListView.Items.Add( Lang.PromptNotVisible );
        item.Group = Group;
        return;
      }


      // The contacts are nullable and appear only when set, while the maximum row is always
      // written between the second and third contact.
      if( Times.TimeOfFirstContact.HasValue )
      {
        item = Group.ListView.Items.Add( Lang.FrmEclipseFirstContact );
        item.SubItems.Add( Times.TimeOfFirstContact.Value.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact  ) );
        item.Group = Group;
      }
      if( Times.TimeOfSecondContact.HasValue )
      {
        item = Group.ListView.Items.Add( Lang.FrmEclipseSecondContact );
        item.SubItems.Add( Times.TimeOfSecondContact.Value.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact  ) );
        item.Group = Group;
      }


      item = Group.ListView.Items.Add( Lang.FrmEclipseTimeOfMaximumEclipse );
      item.SubItems.Add( Times.TimeOfMaximumEclipse.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact ) );
      item.Group = Group;

      if( Times.TimeOfThirdContact.HasValue )
      {
        item = Group.ListView.Items.Add( Lang.FrmEclipseThirdContact );
        item.SubItems.Add( Times.TimeOfThirdContact.Value.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact ) );
        item.Group = Group;
      }
      if( Times.TimeOfFourthContact.HasValue )
      {
        item = Group.ListView.Items.Add( Lang.FrmEclipseFourthContact );
        item.SubItems.Add( Times.TimeOfFourthContact.Value.ToDateTimeString( AstroDate.AstroDateFormatLevel.Compact ) );
        item.Group = Group;
      }


      // The empty row separates the contact times from the attributes below.
      item = Group.ListView.Items.Add( "" );
      item.Group = Group;

      // Fractions, the ratio and the shadow diameter are fixed to two decimals, while the azimuth
      // and altitudes below use their type's default ToString.
      item = Group.ListView.Items.Add( Lang.FrmEclipseFractionOfSolarDiameterCoveredByMoon );
      item.SubItems.Add( Attr.FractionOfSolarDiameterCoveredByMoon.ToString( "0.00" ) );
      item.Group = Group;

      item = Group.ListView.Items.Add( Lang.FrmEclipseFractionOfSolarDiscCoveredByMoon );
      item.SubItems.Add( Attr.FractionOfSolarDiscCoveredByMoon.ToString( "0.00" ) );
      item.Group = Group;

      item = Group.ListView.Items.Add( Lang.FrmEclipseRatioOfLunarDiameterToSolarOne );
      item.SubItems.Add( Attr.RatioOfLunarDiameterToSolarOne.ToString( "0.00" ) );
      item.Group = Group;

      item = Group.ListView.Items.Add( Lang.FrmEclipseDiameterOfCoreShadowInKM );
      item.SubItems.Add( Attr.DiameterOfCoreShadowKM.ToString( "0.00" ) );
      item.Group = Group;

      item = Group.ListView.Items.Add( Lang.FrmEclipseAzimuthOfSun );
      item.SubItems.Add( Attr.AzimuthOfSun.ToString() );
      item.Group = Group;

      item = Group.ListView.Items.Add( Lang.FrmEclipseTrueAltitudeOfSunAboveHorizon );
      item.SubItems.Add( Attr.TrueAltitudeOfSunAboveHorizon.ToString() );
      item.Group = Group;

      item = Group.ListView.Items.Add( Lang.FrmEclipseApparentAltitudeOfSunAboveHorizon );
      item.SubItems.Add( Attr.ApparentAltitudeOfSunAboveHorizon.ToString() );
      item.Group = Group;
    }


    //----------------------------------------------------

    private void btnSearch_Click( object sender, EventArgs e )
    {
      // The checks run in order (start date, end date, place), and the first one missing stops the
      // search with a message. A start date later than the end date is not checked here.
      if( dateBegin.Value == null )
      {
        MessageBox.Show( Lang.FrmEclipseEnterStartDate, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop );
        return;
      }

      if( dateEnd.Value == null )
      {
        MessageBox.Show( Lang.FrmEclipseEnterEndDate, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop );
        return;
      }

      if( btnPosition.Value == null )
      {
        MessageBox.Show( Lang.FrmEclipseEnterPlace, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop );
        return;
      }

      // The place chosen in the position box is resolved through the atlas, and if no city data
      // comes back the search stops with an internal-error message.
      DatePosition? pos_local = DataCmd.Item.Atlas.GetCityData( btnPosition.Value );
      if( !pos_local.HasValue )
      {
        MessageBox.Show( Lang.FrmEclipsePlaceNotFound, Lang.InternalError, MessageBoxButtons.OK, MessageBoxIcon.Stop );
        return;
      }


      // The wait cursor stays up while the collection computes its eclipses in its constructor,
      // and it is reset after the list is filled.
      this.Cursor = Cursors.WaitCursor;

      AstroDateRange dr_search = new AstroDateRange( dateBegin.Value.Value, dateEnd.Value.Value );
      // The text label is built as "city, province, country" from the chosen atlas row.
      string s_local = btnPosition.Value.Row.city + ", " + btnPosition.Value.Row.province + ", " + btnPosition.Value.Row.country;
      // The two check boxes decide which eclipse kinds the collection computes, and the result
      // replaces any earlier search.
      _eclipses = new SYMEVIOCore.EclipseCollection( dr_search, pos_local.Value, s_local, chkSun.Checked, chkMoon.Checked, btnPosition.Value );

      DisplayEclipses();
      // Printing stays enabled after the first search, and btnPrint_Click still guards against an
      // empty collection.
      btnPrint.Enabled = true;

      this.Cursor = Cursors.Default;      
    }

    private void listSearch_SelectedIndexChanged( object sender, EventArgs e )
    {
      // This event also fires when the selection is cleared, in which case null is passed and the
      // details list is emptied.
      if( listSearch.SelectedItems.Count > 0 )
      {
        DisplayEclipseDetails( (SYMEVIOCore.BaseEclipse)listSearch.SelectedItems[0].Tag );
      }
      else
        DisplayEclipseDetails( null );
    }

    private void btnPrint_Click( object sender, EventArgs e )
    {
      // Nothing is printed before a search or when the search found no eclipses.
      if( _eclipses == null || _eclipses.Count == 0 )
        return;

      // Uses a fixed file name in the temp folder, so each print overwrites the previous file.
      string fileName = Path.Combine( Path.GetTempPath(), "dalvinor_print_eclipse.pdf" );
      SYMEVIO.Printing.PrintEclipse print = new SYMEVIO.Printing.PrintEclipse();
      print.Print( _eclipses, fileName );
    }

  }
}
