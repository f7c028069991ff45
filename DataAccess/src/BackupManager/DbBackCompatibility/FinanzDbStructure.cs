/*
 * Builds a company database: CreateCompanyDb creates the file, opens a temporary connection, lets
 * Check add the tables and columns described in FinanzDb.xml, and then has WriteSeed fill the
 * database from DemoCompany.xml through one data context. The seed is written in stages because
 * later rows need the database IDs of earlier ones. The year comes before the accounts, the
 * accounts before the VAT codes, and the VAT codes before their rates, the code references and the
 * VAT links of the accounts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Alviro.Common.DbConnection;
using Alviro.Common.Enums;

namespace DataAccess.BackupManager.DbBackCompatibility
{
    /// <summary>
    /// The schema of a company database (FinanzDb.xml) and the creation of a new company database
    /// from it and the seed (DemoCompany.xml).
    /// </summary>
    public static class FinanzDbStructure
    {
        /// <summary>
        /// Creates the missing tables and columns of the company database on the connection.
        /// progress, if given, gets a line per change.
        /// </summary>
        public static void Check(IDbConnection connection, Action<String> progress)
        {
            // The schema description is loaded again on every call, and progress is passed on
            // unchanged; CreateCompanyDb passes null to run without progress lines.
            DbStructure.Check(connection, DbStructure.LoadXml("FinanzDb.xml"), progress);
        }

        /// <summary>
        /// Creates the company database dbPath (the file must not exist): the schema, the chart of
        /// accounts, the account groups, the VAT codes and rates, the contact types, one open
        /// business year for the current calendar year and the company row, which is the seed's
        /// demo company when company is null.
        /// </summary>
        public static void CreateCompanyDb(String dbPath, _company company)
        {
            // The file is created first so that the temporary connection has a database to open;
            // the schema is added afterwards by Check.
            DbStructure.CreateFile(dbPath);
            using (TempConnection temp = CompanyDBConnectionManagement.OpenTempConnection(dbPath))
            {
                IDbConnection connection = temp.GetConnection();
                if (connection == null)
                    throw new InvalidOperationException("Die Datenbank " + dbPath + " kann nicht geöffnet werden.");
                // Schema before seed: WriteSeed inserts into the tables that Check has just
                // created in the empty file.
                Check(connection, null);
                WriteSeed(connection, company);
            }
        }

        private static void WriteSeed(IDbConnection connection, _company company)
        {
            XElement seed = DbStructure.LoadXml("DemoCompany.xml");
            using (AlviroDataContext dc = new AlviroDataContext(connection))
            {
                // Without a caller's company, the demo company from the seed's company element is
                // used; a missing integer attribute there makes its (int) cast throw, while a
                // missing text attribute just gives null.
                if (company == null)
                {
                    XElement row = seed.Element("company");
                    company = new _company
                    {
                        CompanyName = (String)row.Attribute("CompanyName"),
                        Strasse = (String)row.Attribute("Strasse"),
                        PLZ = (String)row.Attribute("PLZ"),
                        Ort = (String)row.Attribute("Ort"),
                        CompanyType = (COMPANY_TYPE)(int)row.Attribute("CompanyType"),
                        CompanyMWSTType = (COMPANY_MWSTTYPE)(int)row.Attribute("CompanyMWSTType"),
                        TaxType = (TAX_TYPE)(int)row.Attribute("TaxType")
                    };
                }
                // The company and year inserts are only queued here; the first SubmitChanges
                // writes them.
                dc._companies.InsertOnSubmit(company);

                int yearNum = DateTime.Today.Year;
                // The business year is the whole current calendar year, from January 1 at midnight
                // to December 31 at 23:59:59.
                _year year = new _year { YearFrom = new DateTime(yearNum, 1, 1), YearTo = new DateTime(yearNum, 12, 31, 23, 59, 59) };
                dc._years.InsertOnSubmit(year);
                dc._accountGroups.InsertAllOnSubmit(seed.Elements("group").Select(g =>
                    new _accountGroup { GroupNum = (int)g.Attribute("num"), GroupName = (String)g.Attribute("name") }));
                dc._contactTypes.InsertAllOnSubmit(seed.Elements("contactType").Select(t =>
                    new _contactType { ContactType = (String)t.Attribute("name") }));
                // This first submit gives the year its YearID, which every account below needs.
                dc.SubmitChanges();

                // Keyed by account number so that VAT codes and VAT links can find their account;
                // a duplicate number in the seed makes ToDictionary throw. GroupNum is the first
                // two digits of the number, so account 1020 goes to group 10, and a seed account
                // number needs at least two digits.
                Dictionary<int, _account> accounts = seed.Elements("account").ToDictionary(a => (int)a.Attribute("num"), a =>
                    new _account
                    {
                        AccountNum = (int)a.Attribute("num"),
                        AccountName = (String)a.Attribute("name"),
                        ShortName = (String)a.Attribute("name"),
                        GroupNum = int.Parse(a.Attribute("num").Value.Substring(0, 2)),
                        YearID = year.YearID
                    });
                dc._accounts.InsertAllOnSubmit(accounts.Values);
                // After this submit the AccountIDs exist, so the VAT codes can point to their
                // accounts.
                dc.SubmitChanges();

                // A code's account attribute must name a seed account, or the dictionary lookup
                // throws; the codes are keyed by code number for the links made below.
                Dictionary<int, _vatCode> codes = seed.Elements("vatCode").ToDictionary(v => (int)v.Attribute("code"), v =>
                    new _vatCode
                    {
                        Code = (int)v.Attribute("code"),
                        CodeName = (String)v.Attribute("name"),
                        AccountID = accounts[(int)v.Attribute("account")].AccountID
                    });
                dc._vatCodes.InsertAllOnSubmit(codes.Values);
                // The VatCodeIDs assigned here are needed for the rates and for ReferringCodeID.
                dc.SubmitChanges();

                foreach (XElement v in seed.Elements("vatCode"))
                {
                    // Each code names a rates set, and several codes may share one; Single throws
                    // if no set, or more than one, carries that name.
                    XElement rates = seed.Elements("rates").Single(r => (String)r.Attribute("name") == (String)v.Attribute("rates"));
                    // A referring code gets the other code's ID only now, after both have been
                    // stored; the last SubmitChanges writes the change.
                    if (v.Attribute("refers") != null)
                        codes[(int)v.Attribute("code")].ReferringCodeID = codes[(int)v.Attribute("refers")].VatCodeID;
                    // Every value of the named set becomes a rate of this code, with numbers and
                    // dates read in the invariant culture. A to date is inclusive and becomes
                    // 23:59:59 of that day, and a missing to gives an open-ended rate.
                    dc._vatCodeValues.InsertAllOnSubmit(rates.Elements("value").Select(r =>
                        new _vatCodeValue
                        {
                            VatCodeID = codes[(int)v.Attribute("code")].VatCodeID,
                            VatPercent = float.Parse(r.Attribute("percent").Value, CultureInfo.InvariantCulture),
                            ValidFrom = DateTime.Parse(r.Attribute("from").Value, CultureInfo.InvariantCulture),
                            ValidTo = r.Attribute("to") == null ? (DateTime?)null
                                : DateTime.Parse(r.Attribute("to").Value, CultureInfo.InvariantCulture).AddDays(1).AddSeconds(-1)
                        }));
                }
                // Accounts with a vat attribute get that code as their VAT code and are marked as
                // VAT accounts; the code must be among the seed's codes.
                foreach (XElement a in seed.Elements("account").Where(a => a.Attribute("vat") != null))
                {
                    _account account = accounts[(int)a.Attribute("num")];
                    account.MWSTCodeID = codes[(int)a.Attribute("vat")].VatCodeID;
                    account.IsMWST = true;
                }
                // One last submit writes the rates, the code references and the account changes
                // together.
                dc.SubmitChanges();
            }
        }
    }
}
