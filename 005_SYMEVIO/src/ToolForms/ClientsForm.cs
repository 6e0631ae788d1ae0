/*
 * Shows a modal dialog for choosing one or several persons from a folder tree and a person list,
 * with a horoscope preview of a single selection. Init sets the mode, loads the list and tree,
 * reselects the folder used last, then blocks in ShowDialog and turns the outcome into a
 * collection or null. Choosing a tree node sets the list's node and the folder menu items from the
 * node's permission flags. Changing the list selection sets the person menu items, the OK button
 * and the preview. Folder and person actions are hooked up through an ActionManager, one handler
 * per action.
 */
#region Using
using System;
using System.Windows.Forms;

using SYMEVIO.Components;
using SYMEVIOCore;

using VelteVo;
using SYMEVIO.Code;
#endregion

namespace SYMEVIO.ToolForms
{
    /// <summary>
    /// Auswahldialog für die Personen
    /// </summary>
    public partial class ClientsForm : Form
    {
        #region Fields
        /// <summary>
        /// Static, so the folder chosen last outlives this dialog and is reselected by the next
        /// instance; it is set only when a node with a client node is selected.
        /// </summary>
        private static int LastUsedFolderID;
        /// <summary>
        /// Set by Init; CheckOK uses it to decide whether OK needs at least one selected index or
        /// exactly one selected client.
        /// </summary>
        private bool MultiMode;
        private ActionManager Action;
        /// <summary>
        /// Assigned only when exactly one person is selected.
        /// </summary>
        private symevioClientItem _selectedClient;
        #endregion

        #region Constructor
        public ClientsForm()
        {
            InitializeComponent();
            horoscope1.HkBase.ShowMenuIcon = false;

            Action = new ActionManager();
            // Each Add receives the context-menu item and the toolbar button of one action, and
            // the returned object's Click gets the handler; the enabling code further down touches
            // only the context-menu items.
            Action.Add(cmnNewFolder, mnNewFolder).Click += ActionNewFolder_Click;              //Neuer Ordner
            Action.Add(cmnDeleteFolder, mnDeleteFolder).Click += ActionDeleteFolder_Click;     //Ordner löschen
            Action.Add(cmnNewClient, mnNewClient).Click += AddClient_Click;              //Neue Person
            Action.Add(cmnEditClient, mnEditClient).Click += EditClient_Click;           //Person bearbeiten
            Action.Add(cmnDeleteClient, mnDeleteClient).Click += DeleteClient_Click;     //Person löschen
        }
        #endregion

        #region Properties
        /// <summary>
        /// Last single person selected in the list; it stays set when the selection becomes empty
        /// or multiple, and is null if no single person was ever selected.
        /// </summary>
        public symevioClientItem Client
        {
            get { return _selectedClient; }
        }

        /// <summary>
        /// Always false.
        /// </summary>
        public bool GocharVisible
        {
            get
            {
                return false;
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Returns null for Cancel and for any result other than OK, so callers must check for
        /// null. CheckOK runs before ShowDialog so the OK button starts in the right state.
        /// </summary>
        public symevioClientCollection Init(bool MultiMode)
        {
            this.MultiMode = MultiMode;
            MultiModeL.Visible = MultiMode;
            Liste.MultiSelect = MultiMode;

            Liste.LoadData();
            Tree.BuildTree();
            Tree.SelectClientNodeID(null, LastUsedFolderID);
            CheckOK();
            switch (ShowDialog())
            {
                case DialogResult.OK:
                    {
                        symevioClientCollection result = Liste.CreateSelectedClients();
                        // Only a single pick is stored as the last client; picking two saves
                        // nothing.
                        if (result.Count == 1)
                        {
                            DataCmd.Item.SaveLastClients(result[0].ClientID);
                        }
                        return result;
                    }
                case DialogResult.Cancel:
                    return null;
                default:
                    return null;
            }
        }
        #endregion

        #region Event Methods
        /// <summary>
        /// Multi mode counts SelectedIndices, single mode counts SelectedClients; for example, two
        /// selected clients in single mode leave OK disabled. Callers here ignore the returned
        /// value.
        /// </summary>
        private bool CheckOK()
        {
            if (MultiMode)
            {
                OKB.Enabled = Liste.SelectedIndices.Count > 0;
            }
            else
            {
                OKB.Enabled = Liste.SelectedClients.Count == 1;
            }
            return OKB.Enabled;
        }

        /// <summary>
        /// Closes with OK only when a person is selected; the dialog stays open, for example, when a
        /// double-click lands on empty space.
        /// </summary>
        private void OKB_Click(object sender, EventArgs e)
        {
            if (Liste.SelectedClients.Count != 0)
                this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Empties the list selection before the tree moves to another node, so no selection from
        /// the previous folder carries over.
        /// </summary>
        private void Tree_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            Liste.SelectedIndices.Clear();
        }

        private void Tree_ClientNodeSelected(object sender, ClientNodeSelectedEventArgs e)
        {
            Liste.Node = e.Node;
            // Without a client node every folder action and new-person is disabled, and
            // LastUsedFolderID keeps its previous value.
            if (Tree.SelectedClientNode == null)
            {
                cmnNewFolder.Enabled = false;
                cmnDeleteFolder.Enabled = false;
                cmnNewClient.Enabled = false;
                cmnRenameFolder.Enabled = false;
                return;
            }
            // Each flag is tested with a bitwise AND on the node's Permissions; renaming reuses
            // the DeleteFolder flag.
            cmnNewFolder.Enabled = ((Tree.SelectedClientNode.Permissions & symevioClientNodeSecurity.EditChildFolders) > 0);
            cmnDeleteFolder.Enabled = ((Tree.SelectedClientNode.Permissions & symevioClientNodeSecurity.DeleteFolder) > 0);
            cmnNewClient.Enabled = ((Tree.SelectedClientNode.Permissions & symevioClientNodeSecurity.CreateClient) > 0);
            cmnRenameFolder.Enabled = ((Tree.SelectedClientNode.Permissions & symevioClientNodeSecurity.DeleteFolder) > 0);


            LastUsedFolderID=e.Node.NodeID;
        }

        private void Liste_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Editing needs exactly one person, deleting at least one.
            cmnEditClient.Enabled = (Liste.SelectedClients.Count == 1);
            cmnDeleteClient.Enabled = (Liste.SelectedClients.Count > 0);
            CheckOK();

            // With zero or several persons selected, the preview is cleared, and _selectedClient
            // keeps its last single selection.
            if (Liste.SelectedClients.Count != 1)
            {
                horoscope1.HkBase.CreateView(null, false, true);
                return;
            }

            _selectedClient = Liste.SelectedClients[0].CreateClientItem();
            horoscope1.HkBase.CreateView(_selectedClient, false, true);
        }

        private void Liste_DoubleClick(object sender, EventArgs e)
        {
            // Goes through OKB_Click so the same selection check applies; PerformClick does
            // nothing while the button is disabled.
            OKB.PerformClick();
        }

        private void ClientPosC_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckOK();
        }

