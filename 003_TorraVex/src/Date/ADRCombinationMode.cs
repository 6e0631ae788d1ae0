/*
 * Lists modes for combining date ranges; Flatten shares Combine's value 0, so the two compare
 * equal.
 */
namespace TorraVex.Date
{
    #region enumeration
    public enum ADRCombinationMode : int
    {
        Combine = 0,
        DontCombine = 1,
        Flatten = Combine,
        FullContainingDates = 2,
        ModeExcludeRanges = 3
    }
    #endregion
}
