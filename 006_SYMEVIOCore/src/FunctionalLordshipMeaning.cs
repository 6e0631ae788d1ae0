/*
 * Nine meanings, Yogakaraka 0 to MarakaQuality 8, matched in order by the nine letters of
 * vedStrings.FunctionalLordshipCodes.
 */
namespace SYMEVIOCore
{
    public enum FunctionalLordshipMeaning
    {
        Yogakaraka = 0,
        Neutral,
        Maraka,
        Assoziation,
        Shubha,
        Paapa,
        PaapaQuality,
        YogakarakaQuality,
        MarakaQuality,
    }
}
