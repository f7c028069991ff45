using System;
using DataAccess;

namespace Alviro.Buchhaltung.Vouchers.VoucherStoringRules
{
    /// <summary>
    /// Rule that passes only when the voucher date lies within the active fiscal year.
    /// </summary>
    public class VoucherDateShouldBeInTheCurrentYear : IVoucherStoringRule
    {
        /// <summary>
        /// Voucher date
        /// </summary>
        private DateTime VoucherDate;

        /// <summary>
        /// Current year
        /// </summary>
        private _viewYear CurrentYear;

        /// <summary>
        /// Initializes a new instance of the VoucherDateShouldBeInTheCurrentYear class
        /// </summary>
        /// <param name="voucherDate">Voucher date</param>
        /// <param name="currentYear">Current year</param>
        public VoucherDateShouldBeInTheCurrentYear( DateTime voucherDate, _viewYear currentYear )
        {
            VoucherDate = voucherDate;
            CurrentYear = currentYear;
        }

        #region IVoucherStoringRule Members

        ///<summary>
        ///Gets error message
        ///</summary>
        public string ErrorMessage { get { return "Das Buchungsdatum liegt ausserhalb des aktiven Jahres."; } }

        ///<summary>
        ///Checks validness
        ///</summary>
        ///<returns>Whether it's valid or not</returns>
        public bool Check( )
        {
            // Without an active year no date can be valid.
            if( CurrentYear == null ) { return false; }

            // Both bounds are inclusive, so the first and last day of the year pass; a time part
            // on YearTo would make the last day pass only up to that time.
            return ( VoucherDate <= CurrentYear.YearTo && VoucherDate >= CurrentYear.YearFrom );
        }
        #endregion
    }
}
