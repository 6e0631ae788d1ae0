/*
 * Dialog that creates or edits one event for a client. Init fills the fields from an existing
 * event and shows the form modally. After OK it saves the event and returns it; on cancel it
 * returns null. Validation runs in OKB_Click, so the dialog stays open on bad input, and again in
 * Init before saving.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TorraVex;
using VelteVo;
using LanmeVel;

using SYMEVIOCore;
using SYMEVIO.Controls;

namespace SYMEVIO.ToolForms {
  public class frmBTREventEdit : System.Windows.Forms.Form {
    private symevioClientItem _client;

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button OKB;
    private System.Windows.Forms.Button AbbrechenB;
    private System.Windows.Forms.TextBox txtDescription;
    private System.Windows.Forms.Label label2;
    private AstroDateBoxEx boxDate;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label1;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtDST;

    /// <summary>
    /// Set only when editing; it decides between update and insert and is passed into the new event
    /// object.
    /// </summary>
    private Nullable<int> _eventID = null;
    private SYMEVIO.Controls.TimeZoneUC timeZoneUC1;

    public frmBTREventEdit () {
      InitializeComponent ();
    }

    /// <summary>
    /// A null Event starts an empty dialog and leads to an insert. The returned object is a new
    /// instance built from the fields, not the one passed in.
    /// </summary>
    public BTREvent Init (symevioClientItem Client, BTREvent Event) {
      _client = Client;

      if (Event != null) {
        _eventID = Event.Row.id;
      }

      DisplayEreignis (Event);

      if (this.ShowDialog () == DialogResult.OK) {
        if (CheckValues ()) {
          BTREvent ereignis = ExtractProperties ();

          if (_eventID != null) {
            ereignis.Save (SqlWriteMode.Update);
          }
          else {
            ereignis.Save (SqlWriteMode.Insert);
          }

          return ereignis;
        }
      }
      return null;
    }

    private void DisplayEreignis (BTREvent Event) {
      if (Event == null) {
        return;
      }

      boxDate.Value = Event.Time.LocalDate;
      timeZoneUC1.TimeDecimal = Event.Time.TimeZone;
      txtDST.Text = Event.Time.Dst.ToString();
      txtDescription.Text = Event.Row.description;
    }

    /// <summary>
    /// Reads boxDate.Value.Value, so it must run only after CheckValues has confirmed that a date
    /// is set.
    /// </summary>
    private BTREvent ExtractProperties () {
      return BTREvent.FromValues (_eventID, _client.ClientID, boxDate.Value.Value,
                          timeZoneUC1.TimeDecimal, Convert.ToInt32 (txtDST.Value),
                          txtDescription.Text);
    }

    /// <summary>
    /// Checks run in order and stop at the first failure with a message. The date must be set and
    /// not before the client's local birth date, the description must not be empty, the time zone
    /// must lie in -12..12 and DST in -2..2.
    /// </summary>
    private bool CheckValues () {
      if (boxDate.Value == null) {
        MessageBox.Show (Lang.ErrorNoDateSet, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }

      if (boxDate.Value.Value < _client.BirthData.PlaceLocal.Date) {
        MessageBox.Show (Lang.ErrorDateBeforeBirthdate, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }

      if (txtDescription.Text.Length == 0) {
        MessageBox.Show (Lang.ErrorBTRDescriptionMissing, Lang.DescriptionMissing, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }

      if (Conv.IsDoubleInRange (timeZoneUC1.TimeDecimal, -12, 12) == false) {
        MessageBox.Show (Lang.ErrorTimezone, Lang.InvalidTimezone, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }

      if (Conv.IsIntegerInRange ((int)txtDST.Value, -2, 2) == false) {
        MessageBox.Show (Lang.ErrorDST, Lang.InvalidDST, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }

      return true;
    }

    /// <summary>
    /// Closes with OK only when the values pass; otherwise the dialog stays open so the input can
    /// be corrected.
    /// </summary>
    private void OKB_Click (object sender, System.EventArgs e) {
      if (CheckValues ()) {
        this.DialogResult = DialogResult.OK;
      }
    }

    /// <summary>
    /// Releases the designer components before the base form is disposed.
    /// </summary>
    protected override void Dispose (bool disposing) {
      if (disposing && components != null) {
        components.Dispose ();
      }
      base.Dispose (disposing);
    }

    #region Vom Designer generierter Code
    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBTREventEdit));
      this.OKB = new System.Windows.Forms.Button();
      this.AbbrechenB = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.txtDescription = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
      this.txtDST = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      this.boxDate = new SYMEVIO.Controls.AstroDateBoxEx();
      this.timeZoneUC1 = new SYMEVIO.Controls.TimeZoneUC();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
      this.ultraGroupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtDST)).BeginInit();
      this.SuspendLayout();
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
      this.AbbrechenB.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.AbbrechenB, "AbbrechenB");
      this.AbbrechenB.Name = "AbbrechenB";
      this.AbbrechenB.UseVisualStyleBackColor = true;
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.Name = "label1";
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.BackColor = System.Drawing.Color.Transparent;
      this.label4.Name = "label4";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.BackColor = System.Drawing.Color.Transparent;
      this.label3.Name = "label3";
      // 
      // txtDescription
      // 
      resources.ApplyResources(this.txtDescription, "txtDescription");
      this.txtDescription.Name = "txtDescription";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.BackColor = System.Drawing.Color.Transparent;
      this.label2.Name = "label2";
      // 
      // ultraGroupBox1
      // 
      this.ultraGroupBox1.Controls.Add(this.timeZoneUC1);
      this.ultraGroupBox1.Controls.Add(this.txtDST);
      this.ultraGroupBox1.Controls.Add(this.label1);
      this.ultraGroupBox1.Controls.Add(this.boxDate);
      this.ultraGroupBox1.Controls.Add(this.label4);
      this.ultraGroupBox1.Controls.Add(this.label2);
      this.ultraGroupBox1.Controls.Add(this.txtDescription);
      this.ultraGroupBox1.Controls.Add(this.label3);
      resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
      this.ultraGroupBox1.Name = "ultraGroupBox1";
      // 
      // txtDST
      // 
      resources.ApplyResources(this.txtDST, "txtDST");
      this.txtDST.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
      this.txtDST.MaskInput = "+n";
      this.txtDST.MaxValue = 2;
      this.txtDST.MinValue = 0;
      this.txtDST.Name = "txtDST";
      this.txtDST.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnRightEdge;
      // 
      // boxDate
      // 
      resources.ApplyResources(this.boxDate, "boxDate");
      this.boxDate.Name = "boxDate";
      this.boxDate.Value = null;
      // 
      // timeZoneUC1
      // 
      this.timeZoneUC1.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.timeZoneUC1, "timeZoneUC1");
      this.timeZoneUC1.Name = "timeZoneUC1";
      this.timeZoneUC1.Time = System.TimeSpan.Parse("00:00:00");
      this.timeZoneUC1.TimeDecimal = 0F;
      // 
      // frmBTREventEdit
      // 
      this.AcceptButton = this.OKB;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.AbbrechenB;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.ultraGroupBox1);
      this.Controls.Add(this.AbbrechenB);
      this.Controls.Add(this.OKB);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmBTREventEdit";
      this.ShowInTaskbar = false;
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
      this.ultraGroupBox1.ResumeLayout(false);
      this.ultraGroupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtDST)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
