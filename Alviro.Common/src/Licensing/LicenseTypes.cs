/*
 * Licence kinds; LicenseManager returns Demo when storage holds none for a module.
 */
namespace Alviro.Core.Licensing
{
    public enum LicenseTypes
    {
        NoLicense,
        Demo
    }
}
