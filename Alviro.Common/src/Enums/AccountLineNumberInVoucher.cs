namespace Alviro.Common.Enums
{
    /// <summary>
    /// The line of a voucher a booking belongs to; the value is the booking's PositionInVoucher.
    /// The code names each line under several names, so they are aliases of one value: the stamp
    /// account shares position 1 with the first line (the Soll list of a money transfer), the
    /// second line is the transaction way (the Haben list of a money transfer).
    /// </summary>
    public enum AccountLineNumberInVoucher
    {
        FirstLine = 1,
        First = FirstLine,
        Line1 = FirstLine,
        FIRST_LINE = FirstLine,
        StampAccount = FirstLine,
        Soll = FirstLine,
        SecondLine = 2,
        Second = SecondLine,
        Line2 = SecondLine,
        SECOND_LINE = SecondLine,
        TransactionWay = SecondLine,
        Haben = SecondLine,
        ThirdLine = 3,
        Line3 = ThirdLine,
        THRID_LINE = ThirdLine
    }
}
