// Namespaces the VAT forms import without using a type of them.

namespace Alviro.Accounting
{
    internal static class AccountingNamespace
    {
    }
}

namespace AlviroCommon
{
    internal static class AlviroCommonNamespace
    {
    }
}

namespace ch.alviro.common
{
    internal static class CommonNamespace
    {
    }
}

namespace DataAccess
{
    /// <summary>
    /// The licence store as the forms name it (DataAccess.LicenseStorage): the program's store of
    /// Alviro.Core.Licensing. Internal to the plug-in, so that code importing both namespaces
    /// elsewhere keeps one LicenseStorage.
    /// </summary>
    internal static class LicenseStorage
    {
        public static Alviro.Core.Licensing.LicenseStorage GetStorage()
        {
            return Alviro.Core.Licensing.LicenseStorage.GetStorage();
        }
    }
}
