/*
 * Storing rule for the booking text. Null or empty text fails with the empty-text message, and
 * text over 100 characters fails with the length message.
 */
namespace Alviro.Buchhaltung.Vouchers.VoucherStoringRules
{
    public class VoucherTextRule : IVoucherStoringRule
    {
        private string Text = string.Empty;

        private string _ErrorMessage;

        public string ErrorMessage { get { return _ErrorMessage; } }

        public VoucherTextRule( string text )
        {
            Text = text;
        }

        public bool Check( )
        {
            // Set again on each call so ErrorMessage matches the latest Check. It is null before
            // the first call.
            _ErrorMessage = "Der Buchungstext ist leer.";

            if( Text == null ) { return false; }

            if( Text.Length <= 0 ) { return false; }

            if( Text.Length > 100 )
            {
                _ErrorMessage = "Der Buchungstext darf 100 Zeichen nicht überschreiten.";
                return false;
            }

            return true;
        }
    }
}
