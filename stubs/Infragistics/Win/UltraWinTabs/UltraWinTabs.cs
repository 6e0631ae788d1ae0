// Replacement for Infragistics.Win.UltraWinTabs (stubs/Infragistics): tab orientation, close-button
// location, the ITabItem marker and the UIElement of one tab header.
using System.Drawing;
using Infragistics.Win.UltraWinTabControl;

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabOrientation { Default, TopLeft, LeftTop }

    public enum TabCloseButtonLocation { Default, None }

    public interface ITabItem
    {
    }

    /// <summary>Header of one tab: its context is the tab, a click selects it.</summary>
    public class TabItemUIElement : UIElement
    {
        internal TabItemUIElement(UIElement parent, UltraTab tab)
            : base(parent)
        {
            Context = tab;
        }

        protected internal override void OnClick()
        {
            ((UltraTab)Context).Selected = true;
        }

        internal override void Draw(Graphics g)
        {
            g.FillRectangle(((UltraTab)Context).Selected ? SystemBrushes.Window : SystemBrushes.Control, Rect);
            g.DrawRectangle(SystemPens.ControlDark, Rect.X, Rect.Y, Rect.Width - 1, Rect.Height - 1);
            base.Draw(g);
        }
    }
}
