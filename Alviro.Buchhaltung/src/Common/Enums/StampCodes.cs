namespace Alviro.Common.Enums
{
    /// <summary>
    /// The kind of a voucher's stamp: the social insurance and the tax office are creditors whose
    /// paid vouchers lead to their payment (F3) like invoices.
    /// </summary>
    public enum StampCodes
    {
        None,
        Versicherung,
        Steueramt
    }
}
