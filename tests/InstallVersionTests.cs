/*
 * Builds a temporary install folder the way an older version left it, runs InstallVersion.exe on
 * it under mono, and checks what the upgrade changed. The program's DLLs and exe are copied in
 * first. Two company databases are created with the current schema code and then put back into the
 * older state by NewCompany. A hand-made AppData registers both companies and an old module
 * version. After the process exits silently with code 0, each company and the AppData are reopened
 * to check that every older value was corrected, and that the VAT end dates changed only for the
 * flat-rate company.
 */
using System;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Alviro.Common.Enums;
using DataAccess;
using DataAccess.BackupManager.DbBackCompatibility;
using DataAccess.Classes;
using Xunit;

namespace Alviro.Tests
{
    /// <summary>
    /// Runs InstallVersion.exe as a process in a temporary folder holding the program, an older
    /// AppData and two registered company files as an older version left them.
    /// </summary>
    public class InstallVersionTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every run gets its own folder, released
        /// again in Dispose.
        /// </summary>
        private readonly TempFolder folder = new TempFolder();
        /// <summary>
        /// NewCompany sets every VAT end date equal to RightValidTo to this value instead; the test
        /// expects the upgrade to set them back to RightValidTo only in the flat-rate company.
        /// </summary>
        private static readonly DateTime WrongValidTo = new DateTime(2018, 1, 1);
        private static readonly DateTime RightValidTo = new DateTime(2017, 12, 31, 23, 59, 59);

        public void Dispose()
        {
            folder.Dispose();
        }

        /// <summary>
        /// The caller owns the opened connection and must dispose it.
        /// </summary>
        internal static SqlCeConnection Open(string path)
        {
            var connection = new SqlCeConnection("Data Source=" + path);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Creates the company at data\db\&lt;name&gt;\&lt;name&gt;.sdf inside the folder with the
        /// current schema, then changes it into the older form the upgrade must repair. Returns
        /// that absolute path.
        /// </summary>
        private string NewCompany(string folderName, COMPANY_TYPE type)
        {
            string path = Path.Combine(folder.Path, "data", "db", folderName, folderName + ".sdf");
            FinanzDbStructure.CreateCompanyDb(path, new _company { CompanyName = folderName, CompanyType = type, TaxType = TAX_TYPE.Abrechnung });
            using (var connection = Open(path))
            using (var dc = new AlviroDataContext(connection))
            {
                // Account group 39 gets the older name; the upgrade is expected to rename it
                // "Erlösminderung".
                dc._accountGroups.Single(g => g.GroupNum == 39).GroupName = "Erlösminderungen";
                _year year = dc._years.Single();
                // Moves the year's start from midnight to 08:15; after the upgrade it must be
                // midnight of 1 January of the current year again.
                year.YearFrom = year.YearFrom.AddHours(8).AddMinutes(15);
                // Voucher 1 is created at 10:15 (08:15 plus 2 hours) and voucher 2 at 08:15 three
                // days later. The asserts expect voucher 1's time of day to become zero while
                // voucher 2 keeps 08:15.
                dc._vouchers.InsertOnSubmit(new _voucher { VoucherNum = 1, YearID = year.YearID, Text = "Anfangswerte", CreatedDate = year.YearFrom.AddHours(2) });
                dc._vouchers.InsertOnSubmit(new _voucher { VoucherNum = 2, YearID = year.YearID, Text = "Miete", CreatedDate = year.YearFrom.AddDays(3) });
                // Only values ending exactly at RightValidTo are changed; any other end date stays
                // as created.
                foreach (_vatCodeValue value in dc._vatCodeValues.Where(v => v.ValidTo == RightValidTo))
                    value.ValidTo = WrongValidTo;
                dc.SubmitChanges();
            }
            return path;
        }

        [Fact]
        public void UpgradesEveryRegisteredCompanyAndAppData()
        {
            // Copies every .dll and every file whose name starts with InstallVersion.exe, so a
            // matching .config comes along too. The folder becomes the process's working
            // directory.
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory)
                                             .Where(f => f.EndsWith(".dll") || Path.GetFileName(f).StartsWith("InstallVersion.exe")))
                File.Copy(file, folder.File(Path.GetFileName(file)));
            string saldo = NewCompany("firma001", COMPANY_TYPE.Saldosatz);
            string normal = NewCompany("firma002", COMPANY_TYPE.Normal);
            string appData = Path.Combine(folder.Path, "data", "app", "appdata.sdf");
            // SqlCeEngine.CreateDatabase needs the directory to exist, so it is created first.
            Directory.CreateDirectory(Path.GetDirectoryName(appData));
            using (var engine = new SqlCeEngine("Data Source=" + appData))
                engine.CreateDatabase();
            using (var connection = Open(appData))
            {
                // An older AppData: companies without CompanyName.
                PlainSql sql = PlainSql.ExecuteOn(connection);
                // This companies table has no CompanyName column; the final check expects the
                // upgrade to add one.
                sql.Command("CREATE TABLE companies (CompanyID int IDENTITY(1,1) NOT NULL PRIMARY KEY, Path nvarchar(260) NULL)");
                sql.Command("CREATE TABLE modules (ModuleID int IDENTITY(1,1) NOT NULL PRIMARY KEY, Name nvarchar(100) NULL, Version nvarchar(20) NULL)");
                // The flat-rate company comes first, so a stale current company would show in both.
                sql.Command("INSERT INTO companies (Path) VALUES (@p0)", @"firma001\firma001.sdf");
                // The second company is registered with its absolute path, while the first uses a
                // relative path with a backslash. The upgrade has to find both.
                sql.Command("INSERT INTO companies (Path) VALUES (@p0)", normal);
                // The old module version; after the upgrade it must read 6.0.066.
                sql.Command("INSERT INTO modules (Name, Version) VALUES (@p0, @p1)", "Alviro Finanz", "6.0.000");
            }

