/*
 * Shows a horizontally scrollable timeline in a WinForms control. A TimelineDrawProvider renders
 * two bitmaps: a fixed row-description strip on the left and a wide results area. Draw copies the
 * strip unchanged, copies a window of the results bitmap shifted by ScrollOffset, and then paints
 * markers and the selected-frame line on top. Data loading runs through the provider's
 * BeginDataRead, RequireDataItem and EndDataRead events, which the control passes on to its own
 * events while drawing a progress pie. The scroll bar range is recomputed only on the next paint
 * after ScrollBarSizeSet is cleared, which happens on resize, a new date interval, a new minimal
 * frame width and the end of a data read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorraVex.Date;

namespace VelteVo.Timeline
{
    public class Timeline : Control
    {
        public TimelineDrawProvider DrawProvider
        {
            get { return _drawProvider; }
        }

        [Description("Breite eines Markers")]
        [DefaultValue(2)]
        public int MarkerWidth
        {
            get { return _markerWidth; }
            set { _markerWidth = value; }
        }

        public int MinimalFrameWidth
        {
            get { return _minimalFrameWidth; }
            // The setter stores whatever value the provider returns from SetMinimalFrameWidth, so
            // reading this property back can give a value other than the one assigned.
            set { SetMinimalFrameWidth(value); }
        }

        /// <summary>
        /// Gibt den virtuellen Rollversatz X an.
        /// Voll versetzt ist im Extremfall:
        /// Virtuelle Bildbreite = Breite des Ausschnitts in der Timeline + Scrollbarbreite
        /// </summary>
        [Browsable(false)]
        public int ScrollOffset
        {
            get { return _scrollOffset; }
            // Assigning a value repaints at once, but no clamping happens here; only
            // SetScrollBarProperties limits the offset to the overflow width.
            set { SetScrollOffset(value); }
        }

        private int _markerWidth = 2;
        private int _minimalFrameWidth = 6;

        private const float ThumbLineWidth = 1;

        /// <summary>
        /// When false, the next Draw call recomputes the scroll bar range before painting.
        /// </summary>
        private bool ScrollBarSizeSet = false;

        private TimelineDrawProvider _drawProvider;
        private int _scrollOffset = 0;

        private HScrollBar _scrollBar;

        public HScrollBar ScrollBar
        {
            get { return _scrollBar; }
            // Assigning null is ignored by SetScrollBar, so the previously attached bar stays
            // connected.
            set { SetScrollBar(value); }
        }

        private TimelineRowCollection _rows;

        public TimelineRowCollection Rows { get { return _rows; } }

        private TimelineFrame _selectedFrame = null;

        public TimelineFrame SelectedFrame
        {
            get { return _selectedFrame; }
        }

        private TimelineMarkerCollection _markers;

        public TimelineMarkerCollection Markers
        {
            get { return _markers; }


        }

        private bool _showNonEditableMarkers = true;

        [DefaultValue(true)]
        public bool ShowNonEditableMarkers
        {
            get { return _showNonEditableMarkers; }
            set { _showNonEditableMarkers = value; Refresh(); }
        }


        [Description("Ergebnisdaten werden zur Darstellung benötigt")]
        public event TimelineRequireDataItemEventHandler RequireDataItem;

        [Description("Ergebnisdaten werden angefordert")]
        public event EventHandler BeginDataRead;

        [Description("Alle Ergebnisdaten wurden angefordert")]
        public event EventHandler EndDataRead;

        [Description("Ein Frame der Timeline wurde ausgewählt")]
        public event TimelineFrameSelectedEventHandler FrameSelected;

        [Description("Ein Frame der Timeline wurde mit der Maus überfahren")]
        public event TimelineFrameHitEventHandler FrameHit;

        [Description("Eine Zeilenbeschreibung der Timeline wurde mit der Maus überfahren")]
        public event TimelineFrameHitEventHandler RowDescriptionHit;

        public Timeline()
        {
            // Double buffering builds the strip, the results window, the markers and the thumb
            // off-screen before they are shown, so the layers appear in one step.
            this.DoubleBuffered = true;

            Font font = new Font("Tahoma", 8);
            _rows = new TimelineRowCollection();
            // The provider starts with the control's size at construction time; Draw passes the
            // current size through SetDimension on every paint.
            _drawProvider = new TimelineDrawProvider(Width, Height, font, _rows);

            _drawProvider.BeginDataRead += _drawProvider_BeginDataRead;
            _drawProvider.RequireDataItem += _drawProvider_RequireDataItem;
            _drawProvider.EndDataRead += _drawProvider_EndDataRead;

            _markers = new TimelineMarkerCollection();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (_drawProvider.TotalBitmapWidth == 0) return;
            /// wenn keine Daten vorhanden sind, gibt es keine Rollbalken
            /// die gesetzt werden müssten

            TimelineFrame thumb = FindFrameByOffset(e.X);
            
                // A click outside every frame leaves the current selection unchanged; a hit
                // selects the frame and raises FrameSelected.
                if(thumb != null)
                SetSelectedFrame(thumb, true);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (_drawProvider.TotalBitmapWidth == 0) return;
            /// wenn keine Daten vorhanden sind, gibt es keine Rollbalken
            /// die gesetzt werden müssten

            TimelineRow row;

            // X inside the row-description strip is treated as a row-description hit, and only Y
            // is used to find the row.
            if (e.X <= _drawProvider.BitmapRowDescription.Width)
            {
                if (RowDescriptionHit == null) return;

                row = FindRowByOffset(e.Y);
                if (row == null) return;

                // No frame and no marker exist for the description strip, so both are passed as
                // null.
                RowDescriptionHit(this, new TimelineFrameHitEventArgs(null, row, null, e.X, e.Y));

                return;
            }

            if (FrameHit == null) return;

            TimelineFrame hitFrame = FindFrameByOffset(e.X);
            TimelineRow hitRow = FindRowByOffset(e.Y);

            if (hitFrame != null && hitRow != null)
            {
                // The marker is looked up by the frame's date, so handlers receive the managed
                // marker or null if the frame has none.
                TimelineMarker managedMarker = _markers.FindMarkerByDate(hitFrame.Date);

                // The sender here is the MouseEventArgs, while RowDescriptionHit and FrameSelected
                // pass the control itself.
                FrameHit(e, new TimelineFrameHitEventArgs(hitFrame, hitRow, managedMarker, e.X, e.Y));

            }
        }

        public void SetDateInterval(AstroDate Min, AstroDate Max, int IntervalMinutes,
            byte? SpanStart, byte? SpanEnd)
        {
            // Markers, selection and scroll position are reset before the provider rebuilds its
            // frames, because they refer to the old interval; this method does not itself repaint.
            _markers.Clear();
            _selectedFrame = null;
            _scrollOffset = 0;
            // Keeps the bar's position in step with the offset that was just reset to zero.
            if (_scrollBar != null) _scrollBar.Value = 00;
            _drawProvider.SetDateInterval(Min, Max, IntervalMinutes, SpanStart, SpanEnd);
            ScrollBarSizeSet = false;
        }

        private void SetMinimalFrameWidth(int NewFrameWidth)
        {
            _minimalFrameWidth = _drawProvider.SetMinimalFrameWidth(NewFrameWidth);
            
            // Die virtuelle Bildbreite ändert sich und damit auch der Scrollbalken
            ScrollBarSizeSet = false;
            if (_scrollBar != null) _scrollBar.Value = 0;

            // SetScrollOffset repaints, and because ScrollBarSizeSet was just cleared, that paint
            // also recomputes the scroll bar for the new virtual width.
            SetScrollOffset(0);
        }

        public static int GetFramesCountByTimeRange(
            AstroDate Min, AstroDate Max, int IntervalMinutes,
            byte? SpanStart, byte? SpanEnd)
        {
            // Counts frames without a control or provider: it builds a region in exclude-ranges
            // mode, fills it with Min..Max and the span bounds, and counts the frames of
            // IntervalMinutes length.
            AstroDateRegion region = new AstroDateRegion
                (ADRCombinationMode.ModeExcludeRanges);

            region.FillCollection
                (new AstroDateRange(Min, Max), SpanStart, SpanEnd);

            return region.GetFrames(IntervalMinutes).Count;

        }


        private void SetScrollOffset(int NewScroll)
        {
            _scrollOffset = NewScroll;
            // Refresh repaints synchronously, so the shifted window is visible before this
            // returns.
            Refresh();
        }

        private void SetScrollBar(HScrollBar NewBar)
        {
            if (NewBar == null) return;

            // The old bar is unhooked so it no longer moves this timeline's offset.
            if (_scrollBar != null) _scrollBar.Scroll -= _scrollBar_Scroll;

            _scrollBar = NewBar;
            _scrollBar.Scroll += _scrollBar_Scroll;



        }

        private void _scrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Goes through the property so that each scroll step repaints.
            ScrollOffset = e.NewValue;
        }

        /// <summary>
        /// aktualisiert die Rollleiste
        /// </summary>
        public void SetScrollBarProperties()
        {
            if (_scrollBar != null)
            {
                // nur wenn die Breite der virtuellen Bitmap größer als die
                // Breite des dargestellten Bildes ist wird der Rollbalken aktiv
                if (_drawProvider.TotalBitmapWidth > ClientRectangle.Width)
                {
                    // Maximum is the overflow plus LargeChange, which lets the thumb travel across
                    // the whole overflow: a 1500 px bitmap in a 600 px client gives an overflow of
                    // 900 and a Maximum of 1100.
                    _scrollBar.LargeChange = 200;
                    _scrollBar.SmallChange = 20;
                    _scrollBar.Maximum = _drawProvider.TotalBitmapWidth - ClientRectangle.Width + _scrollBar.LargeChange;
                    _scrollBar.Enabled = true;
                    int maxOffset = _drawProvider.TotalBitmapWidth - ClientRectangle.Width;
                    // This clamps the offset after the client grew while scrolled: an offset of
                    // 900 with the client widened to 800 gives a maxOffset of 700, so the offset
                    // becomes 700.
                    if (_scrollOffset > maxOffset)
                    {
                        _scrollOffset = maxOffset;
                        _scrollBar.Value = maxOffset;
                    }


                }
                else
                {
                    // The whole bitmap fits, so the bar is disabled and the view returns to the
                    // left edge.
                    _scrollBar.Enabled = false;
                    _scrollOffset = 0;
                    _scrollBar.Value = 0;
                }

            }
        }

        public void SetSelectedFrame(TimelineFrame Frame, bool FireEvent)
        {
            // The selection is stored and repainted before the event fires, so handlers already
            // see the new thumb; passing null clears it without an event.
            _selectedFrame = Frame;
            Refresh();

            if (Frame != null)
            {
                if (FireEvent && FrameSelected != null)
                {
                    TimelineMarker managedMarker = _markers.FindMarkerByDate(_selectedFrame.Date);
                    FrameSelected(this, new TimelineFrameSelectedEventArgs(_selectedFrame, managedMarker));
                }
            }



        }

        /// <summary>
        /// Rechnet die aktuelle Cursorposition X in die Virtuelle auf der Bitmap um
        /// </summary>
        /// <param name="X"></param>
        /// <returns></returns>
        public int ControlOffsetToVirtualOffset(int X)
        {
            // Example: a strip width of 120, a scroll offset of 300 and X = 150 give a virtual X
            // of 330.
            return X - _drawProvider.BitmapRowDescription.Width + _scrollOffset;
        }

        public int VirtualOffsetToControlOffset(int vX)
        {
            // This is the exact inverse of ControlOffsetToVirtualOffset: 330 maps back to 150 with
            // the same strip width and offset.
            return vX + _drawProvider.BitmapRowDescription.Width - _scrollOffset;
        }

        public TimelineFrame FindFrameByOffset(int X)
        {
            return _drawProvider.FindFrameByOffset(ControlOffsetToVirtualOffset(X));

        }

        public TimelineFrame FindFrameByDate(AstroDate Date)
        {
            return _drawProvider.FindFrameByDate(Date);
        }

        public TimelineRow FindRowByOffset(int Y)
        {
            return _drawProvider.FindRowByOffset(Y);
        }


        private void ResetThumb()
        {
            // Clears the selection silently, without raising FrameSelected.
            SetSelectedFrame(null, false);
        }

        private void _drawProvider_BeginDataRead(object sender, EventArgs e)
        {
            // On the first call the background and circle outline are painted, and later progress
            // calls only fill the pie.
            DrawProgressPie(true, 0);
            if (BeginDataRead != null) BeginDataRead(sender, e);

        }

        private void _drawProvider_RequireDataItem(object sender, TimelineRequireDataItemEventArgs e)
        {
            DrawProgressPie(false, e.ProgressPercent);
            if (RequireDataItem != null)
            {
                RequireDataItem(sender, e);


            }

        }

        private void _drawProvider_EndDataRead(object sender, EventArgs e)
        {
            if (EndDataRead != null) EndDataRead(sender, e);

            // Frame data may have changed the virtual width, so the scroll range is flagged for
            // recompute and repainted.
            ScrollBarSizeSet = false;
            Refresh();
        }





        private void DrawProgressPie(bool ClearBack, Int32 Percent)
        {
            // Paints directly with CreateGraphics outside OnPaint so the progress shows while data
            // is read; the next regular paint covers it.
            Graphics g = CreateGraphics();
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // A circle of radius 50, 100 by 100 px, centered in the client area.
            int rad = 50;

            Rectangle roundrect = new Rectangle(
                ClientRectangle.Width / 2 - rad,
                ClientRectangle.Height / 2 - rad, rad * 2, rad * 2);



            if (ClearBack)
            {
                Brush bback = new SolidBrush(Color.GhostWhite);
                g.FillRectangle(bback, ClientRectangle);
                bback.Dispose();

                Pen pencircle = new Pen(Color.Black, 2);
                g.DrawEllipse(pencircle, roundrect);

                pencircle.Dispose();
            }

            Brush brushpie = new SolidBrush(Color.Black);
            // The sweep starts at -90 degrees (top) and is Percent times 3.6 degrees, so 50
            // percent fills 180 degrees.
            g.FillPie(brushpie, roundrect, -90, Convert.ToSingle(Percent * 3.6));

            brushpie.Dispose();

            g.Dispose();


        }


        private void DrawMarkers(Graphics g)
        {
            foreach (TimelineMarker marker in _markers)
            {
                if (marker.Visible)
                {
                    #region CalculatePositionX
                    // Markers whose date matches no current frame are skipped.
                    TimelineFrame frame = _drawProvider.Frames.FindFrameByDate(marker.Date);
                    if (frame == null) continue;

                    // An alpha of 140 makes the marker line semi-transparent over the results
                    // area.
                    Pen markerpen = new Pen(Color.FromArgb(140, marker.LineColor), _markerWidth);
                    markerpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

                    // The marker sits at the horizontal center of its frame in virtual coordinates
                    // before being converted to control coordinates.
                    int posx = frame.PixelOffset + frame.PixelWidth / 2;


                    posx = VirtualOffsetToControlOffset(posx);

                    
                    #endregion

                    // Markers scrolled left into the description strip are not drawn; those past
                    // the right edge are clipped by the control.
                    if (posx >= _drawProvider.BitmapRowDescription.Width)
                    {

                        // Editable markers are always drawn, and non-editable ones only when
                        // ShowNonEditableMarkers is true.
                        if (marker.Editable)
                        {

                            g.DrawLine(markerpen, posx, _drawProvider.RectChannels.Top,
                            posx, _drawProvider.RectChannels.Bottom);
                        }
                        else if (_showNonEditableMarkers)
                        {
                            g.DrawLine(markerpen, posx, _drawProvider.RectChannels.Top,
                            posx, _drawProvider.RectChannels.Bottom);
                        }

                        markerpen.Dispose();
                    }
                }
            }
        }

        private void DrawThumb(Graphics g)
        {
            if (_selectedFrame == null)
                return;


            Pen thumbpen = new Pen(Color.Blue, ThumbLineWidth);
            thumbpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            thumbpen.StartCap = System.Drawing.Drawing2D.LineCap.SquareAnchor;
            thumbpen.EndCap = System.Drawing.Drawing2D.LineCap.SquareAnchor;

            // Uses the same frame-center rule as the markers, so a marker and the thumb on the
            // same frame line up.
            int thumbposx = _selectedFrame.PixelOffset + _selectedFrame.PixelWidth / 2;
            thumbposx = VirtualOffsetToControlOffset(thumbposx);



            if (thumbposx >= _drawProvider.BitmapRowDescription.Width)
            {

                // The thumb runs from y = 2 down to 3 px above the bottom of the channel area.
                g.DrawLine(thumbpen, thumbposx, 2,
                    thumbposx, _drawProvider.RectChannels.Bottom - 3);


                thumbpen.Dispose();
            }




        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // A width change alters the overflow, so the scroll range must be recomputed on the
            // next paint.
            ScrollBarSizeSet = false;
            Refresh();
        }

        private void Draw(Graphics Graph)
        {
            // A zero-sized control is skipped before any provider or bitmap call is made.
            if (this.Width == 0 | this.Height == 0) return;
            _drawProvider.SetDimension(this.Width, this.Height);

            /// Setzt den Breiebereich, sodass die Rollleiste eingerichtet werden kann
            if (!ScrollBarSizeSet)
            {
                ScrollBarSizeSet = true;
                SetScrollBarProperties();
            }

            ///Steuerelement mit Frameinhalten bemalen
            /// X-Zeilenbeschreibung wird statisch gezeichnet
            Graph.DrawImageUnscaled(_drawProvider.BitmapRowDescription, 0, 0);

            ///Bild wird um den Versatz der Rollleiste verschoben
            int dest_left = 1 + _drawProvider.BitmapRowDescription.Width;
            // Example: a 900 px client with a 120 px strip leaves a 780 px window for the results.
            int dest_width = this.ClientRectangle.Width - _drawProvider.BitmapRowDescription.Width;
            Rectangle recttarget =
                new Rectangle(dest_left, 0,
                 dest_width,
                _drawProvider.BitmapResultsArea.Height);

            // The source rectangle has the same size as the target and starts at the scroll
            // offset, so the copy is 1:1 without scaling.
            Rectangle rectclip = new Rectangle(_scrollOffset,
                0, dest_width, _drawProvider.BitmapResultsArea.Height);

            Graph.DrawImage(_drawProvider.BitmapResultsArea, recttarget, rectclip, GraphicsUnit.Pixel);

            // Markers are painted before the thumb, so the thumb line lies on top where they
            // overlap.
            DrawMarkers(Graph);
            DrawThumb(Graph);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics);
        }


    }
}
