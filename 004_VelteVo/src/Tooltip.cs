using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VelteVo.Forms;


namespace VelteVo
{
    /// <summary>
    /// Handler for ToolTip mouse-move events.
    /// </summary>
    public delegate void ToolTipMouseMoveEventHandler(Object sender, ToolTipMouseMoveEventArgs e);

    /// <summary>Inhalt und Position eines Tips, den ToolTipProviderItem.TriggerMouseMove anzeigt. Cancel blendet den Tip des Items aus.</summary>
    public class ToolTipMouseMoveEventArgs : CancelEventArgs
    {
        public MouseEventArgs Mouse { get; }
        public string Title { get; }
        public string Text { get; }
        /// <summary>Maximale Textbreite in Pixeln; 0 nimmt die des Providers</summary>
        public int MaxWidth { get; }
        /// <summary>Millisekunden bis zur Anzeige</summary>
        public int Delay { get; }
        /// <summary>Bleibt offen bis HideTip oder bis die Maus das Control verlässt</summary>
        public bool Sticky { get; }

        public ToolTipMouseMoveEventArgs(MouseEventArgs Mouse, string Title, string Text, int MaxWidth = 0, int Delay = 0, bool Sticky = false)
        {
            this.Mouse = Mouse;
            this.Title = Title;
            this.Text = Text;
            this.MaxWidth = MaxWidth;
            this.Delay = Delay;
            this.Sticky = Sticky;
        }
    }

    /// <summary>Ein beim ToolTipProvider registriertes Control</summary>
    public class ToolTipProviderItem
    {
        public Control Owner { get; }
        public Control Control { get; }
        public ToolTipProvider.TipShowMode Mode { get; }
        public string Title { get; }
        public string ToolTipText { get; set; }

        /// <summary>Der Tip dieses Items wurde ausgeblendet</summary>
        public event EventHandler HideTip;
        public event ToolTipMouseMoveEventHandler MouseMove;

        internal ToolTipProviderItem(Control Owner, Control Ctrl, ToolTipProvider.TipShowMode Mode, string Title, string Text)
        {
            this.Owner = Owner;
            this.Control = Ctrl;
            this.Mode = Mode;
            this.Title = Title;
            this.ToolTipText = Text;
        }

        /// <summary>Zeigt den Tip mit Titel, Text und Position aus e</summary>
        public void TriggerMouseMove(ToolTipMouseMoveEventArgs e)
        {
            if (MouseMove != null) MouseMove(this, e);
        }

        internal void OnHideTip()
        {
            if (HideTip != null) HideTip(this, EventArgs.Empty);
        }
    }

    /// <summary>Zeigt die Tips registrierter Controls im Fenster frmTooltip, immer nur einen zur Zeit.</summary>
    public class ToolTipProvider : IDisposable
    {
        public enum TipShowMode
        {
            /// <summary>Text über TriggerMouseMove, an der Mausposition</summary>
            Immediatly,
            /// <summary>Beim Verweilen der Maus, auch wenn TooltipsEnabled aus ist</summary>
            ShowAlways,
            /// <summary>Registrierter Text folgt der Maus über dem Control</summary>
            OnRegisteredMouseMove,
            /// <summary>Beim Verweilen der Maus, an der Mausposition</summary>
            OnMouseOver,
            /// <summary>Beim Verweilen der Maus, links unter dem Control</summary>
            LeftBottom,
            /// <summary>Beim Verweilen der Maus; wird nicht automatisch ausgeblendet</summary>
            AlwaysVisible,
            /// <summary>Text über TriggerMouseMove, unter dem Control an der X-Position der Maus</summary>
            AutomaticBottom,
            /// <summary>Text über TriggerMouseMove, an der Mausposition</summary>
            MouseMove
        }

        /// <summary>Schaltet alle Tips außer ShowAlways ab</summary>
        public static bool TooltipsEnabled { get; set; } = true;

        private List<ToolTipProviderItem> _items = new List<ToolTipProviderItem>();
        private frmTooltip _form = new frmTooltip();
        // Zeigt einen verzögerten Tip an oder blendet den angezeigten nach AutoPopDelay aus.
        private Timer _timer = new Timer();
        private int _autoPopDelay;
        private int _maxWidth;
        private ToolTipProviderItem _shownItem;
        private ToolTipMouseMoveEventArgs _pending;
        private bool _sticky;

        public ToolTipProvider(int AutoPopDelay, int MaxWidth)
        {
            _autoPopDelay = AutoPopDelay;
            _maxWidth = MaxWidth;
            _form.TopMost = true;
            _timer.Tick += _timer_Tick;
        }

