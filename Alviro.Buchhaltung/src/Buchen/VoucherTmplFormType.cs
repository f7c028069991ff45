/*
 * Two-value enum of template form kinds: FREIEBUCHUNG and VOUCHERFORM.
 */
namespace Alviro.Buchhaltung.Buchen
{
    public enum VoucherTmplFormType
    {
        FREIEBUCHUNG,
        VOUCHERFORM
    }
}
