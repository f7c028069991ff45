using System;

namespace Alviro.Core.Licensing
{
    public class LicenseManager : IDisposable
    {
        private LicenseStorage storage;

        public LicenseManager(LicenseStorage storage)
        {
            this.storage = storage;
        }

        /// <summary>
        /// A module without a licence in the storage runs as demo.
        /// </summary>
        public LicenseTypes GetLicenseForModule(string moduleName)
        {
            return storage.FindLicense(moduleName) ?? LicenseTypes.Demo;
        }

        public void Dispose()
        {
            storage = null;
        }
    }
}
