/*
 * Drives an UltraTabControl with TabItemCreationFilter applied, using simulated mouse clicks on
 * its UI elements. MouseTabControl turns an element into a mouse move followed by a click at the
 * element's centre. The tests check that the close button in each tab header raises TabClosing and
 * TabClosed and removes the tab unless a handler cancels. They also check that a caption click
 * still selects its tab.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using LanmeVel;
using Xunit;

namespace SYMEVIO.Tests.LanmeVel
{
    /// <summary>Tab control that lets a test move and click the mouse.</summary>
    internal class MouseTabControl : UltraTabControl
    {
        public void Click(UIElement element)
        {
            Rectangle r = element.Rect;
            // The centre uses integer division: a Rect of (10, 5, 21, 11) gives (20, 10). The move
            // is sent before the click, so the control sees the pointer over the element first, as
            // it would with a real mouse.
            Point p = new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
            OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
            OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
        }
    }

    [Collection("LanmeVel")]
    public class TabItemCreationFilterTests
    {
        private static MouseTabControl NewTabs(params string[] captions)
        {
            MouseTabControl tc = new MouseTabControl { Size = new Size(500, 300) };
            foreach (string caption in captions)
                tc.Tabs.Add().Text = caption;
            return tc;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CloseButtonClosesTabUnlessTabClosingCancels(bool cancel)
        {
            MouseTabControl tc = NewTabs("Kundali", "Dashas", "Gochar");
            TabItemCreationFilter filter = TabItemCreationFilter.ApplyFilter(tc);
            List<UltraTab> closing = new List<UltraTab>(), closed = new List<UltraTab>();
            filter.TabClosing += (s, e) => { closing.Add(e.Tab); e.Cancel = cancel; };
            filter.TabClosed += (s, e) => closed.Add(e.Tab);
            UltraTab dashas = tc.Tabs[1];
            dashas.Selected = true;
            SelectedTabChangedEventArgs changed = null;
            tc.SelectedTabChanged += (s, e) => changed = e;

            // The test relies on the control's second child element being the header of Tabs[1].
            // Its last child is the 12×12 close image, which must not overlap the caption at index
            // 0.
            UIElement header = tc.UIElement.ChildElements[1];
            UIElement button = header.ChildElements.Last();
            Assert.False(header.ChildElements[0].Rect.IntersectsWith(button.Rect));
            Assert.Equal(new Size(12, 12), ((ImageUIElement)button).Image.Size);
            tc.Click(button);

            // TabClosing fires for the clicked tab whether or not a handler cancels.
            Assert.Equal(new[] { dashas }, closing);
            if (cancel)
            {
                Assert.Equal(3, tc.Tabs.Count);
                Assert.Same(dashas, tc.SelectedTab);
                Assert.Empty(closed);
                return;
            }
            // Closing removes the tab and disposes its page. Selection moves to the tab that now
            // holds index 1, Gochar, and the closed tab is reported as the previous one.
            Assert.Equal(new[] { "Kundali", "Gochar" }, tc.Tabs.Select(t => t.Text));
            Assert.Equal(new[] { dashas }, closed);
            Assert.True(dashas.TabPage.IsDisposed);
            Assert.Same(dashas, changed.PreviousSelectedTab);
            Assert.Same(tc.Tabs[1], tc.SelectedTab);
        }

        [Fact]
        public void ClickOnCaptionSelectsTab()
        {
            MouseTabControl tc = NewTabs("Kundali", "Dashas");
            TabItemCreationFilter.ApplyFilter(tc);
            UltraTab previous = null;
            tc.SelectedTabChanged += (s, e) => previous = e.PreviousSelectedTab;

            // This is the caption element of the second header. Clicking it must switch both the
            // selection and which TabPage is visible.
            tc.Click(tc.UIElement.ChildElements[1].ChildElements[0]);

            Assert.Same(tc.Tabs[1], tc.SelectedTab);
            Assert.Same(tc.Tabs[0], previous);
            Assert.True(tc.Tabs[1].TabPage.Visible);
            Assert.False(tc.Tabs[0].TabPage.Visible);
        }
    }
}
