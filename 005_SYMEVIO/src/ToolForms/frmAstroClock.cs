/*
 * A tool window that runs the KundaliUC and WhiteListUC parts for the admin client and refreshes
 * them with the current date on a timer. Start loads the admin client through
 * symevioClientItem.GetAdmin. Without one, it closes and offers to open the user page of
 * ConfigForm. Once started, timer1 fires every 2000 ms and passes AstroDate.Now to SetClientInfo,
 * which sets the client's birth date and re-initialises both parts. Each tick then rewrites the
 * title and the status bar. The form is the IPartDisplayer the parts are bound to through
 * ParentLayout, so they read Client and Kundali from it.
 */
using System;
using System.Windows.Forms;
using SYMEVIO.Code;
using SYMEVIO.Parts;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using SYMEVIOCore;

namespace SYMEVIO.ToolForms
{
    public partial class frmAstroClock : Form, IPartDisplayer
    {

        private bool UpdateKundali = true;
        private symevioClientItem _client;

        public symevioClientItem Client
        {
            get { return _client; }
        }
        public dalvinorKundali Kundali
        {
            get
            {
                // Without a client there is no chart data, so callers get null.
                if (_client != null)
                {
                    return _client.BirthData.Kundali;
                }
                return null;
            }
        }
        public bool GocharVisible
        {
            get
            {
                return false;
            }
        }
        public frmAstroClock()
        {
            InitializeComponent();
            // The setting is a percentage. For example, 80 becomes 80 / 100d = 0.8, and the double
            // divisor keeps the fraction.
            Opacity = Properties.Settings.Default.ToolFormOpacity / 100d;
        }

        public virtual void SetClientInfo(Object Executor, PartUpdateMode UpdateMode, Object Value)
        {
            // Until a client is set, every mode except ClientChanged is ignored, because the cases
            // below dereference _client.
            if (_client == null && UpdateMode != PartUpdateMode.ClientChanged) { return; }
            switch (UpdateMode)
            {
                // The type of Value depends on the mode: a symevioClientItem here, an AstroDate
                // for the date modes and a ViewMode for ViewModeChanged. Any other type throws an
                // InvalidCastException.
                case PartUpdateMode.ClientChanged: _client = (symevioClientItem)Value; break;
                case PartUpdateMode.ClientDateChanged: _client.BirthData.SetDate((TorraVex.Date.AstroDate)Value); break;
                case PartUpdateMode.GocharDateSync:
                case PartUpdateMode.GocharDateChanged: _client.GocharData.SetDate((TorraVex.Date.AstroDate)Value); break;
                case PartUpdateMode.ViewModeChanged: _client.Mode = (symevioClientItem.ViewMode)Value; break;
            }
            // Both parts are re-initialised for every mode that gets past the guard, including
            // modes the switch does not handle.
            kundaliUC1.Init(UpdateMode);
            whiteListUC1.Init(UpdateMode);
        }

        public void Start(IWin32Window Parent)
        {
            _client = symevioClientItem.GetAdmin();
            if (_client == null) 
            {
                Close();
                if (MessageBox.Show(Lang.FrmAstroclockNoAdminPlace,
                    Lang.FrmAstroclockNoAdminPlaceTitle, 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) 
                    == DialogResult.Yes)
                {
                    ConfigForm c = new ConfigForm();
                    c.Init(ConfigForm.ConfigPage.Benutzer);
                    c.Dispose();
                }
                base.Dispose(); return; 
            }
            kundaliUC1.ParentLayout = this;
            whiteListUC1.ParentLayout = this;
            // This replaces the BrownList tab mode that the designer sets.
            whiteListUC1.TabMode = WhiteListUC.WhiteListTabMode.WhiteList;
            timer1.Enabled = true;
            this.Show(Parent);
        }

        private void DisplayOrt()
        {
            labOrt.Text = Lang.TimezoneShort + ": " + _client.BirthData.PlaceLocal.TimeZoneString
                + " | " + Lang.DSTShort + @":" + _client.BirthData.PlaceLocal.DST.ToString()
                + " | " + Lang.Place + @": " + _client.BirthData.Pos.ToString();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (_client == null) { return; }
            // Setting the birth date to now makes the client's chart describe the current moment
            // at the client's place.
            SetClientInfo(null, PartUpdateMode.ClientDateChanged,
                TorraVex.Date.AstroDate.Now);
            // The title shows the local date that SetClientInfo has just set.
            Text = Lang.Astroclock + " - " +
                _client.BirthData.PlaceLocal.Date.ToDateTimeString(
                    TorraVex.Date.AstroDate.AstroDateFormatLevel.ddmmyyyyHHmmss);
            DisplayOrt();
        }

        private void frmAstroClock_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is stopped so that Tick no longer reaches the disposed parts.
            timer1.Enabled = false;
            base.Dispose();
        }

        private void aktuellenOrtDesBenutzersWechselnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            base.Dispose();
            ConfigForm c = new ConfigForm();
            c.Init(ConfigForm.ConfigPage.Benutzer);
            c.Dispose();
        }

        private void aktuellenVerwendetenOrtWechselnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Controls.frmPositionEdit f = new Controls.frmPositionEdit();
            // The dialog opens on the current position, and ChangePos runs only when StartEdit
            // reports true. It takes both the position and the date from the dialog.
            f.ValuePosition = _client.BirthData.Pos;
            if (f.StartEdit())
            {
                _client.BirthData.ChangePos(f.ValuePosition, f.ValueDate);
            }
        }
    }
}
