/*
 * A ListView preset to single-select, full-row Details view that adds tool tips and sub item
 * events. Mouse moves and clicks are hit-tested; when they land on a ListViewSubItemEx,
 * SubItemMouseOver or SubItemClick is raised with that sub item, and hovered sub items or items
 * show their ToolTipText. Clicking a ColumnHeaderEx with tip text shows that text at once in a
 * popup. All tips share the single Tip field, which ShowTip creates on demand and RemoveTip
 * disposes.
 */
using System.Windows.Forms;
using System.Drawing;

namespace VelteVo
{
    public class ListViewEx : ListView
    {
        /// <summary>
        /// Created on demand by ShowTip and disposed and set to null by RemoveTip; null means no
        /// tip is currently held.
        /// </summary>
        ToolTip Tip;

        //Erweiterte Events:
        [System.ComponentModel.Description("Liefert das SubItem, wenn sich die Maus darüber befindet."), System.ComponentModel.Category("Mouse")]
        public event ListViewExSubItemMouseOverEventHandler SubItemMouseOver;
      
        [System.ComponentModel.Description("Liefert das SubItem, wenn darauf geklickt wird."), System.ComponentModel.Category("Mouse")]
        public event ListViewExSubItemClickEventHandler SubItemClick;
        

        public ListViewEx() : base()
        {
            // A clickable header is needed for ColumnClick to fire, and OnColumnClick drives the
            // column tool tips.
            HeaderStyle = ColumnHeaderStyle.Clickable;
            FullRowSelect = true;
            GridLines = false;
            MultiSelect = false;
            View = View.Details;
        }

        private void ShowTip(bool Special,string Text)
        {
            /* Die Routine wird aufgerufen, wenn eine spezialisierte Routine ein ToolTip auslösen will. 
             * Wir erhalten eine Bool die sagt ob der Normale Timing benutzt werden soll, oder eine
             * schnellere Anzeige gewünscht ist
             */
            if (!Special)
            {
                // Normal mode reuses the existing ToolTip and only attaches new text to the whole
                // control; the tip closes 500 ms after it appears.
                if (Tip == null) Tip = new ToolTip();
              
                Tip.AutoPopDelay = 500;

                Tip.SetToolTip(this,Text);
                return;
            }

            //Spezialfall: Nicht tippen, sondern Fenster anzeigen!
            RemoveTip();
            // Special mode discards any old tip and shows a new one immediately at the control's
            // top-left corner (0,0) for 2.5 seconds, instead of waiting for the hover delay.
            Tip = new ToolTip();
            Tip.AutoPopDelay = 2500;
            Tip.Show(Text,this,0,0);
        }

        private void RemoveTip()
        {
            if (Tip != null) Tip.Dispose();
            Tip = null;
        }

        public void SetAlternatingColors(Color NormalColor,Color AlternatingColor)
        {
            bool ActiveColor = false;

            // Colors alternate by item order: the first item gets NormalColor, the second
            // AlternatingColor, the third NormalColor again, and so on. Only the items present at
            // the time of the call are colored.
            foreach (ListViewItem item in Items)
            {
                if (ActiveColor) item.BackColor = AlternatingColor;
                else item.BackColor = NormalColor;
                // When sub items keep their own style, the item's back color does not reach them,
                // so each sub item gets it copied.
                if (!item.UseItemStyleForSubItems)
                {
                    foreach (ListViewItem.ListViewSubItem subitem in item.SubItems)
                    {
                        subitem.BackColor = item.BackColor;
                    }
                }
                ActiveColor = !ActiveColor;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e); 
            
            ListViewHitTestInfo EventInfo = HitTest(e.X,e.Y);
            
            //Auf einen einzelnen Eintrag gehovert
            if ((EventInfo.Location & ListViewHitTestLocations.Label) != ListViewHitTestLocations.Label)
            {
                RemoveTip();
                return;
            }
            
            //Ein einzelnes SubItem?
            if (EventInfo.SubItem != null && EventInfo.SubItem is ListViewSubItemEx)
            {
                // A ListViewSubItemEx hit takes precedence over its item: the event is raised and
                // the sub item's tip is set even if its text is empty, and the item's tip is not
                // considered.
                ListViewSubItemEx SubItem = (ListViewSubItemEx) EventInfo.SubItem;

                //Event weitergeben
                if (SubItemMouseOver != null)
                {
                    //Event erzeugen
                    ListViewExSubItemMouseOverEventArgs MouseE = new ListViewExSubItemMouseOverEventArgs(SubItem);
                    SubItemMouseOver(this,MouseE);
                }

                //Tip anzeigen
                ShowTip(false,SubItem.ToolTipText);
                return;
            } 
            
            //Das ganze Item
            if (EventInfo.Item != null && EventInfo.Item.ToolTipText.Length > 0)
            {
                // Plain sub items fall back to the item's own ToolTipText, but only when it is
                // non-empty; otherwise the previously set tip stays.
                ShowTip(false,EventInfo.Item.ToolTipText);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            // Clicks raise SubItemClick only for ListViewSubItemEx hits; any other click gets only
            // the base handling.
            ListViewHitTestInfo EventInfo = HitTest(e.X,e.Y);

            //Ein einzelnes SubItem?
            if (EventInfo.SubItem != null && EventInfo.SubItem is ListViewSubItemEx)
            {
                ListViewSubItemEx SubItem = (ListViewSubItemEx) EventInfo.SubItem;
           
                //Event weitergeben
                if (SubItemClick != null)
                {
                    //Event erzeugen
                    ListViewExSubItemClickEventArgs MouseE = new ListViewExSubItemClickEventArgs(SubItem,e);
                    SubItemClick(this,MouseE);
                }
            }
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick (e);

            //Spezielle ColumnHeader?
            if (Columns[e.Column] is ColumnHeaderEx)
            {
                ColumnHeaderEx Column = (ColumnHeaderEx) Columns[e.Column];

                // Headers without tip text do nothing, so an existing tip is not replaced.
                if (Column.ToolTipText.Length == 0) return;

                ShowTip(true,Column.ToolTipText);
            }
        }
    }
}
