// Replacement for Infragistics.Win.Misc.Resources.Customizer (stubs/Infragistics): the replacement shows
// none of the library's built-in strings, so customizing them has nothing to change.
namespace Infragistics.Win.Misc.Resources
{
    public static class Customizer
    {
        public static void SetCustomizedString(string name, string value)
        {
        }
    }
}
