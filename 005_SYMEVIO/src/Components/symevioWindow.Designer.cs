namespace SYMEVIO.Components
{
    partial class symevioWindow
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
            this.WindowMasterTable = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // WindowMasterTable
            // 
            this.WindowMasterTable.ColumnCount = 1;
            this.WindowMasterTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.WindowMasterTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WindowMasterTable.Location = new System.Drawing.Point(0, 0);
            this.WindowMasterTable.Margin = new System.Windows.Forms.Padding(0);
            this.WindowMasterTable.Name = "WindowMasterTable";
            this.WindowMasterTable.RowCount = 1;
            this.WindowMasterTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.WindowMasterTable.Size = new System.Drawing.Size(555, 325);
            this.WindowMasterTable.TabIndex = 0;
            this.WindowMasterTable.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            // 
            // symevioWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.WindowMasterTable);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "symevioWindow";
            this.Size = new System.Drawing.Size(555, 325);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel WindowMasterTable;








    }
}
