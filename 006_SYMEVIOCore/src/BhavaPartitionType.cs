/*
 * Three ways of dividing the bhavas: RaashiEqual 0, EqualHouses 1, NonequalHouses 2.
 */
namespace SYMEVIOCore
{
    public enum BhavaPartitionType
    {
        RaashiEqual = 0,
        EqualHouses,
        NonequalHouses,
    }
}
