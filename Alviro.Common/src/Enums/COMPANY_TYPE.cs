using System;

namespace Alviro.Common.Enums
{
    /// <summary>
    /// VAT set-up of a company. The code names each kind under several names; they are aliases of
    /// one value, so every spelling compares equal and ToString gives the same IoC key on both sides.
    /// </summary>
    public enum COMPANY_TYPE
    {
        Normal = 0,
        NETTO = Normal,
        MWST = Normal,
        Saldosatz = 1,
        SALDO = Saldosatz,
        Mwst_Saldo = Saldosatz,
        OhneSteuer = 2,
        NOTAX = OhneSteuer,
        Nomwst = OhneSteuer,
        PRIVAT = 3,
        QUAVIRIX_IMPORT = 4
    }
}
