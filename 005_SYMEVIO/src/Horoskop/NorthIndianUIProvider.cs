/*
 * Lays out and hit-tests the North Indian chart, a square split by both diagonals and by a diamond
 * joining the edge midpoints into twelve blocks. SetNewDimensions derives line width, font sizes
 * and margins from the given size. It then builds three per-block tables (label rectangles, planet
 * positions, label alignments), so it has to run before those tables are read and again after
 * every resize. GetBlockNrFromPosition maps a point to a block 1..12, counted counter-clockwise
 * from the top diamond. The bhava and rashi methods convert between block numbers and bhavas using
 * the Drehung offset.
 */
using System;

using System.Drawing;


using SYMEVIOCore;
using CologicPdf;

using TorraVex;

namespace SYMEVIO.Horoskop {
  public class NorthIndianUIProvider: HoroskopUIProvider {
    /// <summary>
    /// Selects the North Indian style and allows Drehung, which the bhava and rashi methods below
    /// apply as an offset.
    /// </summary>
    public NorthIndianUIProvider (KundaliRenderMode RenderMode) : base (RenderMode) {
      _drawStyle = KundaliDrawStyle.NorthIndian;
      _drehungAllowed = true;
    }

    /// <summary>
    /// _sz, used by all layout and hit-testing below, is the full size without the bottom info
    /// strip, while _minSize still uses the full height. For a 700-pixel minimum the line width is
    /// 2 and the draw font is 25, or 21 in printer mode.
    /// </summary>
    public override void SetNewDimensions (SizeF Dimension) {
      _fullSz = Dimension;
      _sz = Dimension;
      _sz.Height = Dimension.Height - HoroskopRenderer.BottomInfoHeight;
      _minSize = Math.Min (Dimension.Width, Dimension.Height);
      _lineWidth = Math.Max (1F, _minSize / 350);
      if (_lineWidth < 1) {
        _lineWidth = 1;
      }

      _borderWidth = HoroskopRenderer.StandardBorderWidth;

      _minFontSize = 7;
      _defaultFontSize = 10;
      _drawFontSize = Convert.ToInt32 (Math.Max (_minFontSize, _minSize / 28));
      if (RenderMode == KundaliRenderMode.Printer) {
        _drawFontSize = Convert.ToInt32 (Math.Round (_drawFontSize * 0.85));
      }
      // The derived sizes keep the 7-point floor; with a draw font of 25 they come out as 17, 10
      // and 14.
      _drawAvastha5FontSize = Convert.ToInt32 (Math.Max (_minFontSize, Math.Round (_drawFontSize / 1.5F)));
      _drawDegFontSize = Convert.ToInt32 (Math.Max (_minFontSize, Math.Round (_drawFontSize / 2.5F)));
      _drawRekhaFontSize = Convert.ToInt32 (Math.Max (_minFontSize, Math.Round (_drawFontSize / 1.8F)));
      _drawMargin = _drawFontSize;

      // The planet box grows with the chart but never drops below 12 (about 38.9 at 700); the
      // border margin keeps corner-block planets that distance minus 5 from the outer edge.
      _planetBoxSize = Math.Max (12, _minSize / 18);
      _planetBorderMargin = _planetBoxSize - 5;
      _planetMargin = 2;

      // Built last because all three tables read _sz and the font sizes and margins set above.
      _textPlacements = GetTextPlacements ();
      _planetPlacements = GetPlanetPlacements ();
      _rekhaAlignments = GetRekhaAligments ();
    }

    /// <summary>
    /// A new array is returned on each call, so callers can change it without affecting later
    /// calls.
    /// </summary>
    public override int[] GetGrahaCountInPosition () {
      return new int[] { 6, 4, 2 };
    }

    #region private methods
    /// <summary>
    /// Centres a rectangle of the given size on (X, Y); a 40x40 rectangle at (100, 60) starts at
    /// (80, 40).
    /// </summary>
    private Rectangle CreateRect (float X, float Y, Size sz) {
      return new Rectangle (Convert.ToInt32 (X - sz.Width / 2F),
         Convert.ToInt32 (Y - sz.Height / 2F), sz.Width, sz.Height);
    }

