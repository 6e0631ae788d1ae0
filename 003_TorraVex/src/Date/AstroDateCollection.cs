/*
 * Gives a name to a list of AstroDate values.
 */
using System.Collections.Generic;

namespace TorraVex.Date
{
    public class AstroDateCollection : List<AstroDate>
    {
    }
}
