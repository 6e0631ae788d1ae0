// Replacement for Gauge, GaugeScale, GaugeMarker and the tickmark and label settings of Infragistics.UltraGauge.Resources
// (stubs/Infragistics). A scale places everything by value and extent (percent of the dial radius, or of a linear
// gauge's height); widths are pixels unless the measure says percent.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraGauge.Resources
{
    public abstract class Gauge : GaugeCollectionObject
    {
        public Margin Margin { get; set; } = new Margin(0, 0, 0, 0, Measure.Percent);

        public RectangleF GetBounds(Rectangle client) => Margin.Apply(client);

        internal abstract void Draw(Graphics g, RectangleF bounds, Font font);
    }

    public class GaugeScaleTickmarkAppearance : GaugeObject
    {
        public double StartExtent { get; set; } = 80;
        public double EndExtent { get; set; } = 90;
        public double StartWidth { get; set; } = 1;
        public double EndWidth { get; set; } = 1;
        public double Frequency { get; set; }
    }

    public class LabelAppearance : GaugeObject
    {
        public Font Font { get; set; }
    }

    public class GaugeScaleLabelsAppearance : LabelAppearance
    {
        public double Extent { get; set; }
        public double Frequency { get; set; }
        public RadialLabelOrientation Orientation { get; set; }
        public double PostInitial { get; set; }
        public double SpanMaximum { get; set; }
    }

    public class GaugeMarker : GaugeCollectionObject
    {
        private double value;

        public double Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }

        /// <summary>
        /// Precision is stored but never applied, so the marker is drawn at the exact Value.
        /// Infragistics instead snaps the drawn value to a multiple of Precision.
        /// </summary>
        public double Precision { get; set; }
        public double StartExtent { get; set; }
        public double MidExtent { get; set; }
        public double EndExtent { get; set; }
        public double StartWidth { get; set; }
        public double MidWidth { get; set; }
        public double EndWidth { get; set; }
        public Measure WidthMeasure { get; set; }

        internal virtual void Draw(Graphics g, GaugeScale s)
        {
            Paint(g, s.Shape(Value, WidthMeasure == Measure.Percent, StartExtent, StartWidth, MidExtent, MidWidth, EndExtent, EndWidth));
        }
    }

    public abstract class GaugeScale : GaugeCollectionObject
    {
        protected RectangleF Bounds;

        protected GaugeScale() { Markers = new GaugeCollection<GaugeMarker>(this); }

        public List<NumericAxis> Axes { get; } = new List<NumericAxis>();
        public GaugeCollection<GaugeMarker> Markers { get; }
        public GaugeScaleLabelsAppearance Labels { get; } = new GaugeScaleLabelsAppearance();
        public GaugeScaleTickmarkAppearance MajorTickmarks { get; } = new GaugeScaleTickmarkAppearance();
        public GaugeScaleTickmarkAppearance MinorTickmarks { get; } = new GaugeScaleTickmarkAppearance();

        internal NumericAxis Axis => Axes.Count > 0 ? Axes[0] : new NumericAxis();

        // Where along the scale a value lies, 0 at StartValue and 1 at EndValue.
        protected double Fraction(double value) => (value - Axis.StartValue) / (Axis.EndValue - Axis.StartValue);

        // Point of extent 0 for a value, the unit vector towards growing extents, and the pixels of one percent extent.
        internal abstract PointF Origin(double value);
        internal abstract PointF Direction(double value);
        internal abstract float Unit { get; }
        protected virtual float LabelAngle(double value) => 0;

        internal PointF At(double value, double extent)
        {
            PointF o = Origin(value), u = Direction(value);
            float e = (float)extent * Unit;
            return new PointF(o.X + u.X * e, o.Y + u.Y * e);
        }

        // Polygon through (extent, width) pairs: one edge outwards on the left, back on the right.
        internal PointF[] Shape(double value, bool percentWidth, params double[] pairs)
        {
            PointF u = Direction(value);
            int n = pairs.Length / 2;
            PointF[] pts = new PointF[2 * n];
            for (int i = 0; i < n; i++)
            {
                PointF p = At(value, pairs[2 * i]);
                float w = (float)pairs[2 * i + 1] * (percentWidth ? Unit : 1) / 2;
                pts[i] = new PointF(p.X - u.Y * w, p.Y + u.X * w);
                pts[2 * n - 1 - i] = new PointF(p.X + u.Y * w, p.Y - u.X * w);
            }
            return pts;
        }

        internal virtual void Draw(Graphics g, RectangleF bounds, Font font)
        {
            Bounds = bounds;
            foreach (GaugeScaleTickmarkAppearance t in new[] { MinorTickmarks, MajorTickmarks })
                foreach (double v in Axis.Values(t.Frequency, 0))
                    t.Paint(g, Shape(v, false, t.StartExtent, t.StartWidth, t.EndExtent, t.EndWidth));
            if (Labels.BrushElements.Colour.A > 0)
                using (SolidBrush brush = new SolidBrush(Labels.BrushElements.Colour))
                using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                    foreach (double v in Axis.Values(Labels.Frequency, Labels.PostInitial))
                    {
                        PointF p = At(v, Labels.Extent);
                        GraphicsState state = g.Save();
                        g.TranslateTransform(p.X, p.Y);
                        g.RotateTransform(LabelAngle(v));
                        g.DrawString(Math.Round(v, 6).ToString(), Labels.Font ?? font, brush, 0, 0, sf);
                        g.Restore(state);
                    }
            foreach (GaugeMarker m in Markers)
                m.Draw(g, this);
        }
    }
}
