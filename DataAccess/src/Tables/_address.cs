using System;
using System.Data.Linq.Mapping;
using System.Linq;
using Alviro.Common.Controls.Adresses;

namespace DataAccess
{
    /// <summary>
    /// An address of a customer, supplier or employee (table _addresses). IsPostfactMain: the post
    /// box (Postfach, PostPLZ, PostOrt) is the address to write to.
    /// </summary>
    [Table(Name = "_addresses")]
    public class _address : IAdress
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int AddressID { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String CompanyName { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String Anrede { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String Vorname { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String Name { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String Strasse { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String Num { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String Land { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String PLZ { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String Ort { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String Postfach { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String PostPLZ { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String PostOrt { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public String Telefon { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public bool IsCompany { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public bool IsCustomer { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public bool IsEmployee { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public bool IsSupplier { get; set; }

        [Column(UpdateCheck = UpdateCheck.Never)]
        public bool IsPostfactMain { get; set; }

        /// <summary>
        /// Picked out for the marked list (PersonType.MARKED).
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never)]
        public bool IsMarked { get; set; }

        /// <summary>
        /// The whole address on one line: "Firma, Anrede Vorname Name, Strasse Nr., PLZ Ort, Land",
        /// with the post box instead of the street when IsPostfactMain; empty parts are left out.
        /// </summary>
        public string GetFormatedAddressString()
        {
            return Join(", ", CompanyName, Join(" ", Anrede, Vorname, Name),
                        IsPostfactMain ? Postfach : Join(" ", Strasse, Num),
                        IsPostfactMain ? Join(" ", PostPLZ, PostOrt) : Join(" ", PLZ, Ort), Land);
        }

        /// <summary>
        /// Name and place only: "Firma, Vorname Name, Ort".
        /// </summary>
        public string GetSimpleFormatedAddressString()
        {
            return Join(", ", CompanyName, Join(" ", Vorname, Name), IsPostfactMain ? PostOrt : Ort);
        }

        private static string Join(string separator, params string[] parts)
        {
            return String.Join(separator, parts.Where(p => !String.IsNullOrWhiteSpace(p)).Select(p => p.Trim()).ToArray());
        }
    }
}
