/*
 * The twelve bhavas, numbered 1 (Tanu) to 12 (Vyaya), so each value is the bhava's number.
 */
namespace SYMEVIOCore
{
    public enum BhavaType
    {
        Tanu = 1,
        Dhana,
        Sahaja,
        Bandhu,
        Putra,
        Ari,
        Yuvati,
        Randhra,
        Dharma,
        Karma,
        Laabha,
        Vyaya
    }
}
