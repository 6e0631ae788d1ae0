/*
 * Lets an object expose a readable and writable WinHtmlStyle.
 */
namespace VelteVo
{
    public interface IStylableObject
    {
        WinHtmlStyle Style { get; set; }
    }
}
