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

            double[] expected = { 270 + 3.2625 * 30, 270 + 15.75 * 6, 270 + 45 * 6 };
            for (int i = 0; i < 3; i++)
            {
                RadialGaugeScale scale = radialGauge1.Scales[i];
                Assert.Equal(expected[i], scale.ValueToAngle(scale.Markers[0].Value), 6);
            }
            using (Bitmap bmp = new Bitmap(200, 200))
            {
                ultraGauge1.DrawToBitmap(bmp, new Rectangle(0, 0, 200, 200));
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(40, 100).ToArgb());   // the second hand at 9 o'clock
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(100, 40).ToArgb());   // no hand at 12
            }
        }

        [Fact]
        public void ScoreNeedle_MovesInsideItsMarginAndRepaints()
        {
            // gaugeTotal of TimePlannerUC: the score needle is the fourth gauge, a linear one 0..10 within its margin.
            UltraGauge gaugeTotal = new UltraGauge { Size = new Size(400, 100) };
            gaugeTotal.Gauges.Add(new RadialGauge());
            gaugeTotal.Gauges.Add(new RadialGauge());
            gaugeTotal.Gauges.Add(new LinearGauge { Margin = new Margin(68, 17, 25, 15, Measure.Percent) });
            LinearGauge linearGauge3 = new LinearGauge { Orientation = LinearOrientation.Horizontal, Margin = new Margin(69, 23, 26, 16, Measure.Percent) };
            LinearGaugeScale linearGaugeScale3 = new LinearGaugeScale();
            linearGaugeScale3.Axes.Add(new NumericAxis());
            linearGaugeScale3.Markers.Add(new LinearGaugeNeedle { StartExtent = 130, MidExtent = 250, EndExtent = 200, MidWidth = 9 });
            linearGauge3.Scales.Add(linearGaugeScale3);
            gaugeTotal.Gauges.Add(linearGauge3);
            gaugeTotal.CreateControl();
            int repaints = 0;
            gaugeTotal.Invalidated += (s, e) => repaints++;

            // TimePlannerUC: an absolute score of 285 shows as 285 / 38 = 7.5 of 10.
            double gauge2Value = 285.0 / 38;
            ((GaugeMarker)((LinearGauge)gaugeTotal.Gauges[3]).Scales[0].Markers[0]).Value = gauge2Value;

            Assert.Equal(1, repaints);
            // Bounds 69 %..74 % of 400 px; the scale spans 10 %..90 % of them, so 7.5 lies at 70 %: 276 + 0.7 * 20.
            Assert.Equal(290f, linearGaugeScale3.ValueToOffset(linearGaugeScale3.Markers[0].Value, linearGauge3.GetBounds(gaugeTotal.ClientRectangle)), 3);
        }
    }
}
