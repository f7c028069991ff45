namespace DataAccess.Buchhaltung.MWST
{
    /// <summary>
    /// The VAT periods of the effective method that the forms treat apart: the last quarter, whose
    /// settlement combines with the year, and the year-end reconciliation ("5. Jahresende").
    /// </summary>
    public enum MWSTPeriod
    {
        Combined = 4,
        JahresAbstimmung = 5
    }
}
