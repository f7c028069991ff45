/*
 * One rule: Check returns a bool and ErrorMessage supplies its text.
 */
namespace Alviro.Buchhaltung.Vouchers.VoucherStoringRules
{
    public interface IVoucherStoringRule
    {
        bool Check();
        string ErrorMessage { get; }
    }
}
