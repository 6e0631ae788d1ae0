/*
 * Rectangle list whose lookup returns the first rectangle in list order that contains a point, or
 * Rectangle.Empty when none does.
 */
#region

using System.Collections.Generic;
using System.Drawing;

#endregion

namespace SYMEVIO.Horoskop
{
    public class RectangleCollection : List<Rectangle>
    {
        public Rectangle TextInRect(Point P)
        {
            foreach (Rectangle R in this)
            {
                if (R.Contains(P))
                    return R;
            }
            return Rectangle.Empty;
        }
    }
}
