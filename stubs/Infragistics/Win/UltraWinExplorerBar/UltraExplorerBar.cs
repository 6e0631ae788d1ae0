// Replacement for Infragistics.Win.UltraWinExplorerBar (stubs/Infragistics): UltraExplorerBar as a panel
// that lists each group's caption and its items as toggle buttons. With ItemStyle.StateButton one item
// of a group stays checked; a click on an item checks it and, when it was not the active item yet,
// makes it active and raises ActiveItemChanged.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>
    /// Adding a group or item to its collection links it to its parent and rebuilds the bar's
    /// controls, which OnLayout stacks full-width. A click on an item's button reaches the bar's
    /// OnItemClick through its group. Only the bar's ItemSettings.Style decides state-button
    /// behaviour, and only setting an item's Checked to true unchecks its siblings. In Default
    /// style a click checks nothing, because the buttons do not check themselves.
    /// </summary>
    public enum ItemStyle { Default, StateButton }

    public delegate void ActiveItemChangedEventHandler(object sender, ItemEventArgs e);

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(UltraExplorerBarItem item)
        {
            Item = item;
        }

        public UltraExplorerBarItem Item { get; }
    }

    public class ItemAppearances
    {
        private readonly ButtonBase _owner;
        private Appearance _appearance;

        internal ItemAppearances(ButtonBase owner)
        {
            _owner = owner;
        }

        public Appearance Appearance
        {
            get { return _appearance; }
            set { _appearance = value; if (_owner != null) value.Owner = _owner; }
        }
    }

    public class UltraExplorerBarItemSettings
    {
        internal UltraExplorerBarItemSettings(ButtonBase owner)
        {
            AppearancesSmall = new ItemAppearances(owner);
        }

        public ItemStyle Style { get; set; }
        public ItemAppearances AppearancesSmall { get; }
    }

    public class UltraExplorerBarItem
    {
        internal readonly CheckBox Button = new CheckBox
        {
            Appearance = System.Windows.Forms.Appearance.Button,
            AutoCheck = false,
            TextAlign = ContentAlignment.MiddleLeft,
            ImageAlign = ContentAlignment.MiddleLeft,
            TextImageRelation = TextImageRelation.ImageBeforeText
        };
        internal UltraExplorerBarGroup Group;

        public UltraExplorerBarItem()
        {
            Settings = new UltraExplorerBarItemSettings(Button);
            Button.Click += delegate { Group?.Bar?.OnItemClick(this); };
        }

        public UltraExplorerBarItemSettings Settings { get; }
        public string Text { get { return Button.Text; } set { Button.Text = value; } }
        public int Index { get { return Group == null ? -1 : Group.Items.IndexOf(this); } }

        /// <summary>Checking a state button unchecks the other items of its group.</summary>
        public bool Checked
        {
            get { return Button.Checked; }
            set
            {
                Button.Checked = value;
                if (value && Group?.Bar != null && Group.Bar.ItemSettings.Style == ItemStyle.StateButton)
                    foreach (UltraExplorerBarItem other in Group.Items)
                        if (other != this)
                            other.Button.Checked = false;
            }
        }
    }

    public class UltraExplorerBarGroup
    {
        internal readonly Label Header = new Label { Font = new Font(Control.DefaultFont, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
        internal UltraExplorerBar Bar;

        public UltraExplorerBarGroup()
        {
            Items = new UltraExplorerBarItemsCollection(this);
        }

        public UltraExplorerBarItemsCollection Items { get; }
        public string Text { get { return Header.Text; } set { Header.Text = value; } }

        public UltraExplorerBarItem CheckedItem
        {
            get { return Items.FirstOrDefault(i => i.Checked); }
            set { value.Checked = true; }
        }
    }

    public class UltraExplorerBarItemsCollection : Collection<UltraExplorerBarItem>
    {
        private readonly UltraExplorerBarGroup _group;

        internal UltraExplorerBarItemsCollection(UltraExplorerBarGroup group)
        {
            _group = group;
        }

        public void AddRange(UltraExplorerBarItem[] items)
        {
            foreach (UltraExplorerBarItem item in items)
                Add(item);
        }

        protected override void InsertItem(int index, UltraExplorerBarItem item)
        {
            base.InsertItem(index, item);
            item.Group = _group;
            _group.Bar?.FillControls();
        }
    }

    public class UltraExplorerBarGroupsCollection : Collection<UltraExplorerBarGroup>
    {
        private readonly UltraExplorerBar _bar;

        internal UltraExplorerBarGroupsCollection(UltraExplorerBar bar)
        {
            _bar = bar;
        }

        public void AddRange(UltraExplorerBarGroup[] groups)
        {
            foreach (UltraExplorerBarGroup group in groups)
                Add(group);
        }

        protected override void InsertItem(int index, UltraExplorerBarGroup group)
        {
            base.InsertItem(index, group);
            group.Bar = _bar;
            _bar.FillControls();
        }
    }

    public class UltraExplorerBar : Panel, ISupportInitialize
    {
        private UltraExplorerBarItem _activeItem;

        public event ActiveItemChangedEventHandler ActiveItemChanged;

        public UltraExplorerBar()
        {
            Groups = new UltraExplorerBarGroupsCollection(this);
        }

        public UltraExplorerBarGroupsCollection Groups { get; }
        public UltraExplorerBarItemSettings ItemSettings { get; } = new UltraExplorerBarItemSettings(null);

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Shows every group's header followed by its item buttons.</summary>
        internal void FillControls()
        {
            Controls.Clear();
            foreach (UltraExplorerBarGroup group in Groups)
            {
                Controls.Add(group.Header);
                foreach (UltraExplorerBarItem item in group.Items)
                    Controls.Add(item.Button);
            }
        }

        internal void OnItemClick(UltraExplorerBarItem item)
        {
            if (ItemSettings.Style == ItemStyle.StateButton)
                item.Checked = true;
            if (item == _activeItem)
                return;
            _activeItem = item;
            ActiveItemChanged?.Invoke(this, new ItemEventArgs(item));
        }

        /// <summary>Stacks the headers and buttons from the top, each as wide as the bar.</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int y = 0;
            foreach (Control c in Controls)
            {
                c.SetBounds(0, y, ClientSize.Width, c.Height);
                y += c.Height;
            }
        }
    }
}
