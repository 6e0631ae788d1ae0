using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SYMEVIO.Components;
using SYMEVIO.Code;
using SYMEVIO.Parts;

namespace SYMEVIO.Layouts {
	partial class layoutTimePlanner {
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Component-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
			this.timePlannerUC1 = new TimePlannerUC();
			this.kundaliUC1 = new KundaliUC();
			this.kundaliUC2 = new SYMEVIO.Parts.KundaliUC();
			this.SuspendLayout();
			// 
			// timePlannerUC1
			// 
			this.timePlannerUC1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.timePlannerUC1.IsPrimaryPart = false;
			this.timePlannerUC1.Location = new System.Drawing.Point(220, 16);
			this.timePlannerUC1.Margin = new System.Windows.Forms.Padding(1);
			this.timePlannerUC1.Name = "timePlannerUC1";
			this.timePlannerUC1.ParentLayout = null;
			this.timePlannerUC1.Size = new System.Drawing.Size(541, 552);
			this.timePlannerUC1.TabIndex = 0;
			// 
			// kundaliUC1
			// 
			this.kundaliUC1.IsPrimaryPart = false;
			this.kundaliUC1.Location = new System.Drawing.Point(11, 210);
			this.kundaliUC1.Margin = new System.Windows.Forms.Padding(1);
			this.kundaliUC1.Name = "kundaliUC1";
			this.kundaliUC1.ParentLayout = null;
			this.kundaliUC1.Size = new System.Drawing.Size(187, 182);
			this.kundaliUC1.TabIndex = 0;
			// 
			// kundaliUC2
			// 
			this.kundaliUC2.IsPrimaryPart = false;
			this.kundaliUC2.Location = new System.Drawing.Point(11, 25);
			this.kundaliUC2.Margin = new System.Windows.Forms.Padding(1);
			this.kundaliUC2.Name = "kundaliUC2";
			this.kundaliUC2.ParentLayout = null;
			this.kundaliUC2.Size = new System.Drawing.Size(187, 169);
			this.kundaliUC2.TabIndex = 1;
			// 
			// layoutTimePlanner
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.kundaliUC2);
			this.Controls.Add(this.kundaliUC1);
			this.Controls.Add(this.timePlannerUC1);
			this.Name = "layoutTimePlanner";
			this.Size = new System.Drawing.Size(785, 587);
			this.ResumeLayout(false);

		}

		#endregion

		private TimePlannerUC timePlannerUC1;
		private KundaliUC kundaliUC1;
		private KundaliUC kundaliUC2;
	}
}
