using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Alviro.Buchhaltung;
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Vouchers.Classes;
using Alviro.Common.DbConnection;
using Alviro.Common.Enums;
using Alviro.Common.Utils;
using DataAccess;
using DataAccess.BackupManager.DbBackCompatibility;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookings;
using DataAccess.Persistence;
using Xunit;

namespace Alviro.Tests.Vouchers
{
    /// <summary>
    /// A new company from the seed, opened as the current company, with the IoC container set up
    /// as the program does it. Vouchers are made the way the booking screen makes them: a new item
    /// of a catalogue type, amounts typed on its lines, a stamp, then Book.
    /// </summary>
    public abstract class VoucherCompany : IDisposable
    {
        protected readonly TempFolder folder = new TempFolder();
        protected readonly List<string> messages = new List<string>();
        private readonly Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> show = MsgBox.Show;

        protected VoucherCompany()
        {
            string path = folder.File("firma.sdf");
            FinanzDbStructure.CreateCompanyDb(path, null);
            Assert.True(CompanyDBConnectionManagement.TryOpenConnectionTo(path));
            global.CurrentCompany.Load(ConnectionPool.GetConnection(ConnectionNames.Finanz));
            new IoCConfigurator().ConfigureIoC(new IntegrityCenter());
            MsgBox.Show = (text, caption, buttons, icon) => { messages.Add(text); return DialogResult.OK; };
        }

        public void Dispose()
        {
            MsgBox.Show = show;
            CompanyDBConnectionManagement.CloseCurrentCompanyDBConnection();
            folder.Dispose();
        }

        protected static IVoucherItem NewVoucher(string type)
        {
            return VoucherItemProvider.CreateNewVoucherItem(VoucherTypeElementManager.GetVoucherTypeStructure(type));
        }

        protected static void Line(IVoucherItem voucher, string account, decimal amount, AccountLineNumberInVoucher line = AccountLineNumberInVoucher.FirstLine)
        {
            voucher.BookingsList.Single(b => Num(b.AccountID) == account && b.BelongList == line).BookAmount = amount;
        }

        /// <summary>
        /// The voucher's line on the account as the screen proposed it.
        /// </summary>
        protected static IBooking LineOf(IVoucherItem voucher, string account)
        {
            return voucher.BookingsList.Single(b => Num(b.AccountID) == account && b.TypeList != AccountListType.allAccounts);
        }

        protected static int Book(IVoucherItem voucher, string stamp, string text = "Beleg")
        {
            voucher.StampAccountNumber = stamp;
            voucher.VoucherText = text;
            voucher.VoucherDate = DateTime.Today;
            IChangableVoucher changable = (IChangableVoucher)voucher;
            Assert.True(changable.TryPrepareBookingsList());
            changable.Book();
            return voucher.VoucherID;
        }

        /// <summary>
        /// An invoice on account 1100 over the gross amount on 3000 (8.1% VAT).
        /// </summary>
        protected static int Invoice(decimal amount)
        {
            IVoucherItem sale = NewVoucher("UmsatzVerkauf");
            Line(sale, "3000", amount);
            return Book(sale, "1100", "Rechnung");
        }

        /// <summary>
        /// Pays the open item of the invoice (BookAmount) on a new payment voucher of the type.
        /// </summary>
        protected static int Pay(string type, int invoiceID, decimal amount, string stamp, bool isSkonto = false)
        {
            IVoucherItem payment = NewVoucher(type);
            IOpenBooking item = ((IOpenVoucherItem)payment).openBookings.Single(o => o.OpenVoucherID == invoiceID);
            Assert.Equal(Voucher(invoiceID).OpenAmount, item.VoucherAmount);
            item.BookAmount = amount;
            ((IOpenVoucherItem)payment).IsSkonto = isSkonto;
            return Book(payment, stamp, "Zahlung");
        }

        protected static _Voucher Voucher(int voucherID)
        {
            return VouchersStorage.GetVoucherByID(voucherID);
        }

        protected static decimal Saldo(string account)
        {
            return KontoplanSrv.GetAccountByNum(account).ActualSaldo;
        }

        /// <summary>
        /// The voucher's booking rows, each as "S|H account amount", in any order.
        /// </summary>
        protected static void AssertRows(int voucherID, params string[] expected)
        {
            List<string> rows;
            using (AlviroDataContext dc = new AlviroDataContext(ConnectionPool.GetConnection(ConnectionNames.Finanz)))
            {
                rows = dc._bookings.Where(b => b.VoucherID == voucherID).ToList()
                         .Select(b => (b.IsSoll ? "S " : "H ") + Num(b.AccountID) + " " + b.BookAmount.ToString("0.00", CultureInfo.InvariantCulture))
                         .ToList();
            }
            Assert.Equal(expected.OrderBy(r => r, StringComparer.Ordinal), rows.OrderBy(r => r, StringComparer.Ordinal));
        }

        protected static _booking Row(int voucherID, string account)
        {
            int accountID = KontoplanSrv.GetAccountByNum(account).AccountID;
            using (AlviroDataContext dc = new AlviroDataContext(ConnectionPool.GetConnection(ConnectionNames.Finanz)))
            {
                return dc._bookings.Single(b => b.VoucherID == voucherID && b.AccountID == accountID);
            }
        }

        private static string Num(int accountID)
        {
            return KontoplanSrv.GetAccountByID(accountID).AccountNum.ToString();
        }
    }
}
