using System;

namespace DataAccess
{
    /// <summary>
    /// The head of an account statement: the account range and the dates it covers.
    /// </summary>
    public class AuszugCommon
    {
        public int AccountNumFrom { get; set; }

        public int AccountNumTo { get; set; }

        public DateTime DateFrom { get; set; }

        public DateTime DateTo { get; set; }
    }
}
