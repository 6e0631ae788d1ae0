// Replacement for Infragistics.Win.UltraWinTabControl.UltraTab, its tabs collection, UltraTabPageControl,
// UltraTabSharedControlsPage and SelectedTabChangedEventArgs (stubs/Infragistics).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Default, Wizard }

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    public class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab tab, UltraTab previousSelectedTab)
        {
            Tab = tab;
            PreviousSelectedTab = previousSelectedTab;
        }

        public UltraTab Tab { get; }
        public UltraTab PreviousSelectedTab { get; }
    }

    /// <summary>One tab: header text, key, visibility and the page it shows.</summary>
    public class UltraTab : ITabItem, IDisposable
    {
        private string _text;
        private bool _visible = true;
        private UltraTabPageControl _tabPage;

        public UltraTabControl TabControl { get; internal set; }
        public string Key { get; set; }
        public string ForceApplyResources { get; set; }

        public UltraTabPageControl TabPage
        {
            get { return _tabPage; }
            set { _tabPage = value; if (value != null) value.Tab = this; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; TabControl?.Relayout(); }
        }

        /// <summary>Hides the header; a hidden selected tab passes the selection on.</summary>
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; TabControl?.OnTabVisibleChanged(this); }
        }

        public bool Selected
        {
            get { return TabControl != null && TabControl.SelectedTab == this; }
            set { if (value && TabControl != null) TabControl.SelectedTab = this; }
        }

        public int Index
        {
            get { return TabControl == null ? -1 : TabControl.Tabs.IndexOf(this); }
        }

        /// <summary>Disposes the page; the tab keeps its reference to it.</summary>
        public void Dispose()
        {
            _tabPage?.Dispose();
        }
    }

    public class UltraTabsCollection : IEnumerable<UltraTab>
    {
        private readonly List<UltraTab> _tabs = new List<UltraTab>();
        private readonly UltraTabControl _owner;

        internal UltraTabsCollection(UltraTabControl owner)
        {
            _owner = owner;
        }

        public int Count { get { return _tabs.Count; } }
        public UltraTab this[int index] { get { return _tabs[index]; } }
        /// <summary>
        /// A key that no tab has gives null in this stub, because List.Find returns null when
        /// nothing matches; the Infragistics keyed collections throw on a missing key instead.
        /// </summary>
        public UltraTab this[string key] { get { return _tabs.Find(t => t.Key == key); } }

        internal int IndexOf(UltraTab tab)
        {
            return _tabs.IndexOf(tab);
        }

        /// <summary>Appends a new tab with a new page.</summary>
        public UltraTab Add()
        {
            return Insert(_tabs.Count);
        }

        public UltraTab Insert(int index)
        {
            UltraTab tab = new UltraTab();
            tab.TabPage = new UltraTabPageControl();
            Insert(index, tab);
            return tab;
        }

        public void AddRange(UltraTab[] tabs)
        {
            foreach (UltraTab tab in tabs)
                Insert(_tabs.Count, tab);
        }

        private void Insert(int index, UltraTab tab)
        {
            _tabs.Insert(index, tab);
            _owner.OnTabAdded(tab);
        }

        public void Remove(UltraTab tab)
        {
            int index = _tabs.IndexOf(tab);
            if (index < 0)
                return;
            _tabs.RemoveAt(index);
            _owner.OnTabsRemoved(new[] { tab }, index);
        }

        public void Clear()
        {
            UltraTab[] removed = _tabs.ToArray();
            _tabs.Clear();
            _owner.OnTabsRemoved(removed, 0);
        }

        public IEnumerator<UltraTab> GetEnumerator()
        {
            return _tabs.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>The page of one tab; shown while its tab is selected.</summary>
    public class UltraTabPageControl : Panel
    {
        public UltraTab Tab { get; internal set; }

        /// <summary>A control added later goes in front of the shared-controls page.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            Controls.OfType<UltraTabSharedControlsPage>().FirstOrDefault()?.SendToBack();
        }
    }

    /// <summary>Controls shown on every page: the control moves this panel behind the selected page's own controls.</summary>
    public class UltraTabSharedControlsPage : Panel
    {
    }
}
