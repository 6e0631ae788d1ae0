/*
 * Signature of handlers for events that carry DateChangedEventArgs.
 */
namespace SYMEVIOCore
{
    public delegate void DateChangedEventHandler(object sender, DateChangedEventArgs e);
}
