namespace VelteVo.Timeline
{
    using System;
    using System.Drawing;
    using TorraVex;
    using TorraVex.Date;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Drawing.Imaging;

    /// <summary>
    /// Zeitachsen-Darstellerklasse
    /// </summary>
    public class TimelineDrawProvider
    {
        // Konstanten
        /// <summary>
        /// Gibt die Höhe des Timelinebereichs in Pixeln an
        /// </summary>
        private const int TimelineHeight = 37;
        /// <summary>
        /// Gibt die Breite der Trennlinie an, die bei Tageswechsel gezeichnet wird
        /// </summary>
        private const int ChapterChangeLineWidth = 2;
        /// <summary>
        /// Gibt die minimale Breite des Timeframes an
        /// </summary>
        private const int TotalMinFrameWidth = 6;
        /// <summary>
        /// Gibt die maximale Breite des Timeframes an
        /// </summary>
        private const int TotalMaxFrameWidth = 100;
        /// <summary>
        /// Gibt die maximale Breite des Bitmaps an
        /// </summary>
        private const int MaxTotalBitmapWidth = 30000;

        // Private Felder
        /// <summary>
        /// Gibt die gewünschte Gesamtbreite des Bitmaps an. Falls nicht ausreicht, um durgehend schmale Boxen zu darzustellen, wird ein scrollbare Bitmap erzeugt, das dann in der Breite wächst.
        /// </summary>
        private int _desiredWidth;
        /// <summary>
        /// Gibt die gewünschte Höhe des Bitmaps an. Auch bei zu geringer Höhe wird das erzeugte Bitmap die gewünschte Höhe besitzen. Allerdings werden bestimmte Bereiche dann nur angeschnitten aufgezeichnet.
        /// </summary>
        private int _desiredHeight;
        /// <summary>
        /// Speichert die von  GDI+ verwendete Schrift zwischen
        /// </summary>
        private Font _font;
        /// <summary>
        /// Gibt die Höhe eines Kanals in Pixeln an.
        /// </summary>
        private int _channelHeight;
        /// <summary>
        /// Speichert das Bitmap für die Ergebnisdaten
        /// </summary>
        private Bitmap _bitmapResultsArea;
        /// <summary>
        /// Speichert das Bitmap für die Dimensionsbeschriftung (Aszendent, Geo-, Heliozentrisch etc.)
        /// </summary>
        private Bitmap _bitmapRowDescription;
        /// <summary>
        /// Gibt den Bereich an, die die Zeitachse in den Ergebnisdaten einnimmt.
        /// </summary>
        private Rectangle _rectTimeline;
        /// <summary>
        /// Gibt den Bereich an, die die Ergebnisse einnehmen
        /// </summary>
        private Rectangle _rectChannels;
        /// <summary>
        /// Speichert die letzte Zeichengröße ab, damit das Bitmap nur neu erzeugt wird, falls notwendig
        /// </summary>
        private Size _lastDrawDimension;
        /// <summary>
        /// Speichert die letzte Rowanzahl ab, damit das Bitmap nur neu erzeugt wird, falls notwendig
        /// </summary>
        private int _lastRowsCount;
        /// <summary>
        /// Gibt den zu betrachtenden Zeitraum an
        /// </summary>
        private AstroDateRegion _timeRange;
        /// <summary>
        /// Speichert die Liste von Daten ab (Datumsdomäne)
        /// </summary>
        private AstroDateCollection _datesInRange;
        /// <summary>
        /// Gibt die Intervallminuten der Datumsreihe an.
        /// </summary>
        private int _intervalMinutes;
        /// <summary>
        /// Gibt die gefüllten Framelisten an
        /// </summary>
        private TimelineFrameCollection _frames;
        /// <summary>
        /// Gibt die Zeilen an
        /// </summary>
        private TimelineRowCollection _rows;

        // Öffentliche Eigenschaften
        /// <summary>
        /// Gibt die von GDI+ gewünschte Schrift an.
        /// </summary>
        public Font Font
        {
            get
            {
                return _font;
            }
        }
        /// <summary>
        /// Gibt das Bitmap für den Zeitbereich für die Ergebnisse an
        /// </summary>
        public Bitmap BitmapResultsArea
        {
            get
            {
                return _bitmapResultsArea;
            }
        }
        /// <summary>
        /// Gibt das Bitmap für die Zeilenbeschriftung an
        /// </summary>
        public Bitmap BitmapRowDescription
        {
            get
            {
                return _bitmapRowDescription;
            }
        }
        /// <summary>
        /// Gibt den Bereich für die Zeitachsanzeige der Ergebnisse an.
        /// </summary>
        public Rectangle RectTimeline
        {
            get
            {
                return _rectTimeline;
            }
        }
        /// <summary>
        /// Gibt den Bereich für die Ergebnisse an
        /// </summary>
        public Rectangle RectChannels
        {
            get
            {
                return _rectChannels;
            }
        }
        /// <summary>
        /// Gibt den zu betrachtenden Zeitraum an
        /// </summary>
        public AstroDateRegion TimeRange
        {
            get
            {
                return _timeRange;
            }
        }
        /// <summary>
        /// Gibt die aktuell angewandte Anzahl Minuten pro Frame im Ergebnisbereich an.
        /// </summary>
        public int IntervalMinutes
        {
            get
            {
                return _intervalMinutes;
            }
        }
        /// <summary>
        /// Gibt die innerhalb des Zeitbereichs befindlichen Frames an
        /// </summary>
        public TimelineFrameCollection Frames
        {
            get
            {
                return _frames;
            }
        }
        /// <summary>
        /// Gibt die behandelnden Ergebniszeilen an. Wird von der Beschriftungsklasse und der Ergebnisklasse verwendet.
        /// </summary>
        public TimelineRowCollection Rows
        {
            get
            {
                return _rows;
            }
        }
        /// <summary>
        /// Gibt die gesamte Bitmapbreite an
        /// </summary>
        public int TotalBitmapWidth
        {
            get
            {
                if (_bitmapRowDescription == null || _bitmapResultsArea == null)
                {
                    return 0;
                }
                else
                {
                    return _bitmapRowDescription.Width + _bitmapResultsArea.Width;
                }
            }
        }
        [System.ComponentModel.Description("Ergebnisdaten werden zur Darstellung benötigt")]
        public event TimelineRequireDataItemEventHandler RequireDataItem;
        [System.ComponentModel.Description("Ergebnisdaten werden angefordert")]
        public event EventHandler BeginDataRead;
        [System.ComponentModel.Description("Alle Ergebnisdaten wurden angefordert")]
        public event EventHandler EndDataRead;

