/*
 * Hosts a web browser start page with back, home and forward buttons. Init and the Home button
 * both call ShowStartPage. That method pings a public host for up to one second. If the ping fails
 * it renders the StartPage resource with a local logo path. Otherwise it navigates to the
 * configured home address. Back and forward enablement is refreshed after each completed
 * navigation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Net.NetworkInformation;

namespace SYMEVIO.Components
{
    public class ucStartPage : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.WebBrowser Browser;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraButton btnNext;
        private Infragistics.Win.Misc.UltraButton btnHome;
        private Infragistics.Win.Misc.UltraButton btnBack;

        /// <summary>
        /// Home address taken from settings once, in the constructor, and adjusted for English.
        /// </summary>
        private string _homeAdress;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucStartPage));
            this.Browser = new System.Windows.Forms.WebBrowser();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnNext = new Infragistics.Win.Misc.UltraButton();
            this.btnHome = new Infragistics.Win.Misc.UltraButton();
            this.btnBack = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Browser
            // 
            resources.ApplyResources(this.Browser, "Browser");
            this.Browser.AllowWebBrowserDrop = false;
            this.Browser.IsWebBrowserContextMenuEnabled = false;
            this.Browser.MinimumSize = new System.Drawing.Size(20, 20);
            this.Browser.Name = "Browser";
            this.Browser.ScriptErrorsSuppressed = true;
            this.Browser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.Browser_Navigated);
            this.Browser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser1_Navigating);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Controls.Add(this.btnHome);
            this.panel1.Controls.Add(this.btnBack);
            this.panel1.Name = "panel1";
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnHome
            // 
            resources.ApplyResources(this.btnHome, "btnHome");
            this.btnHome.Name = "btnHome";
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.Browser);
            this.panel2.Name = "panel2";
            // 
            // ucStartPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ucStartPage";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public ucStartPage()
        {
            InitializeComponent();
            // initialize homeadress depending on language setting
            _homeAdress = SYMEVIO.Properties.Settings.Default.BrowserHomeAdress;
            // Replace changes every ".de" in the string, not only a trailing domain part.
            if (SYMEVIOCore.vedStrings.Sprache == SYMEVIOCore.Sprachen.Englisch)
                _homeAdress = _homeAdress.Replace(".de", ".com");
            // initialize layout
            this.Dock = DockStyle.Fill;
            // Overrides the false value set in InitializeComponent, so the context menu is
            // available at run time.
            Browser.IsWebBrowserContextMenuEnabled = true;
        }

        public void Init()
        {
            this.ShowStartPage();
        }

        /// <summary>
        /// Any failed status or any exception counts as offline, with a 1000 ms timeout. The pinger
        /// is disposed in finally on every path.
        /// </summary>
        private bool CheckOnline()
        {
            Ping _pinger = new Ping();
            try
            {
                PingReply reply = _pinger.Send("www.google.com", 1000);
                if (reply.Status != IPStatus.Success)
                    return false;
            }
            catch
            {
                return false;
            }
            finally
            {
                _pinger.Dispose();
            }
            return true;
        }

        private void ShowStartPage()
        {
            if (!this.CheckOnline())
            {
                // The logo is expected next to the executable, and its file URL fills the {0}
                // placeholder of the StartPage resource.
                string _logopath = "file:///" + Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "apalogo.jpg");
                Browser.DocumentText = string.Format(SYMEVIO.Properties.Resources.StartPage, _logopath);
            }
            else
                Browser.Navigate(this._homeAdress);
        }

        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Navigations whose host is ieframe.dll are cancelled, so the browser stays on its
            // current page.
            if (e.Url.Host == "ieframe.dll")
                e.Cancel = true;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Browser.GoBack();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            Browser.GoForward();
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            this.ShowStartPage();
        }

        /// <summary>
        /// Runs after each navigation so the buttons follow the browser history.
        /// </summary>
        private void Browser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            btnBack.Enabled = Browser.CanGoBack;
            btnNext.Enabled = Browser.CanGoForward;
        }

    }
}
