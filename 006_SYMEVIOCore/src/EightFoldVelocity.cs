/*
 * NA 0, then eight motion states from Vakr 1 to Char 8.
 */
namespace SYMEVIOCore
{
    public enum EightFoldVelocity
    {
        NA = 0,
        Vakr,
        Anuvakr,
        Var,
        Atichar,
        Mandatar,
        Mand,
        Sam,
        Char,
    }
}
