// Replacement for the brush and stroke elements of Infragistics.UltraGauge.Resources (stubs/Infragistics): brushes paint
// inside their RelativeBounds; simple and radial gradients blend their two colours, multi-stop ones paint their first stop.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraGauge.Resources
{
    public class BrushElementCollection : List<BrushElement>
    {
        internal Color Colour => Count > 0 ? this[0].Colour : Color.Empty;

        internal void Fill(Graphics g, GraphicsPath path, RectangleF bounds)
        {
            foreach (BrushElement e in this)
                e.Fill(g, path, bounds);
        }
    }

    public abstract class BrushElement
    {
        public Rectangle RelativeBounds { get; set; }
        public Measure RelativeBoundsMeasure { get; set; }

        internal abstract Color Colour { get; }

        protected virtual Brush CreateBrush(RectangleF r) => new SolidBrush(Colour);

        internal virtual void Fill(Graphics g, GraphicsPath path, RectangleF b)
        {
            if (Colour.A == 0)
                return;
            using (GraphicsPath p = (GraphicsPath)path.Clone())
            {
                if (!RelativeBounds.IsEmpty)
                {
                    // Shrink the shape from its bounds b into the relative bounds r.
                    float kx = RelativeBoundsMeasure == Measure.Percent ? b.Width / 100 : 1, ky = RelativeBoundsMeasure == Measure.Percent ? b.Height / 100 : 1;
                    RectangleF r = new RectangleF(b.X + RelativeBounds.X * kx, b.Y + RelativeBounds.Y * ky, RelativeBounds.Width * kx, RelativeBounds.Height * ky);
                    float sx = r.Width / b.Width, sy = r.Height / b.Height;
                    using (Matrix m = new Matrix(sx, 0, 0, sy, r.X - b.X * sx, r.Y - b.Y * sy))
                        p.Transform(m);
                }
                RectangleF pb = p.GetBounds();
                using (Brush brush = pb.Width > 0 && pb.Height > 0 ? CreateBrush(pb) : new SolidBrush(Colour))
                    g.FillPath(brush, p);
            }
        }
    }

    public class SolidFillBrushElement : BrushElement
    {
        public Color Color { get; set; }
        internal override Color Colour => Color;
    }

    public class SimpleGradientBrushElement : BrushElement
    {
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public Gradient GradientStyle { get; set; }
        internal override Color Colour => StartColor.IsEmpty ? EndColor : StartColor;
        protected override Brush CreateBrush(RectangleF r) => new LinearGradientBrush(r, StartColor, EndColor, GradientStyle == Gradient.Vertical ? 90f : 135f);
    }

    public class RadialGradientBrushElement : BrushElement
    {
        public Color CenterColor { get; set; }
        public Color SurroundColor { get; set; }
        /// <summary>
        /// CenterPoint and FocusScales are stored but never read, so the gradient always centres in
        /// the shape's bounds. In Infragistics these two values move the centre and the focus.
        /// </summary>
        public PointF CenterPoint { get; set; }
        public PointF FocusScales { get; set; }
        internal override Color Colour => CenterColor.IsEmpty ? SurroundColor : CenterColor;

        protected override Brush CreateBrush(RectangleF r)
        {
            using (GraphicsPath e = new GraphicsPath())
            {
                e.AddEllipse(r);
                return new PathGradientBrush(e) { CenterColor = CenterColor, SurroundColors = new[] { SurroundColor } };
            }
        }
    }

    public class ColorStop
    {
        public Color Color { get; set; }
        public float Stop { get; set; }
    }

    public abstract class MultiStopBrushElement : BrushElement
    {
        public List<ColorStop> ColorStops { get; } = new List<ColorStop>();
        internal override Color Colour => ColorStops.Count > 0 ? ColorStops[0].Color : Color.Empty;
    }

    public class MultiStopRadialGradientBrushElement : MultiStopBrushElement
    {
        public PointF CenterPoint { get; set; }
        public PointF FocusScales { get; set; }
    }

    public class MultiStopLinearGradientBrushElement : MultiStopBrushElement
    {
        /// <summary>
        /// Angle is never read here, whereas in Infragistics it sets the direction of the gradient.
        /// </summary>
        public float Angle { get; set; }
    }

    // No image is ever given to it, so it paints nothing.
    public class ImageBrushElement : BrushElement
    {
        internal override Color Colour => Color.Empty;
    }

    public class BrushElementGroup : BrushElement
    {
        public BrushElementCollection BrushElements { get; } = new BrushElementCollection();
        internal override Color Colour => BrushElements.Colour;
        internal override void Fill(Graphics g, GraphicsPath path, RectangleF b) => BrushElements.Fill(g, path, b);
    }

    public class StrokeElement
    {
        public BrushElementCollection BrushElements { get; } = new BrushElementCollection();
        public Color Color { get; set; }
        public double Thickness { get; set; } = 1;

        internal void Draw(Graphics g, GraphicsPath path)
        {
            Color c = Color.IsEmpty ? BrushElements.Colour : Color;
            if (Thickness > 0 && c.A > 0)
                using (Pen pen = new Pen(c, (float)Thickness))
                    g.DrawPath(pen, path);
        }
    }
}
