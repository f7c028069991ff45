// Namespaces the opening values screens import without using a type of them.

namespace Alviro.Buchhaltung.Utils
{
    internal static class UtilsNamespace
    {
    }
}

namespace Alviro.Base
{
    internal static class BaseNamespace
    {
    }
}

namespace Alviro.Reports.Financial.Kontoplan
{
    internal static class KontoplanNamespace
    {
    }
}
