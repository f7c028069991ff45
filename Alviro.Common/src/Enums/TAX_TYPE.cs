using System;

namespace Alviro.Common.Enums
{
    /// <summary>
    /// Whether the company accounts for VAT at all.
    /// </summary>
    public enum TAX_TYPE
    {
        KEINE = 0,
        Abrechnung = 1
    }
}
