namespace Alviro.Buchhaltung.Interfaces
{
    /// <summary>
    /// A form of an outgoing voucher: its typed text, date and address are kept when the user
    /// switches to another outgoing type (RecentOutgoingVouchersDataCollector).
    /// </summary>
    public interface IOutgoingVoucherForm
    {
    }
}
