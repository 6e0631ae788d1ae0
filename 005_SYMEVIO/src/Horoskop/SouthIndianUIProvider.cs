/*
 * Lays out a South Indian chart as a 4×4 grid: the twelve outer cells are numbered blocks and the
 * central 2×2 area is left open. SetNewDimensions derives sizes and font sizes from the available
 * area, then rebuilds the text rectangles, planet anchors and label alignments, each with twelve
 * entries in block order 1 to 12. DrawLines draws the grid and GetBlockNrFromPosition maps a point
 * back to a block. Block numbers are passed through as rashi numbers, and bhava/block conversions
 * shift by the first cusp's position.
 */
using CologicPdf;
using System;
using System.Drawing;
using TorraVex;
using SYMEVIOCore;

namespace SYMEVIO.Horoskop
{
    public class SouthIndianUIProvider : HoroskopUIProvider
    {
        public SouthIndianUIProvider(KundaliRenderMode RenderMode)
            : base(RenderMode)
        {
            _drawStyle = KundaliDrawStyle.SouthIndian;
            _drehungAllowed = false;
        }


        /// <summary>
        /// Sets the new Coordinates
        /// </summary>
        /// <param name="Dimension"></param>
        public override void SetNewDimensions(SizeF Dimension)
        {
            _fullSz = Dimension;

            _sz = Dimension;
            // The chart area excludes the bottom info strip, while _fullSz keeps the whole size.
            _sz.Height = Dimension.Height - HoroskopRenderer.BottomInfoHeight;
            _minSize = Math.Min(Dimension.Width, Dimension.Height);
            // The line width scales with the shorter side and has a floor of 1. For example, 700
            // gives round(2) = 2, and 500 gives round(1.43) = 1.
            _lineWidth = (float)Math.Round(Math.Max(1, _minSize / 350));
            _borderWidth = HoroskopRenderer.StandardBorderWidth;

            _minFontSize = 7;
            _defaultFontSize = 10;
            // Example: a _minSize of 560 gives 20. Derived sizes: round(20 / 1.5) = 13, round(20 /
            // 2.5) = 8, round(20 / 1.8) = 11, each at least 7.
            _drawFontSize = Convert.ToInt32(Math.Max(_minFontSize, _minSize / 28));
            // The printer factor is applied after the minimum of 7, so printer sizes can fall
            // below it. For example, 7 becomes round(5.95) = 6.
            if (RenderMode == KundaliRenderMode.Printer)
                _drawFontSize = Convert.ToInt32(Math.Round(_drawFontSize * 0.85));
            _drawAvastha5FontSize = Convert.ToInt32(Math.Max(_minFontSize, Math.Round(_drawFontSize / 1.5F)));
            _drawDegFontSize = Convert.ToInt32(Math.Max(_minFontSize, Math.Round(_drawFontSize / 2.5F)));
            _drawRekhaFontSize = Convert.ToInt32(Math.Max(_minFontSize, Math.Round(_drawFontSize / 1.8F)));

            _drawMargin = _drawFontSize;
            // The planet box is at least 12 units wide. Planet anchors sit _planetBoxSize - 5 in
            // from the outer edge.
            _planetBoxSize = Math.Max(12, _minSize / 20);
            _planetBorderMargin = _planetBoxSize - 5;
            _planetMargin = 2;

            // These are rebuilt on every dimension change. They depend on the sizes computed
            // above, so they must come last.
            _textPlacements = GetTextPlacements();
            _planetPlacements = GetPlanetPlacements();
            _rekhaAlignments = GetRekhaAligments();
        }


        public override int[] GetGrahaCountInPosition()
        {
            return new int[] { 3, 3, 3 };
        }


        private Rectangle CreateRect(float X, float Y, Size sz)
        {
            return new Rectangle(Convert.ToInt32(X - (sz.Width / 2f)), Convert.ToInt32(Y - sz.Height / 2f), 
                sz.Width, sz.Height);
        }

