/*
 * Two flags of a gandanta state, Active and Emerging; both are false by default.
 */
namespace SYMEVIOCore
{
    public struct Gandanta
    {
        public bool Active;
        public bool Emerging;
    }
}
