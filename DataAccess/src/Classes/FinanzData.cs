using Alviro.Common.DbConnection;

namespace DataAccess
{
    /// <summary>
    /// A data context on the open company database (the "finanz" connection).
    /// </summary>
    internal static class FinanzData
    {
        internal static AlviroDataContext Context()
        {
            return new AlviroDataContext(ConnectionPool.GetConnection(ConnectionNames.Finanz));
        }
    }
}
