/*
 * Checks that a TimeRegionBox maps the mouse x to a time and to the items under it, and paints
 * items as regions or bars. The control spans 1000 px over ten days, so 100 px is one day. The
 * test moves the mouse and reads the DataMouseMove result, then renders with DrawTimeline under
 * three settings.
 */
using System.Drawing;
using System.Windows.Forms;
using TorraVex.Date;
using VelteVo.TimeRegionBox;
using Xunit;

namespace SYMEVIO.Tests.VelteVo
{
    [Collection("VelteVo")]
    public class TimeRegionBoxTests
    {
        /// <summary>
        /// Subclass only to reach the protected OnMouseMove; the fixed y of 5 lies inside the 40 px
        /// height.
        /// </summary>
        class TestBox : TimeRegionBox
        {
            public void Move(int X) { OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, X, 5, 0)); }
        }

        [Fact]
        public void TimeRegionBox_ReportsTheSegmentsUnderTheMouseAndDrawsThemAsRegions()
        {
            AstroDate begin = AstroDate.FromAstroDate(2000, 1, 1, 0.0);
            // As the BTR amsha boxes: segments of value 0, drawn as regions over ten days.
            TestBox box = new TestBox { Size = new Size(1000, 40), BackColor = Color.White, DrawType = TimeRegionBox.eDrawType.Regions, DrawTimeLines = false };
            box.TotalRange = new AstroDateRange(begin, begin.AddDays(10));
            TimeRegionBoxItem first = new TimeRegionBoxItem(begin, begin.AddDays(2.5), 0) { ClrMode = TimeRegionBoxItem.ColorMode.OneBrushFade, ColBrush = Color.Red };
            TimeRegionBoxItem second = new TimeRegionBoxItem(begin.AddDays(2.5), begin.AddDays(10), 0) { ClrMode = TimeRegionBoxItem.ColorMode.AllBordersFade, ColBrush = Color.Blue };
            // The split at 2.5 days falls at x = 250, so x = 100 lies in the first item and x =
            // 600 in the second.
            box.Items = new TimeRegionBoxItemCollection { first, second };

            TimeRegionBox.MouseOver over = null;
            box.DataMouseMove += (s, e) => over = e;
            box.Move(100);
            Assert.Same(first, Assert.Single(over.Ranges));
            // x = 100 of 1000 px over ten days is one day after begin, and the Julian days are
            // compared to six decimals.
            Assert.Equal(begin.AddDays(1).JD, over.CurrentTime.JD, 6);
            box.Move(600);
            Assert.Same(second, Assert.Single(over.Ranges));

            using (Bitmap bmp = box.DrawTimeline())
            {
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(100, 2).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(600, 37).ToArgb());
                // The border between the segments is drawn, faded, over the whole height.
                Color border = bmp.GetPixel(250, 20);
                Assert.NotEqual(Color.Red.ToArgb(), border.ToArgb());
                Assert.NotEqual(Color.Blue.ToArgb(), border.ToArgb());
            }
            // With time lines on, the pixel at x = 100, the one-day mark, is no longer plain red.
            box.DrawTimeLines = true;
            using (Bitmap bmp = box.DrawTimeline())
                Assert.NotEqual(Color.Red.ToArgb(), bmp.GetPixel(100, 20).ToArgb());
            // A bar of value 0 has no height.
            box.DrawType = TimeRegionBox.eDrawType.Bar;
            box.DrawTimeLines = false;
            using (Bitmap bmp = box.DrawTimeline())
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(100, 2).ToArgb());
        }
    }
}
