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
