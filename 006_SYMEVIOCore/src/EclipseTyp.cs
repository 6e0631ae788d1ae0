/*
 * Sun 0 and Moon 1; vedStrings reads its eclipse names at this value.
 */
namespace SYMEVIOCore
{
    public enum EclipseTyp
    {
        Sun,
        Moon
    }
}
