/*
 * Turns one ScoringResultItem into the look of a timeline cell. GetFrameData reads the line's
 * DataIndex as a ScoreType and maps that score to a ColorType through the private helpers.
 * ColorTypeToColor then turns the ColorType into a Color. It sets overlay texts only where the
 * value differs from the prior frame's provider. For the KundaliBar line it instead marks the cell
 * owner-drawn, and OwnerDrawLine paints a bar for that line type. DrawLegend paints the visible
 * ColorType entries as a color strip; a provider shares no state with others beyond reading its
 * prior frame's results.
 */
using System;
using System.Linq;
using System.Drawing;
using SYMEVIOCore.Scoring;
using VelteVo.Timeline;

namespace SYMEVIO.Code
{
    public class ScoringDataDrawProvider : ITimelineData
    {
        /// <summary>
        /// Held by reference and may be null, in which case both ITimelineData methods return
        /// without touching the item.
        /// </summary>
        private ScoringResultItem _results;
        public ScoringResultItem Results { get { return _results; } }

        /// <summary>
        /// Returns the same reference as Results, typed as object.
        /// </summary>
        public object results { get { return _results; } }

        public ScoringDataDrawProvider(ScoringResultItem Results)
        {
            _results = Results;
        }

        #region ITimelineData Member
        /// <summary>
        /// Colors are set only for the ScoreType values handled below; any other DataIndex returns
        /// early and leaves the item's color and texts unchanged. A title stays null for a frame
        /// whose value equals the prior frame's, so each label is written once, at the start of a
        /// run of equal values.
        /// </summary>
        public void GetFrameData(TimelineData Item)
        {
            if (_results == null) { return; }

            ScoringDataDrawProvider priorProv = null;
            // A prior frame holding another ITimelineData type yields null here, which counts as
            // no prior results and forces a title.
            if (Item.PriorFrame != null) { priorProv = Item.PriorFrame.Item as ScoringDataDrawProvider; }
            bool priorResultsAvailable = ((priorProv != null) && (priorProv._results != null));

            ScoringResultItem.ScoreType scoreType = (ScoringResultItem.ScoreType)Item.Line.DataIndex;
            ColorType clr = ColorType.Red;
            string title = null;
            string subtitle = null;
            switch (scoreType)
            {
                case ScoringResultItem.ScoreType.Tara:
                    // Seeding with the distance plus the line's pixel offset gives the same
                    // pseudo-random color each time the same frame is redrawn, and lets lines at
                    // different offsets differ; Next(1, 9) yields 1 through 8.
                    Random rnd = new Random(_results.QualityDay.TarabalaDistance + Item.Line.PixelOffset);
                    clr = TarabalaDistanceToColor(rnd.Next(1, 9));
                    break;
                case ScoringResultItem.ScoreType.KundaliPoints:
                    clr = KundaliScoreToColor(_results.QualityHour.KundaliScore.Sum);
                    break;
                case ScoringResultItem.ScoreType.KundaliBar:
                    // This case only sets the Background color; the bar itself comes from the
                    // KundaliBar branch of OwnerDrawLine.
                    Item.OwnerDraw = true;
                    Item.DrawStage = TimelineData.OwnerDrawStage.BackPre;
                    clr = ColorType.Background; //background
                    break;
                case ScoringResultItem.ScoreType.MuhurtaTotal:
                    clr = MuhurtaTotalToColor(_results.QualityDay.TotalScore);
                    break;
                case ScoringResultItem.ScoreType.Tarabala:
                    clr = TarabalaDistanceToColor(_results.QualityDay.TarabalaDistance);
                    if (!priorResultsAvailable || (_results.QualityDay.TarabalaDistance != priorProv.Results.QualityDay.TarabalaDistance))
                    { title =_results.QualityDay.TarabalaDistance.ToString(); }
                    break;
                case ScoringResultItem.ScoreType.Chandrabala:
                    // The color comes from the Chandrabala score, while the title and the run
                    // check use ChandrabalaDistance.
                    clr = ChandrabalaToColor(_results.QualityDay.Chandrabala);
                    if (!priorResultsAvailable || (_results.QualityDay.ChandrabalaDistance != priorProv.Results.QualityDay.ChandrabalaDistance))
                    { title = _results.QualityDay.ChandrabalaDistance.ToString(); }
                    break;
                case ScoringResultItem.ScoreType.Nakshatra:
                    clr = NakshatraToColor(_results.QualityDay.Nakshatra);
                    if (!priorResultsAvailable || (_results.QualityDay.Nakshatra != priorProv.Results.QualityDay.Nakshatra))
                    {
                        // The title joins the enum's integer value and its name; the subtitle
                        // holds the integer alone.
                        title = ((int)_results.QualityDay.Nakshatra).ToString() + " " + SYMEVIOCore.vedStrings.NakshatraToString(_results.QualityDay.Nakshatra);
                        subtitle = ((int)_results.QualityDay.Nakshatra).ToString();
                    }
                    break;
                case ScoringResultItem.ScoreType.Tithi:
                    clr = TithiToColor(_results.QualityDay.TithiScore);
                    if (!priorResultsAvailable || (_results.QualityDay.Tithi.RealNr != priorProv.Results.QualityDay.Tithi.RealNr))
                    { title = _results.QualityDay.Tithi.RealNr.ToString(); }
                    break;
                case ScoringResultItem.ScoreType.MuhurtaYoga:
                    clr = MuhurtaYogaToColor(_results.QualityDay.MuhurtaYogaScore);
                    // A new title is written whenever IsSameContent reports that this frame's list
                    // differs from the prior frame's.
                    if (!priorResultsAvailable || !_results.QualityDay.MuhurtaYogaList.IsSameContent(priorProv.Results.QualityDay.MuhurtaYogaList))
                    {
                        title = _results.QualityDay.MuhurtaYogaList.ToString();
                        subtitle = _results.QualityDay.MuhurtaYogaList.ToShortString();
                    }
                    break;
                case ScoringResultItem.ScoreType.Vara:
                    clr = VaraToColor(_results.QualityDay.DayOfWeek);
                    if (!priorResultsAvailable || (_results.QualityDay.DayOfWeek != priorProv.Results.QualityDay.DayOfWeek))
                    {
                        title = SYMEVIOCore.vedStrings.WeekdayToString(_results.QualityDay.DayOfWeek, true);
                        subtitle = SYMEVIOCore.vedStrings.WeekdayToString(_results.QualityDay.DayOfWeek, false);
                    }
                    break;
                case ScoringResultItem.ScoreType.Karana:
                    clr = KaranaToColor(_results.QualityDay.KaranaScore);
                    break;
                case ScoringResultItem.ScoreType.Yoga:
                    clr = YogaToColor(_results.QualityDay.YogaScore);
                    break;
                default:
                    return;
            }
            // Runs for every handled case; when the value matches the prior frame, title and
            // subtitle are null and the overlay texts are set to null.
            Item.BackgroundColor = ColorTypeToColor(clr);
            Item.OverlayText = title;
            Item.AltOverlayText = subtitle;
        }

