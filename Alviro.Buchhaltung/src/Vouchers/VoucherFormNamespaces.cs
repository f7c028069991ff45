// Namespaces the voucher forms import without using a type of them.

namespace Alviro.Common.Controls.Events
{
    internal static class EventsNamespace
    {
    }
}

namespace Alviro.Core.Security
{
    internal static class SecurityNamespace
    {
    }
}

namespace Alviro.Buchhaltung.Business
{
    internal static class BusinessNamespace
    {
    }
}

namespace DataAccess.Buchhaltung.Konten
{
    internal static class KontenNamespace
    {
    }
}

namespace DataAccess.Interfaces
{
    internal static class InterfacesNamespace
    {
    }
}
