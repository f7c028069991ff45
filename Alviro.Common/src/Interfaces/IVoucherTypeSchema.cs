namespace Alviro.Common.Interfaces
{
    /// <summary>
    /// A voucher type of the catalogue: its ID, the name of its form (Ref), the side of its stamp
    /// account, the accounts proposed for each line and its report.
    /// </summary>
    public interface IVoucherTypeSchema
    {
        int ID { get; }
        string Ref { get; }
        string StampText { get; }
        string ReportName { get; }
        string FirstLine { get; }
        string SecondLine { get; }
        string ThirdLine { get; }
        bool IsStampAccountOnSoll { get; }
    }
}
