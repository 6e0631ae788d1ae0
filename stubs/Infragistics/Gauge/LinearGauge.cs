// Replacement for LinearGauge and its scale and needle of Infragistics.UltraGauge.Resources (stubs/Infragistics):
// a horizontal bar; the scale runs from StartExtent to EndExtent percent of the width, extents go down from the top.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraGauge.Resources
{
    public class LinearGauge : Gauge
    {
        public LinearGauge() { Scales = new GaugeCollection<LinearGaugeScale>(this); }

        /// <summary>
        /// CornerExtent, Orientation and Square are stored but never read, so the back is always a
        /// plain rectangle. Infragistics rounds the corners by CornerExtent.
        /// </summary>
        public double CornerExtent { get; set; }
        public LinearOrientation Orientation { get; set; }
        public bool Square { get; set; }
        public GaugeCollection<LinearGaugeScale> Scales { get; }

        internal override void Draw(Graphics g, RectangleF b, Font font)
        {
            using (GraphicsPath p = new GraphicsPath())
            {
                p.AddRectangle(b);
                Paint(g, p);
            }
            foreach (LinearGaugeScale s in Scales)
                s.Draw(g, b, font);
        }
    }

    public class LinearGaugeScale : GaugeScale
    {
        public double StartExtent { get; set; } = 10;
        public double EndExtent { get; set; } = 90;
        public double InnerExtent { get; set; }
        public double OuterExtent { get; set; }

        public float ValueToOffset(double value, RectangleF bounds) => bounds.X + bounds.Width * (float)(StartExtent + Fraction(value) * (EndExtent - StartExtent)) / 100;

        internal override PointF Origin(double value) => new PointF(ValueToOffset(value, Bounds), Bounds.Y);
        internal override PointF Direction(double value) => new PointF(0, 1);
        internal override float Unit => Bounds.Height / 100;

        internal override void Draw(Graphics g, RectangleF bounds, Font font)
        {
            Bounds = bounds;
            PointF a = At(Axis.StartValue, InnerExtent), b = At(Axis.EndValue, OuterExtent);
            using (GraphicsPath p = new GraphicsPath())
            {
                p.AddRectangle(RectangleF.FromLTRB(a.X, a.Y, b.X, b.Y));
                Paint(g, p);
            }
            base.Draw(g, bounds, font);
        }
    }

    public class LinearGaugeNeedle : GaugeMarker
    {
    }
}