        // Private Hilfsfelder
        /// <summary>
        /// Gibt die Härchebreite an, die die verschiedenen Bilddetails an ihren Rändern voneinander trennen.
        /// </summary>
        private int _channelBorderWidth = 1;
        /// <summary>
        /// Gibt die Anzahl Channels an, die angezeigt werden.
        /// </summary>
        private int _channelsCount = 1;
        /// <summary>
        /// Gibt die minimale, von einem Frame erfordeliche Breite an. Die Breite kann zur besseren Ausfüllung größer werden.
        /// </summary>
        private int _minimalFrameWidth = TotalMinFrameWidth;
        /// <summary>
        /// Gibt die Höhe des Trennstrichs für die Zeilenbeschriftung in der Zeilenbeschriftung an
        /// </summary>
        private int _rowDescriptionBorderLineHeight = 3;
        /// <summary>
        /// Gibt die Höhe der Headerbeschriftung in der Zeilenbeschriftung an.
        /// </summary>
        private int _rowDescriptionHeaderHeight = 15;
        /// <summary>
        /// Gibt die Breite der Trennlinie zwischen zwei Tagen im Ergebnisbereich an.
        /// </summary>
        private int _dayDividerLineWidth = ChapterChangeLineWidth;
        /// <summary>
        /// Gibt den Zeitachsenlegendenrand (links und rechts) an
        /// </summary>
        private int _timelineTextMarginX = 15;
        /// <summary>
        /// Gibt den links und rechts zu lassenden Legendenrand an der Zeitachse an
        /// </summary>
        private int _frameTextMarginX = 5;
        /// <summary>
        /// Gibt den oberen Rand der Zeitachse an
        /// </summary>
        private int _timelineTextMarginTop = 16;
        /// <summary>
        /// Gibt den oberen Rand der Zeitachsenlegende an
        /// </summary>
        private int _timelineRangeTextMarginTop = 2;

        /// <summary>
        /// Initialisiert eine neue TimelineDrawProvider-Instanz.
        /// </summary>
        /// <param name="DesiredWidth">Gibt die auszufüllende Breite in Pixeln an.</param>
        /// <param name="DesiredHeight">Gibt die auszufüllende Höhe in Pixeln an.</param>
        /// <param name="Font">Gibt die zu verwendende Schrift an</param>
        /// <param name="Rows">Gibt die Zeilenkondigurationen an.</param>
        public TimelineDrawProvider(int DesiredWidth, int DesiredHeight, Font Font, TimelineRowCollection Rows)
        {
            // The font is kept by reference and not disposed here, so the caller keeps ownership
            // and must keep it alive as long as drawing can happen.
            _font = Font;
            _rows = Rows;
            _frames = new TimelineFrameCollection();
            _datesInRange = new AstroDateCollection();
            // FullContainingDates is passed as the combination mode of the region; GetFrames later
            // derives the frame dates from the region filled in SetDateInterval.
            _timeRange = new AstroDateRegion(ADRCombinationMode.FullContainingDates);
            _lastDrawDimension = new Size(0, 0);
            _lastRowsCount = 0;

            _desiredWidth = DesiredWidth;
            _desiredHeight = DesiredHeight;
        }

