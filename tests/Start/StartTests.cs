/*
 * Runs the program's start path against the real application data folders: first from nothing,
 * then again on the files that run created, then on a damaged AppData file. A second test shows
 * main windows against a help server fixture and checks the update notice raised on startup.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Alviro.Common;
using Alviro.Common.DbConnection;
using Alviro.HilfeCenter.HelpServer;
using Alviro.Interfaces;
using Alviro.Start;
using Alviro.Tests.HilfeCenter;
using DataAccess;
using DataAccess.Classes;
using Xunit;

namespace Alviro.Tests.Start
{
    public class StartTests
    {
        [Fact]
        public void FirstStartCreatesAndRegistersTheDemoCompanyAndTheNextReopensIt()
        {
            // Both the AppData connection and the company connection are closed first, so the
            // database files can be deleted and the start begins without them.
            ConnectionPool.KillConnection(ConnectionNames.AppData);
            CompanyDBConnectionManagement.CloseCurrentCompanyDBConnection();
            File.Delete(AlviroFileSystemSchema.AppdataSdf);
            string demo = Path.Combine(AlviroFileSystemSchema.ApplicationDatabaseDirecroty, AlviroFileSystemSchema.DemoCompanySdf);
            File.Delete(demo);
            try
            {
                // With no files present, the start creates the folders, the AppData database and
                // the demo company, then registers and opens the company.
                Assert.True(Program.OpenCurrentCompany());

                foreach (string folder in new[] { AlviroFileSystemSchema.ApplicationDataDirectory, AlviroFileSystemSchema.ApplicationDatabaseDirecroty, AlviroFileSystemSchema.ApplicationLogsDirectory })
                    Assert.True(Directory.Exists(folder));
                Assert.True(File.Exists(AlviroFileSystemSchema.AppdataSdf));
                Assert.True(File.Exists(demo));
                Assert.Equal(demo, AlviroFileSystemSchema.CurrentCompanySdf);
                Assert.Equal(ConnectionState.Open, ConnectionPool.GetConnection(ConnectionNames.Finanz).State);
                Assert.Equal("Demo AG", global.CurrentCompany.CompanyName);

                // Clearing the name shows that the second start loads the company again. The
                // single row in companies shows that the company was not registered twice.
                global.CurrentCompany.CompanyName = null;
                Assert.True(Program.OpenCurrentCompany());

                var companies = PlainSql.ExecuteOn(AppDataConnection.GetConnection()).Query<global.SingleCompany>("SELECT * FROM companies").ToList();
                Assert.Single(companies);
                Assert.Equal(AlviroFileSystemSchema.DemoCompanySdf, companies[0].Path);
                Assert.Equal("Demo AG", global.CurrentCompany.CompanyName);

                // A damaged AppData stops the start after the pool's message.
                CompanyDBConnectionManagement.CloseCurrentCompanyDBConnection();
                ConnectionPool.KillConnection(ConnectionNames.AppData);
                // 4096 identical bytes do not form a database file, so opening AppData fails and
                // the start returns false.
                File.WriteAllBytes(AlviroFileSystemSchema.AppdataSdf, Enumerable.Repeat((byte)7, 4096).ToArray());
                Assert.False(Program.OpenCurrentCompany());
            }
            finally
            {
                // Runs even when an assertion fails, so a deleted or damaged AppData is not left
                // open for later tests.
                CompanyDBConnectionManagement.CloseCurrentCompanyDBConnection();
                ConnectionPool.KillConnection(ConnectionNames.AppData);
                File.Delete(AlviroFileSystemSchema.AppdataSdf);
            }
        }

        [Fact]
        public void WithTheUpdateCheckSetTheStartShowsTheNewVersions()
        {
            using (var help = new HelpServerFixture())
            {
                Directory.CreateDirectory(Path.Combine(help.ServerData.Path, "updates"));
                // The name and text of this file in the server's updates folder make up the
                // expected notice.
                File.WriteAllText(Path.Combine(help.ServerData.Path, "updates", "Finz_2.1.txt"), "Neue MWST-Sätze");
                var modules = new IModule[] { help.Module };
                using (var quiet = new MainForm("Demo AG", modules))
                using (var start = new MainForm("Demo AG", modules))
                {
                    // The fixture writes the settings with the update check off.
                    quiet.Show();
                    System.Windows.Forms.Application.DoEvents();
                    var helpCenter = new HelpCenter();
                    helpCenter.Settings.CheckUpdatesOnStartup = true;
                    helpCenter.SaveSettings();
                    // This window opens after the setting is saved, so only it checks for updates.
                    // The single expected message shows the earlier window raised none.
                    start.Show();
                    help.WaitFor(() => help.Messages.Any());
                }

                // In the notice, the underscore in the file name becomes a space, followed by the
                // UTC date in short format and the file's text.
                Assert.Equal(new[] { "Neue Versionen sind verfügbar:\nFinz 2.1 vom " + DateTime.UtcNow.ToShortDateString() + ": Neue MWST-Sätze" }, help.Messages);
            }
        }
    }
}
