/*
 * Modal dialog that exports one client to a file through APAIO. Start fills the client list and
 * shows the dialog. It returns true only when an export succeeded, because only that path sets
 * DialogResult to OK. CheckOk runs on every change to the file name or selection and keeps the OK
 * button enabled only while both are filled in.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using VelteVo;
using TorraVex;
using SYMEVIOCore;
using SYMEVIO.Exchange;

namespace SYMEVIO.ToolForms
{
    public class frmClientExport : Form
    {
        private IContainer components = null;
        private Panel panel1;
        private Label label1;
        private PictureBox pictureBox1;
        private Panel panel2;
        private ComboBox cmbPerson;
        private Label label3;
        private Label label2;
        private Button btnAbbrechen;
        private Button btnOK;
        private Button btnSelectFilename;
        private TextBox txtFilename;
        private SaveFileDialog saveFileDialog1;

        public frmClientExport()
        {
            InitializeComponent();
        }

        public bool Start()
        {
            DisplayClients();

            return (ShowDialog() == DialogResult.OK);
        }

        private void DisplayClients()
        {
            // Reads tblclients sorted by last name. It builds a "name" column as "last, first"
            // alongside "id", which match the combo's DisplayMember and ValueMember.
            var sr = new SqlReader("tblclients", "lastname");
            sr.Fields = new string[] { "id", "(lastname + ', ' + firstname) AS name" };

            var dt = sr.ExecSelect(DataCmd.Item.DataPersonen);

            cmbPerson.DataSource = dt;
        }

        private bool CheckOk()
        {
            bool hrOk = true;

            // An empty file name or no selected client disables OK.
            if (txtFilename.Text.Length == 0 || cmbPerson.SelectedIndex < 0)
                hrOk = false;


            btnOK.Enabled = hrOk;
            return hrOk;
        }

        #region Events
        private void btnSelectFilename_Click(object sender, System.EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                txtFilename.Text = saveFileDialog1.FileName;
        }

        private void txtFilename_TextChanged(object sender, System.EventArgs e)
        {
            CheckOk();
        }

        private void cmbPerson_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CheckOk();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Checks again even though the button is disabled, so the handler never exports with
            // incomplete input.
            if (!CheckOk()) return;

            // SelectedValue is the bound "id" column.
            int clientID = Convert.ToInt32(cmbPerson.SelectedValue);
            string filename = txtFilename.Text;

            // A bare file name has an empty directory part, which Directory.Exists rejects, so the
            // target must include an existing folder.
            if (!Directory.Exists(Path.GetDirectoryName(filename)))
            {
                MessageBox.Show(Lang.FrmClientExportFolderNotExists, Lang.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            APAIO m = new APAIO();
            if (m.Export(clientID, filename))
            {
                MessageBox.Show(string.Format(Lang.FrmClientExportClientExported, filename),
                    Lang.FrmClientExportClientExportedTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Setting DialogResult closes the modal dialog and makes Start return true. On
                // failure the dialog stays open for another try.
                DialogResult = DialogResult.OK;
            }
            else
                MessageBox.Show(Lang.FrmClientExportExportFailure,
                    Lang.FrmClientExportExportFailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region Vom Windows Form Designer generierter Code
        /// <summary>
        /// Benutzte Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, not during finalisation.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmClientExport));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnSelectFilename = new System.Windows.Forms.Button();
            this.txtFilename = new System.Windows.Forms.TextBox();
            this.cmbPerson = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.Image = global::SYMEVIO.Properties.Resources.ico_person_import32;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel2.BackgroundImage = null;
            this.panel2.Controls.Add(this.btnAbbrechen);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.btnSelectFilename);
            this.panel2.Controls.Add(this.txtFilename);
            this.panel2.Controls.Add(this.cmbPerson);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Font = null;
            this.panel2.Name = "panel2";
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.AccessibleDescription = null;
            this.btnAbbrechen.AccessibleName = null;
            resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
            this.btnAbbrechen.BackgroundImage = null;
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Font = null;
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackgroundImage = null;
            this.btnOK.Font = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSelectFilename
            // 
            this.btnSelectFilename.AccessibleDescription = null;
            this.btnSelectFilename.AccessibleName = null;
            resources.ApplyResources(this.btnSelectFilename, "btnSelectFilename");
            this.btnSelectFilename.BackgroundImage = null;
            this.btnSelectFilename.Font = null;
            this.btnSelectFilename.Name = "btnSelectFilename";
            this.btnSelectFilename.UseVisualStyleBackColor = true;
            this.btnSelectFilename.Click += new System.EventHandler(this.btnSelectFilename_Click);
            // 
            // txtFilename
            // 
            this.txtFilename.AccessibleDescription = null;
            this.txtFilename.AccessibleName = null;
            resources.ApplyResources(this.txtFilename, "txtFilename");
            this.txtFilename.BackgroundImage = null;
            this.txtFilename.Font = null;
            this.txtFilename.Name = "txtFilename";
            this.txtFilename.TextChanged += new System.EventHandler(this.txtFilename_TextChanged);
            // 
            // cmbPerson
            // 
            this.cmbPerson.AccessibleDescription = null;
            this.cmbPerson.AccessibleName = null;
            resources.ApplyResources(this.cmbPerson, "cmbPerson");
            this.cmbPerson.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbPerson.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPerson.BackgroundImage = null;
            this.cmbPerson.DisplayMember = "name";
            this.cmbPerson.Font = null;
            this.cmbPerson.FormattingEnabled = true;
            this.cmbPerson.Name = "cmbPerson";
            this.cmbPerson.ValueMember = "id";
            this.cmbPerson.SelectedIndexChanged += new System.EventHandler(this.cmbPerson_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "dalvinor";
            this.saveFileDialog1.FileName = "person.dalvinor";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // frmClientExport
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClientExport";
            this.ShowInTaskbar = false;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
