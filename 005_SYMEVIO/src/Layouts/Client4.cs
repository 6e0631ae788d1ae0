/*
 * A layout holding one KundaliUC, registered as its primary part and sole view-handled control,
 * with a single default view applied on construction.
 */
using SYMEVIOCore;

namespace SYMEVIO.Layouts
{
    public class Client4 : SYMEVIO.Components.symevioLayout
    {
        private System.ComponentModel.IContainer components;

        #region UC Globals
        private SYMEVIO.Parts.KundaliUC kundaliUC1;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.kundaliUC1.Size = new System.Drawing.Size(360, 330);
            this.kundaliUC1.TabIndex = 1;
            // 
            // Client4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.kundaliUC1);
            this.Name = "Client4";
            this.Size = new System.Drawing.Size(426, 388);
            this.ResumeLayout(false);

        }

        public Client4()
        {
            InitializeComponent();
            this._typ = SYMEVIO.Code.LayoutType.Client4;

            this.Parts.Add(kundaliUC1, this, true);
            this.Views.SetHandledControls(new System.Windows.Forms.Control[] { kundaliUC1 });

            // Only one view exists, so index 0 in ApplyView refers to this entry, and the Add must
            // come first.
            this.Views.Add(new SYMEVIO.Code.symevioLayoutViewItem(null, Lang.Layout_ViewDefault, "Layout_Client4_0", true));

            this.Views.ApplyView(0);
        }

    }
}