        /// <summary>
        /// Only the KundaliBar line draws anything; other ScoreTypes and null results leave the
        /// graphics untouched.
        /// </summary>
        public void OwnerDrawLine(Graphics g, TimelineData Item)
        {
            if (_results == null) { return; }
            ScoringDataDrawProvider priorProv = null;
            if (Item.PriorFrame != null) { priorProv = Item.PriorFrame.Item as ScoringDataDrawProvider; }
            ScoringResultItem priorResults = (priorProv == null ? null : priorProv._results);

            ScoringResultItem.ScoreType scoreType = (ScoringResultItem.ScoreType)Item.Line.DataIndex;

            switch (scoreType)
            {
                case ScoringResultItem.ScoreType.KundaliBar:
                    // Expresses the hour's absolute Kundali sum as a percentage of the parent's
                    // RelativeAbsMaxValue.
                    double relKundali = (_results.QualityHour.KundaliScore.AbsSum / _results.Parent.RelativeAbsMaxValue) * 100.0;

                    // kundali bar is only drawn if the relative abs value is above 60
                    if (relKundali > 60.0)
                    {
                        // Only the part above 60 percent becomes a bar, and maxBar is a fortieth
                        // of the cell height, so 100 percent fills the whole height. Example: a
                        // 40-pixel cell at 80 percent gives 20 × 1.0 = 20 pixels, drawn up from
                        // the bottom edge.
                        relKundali = relKundali - 60.0;
                        double maxBar = Item.Rect.Height / 40.0;
                        int barSize = Convert.ToInt32(Math.Round(relKundali * maxBar));
                        // The brush is disposed right after the fill; the Graphics object belongs
                        // to the caller and is not disposed here.
                        Brush barBrush = new SolidBrush(Color.CornflowerBlue);
                        g.FillRectangle(barBrush, Item.Rect.Left, Item.Rect.Bottom - barSize, Item.Rect.Width, barSize);
                        barBrush.Dispose();
                    }
                    break;
            }
        }

