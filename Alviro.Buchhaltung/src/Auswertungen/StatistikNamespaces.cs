// Namespaces the statistics screen imports without using a type of them.

namespace alviro.erfolgsrechnung
{
    internal static class ErfolgsrechnungNamespace
    {
    }
}

namespace alviro.Buchhaltung
{
    internal static class BuchhaltungNamespace
    {
    }
}

namespace Alviro.Common.Reports
{
    internal static class ReportsNamespace
    {
    }
}

namespace Alviro.Common.DataAccess
{
    internal static class DataAccessNamespace
    {
    }
}

namespace Alviro.Common.Controls.DataSet
{
    internal static class DataSetNamespace
    {
    }
}
