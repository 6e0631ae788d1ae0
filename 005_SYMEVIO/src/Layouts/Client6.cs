/*
 * Builds a minimal layout holding a single chart part at the top-left corner, registered with the
 * layout and given one default view that the constructor applies immediately.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.Misc;
using SYMEVIO.Code;
using SYMEVIOCore;
using VelteVo;
using TorraVex;

namespace SYMEVIO.Layouts
{
	/// <summary>
	/// minimal monovarga
	/// </summary>
	public class Client6 : SYMEVIO.Components.symevioLayout
	{
		private System.ComponentModel.IContainer components = null;
		private SYMEVIO.Parts.KundaliUC kundaliUC1;

		public Client6()
		{
			InitializeComponent();

			_typ = LayoutType.Client6;
            
			// The chart is the sole registered part and the sole control given to the view
			// manager.
			Parts.Add(kundaliUC1, this, true);
			Views.SetHandledControls(new Control[] { kundaliUC1 });

			Views.Add(new symevioLayoutViewItem(null, Lang.Layout_ViewDefault, "Layout_Client6_0", true));

			// Only one view is added, so index 0 is the only valid argument here.
			Views.ApplyView(0);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.kundaliUC1 = new SYMEVIO.Parts.KundaliUC();
            this.SuspendLayout();
            // 
            // kundaliUC1
            // 
            this.kundaliUC1.IsPrimaryPart = false;
            this.kundaliUC1.Location = new System.Drawing.Point(0, 0);
            this.kundaliUC1.Margin = new System.Windows.Forms.Padding(0);
            this.kundaliUC1.Name = "kundaliUC1";
            this.kundaliUC1.ParentLayout = null;
            this.kundaliUC1.Size = new System.Drawing.Size(150, 150);
            this.kundaliUC1.TabIndex = 2;

            // 
            // Client6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.kundaliUC1);
            this.Name = "Client6";
            this.Size = new System.Drawing.Size(210, 240);
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
