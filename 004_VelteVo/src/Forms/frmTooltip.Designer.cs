namespace VelteVo.Forms
{
    partial class frmTooltip
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labText;
        private System.Windows.Forms.Label labTitle;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labText = new System.Windows.Forms.Label();
            this.labTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labText
            // 
            this.labText.AutoSize = true;
            this.labText.BackColor = System.Drawing.Color.Transparent;
            this.labText.Location = new System.Drawing.Point(6, 26);
            this.labText.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
            this.labText.MaximumSize = new System.Drawing.Size(300, 0);
            this.labText.Name = "labText";
            this.labText.Size = new System.Drawing.Size(29, 13);
            this.labText.TabIndex = 0;
            this.labText.Text = "Text";
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.BackColor = System.Drawing.Color.Transparent;
            this.labTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labTitle.Location = new System.Drawing.Point(6, 6);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(32, 13);
            this.labTitle.TabIndex = 1;
            this.labTitle.Text = "Titel";
            // 
            // frmTooltip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(324, 48);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.labText);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmTooltip";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmTooltip";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmTooltip_Paint);
            this.Resize += new System.EventHandler(this.frmTooltip_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