        /// <summary>
        /// Works on an eighths grid: cell boundaries fall at even multiples of xXL/yXL, and cell
        /// centres fall at odd multiples. Each rectangle is centred on the inner edge of its block,
        /// the edge facing the open centre, and corner blocks use the inner corner. Each is pushed
        /// outward by k (half the margin). Example: font 20, margin 20, rekha 11 gives 51×51
        /// squares with k = 10.
        /// </summary>
        private RectangleCollection GetTextPlacements()
        {
            float xXL;
            float yXL;

            float k = _drawMargin / 2;
            int szw = Convert.ToInt32(_drawFontSize + _drawMargin + _drawRekhaFontSize); ;
            Size sz = new Size(szw, szw);
            RectangleCollection rc = new RectangleCollection();
            xXL = _sz.Width / 8;
            yXL = _sz.Height / 8;
            rc.Add(CreateRect(xXL * 3, yXL * 2 - k, sz));
            rc.Add(CreateRect(xXL * 5, yXL * 2 - k, sz));
            rc.Add(CreateRect(xXL * 6 + k, yXL * 2 - k, sz));
            rc.Add(CreateRect(xXL * 6 + k, yXL * 3, sz));
            rc.Add(CreateRect(xXL * 6 + k, yXL * 5, sz));
            rc.Add(CreateRect(xXL * 6 + k, yXL * 6 + k, sz));
            rc.Add(CreateRect(xXL * 5, yXL * 6 + k, sz));
            rc.Add(CreateRect(xXL * 3, yXL * 6 + k, sz));
            rc.Add(CreateRect(xXL * 2 - k, yXL * 6 + k, sz));
            rc.Add(CreateRect(xXL * 2 - k, yXL * 5, sz));
            rc.Add(CreateRect(xXL * 2 - k, yXL * 3, sz));
            rc.Add(CreateRect(xXL * 2 - k, yXL * 2 - k, sz));
            return rc;
        }

        /// <summary>
        /// Anchors sit at the outer edge of each block, _planetBorderMargin in from the border. For
        /// example, block 1 sits at the centre of the second column (3·xXL) near the top, and block
        /// 4 sits at the right edge at the centre of row 2 (3·yXL). The first flag is set for the
        /// left and right columns. The second flag is set for the top row and the right column.
        /// </summary>
        private HorPlanetPositionCollection GetPlanetPlacements()
        {
            float xXL, yXL;
            HorPlanetPositionCollection pc = new HorPlanetPositionCollection();
            xXL = _sz.Width / 8;
            yXL = _sz.Height / 8;

            pc.Add(new HorPlanetPosition(3 * xXL, _planetBorderMargin, false, true));
            pc.Add(new HorPlanetPosition(5 * xXL, _planetBorderMargin, false, true));
            pc.Add(new HorPlanetPosition(7 * xXL, _planetBorderMargin, false, true));
            pc.Add(new HorPlanetPosition(8 * xXL - _planetBorderMargin, 3 * yXL, true, true));
            pc.Add(new HorPlanetPosition(8 * xXL - _planetBorderMargin, 5 * yXL, true, true));
            pc.Add(new HorPlanetPosition(8 * xXL - _planetBorderMargin, 7 * yXL, true, true));
            pc.Add(new HorPlanetPosition(5 * xXL, 8 * yXL - _planetBorderMargin, false, false));
            pc.Add(new HorPlanetPosition(3 * xXL, 8 * yXL - _planetBorderMargin, false, false));
            pc.Add(new HorPlanetPosition(1 * xXL, 8 * yXL - _planetBorderMargin, false, false));
            pc.Add(new HorPlanetPosition(_planetBorderMargin, 5 * yXL, true, false));
            pc.Add(new HorPlanetPosition(_planetBorderMargin, 3 * yXL, true, false));
            pc.Add(new HorPlanetPosition(_planetBorderMargin, 1 * yXL, true, false));

            return pc;
        }

        /// <summary>
        /// In block order: the top row uses TopCenter, the right column MiddleRight, the bottom row
        /// BottomCenter and the left column MiddleLeft. The corner blocks follow the side that
        /// precedes them: 3 is MiddleRight, 6 BottomCenter, 9 MiddleLeft and 12 TopCenter.
        /// </summary>
        private ContentAlignment[] GetRekhaAligments()
        {
            return new ContentAlignment[]{
            ContentAlignment.TopCenter,
            ContentAlignment.TopCenter,
            ContentAlignment.MiddleRight,
            ContentAlignment.MiddleRight,
            ContentAlignment.MiddleRight,
            ContentAlignment.BottomCenter,
            ContentAlignment.BottomCenter,
            ContentAlignment.BottomCenter,
            ContentAlignment.MiddleLeft,
            ContentAlignment.MiddleLeft,
            ContentAlignment.MiddleLeft,
            ContentAlignment.TopCenter
            };
        }

