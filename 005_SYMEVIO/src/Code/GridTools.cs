/*
 * Fills and sizes iGrid columns and cells, shows tooltips over cells and column headers, and
 * custom-paints cells as progress bars or timelines. Every AddColumn overload ends in one method,
 * whose MinWidth value later tells AutoSizeColumns how to treat each column: above 1 fixed, -1
 * grown to its content, 1 sized as a percentage of the free space. RegisterGridTooltipEvents
 * stores the tooltip item in the grid's Tag, where the mouse handlers read it back. It also hooks
 * Resize, so column sizing runs again each time the grid changes size. A cell's AuxValue carries
 * its tooltip text and the paint data for the two cell managers, each of which needs AttachGrid
 * once per grid and AttachCell for every painted column.
 */
using System;
using System.Linq;
using TenTec.Windows.iGridLib;
using System.Drawing;
using TorraVex.Date;
using SYMEVIO.BTR;
using VelteVo;
using VelteVo.TimeRegionBox;

namespace SYMEVIO.Code
   {
    /// <summary>
    /// Helper tools for iGrid and TimeRegionBox
    /// </summary>
    public static class GridTools
       {
        public static void AddCell(iGRow Row, int CellIndex, string Text)
           {
            // Passing null as AuxValue leaves whatever AuxValue the cell already had.
            AddCell(Row, CellIndex, Text, null);
           }
        public static void AddCell(iGRow Row, int CellIndex, string Text, object AuxValue)
           {
            Row.Cells[CellIndex].Value = Text;
            // A null AuxValue never clears an earlier one, so a refilled cell keeps its old
            // tooltip or paint data unless a new value is passed.
            if (AuxValue != null)
               Row.Cells[CellIndex].AuxValue = AuxValue;
           }
        public static void AddCell(iGRow Row, int CellIndex, string Text, object AuxValue, Color BackColor)
        {
            Row.Cells[CellIndex].Value = Text;
            if (AuxValue != null)
                Row.Cells[CellIndex].AuxValue = AuxValue;
            // BackColor is always written, unlike AuxValue.
            Row.Cells[CellIndex].BackColor = BackColor;
        }
   
   
        public static void AddColumn(iGrid Grid, string Caption, object Tag)
           {
            // Goes through the alignment overload, so the column gets width 10 and no MinWidth.
            AddColumn(Grid, Caption, Tag, iGContentAlignment.MiddleLeft);
           }
        public static void AddColumn(iGrid Grid, string Caption, int Width, iGContentAlignment Alignment)
           {
            // Tag stays null, so the header shows no tooltip and cell tooltips in this column get
            // an empty category.
            AddColumn(Grid, Caption, null, Alignment, Width, null);
           }
        public static void AddColumn(iGrid Grid, string Caption, object Tag, int Width)
           {
            AddColumn(Grid, Caption, Tag, iGContentAlignment.MiddleLeft, Width, null);
           }
        public static void AddColumn(iGrid Grid, string Caption, object Tag, int Width, int MinWidth)
           {
            AddColumn(Grid, Caption, Tag, iGContentAlignment.MiddleLeft, Width, MinWidth);
           }
        public static void AddColumn(iGrid Grid, string Caption, object Tag, iGContentAlignment Alignment)
           {
            AddColumn(Grid, Caption, Tag, Alignment, 10, null);
           }
        /// <summary>
        /// The MinWidth set here is read by AutoSizeColumns as the sizing mode: above 1 keeps Width
        /// as fixed pixels, -1 grows the column to its widest text, and 1 turns Width into a
        /// percentage of the free space. When MinWidth is not given, the column keeps the grid's
        /// own default.
        /// </summary>
        public static void AddColumn(iGrid Grid, string Caption, object Tag, iGContentAlignment Alignment, int Width, int? MinWidth)
           {
            iGCol Col = Grid.Cols.Add(Caption);
            // Tag also serves as the tooltip category for cells and as the header tooltip text.
            Col.Tag = Tag;
            Col.CellStyle.TextAlign = Alignment;
            Col.ColHdrStyle.TextAlign = Alignment;
            Col.Width = Width;
            if (MinWidth != null)
                Col.MinWidth = (int)MinWidth;
           }

        /// <summary>
        /// The header style font comes before the cell style font, which comes before the grid
        /// font; only the caption of an autogrowed column is measured with it.
        /// </summary>
        private static System.Drawing.Font GetColumnFont(iGrid winTab, iGCol Col)
           {
            if (Col.ColHdrStyle.Font != null)
                return Col.ColHdrStyle.Font;
            if(Col.CellStyle.Font != null)
                return Col.CellStyle.Font;
            return winTab.Font;
           }
        /// <summary>
        /// Fits the columns into the grid's inner width in passes. Fixed columns are summed and
        /// autogrowed columns are set to their widest text. The rest goes to percentage columns if
        /// any exist, or else is split evenly over the autogrowed columns, and any leftover goes to
        /// one column near the right. Whenever the free space can't cover the reserved minimum, it
        /// stops and leaves the remaining widths as they are.
        /// </summary>
        public static void AutoSizeColumns(iGrid winTab)
           {
            // Null also arrives from the Resize handler when the sender is not an iGrid.
            if (winTab == null)
                return;

            #region Calc available width
            int TotalAvailableColumnWidth = winTab.Width - winTab.BorderWidth * 2;
            //get sum of all row heights
            int AllRowHeight = 0;
            // Only row heights are summed, not the header. Once they reach the grid height, a
            // vertical scroll bar is taken as shown and its width is removed from the space.
            for (int l = 0; l < winTab.Rows.Count; l++)
                AllRowHeight += winTab.Rows[l].Height;
            //set width of scroll bar if needed
            if (AllRowHeight >= winTab.Height)
                TotalAvailableColumnWidth -= winTab.VScrollBar.Width;
            #endregion

            #region Sum fixed column widths
            int TotalSizedInPixel = 0;
            int MinSizesInPixel = 0;
            int TotalFreeSpaceInPixel = 0;
            bool TotalFreeSpaceAvailable = false;
            int NumberOfAutogrowedColumns = 0;
            int TotalMinSizeInPixel = 0;

            // Each non-fixed column reserves this many pixels when checking whether there is room.
            int AverageExtraSpacePerColumn = 10;
            using (Graphics g = winTab.CreateGraphics())
            {
                foreach (iGCol col in winTab.Cols)
                {
                    // A column with MinWidth above 1 counts as fixed at its current Width. Every
                    // other column reserves 10 px; of those only -1 counts as autogrowed and 1 as
                    // percentage, so a value such as 0 reserves space but changes width only
                    // through the last-column step.
                    if (col.MinWidth > 1)
                    {
                        //column.Width is exactly pixelcolumnwidth
                        TotalSizedInPixel += col.Width;
                        TotalMinSizeInPixel += col.Width;
                    }
                    else // <= 1
                    {
                        MinSizesInPixel += AverageExtraSpacePerColumn;
                        if (col.MinWidth == -1)
                            NumberOfAutogrowedColumns++;
                        else if (col.MinWidth == 1)
                            TotalFreeSpaceAvailable = true;
                    }
                }

                // see how many space is left to other columns
                TotalFreeSpaceInPixel = TotalAvailableColumnWidth - TotalSizedInPixel;

                // If the fixed columns plus the reserves already overflow, no column is changed.
                // Example: 300 px available and 280 px fixed leave room for two reserving columns
                // (20 - 20 = 0), but with three it returns.
                if (TotalFreeSpaceInPixel - MinSizesInPixel < 0)
                    return;
                #endregion

                #region Size autogrowed columns
                if (NumberOfAutogrowedColumns > 0)
                {
                    // ActCol counts every column, not only autogrowed ones, so it stays equal to
                    // the column's index into each row's Cells.
                    int ActCol = 0;
                    foreach (iGCol col in winTab.Cols)
                    {
                        if (col.MinWidth == -1)
                        {
                            // Starting from the caption width keeps the column at least as wide as
                            // its header text; cell texts are measured in each cell's effective
                            // font.
                            SizeF TitleSize = g.MeasureString(col.Text.ToString(), GetColumnFont(winTab, col));
                            SizeF MaxSizeInColumn = TitleSize;
                            bool Highlight = false;
                            foreach (iGRow Row in winTab.Rows)
                            {
                                iGCell Cell = Row.Cells[ActCol];
                                if (Cell.Value != null)
                                {
                                    SizeF CellSize = g.MeasureString(Cell.Value.ToString(), Cell.EffectiveFont);
                                    MaxSizeInColumn.Width = Math.Max(MaxSizeInColumn.Width, CellSize.Width);
                                }
                                Highlight = !Highlight;
                            }
                            // Rounded up, so a widest text of 73.2 px gives 74.
                            int MaxWidth = Convert.ToInt32(Math.Ceiling(MaxSizeInColumn.Width));
                            col.Width = MaxWidth;
                            // The column now counts as sized, so its 10 px reserve is released and
                            // its width is added to both totals.
                            TotalMinSizeInPixel += MaxWidth;
                            MinSizesInPixel -= AverageExtraSpacePerColumn;
                            TotalSizedInPixel += MaxWidth;
                        }
                        ActCol++;
                    }

                    // Rechecked with the measured widths. Example: 498 px available, one fixed
                    // column of 100 and one autogrowed column measured at 80 leave 318 px free.
                    TotalFreeSpaceInPixel = TotalAvailableColumnWidth - TotalSizedInPixel;
                    if (TotalFreeSpaceInPixel - MinSizesInPixel < 0)
                        return;
                    #endregion
                }
                #region Size free space columns
                // Percentage columns take precedence: when any exists, autogrowed columns keep
                // their content width and receive none of the free space.
                if (TotalFreeSpaceAvailable)
                {
                    foreach (iGCol col in winTab.Cols)
                    {
                        if (col.MinWidth == 1)
                        {
                            // Width holds the percentage. Example: 300 px free and Width 40 gives
                            // 120 px. Once resized, Width is in pixels, and nothing sets the
                            // percentage again, so a later call (as on a grid resize) reads the
                            // pixels as a percentage. No grid of the program uses this mode.
                            int NewColumnWidth = Convert.ToInt32(TotalFreeSpaceInPixel * col.Width / 100.0);
                            col.Width = NewColumnWidth;
                            TotalMinSizeInPixel += NewColumnWidth;
                        }
                    }
                }
                else if (NumberOfAutogrowedColumns > 0)
                {
                    // Integer division: 101 px over two columns gives 50 each and leaves 1 px for
                    // the last-column step. In the earlier example the single autogrowed column
                    // gets all 318 px and ends at 398, the totals match, and no adjustment
                    // follows.
                    int offsetWidth = Convert.ToInt32(TotalFreeSpaceInPixel / NumberOfAutogrowedColumns);
                    foreach (iGCol col in winTab.Cols)
                    {
                        if (col.MinWidth == -1)
                        {
                            col.Width += offsetWidth;
                            TotalMinSizeInPixel += offsetWidth;
                        }
                    }
                }
                #endregion

                #region Adjust last column only if needed
                // TotalMinSizeInPixel now holds every fixed, measured and granted width. Any
                // difference is a rounding remainder or, with percentages, the share they leave
                // uncovered; for example, 40 and 30 percent leave 30 percent.
                if (TotalMinSizeInPixel != TotalAvailableColumnWidth && (NumberOfAutogrowedColumns > 0 || TotalFreeSpaceAvailable))
                {
                    int NewLastColumnWidth = TotalAvailableColumnWidth - TotalMinSizeInPixel;
                    for (int i = winTab.Cols.Count - 1; i >= 0; i--)
                    {
                        iGCol LastCol = winTab.Cols[i];
                        // Scanning from the right, a percentage column always takes the
                        // difference, even a negative one that shrinks it. Other non-fixed columns
                        // take it only when it is positive, and fixed columns are never changed
                        // here.
                        if (((NewLastColumnWidth > 0) && (LastCol.MinWidth <= 1)) || (LastCol.MinWidth == 1))
                        {
                            LastCol.Width += TotalAvailableColumnWidth - TotalMinSizeInPixel;
                            break;
                        }
                    }
                }
                #endregion

                g.Dispose();
            }
           }

        #region Tooltips

        /// <summary>
        /// Helper function to register events in an iGrid
        /// </summary>
        /// <param name="Grid"></param>
        public static void RegisterGridTooltipEvents(iGrid Grid)
           {
            // Without a tooltip provider the grid gets neither tooltips nor the Resize hook, so
            // its columns are not re-sized when it changes size.
            if (Program.Tips == null)
                return;

            // The returned item is kept in Grid.Tag and cast back by the mouse handlers, so the
            // grid's Tag can't hold anything else.
            Grid.Tag = Program.Tips.RegisterControl(null, Grid, VelteVo.ToolTipProvider.TipShowMode.Immediatly,
                                                    "", "");
            Grid.CellMouseEnter += new iGCellMouseEnterLeaveEventHandler(Grid_CellMouseEnter);
            Grid.CellMouseLeave += new iGCellMouseEnterLeaveEventHandler(Grid_CellMouseLeave);
            Grid.ColHdrMouseEnter += new iGColHdrMouseEnterLeaveEventHandler(Grid_ColHdrMouseEnter);
            Grid.ColHdrMouseLeave += new iGColHdrMouseEnterLeaveEventHandler(Grid_ColHdrMouseLeave);
            // From here on, every resize of the grid runs AutoSizeColumns.
            Grid.Resize += new EventHandler(Grid_Resize);
        }
        /// <summary>
        /// Unregister tooltip events in an iGrid
        /// </summary>
        public static void UnregisterGridTooltipEvents(iGrid Grid)
        {
            Program.Tips.UnregisterControl(Grid);
            // Removing a newly created delegate works because delegates to the same static method
            // compare equal.
            Grid.CellMouseEnter -= new iGCellMouseEnterLeaveEventHandler(Grid_CellMouseEnter);
            Grid.CellMouseLeave -= new iGCellMouseEnterLeaveEventHandler(Grid_CellMouseLeave);
            Grid.ColHdrMouseEnter -= new iGColHdrMouseEnterLeaveEventHandler(Grid_ColHdrMouseEnter);
            Grid.ColHdrMouseLeave -= new iGColHdrMouseEnterLeaveEventHandler(Grid_ColHdrMouseLeave);
            Grid.Resize -= new EventHandler(Grid_Resize);
        }

        static void Grid_Resize(object sender, EventArgs e)
        {
            AutoSizeColumns(sender as iGrid);
        }

        private static void Grid_ColHdrMouseEnter(object sender, iGColHdrMouseEnterLeaveEventArgs e)
        {
            iGrid Grid = sender as iGrid;
            ToolTipProviderItem ptt = Grid.Tag as ToolTipProviderItem;
            // The column Tag is the tip text, shown under Lang.Category at the column's left edge
            // just below the header. A column without a Tag hides whatever tip is showing.
            iGCol Col = Grid.Cols[e.ColIndex];

           if (Col.Tag != null)
               ptt.TriggerMouseMove(new ToolTipMouseMoveEventArgs(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, 0, Col.X, Grid.Header.Height, 0), Lang.Category, Col.Tag.ToString()));
           else
               Program.Tips.HideTip();
        }

        private static void Grid_ColHdrMouseLeave(object sender, iGColHdrMouseEnterLeaveEventArgs e)
        {
        }

        private static void Grid_CellMouseEnter(object sender, iGCellMouseEnterLeaveEventArgs e)
        {
            iGrid winTab = sender as iGrid;
            ToolTipProviderItem ptt = winTab.Tag as ToolTipProviderItem;
            iGCell Cell = winTab.Rows[e.RowIndex].Cells[e.ColIndex];

            if (Cell.AuxValue != null)
            {
                iGCol Col = winTab.Cols[e.ColIndex];

                // For an object[] AuxValue only element 0 is the tip text, so the progress-bar
                // colour array (elements 1 to 5) can share the value; the column Tag supplies the
                // category.
                string msg = Cell.AuxValue is object[] ? (Cell.AuxValue as object[])[0].ToString() : Cell.AuxValue.ToString();
                string category = (Col.Tag == null) ? "" : Col.Tag.ToString();

                 // The tip is placed at the cell's left edge, one row height below the cell's top,
                 // which is just under the cell.
                 ptt.TriggerMouseMove(new ToolTipMouseMoveEventArgs(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, 0, Cell.Bounds.X, Cell.Bounds.Y + winTab.Rows[e.RowIndex].Height, 0), category, msg));
            }
           else
                Program.Tips.HideTip();
        }
        private static void Grid_CellMouseLeave(object sender, iGCellMouseEnterLeaveEventArgs e)
           {
           }
        #endregion
       }

    /// <summary>
    /// Paints a cell as a horizontal bar filled to a fraction, with centred text over it. One
    /// instance applies its single style to every flagged column of each grid attached to it.
    /// </summary>
    public class iGProgressBarCellManager
       {
        /// <summary>
        /// How the haft filled bar will work
        /// </summary>
        public enum Style
           {
            /// <summary>
            /// Get the PCT value from the Cell 'value' property, to be used when value between 0..1
            /// </summary>
            PctFromValue = 0,
            /// <summary>
            /// Get the PCT value from the cell 'AuxValue' property, shown value in grid will be the Cell 'Value'
            /// </summary>
            PctFromAuxValue = 1,
            /// <summary>
            /// Get the PCT value and colors from cell 'AuxValue' object array: [1]=pct, [2]=backcolor, [3]=forecolor, [4]=bordercolor, [5]=bold, shown value in grid will be the Cell 'Value'
            /// </summary>
            PctAndColorsFromAuxValue = 2
           }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Style"></param>
        public iGProgressBarCellManager(Style Style)
           {
            _style = Style;
           }
        /// <summary>
        /// Attach a grid to this cell manager, you must attach each cell !!!
        /// </summary>
        /// <param name="pGrid"></param>
        public void AttachGrid(iGrid pGrid)
           {
            // Hooks the paint event once per grid; AttachCell must still flag every column that is
            // to be drawn.
            pGrid.CustomDrawCellForeground += new iGCustomDrawCellEventHandler(pGrid_CustomDrawCellForeground);
           }
        /// <summary>
        /// Attach a cell to the grid that is shown in the manager
        /// </summary>
        /// <param name="pCol"></param>
        public void AttachCell(iGCol pCol)
           {
            // The OR keeps any custom-draw flags the column already has.
            pCol.CellStyle.CustomDrawFlags |= iGCustomDrawFlags.ForegroundBefore;
           }
        private Style _style;

        #region Grid paint
        void pGrid_CustomDrawCellForeground(object sender, iGCustomDrawCellEventArgs e)
           {
            iGrid pGrid = sender as iGrid;

            // These are the defaults for the first two styles; only PctAndColorsFromAuxValue
            // replaces them.
            Color back = Color.Bisque;
            Color fore = Color.SandyBrown;
            Color bord = Color.SaddleBrown;
            bool bold = false;
            double? pct = null;
            string disp = "";
            switch(_style)
               {
                case Style.PctFromValue:
                    // Value is read as a fraction: 0.375 shows "37.50%" and fills 37.5% of the
                    // bar. A Value that gives no number leaves neither bar nor text.
                    pct = TorraVex.Conv.ToNullDouble(pGrid.Cells[e.RowIndex, e.ColIndex].Value);
                    if (pct != null)
                        disp = String.Format("{0:F2}%", (double)pct * 100);
                    else
                        disp = "";
                    break;
                case Style.PctFromAuxValue:
                    // The bar comes from AuxValue and the text from Value, so either can be
                    // missing on its own.
                    pct = TorraVex.Conv.ToNullDouble(pGrid.Cells[e.RowIndex, e.ColIndex].AuxValue);
                    disp = Convert.ToString(pGrid.Cells[e.RowIndex, e.ColIndex].Value);
                    break;
                case Style.PctAndColorsFromAuxValue:
                    // The casts require AuxValue to be an object array of at least six elements,
                    // with Colors at 2 to 4 and a bool at 5. Element 0 is not read here and serves
                    // as tooltip text.
                    object[] obj = (object[])pGrid.Cells[e.RowIndex, e.ColIndex].AuxValue;
                    pct = TorraVex.Conv.ToNullDouble(obj[1]);
                    disp = Convert.ToString(pGrid.Cells[e.RowIndex, e.ColIndex].Value);
                    back = (Color)obj[2];
                    fore = (Color)obj[3];
                    bord = (Color)obj[4];
                    bold = (bool)obj[5];
                    break;
               }
            Brush brBack = new SolidBrush(back);
            Brush brFore = new SolidBrush(fore);
            Pen penBord = new Pen(bord, 1);

            // The bounds are shrunk by 2 px on each side, then by one more pixel, because
            // DrawRectangle with a 1 px pen covers Width+1 by Height+1 pixels. Example: a 104x20
            // cell gives 99x15, and pct 0.5 fills 49 px.
            Rectangle TmpRect = e.Bounds;
            TmpRect.Inflate(-2, -2);
            TmpRect.Width -= 1;
            TmpRect.Height -= 1;

            // A cell 5 px wide or less gets nothing drawn.
            if (TmpRect.Width > 0)
            {
                if (pct != null)
                {
                    e.Graphics.FillRectangle(brBack, TmpRect);
                    int Width = (int)(TmpRect.Width * ((double)pct));

                    e.Graphics.FillRectangle(brFore, TmpRect.X, TmpRect.Y, Width, TmpRect.Height);
                    e.Graphics.DrawRectangle(penBord, TmpRect);
                }
 
                // Text is drawn even without a bar, for example under PctFromAuxValue with a
                // non-numeric AuxValue.
                if (String.IsNullOrEmpty(disp) == false)
                {
                    StringFormat StrFormat = new StringFormat();
                    StrFormat.Alignment = StringAlignment.Center;
                    StrFormat.LineAlignment = StringAlignment.Center;
                    // A bold font is built for this paint only and disposed below; the grid's own
                    // font is left alone.
                    Font fnt = (bold) ? new Font(pGrid.Font, FontStyle.Bold) : pGrid.Font;
                    e.Graphics.DrawString(disp, fnt,
                             SystemBrushes.ControlText,
                             TmpRect,
                             StrFormat);
                    if (bold)
                        fnt.Dispose();
                }
            }
            // Brushes and pen are created and disposed on every paint.
            brBack.Dispose();
            brFore.Dispose();
            penBord.Dispose();

           }
        #endregion
       }

    /// <summary>
    /// Helper class that paints selected time ranges as a timeline in a cell.
    /// The cell 'AuxValue' must be an object array: [0]=total range (AstroDateRange), [1]=selected ranges (BTRSelectedRangeCollection)
    /// </summary>
    public class iGDashaSelectionCellManager
       {
        public iGDashaSelectionCellManager()
           {
           }
        /// <summary>
        /// Attach a grid to this cell manager, you must attach each cell !!!
        /// </summary>
        /// <param name="pGrid"></param>
        public void AttachGrid(iGrid pGrid)
           {
			    pGrid.CustomDrawCellForeground += new iGCustomDrawCellEventHandler(pGrid_CustomDrawCellForeground);
           }
        /// <summary>
        /// Attach a cell to the grid that is shown in the manager
        /// </summary>
        /// <param name="pCol"></param>
        public void AttachCell(iGCol pCol)
           {
            pCol.CellStyle.CustomDrawFlags |= iGCustomDrawFlags.ForegroundBefore;
           }
        /// <summary>
        /// Paint grid cell
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pGrid_CustomDrawCellForeground(object sender, iGCustomDrawCellEventArgs e)
           {
            iGrid pGrid = sender as iGrid;
            // Cells whose AuxValue is not an object array, or whose range list is missing or
            // empty, get no timeline.
            object[] obj = pGrid.Cells[e.RowIndex, e.ColIndex].AuxValue as object[];
            if (obj == null)
                return;
            TorraVex.Date.AstroDateRange total = obj[0] as TorraVex.Date.AstroDateRange;
            SYMEVIO.BTR.BTRSelectedRangeCollection list = obj[1] as SYMEVIO.BTR.BTRSelectedRangeCollection;
            if (list == null || list.Count == 0)
                return;

            // Each selected range becomes one item whose fill and border colours come from its
            // selection through BTRSelectionManager.
            TimeRegionBoxItemCollection items = new TimeRegionBoxItemCollection();
            foreach (SYMEVIO.BTR.BTRSelectedRange range in list)
            {
                TimeRegionBoxItem item = new TimeRegionBoxItem(range, 0);
                item.ClrMode = TimeRegionBoxItem.ColorMode.BrushAndPen;
                item.ColBrush = SYMEVIO.BTR.BTRSelectionManager.SelectionToFillColor(range.Selection);
                item.ColPen = SYMEVIO.BTR.BTRSelectionManager.SelectionToBorderColor(range.Selection);
                items.Add(item);
            }
            // A new TimeRegionBox, sized to the cell, renders the timeline off-screen on every
            // paint. The bitmap matches the cell size, so it is drawn unscaled at the cell's
            // top-left, and the box is disposed afterwards.
            TimeRegionBox BarCtrl = new TimeRegionBox();
            BarCtrl.Size = e.Bounds.Size;
            BarCtrl.DrawType = TimeRegionBox.eDrawType.Line;
            BarCtrl.ZeroLine = TimeRegionBox.BarZeroLine.Start;
            BarCtrl.DrawTimeLines = false;
            BarCtrl.TotalRange = total;
            BarCtrl.Items = items;

            Bitmap bm = BarCtrl.DrawTimeline();
            e.Graphics.DrawImageUnscaled(bm, e.Bounds.Location);
            BarCtrl.Dispose();
           }
       }
   }
