using System;
using System.Windows.Forms;

namespace VelteVo
{
    /// <summary>
    /// Bindet Menüeinträge und Schaltflächen, die dieselbe Aktion auslösen, an je ein ActionItem.
    /// </summary>
    public class ActionManager
    {
        /// <summary>
        /// Items[0] ist der führende Eintrag: sein Enabled gilt für alle.
        /// </summary>
        public ActionItem Add(params ToolStripItem[] Items)
        {
            return new ActionItem(Items);
        }
    }

    public class ActionItem
    {
        private ToolStripItem[] _items;

        /// <summary>
        /// Ein Klick auf einen der gebundenen Einträge oder PerformClick
        /// </summary>
        public event EventHandler Click;

        internal ActionItem(ToolStripItem[] Items)
        {
            _items = Items;
            foreach (ToolStripItem item in Items)
                item.Click += Item_Click;
            Items[0].EnabledChanged += Lead_EnabledChanged;
        }

        public void PerformClick()
        {
            Item_Click(this, EventArgs.Empty);
        }

        private void Item_Click(object sender, EventArgs e)
        {
            if (Click != null) Click(sender, e);
        }

        private void Lead_EnabledChanged(object sender, EventArgs e)
        {
            for (int i = 1; i < _items.Length; i++)
                _items[i].Enabled = _items[0].Enabled;
        }
    }
}
