/*
 * Builds a clock gauge the way DateOptimizerUC does and sets its three needles from an AstroDate.
 * It then checks the needle angles that each scale computes and the pixels drawn to a bitmap. All
 * three scales share one radial gauge, so the order in Scales decides which needle is hour, minute
 * and second.
 */
using System.Drawing;
using Infragistics.UltraGauge.Resources;
using Infragistics.Win.UltraWinGauge;
using TorraVex.Date;
using Xunit;

namespace SYMEVIO.Tests.Gauge
{
    public class GaugeTests
    {
        [Fact]
        public void Clock_ShowsTheTimeOfDateOptimizer()
        {
            // The clock as DateOptimizerUC builds it: hour 0-12, minute and second 0-60, from 270° round to 630°.
            UltraGauge ultraGauge1 = new UltraGauge { Size = new Size(200, 200) };
            RadialGauge radialGauge1 = new RadialGauge();
            radialGauge1.Dial.BrushElements.Add(new SolidFillBrushElement { Color = Color.White });
            // Each pass adds one full-circle scale, whose 360° span is divided by its end value:
            // 30° per hour unit, and 6° per minute or second.
            foreach (double end in new[] { 12D, 60D, 60D })
            {
                RadialGaugeScale scale = new RadialGaugeScale { StartAngle = 270D, EndAngle = 630D };
                ((GaugeScale)scale).Axes.Add(new NumericAxis { EndValue = end });
                RadialGaugeNeedle needle = new RadialGaugeNeedle { EndExtent = 78D, MidWidth = 4D, StartWidth = 4D };
                ((GaugeMarker)needle).BrushElements.Add(new SolidFillBrushElement { Color = Color.Black });
                ((GaugeScale)scale).Markers.Add(needle);
                radialGauge1.Scales.Add(scale);
            }
            ultraGauge1.Gauges.Add(radialGauge1);

            // DateOptimizerUC.DisplayDate
            AstroDate Date = AstroDate.FromAstroDate(2000, 1, 1, 15, 15, 45, 0, AstroDateCalendarType.Gregorian);
            ((RadialGaugeNeedle)((RadialGauge)ultraGauge1.Gauges[0]).Scales[0].Markers[0]).Value = Date.FloatHour12;
            ((RadialGaugeNeedle)((RadialGauge)ultraGauge1.Gauges[0]).Scales[1].Markers[0]).Value = Date.FloatMinute;
            ((RadialGaugeNeedle)((RadialGauge)ultraGauge1.Gauges[0]).Scales[2].Markers[0]).Value = Date.Second;

            // At 15:15:45 the hour needle reads 3.2625 (3 + 15.75/60), giving 270 + 97.875 =
            // 367.875°. Minute 15.75 gives 364.5°, and second 45 gives 540°, one full turn past
            // 180°. Angles are compared to 6 decimal places.
            double[] expected = { 270 + 3.2625 * 30, 270 + 15.75 * 6, 270 + 45 * 6 };
            for (int i = 0; i < 3; i++)
            {
                RadialGaugeScale scale = radialGauge1.Scales[i];
                Assert.Equal(expected[i], scale.ValueToAngle(scale.Markers[0].Value), 6);
            }
            using (Bitmap bmp = new Bitmap(200, 200))
            {
                ultraGauge1.DrawToBitmap(bmp, new Rectangle(0, 0, 200, 200));
                // Pixel (40, 100) lies 60 px left of the centre, where the 540° second needle
                // points. Pixel (100, 40) lies 60 px above it, which the hour and minute needles
                // near 3 o'clock do not reach.
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(40, 100).ToArgb());   // the second hand at 9 o'clock
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(100, 40).ToArgb());   // no hand at 12
            }
        }
    }
}
