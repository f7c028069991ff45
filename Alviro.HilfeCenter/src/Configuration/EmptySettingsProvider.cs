/*
 * Fallback settings provider: each read is logged and returns a fresh default Settings object, and
 * every save is refused by returning false.
 */
using Alviro.Common.Configuration;
using Alviro.Common.Utils;

namespace Alviro.HilfeCenter.Configuration
{
    internal class EmptySettingsProvider : ISettingsProvider
    {
        public Settings GetSettings()
        {
            Logger.LogMessage("Empty settings provider was used");
            return new Settings();
        }


        public bool SaveSettings(Settings settings)
        {
            return false;
        }
    }
}
