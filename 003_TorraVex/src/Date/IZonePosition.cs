/*
 * Exposes a location's longitude, latitude, orbPosition, time-zone offset and DST byte.
 */
using System;
namespace TorraVex.Date
{
    public interface IZonePosition
    {
        Degree Longitude { get; }
        Degree Latitude { get; }
        orbPosition Position { get; }
        float TimeZone { get; }
        byte DST { get; }
    }
}
