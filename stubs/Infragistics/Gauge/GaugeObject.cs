// Replacement for the model base of Infragistics.UltraGauge.Resources (stubs/Infragistics): enums, Margin, NumericAxis,
// GaugeObject and its collections; every object knows its owner, so that a changed marker value repaints the UltraGauge.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infragistics.UltraGauge.Resources
{
    public enum Measure { Pixels, Percent }
    /// <summary>
    /// Only two styles are defined here. Infragistics' Gradient enum has more, such as Horizontal
    /// and ForwardDiagonal.
    /// </summary>
    public enum Gradient { Vertical, BackwardDiagonal }
    /// <summary>
    /// Only Horizontal is defined here, whereas Infragistics also has Vertical.
    /// </summary>
    public enum LinearOrientation { Horizontal }
    public enum RadialLabelOrientation { Normal, Horizontal }

    public class GaugeObject
    {
        internal object Parent;

        public BrushElementCollection BrushElements { get; } = new BrushElementCollection();
        public StrokeElement StrokeElement { get; set; } = new StrokeElement();

        internal void Invalidate()
        {
            (Parent as GaugeObject)?.Invalidate();
            (Parent as Control)?.Invalidate();
        }

        internal void Paint(Graphics g, GraphicsPath path)
        {
            BrushElements.Fill(g, path, path.GetBounds());
            StrokeElement.Draw(g, path);
        }

        internal void Paint(Graphics g, PointF[] polygon)
        {
            using (GraphicsPath p = new GraphicsPath())
            {
                p.AddPolygon(polygon);
                Paint(g, p);
            }
        }
    }

    public class GaugeCollectionObject : GaugeObject
    {
        public string Key { get; set; }
    }

    public class GaugeCollection<T> : Collection<T> where T : GaugeObject
    {
        private readonly object owner;

        internal GaugeCollection(object owner) { this.owner = owner; }

        protected override void InsertItem(int index, T item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }
    }

    public class Margin
    {
        private readonly double left, top, right, bottom;
        private readonly Measure measure;

        public Margin(double left, double top, double right, double bottom, Measure measure)
        {
            this.left = left; this.top = top; this.right = right; this.bottom = bottom; this.measure = measure;
        }

        internal RectangleF Apply(RectangleF r)
        {
            float kx = measure == Measure.Percent ? r.Width / 100 : 1, ky = measure == Measure.Percent ? r.Height / 100 : 1;
            return RectangleF.FromLTRB(r.Left + (float)left * kx, r.Top + (float)top * ky, r.Right - (float)right * kx, r.Bottom - (float)bottom * ky);
        }
    }

    public class NumericAxis
    {
        public double StartValue { get; set; }
        public double EndValue { get; set; } = 10;
        public double TickmarkInterval { get; set; } = 1;

        // The values from StartValue + skip to EndValue, one step apart (step 0: the axis' tickmark interval).
        internal IEnumerable<double> Values(double step, double skip)
        {
            if (step <= 0)
                step = TickmarkInterval;
            for (int i = 0; step > 0; i++)
            {
                double v = StartValue + skip + i * step;
                if (v > EndValue + step * 1e-6)
                    yield break;
                yield return v;
            }
        }
    }
}