        #endregion
        
        #region Helper   
        /// <summary>
        /// Thresholds are strict less-than checks, so a boundary value falls into the upper band:
        /// -99 is Red, not DarkRed, and 20.5 is Yellow while 21 is GreenYellow.
        /// </summary>
        private ColorType KundaliScoreToColor(double Value)
        {
            if (Value < -99.0) return ColorType.DarkRed;
            if (Value < -59.0) return ColorType.Red;
            if (Value < -20.0) return ColorType.Orange;
            if (Value < 21.0) return ColorType.Yellow;
            if (Value < 60.0) return ColorType.GreenYellow;
            if (Value < 100.0) return ColorType.Green;
            return ColorType.DarkGreen;
        }
        /// <summary>
        /// Bands use inclusive upper bounds, e.g. -18 is Red and -17.5 is Orange; None is returned
        /// only when Sum is NaN, since every comparison with NaN is false.
        /// </summary>
        private ColorType MuhurtaTotalToColor(SYMEVIOCore.Score Score)
        {
            double value = Score.Sum;
            if (value <= -29.0) return ColorType.DarkRed;
            if (value <= -18.0) return ColorType.Red;
            if (value <= -7.0) return ColorType.Orange;
            if (value <= 7.0) return ColorType.Yellow;
            if (value <= 18.0) return ColorType.GreenYellow;
            if (value <= 28.0) return ColorType.Green;
            if (value > 28.0) return ColorType.DarkGreen;
            return ColorType.None;
        }
        /// <summary>
        /// Distance 1 is Yellow, distances 3, 5 and 7 are Red, and 2, 4, 6, 8 and 9 are Green;
        /// anything outside 1 to 9 gives None, which ColorTypeToColor turns into Color.Empty.
        /// </summary>
        private ColorType TarabalaDistanceToColor(int Distance)
        {
            switch (Distance)
            {
                case 1: return ColorType.Yellow;
                case 2: return ColorType.Green;
                case 3: return ColorType.Red;
                case 4: return ColorType.Green;
                case 5: return ColorType.Red;
                case 6: return ColorType.Green;
                case 7: return ColorType.Red;
                case 8: return ColorType.Green;
                case 9: return ColorType.Green;
            }
            return ColorType.None;
        }
        /// <summary>
        /// Green from 4 up, GreenYellow in [1, 4), Yellow strictly between -1 and 1, Orange in (-4,
        /// -1], Red at -4 and below; a NaN sum gives None.
        /// </summary>
        private ColorType ChandrabalaToColor(SYMEVIOCore.Score Score)
        {
            double value = Score.Sum;
            if (value >= 4.0) return ColorType.Green;
            if (value < 4.0 && value >= 1.0) return ColorType.GreenYellow;
            if (value < 1.0 && value > -1.0) return ColorType.Yellow;
            if ((value <= -1.0 && value > -4.0)) return ColorType.Orange;
            if (value <= -4.0) return ColorType.Red;
            return ColorType.None;
        }
        /// <summary>
        /// Each listed nakshatra gets a fixed Green, Red or Yellow; a value not listed gives None.
        /// </summary>
        private ColorType NakshatraToColor(SYMEVIOCore.NakshatraType Nak)
        {
            switch (Nak)
            {
                case SYMEVIOCore.NakshatraType.Ashwaini: return ColorType.Green;
                case SYMEVIOCore.NakshatraType.Bharani: return ColorType.Red;
                case SYMEVIOCore.NakshatraType.Krittika: return ColorType.Yellow;
                case SYMEVIOCore.NakshatraType.Rohini: return ColorType.Green;
                case SYMEVIOCore.NakshatraType.Mrigashirsha: return ColorType.Green;
                case SYMEVIOCore.NakshatraType.Ardra: return ColorType.Red;
                case SYMEVIOCore.NakshatraType.Punarvasu: return ColorType.Green;
                case SYMEVIOCore.NakshatraType.Pushya: return ColorType.Green;
                case SYMEVIOCore.NakshatraType.Ashlesha: return ColorType.Red;
                case SYMEVIOCore.NakshatraType.Magha: return ColorType.Red;
                case SYMEVIOCore.NakshatraType.PurvaPhalguni: return ColorType.Red;
                case SYMEVIOCore.NakshatraType.UttaraPhalguni: return ColorType.Green;
                case SYMEVIOCore.NakshatraType.Hasta: return ColorType.Green;
                case SYMEVIOCore.NakshatraType.Chitra: return ColorType.Green;
                case SYMEVIOCore.NakshatraType.Svati: return ColorType.Green;
                case SYMEVIOCore.NakshatraType.Vishakha: return ColorType.Yellow;
                case SYMEVIOCore.NakshatraType.Anuradha: return ColorType.Green;
                case SYMEVIOCore.NakshatraType.Jyeshtha: return ColorType.Red;
                case SYMEVIOCore.NakshatraType.Mula: return ColorType.Red;
                case SYMEVIOCore.NakshatraType.PurvaAshadha: return ColorType.Red;
                case SYMEVIOCore.NakshatraType.UttaraAshadha: return ColorType.Green;
                case SYMEVIOCore.NakshatraType.Shravana: return ColorType.Green;
                case SYMEVIOCore.NakshatraType.Dhanishtha: return ColorType.Green;
                case SYMEVIOCore.NakshatraType.Shatabhisha: return ColorType.Green;
                case SYMEVIOCore.NakshatraType.PurvaBhadra: return ColorType.Red;
                case SYMEVIOCore.NakshatraType.UttaraBhadra: return ColorType.Green;
                case SYMEVIOCore.NakshatraType.Revati: return ColorType.Green;
            }
            return ColorType.None;
        }
        /// <summary>
        /// Red at -5 and below, Orange in (-5, -3], Yellow in (-3, 0], Green above zero;
        /// MuhurtaYogaToColor uses the same bands.
        /// </summary>
        private ColorType TithiToColor(SYMEVIOCore.Score Score)
        {
            double value = Score.Sum;
            if (value <= -5.0) return ColorType.Red;
            if (value <= -3.0) return ColorType.Orange;
            if (value <= 0.0) return ColorType.Yellow;
            if (value > 0.0) return ColorType.Green;
            return ColorType.None;
        }
        private ColorType MuhurtaYogaToColor(SYMEVIOCore.Score Score)
        {
            double value = Score.Sum;
            if (value <= -5.0) return ColorType.Red;
            if (value <= -3.0) return ColorType.Orange;
            if (value <= 0.0) return ColorType.Yellow;
            if (value > 0.0) return ColorType.Green;
            return ColorType.None;
        }
        /// <summary>
        /// Every named DayOfWeek member is listed, so None is reached only for a value outside
        /// them.
        /// </summary>
        private ColorType VaraToColor(DayOfWeek WeekDay)
        {
            switch (WeekDay)
            {
                case DayOfWeek.Monday: return ColorType.GreenYellow;
                case DayOfWeek.Tuesday: return ColorType.Red;
                case DayOfWeek.Wednesday: return ColorType.Green;
                case DayOfWeek.Thursday: return ColorType.Green;
                case DayOfWeek.Friday: return ColorType.Green;
                case DayOfWeek.Saturday: return ColorType.Red;
                case DayOfWeek.Sunday: return ColorType.Orange;
            }
            return ColorType.None;
        }
        /// <summary>
        /// A sum of exactly zero counts as Red, as it does in YogaToColor.
        /// </summary>
        private ColorType KaranaToColor(SYMEVIOCore.Score Score)
        {
            if (Score.Sum > 0.0) return ColorType.Green;
            return ColorType.Red;
        }
        private ColorType YogaToColor(SYMEVIOCore.Score Score)
        {
            if (Score.Sum > 0.0) return ColorType.Green;
            return ColorType.Red;
        }
        /// <summary>
        /// DrawLegend skips the first two members by index, so None and Background must stay at
        /// positions 0 and 1, and the remaining members' order is the legend's left-to-right order.
        /// </summary>
        private enum ColorType
        {
            None,
            Background,
            DarkRed,
            Red,
            Orange,
            Yellow,
            GreenYellow,
            Green,
            DarkGreen
        }
        /// <summary>
        /// GreenYellow maps to LawnGreen and DarkGreen to the named Color.Green, while Green is the
        /// custom 0,192,0; None and any unlisted value give Color.Empty.
        /// </summary>
        private static Color ColorTypeToColor(ColorType Typ)
        {
            switch (Typ)
            {
                case ColorType.Background: return Color.Gainsboro;
                case ColorType.DarkRed: return Color.DarkRed;
                case ColorType.Red: return Color.Red;
                case ColorType.Orange: return Color.Orange;
                case ColorType.Yellow: return Color.Yellow;
                case ColorType.GreenYellow: return Color.LawnGreen;
                case ColorType.Green: return Color.FromArgb(0, 192, 0);
                case ColorType.DarkGreen: return Color.Green;
            }
            return Color.Empty;
        }

