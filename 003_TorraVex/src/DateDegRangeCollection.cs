namespace TorraVex
{
}
