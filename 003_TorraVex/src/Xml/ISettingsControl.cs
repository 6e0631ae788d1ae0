/*
 * Lets a control expose a SettingsItem and produce one through SaveSettings.
 */
namespace TorraVex.Xml
{
    public interface ISettingsControl
    {
        SettingsItem Settings { get; }
        SettingsItem SaveSettings();
    }
}
