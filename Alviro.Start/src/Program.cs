/*
 * Starts the desktop application: it prepares AppData and opens a company, sets up the IoC
 * container and the modules around one shared IntegrityCenter, then runs the main window.
 * OpenCurrentCompany must succeed first, because it loads global.CurrentCompany, whose name goes
 * to MainForm. The company and AppData connections are closed both when the window closes and when
 * startup stops early.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alviro.Buchhaltung;
using Alviro.Common;
using Alviro.Common.DbConnection;
using Alviro.Common.Utils;
using Alviro.HilfeCenter;
using Alviro.Interfaces;
using DataAccess;
using DataAccess.BackupManager.DbBackCompatibility;
using DataAccess.Classes;
using DataAccess.Persistence;

namespace Alviro.Start
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Hooked up before anything is opened, so a database that fails to open during startup
            // is reported with its path.
            ConnectionPool.CanNotConnectToDatabase += (level, dbPath) =>
                MsgBox.ErrorBox("Die Datenbank kann nicht geöffnet werden:\r\n" + dbPath);
            try
            {
                // The early return still passes through the finally block, which closes whatever
                // was opened.
                if (!OpenCurrentCompany())
                    return;
                var integrityCenter = new IntegrityCenter();
                // The same IntegrityCenter goes to the IoC setup and to each module.
                new IoCConfigurator().ConfigureIoC(integrityCenter);
                List<IModule> modules = CreateModules(integrityCenter);
                Application.Run(new MainForm(global.CurrentCompany.CompanyName, modules));
            }
            finally
            {
                CompanyDBConnectionManagement.CloseCurrentCompanyDBConnection();
                ConnectionPool.KillConnection(ConnectionNames.AppData);
            }
        }

        /// <summary>
        /// Brings AppData up to its schema and opens the first registered company; with none
        /// registered, the demo company is created and registered first. False when AppData or
        /// the company can't be opened.
        /// </summary>
        public static bool OpenCurrentCompany()
        {
            if (!AppDataStructure.Check())
                return false;
            var sql = PlainSql.ExecuteOn(AppDataConnection.GetConnection());
            // With no ORDER BY, this is whichever row the query returns first.
            global.SingleCompany company = sql.Query<global.SingleCompany>("SELECT * FROM companies").FirstOrDefault();
            if (company == null)
            {
                company = new global.SingleCompany { CompanyName = "Demo AG", Path = AlviroFileSystemSchema.DemoCompanySdf };
                // Stored paths are relative to the database directory; an existing demo file is
                // reused, not recreated.
                string demoSdf = Path.Combine(AlviroFileSystemSchema.ApplicationDatabaseDirecroty, company.Path);
                if (!File.Exists(demoSdf))
                    FinanzDbStructure.CreateCompanyDb(demoSdf, null);
                sql.Command("INSERT INTO companies (CompanyName, Path) VALUES (@p0, @p1)", company.CompanyName, company.Path);
            }
            if (!CompanyDBConnectionManagement.TryOpenConnectionTo(company.Path))
                return false;
            // The company database is brought up to its schema before the company is loaded from
            // it.
            FinanzDbStructure.Check(ConnectionPool.GetConnection(ConnectionNames.Finanz), null);
            global.CurrentCompany.Load(ConnectionPool.GetConnection(ConnectionNames.Finanz));
            return true;
        }

        /// <summary>
        /// The modules of the main window, each initialised.
        /// </summary>
        public static List<IModule> CreateModules(IntegrityCenter integrityCenter)
        {
            var modules = new List<IModule> { new BuchhaltungModule(integrityCenter), new HilfeCenterModule(integrityCenter) };
            foreach (IModule module in modules)
                module.Init();
            return modules;
        }
    }
}
