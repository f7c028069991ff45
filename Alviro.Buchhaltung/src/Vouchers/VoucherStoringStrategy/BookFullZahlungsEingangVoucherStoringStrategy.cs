namespace Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Alviro.Buchhaltung.Vouchers.Classes;
    using Alviro.Buchhaltung.Vouchers.ExtentionMethods;
    using Alviro.Buchhaltung.Vouchers.PacketsSelectionStrategy;
    using Alviro.Buchhaltung.Vouchers.PostingScenario;
    using Alviro.Common.ExtensionMethods;
    using DataAccess;
    using DataAccess._tables;
    using DataAccess.Buchhaltung.Buchen;
    using DataAccess.Buchhaltung.Buchen.Bookers;
    using DataAccess.Buchhaltung.Buchen.Bookings;
    using DataAccess.Buchhaltung.Buchen.Helpers;

    using StructureMap;
    using StructureMap.Configuration.DSL.Expressions;

    /// <summary>
    /// Books a customer payment against open invoices: one summary voucher, one stamp booking for
    /// the whole received amount, then per open booking the skonto or overpayment entries followed
    /// by the regular bookings, after which each open voucher is closed.
    /// </summary>
    internal class BookFullZahlungsEingangVoucherStoringStrategy : IVoucherStoringStrategy, IDisposable
    {
        #region Constants and Fields

        /// <summary>
        ///     The booker.
        /// </summary>
        protected DataAccess.Buchhaltung.Buchen.IBooker booker;

        #endregion

        #region Properties

        /// <summary>
        ///     Gets IsDisposed.
        /// </summary>
        private bool IsDisposed { get; set; }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     The book full zahlungs eingang voucher storing strategy.
        /// </summary>
        public BookFullZahlungsEingangVoucherStoringStrategy()
        {
            // Every booking of this strategy goes through this booker, which also keeps the
            // account saldo in step; after Dispose it is null and Store must not be called again.
            this.booker = new RealBooker(new AccountSaldo());
        }

        #endregion

        #region Implemented Interfaces

        #region IVoucherStoringStrategy

        /// <summary>
        /// The store.
        /// </summary>
        /// <param name="voucher">
        /// The voucher.
        /// </param>
        /// <param name="stampAccountNumber">
        /// The stamp account number.
        /// </param>
        /// <param name="totalAmount">
        /// The total amount.
        /// </param>
        /// <param name="isStampAccountOnSoll">
        /// The is stamp account on soll.
        /// </param>
        /// <param name="bookingsList">
        /// The bookings list.
        /// </param>
        /// <returns>
        /// Returns stored voucher Id.
        /// </returns>
        public int Store(
            _Voucher voucher, 
            string stampAccountNumber, 
            decimal totalAmount, 
            bool isStampAccountOnSoll, 
            IEnumerable<IBooking> bookingsList)
        {
            bool isTemplate = false;
            // First throws on an empty list, so at least one booking is required; the first
            // booking alone decides the counter account and the VAT values of the voucher and the
            // stamp booking.
            IBooking firstBooking = bookingsList.First();
            _account stampAccount = KontoplanSrv.GetAccountByNum(stampAccountNumber);
            // The counter account is looked up by ID in the current year, while the stamp account
            // is looked up by its number.
            _account bookAccount = KontoplanSrv.GetAccountByIdInCurrentYear(firstBooking.AccountID);

            _Voucher voucherContainer = this.ConstructVoucherData(
                voucher, 
                isTemplate, 
                stampAccount, 
                bookAccount, 
                firstBooking.VatCodeValueID, 
                totalAmount, 
                isStampAccountOnSoll);

            // The voucher must be saved first because every booking below refers to the returned
            // ID.
            int voucerStoredID = CommonVouchersManagement.SaveVoucherData(voucherContainer);
            // The first booking must implement IOpenBooking, otherwise this cast fails; its open
            // voucher ID is attached to the stamp booking.
            int openVoucherID = firstBooking.As<IOpenBooking>().OpenVoucherID;
            _booking stampBooking = this.ConstructStampBooking(
                voucerStoredID, 
                openVoucherID, 
                stampAccount.AccountID, 
                bookAccount.AccountID, 
                isStampAccountOnSoll, 
                firstBooking.VatCodeID, 
                firstBooking.VatCodeValueID, 
                totalAmount);

            // The stamp booking carries the full totalAmount on the stamp side, before any skonto
            // or overpayment entry is added.
            this.booker.Book(stampBooking);

            this.MakeBookings(voucerStoredID, stampAccount.AccountID, isStampAccountOnSoll, bookingsList);

            return voucerStoredID;
        }

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// The make bookings.
        /// </summary>
        /// <param name="voucherID">
        /// The voucher id.
        /// </param>
        /// <param name="stampAccountID">
        /// The stamp account id.
        /// </param>
        /// <param name="isStampAccountOnSoll">
        /// The is stamp account on soll.
        /// </param>
        /// <param name="bookingsList">
        /// The bookings list.
        /// </param>
        protected void MakeBookings(
            int voucherID, 
            int stampAccountID, 
            bool isStampAccountOnSoll, 
            IEnumerable<IBooking> bookingsList)
        {
            // Processes each open booking on its own: difference entries first, then the regular
            // booking, then the voucher is closed.
            var manager = new OpenVoucherManagement();
            var vvloader = new VatCodeValuesLoader();
            using (var vatCode2Account = new VatCode2AccountMap())
            {
                var bookingsToStore = new List<_booking>();

                // The foreach casts every element to IOpenBooking, so a list holding any other
                // IBooking throws here.
                foreach (IOpenBooking booking in bookingsList)
                {
                    // A difference between invoice amount and paid amount means either cash
                    // discount (paid less) or overpayment (paid more).
                    if (booking.VoucherAmount != booking.BookAmount)
                    {
                        bookingsToStore.AddRange(
                            ConstructSkontoBookings(
                                voucherID, stampAccountID, isStampAccountOnSoll, vvloader, booking, vatCode2Account));

                        // On overpayment only the invoice amount is booked regularly; the excess
                        // is already covered by the overpayment entries.
                        if (booking.BookAmount > booking.VoucherAmount)
                        {
                            booking.BookAmount = booking.VoucherAmount;
                        }
                        else
                        {
                            // On underpayment the open amount is reduced by the discount, e.g.
                            // invoice 100 paid with 98 reduces it by 2 here and by 98 below.
                            manager.UpdateOpenAmountInVoucher(
                                booking.VoucherID, booking.VoucherAmount - booking.BookAmount);
                        }
                    }

                    manager.UpdateOpenAmountInVoucher(booking.VoucherID, booking.BookAmount);
                    bookingsToStore.AddRange(booking.Book(voucherID, stampAccountID, vatCode2Account));

                    // Bookings are stored per open booking and the list is cleared, so each open
                    // voucher is closed right after its own bookings.
                    this.booker.BookRange(bookingsToStore);
                    manager.CloseVoucher(booking.VoucherID);
                    bookingsToStore.Clear();
                }
            }
        }

        /// <summary>
        /// The construct skonto bookings.
        /// </summary>
        /// <param name="voucherID">
        /// The voucher id.
        /// </param>
        /// <param name="stampAccountID">
        /// The stamp account id.
        /// </param>
        /// <param name="isStampAccountOnSoll">
        /// The is stamp account on soll.
        /// </param>
        /// <param name="vvloader">
        /// The vvloader.
        /// </param>
        /// <param name="booking">
        /// The booking.
        /// </param>
        /// <param name="vatCode2Account">
        /// The vat code 2 account.
        /// </param>
        /// <returns>
        /// The <see cref="List"/>.
        /// </returns>
        private List<_booking> ConstructSkontoBookings(
            int voucherID, 
            int stampAccountID, 
            bool isStampAccountOnSoll, 
            VatCodeValuesLoader vvloader, 
            IOpenBooking booking, 
            IVatCode2AccountMap vatCode2Account)
        {
            // Builds the entries for the difference between invoice amount and paid amount of one
            // open booking.
            var openvoucherid = booking.OpenVoucherID;
            var bookingsToReturn = new List<_booking>();
            // Positive means the customer paid less than the invoice (discount); negative means
            // overpayment.
            decimal theLossAmount = booking.VoucherAmount - booking.BookAmount;

            if (theLossAmount < 0)
            {
                bookingsToReturn.AddRange(
                    ConstructOverpaymentBookings(
                        voucherID, openvoucherid, stampAccountID, isStampAccountOnSoll, vvloader, vatCode2Account, 
                        theLossAmount));
                // Overpayment gets only its own entries; the proportional skonto split below
                // applies only to a discount.
                return bookingsToReturn;
            }

            // Share of the invoice lost to discount, used to split it over the invoice lines, e.g.
            // 2 off 100 gives 0.02. VoucherAmount is non-zero here because it differs from
            // BookAmount and the loss is not negative.
            decimal weight = theLossAmount / booking.VoucherAmount;

            // 1. make stamp account booking for full amount of loss
            bookingsToReturn.Add(
                ConstructMainLossBooking(
                    voucherID, openvoucherid, stampAccountID, booking.AccountID, isStampAccountOnSoll, theLossAmount));

            // 2. make skonto booking for each booking in the voucher
            _account skontoAccount = KontoplanSrv.GetAccountByNum("3900");

            // Loads the bookings of the original open voucher without its stamp booking, so the
            // discount is split only over its content lines.
            IEnumerable<IBooking> excludedStampList =
                OpenVoucherStorage.GetOpenBookingsFromOpenVouchers(
                    (item, acc) => item.VoucherID == booking.OpenVoucherID, 
                    v => v.AccountSollID, 
                    b =>
                    ObjectFactory.With(b).GetInstance<IOpenBooking>(DataAccess.@global.CurrentCompany.CompanyMWSTType.ToString() + "ZahlungsEingang"), 
                    voucherTypeID =>
                    voucherTypeID.HasValue
                        ? VoucherTypeElementManager.GetVoucherTypeStructure(voucherTypeID.Value).IsStampAccountOnSoll
                        : true, 
                    vt => vt == 14 && vt != null ? -1 : 1).ExceptStamp();

            foreach (IBooking booking1 in excludedStampList)
            {
                var vatCodeValue = vvloader.GetVatCodeValue(booking1.VatCodeValueID);
                // Each line gets its share of the discount at 4 decimals, e.g. 0.02 × 59.50 =
                // 1.19; rounding per line means the sum can differ slightly from the main loss
                // amount.
                var skontoAmount = Math.Round(weight * booking1.VoucherAmount, 4, MidpointRounding.AwayFromZero);

                // This booking is never stored; it only computes the VAT share of the discount
                // amount for the entries below.
                IBooking bookingDummy =
                    BookingBuilder.Builder()
                                  .CreateBookingByBookingType(true)
                                  .ConnectToVoucher(voucherID)
                                  .MarkAsStamp(false)
                                  .PutAmount(skontoAmount)
                                  .PutVoucherAmount(skontoAmount)
                                  .SetIsBookingOnSoll(isStampAccountOnSoll)
                                  .ConnectVatCodeID(vatCodeValue.VatCodeID)
                                  .ConnectVatCodeValueID(vatCodeValue.VatCodeValueID)
                                  .WithMWSTPercent(vatCodeValue.VatPercent)
                                  .ConnectToAccount(skontoAccount.AccountID)
                                  .ToBooking();

                bookingDummy.InitWithValues(skontoAmount, skontoAmount, (decimal)vatCodeValue.VatPercent);
                bookingDummy.BookAmount = skontoAmount;
                bookingsToReturn.Add(
                    CreateLossBookingWithoutVat(
                        voucherID, skontoAccount.AccountID, booking.AccountID, isStampAccountOnSoll, skontoAmount, 
                        bookingDummy));

                // A VAT code ID of -1 means no VAT, so no VAT correction entry is made.
                if (vatCodeValue.VatCodeID != -1)
                {
                    _account vatAccount = vatCode2Account.GetOpenBookingVATAccount(vatCodeValue.VatCodeID);
                    bookingsToReturn.Add(
                        CreateVatBookingForLoss(
                            voucherID, 
                            vatAccount.AccountID, 
                            booking.AccountID, 
                            isStampAccountOnSoll, 
                            bookingDummy.MWSTAmount, 
                            bookingDummy));
                }
            }

            return bookingsToReturn;
        }

        /// <summary>
        /// The construct overpayment bookings.
        /// </summary>
        /// <param name="voucherID">
        /// The voucher id.
        /// </param>
        /// <param name="openVoucherID">
        /// The open voucher id.
        /// </param>
        /// <param name="stampAccountID">
        /// The stamp account id.
        /// </param>
        /// <param name="isStampAccountOnSoll">
        /// The is stamp account on soll.
        /// </param>
        /// <param name="vvloader">
        /// The vvloader.
        /// </param>
        /// <param name="vatCode2Account">
        /// The vat code 2 account.
        /// </param>
        /// <param name="commonAmountOfLoss">
        /// The common amount of loss.
        /// </param>
        /// <returns>
        /// The <see cref="List"/>.
        /// </returns>
        private static List<_booking> ConstructOverpaymentBookings(
            int voucherID, 
            int openVoucherID, 
            int stampAccountID, 
            bool isStampAccountOnSoll, 
            VatCodeValuesLoader vvloader, 
            IVatCode2AccountMap vatCode2Account, 
            decimal commonAmountOfLoss)
        {
            var bookingList = new List<_booking>();

            // The overpayment arrives negative and is booked as a positive amount with the sides
            // swapped.
            decimal theLossAmount = Math.Abs(commonAmountOfLoss);
            _account skontoAccount = KontoplanSrv.GetAccountByNum("3900");
            // When account 3900 has no VAT code value, a zero-percent value with ID -1 is used so
            // that no VAT entry follows.
            var vatCodeValue = vvloader.GetVatCodeValueConnectedToVatCode(skontoAccount.MWSTCodeID) ??
                               new _vatCodeValue { VatPercent = 0, VatCodeID = -1, VatCodeValueID = -1 };

            IBooking bookingDummy =
                BookingBuilder.Builder()
                              .CreateBookingByBookingType(true)
                              .ConnectToVoucher(voucherID)
                              .MarkAsStamp(false)
                              .PutAmount(theLossAmount)
                              .PutVoucherAmount(theLossAmount)
                              .SetIsBookingOnSoll(isStampAccountOnSoll)
                              .ConnectVatCodeID(skontoAccount.MWSTCodeID)
                              .ConnectVatCodeValueID(vatCodeValue.VatCodeValueID)
                              .WithMWSTPercent(vatCodeValue.VatPercent)
                              .ConnectToAccount(skontoAccount.AccountID)
                              .ToBooking();

            bookingDummy.InitWithValues(theLossAmount, theLossAmount, (decimal)vatCodeValue.VatPercent);
            bookingDummy.BookAmount = theLossAmount;

            bookingList.Add(
                CreateLossBookingWithoutVat(
                    voucherID, skontoAccount.AccountID, stampAccountID, !isStampAccountOnSoll, theLossAmount, 
                    bookingDummy));
            // Only the net entry is tied to the open voucher; the VAT entry is not.
            bookingList[0].OpenVoucherID = openVoucherID;

            if (vatCodeValue.VatCodeID != -1)
            {
                // Overpayment VAT is booked on the due account, whereas discount VAT uses the open
                // booking VAT account.
                _account vatAccount = vatCode2Account.GetDueAccount(vatCodeValue.VatCodeID);
                bookingList.Add(
                    CreateVatBookingForLoss(
                        voucherID, vatAccount.AccountID, stampAccountID, !isStampAccountOnSoll, bookingDummy.MWSTAmount, 
                        bookingDummy));
            }

            return bookingList;
        }

        /// <summary>
        /// The create vat booking for loss.
        /// </summary>
        /// <param name="voucherID">
        /// The voucher id.
        /// </param>
        /// <param name="stampaccountID">
        /// The stampaccount id.
        /// </param>
        /// <param name="gegenkontoID">
        /// The gegenkonto id.
        /// </param>
        /// <param name="isStampAccountOnSoll">
        /// The is stamp account on soll.
        /// </param>
        /// <param name="amountOfLoss">
        /// The amount of loss.
        /// </param>
        /// <param name="lossbookingdummy">
        /// The lossbookingdummy.
        /// </param>
        /// <returns>
        /// The <see cref="_booking"/>.
        /// </returns>
        private static _booking CreateVatBookingForLoss(
            int voucherID, 
            int stampaccountID, 
            int gegenkontoID, 
            bool isStampAccountOnSoll, 
            decimal amountOfLoss, 
            IBooking lossbookingdummy)
        {
            // VAT part of a discount or overpayment; it is not shown on the voucher.
            return new _booking
                {
                    AccountID = stampaccountID, 
                    GegenkontoID = gegenkontoID, 
                    ShownInVoucer = false, 
                    VoucherID = voucherID, 
                    VoucherAmount = amountOfLoss, 
                    BookAmount = amountOfLoss, 
                    PositionInVoucher = 1, 
                    IsSoll = isStampAccountOnSoll, 
                    VatCodeID = lossbookingdummy.VatCodeID, 
                    VatCodeValueID = lossbookingdummy.VatCodeValueID, 
                    IsStampAccount = false
                };
        }

        /// <summary>
        /// The make loss booking without vat.
        /// </summary>
        /// <param name="voucherID">
        /// The voucher id.
        /// </param>
        /// <param name="stampaccountID">
        /// The stampaccount id.
        /// </param>
        /// <param name="gegenkontoID">
        /// The gegenkonto id.
        /// </param>
        /// <param name="isStampAccountOnSoll">
        /// The is stamp account on soll.
        /// </param>
        /// <param name="amountOfLoss">
        /// The amount of loss.
        /// </param>
        /// <param name="lossbookingdummy">
        /// The lossbookingdummy.
        /// </param>
        /// <returns>
        /// The <see cref="_booking"/>.
        /// </returns>
        private static _booking CreateLossBookingWithoutVat(
            int voucherID, 
            int stampaccountID, 
            int gegenkontoID, 
            bool isStampAccountOnSoll, 
            decimal amountOfLoss, 
            IBooking lossbookingdummy)
        {
            // Net part of a discount or overpayment: VoucherAmount keeps the gross amount,
            // BookAmount is gross minus VAT, e.g. 1.19 gross at 19 % gives 1.00.
            return new _booking
                {
                    AccountID = stampaccountID, 
                    GegenkontoID = gegenkontoID, 
                    ShownInVoucer = true, 
                    VoucherID = voucherID, 
                    VoucherAmount = amountOfLoss, 
                    BookAmount = amountOfLoss - lossbookingdummy.MWSTAmount, 
                    PositionInVoucher = 1, 
                    IsSoll = isStampAccountOnSoll, 
                    VatCodeID = lossbookingdummy.VatCodeID, 
                    VatCodeValueID = lossbookingdummy.VatCodeValueID, 
                    IsStampAccount = false
                };
        }

        /// <summary>
        /// The construct main loss booking.
        /// </summary>
        /// <param name="voucherID">
        /// The voucher id.
        /// </param>
        /// <param name="openVoucherID">
        /// The open voucher id.
        /// </param>
        /// <param name="stampAccountID">
        /// The stamp account id.
        /// </param>
        /// <param name="gegenkontoID">
        /// The gegenkonto id.
        /// </param>
        /// <param name="isStampAccountOnSoll">
        /// The is stamp account on soll.
        /// </param>
        /// <param name="amountOfLoss">
        /// The amount of loss.
        /// </param>
        /// <returns>
        /// The <see cref="_booking"/>.
        /// </returns>
        private _booking ConstructMainLossBooking(
            int voucherID, 
            int openVoucherID, 
            int stampAccountID, 
            int gegenkontoID, 
            bool isStampAccountOnSoll, 
            decimal amountOfLoss)
        {
            // The account and counter account are swapped against the stamp booking and the side
            // is inverted, so the discount reverses part of the booked payment.
            return new _booking
                {
                    GegenkontoID = stampAccountID, 
                    ShownInVoucer = false, 
                    VoucherID = voucherID, 
                    VoucherAmount = amountOfLoss, 
                    BookAmount = amountOfLoss, 
                    AccountID = gegenkontoID, 
                    PositionInVoucher = 1, 
                    IsSoll = !isStampAccountOnSoll, 
                    VatCodeID = default(int?), 
                    VatCodeValueID = default(int?), 
                    IsStampAccount = false, 
                    OpenVoucherID = openVoucherID
                };
        }

        /// <summary>
        /// The construct voucher data.
        /// </summary>
        /// <param name="_voucher">
        /// The _voucher.
        /// </param>
        /// <param name="isTemplate">
        /// The is template.
        /// </param>
        /// <param name="stampAccount">
        /// The stamp account.
        /// </param>
        /// <param name="bookAccount">
        /// The book account.
        /// </param>
        /// <param name="vatcodevalueid">
        /// The vatcodevalueid.
        /// </param>
        /// <param name="totalAmount">
        /// The total amount.
        /// </param>
        /// <param name="isStampAccountOnSoll">
        /// The is stamp account on soll.
        /// </param>
        /// <returns>
        /// The construct voucher data.
        /// </returns>
        protected _Voucher ConstructVoucherData(
            _Voucher _voucher, bool isTemplate, _account stampAccount, _account bookAccount, int? vatcodevalueid, 
            decimal totalAmount, bool isStampAccountOnSoll)
        {
            // Changes and returns the passed voucher itself; no copy is made.
            _Voucher voucher = _voucher;
            voucher.AccountSollID = stampAccount.AccountID;
            voucher.AccountHabenID = bookAccount.AccountID;
            voucher.AccountSoll = stampAccount;
            voucher.SollAccount = stampAccount;
            voucher.HabenAccount = bookAccount;

            voucher.IsFreeBooking = false;
            voucher.IsInitial = false;
            voucher.IsTemplate = false;
            voucher.TotalAmount = totalAmount;
            // The payment voucher is stored as already closed with nothing open.
            voucher.IsClosed = true;
            voucher.OpenAmount = Decimal.Zero;
            voucher.VatCodeID = bookAccount.MWSTCodeID;
            voucher.VatCodeValueID = vatcodevalueid;

            return voucher;
        }

        #endregion

        /// <summary>
        /// The construct stamp booking.
        /// </summary>
        /// <param name="voucherID">
        /// The voucher id.
        /// </param>
        /// <param name="openVoucherID">
        /// The open voucher id.
        /// </param>
        /// <param name="stampAccountID">
        /// The stamp account id.
        /// </param>
        /// <param name="gegenkontoID">
        /// The gegenkonto id.
        /// </param>
        /// <param name="isStampAccountOnSoll">
        /// The is stamp account on soll.
        /// </param>
        /// <param name="vatCodeID">
        /// The vat code id.
        /// </param>
        /// <param name="vatCodeValueID">
        /// The vat code value id.
        /// </param>
        /// <param name="totalAmount">
        /// The total amount.
        /// </param>
        /// <returns>
        /// The construct stamp booking.
        /// </returns>
        protected _booking ConstructStampBooking(
            int voucherID, 
            int openVoucherID, 
            int stampAccountID, 
            int gegenkontoID, 
            bool isStampAccountOnSoll, 
            int vatCodeID, 
            int vatCodeValueID, 
            decimal totalAmount)
        {
            // Stamp booking for the whole amount with no VAT; the VAT codes passed in are not
            // used.
            return new _booking
                {
                    AccountID = stampAccountID, 
                    GegenkontoID = gegenkontoID, 
                    ShownInVoucer = true, 
                    VoucherID = voucherID, 
                    VoucherAmount = totalAmount, 
                    BookAmount = totalAmount, 
                    PositionInVoucher = 1, 
                    IsSoll = isStampAccountOnSoll, 
                    VatCodeID = default(int?), 
                    VatCodeValueID = default(int?), 
                    OpenVoucherID = openVoucherID, 
                    IsStampAccount = true
                };
        }

        /// <summary>
        ///     The dispose.
        /// </summary>
        public void Dispose()
        {
            if (!this.IsDisposed)
            {
                this.booker = null;
                this.IsDisposed = true;
            }

            // The class has no finalizer, so this call only follows the usual dispose pattern.
            GC.SuppressFinalize(this);
        }
    }
}