        public override void DrawLines(GraphicsProxy Graph, bool PrinterMode)
        {
            Color MainColor = Color.Red;
            Color BackgroundColor = Color.FromArgb(255, 180, 114);
            if (PrinterMode)
            {
                MainColor = Color.Black;
                BackgroundColor = Color.Black;
            }

            // Cell sizes are rounded so the lines land on whole units.
            float cellWidth = (float)Math.Round(_sz.Width / 4);
            float cellHeight = (float)Math.Round(_sz.Height / 4);

            Pen MainPen = new Pen(MainColor, _lineWidth);

            Graph.DrawLine(0, cellHeight, cellWidth * 4, cellHeight, MainPen);
            // The middle horizontal line is drawn only across the first and last columns, so the
            // central 2×2 area stays open. The vertical line at 2·cellWidth does the same for the
            // top and bottom rows.
            Graph.DrawLine(0, cellHeight * 2, cellWidth, cellHeight * 2, MainPen);
            Graph.DrawLine(cellWidth * 3, cellHeight * 2, cellWidth * 4, cellHeight * 2, MainPen);
            Graph.DrawLine(0, cellHeight * 3, cellWidth * 4, cellHeight * 3, MainPen);

            Graph.DrawLine(cellWidth, 0, cellWidth, cellHeight * 4, MainPen);
            Graph.DrawLine(cellWidth * 2, 0, cellWidth * 2, cellHeight, MainPen);
            Graph.DrawLine(cellWidth * 2, cellHeight * 3, cellWidth * 2, cellHeight * 4, MainPen);
            Graph.DrawLine(cellWidth * 3, 0, cellWidth * 3, cellHeight * 4, MainPen);

            MainPen.Dispose();



            // The outer frame is drawn last. Width and height are reduced by 1 so the right and
            // bottom edges fall inside the drawing area.
            Graph.DrawRectangle(new RectangleF(0, 0, _sz.Width - 1, _sz.Height - 1), BackgroundColor, Color.Empty);
        }

        public override int? GetVirtualBhava(dalvinorKundaliDataView PrimaryView, int Drehung, int? Bhava)
        {
            // A missing bhava passes through as null.
            if (!Bhava.HasValue) return null;

            // tbhl-index
            int tbhlIndex = PrimaryView.Raashis.PositionInPartNr(PrimaryView.FirstCusp) - 1;

            return new RoundInt(Bhava.Value + tbhlIndex, 1, 12).Value;
        }

        public override int? GetBhavaFromBlockNr(dalvinorKundaliDataView PrimaryView, int Drehung, int? BlockNr)
        {
            if (!BlockNr.HasValue) return null;
            // tbhl-index
            int tbhlIndex = PrimaryView.Raashis.PositionInPartNr(PrimaryView.FirstCusp) - 1;

            // This is the inverse of GetVirtualBhava: the same offset is subtracted, so with
            // offset 3, block 4 maps to bhava 1. RoundInt is given the bounds 1 and 12.
            return new RoundInt(BlockNr.Value - tbhlIndex, 1, 12).Value;
        }


        public override int GetRashiFromBlockNr(dalvinorKundaliDataView PrimaryView, int Drehung, int BlockNr)
        {
            // The block number is returned unchanged. PrimaryView and Drehung are not used.
            return BlockNr;
        }

        public override int? GetRashiFromPosition(dalvinorKundaliDataView PrimaryView, int Drehung, int xpos, int ypos)
        {
            return GetBlockNrFromPosition(xpos, ypos);
        }

        /// <summary>
        /// Berechnet die Feldnummer aus den Koordinaten
        /// </summary>
        /// <param name="xpos"></param>
        /// <param name="ypos"></param>
        /// <returns></returns>
        public override int? GetBlockNrFromPosition(int xpos, int ypos)
        {
            // Cells are tested around the ring starting at the top-left cell (12), then along the
            // top row (1–3), down the right column (4–6), back along the bottom (7–9) and up the
            // left column (10–11). Points in the open centre or outside the grid give null.
            // Rectangle.Contains excludes the right and bottom edges, so a point on a shared line
            // belongs to the cell to its right or below.
            int cellWidth = Convert.ToInt32(_sz.Width / 4);
            int cellHeight = Convert.ToInt32(_sz.Height / 4);

            Rectangle rc = new Rectangle(0, 0, cellWidth, cellHeight);
            if (rc.Contains(xpos, ypos)) return 12;
            rc.X = cellWidth;
            if (rc.Contains(xpos, ypos)) return 1;
            rc.X = 2 * cellWidth;
            if (rc.Contains(xpos, ypos)) return 2;
            rc.X = 3 * cellWidth;
            if (rc.Contains(xpos, ypos)) return 3;
            rc.Y = cellHeight;
            if (rc.Contains(xpos, ypos)) return 4;
            rc.Y = cellHeight * 2;
            if (rc.Contains(xpos, ypos)) return 5;
            rc.Y = cellHeight * 3;
            if (rc.Contains(xpos, ypos)) return 6;
            rc.X = cellWidth * 2;
            if (rc.Contains(xpos, ypos)) return 7;
            rc.X = cellWidth;
            if (rc.Contains(xpos, ypos)) return 8;
            rc.X = 0;
            if (rc.Contains(xpos, ypos)) return 9;
            rc.Y = cellHeight * 2;
            if (rc.Contains(xpos, ypos)) return 10;
            rc.Y = cellHeight;
            if (rc.Contains(xpos, ypos)) return 11;

            return null;
        }
    }
}
