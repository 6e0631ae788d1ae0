// Replacement for Infragistics.Win.UltraWinGauge.UltraGauge (stubs/Infragistics): a control that paints all its gauges
// on top of each other, each inside its Margin.
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraGauge.Resources;

namespace Infragistics.Win.UltraWinGauge
{
    public class UltraGauge : Control
    {
        public UltraGauge()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Gauges = new GaugeCollection<Gauge>(this);
        }

        public GaugeCollection<Gauge> Gauges { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Gauge g in Gauges)
                g.Draw(e.Graphics, g.GetBounds(ClientRectangle), Font);
        }
    }
}
