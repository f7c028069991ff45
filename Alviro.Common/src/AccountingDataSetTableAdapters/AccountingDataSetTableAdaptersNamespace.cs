namespace Alviro.Common.AccountingDataSetTableAdapters
{
    /// <summary>
    /// Namespace of the accounting data set's table adapters; the template storing strategy
    /// imports it.
    /// </summary>
    internal static class AccountingDataSetTableAdaptersNamespace
    {
    }
}
