/*
 * Shows client folders as a tree loaded through DataCmd.Item.readClientNodes. Each TreeNode's Tag
 * holds its symevioClientNode. Selecting a node stores that folder and raises ClientNodeSelected.
 * Insert and delete act on the stored folder and rebuild the whole tree. A dragged folder is moved
 * and the tree rebuilt, while dropped client items are moved and the current selection
 * re-announced. CheckDrop judges both kinds of drop, and label edits, from the folders' permission
 * flags.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using SYMEVIO.Code;
using SYMEVIOCore;

namespace SYMEVIO.Components
{
    /// <summary>
    /// Every TreeNode it creates carries a symevioClientNode in Tag, and the lookup and drop code
    /// casts Tag on that basis.
    /// </summary>
    public class symevioClientTree : TreeView
    {
        #region Event Handling

        /// <summary>
        /// Raised from OnAfterSelect with the chosen folder, and raised again after client items
        /// are dropped so listeners can reload that folder's contents.
        /// </summary>
        public event ClientNodeSelectedEventHandler ClientNodeSelected;
        #endregion
        
        /// <summary>
        /// Written only in OnAfterSelect. BuildTree does not reset it, so after a rebuild it can
        /// still refer to an item from the previous load until another node is selected.
        /// </summary>
        private symevioClientNode fSelectedClientNode;
        public symevioClientNode SelectedClientNode { get { return fSelectedClientNode; } }

        /// <summary>
        /// Flat list of every loaded folder. RecBuildTree asks it for the children of each parent,
        /// and BuildTree clears and refills it on each rebuild.
        /// </summary>
        private symevioClientNodeCollection NodeListe;

        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Image indices 0, 1 and 2 named here are the ones RecBuildTree assigns to nodes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(symevioClientTree));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ico_folder_special16.png");
            this.imageList1.Images.SetKeyName(1, "ico_folder_closed16.png");
            this.imageList1.Images.SetKeyName(2, "ico_folder_open16.png");
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The tree stays empty until BuildTree is called. NodeListe exists before that, so a
        /// rebuild can clear and fill it.
        /// </summary>
        public symevioClientTree()
        {
            this.fSelectedClientNode = null;
            this.NodeListe = new symevioClientNodeCollection();

            InitializeComponent();

            //Drag & Drop
            this.AllowDrop = true;

            // Editing is switched on for all nodes, and OnBeforeLabelEdit then cancels it per node
            // from the permissions.
            this.LabelEdit = true;
            // Keeps the selected folder highlighted while focus is in another control.
            this.HideSelection = false;

            // Imagelist

            this.ImageList = this.imageList1;
        }

        /// <summary>
        /// True only for nodes whose Tag holds a symevioClientNode.
        /// </summary>
        private bool NodeValid(TreeNode Node)
        {
            return Node != null &&
                Node.Tag != null &&
                Node.Tag is symevioClientNode;
        }

        /// <summary>
        /// Unchecked cast, so callers run NodeValid first.
        /// </summary>
        private symevioClientNode GetClientNode(TreeNode Node)
        {
            return (symevioClientNode)Node.Tag;
        }

        /// <summary>
        /// Depth-first search that starts at the root when Nodes is null. Each node's subtree is
        /// searched before its next sibling, so an ID under the first root node is found before the
        /// second root node is examined. On the first match it sets SelectedNode, which runs
        /// OnAfterSelect and can raise ClientNodeSelected, then scrolls the node into view and
        /// returns true through every level of recursion.
        /// </summary>
        public bool SelectClientNodeID(TreeNodeCollection Nodes, int NodeID)
        {
            if (Nodes == null)
                Nodes = this.Nodes;

            foreach (TreeNode _node in Nodes)
            {
                // Casts without the NodeValid check, so every node in the tree must carry a
                // symevioClientNode tag.
                symevioClientNode _cnode = (symevioClientNode)_node.Tag;
                if (_cnode.NodeID == NodeID)
                {
                    this.SelectedNode = _node;
                    _node.EnsureVisible();
                    return true;
                }
                else if (this.SelectClientNodeID(_node.Nodes, NodeID))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Order matters: both the tree and NodeListe are emptied before the new data is read. The
        /// DataTable is disposed once NodeListe has been filled from it. The recursion then starts
        /// from a null parent, so whatever GetChilds returns for null becomes the root level.
        /// </summary>
        public void BuildTree()
        {
            this.Nodes.Clear();
            this.NodeListe.Clear();

            System.Data.DataTable _cnodes = DataCmd.Item.readClientNodes();
            NodeListe.Fill(_cnodes);
            _cnodes.Dispose();

            this.Nodes.Clear();
            this.RecBuildTree(null, null);

            this.ExpandAll();
        }

        /// <summary>
        /// Adds each child of PItem under PNode, or at the top of the tree when PNode is null. It
        /// then recurses, so the recursion depth equals the folder depth.
        /// </summary>
        private void RecBuildTree(symevioClientNode PItem, TreeNode PNode)
        {
            symevioClientNodeCollection _childs = NodeListe.GetChilds(PItem);
            foreach (symevioClientNode _child in _childs)
            {
                TreeNode _new;
                if (PNode != null)
                    _new = PNode.Nodes.Add(_child.Caption);
                else
                    _new = this.Nodes.Add(_child.Caption);
                // Special folders get image 1 and image 2 when selected; all other folders get
                // image 0.
                if (_child.Typ == symevioClientNodeType.Special)
                {
                    _new.ImageIndex = 1;
                    _new.SelectedImageIndex = 2;
                }
                else
                {
                    _new.ImageIndex = 0;
                }

                // The Tag is set before recursing, so every node carries its item, as
                // SelectClientNodeID and CheckDrop expect.
                _new.Tag = _child;
                this.RecBuildTree(_child, _new);
            }
        }

        /// <summary>
        /// Creates the new folder under the stored selection and reloads the whole tree. It does
        /// nothing when no folder has been stored yet.
        /// </summary>
        public void InsertClientNode(string Caption, string Description)
        {
            if (this.fSelectedClientNode == null)
                return;

            DataCmd.Item.insertClientNode(fSelectedClientNode.NodeID, Caption, Description);

            this.BuildTree();
        }

        /// <summary>
        /// The selected folder must have a ParentNode. Its ID is read before the delete and the
        /// rebuild, so the parent can be selected afterwards and listeners are told about it.
        /// </summary>
        public void DeleteClientNode()
        {
            if (this.fSelectedClientNode == null)
                return;

            int parent = fSelectedClientNode.ParentNode.NodeID;
            DataCmd.Item.deleteClientNode(fSelectedClientNode.NodeID);

            this.BuildTree();
            this.SelectClientNodeID(null, parent);
        }

        /// <summary>
        /// The folder is stored only when a handler is subscribed to ClientNodeSelected. Without
        /// one, fSelectedClientNode stays as it was, and InsertClientNode and DeleteClientNode act
        /// on that older value.
        /// </summary>
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);

            if (this.NodeValid(e.Node) && ClientNodeSelected != null)
            {
                fSelectedClientNode = this.GetClientNode(e.Node);
                ClientNodeSelected(this, new ClientNodeSelectedEventArgs(fSelectedClientNode));
            }
        }

        /// <summary>
        /// All outputs are reset first, so a rejected drop leaves them null and at most one source
        /// kind is filled. A dragged TreeNode is accepted when a node lies under the cursor and is
        /// not the source, the target's NodeIsParent does not report the source, the source has
        /// EditFolderItem and the target has WriteFolder. A non-empty
        /// symevioClientDisplayCollection needs only EditFolder on the target.
        /// </summary>
        private bool CheckDrop(DragEventArgs e, out TreeNode SourceNode, out TreeNode DestNode, out symevioClientNode SourceNodeItem, out symevioClientDisplayCollection SourceListItems)
        {
            SourceNode = null;
            DestNode = null;
            SourceNodeItem = null;
            SourceListItems = null;

            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                SourceNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
                SourceNodeItem = (symevioClientNode)SourceNode.Tag;
                // Drag event coordinates are in screen space, so they are converted before
                // hit-testing the tree.
                Point _pos = this.PointToClient(new Point(e.X, e.Y));
                DestNode = this.GetNodeAt(_pos);
                if (DestNode == null)
                    return false;
                symevioClientNode _destitem = (symevioClientNode)DestNode.Tag;

                if (_destitem.NodeIsParent(SourceNodeItem))
                    return false;

                if (DestNode != null && DestNode != SourceNode &&
                    (SourceNodeItem.Permissions & symevioClientNodeSecurity.EditFolderItem) > 0 &&
                    (_destitem.Permissions & symevioClientNodeSecurity.WriteFolder) > 0)
                    return true;
                else
                    return false;
            }
            else if (e.Data.GetDataPresent(typeof(symevioClientDisplayCollection)))
            {
                SourceListItems = (symevioClientDisplayCollection)e.Data.GetData(typeof(symevioClientDisplayCollection));
                Point _pos = this.PointToClient(new Point(e.X, e.Y));
                DestNode = this.GetNodeAt(_pos);
                if (DestNode == null)
                    return false;
                symevioClientNode _destitem = (symevioClientNode)DestNode.Tag;

                if (SourceListItems != null && DestNode != null && SourceListItems.Count > 0 &&
                     (_destitem.Permissions & symevioClientNodeSecurity.EditFolder) > 0)
                    return true;
                else
                    return false;
            }

            return false;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        /// <summary>
        /// The TreeNode itself is the drag data, which is what CheckDrop's first branch looks for
        /// by type.
        /// </summary>
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);

            TreeNode _node = (TreeNode)e.Item;
            if (_node != null)
                this.DoDragDrop(_node, DragDropEffects.Move);
        }

        /// <summary>
        /// Runs repeatedly while the cursor moves. The effect is reset to None on each call, so it
        /// shows Move only over a target CheckDrop accepts.
        /// </summary>
        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            e.Effect = DragDropEffects.None;
            TreeNode _source, _dest;
            symevioClientNode _sourceitem;
            symevioClientDisplayCollection _sourcelistitems;

            if (this.CheckDrop(e, out _source, out _dest, out _sourceitem, out _sourcelistitems))
                e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// CheckDrop runs again here to obtain the source and target. Because it fills only one
        /// source kind, a non-null _source means a folder move, which rebuilds the tree. Otherwise
        /// each client item is moved and the tree structure is left as it is.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            e.Effect = DragDropEffects.None;
            TreeNode _source, _dest;
            symevioClientNode _sourceitem;
            symevioClientDisplayCollection _sourcelistitems;

            if (this.CheckDrop(e, out _source, out _dest, out _sourceitem, out _sourcelistitems))
            {
                symevioClientNode _destitem = (symevioClientNode)_dest.Tag;
                if (_source != null)
                {
                    DataCmd.Item.moveClientNode(_sourceitem.NodeID, _destitem.NodeID);
                    BuildTree();
                }
                else if (_sourcelistitems != null)
                {
                    foreach (symevioClientDisplayItem _cd in _sourcelistitems)
                    {
                        DataCmd.Item.moveClient(_cd.ClientID, _destitem.NodeID);
                    }
                    // The current selection is re-announced so listeners reload the folder's
                    // client list after the move.
                    this.OnAfterSelect(new TreeViewEventArgs(this.SelectedNode));
                }
            }
        }

        /// <summary>
        /// An edit is allowed only when the item has every bit of DeleteFolder. Nodes without a
        /// client item are refused too. The base handler runs only for allowed edits, so
        /// BeforeLabelEdit subscribers never see refused ones.
        /// </summary>
        protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
        {
            symevioClientNode Item = null;

            if (NodeValid(e.Node))
            {
                Item = GetClientNode(e.Node);
                if (Item == null || (Item.Permissions & symevioClientNodeSecurity.DeleteFolder) != symevioClientNodeSecurity.DeleteFolder)
                {
                    e.CancelEdit = true;
                    return;
                }
            }
            else
            {
                e.CancelEdit = true;
                return;
            }
            e.CancelEdit = false;
            base.OnBeforeLabelEdit(e);
        }

        /// <summary>
        /// A null or empty label ends here without renaming and without calling the base handler.
        /// Otherwise the same permission check as OnBeforeLabelEdit guards the database rename. The
        /// tree is not rebuilt, so the node keeps the edited text.
        /// </summary>
        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Label))
                return;

            symevioClientNode Item = null;

            if (NodeValid(e.Node))
            {
                Item = GetClientNode(e.Node);
                if (Item == null || (Item.Permissions & symevioClientNodeSecurity.DeleteFolder) != symevioClientNodeSecurity.DeleteFolder)
                {
                    e.CancelEdit = true;
                    return;
                }
            }
            else
            {
                e.CancelEdit = true;
                return;
            }

            DataCmd.Item.renameClientNode(Item.NodeID, e.Label);

            base.OnAfterLabelEdit(e);
        }

    }

    #region Ergeignisargument-Klassen

    /// <summary>
    /// Carries the folder that was selected when ClientNodeSelected fired.
    /// </summary>
    public class ClientNodeSelectedEventArgs : EventArgs
    {
        private symevioClientNode fNode;

        public symevioClientNode Node
        {
            get { return fNode; }
        }

        public ClientNodeSelectedEventArgs(symevioClientNode ANode)
        {
            fNode = ANode;
        }
    }
    #endregion
}
