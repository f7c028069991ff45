/*
 * Checks that FinanzDbStructure.Check brings both a brand-new database and one holding an older,
 * narrower _vouchers table up to the columns the AlviroDataContext mapping expects, without losing
 * existing rows.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Data.SqlServerCe;
using System.Linq;
using DataAccess;
using DataAccess.BackupManager.DbBackCompatibility;
using DataAccess.Classes;
using Xunit;

namespace Alviro.Tests.DataAccess
{
    public class StructureTests : IDisposable
    {
        private readonly TempFolder folder = new TempFolder();

        public void Dispose()
        {
            folder.Dispose();
        }

        [Fact]
        public void FinanzDbStructureBringsAnEmptyAndAnOlderFileUpToTheSchema()
        {
            string empty = folder.File("empty.sdf"), older = folder.File("older.sdf");
            foreach (string path in new[] { empty, older })
                using (var engine = new SqlCeEngine("Data Source=" + path))
                    engine.CreateDatabase();
            using (var connection = InstallVersionTests.Open(older))
            {
                PlainSql sql = PlainSql.ExecuteOn(connection);
                // The older file has only three voucher columns and one row, so Check must add the
                // missing columns to a table that already holds data.
                sql.Command("CREATE TABLE _vouchers (VoucherID int IDENTITY(1,1) NOT NULL PRIMARY KEY, VoucherNum int NOT NULL, CreatedDate datetime NOT NULL)");
                sql.Command("INSERT INTO _vouchers (VoucherNum, CreatedDate) VALUES (@p0, @p1)", 7, new DateTime(2019, 5, 1));
            }

            foreach (string path in new[] { empty, older })
            {
                using (var connection = InstallVersionTests.Open(path))
                {
                    // Check runs once silently, then again with a callback; an empty change list
                    // on the second run shows the first left nothing to do.
                    FinanzDbStructure.Check(connection, null);
                    var changes = new List<string>();
                    FinanzDbStructure.Check(connection, changes.Add);
                    Assert.Empty(changes);

                    using (var dc = new AlviroDataContext(connection))
                    {
                        // Every mapped column except associations must appear exactly once in
                        // INFORMATION_SCHEMA; the failure message names table and column.
                        foreach (MetaTable table in dc.Mapping.GetTables())
                            foreach (MetaDataMember column in table.RowType.PersistentDataMembers.Where(m => !m.IsAssociation))
                                Assert.True(PlainSql.ExecuteOn(connection).Single<int>(
                                    "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @p0 AND COLUMN_NAME = @p1",
                                    table.TableName, column.MappedName) == 1, table.TableName + "." + column.MappedName);
                        if (path == older)
                        {
                            // The old row survives with VoucherNum 7, and the added TotalAmount
                            // and IsClosed columns read as 0 and false.
                            _voucher voucher = dc._vouchers.Single();
                            Assert.Equal(7, voucher.VoucherNum);
                            Assert.Equal(0m, voucher.TotalAmount);
                            Assert.False(voucher.IsClosed);
                        }
                    }
                }
            }
        }
    }
}
