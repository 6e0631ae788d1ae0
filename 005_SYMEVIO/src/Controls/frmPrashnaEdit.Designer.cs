namespace SYMEVIO.Controls
{
  partial class frmPrashnaEdit
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SYMEVIO.Controls.frmPrashnaEdit));
      this.OKB = new System.Windows.Forms.Button();
      this.AbbrechenB = new System.Windows.Forms.Button();
      this.cmbOrt = new System.Windows.Forms.ComboBox();
      this.cbClient = new System.Windows.Forms.ComboBox();
      this.label6 = new System.Windows.Forms.Label();
      this.NumKunE = new System.Windows.Forms.NumericUpDown();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.DatumE = new SYMEVIO.Controls.AstroDateBoxEx();
      this.WerdegangM = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.FrageE = new System.Windows.Forms.TextBox();
      this.inboxControlStyler1 = new Infragistics.Win.AppStyling.Runtime.InboxControlStyler(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.NumKunE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).BeginInit();
      this.SuspendLayout();
      // 
      // OKB
      // 
      this.OKB.AccessibleDescription = null;
      this.OKB.AccessibleName = null;
      resources.ApplyResources(this.OKB, "OKB");
      this.OKB.BackgroundImage = null;
      this.OKB.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.OKB.Font = null;
      this.OKB.Name = "OKB";
      this.inboxControlStyler1.SetStyleSettings(this.OKB, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
      this.OKB.UseVisualStyleBackColor = true;
      // 
      // AbbrechenB
      // 
      this.AbbrechenB.AccessibleDescription = null;
      this.AbbrechenB.AccessibleName = null;
      resources.ApplyResources(this.AbbrechenB, "AbbrechenB");
      this.AbbrechenB.BackgroundImage = null;
      this.AbbrechenB.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.AbbrechenB.Font = null;
      this.AbbrechenB.Name = "AbbrechenB";
      this.inboxControlStyler1.SetStyleSettings(this.AbbrechenB, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
      this.AbbrechenB.UseVisualStyleBackColor = true;
      // 
      // cmbOrt
      // 
      this.cmbOrt.AccessibleDescription = null;
      this.cmbOrt.AccessibleName = null;
      resources.ApplyResources(this.cmbOrt, "cmbOrt");
      this.cmbOrt.BackgroundImage = null;
      this.cmbOrt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbOrt.Font = null;
      this.cmbOrt.FormattingEnabled = true;
      this.cmbOrt.Name = "cmbOrt";
      this.inboxControlStyler1.SetStyleSettings(this.cmbOrt, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
      this.cmbOrt.SelectedIndexChanged += new System.EventHandler(this.cmbOrt_SelectedIndexChanged);
      // 
      // cbClient
      // 
      this.cbClient.AccessibleDescription = null;
      this.cbClient.AccessibleName = null;
      resources.ApplyResources(this.cbClient, "cbClient");
      this.cbClient.BackgroundImage = null;
      this.cbClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbClient.Font = null;
      this.cbClient.FormattingEnabled = true;
      this.cbClient.Name = "cbClient";
      this.inboxControlStyler1.SetStyleSettings(this.cbClient, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
      this.cbClient.SelectedIndexChanged += new System.EventHandler(this.cbClient_SelectedIndexChanged);
      // 
      // label6
      // 
      this.label6.AccessibleDescription = null;
      this.label6.AccessibleName = null;
      resources.ApplyResources(this.label6, "label6");
      this.label6.BackColor = System.Drawing.Color.Transparent;
      this.label6.Font = null;
      this.label6.Name = "label6";
      this.inboxControlStyler1.SetStyleSettings(this.label6, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
      // 
      // NumKunE
      // 
      this.NumKunE.AccessibleDescription = null;
      this.NumKunE.AccessibleName = null;
      resources.ApplyResources(this.NumKunE, "NumKunE");
      this.NumKunE.Font = null;
      this.NumKunE.Name = "NumKunE";
      this.inboxControlStyler1.SetStyleSettings(this.NumKunE, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
      this.NumKunE.ValueChanged += new System.EventHandler(this.FrageE_TextChanged);
      // 
      // label1
      // 
      this.label1.AccessibleDescription = null;
      this.label1.AccessibleName = null;
      resources.ApplyResources(this.label1, "label1");
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.Font = null;
      this.label1.Name = "label1";
      this.inboxControlStyler1.SetStyleSettings(this.label1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
      // 
      // label2
      // 
      this.label2.AccessibleDescription = null;
      this.label2.AccessibleName = null;
      resources.ApplyResources(this.label2, "label2");
      this.label2.BackColor = System.Drawing.Color.Transparent;
      this.label2.Font = null;
      this.label2.Name = "label2";
      this.inboxControlStyler1.SetStyleSettings(this.label2, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
      // 
      // label5
      // 
      this.label5.AccessibleDescription = null;
      this.label5.AccessibleName = null;
      resources.ApplyResources(this.label5, "label5");
      this.label5.BackColor = System.Drawing.Color.Transparent;
      this.label5.Font = null;
      this.label5.Name = "label5";
      this.inboxControlStyler1.SetStyleSettings(this.label5, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
      // 
      // DatumE
      // 
      this.DatumE.AccessibleDescription = null;
      this.DatumE.AccessibleName = null;
      resources.ApplyResources(this.DatumE, "DatumE");
      this.DatumE.BackgroundImage = null;
      this.DatumE.Font = null;
      this.DatumE.Name = "DatumE";
      this.DatumE.Value = null;
      this.DatumE.ValueChanged += new System.EventHandler(this.FrageE_TextChanged);
      // 
      // WerdegangM
      // 
      this.WerdegangM.AccessibleDescription = null;
      this.WerdegangM.AccessibleName = null;
      resources.ApplyResources(this.WerdegangM, "WerdegangM");
      this.WerdegangM.BackgroundImage = null;
      this.WerdegangM.Font = null;
      this.WerdegangM.Name = "WerdegangM";
      this.inboxControlStyler1.SetStyleSettings(this.WerdegangM, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
      this.WerdegangM.TextChanged += new System.EventHandler(this.FrageE_TextChanged);
      // 
      // label3
      // 
      this.label3.AccessibleDescription = null;
      this.label3.AccessibleName = null;
      resources.ApplyResources(this.label3, "label3");
      this.label3.BackColor = System.Drawing.Color.Transparent;
      this.label3.Font = null;
      this.label3.Name = "label3";
      this.inboxControlStyler1.SetStyleSettings(this.label3, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
      // 
      // label4
      // 
      this.label4.AccessibleDescription = null;
      this.label4.AccessibleName = null;
      resources.ApplyResources(this.label4, "label4");
      this.label4.BackColor = System.Drawing.Color.Transparent;
      this.label4.Font = null;
      this.label4.Name = "label4";
      this.inboxControlStyler1.SetStyleSettings(this.label4, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
      // 
      // FrageE
      // 
      this.FrageE.AccessibleDescription = null;
      this.FrageE.AccessibleName = null;
      resources.ApplyResources(this.FrageE, "FrageE");
      this.FrageE.BackgroundImage = null;
      this.FrageE.Font = null;
      this.FrageE.Name = "FrageE";
      this.inboxControlStyler1.SetStyleSettings(this.FrageE, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
      this.FrageE.TextChanged += new System.EventHandler(this.FrageE_TextChanged);
      // 
      // frmPrashnaEdit
      // 
      this.AcceptButton = this.OKB;
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackgroundImage = null;
      this.CancelButton = this.AbbrechenB;
      this.Controls.Add(this.cmbOrt);
      this.Controls.Add(this.cbClient);
      this.Controls.Add(this.AbbrechenB);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.NumKunE);
      this.Controls.Add(this.OKB);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.FrageE);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.DatumE);
      this.Controls.Add(this.WerdegangM);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = null;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmPrashnaEdit";
      this.ShowInTaskbar = false;
      this.inboxControlStyler1.SetStyleSettings(this, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
      ((System.ComponentModel.ISupportInitialize)(this.NumKunE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Button OKB;
    private System.Windows.Forms.Button AbbrechenB;
    private System.Windows.Forms.NumericUpDown NumKunE;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label5;
    private SYMEVIO.Controls.AstroDateBoxEx DatumE;
    private System.Windows.Forms.TextBox WerdegangM;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TextBox FrageE;
    private System.Windows.Forms.ComboBox cbClient;
    private System.Windows.Forms.Label label6;
    private Infragistics.Win.AppStyling.Runtime.InboxControlStyler inboxControlStyler1;
    private System.Windows.Forms.ComboBox cmbOrt;
  }
}