        /// <summary>
        /// Paints one swatch per visible ColorType across the whole image, DarkRed at the left
        /// through DarkGreen at the right; the Graphics is disposed but the image stays with the
        /// caller.
        /// </summary>
        public static void DrawLegend(Image Img)
        {
            Graphics g = Graphics.FromImage(Img);
            int colorCnt = Enum.GetValues(typeof(ColorType)).Length;
            // The enum has nine members, so seven swatches remain after dropping None and
            // Background.
            int visibleCnt = colorCnt - 2;
            int widthPerItem = Img.Width / visibleCnt;
            // Leftover pixels go one each to the first swatches so the strip spans the full width:
            // for a 100-pixel image, 100 / 7 = 14 with 2 left, so the first two swatches are 15
            // wide and the other five 14, totaling 100.
            int widthRest = Img.Width - (widthPerItem * visibleCnt);

            int posX =0;

            for (int i = 2; i< colorCnt; i++)
            {
                Rectangle rect = new Rectangle(posX, 0, widthPerItem + (widthRest > 0 ? 1 : 0), Img.Height);
                Brush b = new SolidBrush(ColorTypeToColor((ColorType)i));
                g.FillRectangle(b, rect);
                b.Dispose();

                posX += rect.Width;
                // Once widthRest reaches zero or below, later swatches get no extra pixel.
                widthRest -= 1;
            }
            g.Dispose();
        }
        #endregion
    }
}
