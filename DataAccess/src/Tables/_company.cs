/*
 * Maps the company row for LINQ to SQL. global.CurrentCompany.Load copies its name and three type
 * columns into static properties, and CompanyRepository.GetCurrentCompany returns the row itself.
 * Both read it with FirstOrDefault and no ordering, so with more than one row the database decides
 * which one comes back.
 */
using System;
using System.Data.Linq.Mapping;
using Alviro.Common.Enums;

namespace DataAccess
{
    /// <summary>
    /// The company kept in its own database (table _company, one row): name, address and how it
    /// accounts for VAT.
    /// </summary>
    [Table(Name = "_company")]
    public class _company
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int CompanyID { get; set; }

        /// <summary>
        /// Like every column but the key, this is left out of the update conflict check, so a save
        /// overwrites a concurrent edit of the row.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never)]
        public String CompanyName { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String Strasse { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String PLZ { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String Ort { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String MWSTNummer { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public COMPANY_TYPE CompanyType { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public COMPANY_MWSTTYPE CompanyMWSTType { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public TAX_TYPE TaxType { get; set; }
    }
}