        /// <summary>
        /// Legt den Zeitbereich fest
        /// </summary>
        /// <param name="Min">Datum als Minimum</param>
        /// <param name="Max">Datum als Maximum</param>
        /// <param name="IntervalMinutes">Gibt die Anzahl Minuten pro Frame an.</param>
        /// <param name="SpanStart">Gibt den Startwert für die zu benutzende Tagesspanne an.</param>
        /// <param name="SpanEnd">Gibt den Endwert für die zu benutzende Tagesspanne an.</param>
        public void SetDateInterval(AstroDate Min, AstroDate Max, int IntervalMinutes, byte? SpanStart, byte? SpanEnd)
        {
            // Everything that depends on the old range is reset first, and both cached sizes are
            // zeroed, so that CreateBitmaps cannot report "unchanged" and skip the redraw for the
            // new range.
            _datesInRange.Clear();
            _frames.Clear();
            _timeRange.Clear();
            _lastDrawDimension = new Size(0, 0);
            _lastRowsCount = 0;
            ClearBitmaps();

            _timeRange.FillCollection(new AstroDateRange(Min, Max), SpanStart, SpanEnd);
            _intervalMinutes = IntervalMinutes;
            // Each date returned here becomes one frame column; the count drives the bitmap width,
            // the frame width and the number of RequireDataItem events.
            _datesInRange = _timeRange.GetFrames(_intervalMinutes);

            // With the minimum frame width of 6, 5000 frames already need exactly the 30000 pixel
            // limit, and 5001 frames exceed it. A width cut below the minimum for an earlier range
            // is raised to the minimum again first.
            _minimalFrameWidth = Math.Max(TotalMinFrameWidth, _minimalFrameWidth);
            var reqWidth = _datesInRange.Count * _minimalFrameWidth;

            // Überprüfe bitmap-Breitenbegrenzung
            if (reqWidth > MaxTotalBitmapWidth)
            {
                // On overflow the frame width drops back to the minimum, or below it where more
                // than 5000 frames would still exceed the limit: 15000 frames get 2 pixels each.
                _minimalFrameWidth = Math.Min(TotalMinFrameWidth, MaxTotalBitmapWidth / _datesInRange.Count);
            }

            // Frames anlegen
            RequestFrameData();

            // Aktualisiere Bitmaps (falls erforderlich)
            SetDimension(_desiredWidth, _desiredHeight);
        }
        /// <summary>
        /// Legt die gewünschte Größe fest. Ggf. wird ein neues Bitmap angelegt und die Bitmaps neu gezeichnet.
        /// </summary>
        /// <param name="NewDesiredWidth">Gibt die auszufüllende Breite in Pixeln an.</param>
        /// <param name="NewDesiredHeight">Gibt die auszufüllende Höhe in Pixeln an.</param>
        public bool SetDimension(int NewDesiredWidth, int NewDesiredHeight)
        {
            _desiredWidth = NewDesiredWidth;
            _desiredHeight = NewDesiredHeight;

            // False means the result bitmap would have the same size as last time, so the existing
            // bitmaps are kept and nothing is redrawn; the return value then also reads false.
            if (!CreateBitmaps())
            {
                return false; // keine neue Botmaps gezeichnet
            }

            DrawRowDescriptionBitmap();

            // The row captions are still drawn for an empty range, but the result area is left
            // unpainted and the method reports false.
            if (_datesInRange.Count == 0)
            {
                return false; // keine zu zeichnenden Frames
            }

            DrawResultAreaBitmap();
            return true;
        }
        /// <summary>
        /// Legt die minimale Framebreite fest. Ggf. wird ein neues Bitmap angelegt und die Bitmaps neu gezeichnet.
        /// </summary>
        /// <returns>Gibt die gesetzte neue Framebreite zurücl. Bei Fehlschlag bleibt die aktuelle Framebreite bestehen.</returns>
        public int SetMinimalFrameWidth(int NewFrameWidth)
        {
            var oldWidth = _minimalFrameWidth;
            // Values below 6 are raised to 6, so a request of 0 or less still leaves the frame
            // width at the minimum.
            _minimalFrameWidth = Math.Max(TotalMinFrameWidth, NewFrameWidth);

            if (oldWidth != _minimalFrameWidth)
            {
                var reqWidth = _datesInRange.Count * _minimalFrameWidth;

                // Überprüfe bitmap-Breitenbegrenzung
                if (reqWidth > MaxTotalBitmapWidth)
                {
                    _minimalFrameWidth = oldWidth;
                    return oldWidth; // Breite konnte nicht gesetzt werden (maximale Bitmapbreite wurde überschritten)
                }

                // The cached sizes and bitmaps are reset so that SetDimension builds and redraws
                // new bitmaps even if the desired size is unchanged.
                _lastDrawDimension = new Size(0, 0);
                _lastRowsCount = 0;

                ClearBitmaps();

                // Aktualisiere Bitmaps (falls erforderlich)
                SetDimension(_desiredWidth, _desiredHeight);
            }

            return _minimalFrameWidth;
        }

        /// <summary>
        /// Ermittelt den Frame an der angegebenen X-Position
        /// </summary>
        /// <param name="X">X-Position innerhalb des Resultatbereichs</param>
        public TimelineFrame FindFrameByOffset(int X)
        {
            // A range with zero span counts as having no frames, matching DrawResultAreaBitmap,
            // which then never positions frames.
            if (_frames.Count == 0 || _timeRange == null || _timeRange.TotalRange == null || _timeRange.TotalRange.Span.Ticks == 0)
            {
                return null;
            }
            return _frames.FindFrameByOffset(X);
        }
        /// <summary>
        /// Ermittelt den Frame, der dem angegebenen Datum entspricht.
        /// </summary>
        /// <param name="Date">Gibt das zu prüfende Datum an.</param>
        public TimelineFrame FindFrameByDate(AstroDate Date)
        {
            if (_frames.Count == 0 || _timeRange == null || _timeRange.TotalRange == null || _timeRange.TotalRange.Span.Ticks == 0)
            {
                return null;
            }
            return _frames.FindFrameByDate(Date);
        }
        /// <summary>
        /// Ermittelt die Zeile an der angegebenen Y-Position
        /// </summary>
        /// <param name="Y">Y-Position innerhalb des Resultatbereichs</param>
        public TimelineRow FindRowByOffset(int Y)
        {
            if (_rows.Count == 0)
            {
                return null;
            }
            // Y-Versatz an Channelgrenze ausrichten
            Y -= _rectChannels.Top;
            foreach (TimelineRow R in _rows)
            {
                var rPixelOffset = R.PixelOffset;
                // Both bounds are inclusive, so the pixel line between two rows matches the upper
                // row, which comes first in the loop.
                if (Y >= rPixelOffset && Y <= rPixelOffset + R.PixelHeight)
                {
                    return R; // Gefunden!
                }
            }
            return null;
        }

