using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Alviro.Common;

namespace DataAccess
{
    /// <summary>
    /// The statistics screen's groups: the accounts of the active year in the account groups that
    /// data\VoucherGroups.xml names for a group, with their stored saldos.
    /// </summary>
    public static partial class KontoplanSrv
    {
        #region Statistics

        /// <summary>
        /// The accounts of the active year in the given account groups (GroupNum), by number; sum is
        /// the total of their stored saldos. Each saldo is kept on the account's own side, so assets
        /// and expenses count on the Soll side, liabilities and income on the Haben side.
        /// </summary>
        public static List<_account> GetAccountsByGroupsStatistik(List<int> groups, out decimal sum)
        {
            int yearID = YearsSrv.GetAktiveYear().YearID;
            List<_account> accounts;
            using (AlviroDataContext dc = FinanzData.Context())
            {
                accounts = dc._accounts.Where(a => a.YearID == yearID).OrderBy(a => a.AccountNum).ToList()
                             .Where(a => groups.Contains(a.GroupNum)).ToList();
            }
            sum = accounts.Sum(a => a.ActualSaldo);
            return accounts;
        }

        /// <summary>
        /// The accounts of a group of VoucherGroups.xml by its name (e.g. "Bargeld", "AllVermoegen"),
        /// as the account list shows them for the statistics screen.
        /// </summary>
        public static List<_account> GetAccountsByGroupStatistik(String groupName)
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(Path.Combine(AlviroFileSystemSchema.DataDirectory, "VoucherGroups.xml"));
            List<int> groups = new List<int>();
            foreach (XmlNode subgroup in xmlDocument.DocumentElement.SelectNodes(String.Format("Group[@name='{0}']/KontoGroup", groupName)))
                groups.Add(int.Parse(subgroup.InnerText));
            decimal sum;
            return GetAccountsByGroupsStatistik(groups, out sum);
        }

        #endregion
    }
}
