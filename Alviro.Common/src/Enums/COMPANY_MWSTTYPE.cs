using System;

namespace Alviro.Common.Enums
{
    /// <summary>
    /// VAT accounting method: soll (agreed, "vereinbart"), ist and vereinnahmt (received).
    /// VEREIBART and ZAHLUNGSEINGANG are aliases of soll and vereinnahmt.
    /// </summary>
    public enum COMPANY_MWSTTYPE
    {
        soll = 0,
        VEREIBART = soll,
        ist = 1,
        vereinnahmt = 2,
        ZAHLUNGSEINGANG = vereinnahmt,
        Saldosteuer = 3,
        Private = 4
    }
}
