using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SYMEVIO.Controls
{
    partial class TimeZoneUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.nudHours = new System.Windows.Forms.NumericUpDown();
            this.nudMinutes = new System.Windows.Forms.NumericUpDown();
            this.cmbPlusMinus = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinutes)).BeginInit();
            this.SuspendLayout();
            // 
            // nudHours
            // 
            this.nudHours.Location = new System.Drawing.Point(38, 0);
            this.nudHours.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nudHours.Name = "nudHours";
            this.nudHours.Size = new System.Drawing.Size(40, 21);
            this.nudHours.TabIndex = 1;
            // 
            // nudMinutes
            // 
            this.nudMinutes.Location = new System.Drawing.Point(94, 0);
            this.nudMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudMinutes.Name = "nudMinutes";
            this.nudMinutes.Size = new System.Drawing.Size(40, 21);
            this.nudMinutes.TabIndex = 3;
            // 
            // cmbPlusMinus
            // 
            this.cmbPlusMinus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlusMinus.FormattingEnabled = true;
            this.cmbPlusMinus.Items.AddRange(new object[] {
            "+",
            "-"});
            this.cmbPlusMinus.Location = new System.Drawing.Point(0, 0);
            this.cmbPlusMinus.Name = "cmbPlusMinus";
            this.cmbPlusMinus.Size = new System.Drawing.Size(35, 21);
            this.cmbPlusMinus.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(80, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = ":";
            // 
            // TimeZoneUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbPlusMinus);
            this.Controls.Add(this.nudMinutes);
            this.Controls.Add(this.nudHours);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TimeZoneUC";
            this.Size = new System.Drawing.Size(135, 23);
            ((System.ComponentModel.ISupportInitialize)(this.nudHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinutes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private NumericUpDown nudHours;
        private NumericUpDown nudMinutes;
        private ComboBox cmbPlusMinus;
        private Label label1;
    }
}