        /// <summary>Owner (darf null sein) fasst die Tips für RemoveTips zusammen.</summary>
        public ToolTipProviderItem RegisterControl(Control Owner, Control Ctrl, TipShowMode Mode, string Title, string Text)
        {
            ToolTipProviderItem item = new ToolTipProviderItem(Owner, Ctrl, Mode, Title, Text);
            item.MouseMove += Item_MouseMove;
            Ctrl.MouseHover += Ctrl_MouseHover;
            Ctrl.MouseMove += Ctrl_MouseMove;
            Ctrl.MouseLeave += Ctrl_MouseLeave;
            _items.Add(item);
            return item;
        }

        public void UnregisterControl(Control Ctrl)
        {
            Unregister(delegate(ToolTipProviderItem i) { return i.Control == Ctrl; });
        }

        public void RemoveTips(Control Owner)
        {
            Unregister(delegate(ToolTipProviderItem i) { return i.Owner == Owner; });
        }

        public ToolTipProviderItem FindItemByControl(object Ctrl)
        {
            return _items.Find(delegate(ToolTipProviderItem i) { return i.Control == Ctrl; });
        }

        public void HideTip()
        {
            _timer.Stop();
            _pending = null;
            _sticky = false;
            ToolTipProviderItem item = _shownItem;
            _shownItem = null;
            _form.Hide();
            if (item != null) item.OnHideTip();
        }

        public void Dispose()
        {
            HideTip();
            Unregister(delegate(ToolTipProviderItem i) { return true; });
            _timer.Dispose();
            _form.Dispose();
        }

        private void Unregister(Predicate<ToolTipProviderItem> Match)
        {
            foreach (ToolTipProviderItem item in _items.FindAll(Match))
            {
                if (item == _shownItem) HideTip();
                item.MouseMove -= Item_MouseMove;
                item.Control.MouseHover -= Ctrl_MouseHover;
                item.Control.MouseMove -= Ctrl_MouseMove;
                item.Control.MouseLeave -= Ctrl_MouseLeave;
                _items.Remove(item);
            }
        }

        private void ShowRegisteredText(ToolTipProviderItem Item, Point P)
        {
            if (String.IsNullOrEmpty(Item.ToolTipText)) return;
            Item.TriggerMouseMove(new ToolTipMouseMoveEventArgs(new MouseEventArgs(MouseButtons.None, 0, P.X, P.Y, 0), Item.Title, Item.ToolTipText));
        }

        private void Ctrl_MouseHover(object sender, EventArgs e)
        {
            ToolTipProviderItem item = FindItemByControl(sender);
            if (item.Mode != TipShowMode.OnRegisteredMouseMove)
                ShowRegisteredText(item, item.Control.PointToClient(Control.MousePosition));
        }

        private void Ctrl_MouseMove(object sender, MouseEventArgs e)
        {
            ToolTipProviderItem item = FindItemByControl(sender);
            if (item.Mode == TipShowMode.OnRegisteredMouseMove)
                ShowRegisteredText(item, e.Location);
        }

        private void Ctrl_MouseLeave(object sender, EventArgs e)
        {
            if (_shownItem != null && _shownItem.Control == sender) HideTip();
        }

        private void Item_MouseMove(object sender, ToolTipMouseMoveEventArgs e)
        {
            ToolTipProviderItem item = (ToolTipProviderItem)sender;
            if (_sticky && _shownItem == item) return;
            if (e.Cancel)
            {
                if (_shownItem == item) HideTip();
                return;
            }
            if (!TooltipsEnabled && item.Mode != TipShowMode.ShowAlways) return;

            if (_shownItem != item) HideTip();
            _timer.Stop();
            _shownItem = item;
            _pending = e;
            if (e.Delay > 0)
            {
                _timer.Interval = e.Delay;
                _timer.Start();
            }
            else
                ShowPending();
        }

        private void ShowPending()
        {
            ToolTipMouseMoveEventArgs e = _pending;
            _pending = null;
            Point pos = e.Mouse.Location;
            // Point.Empty legt den Tip bei frmTooltip.ShowAtPoint unter das Control.
            if (_shownItem.Mode == TipShowMode.LeftBottom) pos = Point.Empty;
            if (_shownItem.Mode == TipShowMode.AutomaticBottom) pos = new Point(e.Mouse.X, _shownItem.Control.Height);

            _form.ShowAtPoint(e.Title, e.Text, e.MaxWidth > 0 ? e.MaxWidth : _maxWidth, _shownItem.Control, pos);
            _form.Show();
            _sticky = e.Sticky;
            if (!_sticky && _shownItem.Mode != TipShowMode.AlwaysVisible)
            {
                _timer.Interval = _autoPopDelay;
                _timer.Start();
            }
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            _timer.Stop();
            if (_pending != null) ShowPending();
            else HideTip();
        }
    }
}
