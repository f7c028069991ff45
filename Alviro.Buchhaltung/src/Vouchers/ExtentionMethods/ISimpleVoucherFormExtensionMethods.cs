/*
 * Extension helpers for voucher forms and the voucher grid. FillGridWithBookings builds one flat
 * list from a voucher's bookings, grouped by first, second and third line, with the shared
 * separator booking Line placed between groups, and binds that list to the grid. Which bookings
 * are taken depends on the account list type. IsMWSTAndBruttoPanelsVisible returns true for every
 * form, and SetFocusOn moves focus to a control inside a form.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using Alviro.Buchhaltung.Interfaces;
using Alviro.Common.Enums;
using Alviro.Controls;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookings;
using System.Windows.Forms;

namespace Alviro.Buchhaltung.Vouchers.ExtentionMethods
{
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "<Ausstehend>")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1600:ElementsMustBeDocumented", Justification = "<Ausstehend>")]
    public static class ISimpleVoucherFormExtensionMethods
    {
        /// <summary>
        /// A single static separator row whose account name is a run of underscores. The same
        /// instance is added between groups and can appear more than once in one list.
        /// </summary>
        private static IBooking Line = new OhneSteuerBooking() { AccountName = "_______________________________________________________________________________" };

        /// <summary>
        /// The form argument is not read; the result is always true.
        /// </summary>
        public static bool IsMWSTAndBruttoPanelsVisible(this ISimpleVoucherForm form)
        {
            return true;
        }

        /// <summary>
        /// voucher, its BookingsList and its voucherTypeSchema are dereferenced without checks, so
        /// all must be non-null.
        /// </summary>
        public static void FillGridWithBookings(this VoucherGridControl grid, IVoucherItem voucher, AccountListType AccountListType)
        {
            var bookingsForFirstLine = new List<IBooking>();
            var bookingsForSecondLine = new List<IBooking>();
            var bookingsForThirdLine = new List<IBooking>();

            switch (AccountListType)
            {
                // For the balance view, a booking is taken when its TypeList equals the selected
                // list type or its amount is nonzero.
                case AccountListType.BookingsBalance:
                    bookingsForFirstLine.AddRange(voucher.BookingsList
                        .Where(item => (item.TypeList == AccountListType || item.BookAmount!=0.0m) 
                            && (item.BelongList == AccountLineNumberInVoucher.FIRST_LINE)));

                    // The second group is considered only when the schema names a second line. Its
                    // separator is added only when at least one booking qualifies, so no empty
                    // group with a separator appears.
                    if (!string.IsNullOrEmpty(voucher.voucherTypeSchema.SecondLine))
                    {
                        bookingsForSecondLine.AddRange(voucher.BookingsList
                            .Where(item => (item.TypeList == AccountListType || item.BookAmount!=0.0m)
                                && (item.BelongList == AccountLineNumberInVoucher.SECOND_LINE)));

                        if (bookingsForSecondLine.Count > 0)
                        {
                            bookingsForFirstLine.Add(Line);
                            bookingsForFirstLine.AddRange(bookingsForSecondLine);
                        }
                    }

                    if (!string.IsNullOrEmpty(voucher.voucherTypeSchema.ThirdLine))
                    { 
                        // The third line is handled the same way, using the enum member THRID_LINE
                        // as it is spelled.
                        bookingsForThirdLine.AddRange(voucher.BookingsList.Where(item => (item.TypeList == AccountListType || item.BookAmount != 0.0m) && (item.BelongList == AccountLineNumberInVoucher.THRID_LINE)));

                        if (bookingsForThirdLine.Count > 0)
                        {
                            bookingsForFirstLine.Add(Line);
                            bookingsForFirstLine.AddRange(bookingsForThirdLine);
                        }
                    }
                    
                    break;
                // All other list types take every booking of each line without filtering. A
                // separator is added whenever the schema names the line, even if that group turns
                // out empty.
                default:
                    bookingsForFirstLine.AddRange(voucher.BookingsList.Where(item => item.BelongList == AccountLineNumberInVoucher.FIRST_LINE));

                    if (!string.IsNullOrEmpty(voucher.voucherTypeSchema.SecondLine))
                    {
                        bookingsForFirstLine.Add(Line);
                        bookingsForFirstLine.AddRange(voucher.BookingsList.Where(item => item.BelongList == AccountLineNumberInVoucher.SECOND_LINE));
                    }

                    if (!string.IsNullOrEmpty(voucher.voucherTypeSchema.ThirdLine))
                    {
                        bookingsForFirstLine.Add(Line);
                        bookingsForFirstLine.AddRange(voucher.BookingsList.Where(item => item.BelongList == AccountLineNumberInVoucher.THRID_LINE));
                    }
                    break;
            }

            // Under "Wichtige Konten" the lines of the chart's other accounts show only with an amount.
            grid.DataSource = AccountListType != AccountListType.popularAccounts ? bookingsForFirstLine
                : bookingsForFirstLine.Where(item => item.TypeList != AccountListType.allAccounts || item.BookAmount != 0.0m).ToList();
        }

        /// <summary>
        /// The form is selected and focused before the control. A null control does nothing.
        /// </summary>
        public static void SetFocusOn(this BaseVoucherForm form, Control control)
        {
            if (control != null)
            {
                form.Select();
                form.Focus();
                control.Select();
                control.Focus();
            }
        }
    }
}
