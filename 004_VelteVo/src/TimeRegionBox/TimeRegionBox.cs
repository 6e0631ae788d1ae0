/*
 * Plots items with time ranges against a total time range. Each item's x extent is its range
 * mapped proportionally onto the control width, and its height is its value scaled against
 * MaxValue, drawn as a bar, a line or a full-height region. The grid, items, time lines and axis
 * are rendered into a cached background bitmap by DrawTimeline via EnsureSurface. OnPaint copies
 * that bitmap and then draws the overlay range and the zoom buttons on top of it. Mouse moves and
 * clicks map the x pixel back to a date and raise DataMouseMove or DataMouseClick with the items
 * whose range contains that date.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorraVex;
using TorraVex.Date;
using System.Collections.Generic;
using System.Collections;

namespace VelteVo.TimeRegionBox
{
    public class TimeRegionBox : Control
    {
        /// <summary>
        /// Sets where a value of zero sits. Bars grow down from Top, up from Bottom, and up or down
        /// from Middle depending on the sign of the value. Start is the same value as Top.
        /// </summary>
        public enum BarZeroLine
        {
            Top,
            Middle,
            Bottom,
            Start = Top
        }
        /// <summary>
        /// Full and Regions span the whole height and ignore item values. Bar scales each rectangle
        /// by value. Line draws only the value edge of that rectangle and joins it to the previous
        /// item of the same group.
        /// </summary>
        public enum eDrawType
        {
            Full,
            Bar,
            Line,
            Regions
        }

        /// <summary>
        /// Event payload carrying the items under the pointer, the date at the pointer's x
        /// position, and the original mouse arguments.
        /// </summary>
        public class MouseOver : EventArgs
        {
            private TimeRegionBoxItemCollection _ranges;
            public TimeRegionBoxItemCollection Ranges
            {
                get { return _ranges; }
            }

            private MouseEventArgs _mouse;
            public MouseEventArgs Mouse
            {
                get { return _mouse; }
            }

            private AstroDate _currentTime;
            public AstroDate CurrentTime
            {
                get { return _currentTime; }
            }

            public MouseOver(TimeRegionBoxItemCollection Ranges, AstroDate CurrentTime, MouseEventArgs Mouse)
            {
                _ranges = Ranges;
                _currentTime = CurrentTime;
                _mouse = Mouse;
            }
        }

        /// <summary>
        /// Sets the length of the per-group lastBound array in DrawDateRange, so every item's Group
        /// must be below this value.
        /// </summary>
        private int _itemGroups = 1;

        private AstroDateRange _totalRange;
        private TimeRegionBoxItemCollection _items;
        private AstroDateRange _overlayRange;

        //configs
        private eDrawType _drawType = eDrawType.Bar;
        private bool _drawTimeLines = true;
        private double _maxValue = 100;
        private BarZeroLine _zeroLine = BarZeroLine.Bottom;
        /// <summary>
        /// Gates the zoom buttons. _drawMouseZoomControls is set only while the pointer is inside
        /// the control and this flag is on.
        /// </summary>
        private bool _enableMouseZoom;

        private bool _drawMouseZoomControls;

        //drawing
        private bool isDrawing;
        /// <summary>
        /// Cached rendering of everything except the overlay and the zoom buttons. It is null when
        /// no surface exists or the size was zero.
        /// </summary>
        private Bitmap _bmpBackground;

        ////////////////////////////////////////////////////////////////
        public TimeRegionBox()
            : base()
        {
            DoubleBuffered = true;
        }

        ////////////////////////////////////////////////////////////////
        public AstroDateRange TotalRange
        {
            get { return _totalRange; }
            set { SetTotalRange(value); }
        }

        public TimeRegionBoxItemCollection Items
        {
            get { return _items; }
            set { SetItems(value); }
        }

        [System.ComponentModel.DefaultValue(1)]
        [System.ComponentModel.Description("Anzahl der Ergebnisgruppen. Wenn für denselben Zeitraum mehrere Linien gezeichnet werden sollen, diesen Wert anpassen")]
        public int ItemsGroups
        {
          get {return _itemGroups;}
          set {_itemGroups = value;}
        }
        
        public AstroDateRange OverlayRange
        {
            get { return _overlayRange; }
            set { SetOverlayRange(value); }
        }

        public eDrawType DrawType
        {
            get { return _drawType; }
            set { _drawType = value; }
        }

        public bool DrawTimeLines
        {
            get { return _drawTimeLines; }
            set { _drawTimeLines = value; }
        }

        public double MaxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; }
        }

        public BarZeroLine ZeroLine
        {
            get { return _zeroLine; }
            set { _zeroLine = value; }
        }

        public bool EnableMouseZoom
        {
            get { return _enableMouseZoom; }
            set { _enableMouseZoom = value; }
        }


        public event EventHandler<MouseOver> DataMouseMove;
        public event EventHandler<MouseOver> DataMouseClick;

        ////////////////////////////////////////////////////////////////
        protected override void OnResize(EventArgs e)
        {
            // While the control is disabled, a resize neither drops the cache nor repaints.
            if (!Enabled)
                return;

            // Dropping the bitmap makes the EnsureSurface call in the following paint rebuild it
            // at the new size.
            if (_bmpBackground != null)
            {
                _bmpBackground.Dispose();
                _bmpBackground = null;
            }

            Refresh();

            base.OnResize(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // With false, the bitmap is rebuilt only if it is missing or its size no longer
            // matches the control.
            EnsureSurface(false);
            if (_bmpBackground != null)
            {
                e.Graphics.DrawImageUnscaled(_bmpBackground, 0, 0);    //copy drawn teil

                //////////////////////////////////////////////
                //Overlay draw
                if (_overlayRange != null && _totalRange != null && _totalRange.Span.Ticks != 0)
                {
                    // The overlay is drawn in Full mode, so its value of 0 does not affect its
                    // height.
                    TimeRegionBoxItem overlay = new TimeRegionBoxItem(_overlayRange, 0);
                    overlay.ClrMode = TimeRegionBoxItem.ColorMode.Custom;
                    overlay.ColBrush = Color.FromArgb(20, Color.Black);
                    overlay.ColPen = Color.Black;
                    overlay.ColText = Color.Black;

                    DrawOverlayDateRange(e.Graphics, overlay);
                }

                if (_drawMouseZoomControls)
                {
                    Pen penZoom = new Pen(Color.Black, 1);
                    Brush brushZoom = new SolidBrush(Color.FromArgb(100, Color.White));

                    // Two 11x11 buttons at x=1 and x=14 show a plus sign and a minus sign.
                    // OnMouseClick tests the matching hit areas.
                    e.Graphics.FillRectangle(brushZoom, 1, 1, 11, 11);
                    e.Graphics.DrawRectangle(penZoom, 1, 1, 11, 11);
                    e.Graphics.DrawLine(penZoom, 4, 6, 8, 6);
                    e.Graphics.DrawLine(penZoom, 6, 4, 6, 8);

                    e.Graphics.FillRectangle(brushZoom, 14, 1, 11, 11);
                    e.Graphics.DrawRectangle(penZoom, 14, 1, 11, 11);
                    e.Graphics.DrawLine(penZoom, 16, 6, 23, 6);

                    penZoom.Dispose();
                    brushZoom.Dispose();
                }
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (_bmpBackground != null)
            {
                _bmpBackground.Dispose();
                _bmpBackground = null;
            }

            base.OnHandleDestroyed(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (DataMouseMove != null)
            {
                AstroDate? dateOverMouse = null;

                // Only the width of Bounds matters here, and e.X is relative to the control, so it
                // maps directly onto that width.
                TimeRegionBoxItemCollection itemsOverMouse = GetDateRangesAtPixel(Bounds, e.X, out dateOverMouse);
                // When no date can be derived (no items or no usable total range), the method
                // returns before base.OnMouseMove, so the MouseMove event is not raised either.
                if (!dateOverMouse.HasValue)
                    return;

                MouseOver over = new MouseOver(itemsOverMouse, dateOverMouse.Value, e);

                DataMouseMove(this, over);
            }

            base.OnMouseMove(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (_drawMouseZoomControls)
            {
                // Halving MaxValue doubles every bar height. For example, a value of 25 goes from
                // a quarter of the height at MaxValue 100 to half of it at 50.
                if (e.X > 1 && e.X < 12 && e.Y > 1 && e.Y < 12)
                {
                    //Zoom in
                    _maxValue /= 2;
                    // Redraw is needed because bar heights are baked into the cached bitmap.
                    Redraw();
                    // A click on a zoom button is consumed, so neither DataMouseClick nor the base
                    // click handling runs.
                    return;
                }
                if (e.X > 13 && e.X < 24 && e.Y > 1 && e.Y < 12)
                {
                    //Zoom out
                    _maxValue *= 2;
                    Redraw();
                    return;
                }
            }


            if (DataMouseClick != null)
            {
                AstroDate? dateOverMouse = null;

                TimeRegionBoxItemCollection itemsOverMouse = GetDateRangesAtPixel(Bounds, e.X, out dateOverMouse);
                if (!dateOverMouse.HasValue)
                    return;

                MouseOver over = new MouseOver(itemsOverMouse, dateOverMouse.Value, e);

                DataMouseClick(this, over);
            }
            base.OnMouseClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (_enableMouseZoom)
            {
                _drawMouseZoomControls = true;
                // A plain Refresh is enough here because the buttons are painted in OnPaint, not
                // into the cache.
                Refresh();
            }
            
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (_enableMouseZoom)
            {
                _drawMouseZoomControls = false;
                Refresh();
            }
            
            base.OnMouseLeave(e);
        }

        ////////////////////////////////////////////////////////////////
        private void SetTotalRange(AstroDateRange TotalRange)
        {
            _totalRange = TotalRange;
            // The cache depends on the total range, so it is rebuilt immediately.
            EnsureSurface(true);
            Refresh();
        }

        private void SetItems(TimeRegionBoxItemCollection Liste)
        {
            _items = Liste;
            EnsureSurface(true);
            Refresh();
        }

        /// <summary>
        /// Wraps each element of any sequence as a new item, using the two-argument constructor
        /// with 0. The foreach casts every element to AstroDateRange and throws
        /// InvalidCastException on any other type.
        /// </summary>
        public void SetItems(IEnumerable Liste)
        {
            _items = new TimeRegionBoxItemCollection();

            foreach (AstroDateRange range in Liste)
            {
                _items.Add(new TimeRegionBoxItem(range, 0));
            }

            EnsureSurface(true);
            Refresh();
        }

        private void SetOverlayRange(AstroDateRange Range)
        {
            _overlayRange = Range;
            // The overlay is not part of the cached bitmap, so a repaint is enough.
            Refresh();
        }

        /// <summary>
        /// The DrawType, MaxValue, ZeroLine, DrawTimeLines and ItemsGroups setters only store their
        /// value. Call this method afterwards so the cache reflects the change.
        /// </summary>
        public void Redraw()
        {
            EnsureSurface(true);
            Refresh();
        }


        ////////////////////////////////////////////////////////////////
        private void EnsureSurface(bool ForceCreation)
        {
            // Guards against starting a nested rebuild while one is already in progress.
            if (isDrawing)
                return;

            isDrawing = true;
            // Rebuilds when there is no bitmap, when a rebuild is forced, or when the control size
            // has changed since the bitmap was drawn.
            if (_bmpBackground == null || ForceCreation || _bmpBackground.Width != Width || _bmpBackground.Height != Height)
            {
                if (_bmpBackground != null)
                {
                    _bmpBackground.Dispose();
                    _bmpBackground = null;
                }

                // DrawTimeline returns null for a zero-sized control, and OnPaint then draws
                // nothing.
                _bmpBackground = DrawTimeline();

            }
            isDrawing = false;
        }

        ////////////////////////////////////////////////////////////////
        public Bitmap DrawTimeline()
        {
            if (Width == 0 || Height == 0)
                return null;

            Bitmap BMP = new Bitmap(Width, Height);

            Graphics Graph = Graphics.FromImage(BMP);

            Brush brushBack = new SolidBrush(this.BackColor);

            Graph.FillRectangle(brushBack, 0, 0, this.Width, this.Height);
            brushBack.Dispose();

            //////////////////////
            //Draw lines
            switch (_drawType)
            {
                case eDrawType.Bar:
                case eDrawType.Line:
                    Pen penLine = new Pen(Color.FromArgb(240, 240, 240), 1);
                    // Draws horizontal grid lines every 5 pixels, upward from the bottom. For
                    // example, Height 23 gives lines at y=23, 18, 13, 8 and 3.
                    for (int y = Height; y > 0; y -= 5)
                    {
                        Graph.DrawLine(penLine, 0, y, Width, y);
                    }
                    penLine.Dispose();
                    break;
                case eDrawType.Full:
                case eDrawType.Regions:
                    break;
            }

            // Without a usable range or items, the bitmap holds only the background and the grid.
            if (_totalRange == null || _totalRange.Span.Ticks == 0 || _items == null)
            {
                Graph.Dispose();
                return BMP;
            }

            //Draw date range
            DrawDateRange(Graph, _items, false);

            //Draw lines for time points
            if (_drawTimeLines)
            {
                DateTimeInterval interval = default(DateTimeInterval);
                // GetTimePoints supplies the tick dates along with the interval unit that chooses
                // the label format below.
                List<AstroDate> timePoints = _totalRange.GetTimePoints(out interval);

                Rectangle rect = new Rectangle(0, 0, Width, Height);
                Pen penTimeLine = new Pen(Color.FromArgb(100, 0, 0, 0), 1);
                Font fontTimeLine = new Font("Arial", 7);
                Brush brushTimeLine = new SolidBrush(Color.FromArgb(0, 0, 0));
                float lastX = 0;

                foreach (AstroDate a in timePoints)
                {
                    // Points before the total range's Begin map to null and are skipped.
                    float? _x = GetPixelAtTime(rect, a);
                    if (_x == null)
                        continue;

                    //Only draw line if min width is reached
                    if (_x.Value - lastX < 20)
                        continue;

                    // lastX starts at 0, so points under 20 px from the left edge are skipped as
                    // well. For example, points at 15, 30 and 45 px: 15 is skipped, 30 is drawn,
                    // and 45 is skipped because it is only 15 px after 30.
                    Graph.DrawLine(penTimeLine, _x.Value, 0, _x.Value, Height);

                    string text = "";

                    // Each label shows only the field for the current interval unit. Any other
                    // interval draws an empty string.
                    switch (interval)
                    {
                        case DateTimeInterval.Years:
                            text = a.AstroYear.ToString();
                            break;
                        case DateTimeInterval.Months:
                            text = a.Month.ToString();
                            break;
                        case DateTimeInterval.Days:
                            text = a.Day.ToString();
                            break;
                        case DateTimeInterval.Hours:
                            text = a.Hour.ToString();
                            break;
                        case DateTimeInterval.Minutes:
                            text = a.Minute.ToString();
                            break;
                        default:
                            break;
                    }
                    Graph.DrawString(text, fontTimeLine, brushTimeLine, new PointF(_x.Value, 0));
                    lastX = _x.Value;
                }

                penTimeLine.Dispose();
                fontTimeLine.Dispose();
                brushTimeLine.Dispose();
            }

            if (_zeroLine == BarZeroLine.Middle)
            {
                // Convert.ToInt32 rounds halves to even. For example, Height 101 gives 50.5, which
                // rounds to 50, while Height 103 gives 51.5, which rounds to 52.
                int halfHeight = System.Convert.ToInt32(Height / 2f);
                Pen penAxis = new Pen(Color.Black, 1);
                penAxis.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                Graph.DrawLine(penAxis, 0, halfHeight, Width, halfHeight);
                penAxis.Dispose();
            }

            Graph.Flush();
            Graph.Dispose();

            return BMP;
        }

        private void DrawOverlayDateRange(Graphics Graph, TimeRegionBoxItem Item)
        {
            TimeRegionBoxItemCollection coll = new TimeRegionBoxItemCollection();
            coll.Add(Item);

            DrawDateRange(Graph, coll, true);
        }

        ////////////////////////////////////////////////////////////////
        private void DrawDateRange(Graphics Graph, List<TimeRegionBoxItem> BoxItems, bool IsOverlay)
        {
            // The overlay always uses Full, so it covers the whole height whatever the control's
            // DrawType is.
            eDrawType drawType = IsOverlay ? eDrawType.Full : _drawType;
          
            Font font = new Font("Arial", 8);
            Rectangle rect = new Rectangle(0, 0, Width, Height);

            // One slot per group holds that group's last drawn rectangle, which Line mode needs to
            // draw its connectors.
            Rectangle[] lastBound = new Rectangle[_itemGroups];
            for (int i = 0; i < lastBound.Length; i++)
            {
              lastBound[i] = Rectangle.Empty;
            }

            //lastBound ist für zwei Result-Texte in einem Zeitstrahl Item
            //und ist für verschiedene Result-Texte gedacht
            //die jeweils in einem nicht überlappenden Zeitfenster liegen

            for (int i = 0; i < BoxItems.Count; i++)
            {
                TimeRegionBoxItem item = BoxItems[i];
                string printText = item.Text;

                Color penCol, brushCol;

                switch (item.ClrMode)
                {
                    case TimeRegionBoxItem.ColorMode.Custom:
                        brushCol = item.ColBrush;
                        penCol = item.ColPen;
                        break;
                    case TimeRegionBoxItem.ColorMode.Blue:
                        brushCol = Color.FromArgb(100, 100, 255); ;
                        penCol = Color.FromArgb(50, 50, 255);
                        break;
                    case TimeRegionBoxItem.ColorMode.Brown:
                        brushCol = Color.SandyBrown;
                        penCol = Color.SaddleBrown;
                        break;
                    case TimeRegionBoxItem.ColorMode.OneBrushFade:
                        // The border is the fill colour, faded.
                        brushCol = item.ColBrush;
                        // The border keeps the fill colour at half its alpha. For example, a fill
                        // alpha of 200 gives a border alpha of 100.
                        penCol = Color.FromArgb(item.ColBrush.A / 2, item.ColBrush);
                        break;
                    case TimeRegionBoxItem.ColorMode.AllBordersFade:
                        brushCol = item.ColBrush;
                        penCol = Color.FromArgb(80, Color.Black);
                        break;
                    default:
                        // The default colour is chosen by sign: positive values are green, and
                        // zero or negative values are red.
                        brushCol = item.Value > 0 ? Color.LightGreen : Color.Tomato;
                        penCol = item.Value > 0 ? Color.Green : Color.Red;
                        break;
                }

                Rectangle drawingRect;
                // Full and Regions request the whole-height rectangle, so item values are ignored
                // for them.
                if (GetRectOfTimeBoxItem(rect, item, (drawType == eDrawType.Full || drawType == eDrawType.Regions), out drawingRect))
                {
                    Rectangle prevRect = Rectangle.Empty;
                    if (!lastBound[item.Group].IsEmpty)
                    {
                      prevRect = lastBound[item.Group];
                    }

                    // Line mode uses a 2 px pen so the thin value lines remain visible.
                    float penWidth = (drawType == eDrawType.Line) ? 2 : 1;
                    
                    Brush brush = new SolidBrush(brushCol);
                    Pen pen = new Pen(penCol, penWidth);
                    Brush brushText = new SolidBrush(item.ColText);
                    

                    Point lineP1, lineP2, lineP2begin, lineP2end;
                    switch (drawType)
                    {
                        case eDrawType.Full:
                            Graph.FillRectangle(brush, drawingRect);
                            Graph.DrawRectangle(pen, drawingRect);
                            break;
                        case eDrawType.Bar:
                            Graph.FillRectangle(brush, drawingRect);
                            Graph.DrawRectangle(pen, drawingRect);
                            break;
                        case eDrawType.Regions:
                            // Full height, divided only by the segment borders left and right.
                            Graph.FillRectangle(brush, drawingRect);
                            Graph.DrawLine(pen, drawingRect.Left, 0, drawingRect.Left, Height);
                            Graph.DrawLine(pen, drawingRect.Right, 0, drawingRect.Right, Height);
                            break;
                        case eDrawType.Line:
                            // Takes the edge of the bar farthest from the zero line, which is the
                            // edge that marks the value.
                            GetRelevantLineFromRect(drawingRect, _zeroLine, out lineP1, out lineP2);
                            Graph.DrawLine(pen, lineP1, lineP2);

                            if (!prevRect.IsEmpty)
                            {
                                GetRelevantLineFromRect(prevRect, _zeroLine, out lineP2begin, out lineP2end);
                                // Joins this segment's start to the end of the previous segment in
                                // the same group, producing a continuous stepped line. Only the
                                // end point of the previous segment is needed.
                                Graph.DrawLine(pen, lineP1, lineP2end);
                            }
                            break;
                    }                       

                    //draw item text
                    if (!String.IsNullOrEmpty(printText))
                    {
                        // The text is placed 3 px right of and 1 px below the rectangle's top-left
                        // corner.
                        Graph.DrawString(printText, font, brushText, drawingRect.Left + 3, drawingRect.Top + 1);
                    }

                    brush.Dispose();
                    pen.Dispose();
                    brushText.Dispose();
                    // Remembers this rectangle so the next item of the same group can connect to
                    // it.
                    lastBound[item.Group] = drawingRect;
                }
            }

            font.Dispose();
        }

        #region Caculations

        private int? GetPixelAtTime(Rectangle Rect, AstroDate Date)
        {
            // Maps linearly across the rectangle width. Example: width 500 and a 10-day span, so a
            // date 2 days after Begin lands at 100 px. Dates after End are not clamped and land
            // beyond the width.
            double pixelsPerTick = (double)Rect.Width / TotalRange.Span.Ticks;

            TimeSpan timeSpan = Date - TotalRange.Begin;
            if (timeSpan.Ticks < 0)
                return null;

            // Convert.ToInt32 rounds to the nearest pixel, with halves going to even.
            return System.Convert.ToInt32(pixelsPerTick * timeSpan.Ticks);
        }

        private AstroDate? GetDateAtPixel(Rectangle Rect, int PixelX)
        {
            if (TotalRange == null || TotalRange.Span.Ticks == 0)
                return null;

            // Inverse of GetPixelAtTime. Pixel 100 on a 500 px width over 10 days gives Begin plus
            // 2 days. Pixels past the width give dates past End.
            double fractionOfWidth = (double)PixelX / Rect.Width;

            return TotalRange.Begin.AddTicks(System.Convert.ToInt64(fractionOfWidth * TotalRange.Span.Ticks));
        }

        private TimeRegionBoxItemCollection GetDateRangesAtPixel(Rectangle Rect, int PixelX, out AstroDate? Date)
        {
            TimeRegionBoxItemCollection overMouse = new TimeRegionBoxItemCollection();

            Date = null;
            // With no items, Date stays null, so both mouse handlers return without raising their
            // events.
            if (_items == null || _items.Count == 0)
                return overMouse;

            Date = GetDateAtPixel(Rect, PixelX);
            if (Date != null)
            {
                foreach (TimeRegionBoxItem item in _items)
                {
                    if (item.Range.IsIn(Date.Value))
                    {
                        overMouse.Add(item);
                    }
                }
            }

            return overMouse;
        }

        private bool GetRectOfTimeBoxItem(Rectangle Rect, TimeRegionBoxItem Item, bool Full, out Rectangle DrawingRect)
        {
            DrawingRect = Rectangle.Empty;

            // Items that only touch the total range at its Begin or End are excluded.
            if (Item.Range.End <= _totalRange.Begin || Item.Range.Begin >= _totalRange.End)
                return false;

            // Ranges shorter than a tenth of a second are not drawn.
            if (Item.Range.Span.TotalSeconds < 0.1)
                return false;

            int? begin = GetPixelAtTime(Rect, Item.Range.Begin);
            int? end = GetPixelAtTime(Rect, Item.Range.End);

            // An item starting before Begin is clamped to the left edge. An item ending at or
            // beyond the right edge is clamped to Width - 1.
            if (begin == null)
                begin = 0;

            if (end == null || end.Value >= Width)
                end = Width - 1;

            // Using Height - 1 keeps the rectangle's bottom border inside the bitmap.
            Rectangle rect = new Rectangle(begin.Value, 0, end.Value - begin.Value, Height - 1);
            if (Full)
            {
                DrawingRect = rect;
                return true;
            }

            // Zero-width rectangles, where begin and end fall on the same pixel, are dropped for
            // Bar and Line but still returned for Full and Regions.
            if (rect.Width <= 0)
                return false;

            // Scales the value against MaxValue and ignores its sign. For example, Height 100,
            // MaxValue 100 and Value -30 give 30 px. Values above MaxValue produce bars taller
            // than the control.
            int diff = System.Convert.ToInt32(Math.Abs(Rect.Height / MaxValue * Item.Value));
            switch (ZeroLine)
            {
                case BarZeroLine.Top:
                    DrawingRect = new Rectangle(rect.X, 0, rect.Width, diff);
                    break;
                case BarZeroLine.Middle:
                    int halfHeight = System.Convert.ToInt32(Height / 2f);
                    if (Item.Value < 0)
                    {
                        // Negative values hang downward from the middle line. Zero and positive
                        // values rise above it.
                        DrawingRect = new Rectangle(rect.X, halfHeight, rect.Width, diff);
                    }
                    else
                    {
                        DrawingRect = new Rectangle(rect.X, halfHeight - diff, rect.Width, diff);
                    }
                    break;
                default:
                    // For a Bottom zero line with Height 101, MaxValue 100 and Value 40: diff is
                    // 40.4, which rounds to 40, and the bar starts at y = 100 - 40 = 60.
                    DrawingRect = new Rectangle(rect.X, rect.Height - diff, rect.Width, diff);
                    break;
            }
            return true;
        }

        /// <summary>
        /// Returns the horizontal edge that marks the value. With Top that is the bottom edge. With
        /// Bottom that is the top edge. With Middle it is the bottom edge when the rectangle
        /// extends below the half height (negative bars) and the top edge otherwise.
        /// </summary>
        private void GetRelevantLineFromRect(Rectangle Rect, BarZeroLine ZeroLine, out Point P1, out Point P2)
        {
            P1 = Point.Empty;
            P2 = Point.Empty;

            switch (ZeroLine)
            {
                case BarZeroLine.Top:
                    P1 = new Point(Rect.Left, Rect.Bottom);
                    P2 = new Point(Rect.Right, Rect.Bottom);
                    break;
                case BarZeroLine.Middle:
                    int halfHeight = System.Convert.ToInt32(Height / 2f);
                    if (Rect.Bottom > halfHeight)
                    {
                        P1 = new Point(Rect.Left, Rect.Bottom);
                        P2 = new Point(Rect.Right, Rect.Bottom);
                    }
                    else
                    {
                        P1 = new Point(Rect.Left, Rect.Top);
                        P2 = new Point(Rect.Right, Rect.Top);
                    }
                    break;
                default:
                    P1 = new Point(Rect.Left, Rect.Top);
                    P2 = new Point(Rect.Right, Rect.Top);
                    break;
            }
        }
        #endregion
    }
}
