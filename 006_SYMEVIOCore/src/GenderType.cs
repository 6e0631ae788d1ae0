/*
 * Neutral 0 to Unknown 3; Undefined is another name for Unknown, and vedStrings reads the gender
 * text at this value.
 */
namespace SYMEVIOCore
{
    public enum GenderType
    {
        Neutral = 0,
        Male,
        Female,
        Unknown,
        Undefined = Unknown
    }
}
