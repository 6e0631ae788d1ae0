/*
 * Turns System.Drawing sizes, points and rectangles into semicolon-separated text and back. Each
 * ToString method joins the members in constructor order (X;Y;Width;Height for rectangles), and
 * the matching FromString method splits on ';' and rebuilds the value, so text written by one side
 * can be read by the other. Malformed text never throws while parsing: a wrong part count, or a
 * part that fails the Conv check, yields the supplied default, or Empty when no default is given.
 */
using System;
using System.Drawing;

namespace TorraVex
{
    public static class Serializer
    {
        #region FromString
        public static Size SizeFromString(string Source) { return SizeFromString(Source, Size.Empty); }
        public static Size SizeFromString(string Source, Size Default)
        {
            // Example: "10;20" gives two parts and Size(10, 20); "10;20;30" or "10;x" falls back
            // to Default. A null Source throws, because Split is called on it.
            string[] parts = Source.Split(';');
            if (parts.Length == 2 && Conv.IsInt32(parts[0]) && Conv.IsInt32(parts[1]))
                return new Size(Convert.ToInt32(parts[0]), Convert.ToInt32(parts[1]));

            return Default;
        }

        public static SizeF SizeFFromString(string Source) { return SizeFFromString(Source, SizeF.Empty); }
        public static SizeF SizeFFromString(string Source, SizeF Default)
        {
            // The parts are checked as doubles but converted with Convert.ToSingle, which uses the
            // current culture, so the decimal separator must match the one used by the writing
            // side.
            string[] parts = Source.Split(';');
            if (parts.Length == 2 && Conv.IsDouble(parts[0]) && Conv.IsDouble(parts[1]))
                return new SizeF(Convert.ToSingle(parts[0]), Convert.ToSingle(parts[1]));

            return Default;
        }



        public static Rectangle RectFromString(string Source) { return RectFromString(Source, Rectangle.Empty); }
        public static Rectangle RectFromString(string Source, Rectangle Default)
        {
            string[] parts = Source.Split(';');
            // All four parts must pass the Int32 check before any of them is converted; the order
            // is X, Y, Width, Height, as RectToString writes it.
            if (parts.Length == 4 &&
                Conv.IsInt32(parts[0]) &&
                Conv.IsInt32(parts[1]) &&
                Conv.IsInt32(parts[2]) &&
                Conv.IsInt32(parts[3]))
                return new Rectangle(Convert.ToInt32(parts[0]), Convert.ToInt32(parts[1]), Convert.ToInt32(parts[2]), Convert.ToInt32(parts[3]));

            return Default;
        }

        public static RectangleF RectFFromString(string Source) { return RectFFromString(Source, RectangleF.Empty); }
        public static RectangleF RectFFromString(string Source, RectangleF Default)
        {
            string[] parts = Source.Split(';');
            if (parts.Length == 4 &&
                Conv.IsDouble(parts[0]) &&
                Conv.IsDouble(parts[1]) &&
                Conv.IsDouble(parts[2]) &&
                Conv.IsDouble(parts[3]))
                return new RectangleF(Convert.ToSingle(parts[0]), Convert.ToSingle(parts[1]), Convert.ToSingle(parts[2]), Convert.ToSingle(parts[3]));

            return Default;
        }




        public static Point PointFromString(string Source) { return PointFromString(Source, Point.Empty); }
        public static Point PointFromString(string Source, Point Default)
        {
            string[] parts = Source.Split(';');
            if (parts.Length == 2 && Conv.IsInt32(parts[0]) && Conv.IsInt32(parts[1]))
                return new Point(Convert.ToInt32(parts[0]), Convert.ToInt32(parts[1]));

            return Default;
        }

        public static PointF PointFFromString(string Source) { return PointFFromString(Source, PointF.Empty); }
        public static PointF PointFFromString(string Source, PointF Default)
        {
            string[] parts = Source.Split(';');
            if (parts.Length == 2 && Conv.IsDouble(parts[0]) && Conv.IsDouble(parts[1]))
                return new PointF(Convert.ToSingle(parts[0]), Convert.ToSingle(parts[1]));
            
            return Default;
        }
        #endregion


        #region ToString
        public static string SizeToString(Size sz)
        {
            // String concatenation formats the numbers with the current culture; for integers this
            // gives plain digits, such as "10;20".
            return sz.Width + ";" + sz.Height;
        }
        public static string SizeToString(SizeF sz)
        {
            return sz.Width + ";" + sz.Height;
        }
        public static string PointToString(Point p)
        {
            return p.X + ";" + p.Y;
        }
        public static string PointToString(PointF p)
        {
            return p.X + ";" + p.Y;
        }
        public static string RectToString(Rectangle rect)
        {
            return rect.X + ";" + rect.Y + ";" + rect.Width + ";" + rect.Height;
        }
        public static string RectToString(RectangleF rect)
        {
            // Float members may contain the culture's decimal separator; RectFFromString reads
            // them back with Convert.ToSingle under the same culture.
            return rect.X + ";" + rect.Y + ";" + rect.Width + ";" + rect.Height;
        }

        #endregion


    }
}
