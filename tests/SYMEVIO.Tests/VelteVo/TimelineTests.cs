/*
 * Drives a Timeline control inside a shown form through a subclass that exposes its protected
 * mouse handlers. The tests check how frames, rows and markers are found by pixel offset and by
 * date, which events clicks and mouse moves raise, how a new date interval resets the state, and
 * how the scroll bar and frame width respond to size changes. All tests share the VelteVo
 * collection, so xUnit runs them one after another rather than in parallel with other classes in
 * it.
 */
using System.Drawing;
using System.Windows.Forms;
using TorraVex.Date;
using VelteVo.Timeline;
using Xunit;

namespace SYMEVIO.Tests.VelteVo
{
    [Collection("VelteVo")]
    public class TimelineTests
    {
        class TestTimeline : Timeline
        {
            /// <summary>
            /// Calls the handlers directly with a synthetic left click or a button-less move, so
            /// hit-testing runs without real input.
            /// </summary>
            public void Click(int X, int Y) { OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, X, Y, 0)); }
            public void Move(int X, int Y) { OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, X, Y, 0)); }
        }

        /// <summary>
        /// Midnight of 1 January 2000; every interval and marker date is an hour or day offset from
        /// it.
        /// </summary>
        static readonly AstroDate Begin = AstroDate.FromAstroDate(2000, 1, 1, 0.0);

        // As in the time planner: rows first, the control painted once, then the hourly range.
        static TestTimeline ShowTimeline(Form Frm)
        {
            TestTimeline tl = new TestTimeline { Size = new Size(600, 300) };
            tl.Rows.AddHeader("Stunde", null, "Stundenqualität");
            tl.Rows.AddScore(1, "Lagna", null, null, 2);
            tl.Rows.AddScore(2, "Energie", null, null);
            Frm.ClientSize = tl.Size;
            Frm.Controls.Add(tl);
            Frm.Show();
            tl.Refresh();
            // Ten hours in 60-minute steps give 11 frames, one per step plus the closing frame, as
            // the first test asserts.
            tl.SetDateInterval(Begin, Begin.AddHours(10), 60, null, null);
            return tl;
        }

        [Fact]
        public void Timeline_HitsAndSelectsTheFrameUnderTheMouse()
        {
            using (Form frm = new Form())
            {
                TestTimeline tl = ShowTimeline(frm);
                TimelineFrameCollection frames = tl.DrawProvider.Frames;
                Assert.Equal(11, frames.Count);
                TimelineFrame third = frames[3];
                // The middle pixel of frame 3, turned from an offset in the virtual bitmap into a
                // control coordinate; one frame width further right falls in frame 4.
                int x = tl.VirtualOffsetToControlOffset(third.PixelOffset + third.PixelWidth / 2);
                Assert.Same(third, tl.FindFrameByOffset(x));
                Assert.Same(frames[4], tl.FindFrameByOffset(x + third.PixelWidth));
                // 3.5 hours falls inside the frame that starts at hour 3, and a date an hour
                // before Begin lies in no frame, so null comes back.
                Assert.Same(third, tl.FindFrameByDate(Begin.AddHours(3.5)));
                Assert.Null(tl.FindFrameByDate(Begin.AddHours(-1)));

                TimelineFrameSelectedEventArgs selected = null;
                tl.FrameSelected += (s, e) => selected = e;
                // The click must both set SelectedFrame and raise FrameSelected, with no marker
                // while none exists.
                tl.Click(x, 150);
                Assert.Same(third, tl.SelectedFrame);
                Assert.Same(third, selected.Frame);
                Assert.Null(selected.Marker);
                // Once an editable marker sits at the frame's date, the same click reports that
                // marker.
                tl.Markers.Add(new TimelineMarker(third.Date, true, Color.DarkBlue));
                tl.Click(x, 150);
                Assert.True(selected.Marker.Editable);

                TimelineFrameHitEventArgs hit = null, rowHit = null;
                tl.FrameHit += (s, e) => hit = e;
                tl.RowDescriptionHit += (s, e) => rowHit = e;
                TimelineRow lagna = tl.Rows[1];
                // Row pixel positions are relative to the channel rectangle, so RectChannels.Top
                // is added to reach control coordinates.
                int y = tl.DrawProvider.RectChannels.Top + lagna.PixelMiddle;
                tl.Move(x, y);
                Assert.Same(third, hit.Frame);
                Assert.Same(lagna, hit.Row);
                Assert.NotNull(hit.Marker);
                // At x 2, left of every frame, the move raises RowDescriptionHit with the row and
                // no frame.
                tl.Move(2, y);
                Assert.Same(lagna, rowHit.Row);
                Assert.Null(rowHit.Frame);
                // Weight 2 gives the Lagna row twice the height of the Energie row.
                Assert.InRange(lagna.PixelHeight - 2 * tl.Rows[2].PixelHeight, -2, 2);

                // A new range drops the markers and the selection of the old one.
                tl.SetDateInterval(Begin, Begin.AddDays(1), 30, null, null);
                Assert.Empty(tl.Markers);
                Assert.Null(tl.SelectedFrame);
                // One day in 30-minute steps: 48 steps plus the closing frame give 49.
                Assert.Equal(49, tl.DrawProvider.Frames.Count);
            }
        }

        [Fact]
        public void ScrollBar_KeepsTheOffsetWithinTheRangeWhenTheTimelineGrows()
        {
            using (Form frm = new Form())
            {
                TestTimeline tl = ShowTimeline(frm);
                HScrollBar bar = new HScrollBar { Dock = DockStyle.Bottom };
                frm.Controls.Add(bar);
                tl.ScrollBar = bar;
                // Ten days in 10-minute steps give 1441 frames, too wide for 600 pixels, so the
                // scroll bar is enabled.
                tl.SetDateInterval(Begin, Begin.AddDays(10), 10, null, null);
                tl.Refresh();
                Assert.True(bar.Enabled);
                tl.ScrollOffset = tl.DrawProvider.TotalBitmapWidth - tl.ClientSize.Width;
                Assert.Same(tl.DrawProvider.Frames[tl.DrawProvider.Frames.Count - 1], tl.FindFrameByOffset(tl.ClientSize.Width - 2));
                // Widening to 900 pixels lowers the largest possible offset, and the offset must
                // be clamped to TotalBitmapWidth minus the new client width.
                frm.ClientSize = tl.Size = new Size(900, 300);
                tl.Refresh();
                Assert.Equal(tl.DrawProvider.TotalBitmapWidth - tl.ClientSize.Width, tl.ScrollOffset);

                // 14401 frames, which the time planner draws after asking, keep within the 30000 pixel limit.
                tl.SetDateInterval(Begin, Begin.AddDays(10), 1, null, null);
                tl.Refresh();
                // 14401 frames at 2 pixels each take 28802 pixels, within the limit named above.
                Assert.Equal(2, tl.DrawProvider.Frames[0].PixelWidth);
            }
        }

        [Fact]
        public void Markers_AreDrawnAtTheirFrameAndTheUsersOnesOutliveTheComputedOnes()
        {
            TimelineMarkerCollection markers = new TimelineMarkerCollection();
            // One editable marker and two computed ones; the one at hour 5 is hidden.
            markers.Add(new TimelineMarker(Begin.AddHours(1), true, Color.DarkBlue));
            markers.Add(new TimelineMarker(Begin.AddHours(2), false, Color.DarkGreen) { Tag = 1 });
            markers.Add(new TimelineMarker(Begin.AddHours(5), false, Color.DarkRed) { Tag = 2, Visible = false });
            // FindMarkerByDate matches exact dates, so hour 3 finds nothing.
            Assert.Equal(1, markers.FindMarkerByDate(Begin.AddHours(2)).Tag);
            Assert.Null(markers.FindMarkerByDate(Begin.AddHours(3)));

            using (Form frm = new Form())
            {
                TestTimeline tl = ShowTimeline(frm);
                tl.Markers.AddRange(markers);
                int y = tl.DrawProvider.RectChannels.Top + tl.Rows[2].PixelMiddle;
                using (Bitmap bmp = new Bitmap(tl.Width, tl.Height))
                {
                    tl.DrawToBitmap(bmp, new Rectangle(Point.Empty, tl.Size));
                    foreach (TimelineMarker m in markers)
                    {
                        TimelineFrame f = tl.FindFrameByDate(m.Date);
                        // Samples the rendered bitmap at the centre of each marker's frame on the
                        // Energie row: a saturation above 0.2 means a coloured marker was drawn,
                        // which must hold exactly for the visible markers.
                        Color c = bmp.GetPixel(tl.VirtualOffsetToControlOffset(f.PixelOffset + f.PixelWidth / 2), y);
                        Assert.Equal(m.Visible, c.GetSaturation() > 0.2f);
                    }
                }
            }

            // Clearing the computed markers leaves only the editable one at hour 1, which removing
            // by its date then deletes.
            markers.ClearNonEditableMarkers();
            Assert.True(Assert.Single(markers).Editable);
            markers.RemoveMarkerByDate(Begin.AddHours(1));
            Assert.Empty(markers);
        }
    }
}