        /// <summary>
        /// Berechnet die Größen aller Zeilenkörper
        /// </summary>
        private void CalcRowDescriptionPositions()
        {
            if (_rows.Count == 0)
            {
                return;
            }
            int resHeight = _rectChannels.Height;
            // Between each pair of neighbouring rows one 3 pixel separator is taken off; with 4
            // rows that is 9 pixels.
            int remHeight = resHeight - (_rowDescriptionBorderLineHeight * (_rows.Count - 1));

            int hCount = _rows.CalcCountByTyp(TimelineRow.RowTyp.Header);
            int rCount = _rows.Count - hCount;

            int regHHeight = hCount * _rowDescriptionHeaderHeight;
            // If every row is a header, rCount is 0 and this division yields a non-finite value
            // that Convert.ToInt32 rejects with an exception.
            int regSHeight = System.Convert.ToInt32(Math.Floor((double)(remHeight - regHHeight) / (double)rCount));
            float wSum = 0;
            int regSHeightTotal = 0;

            for (int i = 0; i < _rows.Count; i++)
            {
                if (_rows[i].Typ == TimelineRow.RowTyp.Score)
                {
                    wSum += _rows[i].Weight;
                }
            }
            // Weights are normalised so that they average 1 across score rows; weights 1 and 3
            // give tWeight 0.5 and factors 0.5 and 1.5 of the base height.
            float tWeight = (float)rCount / wSum;

            for (int i = 0; i < _rows.Count; i++)
            {
                if (_rows[i].Typ == TimelineRow.RowTyp.Score)
                {
                    _rows[i].PixelHeight = System.Convert.ToInt32(Math.Floor(regSHeight * _rows[i].Weight * tWeight));
                    regSHeightTotal += _rows[i].PixelHeight;
                }
            }

            // Pixels lost by flooring are handed out one each to the first score rows below, so
            // the rows fill the channel height exactly.
            int remPixel = remHeight - regSHeightTotal - regHHeight;

            int nextOffset = 0;
            foreach (TimelineRow tr in _rows)
            {
                tr.PixelOffset = nextOffset;
                switch (tr.Typ)
                {
                    case TimelineRow.RowTyp.Header:
                        // A header row takes its separator into its own height, whereas a score
                        // row adds the separator only to the next offset.
                        tr.PixelHeight = _rowDescriptionHeaderHeight + _rowDescriptionBorderLineHeight;
                        nextOffset += tr.PixelHeight;
                        break;
                    case TimelineRow.RowTyp.Score:
                        tr.PixelHeight += TorraVex.Conv.BoolToInt(remPixel>0);
                        remPixel--;
                        nextOffset += tr.PixelHeight + _rowDescriptionBorderLineHeight;
                        break;
                }
                tr.PixelMiddle = tr.PixelOffset + (tr.PixelHeight / 2);
            }
        }
        /// <summary>
        /// Zeichnet die Zeilenbeschriftung
        /// </summary>
        private void DrawRowDescription(Graphics G)
        {
            if (_rows.Count == 0)
            {
                return;
            }
            var rowDescrFntBrush = new SolidBrush(Color.Black);
            var rowDescrBckBrush = new SolidBrush(Color.Wheat);
            var rowDescrFnt = new Font(this.Font, FontStyle.Bold);

            StringFormat rowDescrFormat = new StringFormat(StringFormatFlags.FitBlackBox | StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
            rowDescrFormat.Alignment = StringAlignment.Center;
            rowDescrFormat.LineAlignment = StringAlignment.Center;
            rowDescrFormat.Trimming = StringTrimming.None;

            foreach (TimelineRow tr in _rows)
            {
                if (tr.Typ == TimelineRow.RowTyp.Score)
                {
                    // The caption rectangle is shifted one pixel beyond the time axis bottom,
                    // matching the top of the channel rectangle in the result bitmap, so captions
                    // line up with their rows.
                    var r = new RectangleF(0, _rectTimeline.Bottom + 1 + tr.PixelOffset, _bitmapRowDescription.Width, tr.PixelHeight);
                    G.FillRectangle(rowDescrBckBrush, r);
                    G.DrawString(tr.Caption, rowDescrFnt, rowDescrFntBrush, r, rowDescrFormat);
                }
            }
            rowDescrFnt.Dispose();
            rowDescrBckBrush.Dispose();
            rowDescrFntBrush.Dispose();
        }

        /// <summary>
        /// Berechnet die Zeilennummer und Position der X-Koordinaten der Bildergebnisse und erstellt die Frames.
        /// </summary>
        private void CalcFramePositions()
        {
            var totalWidth = _rectChannels.Width;

            var resWidth = _minimalFrameWidth;
            // Frames are stretched only when the area is wider than the frames need at minimum
            // width; 1000 pixels for 300 frames gives 3 each, so the minimum of 6 is kept and the
            // bitmap scrolls.
            if (totalWidth > _datesInRange.Count * resWidth)
            {
                resWidth = System.Convert.ToInt32(Math.Floor((double)totalWidth / (double)_datesInRange.Count));
            }
            int resWidthTotal = resWidth * _datesInRange.Count;

            // The leftover pixels go one each to the first frames; 1000 pixels for 150 frames
            // gives width 6 plus 1 extra for the first 100 frames.
            int remWidth = totalWidth - resWidthTotal;

            int nextOffset = 0;

            for (int i = 0; i < _frames.Count; i++)
            {
                TimelineFrame tFrame = _frames[i];
                tFrame.SetPosition(nextOffset, resWidth + TorraVex.Conv.BoolToInt(remWidth>0));
                nextOffset += tFrame.PixelWidth;
                remWidth--;
            }
        }

        /// <summary>
        /// Holt alle Datenzeilen im angegebenen Zeitraum ab.
        /// </summary>
        private void RequestFrameData()
        {
            _frames.Clear();

            if (BeginDataRead != null)
            {
                BeginDataRead(this, new EventArgs());
            }

            for (int i = 0; i < _datesInRange.Count; i++)
            {
                var tmpFrame = new TimelineFrame(_intervalMinutes, _datesInRange[i]);
                _frames.Add(tmpFrame);
                if (RequireDataItem != null) //normal immer verfügbar
                {
                    // Progress is a percentage from 0 up to just under 100; the last frame reports
                    // (n-1)/n, never 100.
                    int progress = System.Convert.ToInt32(((float)i / (float)_datesInRange.Count) * 100);
                    RequireDataItem(this, new TimelineRequireDataItemEventArgs(tmpFrame, progress));
                }
            }

            if (EndDataRead != null)
            {
                EndDataRead(this, new EventArgs());
            }
        }
        /// <summary>
        /// Bereitet die Datenfelder mit den Geschäftsdaten auf.
        /// </summary>
        /// <param name="G">Zeichenobjekt</param>
        private TimelineData[,] PrepareFrameData(Graphics G)
        {
            // The array is indexed [row, frame]; every frame gets an entry even without an Item,
            // so the drawing passes can rely on no null cell.
            var dataRows = new TimelineData[_rows.Count, _frames.Count];

            for (int y = 0; y < _rows.Count; y++)
            {
                TimelineRow tRow = _rows[y];

                TimelineFrame oldFrame = null;

                for (int x = 0; x < _frames.Count; x++)
                {
                    var tFrame = _frames[x];
                    Rectangle absRect = new Rectangle(_rectChannels.Left + tFrame.PixelOffset, _rectChannels.Top + tRow.PixelOffset, tFrame.PixelWidth, tRow.PixelHeight);
                    // The preceding frame of the same row is handed in so a day change can be
                    // detected; the first frame gets null.
                    TimelineData tData = new TimelineData(tFrame, oldFrame, tRow, absRect);
                    if (tFrame.Item != null)
                    {
                        tFrame.Item.GetFrameData(tData);
                    }
                    dataRows[y, x] = tData; // store by column
                    oldFrame = tFrame;
                }
            }
            return dataRows;
        }

        /// <summary>
        /// Zeichnet die Datenontergrund in den von diesem Bitmapobjekt bereitgestellten Bereich
        /// </summary>
        private void DrawFrames(Graphics G)
        {
            Brush wOnlyBrush = new SolidBrush(Color.White);
            G.FillRectangle(wOnlyBrush, _rectChannels);
            wOnlyBrush.Dispose();

            if (_rows.Count == 0 || _frames.Count == 0)
            {
                return;
            }

            Pen dayDividerLine = new Pen(Color.FromArgb(200, Color.White), _dayDividerLineWidth);
            dayDividerLine.DashStyle = DashStyle.Dot;
            int dayDivHalfWidth = _dayDividerLineWidth / 2; // da der Zeichnungsmittelpunkt mit der Trennlinie übereinstimmen soll.

            Brush backgroundBrush = new SolidBrush(Color.White);
            Brush fntBrush = new SolidBrush(Color.Black);
            Font fnt = new Font(this.Font, FontStyle.Bold);

            var dataRows = PrepareFrameData(G);

            // 1. Alle Hintergrundfarben zeichnen
            for (int y = 0; y < dataRows.GetLength(0); y++)
            {
                // A header row is drawn once across the full width, so after its first cell the
                // rest of that row is skipped.
                bool stopRect = false; // Zeilen-Rest nicht mehr benötigt, da Header
                for (int x = 0; x < dataRows.GetLength(1); x++)
                {
                    if (stopRect)
                    {
                        break;
                    }

                    TimelineData tData = dataRows[y, x];

                    if (tData.OwnerDraw && tData.DrawStage == TimelineData.OwnerDrawStage.BeforeAll)
                    {
                        tData.Frame.Item.OwnerDrawLine(G, tData);
                    }

                    switch (tData.Line.Typ)
                    {
                        case TimelineRow.RowTyp.Header:
                            Rectangle r = new Rectangle(_rectChannels.Left, _rectChannels.Top + tData.Line.PixelOffset, _rectChannels.Width, tData.Line.PixelHeight);
                            G.FillRectangle(backgroundBrush, r);
                            stopRect = true;
                            break;
                        case TimelineRow.RowTyp.Score:
                            if (tData.BackgroundColor != Color.Empty)
                            {
                                int alpha = 255;
                                // Blickdichte nach unten durchsickern lassen (Zusatzfenster sind daher günstig)
                                if (tData.Line.DataIndex == 0)
                                {
                                    alpha = 100;
                                }
                                Brush bkgBrush = new SolidBrush(Color.FromArgb(alpha, tData.BackgroundColor));
                                G.FillRectangle(bkgBrush, tData.Rect);
                                bkgBrush.Dispose();
                            }
                            break;
                    }
                }
            }

            // 2. Tageswechsel zeichnen (ohne Text)
            for (int y = 0; y < dataRows.GetLength(0); y++)
            {
                if (dataRows[y, 0].Line.Typ == TimelineRow.RowTyp.Score)
                { //nur einmal benötigt - darf aber nicht bei allen Trennstrichen unter z.B. Header (soll unten trotzdem bis zur Trennstrichlinie reichen)
                    for (int x = 0; x < dataRows.GetLength(1); x++)
                    {
                        //Tageswechsel markieren (bezieht sich auf Tagedatum, nicht Positionsdatum)
                        var curData = dataRows[y, x];
                        // The day of the frame date is compared, so a change of month is also
                        // caught because the day number changes.
                        if (curData.PriorFrame != null && curData.Frame.Date.Day != curData.PriorFrame.Date.Day)
                        {
                            // Tageswechsel anzeigen
                            G.DrawLine(dayDividerLine, curData.Rect.Left + dayDivHalfWidth, _rectChannels.Top, curData.Rect.Left + dayDivHalfWidth, _rectChannels.Bottom);
                        }
                    }
                    break;
                }
            }

            // 3. Inhaltstexte und OwnerDraw im Textbegleitmodus zeichnen
            for (int y = 0; y < dataRows.GetLength(0); y++)
            {
                bool stopRect = false;
                var realPositions = new RangeCollection<int>();
                // Frames are visited right to left, so the frame farther right claims its text
                // space first and an overlapping frame to its left must use its alternative text
                // or none.
                for (int x = dataRows.GetLength(1) - 1; x >= 0; x--)
                {
                    // rückwärts, damit zuerst der leere Files belegt wird (2. Zeichnungsversuch)
                    if (stopRect)
                    {
                        break;
                    }

                    TimelineData tData = dataRows[y, x];

                    if (tData.OwnerDraw && tData.DrawStage == TimelineData.OwnerDrawStage.BeforeText)
                    {
                        tData.Frame.Item.OwnerDrawLine(G, tData);
                    }

                    switch (tData.Line.Typ)
                    {
                        case TimelineRow.RowTyp.Header:
                            G.DrawString(tData.Line.Caption, fnt, fntBrush, _rectChannels.Left + 5, _rectChannels.Top + tData.Line.PixelOffset + 2);
                            stopRect = true;
                            break;
                        case TimelineRow.RowTyp.Score:
                            Range<int> textPositions = null;
                            var txt = tData.InlineText;
                            if (!String.IsNullOrEmpty(tData.OverlayText))
                            {
                                txt = tData.OverlayText;
                            }

                            if (!String.IsNullOrEmpty(txt))
                            {
                                var txtWidth = CalcTextWidth(G, txt); //MeasureString sollte genau sein (damit erstmal langlassen)!
                                // The occupied span covers the text width plus a 5 pixel margin
                                // from the frame's left edge; only texts within one row are
                                // checked against each other.
                                textPositions = new Range<int>(tData.Rect.Left, tData.Rect.Left + txtWidth + _frameTextMarginX);
                                // If the span collides with text already placed, the alternative
                                // text is tried; it is drawn without a new overlap check.
                                if (!realPositions.IsGap(textPositions))
                                {
                                    if (!String.IsNullOrEmpty(tData.AltOverlayText))
                                    {
                                        txt = tData.AltOverlayText;
                                        txtWidth = CalcTextWidth(G, txt);
                                        textPositions = new Range<int>(tData.Rect.Left, tData.Rect.Left + txtWidth + _frameTextMarginX);
                                    }
                                    else
                                    {
                                        textPositions = null;
                                        txt = null;
                                    }
                                }
                            }

                            if (textPositions != null)
                            {
                                realPositions.Add(textPositions);
                                G.DrawString(txt, this.Font, fntBrush, tData.Rect.Left + 1, _rectChannels.Top + tData.Line.PixelMiddle - this.Font.Height / 2);
                            }
                            break;
                    }

                    if (tData.OwnerDraw && tData.DrawStage == TimelineData.OwnerDrawStage.AfterAll)
                    {
                        tData.Frame.Item.OwnerDrawLine(G, tData);
                    }
                }
            }

            dayDividerLine.Dispose();
            fntBrush.Dispose();
            fnt.Dispose();
        }

        /// <summary>
        /// Zeichnet den Zeitachsenbereich für die Ergebnisse
        /// </summary>
        private void DrawTimeline(Graphics G)
        {
            Brush fntBrush = new SolidBrush(Color.Black);

            if (_frames == null || _frames.Count == 0)
            {
                G.DrawString(Texte.TimelineDrawProvider_NoTimeRange, this.Font, fntBrush, 4, 4);
                fntBrush.Dispose();
                return;
            }

            Font timeFnt = new Font(this.Font, FontStyle.Bold);

            // The last date is measured with the regular font but drawn in bold, so its right
            // alignment may be off by the bold extra width.
            String lastText = _frames[_frames.Count - 1].Date.ToString();
            int lastWidth = System.Convert.ToInt32(Math.Ceiling((double)G.MeasureString(lastText, this.Font).Width));

            G.DrawString(_frames[0].Date.ToString(), timeFnt, fntBrush, _rectTimeline.Left, this._timelineRangeTextMarginTop);
            G.DrawString(lastText, timeFnt, fntBrush, _rectTimeline.Right - lastWidth, this._timelineRangeTextMarginTop);

            Pen markerLinePen = new Pen(Color.Black, 1);

            RangeCollection<int> usedSpace = new RangeCollection<int>();

            AstroDate lastDay = _frames[0].Date.AddDays(0.5);

            foreach (TimelineFrame tFrame in _frames)
            {
                // A day label is drawn at the first frame whose calendar date is later than the
                // tracked date; the first day gets no label because the tracked date starts half a
                // day after the first frame.
                if (!(tFrame.Date.Date <= lastDay.Date))
                {
                    lastDay = tFrame.Date.Date;
                    var tmpLabel = String.Format("{0:00}.", tFrame.Date.Day);
                    DrawLegendItem(G, tFrame, usedSpace, tmpLabel, timeFnt, fntBrush, markerLinePen, -10, 8);
                }
            }

            // Hour labels come after day labels, so where they collide in the shared used-space
            // list the day label wins.
            var lastHour = _frames[0].Date.Hour;

            foreach (TimelineFrame tFrame in _frames)
            {
                if (tFrame.Date.Hour != lastHour)
                {
                    lastHour = tFrame.Date.Hour;
                    var tmpLabel = String.Format("{0:00}:{1:00}", tFrame.Date.Hour, tFrame.Date.Minute);
                    DrawLegendItem(G, tFrame, usedSpace, tmpLabel, this.Font, fntBrush, markerLinePen, 0, 4);
                }
            }

            timeFnt.Dispose();
            fntBrush.Dispose();
            markerLinePen.Dispose();
        }

        /// <summary>
        /// Zeichnet die Zeitbereichsbezeichnung
        /// </summary>
        private void DrawLegendItem(Graphics G, TimelineFrame Frame, RangeCollection<int> UsedSpace, String Text, Font Fnt, Brush FontBrush, Pen PenMarkerLine, int OffsetY, int LineHeight)
        {
            int labelWidth = CalcTextWidth(G, Text);
            // The label is centred on the frame's left edge; the occupied span has a 15 pixel
            // margin on the right only.
            int labelX = Frame.PixelOffset - labelWidth / 2;
            Range<int> lblRng = new Range<int>(labelX, labelX + labelWidth + _timelineTextMarginX);
            if (UsedSpace.IsGap(lblRng))
            {
                // Labels are drawn only if they do not overlap one already placed; the text is
                // measured with the regular font even when drawn in bold.
                G.DrawString(Text, Fnt, FontBrush, labelX + _rectTimeline.Left, _timelineTextMarginTop + OffsetY);
                G.DrawLine(PenMarkerLine, Frame.PixelOffset + _rectTimeline.Left, _rectTimeline.Bottom - LineHeight, Frame.PixelOffset + _rectTimeline.Left, _rectTimeline.Bottom);
                UsedSpace.Add(lblRng);
            }
        }

        /// <summary>
        /// Errechnet die erforderliche Textbreite
        /// </summary>
        /// <param name="G">Zeichenobjekt.</param>
        /// <param name="Text">Im Text enthaltene Strings.</param>
        /// <returns>ganzzahliger Wert, der die ermittelte Breite in Pixeln angibt.</returns>
        private int CalcTextWidth(Graphics G, String Text)
        {
            return System.Convert.ToInt32(Math.Ceiling((double)G.MeasureString(Text, this.Font).Width));
        }

        /// <summary>
        /// Gibt den Bereich des Ergebnisbilds an.
        /// </summary>
        private Rectangle GetResultsAreaRect()
        {
            return new Rectangle(0, 0, _bitmapResultsArea.Width, _bitmapResultsArea.Height);
        }
        /// <summary>
        /// Gibt den Bereich des Zeilenbeschriftungsbilds an.
        /// </summary>
        private Rectangle GetRowDescriptionRect()
        {
            return new Rectangle(0, 0, _bitmapRowDescription.Width, _bitmapRowDescription.Height);
        }

        /// <summary>
        /// Löscht die Bitmapobjekte
        /// </summary>
        private void ClearBitmaps()
        {
            if (_bitmapResultsArea != null)
            {
                _bitmapResultsArea.Dispose();
            }
            _bitmapResultsArea = null;
            if (_bitmapRowDescription != null)
            {
                _bitmapRowDescription.Dispose();
            }
            _bitmapRowDescription = null;
        }
        /// <summary>
        /// Erzeugt die Bitmaps für die Zeitachse, Beschriftung und Ergebnisse einer einzelnen Darstellungszeile, falls erforderlich
        /// </summary>
        /// <returns>Gibt True bei Neuanlage zurück</returns>
        private bool CreateBitmaps()
        {
            int resWidth = 0;
            if (_bitmapRowDescription != null)
            {
                resWidth = _bitmapRowDescription.Width;
            }
            // The caption column width is measured again only when the row count changes; it can
            // only grow, never shrink, because the old width is the starting point.
            if (_lastRowsCount != _rows.Count)
            {
                // The temporary bitmap exists only to obtain a Graphics for text measuring; its
                // size does not matter.
                Bitmap tmpBmp = new Bitmap(400, TotalMaxFrameWidth);
                Graphics G = Graphics.FromImage(tmpBmp);
                foreach (TimelineRow R in _rows)
                {
                    if (R.Typ == TimelineRow.RowTyp.Score)
                    {
                        resWidth = Math.Max(resWidth, this.CalcTextWidth(G, R.Caption) + 10);
                    }
                }
                G.Dispose();
                tmpBmp.Dispose();
                _lastRowsCount = _rows.Count;
            }
            if (resWidth == 0)
            {
                resWidth = 10; //Mindestbreite
            }
            // For an empty range earlier bitmaps are disposed first, and the cached size is reset
            // so the code continues and creates and draws them again below.
            if (_datesInRange.Count == 0)
            {
                ClearBitmaps();
                _bitmapRowDescription = new Bitmap(resWidth, _desiredHeight);
                _bitmapResultsArea = new Bitmap(_desiredWidth - resWidth, _desiredHeight);
                _lastDrawDimension = new Size(0, 0);
            }

            var totalNeededWidth = _datesInRange.Count * this._minimalFrameWidth;
            var resTotalWidth = _desiredWidth - resWidth;
            // The result area grows beyond the desired width when frames at minimum width do not
            // fit; this is the scroll case.
            if (totalNeededWidth > resTotalWidth)
            {
                resTotalWidth = totalNeededWidth;
            }
            Size newSize = new Size(resTotalWidth, _desiredHeight);
            // Only the result area size is compared, so a change in the caption column width alone
            // does not cause new bitmaps.
            if (_lastDrawDimension == newSize)
            {
                return false;
            }

            _rectTimeline = new Rectangle(0, 0, resTotalWidth, TimelineHeight);
            // The channel area starts one pixel below the time axis but its height leaves that
            // pixel out, so its bottom row lies one pixel below the bitmap.
            _rectChannels = new Rectangle(0, _rectTimeline.Bottom + 1, resTotalWidth, _desiredHeight - _rectTimeline.Height);
            _channelHeight = System.Convert.ToInt32(Math.Floor((double)(_rectChannels.Height - ((_channelsCount - 1) * _channelBorderWidth)) / _channelsCount));

            // Bitmaps created before are disposed here and then replaced.
            ClearBitmaps();
            _bitmapRowDescription = new Bitmap(resWidth, _desiredHeight);
            _bitmapResultsArea = new Bitmap(resTotalWidth, _desiredHeight);

            _lastDrawDimension = new Size(_bitmapResultsArea.Width, _bitmapResultsArea.Height);
            return true;
        }
        /// <summary>
        /// Zeichnet das gesamte Zeilenbeschriftungsbitmap neu
        /// </summary>
        private void DrawRowDescriptionBitmap()
        {
            Rectangle r = this.GetRowDescriptionRect();

            Graphics G = Graphics.FromImage(_bitmapRowDescription);
            G.SmoothingMode = SmoothingMode.None;
            G.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            G.TextContrast = 6;

            Brush eraseBrush = new SolidBrush(Color.White);
            G.FillRectangle(eraseBrush, r);
            eraseBrush.Dispose();

            this.CalcRowDescriptionPositions();
            this.DrawRowDescription(G);

            G.Flush();
            G.Dispose();
        }
        /// <summary>
        /// Zeichnet das gesamte Ergebnisbitmap neu
        /// </summary>
        private void DrawResultAreaBitmap()
        {
            Rectangle r = this.GetResultsAreaRect();

            Graphics G = Graphics.FromImage(_bitmapResultsArea);
            G.SmoothingMode = SmoothingMode.None;
            G.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            G.TextContrast = 2; // 2 = enthält dunkle Ergebnisfarben (schwarz)

            Brush eraseBrush = new SolidBrush(Color.White);
            G.FillRectangle(eraseBrush, r);
            eraseBrush.Dispose();

            Brush tlBrush = new SolidBrush(Color.Cornsilk);
            G.FillRectangle(tlBrush, _rectTimeline);
            tlBrush.Dispose();
            Pen p = new Pen(Color.Gray);
            G.DrawLine(p, _rectTimeline.Left, _rectTimeline.Bottom,  _rectTimeline.Right, _rectTimeline.Bottom);
            G.DrawLine(p, _rectTimeline.Left, _rectTimeline.Bottom, _rectTimeline.Left, r.Bottom);
            p.Dispose();

            if (TimeRange != null && TimeRange.TotalRange != null)
            {
                if (TimeRange.TotalRange.Span.Ticks > 0)
                {
                    this.CalcFramePositions();
                    this.DrawFrames(G);
                }
            }

            this.DrawTimeline(G);
            G.Flush();
            G.Dispose();

        }
    }

}
