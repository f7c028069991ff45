namespace Alviro.Buchhaltung.Vouchers.VoucherStoringRules
{
    /// <summary>
    /// Rule that passes only when a stamp account number is given and parses as an integer.
    /// </summary>
    public class StampAccountShouldBeChecked : IVoucherStoringRule
    {
        /// <summary>
        /// Stamp account number
        /// </summary>
        private string StampAccountNumber = string.Empty;

        /// <summary>
        /// Initializes new instance of StampAccountShouldBeChecked class
        /// </summary>
        /// <param name="stampAccount">Stamp account number</param>
        public StampAccountShouldBeChecked( string stampAccount )
        {
            StampAccountNumber = stampAccount;
        }

        #region IVoucherStoringRule Members

        /// <summary>
        /// Gets the error message
        /// </summary>
        public string ErrorMessage { get { return "Es ist kein Zahlungsstempel ausgewählt."; } }

        /// <summary>
        /// Checks validness of data
        /// </summary>
        /// <returns>If the data is valid returns true, otherwise false</returns>
        public bool Check( )
        {
            if( string.IsNullOrEmpty( StampAccountNumber ) ) { return false; }

            int val = 0;

            // Account numbers are numeric, so text such as "12a" fails here.
            if ( !int.TryParse( StampAccountNumber, out val ) ) { return false; }

            return true;
        }

        #endregion
    }
}
