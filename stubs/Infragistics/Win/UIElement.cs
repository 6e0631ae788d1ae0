// Replacement for Infragistics.Win.UIElement, ImageUIElement, IUIElementCreationFilter, IToolTipItem and
// ToolTipInfo (stubs/Infragistics): a small tree of rectangles that a control builds, paints and hit-tests;
// the control calls OnMouseEnter/OnMouseLeave/OnClick on the element under the mouse.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// Each element keeps the parent given at construction and a child list that the caller fills.
    /// Offset moves a whole subtree. GetContext and OnClick walk up through the parents, while
    /// ElementFromPoint and Draw walk down, so later children are drawn over and hit before earlier
    /// ones.
    /// </summary>
    public interface IUIElementCreationFilter
    {
        void AfterCreateChildElements(UIElement parent);
        bool BeforeCreateChildElements(UIElement parent);
    }

    public interface IToolTipItem
    {
        ToolTipInfo GetToolTipInfo(Point mousePosition, UIElement element, UIElement previousToolTipElement, ToolTipInfo toolTipInfoDefault);
    }

    public class ToolTipInfo
    {
        public string ToolTipText { get; set; }
    }

    public abstract class UIElement
    {
        private readonly UIElement _parent;
        /// <summary>The object GetContext finds on this element (a tab for a tab header).</summary>
        internal object Context;

        protected UIElement(UIElement parent)
        {
            _parent = parent;
        }

        public UIElement Parent { get { return _parent; } }
        public List<UIElement> ChildElements { get; } = new List<UIElement>();
        public Rectangle Rect { get; set; }
        public IToolTipItem ToolTipItem { get; set; }

        public Rectangle RectInsideBorders
        {
            get { Rectangle r = Rect; r.Inflate(-1, -1); return r; }
        }

        public void Offset(int deltaX, int deltaY)
        {
            Rect = new Rectangle(Rect.X + deltaX, Rect.Y + deltaY, Rect.Width, Rect.Height);
            foreach (UIElement child in ChildElements)
                child.Offset(deltaX, deltaY);
        }

        public object GetContext(Type type, bool checkParentElementContexts)
        {
            if (Context != null && type.IsInstanceOfType(Context))
                return Context;
            return checkParentElementContexts && _parent != null ? _parent.GetContext(type, true) : null;
        }

        /// <summary>The deepest element at the point; children added later lie on top.</summary>
        public UIElement ElementFromPoint(Point point)
        {
            if (!Rect.Contains(point))
                return null;
            for (int i = ChildElements.Count - 1; i >= 0; i--)
            {
                UIElement hit = ChildElements[i].ElementFromPoint(point);
                if (hit != null)
                    return hit;
            }
            return this;
        }

        protected internal virtual void OnMouseEnter()
        {
        }

        protected internal virtual void OnMouseLeave()
        {
        }

        /// <summary>Passes the click to the parent unless an element overrides it.</summary>
        protected internal virtual void OnClick()
        {
            if (_parent != null)
                _parent.OnClick();
        }

        internal virtual void Draw(Graphics g)
        {
            foreach (UIElement child in ChildElements)
                child.Draw(g);
        }
    }

    public class ImageUIElement : UIElement
    {
        public ImageUIElement(UIElement parent, Image image)
            : base(parent)
        {
            Image = image;
        }

        public Image Image { get; set; }

        internal override void Draw(Graphics g)
        {
            if (Image != null)
                g.DrawImage(Image, Rect);
            base.Draw(g);
        }
    }

    internal class TextUIElement : UIElement
    {
        private readonly string _text;
        private readonly Control _control;

        internal TextUIElement(UIElement parent, string text, Control control)
            : base(parent)
        {
            _text = text;
            _control = control;
        }

        internal override void Draw(Graphics g)
        {
            TextRenderer.DrawText(g, _text, _control.Font, Rect, _control.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            base.Draw(g);
        }
    }
}
