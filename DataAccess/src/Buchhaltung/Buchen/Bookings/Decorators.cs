/*
 * Wraps an IBooking to change how a voucher line turns into booking rows, while every value stays
 * on the wrapped line. Properties and PropertyChanged are forwarded to the inner line, and only
 * Book is replaced. Invoice decorators keep the inner rows; under the received method they move
 * the VAT row to the transitory account. Open-item decorators instead book a payment against an
 * open voucher that they read lazily, and under the received method they also move the paid VAT
 * from the transitory account to the due account. BookedOpenBookingDecorator finds that voucher
 * through the stored booking row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Alviro.Common.Enums;
using DataAccess.Buchhaltung.Buchen.Helpers;

namespace DataAccess.Buchhaltung.Buchen.Bookings
{
    /// <summary>
    /// A voucher line wrapped to book in another way; everything else is the inner line's.
    /// </summary>
    public abstract class BookingDecorator : IBooking
    {
        /// <summary>
        /// All the line's state lives here; the decorators keep only the open-item values and
        /// caches.
        /// </summary>
        protected readonly IBooking inner;

        protected BookingDecorator(IBooking booking)
        {
            inner = booking;
        }

        /// <summary>
        /// Handlers are attached to the inner line, so events arrive with the inner line, not the
        /// decorator, as the sender.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { inner.PropertyChanged += value; }
            remove { inner.PropertyChanged -= value; }
        }

        public int AccountID { get { return inner.AccountID; } set { inner.AccountID = value; } }
        public string AccountName { get { return inner.AccountName; } set { inner.AccountName = value; } }
        public decimal BookAmount { get { return inner.BookAmount; } set { inner.BookAmount = value; } }
        public decimal VoucherAmount { get { return inner.VoucherAmount; } set { inner.VoucherAmount = value; } }
        public decimal FactAmount { get { return inner.FactAmount; } }
        public decimal MWSTAmount { get { return inner.MWSTAmount; } }
        public float MWSTPercent { get { return inner.MWSTPercent; } set { inner.MWSTPercent = value; } }
        public bool IsSoll { get { return inner.IsSoll; } set { inner.IsSoll = value; } }
        /// <summary>
        /// These are read-only through the decorator, even where the inner line can set them.
        /// </summary>
        public bool IsStampAccount { get { return inner.IsStampAccount; } }
        public int VatCodeID { get { return inner.VatCodeID; } }
        public int VatCodeValueID { get { return inner.VatCodeValueID; } set { inner.VatCodeValueID = value; } }
        public AccountLineNumberInVoucher BelongList { get { return inner.BelongList; } }
        public AccountListType TypeList { get { return inner.TypeList; } }
        public int VoucherID { get { return inner.VoucherID; } set { inner.VoucherID = value; } }
        public int BookingID { get { return inner.BookingID; } set { inner.BookingID = value; } }

        /// <summary>
        /// Unless overridden, a decorated line books exactly like the inner line.
        /// </summary>
        public virtual IEnumerable<_booking> Book(int voucherID, int stampAccountID, IVatCode2AccountMap map)
        {
            return inner.Book(voucherID, stampAccountID, map);
        }

        public void InitWithValues(decimal amount, decimal voucherAmount, decimal mwstPercent)
        {
            inner.InitWithValues(amount, voucherAmount, mwstPercent);
        }

        public override string ToString()
        {
            return AccountName;
        }
    }

    /// <summary>
    /// An invoice line under the agreed method (soll, ist): the VAT is owed at once, on the due
    /// account.
    /// </summary>
    public class AufRechnungDefaultDecorator : BookingDecorator
    {
        /// <summary>
        /// Adds no behaviour, so the inner rows, with VAT on the due account, are booked unchanged.
        /// </summary>
        public AufRechnungDefaultDecorator(IBooking booking)
            : base(booking)
        {
        }
    }

    /// <summary>
    /// An invoice line under the received method (vereinnahmt): the VAT waits on the transitory
    /// account until the invoice is paid.
    /// </summary>
    public class AufRechnungVereinnahmtDecorator : BookingDecorator
    {
        public AufRechnungVereinnahmtDecorator(IBooking booking)
            : base(booking)
        {
        }

        public override IEnumerable<_booking> Book(int voucherID, int stampAccountID, IVatCode2AccountMap map)
        {
            // ToList gives a list whose rows can be changed and then returned.
            List<_booking> rows = inner.Book(voucherID, stampAccountID, map).ToList();
            // The hidden rows with a VAT code are the VAT rows from BaseBooking.Book. Only their
            // account changes, to the code's transitory account; the side, the amounts and the
            // counter account stay.
            foreach (_booking vatRow in rows.Where(row => !row.ShownInVoucer && row.VatCodeID != null))
                vatRow.AccountID = map.GetOpenBookingVATAccount(vatRow.VatCodeID.Value).AccountID;
            return rows;
        }
    }

    /// <summary>
    /// An open item: Book writes the payment (BookAmount) on the item's account, on its side,
    /// against the stamp account and tied to the open voucher.
    /// </summary>
    public abstract class OpenBookingDecorator : BookingDecorator, IOpenBooking
    {
        /// <summary>
        /// Caches the open voucher, loaded on the first use of OpenVoucher.
        /// </summary>
        private _Voucher openVoucher;

        protected OpenBookingDecorator(IBooking booking)
            : base(booking)
        {
            // Amount keeps the open amount as it was when the line was wrapped; later changes to
            // VoucherAmount don't update it.
            Amount = booking.VoucherAmount;
        }

        public decimal Amount { get; set; }

        public string Datum { get; set; }

        /// <summary>
        /// By default the wrapped line's VoucherID is taken as the open voucher.
        /// </summary>
        public virtual int OpenVoucherID
        {
            get { return VoucherID; }
        }

        public _Voucher OpenVoucher
        {
            // A found voucher is loaded at most once; a null result is not cached, so each access
            // asks again.
            get { return openVoucher ?? (openVoucher = VouchersStorage.GetVoucherByID(OpenVoucherID)); }
        }

        public int? CustomerID
        {
            // Without an open voucher there is no customer.
            get { return OpenVoucher == null ? null : OpenVoucher.AddressID; }
        }

        /// <summary>
        /// Writes only the payment row; the map is not used and no VAT row is written.
        /// </summary>
        public override IEnumerable<_booking> Book(int voucherID, int stampAccountID, IVatCode2AccountMap map)
        {
            return PaymentRows(voucherID, stampAccountID);
        }

        private List<_booking> PaymentRows(int voucherID, int stampAccountID)
        {
            // Builds one row on the first voucher line, without a VAT code, tied to the open
            // voucher through OpenVoucherID.
            return new List<_booking>
            {
                new _booking
                {
                    VoucherID = voucherID,
                    AccountID = AccountID,
                    GegenkontoID = stampAccountID,
                    PositionInVoucher = (int)AccountLineNumberInVoucher.FirstLine,
                    VoucherAmount = BookAmount,
                    BookAmount = BookAmount,
                    IsSoll = IsSoll,
                    ShownInVoucer = true,
                    OpenVoucherID = OpenVoucherID
                }
            };
        }

        /// <summary>
        /// The payment and, under the received method, the VAT of the paid amount moved from the
        /// transitory account to the due account (due on the payment's side).
        /// </summary>
        protected IEnumerable<_booking> BookWithVatDue(int voucherID, int stampAccountID, IVatCode2AccountMap map)
        {
            List<_booking> rows = PaymentRows(voucherID, stampAccountID);
            // A VatCodeID of -1 or a zero MWSTAmount leaves only the payment row.
            if (VatCodeID == -1 || MWSTAmount == 0)
                return rows;
            // MWSTAmount is the inner line's VAT on the paid BookAmount. For a brutto line paid
            // with 108.10 at 8.1% (not Saldosatz), this gives the payment row of 108.10, then 8.10
            // on the due account on the payment's side and 8.10 on the transitory account on the
            // other side, both against the item's account.
            foreach (bool isDue in new[] { true, false })
                rows.Add(new _booking
                {
                    VoucherID = voucherID,
                    AccountID = (isDue ? map.GetDueAccount(VatCodeID) : map.GetOpenBookingVATAccount(VatCodeID)).AccountID,
                    GegenkontoID = AccountID,
                    PositionInVoucher = (int)AccountLineNumberInVoucher.FirstLine,
                    VoucherAmount = MWSTAmount,
                    BookAmount = MWSTAmount,
                    IsSoll = isDue ? IsSoll : !IsSoll,
                    ShownInVoucer = false,
                    VatCodeID = VatCodeID,
                    VatCodeValueID = VatCodeValueID == -1 ? (int?)null : VatCodeValueID,
                    OpenVoucherID = OpenVoucherID
                });
            return rows;
        }
    }

    /// <summary>
    /// Books only the payment, through OpenBookingDecorator.Book; the same holds for the next two
    /// classes.
    /// </summary>
    public class ZahlungsEingangVereinbartBookingDecorator : OpenBookingDecorator
    {
        public ZahlungsEingangVereinbartBookingDecorator(IBooking booking)
            : base(booking)
        {
        }
    }

    public class WirZahlenVereinbartBookingDecorator : OpenBookingDecorator
    {
        public WirZahlenVereinbartBookingDecorator(IBooking booking)
            : base(booking)
        {
        }
    }

    public class KreditkartenKundenBookingDecorator : OpenBookingDecorator
    {
        public KreditkartenKundenBookingDecorator(IBooking booking)
            : base(booking)
        {
        }
    }

    /// <summary>
    /// Payments under the received method also move the paid VAT to the due account;
    /// WirZahlenVereinnahmtBookingDecorator does the same.
    /// </summary>
    public class ZahlungsEingangVereinnahmtBookingDecorator : OpenBookingDecorator
    {
        public ZahlungsEingangVereinnahmtBookingDecorator(IBooking booking)
            : base(booking)
        {
        }

        public override IEnumerable<_booking> Book(int voucherID, int stampAccountID, IVatCode2AccountMap map)
        {
            return BookWithVatDue(voucherID, stampAccountID, map);
        }
    }

    public class WirZahlenVereinnahmtBookingDecorator : OpenBookingDecorator
    {
        public WirZahlenVereinnahmtBookingDecorator(IBooking booking)
            : base(booking)
        {
        }

        public override IEnumerable<_booking> Book(int voucherID, int stampAccountID, IVatCode2AccountMap map)
        {
            return BookWithVatDue(voucherID, stampAccountID, map);
        }
    }

    /// <summary>
    /// A line of a stored payment; its open voucher is the one its booking row was tied to.
    /// </summary>
    public class BookedOpenBookingDecorator : OpenBookingDecorator
    {
        /// <summary>
        /// Caches the open voucher ID read from the database; it stays null until the first read.
        /// </summary>
        private int? openVoucherID;

        public BookedOpenBookingDecorator(IBooking booking)
            : base(booking)
        {
        }

        public override int OpenVoucherID
        {
            get
            {
                // Runs one query per decorator. The stored row's OpenVoucherID is kept for later
                // calls, or 0 when the row isn't found or has no open voucher.
                if (openVoucherID == null)
                    using (AlviroDataContext dc = FinanzData.Context())
                    {
                        // The ID is read once into a local, so the query compares against that
                        // value.
                        int bookingID = BookingID;
                        openVoucherID = dc._bookings.Where(b => b.BookingID == bookingID).Select(b => b.OpenVoucherID).FirstOrDefault() ?? 0;
                    }
                return openVoucherID.Value;
            }
        }
    }
}
