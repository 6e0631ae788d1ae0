// Replacement for the namespaces Infragistics.Shared and Infragistics.Win.Printing (stubs/Infragistics):
// the code only imports them, so each holds one empty marker type.
namespace Infragistics.Shared
{
    public static class SharedNamespace
    {
    }
}

namespace Infragistics.Win.Printing
{
    public static class PrintingNamespace
    {
    }
}
