/*
 * Delegate signature for handlers notified when a client node is selected.
 */
namespace SYMEVIO.Components
{
	public delegate void ClientNodeSelectedEventHandler (object sender, ClientNodeSelectedEventArgs e);
}
