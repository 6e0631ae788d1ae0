/*
 * Lets the user pick a source kind and a file or folder, reads the persons found there into a
 * DataSet, lists them with check boxes and imports the checked ones. CheckOk recomputes which
 * controls are enabled after every change of source, path or check state. btnRead_Click fills
 * _data through a freshly created provider, and DisplayClients tags each list item with its
 * tblclients row index. btnOK_Click turns those tags into the index list for APAIO.Import, so a
 * read must come before an import. The dialog closes with OK only after an import succeeds.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using TorraVex;
using TorraVex.Date;
using SYMEVIO.Exchange;

namespace SYMEVIO.ToolForms
{
    /// <summary>
    /// Import wizard, the counterpart of frmClientExport: it reads a DALVINOR export file or a
    /// SYMEVIO 3/5 folder through its ExchangeProvider, lists the persons found and imports the
    /// checked ones through APAIO. Start returns true only after a successful import.
    /// </summary>
    public class frmClientImport : Form
    {
        private Panel panel1;
        private Label label1;
        private PictureBox pictureBox1;
        private Panel panel2;
        private RadioButton rbDalvinor;
        private RadioButton rbSymevio;
        private TextBox txtFilename;
        private Button btnSelectFilename;
        private CheckBox chkPrashnas;
        private CheckBox chkBTR;
        private CheckBox chkAtlas;
        private Button btnRead;
        private ListView lstClients;
        private ColumnHeader colSurname;
        private ColumnHeader colForename;
        private ColumnHeader colBirthdate;
        private Button btnOK;
        private Button btnAbbrechen;
        private OpenFileDialog openFileDialog1;
        private FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// The DataSet from the last read, or null before a read and after the source is switched;
        /// btnOK_Click imports from it, and OK can only be enabled once DisplayClients has listed
        /// its rows.
        /// </summary>
        private DataSet _data;

        public frmClientImport()
        {
            InitializeComponent();
            // Sets the starting enabled states, including the Read button's state for an empty
            // path.
            CheckOk(null, null);
        }

        public bool Start()
        {
            // OK is set only by btnOK_Click after a successful import; the cancel button and
            // closing the window give another result and so false.
            return (ShowDialog() == DialogResult.OK);
        }

        /// <summary>
        /// Builds a new provider on every call, including every keystroke in the path box through
        /// CheckOk, chosen by the folder radio button.
        /// </summary>
        private ExchangeProvider CreateProvider()
        {
            if (rbSymevio.Checked)
                return new ExchangeSYMEVIO3Provider(this);
            return new ExchangeDALVINORProvider(this);
        }

        private void CheckOk(object sender, EventArgs e)
        {
            // Prashnas and BTR events come from SYMEVIO folders only.
            chkPrashnas.Enabled = rbSymevio.Checked;
            chkBTR.Enabled = rbSymevio.Checked;
            // Read is enabled only when the current provider accepts the path as it stands.
            btnRead.Enabled = CreateProvider().CheckFile(txtFilename.Text);
            // ItemChecked fires for each item, so this stays current while the list is filled and
            // edited.
            btnOK.Enabled = lstClients.CheckedItems.Count > 0;
        }

        private void DisplayClients(DataSet Data)
        {
            _data = Data;
            lstClients.Items.Clear();
            if (Data != null)
            {
                // The data must hold the tables tblclients and tbldates; each list item shows one
                // tblclients row.
                DataTable clients = Data.Tables["tblclients"];
                for (int i = 0; i < clients.Rows.Count; i++)
                {
                    DataRow row = clients.Rows[i];
                    ListViewItem item = lstClients.Items.Add(Convert.ToString(row["lastname"]));
                    item.SubItems.Add(Convert.ToString(row["firstname"]));
                    // The filter is built by concatenating the client's id; only the first
                    // matching birth row is shown, and a client without one gets an empty date
                    // cell.
                    DataRow[] birth = Data.Tables["tbldates"].Select("isbirth=1 AND clientid=" + row["id"]);
                    item.SubItems.Add(birth.Length == 0 ? "" : new AstroDate(Convert.ToDouble(birth[0]["jddate"])).ToDateTimeString());
                    // APAIO.Import takes the row indexes of tblclients.
                    item.Tag = i;
                    // Every person starts checked, so OK is enabled straight after a read that
                    // found at least one person.
                    item.Checked = true;
                }
            }
            // With null the list stays empty, which disables OK.
            CheckOk(null, null);
        }

        #region Events
        private void rbSymevio_CheckedChanged(object sender, EventArgs e)
        {
            // A path of one kind doesn't fit the other, so it is cleared; rbSymevio's
            // CheckedChanged fires in both directions, and DisplayClients refreshes the check
            // boxes through CheckOk even when the text was already empty.
            txtFilename.Text = "";
            DisplayClients(null);
        }

        private void btnSelectFilename_Click(object sender, EventArgs e)
        {
            // A SYMEVIO installation is chosen as a folder, an export as a file.
            if (rbSymevio.Checked)
            {
                // Setting txtFilename.Text raises TextChanged, which calls CheckOk and enables or
                // disables Read.
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    txtFilename.Text = folderBrowserDialog1.SelectedPath;
            }
            else if (openFileDialog1.ShowDialog() == DialogResult.OK)
                txtFilename.Text = openFileDialog1.FileName;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            // The progress form subscribes to the provider before it is shown, so every progress
            // event of the read reaches it.
            ExchangeProvider provider = CreateProvider();
            frmProgress progress = new frmProgress();
            provider.ProgressChanged += (s, args) => progress.DoProgressEvent(args);
            progress.Start(true);

            Cursor = Cursors.WaitCursor;
            // The provider reports its own errors and then returns null.
            DataSet data = provider.ReadImportData(txtFilename.Text, chkPrashnas.Checked, chkBTR.Checked);
            Cursor = Cursors.Default;
            progress.Dispose();

            DisplayClients(data);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Tags hold row indexes of tblclients as set in DisplayClients.
            IntegerCollection indexes = new IntegerCollection();
            foreach (ListViewItem item in lstClients.CheckedItems)
                indexes.Add((int)item.Tag);
            // The places of the prashnas and the prashnas without a person carry the client id -1;
            // Import writes them for the index -1, before the persons.
            if (_data.Tables.Contains("tblprashnas") && _data.Tables["tblprashnas"].Rows.Count > 0)
                indexes.Add(-1);

            APAIO io = new APAIO();
            frmProgress progress = new frmProgress();
            io.ProgressChanged += (s, args) => progress.DoProgressEvent(args);
            progress.Start(true);

            Cursor = Cursors.WaitCursor;
            // Import shows its own message when the data is incomplete.
            bool ok = io.Import(_data, indexes, chkAtlas.Checked);
            Cursor = Cursors.Default;
            progress.Dispose();

            if (ok)
            {
                // The message shows the number of checked persons in the {0} slot of the format
                // text.
                MessageBox.Show(string.Format(Lang.FrmClientImportDone, lstClients.CheckedItems.Count),
                    Lang.FrmClientImportTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Setting DialogResult ends the modal dialog; when Import fails the dialog stays
                // open for another try.
                DialogResult = DialogResult.OK;
            }
        }
        #endregion

        /// <summary>
        /// Builds the layout and connects the handlers: TextChanged on the path box and ItemChecked
        /// on the list both go to CheckOk. Read and OK start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.pictureBox1 = new PictureBox();
            this.panel2 = new Panel();
            this.rbDalvinor = new RadioButton();
            this.rbSymevio = new RadioButton();
            this.txtFilename = new TextBox();
            this.btnSelectFilename = new Button();
            this.chkPrashnas = new CheckBox();
            this.chkBTR = new CheckBox();
            this.chkAtlas = new CheckBox();
            this.btnRead = new Button();
            this.lstClients = new ListView();
            this.colSurname = new ColumnHeader();
            this.colForename = new ColumnHeader();
            this.colBirthdate = new ColumnHeader();
            this.btnOK = new Button();
            this.btnAbbrechen = new Button();
            this.openFileDialog1 = new OpenFileDialog();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(480, 50);
            // 
            // label1
            // 
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(410, 32);
            this.label1.Text = Lang.FrmClientImportInfo;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::SYMEVIO.Properties.Resources.ico_person_import32;
            this.pictureBox1.Location = new Point(436, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.LemonChiffon;
            this.panel2.Controls.Add(this.rbDalvinor);
            this.panel2.Controls.Add(this.rbSymevio);
            this.panel2.Controls.Add(this.txtFilename);
            this.panel2.Controls.Add(this.btnSelectFilename);
            this.panel2.Controls.Add(this.chkPrashnas);
            this.panel2.Controls.Add(this.chkBTR);
            this.panel2.Controls.Add(this.chkAtlas);
            this.panel2.Controls.Add(this.btnRead);
            this.panel2.Controls.Add(this.lstClients);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.btnAbbrechen);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Name = "panel2";
            // 
            // rbDalvinor
            // 
            this.rbDalvinor.Checked = true;
            this.rbDalvinor.Location = new Point(12, 12);
            this.rbDalvinor.Name = "rbDalvinor";
            this.rbDalvinor.Size = new Size(220, 20);
            this.rbDalvinor.TabIndex = 0;
            this.rbDalvinor.TabStop = true;
            this.rbDalvinor.Text = Lang.FrmClientImportDalvinor;
            // 
            // rbSymevio
            // 
            this.rbSymevio.Location = new Point(240, 12);
            this.rbSymevio.Name = "rbSymevio";
            this.rbSymevio.Size = new Size(228, 20);
            this.rbSymevio.TabIndex = 1;
            this.rbSymevio.Text = Lang.FrmClientImportSymevio;
            this.rbSymevio.CheckedChanged += new EventHandler(this.rbSymevio_CheckedChanged);
            // 
            // txtFilename
            // 
            this.txtFilename.Location = new Point(12, 40);
            this.txtFilename.Name = "txtFilename";
            this.txtFilename.Size = new Size(418, 21);
            this.txtFilename.TabIndex = 2;
            this.txtFilename.TextChanged += new EventHandler(this.CheckOk);
            // 
            // btnSelectFilename
            // 
            this.btnSelectFilename.Location = new Point(436, 39);
            this.btnSelectFilename.Name = "btnSelectFilename";
            this.btnSelectFilename.Size = new Size(32, 23);
            this.btnSelectFilename.TabIndex = 3;
            this.btnSelectFilename.Text = "...";
            this.btnSelectFilename.UseVisualStyleBackColor = true;
            this.btnSelectFilename.Click += new EventHandler(this.btnSelectFilename_Click);
            // 
            // chkPrashnas
            // 
            this.chkPrashnas.Checked = true;
            this.chkPrashnas.Location = new Point(12, 68);
            this.chkPrashnas.Name = "chkPrashnas";
            this.chkPrashnas.Size = new Size(140, 20);
            this.chkPrashnas.TabIndex = 4;
            this.chkPrashnas.Text = Lang.Prashnas;
            // 
            // chkBTR
            // 
            this.chkBTR.Checked = true;
            this.chkBTR.Location = new Point(160, 68);
            this.chkBTR.Name = "chkBTR";
            this.chkBTR.Size = new Size(308, 20);
            this.chkBTR.TabIndex = 5;
            this.chkBTR.Text = Lang.BTR;
            // 
            // chkAtlas
            // 
            this.chkAtlas.Checked = true;
            this.chkAtlas.Location = new Point(12, 92);
            this.chkAtlas.Name = "chkAtlas";
            this.chkAtlas.Size = new Size(340, 20);
            this.chkAtlas.TabIndex = 6;
            this.chkAtlas.Text = Lang.FrmClientImportUseAtlas;
            // 
            // btnRead
            // 
            this.btnRead.Enabled = false;
            this.btnRead.Location = new Point(368, 90);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new Size(100, 23);
            this.btnRead.TabIndex = 7;
            this.btnRead.Text = Lang.FrmClientImportRead;
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new EventHandler(this.btnRead_Click);
            // 
            // lstClients
            // 
            this.lstClients.CheckBoxes = true;
            this.lstClients.Columns.AddRange(new ColumnHeader[] { this.colSurname, this.colForename, this.colBirthdate });
            this.lstClients.FullRowSelect = true;
            this.lstClients.Location = new Point(12, 122);
            this.lstClients.Name = "lstClients";
            this.lstClients.Size = new Size(456, 200);
            this.lstClients.TabIndex = 8;
            this.lstClients.View = View.Details;
            this.lstClients.ItemChecked += new ItemCheckedEventHandler(this.CheckOk);
            this.colSurname.Text = Lang.Surname;
            this.colSurname.Width = 150;
            this.colForename.Text = Lang.Forename;
            this.colForename.Width = 130;
            this.colBirthdate.Text = Lang.Birthdate;
            this.colBirthdate.Width = 150;
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Location = new Point(232, 332);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(150, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = Lang.FrmClientImportTitle;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = DialogResult.Cancel;
            this.btnAbbrechen.Location = new Point(388, 332);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new Size(80, 23);
            this.btnAbbrechen.TabIndex = 10;
            this.btnAbbrechen.Text = Lang.Cancel;
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "dalvinor";
            this.openFileDialog1.Filter = "DALVINOR (*.dalvinor)|*.dalvinor|*.*|*.*";
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = Lang.FrmClientImportSymevio;
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // frmClientImport
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnAbbrechen;
            this.ClientSize = new Size(480, 417);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClientImport";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Lang.FrmClientImportTitle;
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
