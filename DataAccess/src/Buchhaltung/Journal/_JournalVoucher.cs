using System;

namespace DataAccess
{
    /// <summary>
    /// One line of the journal grid: a voucher, or one of its positions or booking rows. The line
    /// keeps the voucher it shows; Text (and VoucherNum in admin mode) are edited in the grid.
    /// </summary>
    public class _JournalVoucher
    {
        private readonly _Voucher voucher;
        private readonly _account soll, haben;

        public _JournalVoucher(_Voucher voucher)
            : this(voucher, null, voucher.SollAccount ?? KontoplanSrv.GetAccountByID(voucher.AccountSollID),
                   voucher.HabenAccount ?? KontoplanSrv.GetAccountByID(voucher.AccountHabenID), voucher.TotalAmount, null)
        {
        }

        /// <summary>
        /// A line of the voucher: a booking row (booking) between the two accounts over amount, or
        /// the voucher itself (booking null). vatPercent null takes the voucher's VAT rate.
        /// </summary>
        internal _JournalVoucher(_Voucher voucher, _booking booking, _account soll, _account haben, decimal amount, float? vatPercent)
        {
            this.voucher = voucher;
            this.soll = soll;
            this.haben = haben;
            VoucherID = voucher.VoucherID;
            BookingID = booking == null ? 0 : booking.BookingID;
            OpenVoucherID = booking == null ? 0 : booking.OpenVoucherID ?? 0;
            VoucherNum = voucher.VoucherNum;
            Text = voucher.Text;
            CreatedDate = voucher.CreatedDate;
            TotalAmount = amount;
            OpenAmount = voucher.OpenAmount;
            SollAccountStr = soll == null ? String.Empty : soll.GetFormatedAccountString();
            HabenAccountStr = haben == null ? String.Empty : haben.GetFormatedAccountString();
            if (vatPercent == null && voucher.MWSTCode != null && voucher.IsWithMwst)
                vatPercent = voucher.MWSTCode.VatPercent;
            VatPercentStr = vatPercent == null ? String.Empty : String.Format("{0:0.0#}%", vatPercent);
            IsClosed = voucher.IsClosed;
            IsStorno = voucher.IsStorno;
            IsStorniert = voucher.IsStorniert;
            IsInitial = voucher.IsInitial;
            IsFreeBooking = voucher.IsFreeBooking;
        }

        public int VoucherID { get; private set; }
        public int BookingID { get; private set; }
        public int OpenVoucherID { get; set; }
        public int VoucherNum { get; set; }
        public string VoucherNumHid { get { return VoucherNum.ToString(); } }
        public string Text { get; set; }
        public DateTime CreatedDate { get; private set; }
        public string SollAccountStr { get; private set; }
        public string HabenAccountStr { get; private set; }
        public string CustomerAddressStr { get; internal set; }
        public string VatPercentStr { get; private set; }
        public decimal TotalAmount { get; private set; }
        public decimal OpenAmount { get; set; }
        public bool IsClosed { get; private set; }
        public bool IsStorno { get; private set; }
        public bool IsStorniert { get; internal set; }
        public bool IsInitial { get; private set; }
        public bool IsFreeBooking { get; private set; }

        /// <summary>
        /// The voucher as the line shows it: its number, text and state, with the line's accounts
        /// and amount.
        /// </summary>
        public _Voucher CreateVoucher()
        {
            _Voucher result = _Voucher.From(voucher);
            result.SollAccount = soll;
            result.HabenAccount = haben;
            result.MWSTCode = voucher.MWSTCode;
            result.VoucherNum = VoucherNum;
            result.Text = Text;
            result.TotalAmount = TotalAmount;
            result.OpenAmount = OpenAmount;
            result.IsStorniert = IsStorniert;
            return result;
        }
    }
}
