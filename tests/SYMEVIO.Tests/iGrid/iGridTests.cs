using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SYMEVIO.Tests.iGrid
{
    using TenTec.Windows.iGridLib;

    public class iGridTests
    {
        // Gives the tests the mouse and paint input the program's users give the grid.
        private class TestGrid : iGrid
        {
            public TestGrid() : base("IGRID_LICENSE_KEY_PLACEHOLDER")
            {
            }

            public void ClickAt(int x, int y)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            }

            public void MoveTo(int x, int y) => OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
            public void LeaveGrid() => OnMouseLeave(System.EventArgs.Empty);
            public void Wheel(int delta) => OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 5, 30, delta));

            public void PaintOnce()
            {
                using (var bmp = new Bitmap(Width, Height))
                using (Graphics g = Graphics.FromImage(bmp))
                    OnPaint(new PaintEventArgs(g, ClientRectangle));
            }
        }

        // Seven day columns of 30 px as the AstroCalendar designer adds them (border 2, header 20, rows 18).
        private static TestGrid Calendar()
        {
            var grid = new TestGrid { Size = new Size(214, 150) };
            var style = new iGCellStyle(true);
            var patterns = new iGColPattern[7];
            for (int i = 0; i < 7; i++)
                patterns[i] = new iGColPattern { CellStyle = style, Text = "D" + i, Width = 30 };
            grid.Cols.AddRange(patterns);
            for (int r = 0; r < 2; r++)
            {
                iGRow row = grid.Rows.Add();
                for (int c = 0; c < 7; c++)
                    if (r == 0 && c < 2)
                        row.Cells[c].Selectable = iGBool.False;
                    else
                        row.Cells[c].Value = r * 7 + c - 1;
            }
            return grid;
        }

        [Fact]
        public void RowsAndCols_FillAndReadBack()
        {
            TestGrid grid = Calendar();
            Assert.Equal(7, grid.Cols.Count);
            Assert.Equal(7, grid.Rows[1].Cells.Count);
            Assert.Equal(12, grid.Cells[1, 6].Value);
            Assert.Equal("D3", grid.Cols[3].Text);
            Assert.Equal(2 + 3 * 30, grid.Cols[3].X);
            Assert.Equal(new Rectangle(2 + 60, 2 + 20 + 18, 30, 18), grid.Rows[1].Cells[2].Bounds);

            // As GridTools.AddColumn: per-column alignment and fonts, a Tag, and MinWidth kept as given.
            iGCol col = grid.Cols.Add("Extra");
            col.Tag = "tip";
            col.CellStyle.TextAlign = iGContentAlignment.MiddleRight;
            col.MinWidth = -1;
            Assert.Equal(iGContentAlignment.MiddleLeft, grid.Cols[0].CellStyle.TextAlign);
            Assert.Equal(-1, grid.Cols[7].MinWidth);
            Assert.Equal(8, grid.Rows[0].Cells.Count);
            Font bold = new Font(FontFamily.GenericMonospace, 11);
            col.CellStyle.Font = bold;
            Assert.Same(bold, grid.Rows[0].Cells[7].EffectiveFont);
            Assert.Same(grid.Font, grid.Rows[0].Cells[0].EffectiveFont);

            // WhiteListUC puts Ketu first with Rows.Insert(0).
            grid.Rows.Insert(0).Cells[0].Value = "Ke";
            Assert.Equal("Ke", grid.Cells[0, 0].Value);
            Assert.Equal(3, grid.Rows.Count);
            Assert.Equal(2, grid.Rows[2].Index);

            grid.Cols.Clear();
            grid.Rows.Clear();
            Assert.Empty(grid.Cols);
            Assert.Empty(grid.Rows);
        }

        [Fact]
        public void Click_InCellMode_SelectsTheCellUnderThePoint_AndRaisesEvents()
        {
            TestGrid grid = Calendar();
            int changed = 0;
            var clicks = new List<(int, int)>();
            grid.SelectionChanged += (s, e) => changed++;
            grid.CellClick += (s, e) => clicks.Add((e.RowIndex, e.ColIndex));

            grid.ClickAt(2 + 3 * 30 + 5, 2 + 20 + 18 + 5);
            Assert.Equal(1, changed);
            Assert.Equal((1, 3), clicks[0]);
            Assert.Single(grid.SelectedCells);
            Assert.Same(grid.Cells[1, 3], grid.SelectedCells[0]);

            grid.ClickAt(2 + 3 * 30 + 5, 2 + 20 + 18 + 5);
            Assert.Equal(1, changed);

            // A blank cell (Selectable False) never becomes selected, neither by click nor by code.
            grid.ClickAt(2 + 5, 2 + 20 + 5);
            grid.Cells[0, 1].Selected = true;
            Assert.Equal(1, changed);
            Assert.Same(grid.Cells[1, 3], grid.SelectedCells[0]);

            // A click on the header or below the rows selects nothing.
            grid.ClickAt(50, 10);
            grid.ClickAt(50, 140);
            Assert.Equal(1, changed);
            Assert.Equal(3, clicks.Count);
        }

        [Fact]
        public void RowMode_SelectsWholeRows_AndRaisesOnlyOnRealChange()
        {
            TestGrid grid = Calendar();
            grid.RowMode = true;
            int changed = 0;
            grid.SelectionChanged += (s, e) => changed++;

            // BtrUC selects row 1 and then row 0 to force a change.
            grid.Rows[1].Selected = true;
            grid.Rows[0].Selected = true;
            grid.Rows[0].Selected = true;
            Assert.Equal(2, changed);
            Assert.Equal(0, grid.SelectedRows[0].Index);

            grid.ClickAt(2 + 6 * 30 + 5, 2 + 20 + 18 + 5);
            Assert.Equal(3, changed);
            Assert.Single(grid.SelectedRows);
            Assert.Equal(1, grid.SelectedRows[0].Index);
            Assert.True(grid.Cells[1, 0].Selected);

            grid.Rows.Clear();
            Assert.Empty(grid.SelectedRows);
            Assert.Equal(3, changed);
        }

        [Fact]
        public void CustomDraw_RaisedForEachVisibleCellOfTheFlaggedColumn_AlsoAfterScrolling()
        {
            // Rows area 61 px: rows 0..3 are (partly) visible out of 10.
            var grid = new TestGrid { Size = new Size(200, 2 + 20 + 61 + 2) };
            grid.Cols.Add("Date", 100);
            grid.Cols.Add("Bar", 50).CellStyle.CustomDrawFlags |= iGCustomDrawFlags.ForegroundBefore;
            for (int i = 0; i < 10; i++)
                grid.Rows.Add().Cells[1].Value = i;
            var drawn = new List<int>();
            grid.CustomDrawCellForeground += (s, e) =>
            {
                Assert.Equal(1, e.ColIndex);
                Assert.Equal(grid.Cells[e.RowIndex, 1].Bounds, e.Bounds);
                drawn.Add(e.RowIndex);
            };

            grid.PaintOnce();
            Assert.Equal(new[] { 0, 1, 2, 3 }, drawn);

            // One wheel notch scrolls three rows: row 3 is now at the top, for painting and for clicks.
            grid.Wheel(-120);
            drawn.Clear();
            grid.PaintOnce();
            Assert.Equal(new[] { 3, 4, 5, 6 }, drawn);
            grid.RowMode = true;
            grid.ClickAt(10, 2 + 20 + 5);
            Assert.Equal(3, grid.SelectedRows[0].Index);
        }

        [Fact]
        public void MouseMoves_RaiseEnterAndLeave_ForHeadersAndCells()
        {
            TestGrid grid = Calendar();
            var log = new List<string>();
            grid.ColHdrMouseEnter += (s, e) => log.Add("hdr+" + e.ColIndex);
            grid.ColHdrMouseLeave += (s, e) => log.Add("hdr-" + e.ColIndex);
            grid.CellMouseEnter += (s, e) => log.Add("cell+" + e.RowIndex + "," + e.ColIndex);
            grid.CellMouseLeave += (s, e) => log.Add("cell-" + e.RowIndex + "," + e.ColIndex);

            grid.MoveTo(2 + 30 + 5, 10);
            grid.MoveTo(2 + 30 + 20, 12);
            grid.MoveTo(2 + 5, 10);
            grid.MoveTo(2 + 5, 2 + 20 + 18 + 2);
            grid.LeaveGrid();
            Assert.Equal(new[] { "hdr+1", "hdr-1", "hdr+0", "hdr-0", "cell+1,0", "cell-1,0" }, log);
        }

        [Fact]
        public void AutoResizeCols_StretchesColumnsToTheGridWidth()
        {
            TestGrid grid = Calendar();
            grid.AutoResizeCols = true;
            grid.Width = 2 * 2 + 350;
            Assert.All(grid.Cols, c => Assert.Equal(50, c.Width));
        }
    }
}
