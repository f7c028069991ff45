namespace Alviro.Buchhaltung.Interfaces
{
    /// <summary>
    /// A voucher form with voucher lines (the forms the F6, F7 and F9 commands work on).
    /// </summary>
    public interface ISimpleVoucherForm
    {
    }
}
