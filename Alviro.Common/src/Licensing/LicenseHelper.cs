/*
 * Looks up a module's licence type through a new storage and manager, disposing the manager
 * afterwards.
 */
namespace Alviro.Core.Licensing
{
    public static class LicenseHelper
    {
        public static LicenseTypes GetLicenceType(string moduleName)
        {
            using (var manager = new LicenseManager(LicenseStorage.GetStorage()))
            {
                return manager.GetLicenseForModule(moduleName);
            }
        }
    }
}
