/*
 * Holds a five-step rating stored as enumRating 0 to 4. The static Labels and Colors arrays are
 * indexed by that value, giving each step a short label and a color from red to green. Both arrays
 * must stay five long and follow the enum order. The default struct value is VeryBad.
 */
using System.Drawing;

namespace TorraVex
{
    public struct SimpleRating
    {
        public enum enumRating : int
        {
            VeryBad = 0,
            Bad = 1,
            Neutral = 2,
            Good = 3,
            VeryGood = 4
        }

        public static string[] Labels = new string[] { "--", "-", "O", "+", "++" };
        public static Color[] Colors = new Color[] { Color.FromArgb(255, 0, 0), Color.FromArgb(255, 120, 0), Color.FromArgb(255, 216, 0), Color.FromArgb(182, 255, 0), Color.FromArgb(0, 210, 20) };

        private enumRating _rating;
        public enumRating Rating { get { return this._rating; } set { this._rating = value; } }
        /// <summary>
        /// Centers the scale on Neutral: VeryBad gives -2, Neutral gives 0 and VeryGood gives +2.
        /// </summary>
        public int IntRating{get{return (int)this._rating - 2;}}
        public Color Color { get { return Colors[(int)this._rating]; } }

        /// <summary>
        /// Unlike the int constructor, this one takes the value unchecked. Color and ToString index
        /// the arrays with it, so it must lie in 0 to 4, as must values assigned through Rating.
        /// </summary>
        public SimpleRating(enumRating Rating)
        {
            this._rating = Rating;
        }

        /// <summary>
        /// Clamps out-of-range input, so 7 becomes VeryGood and -3 becomes VeryBad.
        /// </summary>
        public SimpleRating(int Rating)
        {
            if (Rating < 0) Rating = 0;
            if (Rating > 4) Rating = 4;
            this._rating = (enumRating)Rating;
        }

        public override string ToString()
        {
            return Labels[(int)this._rating];
        }

        #region statics
        public static SimpleRating VeryBad() { return new SimpleRating(enumRating.VeryBad); }
        public static SimpleRating Bad() { return new SimpleRating(enumRating.Bad); }
        public static SimpleRating Neutral() { return new SimpleRating(enumRating.Neutral); }
        public static SimpleRating Good() { return new SimpleRating(enumRating.Good); }
        public static SimpleRating VeryGood() { return new SimpleRating(enumRating.VeryGood); }
        #endregion
    }
}
