// Namespaces the voucher code imports without using a type of them.

namespace DataAccess._tables
{
    internal static class TablesNamespace
    {
    }
}

namespace DataAccess.Credits
{
    internal static class CreditsNamespace
    {
    }
}

namespace DataAccess.MwstManagement
{
    internal static class MwstManagementNamespace
    {
    }
}

namespace DataAccess.Buchhaltung.Codes
{
    internal static class CodesNamespace
    {
    }
}

namespace DataAccess.Buchhaltung.Buchen.Requisites
{
    internal static class RequisitesNamespace
    {
    }
}
