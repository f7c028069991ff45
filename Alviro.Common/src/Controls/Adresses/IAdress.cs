namespace Alviro.Common.Controls.Adresses
{
    /// <summary>
    /// One address. The address screens bind its properties by name (CompanyName, Anrede, Vorname,
    /// Name, Strasse, Num, Land, PLZ, Ort, Postfach, PostPLZ, PostOrt, Telefon, IsCompany,
    /// IsCustomer, IsEmployee, IsSupplier, IsPostfactMain).
    /// </summary>
    public interface IAdress
    {
        int AddressID { get; }
        string GetFormatedAddressString();
        string GetSimpleFormatedAddressString();
    }
}
