/*
 * Declares a contract for reading a Settings object and writing one back.
 */
namespace Alviro.HilfeCenter.Configuration
{
    public interface ISettingsProvider
    {
        Settings GetSettings();
        bool SaveSettings(Settings settings);
    }
}
