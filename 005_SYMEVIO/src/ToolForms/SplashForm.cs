/*
 * Shows a splash form on its own STA thread with its own message loop, so it stays responsive
 * while the main thread starts up. Other threads never touch its controls. SetStatus only writes
 * static fields, and a 50 ms timer on the splash thread copies them into the label and progress
 * bar. CloseForm raises a flag and waits for the splash thread to finish, and the timer reacts to
 * that flag by disposing the form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;
using System.Threading;

namespace SYMEVIO.ToolForms {
    /// <summary>
    /// Summary description for SplashForm.
    /// </summary>
    public class SplashForm : System.Windows.Forms.Form {
        /// <summary>
        /// These statics are shared between the calling thread and the splash thread.
        /// </summary>
        private static SplashForm ms_frmSplash=null;
        private static Thread ms_oThread=null;
        private static int StatusStep=0;
        private static bool CanClose=false;
        
        public SplashForm() {
            InitializeComponent();
        }
        
        public static void ShowSplashScreen() {
            // Make sure it 's only launched once.
            if (ms_frmSplash != null)
                return;
            // The thread copies the caller's cultures, so the splash form loads the same localized
            // resources.
            ms_oThread = new Thread(new ThreadStart(ShowForm));
            ms_oThread.CurrentUICulture=Thread.CurrentThread.CurrentUICulture;
            ms_oThread.CurrentCulture=Thread.CurrentThread.CurrentCulture;
            // A background thread does not keep the process alive if the splash form is never
            // closed.
            ms_oThread.IsBackground=true;
            ms_oThread.SetApartmentState(ApartmentState.STA);
            ms_oThread.Start();
            // Blocks the caller for two seconds, so the form has time to appear before startup
            // work continues.
            Thread.Sleep(2000);
        }

        public static SplashForm Frm {get { return ms_frmSplash; }}
        
        // A private entry point for the thread.
        private static void ShowForm() {
            ms_frmSplash = new SplashForm();
            Application.Run(ms_frmSplash);
        }
        
        /// <summary>
        /// Closes the dialog form.
        /// </summary>
        public static void CloseForm() {
            // Once CanClose is set, the timer disposes the form within about 50 ms, which ends
            // Application.Run, and Join returns.
            if (ms_frmSplash != null && ms_frmSplash.IsDisposed==false) {
                Thread splash = ms_oThread;
                CanClose=true;
                splash.Join();
            }
        }
        
        /// <summary>
        /// Sets the status of the splash-form
        /// </summary>
        public static void SetStatus(string newStatus) {
            SetStatus(newStatus, true);
        }
        
        /// <summary>
        /// Sets the status of the splash-form
        /// </summary>
        public static void SetStatus(string newStatus, bool setReference) {
            // Each call adds one step. The bar's Maximum is 6, so the sixth call fills it.
            ms_sStatus=newStatus;
            StatusStep++;
        }

        private void timer1_Tick(object sender, System.EventArgs e) {
            if (CanClose) {
                this.Dispose();
                ms_oThread=null;
                ms_frmSplash=null;
            }

            // After the form is disposed the static reference is null, so the rest of the tick is
            // skipped.
            if (ms_frmSplash!=null) {
                progressBar1.Value=StatusStep;
                ms_frmSplash.ActionL.Text=ms_sStatus;            
            }
        }

        private static string ms_sStatus;
        
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label ActionL;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        
        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashForm));
			this.label1 = new System.Windows.Forms.Label();
			this.ActionL = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// ActionL
			// 
			resources.ApplyResources(this.ActionL, "ActionL");
			this.ActionL.Name = "ActionL";
			// 
			// progressBar1
			// 
			resources.ApplyResources(this.progressBar1, "progressBar1");
			this.progressBar1.Maximum = 6;
			this.progressBar1.Name = "progressBar1";
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 50;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// SplashForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.ActionL);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SplashForm";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
        #endregion
    }
}
