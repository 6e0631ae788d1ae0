/*
 * Eight aspect kinds, Simple 0 to DispDispositor 7, in declared order.
 */
using TorraVex.Date;

namespace SYMEVIOCore
{
    public enum Aspect
    {
        Simple,
        Strong,
        YutiNarrow,
        YutiFar,
        MutualSimple,
        MutualStrong,
        Dispositor,
        DispDispositor,
    }

}
