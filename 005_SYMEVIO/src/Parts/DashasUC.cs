/*
 * Shows a client's time periods as a lazily filled tree. Init builds a dalvinorDashas calculator
 * from the birth data, or from the first Varshphal date in Varshphal view. OpenDate and the menu
 * handlers then fetch a fresh or existing root from GetMahaDashas, let the DashaNode tree open the
 * wanted branch, and copy it into DashasT. Each tree node carries its DashaNode in Tag, and an
 * unloaded node gets a dummy child with a null Tag so it can still be expanded. BeforeExpand swaps
 * that dummy for real children and AfterCollapse discards them again. _rootLine, _dashas, _dmode
 * and the filter dates are shared by all these paths.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using VelteVo;
using TorraVex;
using TorraVex.Date;
using SYMEVIO.Code;
using SYMEVIOCore;
using System.Drawing;
using Infragistics.Win.UltraWinTree;

namespace SYMEVIO.Parts
{
    public partial class DashasUC : symevioPart
    {

        /// <summary>
        /// Event data for DashaNodeSelected; it only carries the DashaNode taken from the selected
        /// tree node's Tag and cannot be changed after construction.
        /// </summary>
        public class DashaSelectionEventArgs : EventArgs
        {
            private DashaNode _node;

            public DashaNode Node
            {
                get { return _node; }
            }

            public DashaSelectionEventArgs(DashaNode Node)
            {
                _node= Node;
            }
        
        }

        /// <summary>
        /// Root whose Nodes are the top-level periods shown in DashasT. It is replaced on every
        /// GetMahaDashas call, and it stays null until OpenDate, PrintNewTree, CalcLinesNearToday
        /// or FindGrahaCombination first sets it.
        /// </summary>
        private DashaNode _rootLine= null;
        internal DashaNode RootLine
        {
            get{ return _rootLine;}
        }
        /// <summary>
        /// In Varshphal view this holds VarshProgress, Fixed or Tajika, and mnuDashaMode shows it
        /// at index _dmode - 1. It is passed to the calculator and decides whether tree texts get
        /// an age prefix.
        /// </summary>
        private DashasVarshphalMode _dmode= DashasVarshphalMode.None; // Wenn None, dann nach beweglichen berechnen!
        internal DashasVarshphalMode DMode
        {
            get{ return _dmode;}
        }
        /// <summary>
        /// Calculator behind all tree contents. It is recreated in Init for ClientLoaded,
        /// ClientDateChanged and ViewModeChanged, and in mnuStartDate_Click, and it must exist
        /// before OpenDate runs.
        /// </summary>
        private dalvinorDashas _dashas= null;
        /// <summary>
        /// Lower and optional upper date limit handed to the calculator; a null maximum means the
        /// range is open-ended.
        /// </summary>
        private AstroDate _filterMinDate;
        private AstroDate? _filterMaxDate;

        /// <summary>
        /// Raised from DashasT_AfterSelect only when exactly one node is newly selected.
        /// </summary>
        public event EventHandler<DashaSelectionEventArgs> DashaNodeSelected;




        /// <summary>
        /// Part metadata is set before InitializeComponent. Caption holds three semicolon-separated
        /// entries, and the BTR combo is hidden when the licence lacks BTR.
        /// </summary>
        public DashasUC()
        {
            this._typ = PartType.Dashas; 
            this._singleInstanceOnly = false;
            this.Caption = "Dashas;Dashas;Dashas";
            this.OptimalSize.Width = 400;
            this.OptimalSize.Height = 300;

            InitializeComponent();
            if (!Licence.Item.HasBTR)
            {
                mnuBtrEvents.Visible = false;
            }
            //Home-Design Style ausschalten
            this.DashasT.UseAppStyling = false;
            // The tree font is read from the user settings each time the control is constructed.
            DashasT.Font = new Font(SYMEVIO.Properties.Settings.Default.DashasFontName, SYMEVIO.Properties.Settings.Default.DashasFontSize);

        }




        #region symevioPart



        /// <summary>
        /// Without a client, Init stops after base.Init and leaves the toolbar state as it was. BTR
        /// events are reloaded only on ClientLoaded, and SetDashaMenu runs at the end in every
        /// other case.
        /// </summary>
        public override void Init(PartUpdateMode Mode)
        {
            base.Init(Mode);

            if (this.Client == null)
            {
                return;
            }

            toolStrip1.Enabled = true;
            contextMenuStrip1.Enabled = true;

            if (Mode== PartUpdateMode.ClientLoaded)
            {
                LoadBtrEvents();
            }

            if (Mode == PartUpdateMode.ClientLoaded || Mode == PartUpdateMode.ClientDateChanged || Mode== PartUpdateMode.ViewModeChanged)
            {
                // Period start is the birth moment in Radix view. In Varshphal view its time is
                // replaced by the first Varshphal date, and _dmode falls back to VarshProgress
                // only when it is still None, so a mode picked in the combo survives this
                // reinitialisation.
                DatePosition startPos= this.Client.BirthData.PlaceLocal;
                if (this.Client.Mode== symevioClientItem.ViewMode.Varshphal)
                {
                    if (this._dmode == DashasVarshphalMode.None)
                    {
                        this._dmode = DashasVarshphalMode.VarshProgress;
                    }
                    startPos.SetTime(this.Client.FirstVarshphalDateLocal);
                }
                else
                {
                    this._dmode = DashasVarshphalMode.None;
                }
                // Every recalculation here resets the range to start at startPos with no end,
                // which discards a range set through mnuStartDate_Click.
                this._filterMinDate = startPos.Date;
                this._filterMaxDate = null;
                this._dashas= new dalvinorDashas(startPos, this.Client.OriginalBirthData.PlaceLocal, this._dmode, this._filterMinDate, this._filterMaxDate);
            }

            // Zeitstrahl
            if (Mode == PartUpdateMode.GocharDateSync) // Navigation im Zeitstrahl
            {
                // A transit navigation reuses the current root without rebuilding it, so branches
                // the user opened stay open.
                OpenDate(this.GocharDateInDashaTime, false);
            }
            else if (Mode == PartUpdateMode.ClientLoaded || Mode == PartUpdateMode.ClientDateChanged || Mode == PartUpdateMode.ViewModeChanged || Mode==PartUpdateMode.Repaint)
            {
                // Repaint joins the rebuilding modes here. The tree opens at the transit date when
                // the client has dated transit data, otherwise at the current time, and always
                // from a fresh root.
                if (this.Client.Mode== symevioClientItem.ViewMode.Radix)
                {
                    _dmode = DashasVarshphalMode.None; // muss nachberechnen
                    if (this.Client.HasGocharData && this.Client.GocharData.PlaceLocal.Date.HasValue) 
                    {
                        this.OpenDate(this.GocharDateInDashaTime, true);
                    
                    }
                    else
                    {
                        this.OpenDate(AstroDate.Now, true);
                    }
                }
                else if (this.Client.Mode== symevioClientItem.ViewMode.Varshphal)
                {
                    // The combo index is _dmode - 1. When the index actually changes, this
                    // assignment raises mnuDashaMode_SelectedIndexChanged, which stores the same
                    // mode and calls Init with ViewModeChanged again.
                    this.mnuDashaMode.SelectedIndex = ((int)this._dmode) - 1;

                    if (this.Client.HasGocharData && this.Client.GocharData.PlaceLocal.Date.HasValue) 
                    {
                        this.OpenDate(this.GocharDateInDashaTime, true);
                        
                    }
                    else
                    {
                        this.OpenDate(AstroDate.Now, true);
                    }
                }
            
            }

            SetDashaMenu();
        }


        /// <summary>
        ///Ausgewählte Haupt-Dashas nach oben rollen 
        /// </summary>
        public void DisplayCurrentNode()
        {
            if (this.DashasT.SelectedNodes.Count == 1) 
            {
                this.DashasT.SelectedNodes[0].BringIntoView(true);
            }
        }
        #endregion


        /// <summary>
        /// Menüeinträge je nach Modus ein/ausblenden
        /// </summary>
        private void SetDashaMenu()
        {
            // Radix view (None) enables the 120-division menus and the start-date button and hides
            // the mode combo. Any of the three Varshphal modes does the opposite, and other values
            // change nothing.
            switch (this._dmode)
            {
                case DashasVarshphalMode.None: // Kein VarshpalModus

                    this.mnuSet120Equal.Enabled = true;
                    this.mnuSet120Nearing.Enabled = true;
                    this.mnuDashaModeContainer.Visible = false;
                    this.mnuStartDate.Enabled = true;

                    break;

                case DashasVarshphalMode.VarshProgress: // Progressiver VarshPhal
                case DashasVarshphalMode.Fixed: // Animierter VarshPhal
                case DashasVarshphalMode.Tajika: // Tajika-Jahr
                    this.mnuSet120Equal.Enabled = false;
                    this.mnuSet120Nearing.Enabled = false;
                    this.mnuDashaModeContainer.Visible = true;
                    this.mnuStartDate.Enabled = false;
                    break;
            }
        
        }


        /// <summary>
        /// Refills the BTR combo with the client's BTRSimpleEvent objects, so the combo shows their
        /// ToString text. Without a licence or an event list, the method returns before clearing
        /// and the earlier items stay.
        /// </summary>
        private void LoadBtrEvents()
        {
            if (!Licence.Item.HasBTR)
            {
                return;
            }

            List<BTRSimpleEvent> btrevents= this.Client.BtrEvents;
            if (btrevents == null)
            {
                return;
            }
            this.mnuBtrEvents.BeginUpdate();
            this.mnuBtrEvents.Items.Clear();
            foreach (BTRSimpleEvent evt in btrevents)
            {
                this.mnuBtrEvents.Items.Add(evt);
            }
            this.mnuBtrEvents.EndUpdate();
        }




        #region Print
        /// <summary>
        /// Builds a tree of the top-level periods from a fresh root with no branch marked expanded.
        /// The tree is cleared even when no client is loaded.
        /// </summary>
        private void PrintNewTree()
        {
            this.DashasT.Nodes.Clear();

            if (this.Client == null)
            {
                return;
            }
            this._rootLine = this._dashas.GetMahaDashas();
            this.PrintDashaNodeCollection(null, this._rootLine.Nodes);
            this.AddDummyNodes(null);
        }



        /// <summary>
        /// Dasha im Baum anzeigen
        /// </summary>
        /// <param name="ParentNode"></param>
        /// <param name="PLines"></param>
        private void PrintDashaNodeCollection(UltraTreeNode ParentNode, List<DashaNode> PLines)
        {
            // Depth-first copy of DashaNodes into tree nodes, following only the Nodes that each
            // DashaNode has already loaded. Tag keeps the DashaNode by reference, which
            // FindNodeByResultLineRec and dummy detection rely on. In Radix view the text gets the
            // GetAgeEx result as a prefix; for a value of 34 the text reads "34 " followed by the
            // node's text.
            UltraTreeNode childpnode;
            int age;

            foreach (DashaNode cnode in PLines)
            {
                childpnode = new UltraTreeNode();

                childpnode.Text = cnode.ToString();
                if (this.DMode == DashasVarshphalMode.None)
                {
                    age = AstroDateFct.GetAgeEx(this.Client.BirthData.PlaceLocal.Date, cnode.DisplayDate);
                    childpnode.Text = age + " " + childpnode.Text;
                }
 
                childpnode.Tag = cnode;
                if (ParentNode == null)
                {
                    this.DashasT.Nodes.Add(childpnode);
                }
                else
                {
                    ParentNode.Nodes.Add(childpnode);
                }

                this.PrintDashaNodeCollection(childpnode, cnode.Nodes);
            }
        
        }




        /// <summary>
        /// Dummy-Nodes anhängen, damit Nodes als expanded darstellbar sind
        /// </summary>
        /// <param name="Nodes"></param>
        private void AddDummyNodes(TreeNodesCollection Nodes)
        {
            // A null collection means the tree's root nodes. The level test returns from the whole
            // loop, which also skips the remaining siblings of the same level. With MaxLevel 5,
            // nodes of Level 0 to 3 can receive a dummy, and the loop stops at the first node of
            // Level 4 or more.
            if (Nodes == null)
            {
                Nodes = this.DashasT.Nodes;
            }

            foreach (UltraTreeNode uNode in Nodes)
            {
                if (uNode.Level > this._dashas.MaxLevel -2)
                {
                    return;
                }
                if (uNode.Nodes.Count == 0)
                {
                    uNode.Nodes.Add(""); // muss nicht leeres zeichen sein. wird nur getestet, ob es überhaupt nodes gibt

                    // A null Tag is the dummy marker checked by DashasT_BeforeExpand and
                    // OpenTreeRec.
                    uNode.Nodes[0].Tag = null;
                }
                this.AddDummyNodes(uNode.Nodes); // höchstes level muss man nicht mehr nach dummy node anhängenn
            }
        }



        /// <summary>
        /// die obersten Dashas berechnen, deren Distanz zum Geburtstag möglichst kurz ist.
        /// </summary>
        /// <param name="Distances"></param>
        private void CalcLinesNearToday(long[] Distances)
        {
            // Opens branches of a fresh root by the given distances around the current time, then
            // prints them. OpenTreeRec marks the loaded branches expanded before the dummies are
            // added. Callers clear the tree and wrap this in BeginUpdate/EndUpdate, because
            // printing only appends.
            this._rootLine = this._dashas.GetMahaDashas();
            this._dashas.CalcLinesNearDateRec(AstroDate.Now, this._rootLine.Nodes, Distances);


            this.PrintDashaNodeCollection(null, this._rootLine.Nodes);
            this.OpenTreeRec(this.DashasT.Nodes);
            this.AddDummyNodes(null);

        }




        /// <summary>
        /// Dasha zum Datum im Baum anzeigen
        /// </summary>
        /// <param name="Date"></param>
        private void SelectDate(AstroDate Date)
        {
            // Looks up the period nearest to Date inside the currently loaded root and maps it to
            // its tree node. Nothing is selected when no node is displayed for it.
            DashaNode pl= this._rootLine.FindNearestDate(Date, true, true);
            // passende Linie suchen
            UltraTreeNode snode= this.FindNodeByResultLineRec(this.DashasT.Nodes, pl);
            if (snode != null)
            {
                // wenn gefunden, anzeigen und Linie Selektieren
                snode.BringIntoView(true);
                snode.Selected= true;
            }
        }


        /// <summary>
        /// Linie anhand es Displays suchen
        /// </summary>
        /// <param name="Nodes"></param>
        /// <param name="Line"></param>
        /// <returns></returns>
        private UltraTreeNode FindNodeByResultLineRec(TreeNodesCollection Nodes, DashaNode Line)
        {
            // Depth-first search that compares Tag with Line by reference. A null Line returns
            // null immediately, and dummy nodes never match a non-null Line.
            if (Line == null)
            {
                return null;
            }
            UltraTreeNode res;
            foreach (UltraTreeNode cnode in Nodes)
            {
                if ((DashaNode)cnode.Tag == Line)
                {
                    return cnode;
                }
                res= this.FindNodeByResultLineRec(cnode.Nodes, Line);
                if (res != null)
                {
                    return res;
                }
            }
            return null;
        }


        /// <summary>
        /// Nodes, deren Kinder bereits geladen sind (kein Dummy-Node), als Expanded markieren
        /// </summary>
        /// <param name="Nodes"></param>
        private void OpenTreeRec(Infragistics.Win.UltraWinTree.TreeNodesCollection Nodes)
        {
            // Expands only nodes whose first child is a real node, and descends only into those.
            // If setting Expanded raises BeforeExpand, that handler finds no dummy and returns
            // without reloading.
            if (Nodes == null)
            {
                Nodes = this.DashasT.Nodes;
            }


            foreach (UltraTreeNode uNode in Nodes)
            {
                if (uNode.Nodes.Count != 0 && uNode.Nodes[0].Tag != null)
                {
                    uNode.Expanded = true;
                    this.OpenTreeRec(uNode.Nodes);
                }
            }
        
        }




        #endregion

        /// <summary>
        /// Scrollt Dashas zu einem Datum
        /// </summary>
        /// <param name="Date"></param>
        /// <param name="Rebuild"></param>
        public void OpenDate(AstroDate Date, bool Rebuild)
        {
            // A fresh root is fetched when Rebuild is true or none exists yet. Otherwise the old
            // root is kept, so earlier opened branches are printed again. _rootLine.OpenDate opens
            // the path to Date and returns its node.
            if (this.Client == null)
            {
                return;
            }

            UltraTreeNode nd = null;
            if (Rebuild || this._rootLine == null)
            {
                this._rootLine = this._dashas.GetMahaDashas();
            }
            DashaNode dnd = this._rootLine.OpenDate(Date, null);
            this.DashasT.BeginUpdate();
            try
            {

                this.DashasT.Nodes.Clear();
                this.PrintDashaNodeCollection(null, this._rootLine.Nodes);
                this.OpenTreeRec(null); // evt. geöffnete öffnen
                this.AddDummyNodes(null);

                nd = this.FindNodeByResultLineRec(this.DashasT.Nodes, dnd);
            }
            finally
            {
                // EndUpdate runs in finally so that a failure while printing cannot leave the
                // tree's painting suspended.
                this.DashasT.EndUpdate();
            }
            if (nd != null)
            {
                nd.BringIntoView(true);
                nd.Selected = true;
            }
        }


        /// <summary>
        /// Requires exactly four lords; anything else returns without touching the tree.
        /// FindGrahaCombinationRec starts at depth 0 on a fresh root, and the node it returns is
        /// selected. OpenTreeRec is not called on this path.
        /// </summary>
        private void FindGrahaCombination(Planets[] Lords)
        {
            if (this.Client == null || Lords == null || Lords.Length != 4)
            {
                return;
            } 
            this._rootLine = this._dashas.GetMahaDashas();
            DashaNode lastnd = null;

            this.DashasT.BeginUpdate();

            try
            {
                lastnd = this._rootLine.FindGrahaCombinationRec(Lords, 0);

                this.DashasT.Nodes.Clear();
                this.PrintDashaNodeCollection(null, this._rootLine.Nodes);
                this.AddDummyNodes(null);
            }
            finally
            {
                this.DashasT.EndUpdate();
            }


            UltraTreeNode nd = this.FindNodeByResultLineRec(this.DashasT.Nodes, lastnd);
            if (nd != null)
            {
                nd.BringIntoView(true);
                nd.Selected = true;
            }        
        
        }


        #region Events

        private void DashasT_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            if (this.DashaNodeSelected != null && e.NewSelections.Count == 1)
            {
                this.DashaNodeSelected(this, new DashaSelectionEventArgs((DashaNode)e.NewSelections[0].Tag));
            }
        }


        /// <summary>
        /// Lazy loading: children are created only when the first child is a dummy. Open fills the
        /// DashaNode's Nodes, those are printed under the node, and dummies are added below them.
        /// Nodes that already hold real children are left unchanged, so they are never duplicated.
        /// </summary>
        private void DashasT_BeforeExpand(object sender, Infragistics.Win.UltraWinTree.CancelableNodeEventArgs e)
        {
            // wenn der erste Knoten Tag== NULL ist, handelt es sich un einen "Dummy"-Knoten
            if (e.TreeNode.Nodes.Count > 0 && e.TreeNode.Nodes[0].Tag == null) 
            {
                e.TreeNode.Nodes.Clear();
            }
            else
            {
                return;
            }
            DashaNode dnode = (DashaNode)e.TreeNode.Tag;
            dnode.Open();

            this.PrintDashaNodeCollection(e.TreeNode, dnode.Nodes);        
            this.AddDummyNodes(e.TreeNode.Nodes);

        }


        /// <summary>
        /// Removes the tree children and closes the DashaNode, so the next expand recomputes them.
        /// AddDummyNodes then runs over the sibling collection, which gives the collapsed node a
        /// dummy again so it stays expandable.
        /// </summary>
        private void DashasT_AfterCollapse(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
        {

            e.TreeNode.Nodes.Clear();
            DashaNode dnode = (DashaNode)e.TreeNode.Tag;
            dnode.Close();
            if (e.TreeNode.Parent != null)
            {
                this.AddDummyNodes(e.TreeNode.Parent.Nodes);
            }
            else
            {
                this.AddDummyNodes(this.DashasT.Nodes);
            }
        
        }


        /// <summary>
        /// The transit moment in the time of the periods: birth-place local time, which SetDashaDate turns back.
        /// </summary>
        private AstroDate GocharDateInDashaTime
        {
            // Converts the transit place-local time to UTC and then to birth place-local time. It
            // reads GocharData without checking it.
            get { return this.Client.BirthData.PlaceLocal.GetLocalDate(this.Client.GocharData.PlaceLocal.GetUTCDate()); }
        }

        /// <summary>
        /// Needs exactly one selected node. The period's DisplayDate is read as birth place-local
        /// time, and the atlas supplies the transit place's time data for that date. The same UTC
        /// instant is then expressed at the transit place: 06:00 at UTC+1 is 05:00 UTC and 10:30 at
        /// UTC+5:30. Sync forwards the date to the window only when one is set; otherwise the
        /// client's transit date is changed.
        /// </summary>
        private void SetDashaDate(bool Sync)
        {
            if (this.DashasT.SelectedNodes.Count != 1)
            {
                return;
            }
            DashaNode dnode= (DashaNode)this.DashasT.SelectedNodes[0].Tag;

            DatePosition dpos = this.Client.BirthData.PlaceLocal.AdjustTime(dnode.DisplayDate);
            DatePosition gdata = DataCmd.Item.Atlas.GetTimeData(this.Client.GocharData.Pos, dnode.DisplayDate).Value;

            DatePosition gmdate = gdata.AdjustTime(dpos.GetUTCDate());
            AstroDate locdate = gmdate.GetLocalDate();
            if (Sync)
            {
                if (this.SymevioWindow != null)
                {
                    this.SymevioWindow.Sync(this, locdate);
                }
            }
            else
            { 
                SetClientInfo(PartUpdateMode.GocharDateChanged, locdate);
            }
        }


        #endregion



        #region MenuItems

        private void mnuFullCollapse_Click(object sender, EventArgs e)
        {
            this.DashasT.BeginUpdate();
            this.DashasT.CollapseAll();
            this.DashasT.EndUpdate();
        }


        /// <summary>
        /// Jumps to the current time without a rebuild, keeping opened branches.
        /// </summary>
        private void mnuToday_Click(object sender, EventArgs e)
        {
            this.OpenDate(AstroDate.Now, false);
        }


        /// <summary>
        /// Jumps to the transit moment converted into birth place-local time, again without a
        /// rebuild.
        /// </summary>
        private void mnuGochar_Click(object sender, EventArgs e)
        {
            this.OpenDate(this.GocharDateInDashaTime, false);
        }


        /// <summary>
        /// Sends the selected period's date to the window instead of setting the client's transit
        /// date.
        /// </summary>
        private void mnuSync_Click(object sender, EventArgs e)
        { 
            this.SetDashaDate(true);
        }





        /// <summary>
        /// Ignored without a client, without a selection, or outside Varshphal view. Init with
        /// ViewModeChanged then recreates the calculator with the chosen mode.
        /// </summary>
        private void mnuDashaMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.Client == null)
            {
                return;
            }

            if (this.mnuDashaMode.SelectedIndex < 0 || this.Client.Mode != symevioClientItem.ViewMode.Varshphal)
            {
                return;
            }

            this._dmode = (DashasVarshphalMode)(this.mnuDashaMode.SelectedIndex + 1); //index beginnt bei 0, Dashastates bei 1

            this.Init(PartUpdateMode.ViewModeChanged);
        }




        /// <summary>
        /// The type check skips anything that is not a BTRSimpleEvent; the event's local time is
        /// opened without a rebuild.
        /// </summary>
        private void mnuBtrEvents_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.mnuBtrEvents.SelectedItem is BTRSimpleEvent)
            {
                BTRSimpleEvent evt = this.mnuBtrEvents.SelectedItem as BTRSimpleEvent;
                this.OpenDate(evt.Time.LocalDate, false);
            }
        }

        /// <summary>
        /// Shared by all four menu items, whose Tag strings "1" to "4" become the divisor for
        /// CreateDistance with true. The tree is cleared first because CalcLinesNearToday only
        /// appends, and the selection happens after EndUpdate.
        /// </summary>
        private void mnuSet120Equal1_Click(object sender, EventArgs e)
        {
            int div = System.Convert.ToInt32(((ToolStripMenuItem)sender).Tag);
            long[] distances= dalvinorDashas.CreateDistance(div, true);

            this.DashasT.BeginUpdate();
            this.DashasT.Nodes.Clear();
            this.CalcLinesNearToday(distances);
            this.DashasT.EndUpdate();
            this.SelectDate(AstroDate.Now);
        }

        /// <summary>
        /// Same flow as mnuSet120Equal1_Click for Tags "3" to "5", but with CreateDistance called
        /// with false.
        /// </summary>
        private void mnuSet120Nearing3_Click(object sender, EventArgs e)
        {
            int div = System.Convert.ToInt32(((ToolStripMenuItem)sender).Tag);
            long[] distances = dalvinorDashas.CreateDistance(div, false);

            this.DashasT.BeginUpdate();
            this.DashasT.Nodes.Clear();
            this.CalcLinesNearToday(distances);
            this.DashasT.EndUpdate();
            this.SelectDate(AstroDate.Now);
            
        }

        /// <summary>
        /// The dialog is disposed whether or not a selection was made; FindGrahaCombination itself
        /// checks for four lords.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            SYMEVIO.ToolForms.frmSelectDashaLords frm = new SYMEVIO.ToolForms.frmSelectDashaLords();

            Planets[] Lords;
            if (frm.Start(out Lords))
            {
                this.FindGrahaCombination(Lords);
            }
            frm.Dispose();
        }


        /// <summary>
        /// Right-clicking the single selected node while the transit view is shown hides that view.
        /// Otherwise the node is selected, which raises DashasT_AfterSelect, and the transit view
        /// is shown if hidden. Holding Shift sends the date through the window's Sync instead of
        /// changing the client's transit date.
        /// </summary>
        private void DashasT_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                UltraTreeNode tn = this.DashasT.GetNodeFromPoint(e.Location);
                if (tn != null)
                {
                    if (this.ParentLayout.GocharVisible && this.DashasT.SelectedNodes.Count == 1 && this.DashasT.SelectedNodes[0] == tn)
                    {
                        this.ParentLayout.SetClientInfo(this, PartUpdateMode.GocharVisibleChanged, false);
                    }
                    else
                    {
                        tn.Selected = true;
                        bool syncout= VelteVo.That.Computer.Keyboard.ShiftKeyDown;
                        if (!this.ParentLayout.GocharVisible)
                        {
                            this.ParentLayout.SetClientInfo(this, PartUpdateMode.GocharVisibleChanged, true);
                        }
                        this.SetDashaDate(syncout);
                    }
                }
            }
        
        }

        /// <summary>
        /// The start is prefilled from the current filter, and the end may be left empty. A start
        /// before the birth date is rejected and the old range is kept. The new calculator always
        /// uses the birth data, and Init with Repaint redraws without recreating it, so the range
        /// holds until the next rebuilding mode.
        /// </summary>
        private void mnuStartDate_Click(object sender, EventArgs e)
        {
            SYMEVIO.Controls.frmDateRange frm = new SYMEVIO.Controls.frmDateRange();

            frm.ValueBegin = this._filterMinDate;
            frm.ValueBeginDefault = this.Client.BirthData.DefaultTimeLocal;
            frm.ValueEnd = this._filterMaxDate;
            frm.ValueEndDefault = null;
            frm.ValueEndNullable = true;

            if (frm.StartEdit(null))
            {
                if (frm.ValueBegin.Value < this.Client.BirthData.PlaceLocal.Date)
                {
                    MessageBox.Show(Lang.ErrorDateBeforeBirthdate, Lang.DateTooEarly, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                this._filterMinDate = frm.ValueBegin.Value;
                this._filterMaxDate = frm.ValueEnd;
                this._dashas = new dalvinorDashas(this.Client.BirthData.PlaceLocal, this.Client.OriginalBirthData.PlaceLocal, this._dmode, this._filterMinDate, this._filterMaxDate);
                Init(PartUpdateMode.Repaint);
            }
        }
        #endregion


    }
}
