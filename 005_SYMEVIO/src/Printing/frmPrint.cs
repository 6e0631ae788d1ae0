/*
 * A dialog for choosing what to print. StartEdit first fills a tree with one root node per open
 * window and one child per layout that has a client. It then shows the dialog modally. On OK it
 * collects the checked layout nodes in tree order and passes them to frmPrintLayout.Start.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SYMEVIOCore;
using TorraVex;
using SYMEVIO.Components;

namespace SYMEVIO.Printing
{
    public partial class frmPrint : Form
    {
        public frmPrint()
        {
            InitializeComponent();
        }

        public bool StartEdit()
        {
            PrintTree();
            // Cancel or closing the window returns false and prints nothing. On OK, Start is
            // called even when no layout is checked.
            if (ShowDialog() == DialogResult.OK)
            {
                List<symevioLayout> layouts = new List<symevioLayout>();
                GetCheckedLayouts(ultraTree1.Nodes, layouts);
                frmPrintLayout frm = new frmPrintLayout();
                frm.Start(layouts);
                return true;
            }
            return false;
        }

        void PrintTree()
        {
            Code.symevioWindowCollection windows = Program.WinManager.GetOpenedWindows();
            ultraTree1.BeginUpdate();
            ultraTree1.Nodes.Clear();
            foreach (symevioWindow window in windows)
            {
                Infragistics.Win.UltraWinTree.UltraTreeNode rootNode = new Infragistics.Win.UltraWinTree.UltraTreeNode();
                rootNode.Text = window.Caption;
                rootNode.Tag = window;
                ultraTree1.Nodes.Add(rootNode);
                foreach (symevioLayout layout in window.Layouts)
                {
                    // Layouts without a client are left out, so every child node can show a client
                    // name.
                    if (layout != null && layout.Client != null)
                    {
                        Infragistics.Win.UltraWinTree.UltraTreeNode node = new Infragistics.Win.UltraWinTree.UltraTreeNode();
                        node.Text = layout.Client.DisplayName;
                        node.Tag = layout;
                        rootNode.Nodes.Add(node);
                    }
                }
            }
            ultraTree1.ExpandAll();
            ultraTree1.EndUpdate();
        }

        void GetCheckedLayouts(Infragistics.Win.UltraWinTree.TreeNodesCollection Nodes, List<symevioLayout> layouts)
        {
            foreach (Infragistics.Win.UltraWinTree.UltraTreeNode node in Nodes)
            {
                // The recursion visits every level. Window root nodes are skipped by the type
                // test, so only layout tags are collected.
                if (node.CheckedState == CheckState.Checked && node.Tag is symevioLayout)
                {
                    layouts.Add((symevioLayout)node.Tag);
                }
                GetCheckedLayouts(node.Nodes, layouts);
            }
        }

    }
}
