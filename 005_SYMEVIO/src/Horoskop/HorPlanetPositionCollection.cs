/*
 * Typed list of planet label positions that adds nothing to List<HorPlanetPosition>.
 */
#region

using System.Collections.Generic;

#endregion

namespace SYMEVIO.Horoskop
{
    public class HorPlanetPositionCollection : List<HorPlanetPosition>
    {

    }
}
