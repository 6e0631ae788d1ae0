/*
 * Draws a table of column headers and text rows as a Windows Forms control. The table is painted
 * into an off-screen bitmap, which is then copied to the screen. Callers run BeginUpdate, add
 * columns and rows, then call EndUpdate. EndUpdate measures row and header heights and calls
 * Render, which rebuilds the bitmap through DoPaint and DrawTable. DrawTable sizes the columns
 * with AutoSizeColumns and draws every cell through DrawCell, storing each cell's rectangle for
 * mouse-over tooltips. Styles form a chain from cell to row to the table's row or alternating-row
 * style, and each value falls back to the parent until it is set locally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace VelteVo
{
	/// <summary>
	/// Owns the rows, the columns and three root styles. The last drawn picture is cached in
	/// BackPanel, which Render discards and the next paint rebuilds.
	/// </summary>
	public class WinHtmlTable : Control
	{
    #region Private
    /// <summary>
    /// Pixels reserved for each non-strict column when AutoSizeColumns checks for room, and the
    /// starting RealWidth of auto-sized columns.
    /// </summary>
    internal const int MinColumnWidth = 10;

    private int fCellPadding = 1;
    /// <summary>
    /// Caps the extra pixels each row gains when the control is taller than the table; a value of 0
    /// or below means no cap, because DrawTable applies it only when it is positive.
    /// </summary>
    private int fMaxCellHeightAdd = 5;
    private int fBorderWidth = 1;
    private Color fBorderColor = Color.Black;
    private int fGridWidth = 1;
    private Color fGridColor = Color.Black;
    /// <summary>
    /// Cached rendering of the whole table; null means the next DoPaint must draw it again.
    /// </summary>
    private Bitmap BackPanel;

    private ToolTip Tip;

    /// <summary>
    /// Blocks re-entry into DoPaint while a bitmap is being drawn.
    /// </summary>
    private bool Drawing;
    /// <summary>
    /// True between BeginUpdate and EndUpdate; Render, DoPaint and DrawTable all return at once
    /// while it is set, so half-built rows are never drawn.
    /// </summary>
    private bool Updating;

    private WinHtmlTableRowCollection fRows;
    private WinHtmlTableColumnCollection fColumns;

    /// <summary>
    /// Minimum table height set by EndUpdate: the header, every row and one grid line per row,
    /// without the outer border.
    /// </summary>
    private int TotalTableHeight;

    private DashStyle fGridDashStyle;

    private WinHtmlStyle fHeaderStyle;
    private WinHtmlStyle fRowStyle;
    private WinHtmlStyle fAlternatingRowStyle;

    public WinHtmlTableRowCollection Rows
    {
      get { return fRows; }
    }

    public WinHtmlTableColumnCollection Columns
    {
      get { return fColumns; }
    }

    [Browsable(true)]
    [DefaultValue(1)]
    [Description("Innerer Abstand von der Zelle")]
    public int CellPadding
    {
      get
      {
        return fCellPadding;
      }
      set
      {
        fCellPadding = value;
      }
    }

    [DefaultValue(5)]
    [Browsable(true)]
    [Description("Zusätzliche Maximale Höhe einer Zeile für autmatische Anpassungen")]
    public int MaxCellHeightAdd
    {
      get
      {
        return fMaxCellHeightAdd;
      }
      set
      {
        fMaxCellHeightAdd = value;
      }
    }

    [DefaultValue(1)]
    [Browsable(true)]
    [Description("Randstärke der Tabelle")]
    public int BorderWidth
    {
      get
      {
        return fBorderWidth;
      }
      set
      {
        fBorderWidth = value;
      }
    }

    [DefaultValue("Black")]
    [Browsable(true)]
    [Description("Randfarbe der Tabelle")]
    public Color BorderColor
    {
      get
      {
        return fBorderColor;
      }
      set
      {
        fBorderColor = value;
      }
    }

    [DefaultValue(1)]
    [Browsable(true)]
    [Description("Linienstärke der Tabelle zwischen den Zeilen und Spalten")]
    public int GridWidth
    {
      get
      {
        return fGridWidth;
      }
      set
      {
        fGridWidth = value;
      }
    }

    [DefaultValue("Black")]
    [Browsable(true)]
    [Description("Linienfarbe der Tabelle zwischen den Zeilen und Spalten")]
    public Color GridColor
    {
      get
      {
        return fGridColor;
      }
      set
      {
        fGridColor = value;
      }
    }

    [DefaultValue("Solid")]
    [Browsable(true)]
    [Description("Linienart der Tabelle zwischen den Zeilen und Spalten")]
    public DashStyle GridDashStyle
    {
      get
      {
        return fGridDashStyle;
      }
      set
      {
        fGridDashStyle = value;
      }
    }

    [Browsable(true)]
    [Description("Standardstyle für den Kopfbereich")]
    public WinHtmlStyle HeaderStyle
    {
      get
      {
        return fHeaderStyle;
      }
      set
      {
        fHeaderStyle = value;
      }
    }

    [Browsable(true)]
    [Description("Standardstyle für Zeilen")]
    public WinHtmlStyle RowStyle
    {
      get
      {
        return fRowStyle;
      }
      set
      {
        fRowStyle = value;
      }
    }

    [Browsable(true)]
    [Description("Standardstyle für alternierende Zeilen")]
    public WinHtmlStyle AlternatingRowStyle
    {
      get
      {
        return fAlternatingRowStyle;
      }
      set
      {
        fAlternatingRowStyle = value;
      }
    }

    #endregion Private

    #region Construction
    public WinHtmlTable()
		{
      this.fRows = new WinHtmlTableRowCollection(this);
      this.fColumns = new WinHtmlTableColumnCollection(this);

      if (fBorderColor == Color.Empty)
      {
        fBorderColor = Color.LimeGreen;
      }

      // The header text stays on one line, centered both ways, and ends in an ellipsis when the
      // column is too narrow.
      StringFormat fh = new StringFormat(StringFormatFlags.NoWrap);
      fh.Trimming = StringTrimming.EllipsisCharacter;
      fh.Alignment = StringAlignment.Center;
      fh.LineAlignment = StringAlignment.Center;

      // The root styles get a null parent, so they hold their own values; row and cell styles
      // later point at them.
      this.fHeaderStyle = new WinHtmlStyle(null);
      this.fHeaderStyle.FontBrush = new SolidBrush(Color.White);
      this.fHeaderStyle.Font = new Font(Font, FontStyle.Bold);
      this.fHeaderStyle.CellBrush = new SolidBrush(Color.Black);
      this.fHeaderStyle.Format = fh;

      // One format object is shared by the row style and the alternating style: left-aligned,
      // vertically centered, one line, trimmed at a word.
      StringFormat r = new StringFormat(StringFormatFlags.NoWrap);
      r.Trimming = StringTrimming.EllipsisWord;
      r.Alignment = StringAlignment.Near;
      r.LineAlignment = StringAlignment.Center;

      this.fRowStyle = new WinHtmlStyle(null);

      this.fRowStyle.FontBrush = new SolidBrush(Color.White);
      this.fRowStyle.Font = new Font(Font, FontStyle.Regular);
      this.fRowStyle.CellBrush = new SolidBrush(Color.Silver);
      this.fRowStyle.Format = r;

      // Differs from the row style only in its gray cell background.
      this.fAlternatingRowStyle = new WinHtmlStyle(null);
      this.fAlternatingRowStyle.FontBrush = new SolidBrush(Color.White);
      this.fAlternatingRowStyle.Font = new Font(Font, FontStyle.Regular);
      this.fAlternatingRowStyle.CellBrush = new SolidBrush(Color.Gray);
      this.fAlternatingRowStyle.Format = r;
		}

    /// <summary>
    /// Clear disposes the style of each row and cell. The three root styles then dispose their own
    /// fonts and brushes.
    /// </summary>
    public void Dispose()
    {
      Clear();
      fHeaderStyle.Dispose();
      fRowStyle.Dispose();
      fAlternatingRowStyle.Dispose();
      base.Dispose();
    }
    #endregion Construction

    #region Utility
    /// <summary>
    /// Returns without creating a bitmap when either size is zero. DoPaint calls this only while
    /// BackPanel is null, so a zero-sized control leaves it null and DoPaint skips painting.
    /// </summary>
    private void CreateCanvas(int Width, int Height)
    {
      if (BackPanel != null)
      {
        BackPanel.Dispose();
      }

      if (Width == 0 || Height == 0)
      {
        return;
      }

      BackPanel = new Bitmap(Width, Height);
    }
    #endregion Utility

    #region Drawing
    private void DrawTable(Graphics Graph)
    {
      if (Updating)
      {
        return;
      }

      Pen GridPen;

      int XPos = fBorderWidth;
      int YPos = fBorderWidth;

      int CellHeightGain = 0;
      int CellHeightRem = 0;

      // The header counts as a row, so it shares the spare height too.
      int RowCount = fRows.Count + 1;

      int DoubleBorderWidth = fBorderWidth * 2;

      int MinTotalHeight;
      int TotalHeight;

      GridPen = new Pen(fGridColor, fGridWidth);
      GridPen.DashStyle = fGridDashStyle;

      // Spare height is spread only when the control is taller than the table plus the top and
      // bottom border. Example: Height 200, TotalTableHeight 150 and border 1 give a variance of
      // 48. With 3 rows, RowCount is 4 and the gain is floor(48/4) = 12, capped to 5 by the
      // default fMaxCellHeightAdd. The remainder is 48 - 5*4 = 28.
      if (Height > TotalTableHeight + DoubleBorderWidth)
      {
        int HeightVariance = Height - (TotalTableHeight + DoubleBorderWidth);

        CellHeightGain = Convert.ToInt32(Math.Floor(HeightVariance / (float)RowCount));

        if (fMaxCellHeightAdd > 0)
        {
          CellHeightGain = Math.Min(CellHeightGain, fMaxCellHeightAdd);
        }

        CellHeightRem = HeightVariance - CellHeightGain * RowCount;
      }
      MinTotalHeight = TotalTableHeight + (CellHeightGain * RowCount);
      // TotalHeight is only used as the length of the vertical grid lines.
      TotalHeight = MinTotalHeight + CellHeightRem;

      // Widths must be set before any cell is drawn, because DrawCell reads RealWidth.
      AutoSizeColumns(Graph);

      Brush BackBrush;

      BackBrush = new SolidBrush(BackColor);
      Graph.FillRectangle(BackBrush, 0, 0, Width, Height);
      BackBrush.Dispose();

      WinHtmlStyle CurStyle = fHeaderStyle;

      // DrawCell moves XPos past the column and one grid width. The vertical line at XPos -
      // fGridWidth therefore falls in the gap right of each column. Its rectangle is kept for
      // header tooltips.
      foreach (WinHtmlTableColumn CurCol in fColumns)
      {
        CurCol.ItemRect = DrawCell(Graph, ref XPos, YPos, CurCol, CurStyle, CurCol.Caption, fColumns.RealHeight + CellHeightGain, fCellPadding);
        Graph.DrawLine(GridPen, XPos - fGridWidth, YPos, XPos - fGridWidth, YPos + TotalHeight);
      }
      XPos = fBorderWidth; YPos = fBorderWidth + fColumns.RealHeight + CellHeightGain;

      // Top of the first data row, used as the upper edge of row-style borders.
      int FirstRowY = fBorderWidth + fColumns.RealHeight + CellHeightGain;

      foreach (WinHtmlTableRow CurRow in this.fRows)
      {
        // A grid line sits above each row and YPos then moves past it. This matches the
        // fRows.Count * fGridWidth that GetMinTotalTableHeight adds.
        Graph.DrawLine(GridPen, XPos, YPos, Width - fBorderWidth, YPos);
        YPos += fGridWidth;
        WinHtmlStyle RowStyle = CurRow.Style;

        int ColIndex = 0;

        // Remainder pixels go one per row from the top until they run out. With a remainder of 28
        // and 3 rows, each row gets 1 and the other 25 stay as background below the last row.
        int RemPixel = 0;
        if (CellHeightRem > 0)
        {
          RemPixel = 1;
          CellHeightRem--;
        }

        // Cells are matched to columns by position through fColumns[ColIndex], so a row must not
        // have more cells than there are columns.
        foreach (WinHtmlTableCell CurCell in CurRow.Cells)
        {
          WinHtmlStyle CellStyle = CurCell.Style;
          WinHtmlTableColumn CurCol = fColumns[ColIndex];
          CurCell.ItemRect = DrawCell(Graph, ref XPos, YPos, CurCol, CellStyle, CurCell.Text, CurRow.RealHeight + CellHeightGain + RemPixel, fCellPadding);
          ColIndex++;
        }
        YPos += (CurRow.RealHeight + CellHeightGain + RemPixel);

        // The rectangle runs from the first row's top to the current row's bottom, across the
        // inner width of the table.
        if (RowStyle.CanDrawBorder)
        {
          Graph.DrawRectangle(RowStyle.Border, fBorderWidth, FirstRowY, Width - fBorderWidth * 2, YPos - FirstRowY);
        }
         
        XPos = fBorderWidth;
      }

      // The outer border is drawn last so it lies over the cells; Width - 1 and Height - 1 keep
      // its outline inside the bitmap.
      if (fBorderWidth > 0)
      {
        Pen BorderPen;

        BorderPen = new Pen(fBorderColor, fBorderWidth);
        Graph.DrawRectangle(BorderPen, 0, 0, Width - 1, Height - 1);
        BorderPen.Dispose();
      }

      GridPen.Dispose();
    }

    /// <summary>
    /// Fills the background, draws the text inside a rectangle inset by the padding, then draws the
    /// border. Each part is drawn only if the style has the needed brush, font or pen. The border
    /// rectangle is shrunk by the pen width so it stays inside the cell. XPos is advanced by
    /// reference past the column and one grid gap. The returned rectangle is used for hit-testing.
    /// </summary>
    private Rectangle DrawCell(Graphics Graph, ref int XPos, int YPos, WinHtmlTableColumn Column, WinHtmlStyle Style, string Text, int CellHeight, int Padding)
    {
      Rectangle CellRect;
      Rectangle TextRect;

      CellRect = new Rectangle(XPos, YPos, Column.RealWidth, CellHeight);
      TextRect = new Rectangle(XPos + Padding, YPos + Padding, Column.RealWidth - CellPadding * 2, CellHeight - CellPadding * 2);

      if (Style.CanDrawBackground)
      {
        Graph.FillRectangle(Style.CellBrush, CellRect);
      }

      if (Style.CanDrawText)
      {
        Graph.DrawString(Text, Style.Font, Style.FontBrush, TextRect, Style.Format);
      }

      if (Style.CanDrawBorder)
      {
        Graph.DrawRectangle(Style.Border, CellRect.X, CellRect.Y, CellRect.Width - Style.Border.Width, CellRect.Height - Style.Border.Width);
      }

      XPos += (Column.RealWidth + fGridWidth);

      return CellRect;
    }

    /// <summary>
    /// Discards the cached bitmap and paints at once on a new Graphics, so size or content changes
    /// show without waiting for a paint message.
    /// </summary>
    public void Render()
    {
      if (Updating)
      {
        return;
      }

      if (BackPanel != null)
      {
        BackPanel.Dispose();
        BackPanel = null;
      }

      using (Graphics g = CreateGraphics())
      {
        DoPaint(g);
      }
    }

        /// <summary>
        /// Builds the bitmap only when it is missing. Later paint messages copy the cached image
        /// without running layout again.
        /// </summary>
        private void DoPaint(Graphics MainGraph)
        {
            if (Updating || Drawing)
            {
                return;
            }

            Drawing = true;
            if (BackPanel == null)
            {
                CreateCanvas(Width, Height);

                if (BackPanel == null)
                {
                    // The flag must be reset on this early exit, or every later paint would be
                    // skipped.
                    Drawing = false;
                    return;
                }

                Graphics g = Graphics.FromImage(BackPanel);
                DrawTable(g);
                g.Dispose();
            }

            MainGraph.DrawImageUnscaled(BackPanel, 0, 0);

            Drawing = false;
        }
    #endregion Drawing

    #region Painting
    /// <summary>
    /// Stores each row's height in its RealHeight and the header height in fColumns.RealHeight,
    /// which DrawTable reads. Each height is the ceiling of the tallest font among the row style
    /// and its cell styles, plus padding on both sides. Example: a font height of 13.6 gives 14,
    /// and with padding 1 the row is 16. Every row and cell style must resolve to a font, which the
    /// parents set by Rows.Add and AddCell provide.
    /// </summary>
    private int GetMinTotalTableHeight()
    {
      int TotalHeight = 0;

      int AddedHeight = fCellPadding * 2;
      int RowHeight = 0;

      WinHtmlStyle CurStyle;
      Graphics g;

      g = CreateGraphics();

      CurStyle = fHeaderStyle;
      fColumns.RealHeight = Convert.ToInt32(Math.Ceiling(CurStyle.Font.GetHeight(g))) + AddedHeight;
      TotalHeight += fColumns.RealHeight;

      foreach (WinHtmlTableRow CurRow in fRows)
      {
        RowHeight = Convert.ToInt32(Math.Ceiling(CurRow.Style.Font.GetHeight(g)));

        foreach (WinHtmlTableCell CurCell in CurRow.Cells)
        {
          int CellHeight = Convert.ToInt32(Math.Ceiling(CurCell.Style.Font.GetHeight(g)));

          RowHeight = Math.Max(CellHeight, RowHeight);
        }

        CurRow.RealHeight = RowHeight + AddedHeight;
        TotalHeight += (RowHeight + AddedHeight);
      }

      g.Dispose();

      // One grid line per row, drawn above it in DrawTable.
      TotalHeight += (fRows.Count * fGridWidth);

      return TotalHeight;
    }

    /// <summary>
    /// Space for columns is the control width minus both borders and the gaps between columns.
    /// Example: width 400, border 1, grid 1 and 4 columns give 400 - 2 - 3 = 395. Strict columns
    /// keep their width and every other column reserves MinColumnWidth. Text columns are measured
    /// to fit, then percent columns take fractions of what is left. If there are no percent
    /// columns, text columns share what is left. The rounding difference goes to one column.
    /// </summary>
    private void AutoSizeColumns(Graphics graphics)
    {
      int TotalWidthLeft = Width - fBorderWidth * 2 - fGridWidth * (fColumns.Count - 1);
      int StrictWidthTaken = 0;
      int MinWidthLeft = 0;

      int WidthLeft = 0;

      bool AnyPercentWidths = false;

      int AutoSizeTextCols = 0;
      int WidthTaken = 0;

      foreach (WinHtmlTableColumn CurCol in fColumns)
      {
        if (CurCol.WidthType == WinHtmlTableColumn.ColumnWidthType.Strict)
        {
          StrictWidthTaken += CurCol.RealWidth;
          WidthTaken += CurCol.RealWidth;
        }
        else
        {
          MinWidthLeft += MinColumnWidth;

          if (CurCol.WidthType == WinHtmlTableColumn.ColumnWidthType.AutoSizeText)
          {
            AutoSizeTextCols++;
          }
          else if (CurCol.WidthType == WinHtmlTableColumn.ColumnWidthType.AutoSizePercent)
          {
            AnyPercentWidths = true;
          }
        }
      }
      WidthLeft = TotalWidthLeft - StrictWidthTaken;

      // If strict columns leave too little for the minimum widths, every width stays as it was.
      if (WidthLeft - MinWidthLeft < 0)
      {
        return;
      }

      if (AutoSizeTextCols > 0)
      {

        int Index = 0;

        foreach (WinHtmlTableColumn CurCol in fColumns)
        {
          if (CurCol.WidthType == WinHtmlTableColumn.ColumnWidthType.AutoSizeText)
          {
            // The column is as wide as its widest text, whether that is the caption in the header
            // font or a cell text in its own style's font.
            SizeF HeaderSize = graphics.MeasureString(CurCol.Caption, fHeaderStyle.Font);

            SizeF CellSize = HeaderSize;

            foreach (WinHtmlTableRow CurRow in fRows)
            {
              // Index counts every column, not just text columns, so it matches the cell position
              // in each row. Each row needs a cell at this index.
              WinHtmlTableCell CurCell = CurRow.Cells[Index];
              SizeF Size = graphics.MeasureString(CurCell.Text, CurCell.Style.Font);

              CellSize.Width = Math.Max(CellSize.Width, Size.Width);
            }

            // Example: a widest text of 57.3 plus padding 1 on both sides gives ceiling(59.3) =
            // 60.
            int NewWidth = Convert.ToInt32(Math.Ceiling(CellSize.Width + CellPadding * 2));

            CurCol.RealWidth = NewWidth;
            WidthTaken += NewWidth;
            // From here on the measured column counts like a strict one. Its minimum is released
            // and its width is added to StrictWidthTaken, so the second check covers only the
            // remaining flexible columns.
            MinWidthLeft -= MinColumnWidth;

            StrictWidthTaken += NewWidth;
          }
          Index++;
        }
        WidthLeft = TotalWidthLeft - StrictWidthTaken;

        if (WidthLeft - MinWidthLeft < 0)
        {
          return;
        }
      }

      if (AnyPercentWidths)
      {
        foreach (WinHtmlTableColumn CurCol in fColumns)
        {
          if (CurCol.WidthType == WinHtmlTableColumn.ColumnWidthType.AutoSizePercent)
          {
            // Width is a fraction of WidthLeft. Example: 200 pixels left and Width 0.25 give 50.
            int NewWidth = Convert.ToInt32(WidthLeft * CurCol.Width);
            CurCol.RealWidth = NewWidth;
            WidthTaken += NewWidth;
          }
        }
      }
      else if (AutoSizeTextCols > 0)
      {
        // Integer division. Example: 101 pixels and 2 text columns give 50 each, and the 1-pixel
        // remainder is handled below.
        int WidthGain = WidthLeft / AutoSizeTextCols;

        foreach (WinHtmlTableColumn CurCol in fColumns)
        {
          if (CurCol.WidthType == WinHtmlTableColumn.ColumnWidthType.AutoSizeText)
          {
            CurCol.RealWidth += WidthGain;
            WidthTaken += WidthGain;
          }
        }
      }


      // Add left-over width
      if (WidthTaken != TotalWidthLeft)
      {
        // Scanning from the right, the first non-strict column takes the whole difference when it
        // is positive, and any percent column takes it even when negative. The scan then stops.
        // Example: 395 available and 394 taken add 1 pixel to the rightmost flexible column.
        if (AutoSizeTextCols > 0 || AnyPercentWidths)
        {
          int LeftOver = TotalWidthLeft - WidthTaken;

          int i;

          WinHtmlTableColumn CurCol;
          for (i = fColumns.Count - 1; i >= 0; i--)
          {
            CurCol = fColumns[i];

            if ((LeftOver > 0 && CurCol.WidthType != WinHtmlTableColumn.ColumnWidthType.Strict) || CurCol.WidthType == WinHtmlTableColumn.ColumnWidthType.AutoSizePercent)
            {
              CurCol.RealWidth += TotalWidthLeft - WidthTaken;
              return;
            }
          }
        }
      }
    }

    /// <summary>
    /// Disposes each row's style and each cell's style and empties all lists; nothing is redrawn
    /// here.
    /// </summary>
    public void Clear()
    {
      foreach (WinHtmlTableRow row in fRows)
      {
        row.Dispose();
        foreach (WinHtmlTableCell cell in row.Cells)
        {
          cell.Dispose();
        }
        row.Cells.Clear();
      }

      fRows.Clear();
      fColumns.Clear();
    }

    /// <summary>
    /// Must be paired with EndUpdate, the only place Updating is cleared. The root fonts are
    /// rebuilt from the control's current Font, so a changed Font takes effect on the next build.
    /// </summary>
    public void BeginUpdate()
    {
      Updating = true;

      Clear();

      if (fHeaderStyle.Font != null)
      {
        fHeaderStyle.Font.Dispose();
      }
      fHeaderStyle.Font = new Font(Font, FontStyle.Bold);

      if (fRowStyle.Font != null)
      {
        fRowStyle.Font.Dispose();
      }
      fRowStyle.Font = new Font(Font, FontStyle.Regular);

      if (fAlternatingRowStyle.Font != null)
      {
        fAlternatingRowStyle.Font.Dispose();
      }
      fAlternatingRowStyle.Font = new Font(Font, FontStyle.Regular);
    }

    public void EndUpdate()
    {
      // Heights are measured before drawing is enabled, because DrawTable depends on
      // TotalTableHeight and on each RealHeight.
      TotalTableHeight = GetMinTotalTableHeight();
      Updating = false;
      Render();
    }

    /// <summary>
    /// One ToolTip is reused; it stays visible for 3500 ms.
    /// </summary>
    private void ShowTip(string Text)
    {
      if (Tip == null)
      {
        Tip = new ToolTip();
      }
      Tip.AutoPopDelay = 3500;
      Tip.SetToolTip(this, Text);
    }

    /// <summary>
    /// Disposing the ToolTip hides it; the next ShowTip creates a new one.
    /// </summary>
    private void RemoveTip()
    {
      if (Tip != null)
      {
        Tip.Dispose();
      }
      Tip = null;
    }

    /// <summary>
    /// Hit-tests the header rectangles first, then each row's cell rectangles from the last
    /// DrawTable. The first match with non-empty text shows its tooltip; otherwise the tooltip is
    /// removed. Tooltip texts must not be null, because Length is read.
    /// </summary>
    protected override void OnMouseMove(MouseEventArgs e)
    {
      bool ToolTipFound = false;

      WinHtmlTableColumn CurColumn = fColumns.FindByPosition(e.Location);
      if (CurColumn != null)
      {
        if (CurColumn.ToolTipText.Length > 0)
        {
          ShowTip(CurColumn.ToolTipText);
          ToolTipFound = true;
        }
      }

      if (!ToolTipFound)
      {
        foreach (WinHtmlTableRow CurRow in this.fRows)
        {
          WinHtmlTableCell CurCell = CurRow.Cells.FindByPosition(e.Location);
          if (CurCell != null)
          {
            if (CurCell.ToolTipText.Length > 0)
            {
              ShowTip(CurCell.ToolTipText);
              ToolTipFound = true;
              break;
            }
          }
        }
      }

      if (!ToolTipFound)
      {
        RemoveTip();
      }
      base.OnMouseMove(e);
    }

    /// <summary>
    /// The old bitmap has the old size, so Render drops it and draws at the new size.
    /// </summary>
    protected override void OnSizeChanged(EventArgs e)
    {
      Render();

      base.OnSizeChanged(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      DoPaint(e.Graphics);

      base.OnPaint(e);
    }
    #endregion Painting

    }

  /// <summary>
  /// After Add, a row whose position makes Count even is marked alternating and inherits the
  /// alternating style; the others inherit the row style. Example: the first row gives Count 1 and
  /// is normal, the second gives Count 2 and is alternating. Insert applies the same rule using the
  /// new Count. Setting Parent turns inheritance back on for every style value, so values set on a
  /// row's style before adding are hidden.
  /// </summary>
  public class WinHtmlTableRowCollection : List<WinHtmlTableRow>
  {
    private WinHtmlTable fParent;
    public WinHtmlTable Parent
    {
      get
      {
        return fParent;
      }
    }

    public WinHtmlTableRowCollection(WinHtmlTable Parent)
    {
      this.fParent = Parent;
    }

    public new void Add(WinHtmlTableRow Row)
    {
      base.Add(Row);
      Row.SetAlternating(Count % 2 == 0);
      if (Row.IsAlternatingRow)
      {
        Row.Style.Parent = this.fParent.AlternatingRowStyle;
      }
      else
      {
        Row.Style.Parent = this.fParent.RowStyle;
      }
    }

    public new void Insert(int Index, WinHtmlTableRow Row)
    {
      base.Insert(Index, Row);
      Row.SetAlternating(Count % 2 == 0);
      if (Row.IsAlternatingRow)
      {
        Row.Style.Parent = this.fParent.AlternatingRowStyle;
      }
      else
      {
        Row.Style.Parent = this.fParent.RowStyle;
      }
    }
  }

  /// <summary>
  /// The row's style inherits from a table style once added, and its cells' styles inherit from it.
  /// RealHeight is set by GetMinTotalTableHeight.
  /// </summary>
  public class WinHtmlTableRow : IStylableObject, IDisposable
  {
    private WinHtmlStyle fStyle;
    private WinHtmlTableCellCollection fCells;
    private bool fIsAlternatingRow;
    private int fRealHeight;

    public WinHtmlStyle Style
    {
      set
      {
        fStyle = value;
      }
      get
      {
        return fStyle;
      }
    }

    public WinHtmlTableCellCollection Cells
    {
      get
      {
        return fCells;
      }
    }

    public bool IsAlternatingRow
    {
      get
      {
        return fIsAlternatingRow;
      }
    }

    internal int RealHeight
    {
      set
      {
        fRealHeight = value;
      }
      get
      {
        return fRealHeight;
      }
    }

    public WinHtmlTableRow()
    {
      fStyle = new WinHtmlStyle(null);
      fCells = new WinHtmlTableCellCollection(this);
    }

    internal void SetAlternating(bool Alternating)
    {
      fIsAlternatingRow = Alternating;
    }

    /// <summary>
    /// The new cell's style inherits from this row's style. Its empty tooltip text counts as no
    /// tooltip on hover.
    /// </summary>
    public WinHtmlTableCell AddCell(string Text)
    {
      WinHtmlTableCell NewCell = new WinHtmlTableCell(Text, "");
      NewCell.Style.Parent = fStyle;
      fCells.Add(NewCell);
      return NewCell;
    }

    public WinHtmlTableCell AddCell(string Text, string ToolTipText)
    {
      WinHtmlTableCell NewCell = new WinHtmlTableCell(Text, ToolTipText);
      NewCell.Style.Parent = fStyle;
      fCells.Add(NewCell);
      return NewCell;
    }

    /// <summary>
    /// Disposes only the row's style; Clear disposes the cells.
    /// </summary>
    public void Dispose()
    {
      if (fStyle != null)
      {
        fStyle.Dispose();
      }
    }
  }

  /// <summary>
  /// RealHeight holds the header row height computed by GetMinTotalTableHeight.
  /// </summary>
  public class WinHtmlTableColumnCollection : List<WinHtmlTableColumn>
  {
    private WinHtmlTable fParent;
    private WinHtmlTable Parent
    {
      get
      {
        return fParent;
      }
    }

    private int fRealHeight;
    internal int RealHeight
    {
      get
      {
        return fRealHeight;
      }
      set
      {
        fRealHeight = value;
      }
    }

    public WinHtmlTableColumnCollection(WinHtmlTable Parent)
    {
      fParent = Parent;
    }

    /// <summary>
    /// Uses the header rectangles from the last draw and returns the first that contains the point.
    /// Before any draw the rectangles are empty and contain nothing, so it returns null.
    /// </summary>
    public WinHtmlTableColumn FindByPosition(Point Position)
    {
      foreach (WinHtmlTableColumn Col in this)
      {
        if (Col.ItemRect.Contains(Position))
        {
          return Col;
        }
      }
      return null;
    }

    public void AddColumn(string Caption)
    {
      this.Add(new WinHtmlTableColumn(Caption));
    }

    public void AddColumn(string Caption, string ToolTipText)
    {
      this.Add(new WinHtmlTableColumn(Caption, ToolTipText));
    }

    public void AddColumn(double Width, string Caption, string ToolTipText)
    {
      this.Add(new WinHtmlTableColumn(Width, Caption, ToolTipText));
    }
  }

  /// <summary>
  /// Width is the requested value and WidthType is how it is read. RealWidth is the pixel width
  /// from layout, and ItemRect is the header rectangle from the last draw.
  /// </summary>
  public class WinHtmlTableColumn
  {
    public enum ColumnWidthType
    {
      Strict,
      AutoSizeText,
      AutoSizePercent
    }

    private ColumnWidthType fWidthType;
    public ColumnWidthType WidthType
    {
      get
      {
        return fWidthType;
      }
    }

    private double fWidth;
    public double Width
    {
      get
      {
        return fWidth;
      }
    }

    private int fRealWidth;
    internal int RealWidth
    {
      get
      {
        return fRealWidth;
      }
      set
      {
        fRealWidth = value;
      }
    }

    private string fCaption;
    public string Caption
    {
      get
      {
        return fCaption;
      }
    }

    private string fToolTipText;
    public string ToolTipText
    {
      get
      {
        return fToolTipText;
      }
    }

    private Rectangle fItemRect;
    public Rectangle ItemRect
    {
      get
      {
        return fItemRect;
      }
      set
      {
        fItemRect = value;
      }
    }

    /// <summary>
    /// WidthType keeps its default, Strict, with 40 pixels.
    /// </summary>
    public WinHtmlTableColumn()
    {
      fWidth = 40;
      fRealWidth = 40;
      fCaption = "Neue Spalte";
      fToolTipText = "";
    }

    public WinHtmlTableColumn(string Caption)
    {
      fWidth = -1;
      fWidthType = ColumnWidthType.AutoSizeText;
      fRealWidth = WinHtmlTable.MinColumnWidth;
      fCaption = Caption;
      fToolTipText = "";
    }

    public WinHtmlTableColumn(string Caption, string ToolTipText)
    {
      fWidth = -1;
      fWidthType = ColumnWidthType.AutoSizeText;
      fRealWidth = WinHtmlTable.MinColumnWidth;
      fCaption = Caption;
      fToolTipText = ToolTipText;
    }

    /// <summary>
    /// Width from 0 to 1 is a fraction of the free width, so 0.3 means 30% and 1.0 means all of it,
    /// not 1 pixel. A negative Width auto-sizes to the text. Above 1 is strict pixels, rounded by
    /// Convert.ToInt32, so 100.5 gives 100.
    /// </summary>
    public WinHtmlTableColumn(double Width, string Caption, string ToolTipText)
    {
      this.fWidth = Width;
      if (fWidth >= 0 && Width <= 1.0)
      {
        fWidthType = ColumnWidthType.AutoSizePercent;
        fRealWidth = WinHtmlTable.MinColumnWidth;
      }
      else if (fWidth < 0)
      {
        fWidthType = ColumnWidthType.AutoSizeText;
        fRealWidth = WinHtmlTable.MinColumnWidth;
      }
      else
      {
        fWidthType = ColumnWidthType.Strict;
        fRealWidth = Convert.ToInt32(Width);
      }

      fCaption = Caption;
      fToolTipText = ToolTipText;
    }
  }

  public class WinHtmlTableCellCollection : List<WinHtmlTableCell>
  {
    private WinHtmlTableRow Row;
    public WinHtmlTableCellCollection(WinHtmlTableRow Row)
    {
      this.Row = Row;
    }

    /// <summary>
    /// Returns the first cell whose last drawn rectangle holds the point, or null.
    /// </summary>
    public WinHtmlTableCell FindByPosition(Point Position)
    {
      foreach (WinHtmlTableCell Cell in this)
      {
        if (Cell.ItemRect.Contains(Position))
        {
          return Cell;
        }
      }
      return null;
    }
  }

  /// <summary>
  /// Text and tooltip are fixed at construction; ItemRect is set each time the cell is drawn.
  /// </summary>
  public class WinHtmlTableCell : IStylableObject, IDisposable
  {
    private string fText;
    public string Text
    {
      get
      {
        return fText;
      }
    }

    private string fToolTipText;
    public string ToolTipText
    {
      get
      {
        return fToolTipText;
      }
    }
  
    private Rectangle fItemRect;
    internal Rectangle ItemRect
    {
      get
      {
        return fItemRect;
      }
      set
      {
        fItemRect = value;
      }
    }

    private WinHtmlStyle fStyle;
    public WinHtmlStyle Style
    {
      set
      {
        fStyle = value;
      }
      get
      {
        return fStyle;
      }
    }

    public WinHtmlTableCell(string Text, string ToolTipText)
    {
      fText = Text;
      fToolTipText = ToolTipText;
      fStyle = new WinHtmlStyle(null);
    }

    public void Dispose()
    {
      if (fStyle != null)
      {
        fStyle.Dispose();
      }
    }
  }

  /// <summary>
  /// Each of the five values has a local field and a UseParent flag. While the flag is set and a
  /// parent exists, the getter returns the parent's value. Setting the value locally clears the
  /// flag, and setting Parent sets every flag again.
  /// </summary>
  public class WinHtmlStyle : IDisposable
  {
    private bool UseParentFormat;
    private StringFormat fFormat;
    private bool UseParentFont;
    private Font fFont;
    private bool UseParentFontBrush;
    private Brush fFontBrush;
    private bool UseParentBorder;
    private Pen fBorder;
    private bool UseParentBrush;
    private Brush fCellBrush;

    private WinHtmlStyle fParent;
    public WinHtmlStyle Parent
    {
      get
      {
        return fParent;
      }
      set
      {
        SetParent(value);
      }
    }

    public StringFormat Format
    {
      get
      {
        if (Parent != null && UseParentFormat)
        {
          return Parent.Format;
        }
        return fFormat;
      }
      set
      {
        fFormat = value;
        UseParentFormat = false;
      }
    }

    public Font Font
    {
      get
      {
        if (Parent != null && UseParentFont)
        {
          return Parent.Font;
        }
        return fFont;
      }
      set
      {
        fFont = value;
        UseParentFont = false;
      }
    }

    public Brush FontBrush
    {
      get
      {
        if (Parent != null && UseParentFontBrush)
        {
          return Parent.FontBrush;
        }
        return fFontBrush;
      }
      set
      {
        fFontBrush = value;
        UseParentFontBrush = false;
      }
    }

    public Pen Border
    {
      get
      {
        if (Parent != null && UseParentBorder)
        {
          return Parent.Border;
        }
        return fBorder;
      }
      set
      {
        fBorder = value;
        UseParentBorder = false;
      }
    }

    public Brush CellBrush
    {
      get
      {
        if (Parent != null && UseParentBrush)
        {
          return Parent.CellBrush;
        }
        return fCellBrush;
      }
      set
      {
        fCellBrush = value;
        UseParentBrush = false;
      }
    }


    /// <summary>
    /// DrawCell checks these before each part. A style chain without a pen, for example, draws no
    /// border.
    /// </summary>
    public bool CanDrawText
    {
      get
      {
        return (Font != null && FontBrush != null && Format != null);
      }
    }

    public bool CanDrawBackground
    {
      get
      {
        return (!(CellBrush == null));
      }
    }

    public bool CanDrawBorder
    {
      get
      {
        return (Border != null && Border.Width > 0);
      }
    }

    /// <summary>
    /// Parent is assigned first, which sets all flags, and then Init clears the local values. With
    /// a null parent every getter returns null until a value is set.
    /// </summary>
    public WinHtmlStyle(WinHtmlStyle Parent)
    {
      this.Parent = Parent;
      Init();
    }

    private void Init()
    {
      fFont = null;
      fFontBrush = null;
      fBorder = null;
      fFormat = null;
      fCellBrush = null;
    }

    private void SetParent(WinHtmlStyle NewParent)
    {
      fParent = NewParent;
      this.UseParentBorder = true;
      this.UseParentBrush = true;
      this.UseParentFont = true;
      this.UseParentFontBrush = true;
      this.UseParentFormat = true;
    }

    /// <summary>
    /// Returns the child style unless it is null.
    /// </summary>
    public static  WinHtmlStyle UseStyle(WinHtmlStyle ParentStyle, WinHtmlStyle ChildStyle)
    {
      if (ChildStyle == null)
      {
        return ParentStyle;
      }
      else
      {
        return ChildStyle;
      }
    }

    /// <summary>
    /// Disposes only the locally held font, brushes and pen; inherited objects stay with the parent
    /// that owns them. Formats are not disposed.
    /// </summary>
    public void Dispose()
    {
      if (fFont != null)
      {
        fFont.Dispose();
      }
      if (fFontBrush != null)
      {
        fFontBrush.Dispose();
      }
      if (fBorder != null)
      {
        fBorder.Dispose();
      }
      if (fCellBrush != null)
      {
        fCellBrush.Dispose();
      }
    }
  }
}
