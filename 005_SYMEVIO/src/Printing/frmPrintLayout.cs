/*
 * A modal dialog lets the user choose one print layout for a list of records, then prints every
 * record with that layout to a PDF in the temp folder. Start must run first: it stores the records
 * in _printLayouts, which DisplayPerson, DisplayLayouts and the print handler all read. Only
 * layouts that every record can print are offered. Selecting a layout enables the print button and
 * shows its description. Printing closes the dialog with an OK result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SYMEVIO.Components;
using SYMEVIO.Properties;

using SYMEVIOCore;

using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.Misc;

using Infragistics.Win;


namespace SYMEVIO.Printing
{
    public class frmPrintLayout : Form
    {
        private IContainer components;
        private ImageList imageList1;
        private ImageList imgLayouts;
        private UltraButton btnCancel;
        private UltraButton btnPrint;
        private InboxControlStyler inboxControlStyler1;
        private Label labPerson;
        private PictureBox picPerson;
        private Label label1;
        private ListView listLayouts;
        private Label labHinweis;

        public frmPrintLayout()
        {
            InitializeComponent();

            // One image is appended per layout definition, in definition order; DisplayLayouts
            // later uses Identifier.Index as the ImageIndex into this list.
            foreach (PrintableLayoutIdentifier identifier in PrintableLayout.Definitions)
            {
                imgLayouts.Images.Add((Image)Resources.ResourceManager.GetObject(identifier.ImageResourceName));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPrintLayout));
            labPerson = new Label();
            picPerson = new PictureBox();
            label1 = new Label();
            listLayouts = new ListView();
            imgLayouts = new ImageList(components);
            btnCancel = new UltraButton();
            btnPrint = new UltraButton();
            imageList1 = new ImageList(components);
            inboxControlStyler1 = new InboxControlStyler(components);
            labHinweis = new Label();
            ((ISupportInitialize)picPerson).BeginInit();
            ((ISupportInitialize)inboxControlStyler1).BeginInit();
            SuspendLayout();
            // 
            // labPerson
            // 
            resources.ApplyResources(labPerson, "labPerson");
            labPerson.BackColor = Color.Transparent;
            labPerson.Name = "labPerson";
            inboxControlStyler1.SetStyleSettings(labPerson, new InboxControlStyleSettings("", DefaultableBoolean.Default));
            // 
            // picPerson
            // 
            resources.ApplyResources(picPerson, "picPerson");
            picPerson.Name = "picPerson";
            inboxControlStyler1.SetStyleSettings(picPerson, new InboxControlStyleSettings("", DefaultableBoolean.Default));
            picPerson.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.BackColor = Color.Transparent;
            label1.Name = "label1";
            inboxControlStyler1.SetStyleSettings(label1, new InboxControlStyleSettings("", DefaultableBoolean.Default));
            // 
            // listLayouts
            // 
            resources.ApplyResources(listLayouts, "listLayouts");
            listLayouts.Groups.AddRange(new ListViewGroup[] {
                (ListViewGroup)resources.GetObject("listLayouts.Groups")});
            listLayouts.HideSelection = false;
            listLayouts.Items.AddRange(new ListViewItem[] {
                (ListViewItem)resources.GetObject("listLayouts.Items"),
                (ListViewItem)resources.GetObject("listLayouts.Items1"),
                (ListViewItem)resources.GetObject("listLayouts.Items2")});
            listLayouts.LargeImageList = imgLayouts;
            listLayouts.MultiSelect = false;
            listLayouts.Name = "listLayouts";
            inboxControlStyler1.SetStyleSettings(listLayouts, new InboxControlStyleSettings("", DefaultableBoolean.Default));
            listLayouts.UseCompatibleStateImageBehavior = false;
            listLayouts.SelectedIndexChanged += new EventHandler(listLayouts_SelectedIndexChanged);
            // 
            // imgLayouts
            // 
            imgLayouts.ColorDepth = ColorDepth.Depth32Bit;
            resources.ApplyResources(imgLayouts, "imgLayouts");
            imgLayouts.TransparentColor = Color.Transparent;
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            // 
            // btnPrint
            // 
            resources.ApplyResources(btnPrint, "btnPrint");
            btnPrint.Name = "btnPrint";
            btnPrint.Click += new EventHandler(btnPrint_Click);
            // 
            // imageList1
            // 
            imageList1.ColorDepth = ColorDepth.Depth32Bit;
            resources.ApplyResources(imageList1, "imageList1");
            imageList1.TransparentColor = Color.Transparent;
            // 
            // labHinweis
            // 
            resources.ApplyResources(labHinweis, "labHinweis");
            labHinweis.Name = "labHinweis";
            inboxControlStyler1.SetStyleSettings(labHinweis, new InboxControlStyleSettings("", DefaultableBoolean.Default));
            // 
            // frmPrintLayout
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(labHinweis);
            Controls.Add(labPerson);
            Controls.Add(label1);
            Controls.Add(picPerson);
            Controls.Add(btnPrint);
            Controls.Add(btnCancel);
            Controls.Add(listLayouts);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmPrintLayout";
            ShowInTaskbar = false;
            inboxControlStyler1.SetStyleSettings(this, new InboxControlStyleSettings("", DefaultableBoolean.Default));
            ((ISupportInitialize)picPerson).EndInit();
            ((ISupportInitialize)inboxControlStyler1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Stays null until Start receives a non-empty list.
        /// </summary>
        private List<symevioLayout> _printLayouts;
        
        
        /// <summary>
        /// A null or empty list only shows a message box, and the dialog never opens.
        /// </summary>
        public void Start(List<symevioLayout> LayoutListe)
        {
            if (LayoutListe == null || LayoutListe.Count == 0)
            {
                MessageBox.Show(Lang.PrintSelectWindowWithOpenedPerson, Lang.PrintSelectWindowWithOpenedPersonTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            
            _printLayouts = LayoutListe;
            DisplayPerson();
            DisplayLayouts(listLayouts);
            // This call blocks until the dialog closes, either with OK after printing or with
            // Cancel from the cancel button.
            ShowDialog();
        }

        public void DisplayPerson()
        {
            // With exactly one record, that client's gender icon and name are shown. With two or
            // more, the undefined icon and the multiple-persons text are shown.
            GenderType Gender = _printLayouts.Count == 1 ? _printLayouts[0].Client.Gender : GenderType.Undefined;
            string Name = _printLayouts.Count == 1 ? _printLayouts[0].Client.ToString() : Lang.PrintMultiplePersons;

            switch (Gender)
            {
                case GenderType.Male:
                    picPerson.Image = Resources.ico_person_m16;
                    break;

                case GenderType.Female:
                    picPerson.Image = Resources.ico_person_w16;
                    break;

                default:
                    picPerson.Image = Resources.ico_person_u16;
                    break;
            }
            
            labPerson.Text = Name;
        }

        public void DisplayLayouts(ListView Liste)
        {
            Liste.BeginUpdate();
            // The items loaded from resources in InitializeComponent are dropped here and rebuilt
            // from the definitions.
            Liste.Items.Clear();
            
            foreach (PrintableLayoutIdentifier Identifier in PrintableLayout.Definitions)
            {
                // A layout is listed only if CheckCanPrint passes for every record. For example,
                // with three records where one fails, the layout is hidden.
                if (_printLayouts.TrueForAll(item => Identifier.CheckCanPrint(item)))
                {
                    // The resource key is built from the index, so Index 2 reads
                    // "PrintLayout2Title"; the description key follows the same pattern.
                    ListViewItem Item = new ListViewItem(Lang.ResourceManager.GetString("PrintLayout" + Identifier.Index + "Title"));
                    Item.Tag = Identifier;
                    // Every item goes into the first group defined in the designer resources.
                    Item.Group = Liste.Groups[0];
                    Item.ImageIndex = Identifier.Index;
                    Liste.Items.Add(Item);
                }
            }

            Liste.EndUpdate();
        }

        private void listLayouts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so the count is 0 or 1; it drops to 0 when the selection is
            // cleared.
            if (listLayouts.SelectedItems.Count == 1)
            {
                PrintableLayoutIdentifier Identifier = (PrintableLayoutIdentifier)listLayouts.SelectedItems[0].Tag;
                btnPrint.Enabled = true;
                labHinweis.Text = Lang.ResourceManager.GetString("PrintLayout" + Identifier.Index + "Description");
            }
            else
            {
                btnPrint.Enabled = false;
                labHinweis.Text = "";
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // This guards against a click with no layout selected.
            if (listLayouts.SelectedItems.Count != 1)
            {
                MessageBox.Show(Lang.PrintSelectLayout, Lang.PrintSelectLayoutTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            PrintableLayoutIdentifier Identifier = (PrintableLayoutIdentifier)listLayouts.SelectedItems[0].Tag;
        
            foreach (symevioLayout Layout in _printLayouts)
            {
                // The file name depends only on the client ID; for example, ClientID 17 gives
                // "dalvinor_17.pdf". Two records for the same client write to the same file, and a
                // later print run overwrites an earlier one.
                string tmpFileName = Path.Combine(Path.GetTempPath(), "dalvinor_" + Layout.Client.ClientID + ".pdf");
                // A new printer is created for each record, and all of them use the same chosen
                // layout.
                symevioPrinter p = new symevioPrinter();
                p.Print(Identifier, Layout, tmpFileName, true);
            }
            // Assigning DialogResult closes the modal dialog and returns OK to Start.
            DialogResult = DialogResult.OK;
        }
    }
}
