namespace SYMEVIO.ToolForms
{
    partial class ClientNodeForm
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

        #region. vom Windows Form-Designer generierter Code .

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientNodeForm));
            this.label1 = new System.Windows.Forms.Label();
            this.TitelE = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.BeschreibungE = new System.Windows.Forms.TextBox();
            this.AbbrechenB = new System.Windows.Forms.Button();
            this.OKB = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // TitelE
            // 
            resources.ApplyResources(this.TitelE, "TitelE");
            this.TitelE.Name = "TitelE";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // BeschreibungE
            // 
            resources.ApplyResources(this.BeschreibungE, "BeschreibungE");
            this.BeschreibungE.Name = "BeschreibungE";
            // 
            // AbbrechenB
            // 
            resources.ApplyResources(this.AbbrechenB, "AbbrechenB");
            this.AbbrechenB.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.AbbrechenB.Name = "AbbrechenB";
            this.AbbrechenB.UseVisualStyleBackColor = true;
            // 
            // OKB
            // 
            resources.ApplyResources(this.OKB, "OKB");
            this.OKB.Name = "OKB";
            this.OKB.UseVisualStyleBackColor = true;
            this.OKB.Click += new System.EventHandler(this.OKB_Click);
            // 
            // ClientNodeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.OKB);
            this.Controls.Add(this.AbbrechenB);
            this.Controls.Add(this.BeschreibungE);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TitelE);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClientNodeForm";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        internal System.Windows.Forms.TextBox TitelE;
        internal System.Windows.Forms.TextBox BeschreibungE;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button AbbrechenB;
        private System.Windows.Forms.Button OKB;
    }
}
