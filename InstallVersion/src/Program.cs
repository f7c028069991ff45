/*
 * Console entry point that loads two helper assemblies and reads the company list from the
 * app-data database. For each company whose database connection opens, it runs the CurrentVersion
 * steps in a fixed order. After the loop it writes the module version, checks the app-data
 * structure and closes the open connections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using DataAccess.Classes;
using Alviro.Common.DbConnection;
using DataAccess;
using System.Data.Linq;


namespace InstallVersion
{
    class Program
    {
        static void Main(string[] args)
        {
            LoadAssemblies();
            var companies = GetCompanies();
            foreach (var company in companies)
            {
                // Companies whose connection cannot be opened are skipped without any message.
                if (CompanyDBConnectionManagement.TryOpenConnectionTo(company))
                {
                    CurrentVersion.CheckAndUpdateFinanzDbStructure();
                    // The company must be loaded before UpdateVatValidToForSaldosatz2018, which
                    // reads its company type.
                    global.CurrentCompany.Load(ConnectionPool.GetConnection(ConnectionNames.Finanz));
                    CurrentVersion.UpdateAccountGroupName();
                    CurrentVersion.UpdateYearDateFrom();
                    CurrentVersion.UpdateYearDateFromAnfangswerte();
                    CurrentVersion.UpdateVatValidToForSaldosatz2018();
                    CurrentVersion.AddSchriftlichContactType();
                    CurrentVersion.CheckIndexes();
                }
            }
            CurrentVersion.SetCurrentVersion();
            CurrentVersion.CheckAndUpdateAppDataStructure();
            CompanyDBConnectionManagement.CloseCurrentConnections();
        }

        private static void LoadAssemblies()
        {
            String path = Directory.GetCurrentDirectory();
            // Assemblies are loaded from the current working directory, not from the executable's
            // folder.
            Assembly.LoadFrom(Path.Combine(path, "DataAccess.dll"));
            Assembly.LoadFrom(Path.Combine(path, "Alviro.Common.dll"));
        }

        private static List<String> GetCompanies()
        {
            // Each company row is reduced to its Path. On any failure an empty list is returned,
            // so Main skips the loop but still runs its final steps.
            try
            {
                // Connection to AppData.sdf
                return PlainSql.ExecuteOn(AppDataConnection.GetConnection())
                    .Query<global.SingleCompany>("SELECT * FROM companies")
                    .Select(item => item.Path).ToList();

            }
            catch
            {
                System.Console.WriteLine("Can not get list of companies.");
                return new List<String>();
            }
        }
    }
}