    /// <summary>
    /// Entry i is the label rectangle for block i + 1. Each label sits at its block's inner tip,
    /// pushed by _drawMargin into that block: the chart centre for blocks 1, 4, 7 and 10, and the
    /// quarter points where a diagonal meets the diamond for each pair of corner blocks.
    /// </summary>
    private RectangleCollection GetTextPlacements () {
      float h, v;

      // The square side covers the draw font, the margin and the rekha font.
      int w = Convert.ToInt32 (_drawFontSize + _drawMargin + _drawRekhaFontSize);
      Size sz = new Size (w, w);

      RectangleCollection t = new RectangleCollection ();
      h = _sz.Width / 4;
      v = _sz.Height / 4;

      // An der Spitze
      t.Add (CreateRect (h * 2, v * 2 - _drawMargin, sz));

      t.Add (CreateRect (h, v - _drawMargin, sz));
      t.Add (CreateRect (h - _drawMargin, v, sz));
      t.Add (CreateRect (h * 2 - _drawMargin, v * 2, sz));

      t.Add (CreateRect (h - _drawMargin, v * 3, sz));
      t.Add (CreateRect (h, v * 3 + _drawMargin, sz));
      t.Add (CreateRect (h * 2, v * 2 + _drawMargin, sz));

      t.Add (CreateRect (h * 3, v * 3 + _drawMargin, sz));
      t.Add (CreateRect (h * 3 + _drawMargin, v * 3, sz));
      t.Add (CreateRect (h * 2 + _drawMargin, v * 2, sz));

      t.Add (CreateRect (h * 3 + _drawMargin, v, sz));
      t.Add (CreateRect (h * 3, v - _drawMargin, sz));
      return t;
    }

    /// <summary>
    /// Same block order as the label rectangles: the four diamond blocks get points inside the
    /// diamond, and the corner triangles get points on the outer edge pulled inward by
    /// _planetBorderMargin.
    /// </summary>
    private HorPlanetPositionCollection GetPlanetPlacements () {
      float hx, vy;

      HorPlanetPositionCollection hp = new HorPlanetPositionCollection ();

      hx = _sz.Width / 4;
      vy = _sz.Height / 4;

      hp.Add (new HorPlanetPosition (hx * 2, vy, false, true));

      hp.Add (new HorPlanetPosition (hx, _planetBorderMargin, false, true));
      hp.Add (new HorPlanetPosition (_planetBorderMargin, vy, true, false));

      hp.Add (new HorPlanetPosition (hx, vy * 2, true, false));
      hp.Add (new HorPlanetPosition (_planetBorderMargin, vy * 3, true, false));

      hp.Add (new HorPlanetPosition (hx, (vy * 4) - _planetBorderMargin, false, false));
      hp.Add (new HorPlanetPosition (hx * 2, vy * 3, false, false));
      hp.Add (new HorPlanetPosition (hx * 3, (vy * 4) - _planetBorderMargin, false, false));

      hp.Add (new HorPlanetPosition ((hx * 4) - _planetBorderMargin, vy * 3, true, true));
      hp.Add (new HorPlanetPosition (hx * 3, vy * 2, true, true));
      hp.Add (new HorPlanetPosition ((hx * 4) - _planetBorderMargin, vy, true, true));

      hp.Add (new HorPlanetPosition (hx * 3, _planetBorderMargin, false, true));

      return hp;
    }

    /// <summary>
    /// One alignment per block, in the same order: top-centred for blocks 1, 2 and 12, left for 3
    /// to 5, bottom for 6 to 8 and right for 9 to 11.
    /// </summary>
    private ContentAlignment[] GetRekhaAligments () {
      return new ContentAlignment[] {
         ContentAlignment.TopCenter, ContentAlignment.TopCenter,
         ContentAlignment.MiddleLeft, ContentAlignment.MiddleLeft, ContentAlignment.MiddleLeft,
         ContentAlignment.BottomCenter, ContentAlignment.BottomCenter, ContentAlignment.BottomCenter,
         ContentAlignment.MiddleRight, ContentAlignment.MiddleRight, ContentAlignment.MiddleRight,
         ContentAlignment.TopCenter
      };
    }
    #endregion

