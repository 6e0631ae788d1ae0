/*
 * Shows Shadbala results as an HTML page in an embedded browser control. Init rebuilds the page
 * whenever a client is set and the update is not one of three Gochar modes. PrintLists fills a
 * German or English template from two result tables and wraps it in a page header and footer.
 */
namespace SYMEVIO.Parts
{
    using SYMEVIO.Code;
    using SYMEVIO.Properties;
    using SYMEVIOCore;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class ShadbalDetailsUC : symevioPart
    {
        private IContainer components;
        private WebBrowser webBrowser1;

        /// <summary>
        /// Sets the part type, a caption of three identical semicolon-separated entries and an
        /// optimal size of 650 by 710 before building the controls.
        /// </summary>
        public ShadbalDetailsUC()
        {
            base._typ = PartType.Shadbala;
            base.Caption = "Info 1;Info 1;Info 1";
            base.OptimalSize.Width = 650;
            base.OptimalSize.Height = 710;
            this.InitializeComponent();
        }

        private void PrintLists()
        {
            string shadbalaDesktopDetails = (vedStrings.Sprache == Sprachen.Deutsch) ? Resources.ShadbalaDetails_De : Resources.ShadbalaDetails_En;
            string page = Resources.Display_PageHeader;
            DataTable shadbalaOverview = base.Client.BirthData.Kundali.Results.ShadbalaSet.ShadbalaOverview;
            // The overview table fills the template first, then the detail table fills what
            // remains of that same text.
            shadbalaDesktopDetails = symevioTools.FillTemplate(shadbalaOverview, shadbalaDesktopDetails);
            DataTable typSBdetail = base.Client.BirthData.Kundali.Results.ShadbalaSet.typSBdetail;
            shadbalaDesktopDetails = symevioTools.FillTemplate(typSBdetail, shadbalaDesktopDetails);
            page = page + shadbalaDesktopDetails;
            page = page + Resources.PageFoot;
            this.webBrowser1.DocumentText = page;
        }

        public override void Init(PartUpdateMode Mode)
        {
            base.Init(Mode);
            // Gochar date, sync and visibility changes skip the redraw; every other mode with a
            // client rebuilds the page.
            if (((base.Client != null) && (Mode != PartUpdateMode.GocharDateChanged)) && ((Mode != PartUpdateMode.GocharDateSync) && (Mode != PartUpdateMode.GocharVisibleChanged)))
            {
                this.PrintLists();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.webBrowser1 = new WebBrowser();
            base.SuspendLayout();
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Location = new Point(0, 0);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new Size(334, 223);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.WebBrowserShortcutsEnabled = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.None;
            base.Controls.Add(this.webBrowser1);
            base.Name = "ShadbalDetailsUC";
            base.Size = new Size(334, 223);
            base.ResumeLayout(false);
        }
    }
}
