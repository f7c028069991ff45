/*
 * Decides whether a count is allowed under the current license. It reads the license for the
 * "Finz" module, caps the Demo license at 20 and every other license type at Int32.MaxValue, and
 * returns true only when the value is below that cap.
 */
using System;
using Alviro.Core.Licensing;
using DataAccess;

namespace Alviro.Buchhaltung
{
    class BookingsNumberRestriction :IRestrictionType
    {
        public bool Check(int valueToCheck)
        {
            var maxBuchungenPerTransaction = 0;
            LicenseTypes licenseForModule = LicenseTypes.Demo;
            using (var services = new LicenseManager(LicenseStorage.GetStorage()))
            {
                licenseForModule = services.GetLicenseForModule("Finz");
            }

            switch(licenseForModule)
            {
                case LicenseTypes.Demo:
                    maxBuchungenPerTransaction = 20;
                    break;
                default:
                    maxBuchungenPerTransaction = Int32.MaxValue;
                    break;
            }

            // The comparison is strict. Under Demo, 19 passes and 20 fails. With the
            // Int32.MaxValue cap, every int except Int32.MaxValue itself passes.
            return maxBuchungenPerTransaction > valueToCheck;
        }
    }
}