            // The exe is started through mono, so mono must be on the PATH of the test machine.
            var start = new ProcessStartInfo("mono", "InstallVersion.exe")
            {
                WorkingDirectory = folder.Path,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            // MONO_IOMAP=all makes mono map backslashes and file name case, which the relative
            // Windows-style company path needs.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(start))
            {
                // Standard output and standard error are joined; the upgrade must print nothing on
                // either.
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                Assert.Equal("", output.Trim());
                Assert.Equal(0, process.ExitCode);
            }
            // The run must also leave no logs\appLogs.txt in the folder.
            Assert.False(File.Exists(Path.Combine(folder.Path, "logs", "appLogs.txt")));

            foreach (string company in new[] { saldo, normal })
            {
                using (var connection = Open(company))
                using (var dc = new AlviroDataContext(connection))
                {
                    // Both companies must get the same fixes; only the VAT end dates depend on the
                    // company type.
                    Assert.Equal("Erlösminderung", dc._accountGroups.Single(g => g.GroupNum == 39).GroupName);
                    Assert.Equal(new DateTime(DateTime.Today.Year, 1, 1), dc._years.Single().YearFrom);
                    Assert.Equal(TimeSpan.Zero, dc._vouchers.Single(v => v.VoucherNum == 1).CreatedDate.TimeOfDay);
                    Assert.Equal(new TimeSpan(8, 15, 0), dc._vouchers.Single(v => v.VoucherNum == 2).CreatedDate.TimeOfDay);
                    // The contact type must exist exactly once, neither missing nor added twice.
                    Assert.Equal(1, dc._contactTypes.Count(t => t.ContactType == "Schriftlich"));
                    // Each of the four tables must have an index named "Indexes"; the table name
                    // is passed as the message of a failing assert.
                    foreach (string table in new[] { "_vouchers", "_bookings", "_vatCodes", "_accounts" })
                        Assert.True(PlainSql.ExecuteOn(connection).Single<int>(
                            "SELECT COUNT(*) FROM INFORMATION_SCHEMA.INDEXES WHERE INDEX_NAME = @p0 AND TABLE_NAME = @p1", "Indexes", table) > 0, table);
                    // Only the flat-rate company gets the 2018 end dates.
                    int wrong = dc._vatCodeValues.Count(v => v.ValidTo == WrongValidTo);
                    int right = dc._vatCodeValues.Count(v => v.ValidTo == RightValidTo);
                    // The flat-rate company must have no WrongValidTo left and at least one
                    // RightValidTo. The normal company must have the opposite, so its dates stay
                    // as NewCompany left them.
                    Assert.True(company == saldo ? wrong == 0 && right > 0 : wrong > 0 && right == 0, company);
                }
            }
            using (var connection = Open(appData))
            {
                PlainSql sql = PlainSql.ExecuteOn(connection);
                Assert.Equal("6.0.066", sql.Single<string>("SELECT Version FROM modules WHERE Name = @p0", "Alviro Finanz"));
                // A COUNT of 1 shows that the CompanyName column was added to the old companies
                // table.
                Assert.Equal(1, sql.Single<int>("SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @p0 AND COLUMN_NAME = @p1", "companies", "CompanyName"));
            }
        }
    }
}
