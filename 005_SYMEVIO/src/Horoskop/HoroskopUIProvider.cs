/*
 * Holds the layout measurements and hit-test logic shared by the chart drawing styles. Subclasses
 * fill the protected sizes, font sizes and placements and supply the geometry through the abstract
 * methods. CreateUIProvider picks the subclass for a draw style. HitTest turns a mouse point into
 * block, bhava, raashi and UI object by combining those abstract lookups with the primary view,
 * rotation and UI objects of the horoscope it is given.
 */
using System;
using System.Drawing;
using SYMEVIOCore;
using CologicPdf;

namespace SYMEVIO.Horoskop
{
    public abstract class HoroskopUIProvider
    {
        protected KundaliDrawStyle _drawStyle;
        /// <summary>
        /// Private and set only in the constructor, so subclasses can read the render mode only
        /// through RenderMode and never change it.
        /// </summary>
        private KundaliRenderMode _renderMode;
        protected float _borderWidth;
        protected bool _drehungAllowed;
        protected int _minFontSize;
        /// <summary>
        /// HitTest treats any point beyond this width or height as outside the chart.
        /// </summary>
        protected SizeF _sz;
        protected SizeF _fullSz;
        protected float _minSize;
        protected float _lineWidth;
        protected int _defaultFontSize;
        protected int _drawFontSize;
        protected int _drawAvastha5FontSize;
        protected int _drawDegFontSize;
        protected int _drawRekhaFontSize;
        protected float _drawMargin;
        protected float _planetBoxSize;
        protected float _planetBorderMargin;
        protected float _planetMargin;
        /// <summary>
        /// HitTest asks this collection whether the point lies in a text rectangle to set
        /// AboveRaashi.
        /// </summary>
        protected RectangleCollection _textPlacements;
        protected HorPlanetPositionCollection _planetPlacements;

        protected ContentAlignment[] _rekhaAlignments;

        public KundaliDrawStyle DrawStyle
        {
            get { return _drawStyle; }
        }

        public KundaliRenderMode RenderMode
        {
            get { return _renderMode; }
        }

        public float BorderWidth
        {
            get { return _borderWidth; }
        }

        public bool DrehungAllowed
        {
            get { return _drehungAllowed; }
        }

        public int MinFontSize
        {
            get { return _minFontSize; }
        }

        public SizeF Sz
        {
            get { return _sz; }
        }

        public SizeF FullSz
        {
            get { return _fullSz; }
        }

        public float minSize
        {
            get { return _minSize; }
        }

        public float LineWidth
        {
            get { return _lineWidth; }
        }

        public int DefaultFontSize
        {
            get { return _defaultFontSize; }
        }

        public int DrawFontSize
        {
            get { return _drawFontSize; }
        }

        public int DrawAvastha5FontSize
        {
            get { return _drawAvastha5FontSize; }
        }

        public int DrawDegFontSize
        {
            get { return _drawDegFontSize; }
        }

        public int DrawRekhaFontSize
        {
            get { return _drawRekhaFontSize; }
        }

        public float DrawMargin
        {
            get { return _drawMargin; }
        }

        public float PlanetBoxSize
        {
            get { return _planetBoxSize; }
        }

        public float PlanetBorderMargin
        {
            get { return _planetBorderMargin; }
        }

        public float PlanetMargin
        {
            get { return _planetMargin; }
        }

        public RectangleCollection TextPlacements
        {
            get { return _textPlacements; }
        }

        public HorPlanetPositionCollection PlanetPlacements
        {
            get { return _planetPlacements; }
        }

        public ContentAlignment[] RekhaAlignments
        {
            get { return _rekhaAlignments; }
        }

        public HoroskopUIProvider(KundaliRenderMode RenderMode)
        {
            _renderMode = RenderMode;
        }

        /// <summary>
        /// All outputs are reset first, so every early return leaves them null or false. Returns
        /// false when there is no primary view, no UI objects or a negative coordinate. Otherwise
        /// it returns true, even for points past _sz. For example, on a 400 by 400 chart the point
        /// (450, 10) returns true with every output still null.
        /// </summary>
        public bool HitTest(int X, int Y, HoroskopBase hkBase,
            out int? BlockNr, out int? VBhava, out int? RaashiNr, 
            out int? RotatedBhava, out int? RotatedRaashi, 
            out bool AboveRaashi, out dalvinorUIObject PObject)
        {
            BlockNr = null;
            VBhava = null;
            RaashiNr = null;
            RotatedBhava = null;
            RotatedRaashi = null;
            AboveRaashi = false;
            PObject = null;

            float x = (float)X;
            float y = (float)Y;
            dalvinorKundaliDataView kView = hkBase.PrimaryView;
            if (kView == null)
                return false;

            // An empty UI object list ends the test before any coordinate is checked.
            if (hkBase.UIObjects.Count == 0) return false;

            if (x < 0 || y < 0) return false;
            // Points past the chart edge return true, not false, and skip all lookups.
            if (x > _sz.Width || y > _sz.Height) return true;

            BlockNr = GetBlockNrFromPosition(X, Y);
            // VBhava and RaashiNr use the horoscope's current Drehung. The two Rotated outputs
            // below make the same calls with Drehung 0.
            VBhava = GetBhavaFromBlockNr(kView, hkBase.Drehung, BlockNr);
            RaashiNr = GetRashiFromPosition(kView, hkBase.Drehung, X, Y);
            RotatedBhava = GetBhavaFromBlockNr(kView, 0, BlockNr);
            RotatedRaashi = GetRashiFromPosition(kView, 0, X, Y);
            PObject = hkBase.UIObjects.FindByPosition(X, Y);

            // AboveRaashi is true only when a raashi was found and TextInRect returns a rectangle
            // other than Rectangle.Empty for the point.
            AboveRaashi = RaashiNr.HasValue && TextPlacements.TextInRect(new Point(X, Y)) != Rectangle.Empty;

            return true;
        }
        #region Static methods
		/// <summary>
		/// NorthIndian and SouthIndian map to their subclasses, and any other style throws a plain
		/// Exception, so callers must pass one of these two.
		/// </summary>
		public static HoroskopUIProvider CreateUIProvider(KundaliDrawStyle NewStyle, KundaliRenderMode RenderMode)
		{
			switch (NewStyle)
			{
				case KundaliDrawStyle.NorthIndian:
					return new NorthIndianUIProvider(RenderMode);
				case KundaliDrawStyle.SouthIndian:
					return new SouthIndianUIProvider(RenderMode);
				default:
					throw new Exception("Die reale Kundali-Darstellung ist noch nicht implementiert!");
			}
		}
		#endregion

        #region Public abstract methods
        public abstract void SetNewDimensions(SizeF Dimension);
        public abstract int[] GetGrahaCountInPosition();
        public abstract void DrawLines(GraphicsProxy Graph, bool PrinterMode);
        public abstract int GetRashiFromBlockNr(dalvinorKundaliDataView PrimaryView, int Drehung, int BlockNr);
        public abstract int? GetRashiFromPosition(dalvinorKundaliDataView PrimaryView, int Drehung, int xpos, int ypos);
        public abstract int? GetBlockNrFromPosition(int xpos, int ypos);
        /// <summary>
        /// The block number is nullable because HitTest passes the result of GetBlockNrFromPosition
        /// straight in, and that result may be null.
        /// </summary>
        public abstract int? GetBhavaFromBlockNr(dalvinorKundaliDataView PrimaryView, int Drehung, int? BlockNr);
        public abstract int? GetVirtualBhava(dalvinorKundaliDataView PrimaryView, int Drehung, int? Bhava);
        #endregion
    }
}
