/*
 * Compares a T with a T2 by handing both to x's own Compare method.
 */
namespace TorraVex
{
    public class ExtComparer<T, T2> where T : IExtComparer<T, T2>
    {
        public int Compare(T x, T2 y)
        {
            return x.Compare(x, y);
        }
    }
}
