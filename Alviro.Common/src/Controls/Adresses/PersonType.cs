namespace Alviro.Common.Controls.Adresses
{
    /// <summary>
    /// Role of an address. The code names some roles under several names; they are aliases of one
    /// value, so every spelling selects the same rows.
    /// </summary>
    public enum PersonType
    {
        ANY = 0,
        All = ANY,
        CUSTOMER = 1,
        Customer = CUSTOMER,
        Client = CUSTOMER,
        SUPPLIER = 2,
        Supplier = SUPPLIER,
        Lieferant = SUPPLIER,
        liefer = SUPPLIER,
        EMPLOYEE = 3,
        MARKED = 4,
        Empfaenger = 5,
        None = 6
    }
}
