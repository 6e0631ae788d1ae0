/*
 * A progress window with two bars, one for the current step and one for the overall run. Callers
 * call Start first and then pass each progress update to DoProgressEvent, which sets both bars and
 * labels, shows the form and pumps pending messages so it repaints during the work.
 */
using System.Windows.Forms;
using System.Drawing;
using TorraVex;

namespace SYMEVIO.Exchange {
    public class frmProgress : Form {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pbGlobalProgress;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pbProgress;
        private System.Windows.Forms.Label labGlobalDescription;
        private System.Windows.Forms.Label labDescritption;

        public frmProgress() {
            InitializeComponent();
        }

    

        /// <summary>
        /// With false, the global label and bar are hidden and the form is shown. With true,
        /// nothing happens here, and the form first appears at the first DoProgressEvent.
        /// </summary>
        public void Start(bool UseGlobalValues) {
            if (!UseGlobalValues) {
                labGlobalDescription.Visible = false;
                pbGlobalProgress.Visible = false;
                this.Show();
            }
        }

        public void DoProgressEvent(coProgressChangedEventArgs Args) {
            // Updates that arrive after the form has been closed are ignored.
            if (this.IsDisposed) {
                return;
            }
            // Each maximum is updated before its value is set, so the new value falls inside the
            // bar's range.
            if (Args.TotalSteps != pbProgress.Maximum) {
                pbProgress.Maximum = Args.TotalSteps;
            }
            if (Args.TotalGlobalSteps != pbGlobalProgress.Maximum) {
                pbGlobalProgress.Maximum = Args.TotalGlobalSteps;
            }
            pbProgress.Value = Args.CurrentStep;
            labDescritption.Text = Args.StepDescription;
            labGlobalDescription.Text = Args.StepGlobalDescription;
            pbGlobalProgress.Value = Args.CurrentGlobalStep;
            this.Show();
            // DoEvents processes pending window messages, so the form repaints while the caller
            // keeps the UI thread busy.
            System.Windows.Forms.Application.DoEvents();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProgress));
            this.pbGlobalProgress = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.pbProgress = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.labGlobalDescription = new System.Windows.Forms.Label();
            this.labDescritption = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pbGlobalProgress
            // 
            this.pbGlobalProgress.AccessibleDescription = null;
            this.pbGlobalProgress.AccessibleName = null;
            resources.ApplyResources(this.pbGlobalProgress, "pbGlobalProgress");
            this.pbGlobalProgress.BackgroundImage = null;
            this.pbGlobalProgress.Font = null;
            this.pbGlobalProgress.Name = "pbGlobalProgress";
            // 
            // pbProgress
            // 
            this.pbProgress.AccessibleDescription = null;
            this.pbProgress.AccessibleName = null;
            resources.ApplyResources(this.pbProgress, "pbProgress");
            this.pbProgress.BackgroundImage = null;
            this.pbProgress.Font = null;
            this.pbProgress.Name = "pbProgress";
            // 
            // labGlobalDescription
            // 
            this.labGlobalDescription.AccessibleDescription = null;
            this.labGlobalDescription.AccessibleName = null;
            resources.ApplyResources(this.labGlobalDescription, "labGlobalDescription");
            this.labGlobalDescription.Font = null;
            this.labGlobalDescription.Name = "labGlobalDescription";
            // 
            // labDescritption
            // 
            this.labDescritption.AccessibleDescription = null;
            this.labDescritption.AccessibleName = null;
            resources.ApplyResources(this.labDescritption, "labDescritption");
            this.labDescritption.Font = null;
            this.labDescritption.Name = "labDescritption";
            // 
            // frmProgress
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = null;
            this.Controls.Add(this.labDescritption);
            this.Controls.Add(this.labGlobalDescription);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.pbGlobalProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProgress";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