    #region lines

    /// <summary>
    /// Draws three layers: both diagonals, then the closed diamond through the edge midpoints, then
    /// the outer frame. Printer mode turns all three colours black. Coordinates end at width-1 and
    /// height-1 so the last pixel row and column stay inside the area.
    /// </summary>
    public override void DrawLines (GraphicsProxy Graph, Boolean PrinterMode) {
      Color darkRed = Color.Red;
      Color middleRed = Color.Red;
      Color lightRed = Color.FromArgb (255, 180, 114);

      if (PrinterMode) {
        darkRed = Color.Black;
        middleRed = Color.Black;
        lightRed = Color.Black;
      }

      // Rechteck
      PointF[] p ={
                    new PointF(0, _sz.Height/2), 
                    new PointF(_sz.Width/2, _sz.Height-1), 
                    new PointF(_sz.Width-1, _sz.Height/2), 
                    new PointF(_sz.Width/2,0), 
                    new PointF(0,_sz.Height/2)};

      Pen pen = new Pen (darkRed, _lineWidth);

      // Die 2 Diagonalen
      Graph.DrawLine (0, 0, _sz.Width - 1, _sz.Height - 1, pen);
      Graph.DrawLine (0, _sz.Height - 1, _sz.Width - 1, 0, pen);

      // The pen serves only the two diagonals; the later calls take colour and width directly.
      pen.Dispose ();

      Graph.DrawLines (p, middleRed, _lineWidth);
      Graph.DrawRectangle (new RectangleF (0F, 0F, _sz.Width - 1, _sz.Height - 1), lightRed, Color.Empty);

    }

    #endregion

    #region bhava/block/rashi......

    /// <summary>
    /// Adds Drehung to the bhava, with RoundInt given bounds 1 and 12; GetRashiFromBlockNr and
    /// GetRashiFromPosition subtract the same Drehung. A null bhava stays null.
    /// </summary>
    public override int? GetVirtualBhava (dalvinorKundaliDataView PrimaryView, int Drehung, int? Bhava) {
      if (Bhava == null) {
        return null;
      }

      return (new RoundInt (Bhava.Value + Drehung, 1, 12)).Value;
    }

    /// <summary>
    /// The block number is passed through as the bhava; neither the view nor Drehung is used here.
    /// </summary>
    public override int? GetBhavaFromBlockNr (dalvinorKundaliDataView PrimaryView, int Drehung, int? BlockNr) {
      return BlockNr;
    }

    /// <summary>
    /// Subtracts Drehung to get the bhava, then returns Middle.SegmentFrom30Part of that bhava from
    /// the primary view.
    /// </summary>
    public override int GetRashiFromBlockNr (dalvinorKundaliDataView PrimaryView, int Drehung, int BlockNr) {
      int bhava = (new RoundInt (BlockNr - Drehung, 1, 12)).Value;

      return PrimaryView.Bhavas.GetPart (bhava).Middle.SegmentFrom30Part;
    }

    /// <summary>
    /// Finds the block under the point, then does the same lookup as GetRashiFromBlockNr; a null
    /// block gives null.
    /// </summary>
    public override int? GetRashiFromPosition (dalvinorKundaliDataView PrimaryView, int Drehung, int xpos, int ypos) {
      int? blockNr;
      blockNr = GetBlockNrFromPosition (xpos, ypos);
      if (!blockNr.HasValue) {
        return null;
      }

      int bhava = (new RoundInt (blockNr.Value - Drehung, 1, 12)).Value;
      return PrimaryView.Bhavas.GetPart (bhava).Middle.SegmentFrom30Part;
    }


