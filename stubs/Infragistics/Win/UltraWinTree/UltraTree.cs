// Replacement for Infragistics.Win.UltraWinTree (stubs/Infragistics): UltraTree and UltraTreeNode on the
// WinForms TreeView and TreeNode, with typed node collections, the selected node as SelectedNodes, the
// Infragistics select/expand/collapse events, and check boxes on the levels whose Override asks for them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    public enum NodeStyle { Default, CheckBox }

    public enum UltraTreeDisplayStyle { Standard, WindowsVista }

    public enum Scrollbar { Default, ShowIfNeeded }

    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

    public delegate void BeforeNodeChangedEventHandler(object sender, CancelableNodeEventArgs e);

    public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);

    public class SelectEventArgs : EventArgs
    {
        internal SelectEventArgs(SelectedNodesCollection newSelections)
        {
            NewSelections = newSelections;
        }

        public SelectedNodesCollection NewSelections { get; }
    }

    public class CancelableNodeEventArgs : CancelEventArgs
    {
        internal CancelableNodeEventArgs(UltraTreeNode node)
        {
            TreeNode = node;
        }

        public UltraTreeNode TreeNode { get; }
    }

    public class NodeEventArgs : EventArgs
    {
        internal NodeEventArgs(UltraTreeNode node)
        {
            TreeNode = node;
        }

        public UltraTreeNode TreeNode { get; }
    }

    /// <summary>Settings of one node level (NodeLevelOverrides[i] is level i).</summary>
    public class Override
    {
        public NodeStyle NodeStyle { get; set; }
    }

    public class SelectedNodesCollection : ReadOnlyCollection<UltraTreeNode>
    {
        internal SelectedNodesCollection(TreeNode node)
            : base(node == null ? new UltraTreeNode[0] : new[] { (UltraTreeNode)node })
        {
        }
    }

    public class TreeNodesCollection : IEnumerable<UltraTreeNode>
    {
        private readonly TreeNodeCollection _nodes;

        internal TreeNodesCollection(TreeNodeCollection nodes)
        {
            _nodes = nodes;
        }

        public int Count { get { return _nodes.Count; } }
        public UltraTreeNode this[int index] { get { return (UltraTreeNode)_nodes[index]; } }

        public UltraTreeNode Add(UltraTreeNode node)
        {
            _nodes.Add(node);
            return node;
        }

        public UltraTreeNode Add(string text)
        {
            return Add(new UltraTreeNode { Text = text });
        }

        public void Clear()
        {
            _nodes.Clear();
        }

        public IEnumerator<UltraTreeNode> GetEnumerator()
        {
            return _nodes.Cast<UltraTreeNode>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class UltraTreeNode : TreeNode
    {
        public new TreeNodesCollection Nodes { get { return new TreeNodesCollection(base.Nodes); } }
        public new UltraTreeNode Parent { get { return (UltraTreeNode)base.Parent; } }

        public bool Selected
        {
            get { return TreeView != null && TreeView.SelectedNode == this; }
            set { if (value && TreeView != null) TreeView.SelectedNode = this; }
        }

        public bool Expanded
        {
            get { return IsExpanded; }
            set { if (value) Expand(); else Collapse(); }
        }

        public CheckState CheckedState
        {
            get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { Checked = value == CheckState.Checked; }
        }

        public void BringIntoView(bool includeChildren)
        {
            EnsureVisible();
        }
    }

    public class UltraTree : TreeView, ISupportInitialize
    {
        public new event AfterNodeSelectEventHandler AfterSelect;
        public new event BeforeNodeChangedEventHandler BeforeExpand;
        public new event AfterNodeChangedEventHandler AfterCollapse;

        public UltraTree()
        {
            NodeLevelOverrides = new OverridesCollection(this);
        }

        public new TreeNodesCollection Nodes { get { return new TreeNodesCollection(base.Nodes); } }
        public SelectedNodesCollection SelectedNodes { get { return new SelectedNodesCollection(SelectedNode); } }
        public OverridesCollection NodeLevelOverrides { get; }
        public new Scrollbar Scrollable { get; set; }
        public UltraTreeDisplayStyle DisplayStyle { get; set; }
        public int ExpansionIndicatorPadding { get; set; }
        public Size LeftImagesSize { get; set; }
        public DefaultableBoolean AutoScrollHorizontal { get; set; }
        public bool UseAppStyling { get; set; }

        public UltraTreeNode GetNodeFromPoint(Point point)
        {
            return (UltraTreeNode)GetNodeAt(point);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            AfterSelect?.Invoke(this, new SelectEventArgs(new SelectedNodesCollection(e.Node)));
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            CancelableNodeEventArgs args = new CancelableNodeEventArgs((UltraTreeNode)e.Node);
            BeforeExpand?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            AfterCollapse?.Invoke(this, new NodeEventArgs((UltraTreeNode)e.Node));
        }

        /// <summary>Only nodes on a level whose override has NodeStyle.CheckBox can be checked.</summary>
        protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
        {
            int level = e.Node.Level;
            e.Cancel = level >= NodeLevelOverrides.Count || NodeLevelOverrides[level].NodeStyle != NodeStyle.CheckBox;
            base.OnBeforeCheck(e);
        }

        public class OverridesCollection : Collection<Override>
        {
            private readonly UltraTree _tree;

            internal OverridesCollection(UltraTree tree)
            {
                _tree = tree;
            }

            protected override void InsertItem(int index, Override item)
            {
                base.InsertItem(index, item);
                _tree.CheckBoxes = this.Any(o => o.NodeStyle == NodeStyle.CheckBox);
            }
        }
    }
}
