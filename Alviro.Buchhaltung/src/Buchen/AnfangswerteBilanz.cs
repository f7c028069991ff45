using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alviro.Buchhaltung.Interfaces;
using Alviro.Common.Controls;
using Alviro.Common.Utils;
using Alviro.Core.Licensing;
using Alviro.Reports;
using DataAccess;

namespace Alviro.Buchhaltung.Buchen
{
    /// <summary>
    /// The opening balances of the balance accounts (assets and liabilities) of the first business
    /// year: one line per account with its booked opening balance, which the user overwrites.
    /// Buchen books each change against 2990 as an opening voucher.
    /// </summary>
    public partial class AnfangswerteBilanz : UserControl, IForm
    {
        #region Variables
        private List<ClientAccount> accounts;
        #endregion

        public AnfangswerteBilanz()
        {
            InitializeComponent();
            colSaldo.DefaultCellStyle.FormatProvider = FormatProvider.numberFormat2DigitsAfterDot;
            LoadAccounts();
        }

        /// <summary>
        /// Fills the grid with the balance accounts; the Anfangssaldo column starts at the booked
        /// opening balance, so an unchanged line books nothing.
        /// </summary>
        private void LoadAccounts()
        {
            accounts = KontoplanSrv.GetBalanceAccounts();
            gridAccounts.Rows.Clear();
            foreach (ClientAccount account in accounts)
            {
                gridAccounts.Rows.Add(account.AccountNum, account.AccountName, account.InitialSaldo);
            }
            CalculateTotals();
        }

        /// <summary>
        /// The entered opening balance of the line, typed in the Swiss format; an empty or
        /// unreadable cell counts as 0.
        /// </summary>
        private decimal EnteredSaldo(int rowIndex)
        {
            object value = gridAccounts.Rows[rowIndex].Cells[colSaldo.Index].Value;
            if (value is decimal)
            {
                return (decimal)value;
            }
            try
            {
                return Math.Round(FormatProvider.StringToDecimal(Convert.ToString(value)), 2, MidpointRounding.AwayFromZero);
            }
            catch (FormatException)
            {
                return 0;
            }
        }

        /// <summary>
        /// Aktiven and Passiven as entered; their difference is what 2990 takes.
        /// </summary>
        private void CalculateTotals()
        {
            decimal aktiven = 0;
            decimal passiven = 0;
            for (int i = 0; i < accounts.Count; i++)
            {
                if (accounts[i].AccountNum.ToString().StartsWith("1"))
                    aktiven += EnteredSaldo(i);
                else
                    passiven += EnteredSaldo(i);
            }
            txtAktiven.Amount = aktiven;
            txtPassiven.Amount = passiven;
            txtDifferenz.Amount = aktiven - passiven;
        }

        #region IForm Members

        /// <summary>
        /// Books the difference between the entered and the booked opening balance of every
        /// changed line, then shows the balances as booked.
        /// </summary>
        public bool BookVoucher()
        {
            gridAccounts.EndEdit();
            int booked = 0;
            for (int i = 0; i < accounts.Count; i++)
            {
                decimal difference = EnteredSaldo(i) - accounts[i].InitialSaldo;
                if (difference != 0)
                {
                    CommonVouchersManagement.BookInitialSaldo(accounts[i].AccountID, difference);
                    booked++;
                }
            }
            if (booked == 0)
            {
                MsgBox.InfoBox("Es wurden keine Anfangssalden geändert.");
                return false;
            }
            LoadAccounts();
            return true;
        }

        /// <summary>
        /// The opening balance sheet of the booked opening balances.
        /// </summary>
        public void PrintVoucher()
        {
            PopupReport popUpReport = new PopupReport();
            popUpReport.ReportViewerReady += new Action<Microsoft.Reporting.WinForms.ReportViewer>((reportViewer) =>
            {
                Microsoft.Reporting.WinForms.ReportDataSource[] dataSources =
                    ReportDatasourceFactory.MakeEroeffnungsbilanzDatasource("Eroeffnungsbilanz.rdlc", DatePeriod.YearDates());
                new ReportFactory(LicenseHelper.GetLicenceType("Finz").ToString(), reportViewer).SetupReport(dataSources, "Eroeffnungsbilanz.rdlc").View();
            });
            popUpReport.ShowDialog(this);
        }

        /// <summary>
        /// The balance view has one fixed line per account: Anfangswerte hides these buttons.
        /// </summary>
        public bool BookKreditkarte()
        {
            return false;
        }

        public void NewLine()
        {
        }

        public void DeleteLine()
        {
        }

        #endregion

        #region Events

        private void gridAccounts_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            gridAccounts.Rows[e.RowIndex].Cells[colSaldo.Index].Value = EnteredSaldo(e.RowIndex);
            CalculateTotals();
        }

        #endregion
    }
}
