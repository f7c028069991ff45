/*
 * Static registry of voucher types, built once from an embedded XML resource. The static
 * constructor turns every Voucher element under each Group into a VoucherTypeStructure with its
 * Stamp list, then subscribes to the current company's companyLoaded event. At load time and on
 * every companyLoaded, the auf_rechnung stamp of types 9 and 10 is switched on only when the
 * company's MWST type is VEREIBART. Lookups by group name, ID or ref read this shared list and do
 * not change it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Text;

using Alviro.Buchhaltung.Buchen;
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Properties;
using Alviro.Common.ExtensionMethods;
using Alviro.Common.Interfaces;

using DataAccess;

namespace Alviro.Buchhaltung.Vouchers.Classes
{
    static class VoucherTypeElementManager
    {
        /// <summary>
        /// The lowercased stampaccount attribute is compared with this value; any other value makes
        /// IsStampAccountOnSoll false.
        /// </summary>
        const string Soll = "soll"; 

        /// <summary>
        /// Filled once by the static constructor; after that only the stamps' IsActive flags
        /// change.
        /// </summary>
        private static List<VoucherTypeStructure> vouchersTable;

        /// <summary>
        /// Runs once, before the class is first used; if parsing throws here, every later use of
        /// the class throws TypeInitializationException.
        /// </summary>
        static VoucherTypeElementManager()
        {
            vouchersTable = new List<VoucherTypeStructure>();
            lock (vouchersTable)
            {
                LoadVoucherTableFromXml();
            }
            // Subscribing after the load means later company changes re-evaluate the stamp flag;
            // the load itself has already applied it once.
            @global.CurrentCompany.companyLoaded += CurrentCompany_companyLoaded;
        }

        /// <summary>
        /// The string argument is ignored; only the company's current MWST type matters.
        /// </summary>
        private static void CurrentCompany_companyLoaded(string obj)
        {
            CheckOpenVouchersStampsForVereibartCompany();
        }

        private static void LoadVoucherTableFromXml()
        {
            string xml = Resources.VouchersStructure;

            XmlDocument doc = new XmlDocument();
            // Setting InnerXml parses the resource; malformed XML throws XmlException.
            doc.InnerXml = xml;

            foreach (XmlElement groupElement in doc.GetElementsByTagName("Group"))
            {
                // GetElementsByTagName searches all descendants, so every Voucher anywhere under
                // this Group is taken, in document order.
                foreach (XmlElement regElement in groupElement.GetElementsByTagName("Voucher"))
                {
                    // name, tooltip and stamptext are stored as Base64 of UTF-8 text and decoded
                    // here; a value that is not valid Base64 throws FormatException.
                    var voucherStructureItem = new VoucherTypeStructure
                    {
                        GroupName = groupElement.GetAttribute("name"),
                        VoucherName = Encoding.UTF8.GetString(Convert.FromBase64String(regElement.GetAttribute("name"))),
                        Img = regElement.GetAttribute("img"),
                        Ref = regElement.GetAttribute("ref"),
                        Tooltip = Encoding.UTF8.GetString(Convert.FromBase64String(regElement.GetAttribute("tooltip"))),
                        ID = regElement.GetAttribute("id").ToInt(),
                        IsStampAccountOnSoll = regElement.GetAttribute("stampaccount").ToLower().Equals(Soll),
                        FirstLine = regElement.GetAttribute("firstline"),
                        SecondLine = regElement.GetAttribute("secondline"),
                        ThirdLine = regElement.GetAttribute("thirdline"),
                        ReportName = regElement.GetAttribute("rpt"),
                        StampText = Encoding.UTF8.GetString(Convert.FromBase64String(regElement.GetAttribute("stamptext")))
                    };

                    // Each Stamp child becomes one Stamp, in document order, and its IsActive
                    // comes from the isaktive attribute.
                    foreach (XmlElement stamp in regElement.GetElementsByTagName("Stamp"))
                    {
                        voucherStructureItem.Stamps.Add(new Stamp
                        {
                            IsActive = stamp.GetAttribute("isaktive").ToBool(),
                            StampName = stamp.GetAttribute("name"),
                            AccountNumber = stamp.GetAttribute("accountnumber"),
                        });
                    }
                    vouchersTable.Add(voucherStructureItem);
                }
            }
            CheckOpenVouchersStampsForVereibartCompany();
        }

        private static void CheckOpenVouchersStampsForVereibartCompany()
        {
            var mwstVereibart = @global.CurrentCompany.CompanyMWSTType == Common.Enums.COMPANY_MWSTTYPE.VEREIBART;

            // Every entry with ID 9 or 10 must contain a stamp named auf_rechnung; otherwise
            // FirstOrDefault yields null and the assignment throws NullReferenceException. For a
            // VEREIBART company the flag becomes true, otherwise false.
            foreach (VoucherTypeStructure item in vouchersTable.Where(item => item.ID == 9 || item.ID == 10))
            {
                item.Stamps.FirstOrDefault(item1 => item1.StampName == "auf_rechnung").IsActive = mwstVereibart;
            }
        }

        /// <summary>
        /// Matches the group name exactly, case included, and keeps XML order; an unknown name
        /// gives an empty list.
        /// </summary>
        public static List<IVoucherListViewItem> GetVoucherTypeElementsByGroupName(string groupName)
        {
            var voucher = (from @group in vouchersTable
                           where @group.GroupName == groupName
                           select @group);

            var result = voucher.Cast<IVoucherListViewItem>().ToList();
            return result ?? new List<IVoucherListViewItem>();
        }

        /// <summary>
        /// Takes the first entry with this ID; an unknown ID falls back to "einnahmen".
        /// </summary>
        public static string GetVoucherGroupByVoucherTypeID(int ID)
        {
            var voucher = vouchersTable.FirstOrDefault(item => item.ID == ID);
            if (voucher != null)
            {
                return voucher.GroupName;
            }
            return "einnahmen";
        }

        /// <summary>
        /// Returns null when no entry has this ID; SingleOrDefault throws InvalidOperationException
        /// if two entries share it.
        /// </summary>
        public static VoucherTypeStructure GetVoucherTypeStructure(int ID)
        {
            VoucherTypeStructure result;
            var voucher = (from item in vouchersTable
                           where item.ID == ID
                           select item);

            result = voucher.SingleOrDefault();
            return result;
        }

        /// <summary>
        /// Same rules as the ID overload, matched on the Ref attribute instead.
        /// </summary>
        public static VoucherTypeStructure GetVoucherTypeStructure(string typeName)
        {
            VoucherTypeStructure result;
            var item = (from i in vouchersTable
                           where i.Ref == typeName
                           select i);

            result = item.SingleOrDefault();
            return result;
        }

        /// <summary>
        /// An unknown ref gives a new empty list instead of null; duplicate refs throw
        /// InvalidOperationException.
        /// </summary>
        public static List<Stamp> GetStampMapByVoucherTypeElementName(string typeElementName)
        {
            var voucherType = vouchersTable.Where(voucher => voucher.Ref == typeElementName).SingleOrDefault();
            var stampMap = voucherType != null ? voucherType.Stamps : null;
            return stampMap ?? new List<Stamp>();
        }

    }
}
