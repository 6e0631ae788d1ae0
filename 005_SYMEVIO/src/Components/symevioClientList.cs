/*
 * A virtual-mode details list of clients, plus the collection and item types that turn DataTable
 * rows into display items. Setting Node, setting NameFilter or clicking a column header leads to
 * LoadClients. LoadClients reads a DataTable through DataCmd according to the node type, refills
 * ClientItems and sets VirtualListSize to its count. OnRetrieveVirtualItem then builds each
 * visible row on demand from ClientItems by index. The selection is mirrored into
 * fSelectedClients, which delete, folder removal, dragging and CreateSelectedClients all read.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SYMEVIOCore;
using SYMEVIO.Code;

using TorraVex.Date;

namespace SYMEVIO.Components
{
    public class symevioClientList : ListView
    {
        /// <summary>
        /// Backing store for the virtual rows: row i of the list is ClientItems[i], and
        /// VirtualListSize is set to its Count after every load.
        /// </summary>
        private symevioClientDisplayCollection ClientItems;
        /// <summary>
        /// Current node; null means the list is shown empty.
        /// </summary>
        private symevioClientNode fNode;
        /// <summary>
        /// Passed to readClients for Normal and All nodes; readLastClients does not take it.
        /// </summary>
        private string _nameFilter;
        /// <summary>
        /// Rebuilt from SelectedIndices on each selection change and cleared when the node is set
        /// to null.
        /// </summary>
        private symevioClientDisplayCollection fSelectedClients;
        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The setter reloads every time, even when the same node is assigned again.
        /// </summary>
        public symevioClientNode Node
        {
            get { return fNode; }
            set { SetNode(value); }
        }

        /// <summary>
        /// The setter reloads only when a node is set and its type is not LastClients.
        /// </summary>
        public string NameFilter
        {
            get { return _nameFilter; }
            set { SetNameFilter(value); }
        }

        public symevioClientDisplayCollection SelectedClients
        {
            get { return fSelectedClients; }
        }

        /// <summary>
        /// Image indexes 0 to 2 set here are the ones picked by the gender switch in
        /// OnRetrieveVirtualItem.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(symevioClientList));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ico_person_u16.png");
            this.imageList1.Images.SetKeyName(1, "ico_person_m16.png");
            this.imageList1.Images.SetKeyName(2, "ico_person_w16.png");
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sort column name passed to readClients; OnColumnClick changes it.
        /// </summary>
        private string OrderField = "lastname";

        public symevioClientList()
        {

            ClientItems = new symevioClientDisplayCollection();
            fSelectedClients = new symevioClientDisplayCollection();

            fNode = null;

            // Must run before SmallImageList is assigned, because imageList1 is created here.
            InitializeComponent();

            this.SmallImageList = this.imageList1;
            // In virtual mode rows are not kept in Items; each one is built in
            // OnRetrieveVirtualItem.
            this.VirtualMode = true;
            this.HideSelection = false;
            this.GridLines = true;
            this.FullRowSelect = true;
            this.MultiSelect = false;
            this.View = View.Details;


            // Column order must match the sub-item order in OnRetrieveVirtualItem and the column
            // indexes in OnColumnClick.
            this.Columns.Add(Lang.Name, 140, HorizontalAlignment.Left);
            this.Columns.Add(Lang.Birthplace, 120, HorizontalAlignment.Left);
            this.Columns.Add(Lang.Birthdate, 140, HorizontalAlignment.Right);
            this.Columns.Add(Lang.Folder, 130, HorizontalAlignment.Left);
            this.Columns.Add(Lang.Place, 30, HorizontalAlignment.Left);
        }

        /// <summary>
        /// Passing null empties the list and the selection.
        /// </summary>
        public void LoadData()
        {
            SetNode(null);
        }

        /// <summary>
        /// Rebuilds a client item for each selected row by its id; items whose CreateClientItem
        /// returns null are skipped, so the result can be shorter than the selection, and an empty
        /// selection gives an empty collection.
        /// </summary>
        public SYMEVIOCore.symevioClientCollection CreateSelectedClients()
        {
            SYMEVIOCore.symevioClientCollection Col = new symevioClientCollection();
            SYMEVIOCore.symevioClientItem Itm;

            foreach (symevioClientDisplayItem o in fSelectedClients)
            {
                Itm = o.CreateClientItem();
                if (Itm != null)
                {
                    Col.Add(Itm);
                }
            }

            return Col;
        }

        private void SetNode(symevioClientNode Node)
        {
            fNode = Node;
            LoadClients();
        }

        private void SetNameFilter(string Filter)
        {
            this._nameFilter = Filter;
            if ((Node != null))
            {
                if (Node.Typ != symevioClientNodeType.LastClients)
                    LoadClients();
            }
        }

        #region item-interface

        public void LoadClients()
        {
            this.BeginUpdate();

            // With no node the list is cleared, scrolled to the top and its size set to zero
            // without any data read.
            if (Node == null)
            {
                ClientItems.Clear();
                fSelectedClients.Clear();
                TopItem = null;
                VirtualListSize = ClientItems.Count;
                this.EndUpdate();
                this.Refresh();
                return;
            }

            this.TopLevelControl.Cursor = Cursors.WaitCursor;
            // DoEvents lets the wait cursor show before the read runs.
            Application.DoEvents();

            System.Data.DataTable t = null;
            try
            {
                // All passes -1 as the node id. A node type not listed here leaves ClientItems as
                // it was.
                switch (Node.Typ)
                {
                    case symevioClientNodeType.Normal:
                        t = DataCmd.Item.readClients(Node.NodeID, _nameFilter, OrderField);
                        ClientItems.Fill(t);
                        break;
                    case symevioClientNodeType.LastClients:
                        t = DataCmd.Item.readLastClients();
                        ClientItems.Fill(t);
                        break;
                    case symevioClientNodeType.All:
                        t = DataCmd.Item.readClients(-1, _nameFilter, OrderField);
                        ClientItems.Fill(t);
                        break;
                }
            }
            catch
            {
                // Restores the cursor and ends the update before rethrowing; VirtualListSize is
                // not changed on this path.
                this.TopLevelControl.Cursor = Cursors.Default;
                this.EndUpdate();
                throw;
            }
            finally
            {
                // The table is disposed whether or not the read failed; ClientItems holds its own
                // converted items.
                if (t != null) 
                    t.Dispose();
            }

            this.TopLevelControl.Cursor = Cursors.Default;

            // Scrolls to the first row only when the list shrinks and the new result is not empty:
            // 50 rows shown and 10 loaded gives EnsureVisible(0), then a size of 10.
            if ((ClientItems.Count > 0) && (VirtualListSize > 0))
                if (VirtualListSize > ClientItems.Count)
                        this.EnsureVisible(0);

            VirtualListSize = ClientItems.Count;
            this.EndUpdate();
            this.Refresh();
        }

        /// <summary>
        /// Deletes each selected client by id, then reloads the list.
        /// </summary>
        public void DeleteClients()
        {
            if (fSelectedClients.Count == 0)
                return;

            foreach (symevioClientDisplayItem o in fSelectedClients)
            {
                DataCmd.Item.deleteClient(o.ClientID);
            }

            LoadClients();
        }

        public void RemoveClientsFolder()
        {
            if (fSelectedClients.Count == 0)
                return;

            foreach (symevioClientDisplayItem o in fSelectedClients)
            {
                // Moves each selected client to folder -1, then reloads the list.
                DataCmd.Item.moveClient(o.ClientID, -1);
            }

            LoadClients();
        }


        /// <summary>
        /// The base call runs first, so an item supplied by an event handler is kept. An index at
        /// or past ClientItems.Count gets no item.
        /// </summary>
        protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
        {
            // Provide the ListViewItem for the specified index.
            base.OnRetrieveVirtualItem(e);

            if (e.Item != null)
                return;

            if (e.ItemIndex >= ClientItems.Count)
                return;

            symevioClientDisplayItem Item = ClientItems[e.ItemIndex];

            e.Item = new ListViewItem(Item.DisplayName);
            e.Item.SubItems.Add(Item.City);
            e.Item.SubItems.Add(Item.BirthDateLocal.ToDateTimeString(AstroDate.AstroDateFormatLevel.Medium));
            e.Item.SubItems.Add(Item.NodeCaption);

            // Shows "M" when IsUserCity is true, otherwise "O".
            e.Item.SubItems.Add(Item.IsUserCity ? "M" : "O");

            switch (Item.Gender)
            {
                case GenderType.Male:
                    e.Item.ImageIndex = 1;
                    break;
                case GenderType.Female:
                    e.Item.ImageIndex = 2;
                    break;
                default:
                    e.Item.ImageIndex = 0;
                    break;
            }

            // The Tag lets callers get the display item back from a row.
            e.Item.Tag = Item;
        }

        #endregion item-interface

        #region eventhandlers


        /// <summary>
        /// Stops at the first selected index that lies past ClientItems, so entries after it are
        /// not added.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            fSelectedClients.Clear();

            for (int i = 0; i < SelectedIndices.Count; i++)
            {
                if (SelectedIndices[i] >= ClientItems.Count)
                    break;

                fSelectedClients.Add(ClientItems[SelectedIndices[i]]);
            }

            base.OnSelectedIndexChanged(e);
        }

        

        /// <summary>
        /// Columns 0 to 4 map to sort fields; any other index keeps the previous OrderField. The
        /// list is then reloaded for the current node.
        /// </summary>
        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);

            switch (e.Column)
            {
                case 0:
                    OrderField = "lastname";
                    break;
                case 1:
                    OrderField = "city";
                    break;
                case 2:
                    OrderField = "jddate";
                    break;
                case 3:
                    OrderField = "caption";
                    break;
                case 4:
                    OrderField = "isusercity";
                    break;
            }

            SetNode(fNode);
        }
        
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);

            // The drag data is the fSelectedClients collection itself, offered with the Move
            // effect.
            if (this.SelectedIndices.Count > 0)
                this.DoDragDrop(fSelectedClients, DragDropEffects.Move);
        }


        #endregion

    }

    public class symevioClientDisplayCollection : List<symevioClientDisplayItem>
    {
        /// <summary>
        /// Linear search returning the first item with the id, or null when none matches.
        /// </summary>
        public symevioClientDisplayItem FindByClientID(int ClientID)
        {
            foreach (symevioClientDisplayItem o in this)
                if (o.ClientID == ClientID)
                    return o;

            return null;
        }

        /// <summary>
        /// Clears first, then adds one item per row, each built from that row converted to a
        /// Hashtable.
        /// </summary>
        public void Fill(DataTable Table)
        {
            Clear();

            foreach (DataRow r in Table.Rows)
            {
                Add(new symevioClientDisplayItem(TorraVex.BaseDataManager.ConvertDataRowToHashtable(r)));
            }
        }

        public symevioClientDisplayCollection() : base()
        {
            
        }
        public symevioClientDisplayCollection(DataTable Tab) : base()
        {
            Fill(Tab);
        }

    }

    /// <summary>
    /// Fields are set only in the constructor and exposed read-only.
    /// </summary>
    public class symevioClientDisplayItem
    {
        protected int _clientID;
        private AstroDate _birthDateLocal;
        private string _displayName;
        private string _city;
        private bool _isUserCity;
        private SYMEVIOCore.GenderType _gender;

        public int ClientID
        {
            get { return _clientID; }
        }

        public AstroDate BirthDateLocal
        {
            get { return _birthDateLocal; }
        }

        public string DisplayName
        {
            get { return _displayName; }
        }

        public string City
        {
            get { return _city; }
        }

        public bool IsUserCity
        {
            get { return _isUserCity; }
        }

        public SYMEVIOCore.GenderType Gender
        {
            get { return _gender; }
        }

        public int? NodeID
        {
            get { return _nodeID; }
        }

        public string NodeCaption
        {
            get { return _nodeCaption; }
        }

        public override string ToString()
        {
            return this._displayName;
        }


        /// <summary>
        /// A row without a nodeid column keeps a null NodeID and an empty NodeCaption.
        /// </summary>
        int? _nodeID = null;
        string _nodeCaption = "";

        /// <summary>
        /// A null row leaves every field at its default.
        /// </summary>
        public symevioClientDisplayItem(System.Collections.Hashtable Row)
        {
            if (Row == null) return;

            // Requires the keys id, lastname, firstname, jddate, city, country, isusercity and
            // gender; nodeid and caption are read only when nodeid is present.
            _clientID = System.Convert.ToInt32(Row["id"]);
            _displayName = Row["lastname"].ToString();
            string firstName = Row["firstname"].ToString();

            // Lastname "X" with firstname "Y" gives "X, Y"; an empty firstname gives "X".
            if (firstName.Length > 0)
                _displayName = _displayName + ", " + firstName;

            _birthDateLocal = new AstroDate(TorraVex.Conv.ToDouble(Row["jddate"]));
            // The separator is always added, so an empty city gives ", " followed by the country.
            _city = Row["city"].ToString() + ", " + Row["country"].ToString();
            _isUserCity = TorraVex.Conv.ToBool(Row["isusercity"]);

            if (Row.ContainsKey("nodeid"))
            {
                // A DBNull node id becomes null instead of failing in the conversion.
                if (!System.Convert.IsDBNull(Row["nodeid"]))
                    _nodeID = System.Convert.ToInt32(Row["nodeid"]);
                else
                    _nodeID = null;

                _nodeCaption = TorraVex.Conv.ToString(Row["caption"], "");
            }

            // The stored integer is cast straight to GenderType.
            _gender = (GenderType)System.Convert.ToInt32(Row["gender"]);
        }

        /// <summary>
        /// Loads a full client item by id through FromID.
        /// </summary>
        public symevioClientItem CreateClientItem()
        {
            return symevioClientItem.FromID(this._clientID);
        }

        
    }

}
