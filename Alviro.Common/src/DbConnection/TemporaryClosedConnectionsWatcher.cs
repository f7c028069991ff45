using System;

namespace Alviro.Common.DbConnection
{
    /// <summary>
    /// Returned by CloseCurrentConnections: disposing it reopens the pooled connections.
    /// </summary>
    public class TemporaryClosedConnectionsWatcher : IDisposable
    {
        private bool isDisposed;

        public void Dispose()
        {
            if (!isDisposed)
            {
                ConnectionPool.RefreshConnections();
                isDisposed = true;
            }
        }
    }
}
