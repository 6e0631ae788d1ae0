/*
 * Builds an in-memory tree of client folders from a DataTable and answers lookups over it. Fill
 * clears the collection, adds a root node with ID 0 and limited permissions, then turns each row
 * into a node whose parent is looked up among the nodes already added. Nodes keep only a reference
 * to their parent, so GetChilds finds children by scanning the whole list, and NodeIsParent checks
 * ancestry by walking parent links upward.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SYMEVIO.Code
{
    public class symevioClientNodeCollection : List<symevioClientNode>
    {
        /// <summary>
        /// Linear scan that returns the first node with the given ID, or null; the root added by
        /// Fill has ID 0.
        /// </summary>
        public symevioClientNode FindNodeByID(int ID)
        {
            foreach (symevioClientNode CN in this)
            {
                if (ID == CN.NodeID)
                    return CN;
            }
            return null;
        }

        /// <summary>
        /// Compares parent references, not IDs, and returns only direct children in list order; a
        /// node with no children gives an empty collection.
        /// </summary>
        public symevioClientNodeCollection GetChilds(symevioClientNode PNode)
        {
            symevioClientNodeCollection res = new symevioClientNodeCollection();
            foreach (symevioClientNode CN in this)
            {
                if (CN.ParentNode == PNode)
                    res.Add(CN);
            }
            return res;
        }

        public void Fill(DataTable Table)
        {
            Clear();
            symevioClientNode DefaultNode = new symevioClientNode(symevioClientNodeType.All, symevioClientNodeSecurity.EditChildFolders | symevioClientNodeSecurity.CreateClient, 0, null, Lang.PromptAllPersons, Lang.AllPersons);
            Add(DefaultNode);
            symevioClientNode PNode = null;
            int iParentNodeID;
            symevioClientNode CN;
            foreach (DataRow Row in Table.Rows)
            {
                // A parentid of 0, or a parent not found among the rows already added, attaches
                // the row to the root. Parents must therefore come before their children in the
                // table's row order to be linked under them.
                iParentNodeID = Convert.ToInt32(Row["parentid"]);
                if (iParentNodeID == 0)
                    PNode = DefaultNode;
                else
                {
                    PNode = FindNodeByID(iParentNodeID);
                    if (PNode == null)
                        PNode = DefaultNode;
                }
                CN = new symevioClientNode(symevioClientNodeType.Normal, symevioClientNodeSecurity.All, Convert.ToInt32(Row["nodeid"]), PNode, Row["caption"].ToString(), Row["description"].ToString());
                Add(CN);
            }
        }
    }

    public class symevioClientNode
    {
        private symevioClientNodeType fTyp;
        private symevioClientNodeSecurity fPermissons;
        private int fNodeID;
        private symevioClientNode fParentNode;
        private string fCaption;
        private string fDescription;

        public symevioClientNodeType Typ
        {
            get { return fTyp; }
        }

        public symevioClientNodeSecurity Permissions
        {
            get { return fPermissons; }
        }

        public int NodeID
        {
            get { return fNodeID; }
        }

        public symevioClientNode ParentNode
        {
            get { return fParentNode; }
        }

        public string Caption
        {
            get { return fCaption; }
        }

        public string Description
        {
            get { return fDescription; }
        }

        /// <summary>
        /// True when PNode is any ancestor of this node, not just its direct parent; the walk
        /// starts at ParentNode, so a node never counts as its own parent.
        /// </summary>
        public bool NodeIsParent(symevioClientNode PNode)
        {
            if (PNode == null)
                return false;
            symevioClientNode CurNode = ParentNode;
            while (CurNode != null)
            {
                if (PNode == CurNode)
                    return true;
                CurNode = CurNode.ParentNode;
            }
            return false;
        }

        public symevioClientNode(symevioClientNodeType Typ, symevioClientNodeSecurity Permissions, int NodeID, symevioClientNode ParentNode, string Caption, string Description)
        {
            fTyp = Typ;
            fPermissons = Permissions;
            fNodeID = NodeID;
            fParentNode = ParentNode;
            fCaption = Caption;
            fDescription = Description;
        }

    }
}
