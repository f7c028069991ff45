using System;

namespace DataAccess
{
    /// <summary>
    /// The kind of trial balance printed, as its title shows it.
    /// </summary>
    public class SaldolisteType
    {
        public String TypeName { get; set; }
    }
}
