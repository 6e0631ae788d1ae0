// Replacement for RadialGauge and its dial, scale, range and needle of Infragistics.UltraGauge.Resources
// (stubs/Infragistics): a round dial in the middle of the gauge's bounds; angles in degrees, clockwise from 3 o'clock.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraGauge.Resources
{
    public class RadialGaugeDial : GaugeObject
    {
        public Measure BoundsMeasure { get; set; }
        public double CornerExtent { get; set; }
        /// <summary>
        /// InnerExtent is never read, so Dial and OverDial always paint the full disc. Infragistics
        /// cuts out the inner part of the dial by this value.
        /// </summary>
        public double InnerExtent { get; set; }
    }

    public class RadialGauge : Gauge
    {
        public RadialGauge() { Scales = new GaugeCollection<RadialGaugeScale>(this); }

        public RadialGaugeDial Dial { get; } = new RadialGaugeDial();
        public RadialGaugeDial OverDial { get; } = new RadialGaugeDial();
        public GaugeCollection<RadialGaugeScale> Scales { get; }
        public SmoothingMode SmoothingMode { get; set; } = SmoothingMode.AntiAlias;

        internal override void Draw(Graphics g, RectangleF b, Font font)
        {
            g.SmoothingMode = SmoothingMode;
            float d = Math.Min(b.Width, b.Height);
            RectangleF dial = new RectangleF(b.X + (b.Width - d) / 2, b.Y + (b.Height - d) / 2, d, d);
            using (GraphicsPath p = new GraphicsPath())
            {
                p.AddEllipse(dial);
                Dial.Paint(g, p);
                foreach (RadialGaugeScale s in Scales)
                    s.Draw(g, dial, font);
                OverDial.Paint(g, p);
            }
        }
    }

    public class RadialGaugeRange : GaugeCollectionObject
    {
        public double StartValue { get; set; }
        public double EndValue { get; set; }
        public double InnerExtentStart { get; set; }
        public double InnerExtentEnd { get; set; }
        public double OuterExtent { get; set; }
    }

    public class RadialGaugeScale : GaugeScale
    {
        public RadialGaugeScale() { Ranges = new GaugeCollection<RadialGaugeRange>(this); }

        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
        public double InnerExtentStart { get; set; }
        public double InnerExtentEnd { get; set; }
        public GaugeCollection<RadialGaugeRange> Ranges { get; }

        public double ValueToAngle(double value) => StartAngle + Fraction(value) * (EndAngle - StartAngle);

        internal override PointF Origin(double value) => new PointF(Bounds.X + Bounds.Width / 2, Bounds.Y + Bounds.Height / 2);
        internal override float Unit => Bounds.Width / 200;
        protected override float LabelAngle(double value) => Labels.Orientation == RadialLabelOrientation.Normal ? (float)ValueToAngle(value) + 90 : 0;

        internal override PointF Direction(double value)
        {
            double a = ValueToAngle(value) * Math.PI / 180;
            return new PointF((float)Math.Cos(a), (float)Math.Sin(a));
        }

        internal override void Draw(Graphics g, RectangleF bounds, Font font)
        {
            Bounds = bounds;
            const int n = 48;
            foreach (RadialGaugeRange r in Ranges)
            {
                // The outer arc forwards, the inner edge (its extent going from start to end) backwards.
                PointF[] pts = new PointF[2 * (n + 1)];
                for (int i = 0; i <= n; i++)
                {
                    double v = r.StartValue + (r.EndValue - r.StartValue) * i / n;
                    pts[i] = At(v, r.OuterExtent);
                    pts[2 * n + 1 - i] = At(v, r.InnerExtentStart + (r.InnerExtentEnd - r.InnerExtentStart) * i / n);
                }
                r.Paint(g, pts);
            }
            base.Draw(g, bounds, font);
        }
    }

    public class RadialGaugeNeedleAnchor : GaugeObject
    {
        public double Radius { get; set; }
        public Measure RadiusMeasure { get; set; }

        internal void Draw(Graphics g, PointF c, float unit)
        {
            float r = (float)Radius * (RadiusMeasure == Measure.Percent ? unit : 1);
            using (GraphicsPath p = new GraphicsPath())
            {
                p.AddEllipse(c.X - r, c.Y - r, 2 * r, 2 * r);
                Paint(g, p);
            }
        }
    }

    public class RadialGaugeNeedle : GaugeMarker
    {
        public RadialGaugeNeedleAnchor Anchor { get; } = new RadialGaugeNeedleAnchor();
        public RadialGaugeNeedleAnchor BackAnchor { get; } = new RadialGaugeNeedleAnchor();

        internal override void Draw(Graphics g, GaugeScale s)
        {
            BackAnchor.Draw(g, s.Origin(Value), s.Unit);
            base.Draw(g, s);
            Anchor.Draw(g, s.Origin(Value), s.Unit);
        }
    }
}
