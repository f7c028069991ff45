namespace DataAccess.Buchhaltung.MWST
{
    /// <summary>
    /// Whether a VAT form may be printed definitively (and its period closed), and why not. The
    /// forms name the condition by the kind of period, the VAT screen by its warning, so the
    /// forms' names are aliases of the screen's: the last regular period (PeriodBound, Saldosatz
    /// semester 2) warns that later bookings need a year-end reconciliation, the year-end
    /// reconciliation (YearBound, Saldosatz period 3) that no booking can follow, every other
    /// period passes without a warning.
    /// </summary>
    public enum MWSTPrintingConditions
    {
        SuccessfullyPassed,
        FutureConflict,
        PreviousConflict,
        Forbidden = SuccessfullyPassed,
        NotAllowedPeriod = SuccessfullyPassed,
        PeriodBound = FutureConflict,
        Saldosatz_NotClosedPeriod2 = FutureConflict,
        YearBound = PreviousConflict,
        Saldosatz_NotClosedPeriod3 = PreviousConflict
    }
}
