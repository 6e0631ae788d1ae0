/*
 * Adds a clickable close image to each tab of an UltraTabControl and lets the application veto or
 * react to the close. ApplyFilter pads the tabs and installs a TabItemCreationFilter. Each time
 * the control builds a tab's child elements, the filter shifts them left and appends a
 * CustomTabButtonElement near the tab's right edge. Clicking that element raises TabClosing,
 * removes and disposes the tab unless Cancel was set, then raises TabClosed. The filter forwards
 * both element events to its own public events, so callers subscribe on the object ApplyFilter
 * returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;

namespace LanmeVel
{
    /// <summary>
    /// Summary description for UltraTabItemClosingEventHandler.
    /// </summary>
    public delegate void UltraTabItemClosingEventHandler(object sender, UltraTabItemClosingEventArgs e);
    /// <summary>
    /// Summary description for UltraTabItemCloseEventHandler.
    /// </summary>
    public delegate void UltraTabItemCloseEventHandler(object sender, UltraTabItemCloseEventArgs e);
    /// <summary>
    /// Summary description for UltraTabItemClosingEventArgs.
    /// </summary>
    public class UltraTabItemClosingEventArgs : EventArgs
    {
        private bool _cancel;
        private UltraTab _tab;
        /// <summary>
        /// Property Cancel.
        /// </summary>
        public bool Cancel
        {
            get
            {
                return _cancel;
            }
            set
            {
                _cancel = value;
            }
        }
        /// <summary>
        /// Property Tab.
        /// </summary>
        public UltraTab Tab
        {
            get
            {
                return _tab;
            }
        }
        /// <summary>
        /// Constructor of class UltraTabItemClosingEventArgs.
        /// </summary>
        /// <param name="Tab">UltraTab.</param>
        public UltraTabItemClosingEventArgs(UltraTab Tab)
        {
            _tab = Tab;
            // Defaults to not cancelled, so the tab closes unless a TabClosing handler sets Cancel
            // to true.
            _cancel = false;
        }
    }
    /// <summary>
    /// Summary description for UltraTabItemCloseEventArgs.
    /// </summary>
    public class UltraTabItemCloseEventArgs : EventArgs
    {
        private UltraTab _tab;
        /// <summary>
        /// Property Tab.
        /// </summary>
        public UltraTab Tab
        {
            get
            {
                return _tab;
            }
        }
        /// <summary>
        /// Constructor of class UltraTabItemCloseEventArgs.
        /// </summary>
        /// <param name="Tab">UltraTab.</param>
        public UltraTabItemCloseEventArgs(UltraTab Tab)
        {
            _tab=Tab;            
        }
    }
    /// <summary>
    /// Summary description for TabItemCreationFilter.
    /// </summary>
    public class TabItemCreationFilter : Infragistics.Win.IUIElementCreationFilter
    {
        /// <summary>
        /// Side length in pixels of the square close image. It is also the horizontal tab padding
        /// set in ApplyFilter and the distance existing tab children are shifted left, so changing
        /// it moves all three together.
        /// </summary>
        public const int ButtonWidth = 12;

        private CustomTabButtonElement oldElements;
        public event UltraTabItemClosingEventHandler TabClosing;
        public event UltraTabItemCloseEventHandler TabClosed;
        /// <summary>
        /// Constructor of TabItemCreationFilter.
        /// </summary>
        internal TabItemCreationFilter()
            : base()
        {
            //
            // Set to null initially.
            //
            oldElements = null;
        }

        /// <summary>
        /// Installs a new filter on the given control and returns it so the caller can subscribe to
        /// TabClosing and TabClosed. The padding makes room in each tab for the close image.
        /// </summary>
        public static TabItemCreationFilter ApplyFilter(UltraTabControl TabControl)
        {
            TabControl.TabPadding = new Size(TabItemCreationFilter.ButtonWidth, 0);
            TabControl.CreationFilter = new TabItemCreationFilter();
            return (TabItemCreationFilter)TabControl.CreationFilter;
        }

        #region IUIElementCreationFilter Members

        /// <summary>
        /// Runs after the control has built a tab's default children, which are built because
        /// BeforeCreateChildElements returns false. Elements that are not tab items are left
        /// untouched.
        /// </summary>
        void Infragistics.Win.IUIElementCreationFilter.AfterCreateChildElements(Infragistics.Win.UIElement parent)
        {
            TabItemUIElement tabElement = parent as TabItemUIElement;
            
            if (tabElement != null)
            {
                //
                // OffSet all the child Elements to the left to make room for our custom element on the right.
                //
                for (int i = 0, count = tabElement.ChildElements.Count; i < count; i++)
                {
                    // Each existing child moves ButtonWidth pixels left, matching the padding
                    // ApplyFilter added, so nothing is drawn under the close image.
                    tabElement.ChildElements[i].Offset(-TabItemCreationFilter.ButtonWidth, 0);
                }
                //
                // Create our new element.
                //
                CustomTabButtonElement ctb = oldElements;
                if(ctb == null)
                {
                    // A fresh element has its two events wired to the filter's forwarding
                    // handlers. Without this wiring, clicks would still close tabs but the
                    // filter's events would never fire.
                    ctb = new CustomTabButtonElement(parent);
                    ctb.TabClosing += new UltraTabItemClosingEventHandler(closeButton_TabClosing);
                    ctb.TabClosed += new UltraTabItemCloseEventHandler(closeButton_TabClosed);
                }
                
                // create rectangle within parent element
                Rectangle r = parent.RectInsideBorders;
                
                //adjust the rect so that the image is centered
                Rectangle rect = new Rectangle(r.Right-18, r.Top + (r.Height - TabItemCreationFilter.ButtonWidth) / 2, TabItemCreationFilter.ButtonWidth, TabItemCreationFilter.ButtonWidth);
                
                // The rect sits 18 pixels left of the inner right border and is centred
                // vertically. For an inner rect with Top 2 and Height 20, y is 2 + (20 - 12) / 2 =
                // 6, giving a 12 by 12 image whose right edge is 6 pixels from the border.
                ctb.Rect = rect;
                //
                // Add the close button
                //
                parent.ChildElements.Add(ctb);
            }
        }

        /// <summary>
        /// Re-raises the element's event with the element as sender, so a subscriber setting
        /// e.Cancel stops the removal in CustomTabButtonElement.OnClick.
        /// </summary>
        private void closeButton_TabClosing(object sender, UltraTabItemClosingEventArgs e)
        {
            if(TabClosing!=null)
            {
                TabClosing(sender,e);
            }
        }

        /// <summary>
        /// Raised after the tab was removed and disposed, so e.Tab refers to that disposed tab.
        /// </summary>
        private void closeButton_TabClosed(object sender, UltraTabItemCloseEventArgs e)
        {
            if(TabClosed!=null)
            {
                TabClosed(sender,e);
            }
        }

        /// <summary>
        /// Returning false lets the control create its default child elements, which
        /// AfterCreateChildElements then rearranges.
        /// </summary>
        bool Infragistics.Win.IUIElementCreationFilter.BeforeCreateChildElements(Infragistics.Win.UIElement parent)
        {
            //
            // Always return false
            //
            return false;
        }

        #endregion IUIElementCreationFilter Members
    }
    /// <summary>
    /// Summary description for CustomTabButtonElement.
    /// </summary>
    internal class CustomTabButtonElement : Infragistics.Win.ImageUIElement, Infragistics.Win.IToolTipItem
    {
        internal event UltraTabItemClosingEventHandler TabClosing;
        internal event UltraTabItemCloseEventHandler TabClosed;
        /// <summary>
        /// Starts with the cancel_grey image and acts as its own tooltip provider, so
        /// GetToolTipInfo below supplies the hover text.
        /// </summary>
        internal CustomTabButtonElement(Infragistics.Win.UIElement parent)
            : base(parent, null)
        {
            this.ToolTipItem = this;
            this.Image = Resource1.cancel_grey; 
        }

        /// <summary>
        /// Hovering shows Resource1.cancel, and leaving restores cancel_grey, giving visual
        /// feedback that the image is clickable.
        /// </summary>
        protected override void OnMouseEnter()
        {
            this.Image = Resource1.cancel;
            base.OnMouseEnter();
        }

        protected override void OnMouseLeave()
        {
            this.Image = Resource1.cancel_grey;
            base.OnMouseLeave();
        }

        /// <summary>
        /// Finds the owning UltraTab through the element's context. If none is found, the click
        /// does nothing.
        /// </summary>
        protected override void OnClick()
        {
            // get the tab context
            UltraTab tab = this.GetContext(typeof(ITabItem), true) as UltraTab;
            if(tab!=null)
            {
                if(TabClosing!=null)
                {
                    UltraTabItemClosingEventArgs ea = new UltraTabItemClosingEventArgs(tab);
                    TabClosing(this, ea);
                    // If a handler set Cancel, the tab stays in place and TabClosed is not raised.
                    if(ea.Cancel)
                    {
                        return;
                    }
                }
                //
                // Remove Tab
                //
                tab.TabControl.Tabs.Remove(tab);
                // Removal comes before disposal, so the tab collection no longer holds the
                // disposed tab when TabClosed fires.
                tab.Dispose();
                //
                // Closed event
                //
                if(TabClosed!=null)
                {
                    TabClosed(this, new UltraTabItemCloseEventArgs(tab));
                }
                return;
            }
        }

        Infragistics.Win.ToolTipInfo Infragistics.Win.IToolTipItem.GetToolTipInfo(System.Drawing.Point mousePosition, Infragistics.Win.UIElement element, Infragistics.Win.UIElement previousToolTipElement, Infragistics.Win.ToolTipInfo toolTipInfoDefault)
        {
            // Only this element type gets the close text from Texte. For any other element, the
            // default info is returned unchanged.
            if (element is CustomTabButtonElement)
            {
                toolTipInfoDefault.ToolTipText = Texte.TabItemCloseFilter_Title;
            }
            return toolTipInfoDefault;

        }
    }
}
