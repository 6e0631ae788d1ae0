/*
 * A part that drives the client's Varshphal view. It switches the view on or off, chooses solar or
 * lunar mode, sets the year, and moves through the available dates with a track bar or with
 * earlier and later buttons. Init copies the client's state into the controls while DontUpdate is
 * set, so the change handlers do not write it back. User changes are stored on Client and
 * forwarded through SetClientInfo. After each change DrawProgressBar redraws the track bar, the
 * date and the age from the client's date list.
 */
namespace SYMEVIO.Parts {
    public class VarshphalUC : SYMEVIO.Code.symevioPart {
        /// <summary>
        /// Set while Init fills controls from Client, so that the year, active and mode handlers
        /// return early.
        /// </summary>
        private bool DontUpdate;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton SolarModeR;
        private System.Windows.Forms.RadioButton LunarModeR;
        private System.Windows.Forms.NumericUpDown YearE;
        private System.Windows.Forms.Label labDatum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox AktivC;
        private Infragistics.Win.UltraWinEditors.UltraTrackBar tbZeit;
        private Infragistics.Win.Misc.UltraButton btnFrueher;
        private Infragistics.Win.Misc.UltraButton btnSpaeter;
        private System.Windows.Forms.Label labAlter;
        /// <summary>
        /// Caption holds three semicolon-separated entries.
        /// </summary>
        public VarshphalUC() {
            _typ = SYMEVIO.Code.PartType.Varshphal;
            Caption = "Varshaphala;Varshaphala;Varshaphala";
            OptimalSize.Width = 210;
            OptimalSize.Height = 210;
            InitializeComponent();
            Code.symevioTools.CommitTypedValue(YearE);
        }
        /// <summary>
        /// Only client, view-mode and client-date changes reload the controls. Other modes and a
        /// missing client leave them as they are.
        /// </summary>
        public override void Init(SYMEVIO.Code.PartUpdateMode Mode) {
            base.Init(Mode);
            if (Client == null) {
                return;
            }
            switch (Mode) {
                case SYMEVIO.Code.PartUpdateMode.ClientChanged:
                case SYMEVIO.Code.PartUpdateMode.ViewModeChanged:
                case SYMEVIO.Code.PartUpdateMode.ClientDateChanged:
                    DontUpdate = true;
                    AktivC.Checked = (Client.Mode == SYMEVIOCore.symevioClientItem.ViewMode.Varshphal);
                    SolarModeR.Checked = !Client.VarshphalUseLunarMode;
                    LunarModeR.Checked = Client.VarshphalUseLunarMode;
                    YearE.Value = Client.VarshphalYear;
                    DontUpdate = false;
                    DrawProgressBar();
                    break;
            }
        }
        /// <summary>
        /// Nothing changes when the client has no dates. With 13 dates the track bar runs from 0 to
        /// 12 and is set to the current index, and the labels show that date and the age at that
        /// date since the birth time.
        /// </summary>
        private void DrawProgressBar() {
            if (Client.VarshphalDatesCount > 0) {
                tbZeit.MaxValue = Client.VarshphalDatesCount - 1;
                tbZeit.Value = Client.VarshphalDatesIndex;
                labDatum.Text = Client.VarshphalDateLocal.ToDateTimeString(TorraVex.Date.AstroDate.AstroDateFormatLevel.MediumFormat);
                labAlter.Text = Lang.Age + ": " + TorraVex.Date.AstroDateFct.GetAgeEx(Client.OriginalBirthData.DefaultTimeLocal, Client.VarshphalDateLocal);
            }
        }
        /// <summary>
        /// The new year is always stored on Client, but the view is told to change only while the
        /// Varshphal view is active.
        /// </summary>
        private void YearE_ValueChanged(object sender, System.EventArgs e) {
            if (DontUpdate) {
                return;
            }
            Client.VarshphalYear = System.Convert.ToInt32(YearE.Value);
            DrawProgressBar();
            if (AktivC.Checked) {
                SetClientInfo(SYMEVIO.Code.PartUpdateMode.ViewModeChanged, SYMEVIOCore.symevioClientItem.ViewMode.Varshphal);
            }
        }
        /// <summary>
        /// Unchecking the box switches the view back to Natal, and the progress bar is then left as
        /// it was.
        /// </summary>
        private void AktivC_CheckedChanged(object sender, System.EventArgs e) {
            if (DontUpdate) {
                return;
            }
            if (AktivC.Checked) {
                SetClientInfo(SYMEVIO.Code.PartUpdateMode.ViewModeChanged, SYMEVIOCore.symevioClientItem.ViewMode.Varshphal);
                DrawProgressBar();
            }
            else {
                SetClientInfo(SYMEVIO.Code.PartUpdateMode.ViewModeChanged, SYMEVIOCore.symevioClientItem.ViewMode.Natal);
            }
        }
        /// <summary>
        /// Only SolarModeR has this handler. Because the two radio buttons toggle together,
        /// LunarModeR.Checked is read to store the mode. While the view is active, the current
        /// index is re-sent as a date change.
        /// </summary>
        private void SolarModeR_CheckedChanged(object sender, System.EventArgs e) {
            if (DontUpdate) {
                return;
            }
            Client.VarshphalUseLunarMode = LunarModeR.Checked;
            if (AktivC.Checked) {
                SetClientInfo(SYMEVIO.Code.PartUpdateMode.VarshphalDateChanged, Client.VarshphalDatesIndex);
            }
            DrawProgressBar();
        }
        /// <summary>
        /// While the view is active, moves one date back by passing the current index minus one.
        /// The bar is redrawn in every case.
        /// </summary>
        private void FrueherB_Click(object sender, System.EventArgs e) {
            if (AktivC.Checked) {
                SetClientInfo(SYMEVIO.Code.PartUpdateMode.VarshphalDateChanged, Client.VarshphalDatesIndex - 1);
            }
            DrawProgressBar();
        }
        /// <summary>
        /// While the view is active, moves one date forward by passing the current index plus one.
        /// </summary>
        private void SpaeterB_Click(object sender, System.EventArgs e) {
            if (AktivC.Checked) {
                SetClientInfo(SYMEVIO.Code.PartUpdateMode.VarshphalDateChanged, Client.VarshphalDatesIndex + 1);
            }
            DrawProgressBar();
        }
        /// <summary>
        /// While the view is active, the track bar position is sent directly as the date index.
        /// </summary>
        private void tbZeit_ValueChanged(object sender, System.EventArgs e) {
            if (AktivC.Checked) {
                SetClientInfo(SYMEVIO.Code.PartUpdateMode.VarshphalDateChanged, tbZeit.Value);
            }
            DrawProgressBar();
        }
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// YearE allows -2998 to 2998; the last element of the decimal bit array sets the sign of
        /// the minimum. LunarModeR starts checked. tbZeit has MaxValue 12 until DrawProgressBar
        /// sets it from the client's date count.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VarshphalUC));
            this.SolarModeR = new System.Windows.Forms.RadioButton();
            this.LunarModeR = new System.Windows.Forms.RadioButton();
            this.YearE = new System.Windows.Forms.NumericUpDown();
            this.labDatum = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.AktivC = new System.Windows.Forms.CheckBox();
            this.tbZeit = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
            this.btnFrueher = new Infragistics.Win.Misc.UltraButton();
            this.btnSpaeter = new Infragistics.Win.Misc.UltraButton();
            this.labAlter = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.YearE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZeit)).BeginInit();
            this.SuspendLayout();
            // 
            // SolarModeR
            // 
            this.SolarModeR.AccessibleDescription = null;
            this.SolarModeR.AccessibleName = null;
            resources.ApplyResources(this.SolarModeR, "SolarModeR");
            this.SolarModeR.BackgroundImage = null;
            this.SolarModeR.Font = null;
            this.SolarModeR.Name = "SolarModeR";
            this.SolarModeR.UseVisualStyleBackColor = true;
            this.SolarModeR.CheckedChanged += new System.EventHandler(this.SolarModeR_CheckedChanged);
            // 
            // LunarModeR
            // 
            this.LunarModeR.AccessibleDescription = null;
            this.LunarModeR.AccessibleName = null;
            resources.ApplyResources(this.LunarModeR, "LunarModeR");
            this.LunarModeR.BackgroundImage = null;
            this.LunarModeR.Checked = true;
            this.LunarModeR.Font = null;
            this.LunarModeR.Name = "LunarModeR";
            this.LunarModeR.TabStop = true;
            this.LunarModeR.UseVisualStyleBackColor = true;
            // 
            // YearE
            // 
            this.YearE.AccessibleDescription = null;
            this.YearE.AccessibleName = null;
            resources.ApplyResources(this.YearE, "YearE");
            this.YearE.Font = null;
            this.YearE.Maximum = new decimal(new int[] {
            2998,
            0,
            0,
            0});
            this.YearE.Minimum = new decimal(new int[] {
            2998,
            0,
            0,
            -2147483648});
            this.YearE.Name = "YearE";
            this.YearE.ValueChanged += new System.EventHandler(this.YearE_ValueChanged);
            // 
            // labDatum
            // 
            this.labDatum.AccessibleDescription = null;
            this.labDatum.AccessibleName = null;
            resources.ApplyResources(this.labDatum, "labDatum");
            this.labDatum.Font = null;
            this.labDatum.Name = "labDatum";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // AktivC
            // 
            this.AktivC.AccessibleDescription = null;
            this.AktivC.AccessibleName = null;
            resources.ApplyResources(this.AktivC, "AktivC");
            this.AktivC.BackgroundImage = null;
            this.AktivC.Font = null;
            this.AktivC.Name = "AktivC";
            this.AktivC.UseVisualStyleBackColor = true;
            this.AktivC.CheckedChanged += new System.EventHandler(this.AktivC_CheckedChanged);
            // 
            // tbZeit
            // 
            this.tbZeit.AccessibleDescription = null;
            this.tbZeit.AccessibleName = null;
            resources.ApplyResources(this.tbZeit, "tbZeit");
            this.tbZeit.BackgroundImage = null;
            this.tbZeit.Font = null;
            this.tbZeit.MaxValue = 12;
            this.tbZeit.Name = "tbZeit";
            this.tbZeit.TickmarkSettingsMajor.Frequency = 6;
            this.tbZeit.TickmarkSettingsMinor.Frequency = 1;
            this.tbZeit.ValueChanged += new System.EventHandler(this.tbZeit_ValueChanged);
            // 
            // btnFrueher
            // 
            this.btnFrueher.AccessibleDescription = null;
            this.btnFrueher.AccessibleName = null;
            resources.ApplyResources(this.btnFrueher, "btnFrueher");
            this.btnFrueher.BackgroundImage = null;
            this.btnFrueher.Font = null;
            this.btnFrueher.Name = "btnFrueher";
            this.btnFrueher.Click += new System.EventHandler(this.FrueherB_Click);
            // 
            // btnSpaeter
            // 
            this.btnSpaeter.AccessibleDescription = null;
            this.btnSpaeter.AccessibleName = null;
            resources.ApplyResources(this.btnSpaeter, "btnSpaeter");
            this.btnSpaeter.BackgroundImage = null;
            this.btnSpaeter.Font = null;
            this.btnSpaeter.Name = "btnSpaeter";
            this.btnSpaeter.Click += new System.EventHandler(this.SpaeterB_Click);
            // 
            // labAlter
            // 
            this.labAlter.AccessibleDescription = null;
            this.labAlter.AccessibleName = null;
            resources.ApplyResources(this.labAlter, "labAlter");
            this.labAlter.Font = null;
            this.labAlter.Name = "labAlter";
            // 
            // VarshphalUC
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LemonChiffon;
            this.BackgroundImage = null;
            this.Controls.Add(this.btnSpaeter);
            this.Controls.Add(this.btnFrueher);
            this.Controls.Add(this.tbZeit);
            this.Controls.Add(this.AktivC);
            this.Controls.Add(this.labAlter);
            this.Controls.Add(this.labDatum);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.YearE);
            this.Controls.Add(this.SolarModeR);
            this.Controls.Add(this.LunarModeR);
            this.Name = "VarshphalUC";
            ((System.ComponentModel.ISupportInitialize)(this.YearE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZeit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


    }
}
