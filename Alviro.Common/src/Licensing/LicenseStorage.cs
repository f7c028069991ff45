using System;

namespace Alviro.Core.Licensing
{
    /// <summary>
    /// The licences found on this machine. No licence can be entered or is found here, so the
    /// storage refuses every module and the modules run under the demo licence.
    /// </summary>
    public class LicenseStorage
    {
        public static LicenseStorage GetStorage()
        {
            return new LicenseStorage();
        }

        /// <summary>
        /// null: no licence is held for the module.
        /// </summary>
        public LicenseTypes? FindLicense(string moduleName)
        {
            return null;
        }
    }
}
