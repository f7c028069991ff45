/*
 * Exercises the connection layer against SQL Server Compact files created on the fly: the cached
 * AppData connection, switching the company (Finanz) connection between files, probing a file with
 * TestDb, temporary connections, closing and reopening through a watcher, and the failure event.
 * ConnectionPool and CompanyDBConnectionManagement are static, so tests clean up after themselves,
 * and Dispose, which xUnit calls after every test, closes the company connection.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using Alviro.Common;
using Alviro.Common.DbConnection;
using Alviro.Common.Enums;
using Xunit;

namespace Alviro.Tests.Common
{
    public class ConnectionTests : IDisposable
    {
        private readonly TempFolder folder = new TempFolder();

        /// <summary>
        /// Creates an empty database at path and hands the same path back, so creating and naming a
        /// file fit in one assignment.
        /// </summary>
        public static string NewDatabase(string path)
        {
            using (var engine = new SqlCeEngine(ConnectionStringBuilder.BuildConnectionString(path, "UEqXO0WFE0uBYFP=")))
                engine.CreateDatabase();
            return path;
        }

        /// <summary>
        /// Closes the company connection before deleting the folder, so the database files in it
        /// are no longer held open when they are removed.
        /// </summary>
        public void Dispose()
        {
            CompanyDBConnectionManagement.CloseCurrentCompanyDBConnection();
            folder.Dispose();
        }

        [Fact]
        public void AppDataConnectionOpensTheAppDataFileOnce()
        {
            // Starts with no cached AppData connection, so the first GetConnection below must open
            // one; the file is created only when the app-data path has none yet.
            ConnectionPool.KillConnection(ConnectionNames.AppData);
            if (!File.Exists(AlviroFileSystemSchema.AppdataSdf))
                NewDatabase(AlviroFileSystemSchema.AppdataSdf);

            IDbConnection first = AppDataConnection.GetConnection();

            Assert.Equal(ConnectionState.Open, first.State);
            // The second call returns the very same object, showing the connection is opened once
            // and then reused.
            Assert.Same(first, AppDataConnection.GetConnection());
            ConnectionPool.KillConnection(ConnectionNames.AppData);
        }

        [Fact]
        public void OpeningAnotherCompanySwitchesTheFinanzConnection()
        {
            string a = NewDatabase(folder.File("a.sdf")), b = NewDatabase(folder.File("b.sdf"));

            Assert.True(CompanyDBConnectionManagement.TryOpenConnectionTo(a));
            IDbConnection first = ConnectionPool.GetConnection(ConnectionNames.Finanz);
            Assert.True(CompanyDBConnectionManagement.TryOpenConnectionTo(b));

            // Switching to b closes the object handed out for a, and the pool then returns a new
            // open connection for b.
            Assert.Equal(ConnectionState.Closed, first.State);
            Assert.Equal(ConnectionState.Open, ConnectionPool.GetConnection(ConnectionNames.Finanz).State);
            Assert.Equal(b, AlviroFileSystemSchema.CurrentCompanySdf);
            // Opening a company also leaves a backup folder beside its file.
            Assert.True(Directory.Exists(Path.Combine(folder.Path, "backup")));
        }

        [Fact]
        public void TestDbAcceptsADatabaseAndRefusesAnythingElse()
        {
            string good = NewDatabase(folder.File("good.sdf"));
            string bad = folder.File("bad.sdf");
            File.WriteAllText(bad, "this is no database file, only text that is long enough to be read as a header");

            Assert.True(CompanyDBConnectionManagement.TestDb(good));
            Assert.False(CompanyDBConnectionManagement.TestDb(bad));
            // TestDb must not leave its probe connection in the pool.
            Assert.Null(ConnectionPool.GetConnection(ConnectionNames.TestDb));
        }

        [Fact]
        public void TemporaryConnectionIsRemovedOnDispose()
        {
            string path = NewDatabase(folder.File("temp.sdf"));
            IDbConnection connection;
            using (TempConnection temp = CompanyDBConnectionManagement.OpenTempConnection(path))
            {
                connection = temp.GetConnection();
                Assert.Equal(ConnectionState.Open, connection.State);
            }
            Assert.Equal(ConnectionState.Closed, connection.State);
        }

        [Fact]
        public void ClosedConnectionsAreReopenedByTheWatcher()
        {
            Assert.True(CompanyDBConnectionManagement.TryOpenConnectionTo(NewDatabase(folder.File("c.sdf"))));
            IDbConnection finanz = ConnectionPool.GetConnection(ConnectionNames.Finanz);

            // CloseCurrentConnections returns a disposable; while it lives the connection is
            // closed, and disposing it reopens that same object.
            var watcher = CompanyDBConnectionManagement.CloseCurrentConnections();
            Assert.Equal(ConnectionState.Closed, finanz.State);
            watcher.Dispose();

            Assert.Equal(ConnectionState.Open, finanz.State);
        }

        [Fact]
        public void AFailedOpenIsReportedAsCritical()
        {
            string missing = folder.File("missing.sdf");
            PanicLevel? level = null;
            string reported = null;
            Action<PanicLevel, string> handler = (l, p) => { level = l; reported = p; };
            // The event is static, so the handler is removed in finally to keep it from seeing
            // failures raised by other tests.
            ConnectionPool.CanNotConnectToDatabase += handler;
            try
            {
                Assert.False(CompanyDBConnectionManagement.TryOpenConnectionTo(missing));
            }
            finally
            {
                ConnectionPool.CanNotConnectToDatabase -= handler;
            }
            // A missing file is reported as Critical with the requested path, and no Finanz
            // connection stays in the pool.
            Assert.Equal(PanicLevel.Critical, level);
            Assert.Equal(missing, reported);
            Assert.Null(ConnectionPool.GetConnection(ConnectionNames.Finanz));
        }
    }
}
