/*
 * Drawing anchor for a planet label: integer pixel coordinates plus flags for vertical and
 * reversed drawing.
 */
#region

using System;

#endregion

namespace SYMEVIO.Horoskop
{
    public class HorPlanetPosition
    {
        public int x;
        public int y;
        public bool IsVertical;
        public bool DrawReverse;

        public HorPlanetPosition(float x, float y, bool IsVertical, bool DrawReverse)
        {
            // Convert.ToInt32 rounds to the nearest integer with halves to even, so 2.5 becomes 2
            // and 3.5 becomes 4.
            this.x = Convert.ToInt32(x);
            this.y = Convert.ToInt32(y);
            this.IsVertical = IsVertical;
            this.DrawReverse = DrawReverse;
        }
    }
}
