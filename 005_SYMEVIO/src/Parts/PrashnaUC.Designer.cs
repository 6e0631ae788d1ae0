namespace SYMEVIO.Parts
{
    partial class PrashnaUC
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrashnaUC));
            this.labFrage = new System.Windows.Forms.Label();
            this.WerdegangM = new System.Windows.Forms.TextBox();
            this.labDatum = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labFrage
            // 
            resources.ApplyResources(this.labFrage, "labFrage");
            this.labFrage.Name = "labFrage";
            // 
            // WerdegangM
            // 
            resources.ApplyResources(this.WerdegangM, "WerdegangM");
            this.WerdegangM.Name = "WerdegangM";
            this.WerdegangM.TextChanged += new System.EventHandler(this.WerdegangM_TextChanged);
            this.WerdegangM.Leave += new System.EventHandler(this.WerdegangM_Leave);
            // 
            // labDatum
            // 
            resources.ApplyResources(this.labDatum, "labDatum");
            this.labDatum.Name = "labDatum";
            // 
            // PrashnaUC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(246)))), ((int)(((byte)(183)))));
            this.Controls.Add(this.labDatum);
            this.Controls.Add(this.WerdegangM);
            this.Controls.Add(this.labFrage);
            this.Name = "PrashnaUC";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labFrage;
        private System.Windows.Forms.TextBox WerdegangM;
        private System.Windows.Forms.Label labDatum;
    }
}
