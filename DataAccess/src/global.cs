using System;
using System.Data;
using System.Linq;
using Alviro.Common.Enums;

namespace DataAccess
{
    /// <summary>
    /// Program-wide state of the data layer: the open company and the rows of AppData's companies.
    /// </summary>
    public static partial class global
    {
        /// <summary>
        /// The company whose database is open as "finanz". Load reads it after each open.
        /// </summary>
        public static class CurrentCompany
        {
            /// <summary>
            /// Raised with the company name each time a company is loaded.
            /// </summary>
            public static event Action<String> companyLoaded;

            public static String CompanyName { get; set; }

            public static COMPANY_TYPE CompanyType { get; set; }

            public static COMPANY_MWSTTYPE CompanyMWSTType { get; set; }

            public static TAX_TYPE TaxType { get; set; }

            public static bool IsSaldosatz
            {
                get { return CompanyType == COMPANY_TYPE.Saldosatz; }
            }

            public static bool IsOhneSteuer
            {
                get { return CompanyType == COMPANY_TYPE.OhneSteuer; }
            }

            /// <summary>
            /// Reads the _company row of the given company database; a database without one
            /// gives an empty name and the default types.
            /// </summary>
            public static void Load(IDbConnection connection)
            {
                using (AlviroDataContext dc = new AlviroDataContext(connection))
                {
                    _company company = dc._companies.FirstOrDefault() ?? new _company { CompanyName = String.Empty };
                    CompanyName = company.CompanyName;
                    CompanyType = company.CompanyType;
                    CompanyMWSTType = company.CompanyMWSTType;
                    TaxType = company.TaxType;
                }
                if (companyLoaded != null)
                    companyLoaded(CompanyName);
            }
        }

        /// <summary>
        /// A row of AppData's companies: Path is the company database, relative to data\db or
        /// rooted.
        /// </summary>
        public class SingleCompany
        {
            public int CompanyID { get; set; }

            public String CompanyName { get; set; }

            public String Path { get; set; }
        }
    }
}