        private void PrashnasC_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckOK();
        }
        private void txtPersonSuche_TextChanged(object sender, EventArgs e)
        {
            // Every text change replaces the list's name filter.
            Liste.NameFilter = txtPersonSuche.Text;
        }
        #endregion

        #region Event Methods (Zusammenspiel der Controls)

        private void ActionNewFolder_Click(object sender, EventArgs e)
        {
            ClientNodeForm form = new ClientNodeForm();
            if (form.ShowDialog() == DialogResult.OK)
            {
                // Creates the folder from the dialog's title and description; the dialog is
                // disposed whether or not OK was chosen.
                Tree.InsertClientNode(form.TitelE.Text, form.BeschreibungE.Text);
            }
            form.Dispose();
        }
        private void ActionDeleteFolder_Click(object sender, EventArgs e)
        {
            // Only Yes deletes; No and Cancel both leave the folder as it is.
            if (MessageBox.Show(Lang.ClientsDeleteFolderAndMove, Lang.ClientsDeleteFolderAndMoveTitle,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning)
                == DialogResult.Yes)
            {
                Tree.DeleteClientNode();
            }
        }
        private void cmnRenameFolder_Click(object sender, EventArgs e)
        {
            if (Tree.SelectedNode == null) return;
            Tree.SelectedNode.BeginEdit();
        }
        private void DeleteClient_Click(object sender, EventArgs e)
        {
            frmDeleteClient form = new frmDeleteClient();
            bool deleteClients;
            // The first argument is true only when the list shows a node of type Normal; the out
            // value then chooses between deleting the persons and only removing them from the
            // folder.
            if (form.Init(Liste.Node != null && Liste.Node.Typ == symevioClientNodeType.Normal,
                    out deleteClients))
            {
                if (deleteClients)
                {
                    Liste.DeleteClients();
                }
                else
                {
                    Liste.RemoveClientsFolder();
                }
            }
        }
        private void EditClient_Click(object sender, EventArgs e)
        {
            if (Liste.SelectedClients.Count != 1)
                return;
            ClientEditForm form = new ClientEditForm();
            bool modified;
            int client = Liste.SelectedClients[0].ClientID;
            // The list reloads only when Init returns true, while open windows are refreshed
            // whenever modified is set, independently of that result.
            if (form.Init(client, ClientEditForm.EditPage.Person, out modified))
            {
                Liste.LoadClients();
            }

            if (modified)
                Program.WinManager.UpdateClientsInWindows(client );

            form.Dispose();
        }
        private void AddClient_Click(object sender, EventArgs e)
        {
            int? client = null;
            int? folder = null;
            // A NodeID below zero leaves folder null, so the person is created without a folder.
            if (Tree.SelectedClientNode.NodeID > -1)
            {
                folder = Tree.SelectedClientNode.NodeID;
            }
            frmClientCreate form = new frmClientCreate();
            client = form.StartEdit(folder);
            form.Dispose();
            if (client != null)
            {
                MessageBox.Show(string.Format(Lang.ClientsPersonSaved, Tree.SelectedClientNode.Caption), Lang.ClientsPersonSavedTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                ClientEditForm eForm = new ClientEditForm();
                bool changed;
                // The new person is opened on the person page right after the notice; its result
                // is ignored, and the selection is cleared before the list reloads.
                eForm.Init(client.Value, ClientEditForm.EditPage.Person, out changed);
                eForm.Dispose();
                Liste.SelectedIndices.Clear();
                Liste.LoadClients();
            }
        }
        #endregion
    }
}