    /// <summary>
    /// The two diagonals first split the chart into top, right, left and bottom quadrants. In that
    /// quadrant, the two diamond edges then pick a corner block, or else the diamond block itself.
    /// Every point, even one outside the chart, gets a block. Example on 400x400: (200, 50) lies
    /// above both diagonals and outside both upper corner triangles, so it is block 1.
    /// </summary>
    public override int? GetBlockNrFromPosition (int xpos, int ypos) {
      if (PosAboveLine1 (xpos, ypos)) {
        if (PosAboveLine2 (xpos, ypos)) {
          if (PosIsHouse11Or12 (xpos, ypos)) {
            return 12;
          }
          else if (PosIsHouse2Or3 (xpos, ypos)) {
            return 2;
          }
          else {
            return 1;             // Ecke oben
          }
        }
        else {
          if (PosIsHouse11Or12 (xpos, ypos)) {
            return 11;
          }
          else if (PosIsHouse8Or9 (xpos, ypos)) {
            return 9;
          }
          else {
            return 10;          // Ecke rechts
          }
        }
      }
      else {
        if (PosAboveLine2 (xpos, ypos)) {
          // links
          if (PosIsHouse5Or6 (xpos, ypos)) {
            return 5;
          }
          else if (PosIsHouse2Or3 (xpos, ypos)) {
            return 3;
          }
          else {
            return 4;         // Ecke links
          }
        }
        else {
          if (PosIsHouse5Or6 (xpos, ypos)) {
            return 6;
          }
          else if (PosIsHouse8Or9 (xpos, ypos)) {
            return 8;
          }
          else {
            return 7;        // Ecke unten
          }
        }
      }
    }

    /// <summary>
    /// True on the upper-right side of the diagonal from the top-left to the bottom-right corner;
    /// comparing ratios makes this work for non-square sizes.
    /// </summary>
    private bool PosAboveLine1 (float xpos, float ypos) {
      if (xpos / _sz.Width > (ypos / _sz.Height)) {
        return true;
      }
      return false;
    }

    /// <summary>
    /// The rotation maps the other diagonal onto the first, so this is true on the upper-left side
    /// of the bottom-left to top-right diagonal.
    /// </summary>
    private bool PosAboveLine2 (float xpos, float ypos) {
      RotateCoord (ref xpos, ref ypos);
      return !PosAboveLine1 (xpos, ypos);
    }

    /// <summary>
    /// A quarter turn that also scales between width and height, so (0,0) goes to (0,H) and (W,H)
    /// to (W,0); tmp holds the new x because the old x is still needed for y.
    /// </summary>
    private void RotateCoord (ref float xpos, ref float ypos) {
      float tmp;
      tmp = ypos / _sz.Height * _sz.Width;
      ypos = (_sz.Height) - (xpos / _sz.Width * (_sz.Height));
      xpos = tmp;
    }

    /// <summary>
    /// Rotates the upper-left corner onto the lower-left one, so blocks 2 and 3 reuse the 5-or-6
    /// test.
    /// </summary>
    private bool PosIsHouse2Or3 (float xpos, float ypos) {
      RotateCoord (ref xpos, ref ypos);
      return PosIsHouse5Or6 (xpos, ypos);
    }

    /// <summary>
    /// Shifting x right by half the width moves the diamond's lower-left edge onto the main
    /// diagonal; the test is true below that edge, in the lower-left corner triangle.
    /// </summary>
    private bool PosIsHouse5Or6 (float xpos, float ypos) {
      float ofs;

      ofs = xpos + _sz.Width / 2;

      return !PosAboveLine1 (ofs, ypos);
    }

    /// <summary>
    /// Rotates the lower-right corner onto the upper-right one for the 11-or-12 test.
    /// </summary>
    private bool PosIsHouse8Or9 (float xpos, float ypos) {
      RotateCoord (ref xpos, ref ypos);
      return PosIsHouse11Or12 (xpos, ypos);
    }

    /// <summary>
    /// Shifting x left by half the width moves the diamond's upper-right edge onto the main
    /// diagonal; the test is true above it, in the upper-right corner triangle.
    /// </summary>
    private bool PosIsHouse11Or12 (float xpos, float ypos) {
      float ofs;

      ofs = xpos - _sz.Width / 2;

      return PosAboveLine1 (ofs, ypos);
    }
    #endregion
  }
}
