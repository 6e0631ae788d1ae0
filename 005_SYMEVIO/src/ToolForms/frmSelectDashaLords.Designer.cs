namespace SYMEVIO.ToolForms
{
	partial class frmSelectDashaLords
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectDashaLords));
			this.label1 = new System.Windows.Forms.Label();
			this.cmbLord1 = new System.Windows.Forms.ComboBox();
			this.cmbLord2 = new System.Windows.Forms.ComboBox();
			this.cmbLord3 = new System.Windows.Forms.ComboBox();
			this.cmbLord4 = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnAbbrechen = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			//label1
			//
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			//
			//cmbLord1
			//
			this.cmbLord1.AccessibleDescription = null;
			this.cmbLord1.AccessibleName = null;
			resources.ApplyResources(this.cmbLord1, "cmbLord1");
			this.cmbLord1.BackgroundImage = null;
			this.cmbLord1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLord1.Font = null;
			this.cmbLord1.FormattingEnabled = true;
			this.cmbLord1.Name = "cmbLord1";
			this.cmbLord1.SelectedIndexChanged += new System.EventHandler(this.cmbLord1_SelectedIndexChanged);
			//
			//cmbLord2
			//
			this.cmbLord2.AccessibleDescription = null;
			this.cmbLord2.AccessibleName = null;
			resources.ApplyResources(this.cmbLord2, "cmbLord2");
			this.cmbLord2.BackgroundImage = null;
			this.cmbLord2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLord2.Font = null;
			this.cmbLord2.FormattingEnabled = true;
			this.cmbLord2.Name = "cmbLord2";
			this.cmbLord2.SelectedIndexChanged += new System.EventHandler(this.cmbLord1_SelectedIndexChanged);
			//
			//cmbLord3
			//
			this.cmbLord3.AccessibleDescription = null;
			this.cmbLord3.AccessibleName = null;
			resources.ApplyResources(this.cmbLord3, "cmbLord3");
			this.cmbLord3.BackgroundImage = null;
			this.cmbLord3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLord3.Font = null;
			this.cmbLord3.FormattingEnabled = true;
			this.cmbLord3.Name = "cmbLord3";
			this.cmbLord3.SelectedIndexChanged += new System.EventHandler(this.cmbLord1_SelectedIndexChanged);
			//
			//cmbLord4
			//
			this.cmbLord4.AccessibleDescription = null;
			this.cmbLord4.AccessibleName = null;
			resources.ApplyResources(this.cmbLord4, "cmbLord4");
			this.cmbLord4.BackgroundImage = null;
			this.cmbLord4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLord4.Font = null;
			this.cmbLord4.FormattingEnabled = true;
			this.cmbLord4.Name = "cmbLord4";
			this.cmbLord4.SelectedIndexChanged += new System.EventHandler(this.cmbLord1_SelectedIndexChanged);
			//
			//label2
			//
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			//
			//label3
			//
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			//
			//label4
			//
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";
			//
			//btnOK
			//
			this.btnOK.AccessibleDescription = null;
			this.btnOK.AccessibleName = null;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.BackgroundImage = null;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Font = null;
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			//
			//btnAbbrechen
			//
			this.btnAbbrechen.AccessibleDescription = null;
			this.btnAbbrechen.AccessibleName = null;
			resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
			this.btnAbbrechen.BackgroundImage = null;
			this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAbbrechen.Font = null;
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.UseVisualStyleBackColor = true;
			//
			//frmSelectDashaLords
			//
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImage = null;
			this.Controls.Add(this.btnAbbrechen);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbLord4);
			this.Controls.Add(this.cmbLord3);
			this.Controls.Add(this.cmbLord2);
			this.Controls.Add(this.cmbLord1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSelectDashaLords";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbLord1;
		private System.Windows.Forms.ComboBox cmbLord2;
		private System.Windows.Forms.ComboBox cmbLord3;
		private System.Windows.Forms.ComboBox cmbLord4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnAbbrechen;
	}
}
