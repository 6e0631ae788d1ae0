using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using LanmeVel;
using Xunit;

namespace SYMEVIO.Tests.LanmeVel
{
    [Collection("LanmeVel")]
    public class ControlsTests : IDisposable
    {
        private readonly Form _form = new Form();

        private class UserCheckButton : COCheckButton
        {
            public void UserClick() => OnClick(EventArgs.Empty);
        }

        private class HeldButton : UltraButton
        {
            public void Press(MouseButtons button) => OnMouseDown(new MouseEventArgs(button, 1, 2, 2, 0));
            public void Release() => OnMouseUp(new MouseEventArgs(MouseButtons.None, 0, 2, 2, 0));
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        private static void Pump(int milliseconds, Func<bool> done)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end && !done())
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void CheckButtonVetoesUserClicksButStillRaisesClick()
        {
            UserCheckButton button = new UserCheckButton();
            int clicks = 0, changes = 0;
            button.Click += (s, e) => clicks++;
            button.AfterCheckStateChanged += (s, e) => changes++;

            button.UserClick();
            button.Checked = true;
            Assert.False(button.IsChecked);
            Assert.Equal(1, clicks);
            button.SetChecked(true);
            button.UserClick();
            Assert.True(button.IsChecked);
            Assert.Equal(new[] { 2, 1 }, new[] { clicks, changes });
        }

        [Fact]
        public void AutoRepeatRaisesMouseDownWhileHeld()
        {
            HeldButton button = new HeldButton { AutoRepeat = true };
            _form.Controls.Add(button);
            _form.Show();
            List<MouseButtons> downs = new List<MouseButtons>();
            button.MouseDown += (s, e) => downs.Add(e.Button);

            button.Press(MouseButtons.Right);
            Pump(5000, () => downs.Count >= 3);
            button.Release();
            int held = downs.Count;
            Pump(400, () => false);

            Assert.True(held >= 3);
            Assert.Equal(held, downs.Count);
            Assert.All(downs, b => Assert.Equal(MouseButtons.Right, b));
        }

        [Fact]
        public void NumericEditorTakesNumbersInRangeAndReportsOthers()
        {
            UltraNumericEditor year = new UltraNumericEditor { MinValue = -2998, MaxValue = 2998, Nullable = true, NullText = "(Jahr)" };
            _form.Controls.Add(year);
            int errors = 0;
            year.ValidationError += (s, e) => { errors++; e.RetainFocus = true; };
            year.Value = DBNull.Value;
            Assert.Equal("(Jahr)", year.Text);

            year.Text = "2000";
            Assert.Equal(2000, (int)year.Value);
            Assert.True(_form.ValidateChildren());
            year.Text = "3000";
            Assert.Equal(2000, (int)year.Value);
            Assert.False(_form.ValidateChildren());
            year.Text = "x";
            Assert.False(_form.ValidateChildren());
            year.Text = "";
            Assert.Equal(DBNull.Value, year.Value);
            Assert.Equal(2, errors);
        }

        [Fact]
        public void TreeLoadsChildrenOnExpandAndSelectsAndHitTestsNodes()
        {
            UltraTree tree = new UltraTree { Dock = DockStyle.Fill };
            _form.Controls.Add(tree);
            _form.Show();
            UltraTreeNode root = new UltraTreeNode { Text = "Saturn", Tag = "Sa" };
            tree.Nodes.Add(root);
            root.Nodes.Add("").Tag = null;
            tree.BeforeExpand += (s, e) =>
            {
                if (e.TreeNode.Nodes[0].Tag != null)
                    return;
                e.TreeNode.Nodes.Clear();
                e.TreeNode.Nodes.Add(new UltraTreeNode { Text = "Saturn / Mercury", Tag = "Me" });
            };
            UltraTreeNode collapsed = null;
            tree.AfterCollapse += (s, e) => collapsed = e.TreeNode;
            object selected = null;
            tree.AfterSelect += (s, e) => selected = e.NewSelections[0].Tag;

            root.Expanded = true;
            UltraTreeNode child = root.Nodes[0];
            child.Selected = true;

            Assert.Equal("Me", selected);
            Assert.Same(root, child.Parent);
            Assert.Same(child, tree.SelectedNodes[0]);
            Assert.Same(child, tree.GetNodeFromPoint(new Point(child.Bounds.X + 2, child.Bounds.Y + 2)));
            root.Expanded = false;
            Assert.Same(root, collapsed);
        }

        [Fact]
        public void TreeCheckBoxesWorkOnlyOnLevelsWithCheckBoxStyle()
        {
            UltraTree tree = new UltraTree();
            tree.NodeLevelOverrides.Add(new Override());
            tree.NodeLevelOverrides.Add(new Override { NodeStyle = NodeStyle.CheckBox });
            UltraTreeNode window = new UltraTreeNode { Text = "Window" };
            tree.Nodes.Add(window);
            UltraTreeNode layout = window.Nodes.Add("Layout");

            window.CheckedState = CheckState.Checked;
            layout.CheckedState = CheckState.Checked;

            Assert.True(tree.CheckBoxes);
            Assert.Equal(new[] { CheckState.Unchecked, CheckState.Checked }, new[] { window.CheckedState, layout.CheckedState });
        }
    }
}
