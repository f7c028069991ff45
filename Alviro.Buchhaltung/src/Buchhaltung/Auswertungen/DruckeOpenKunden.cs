using Alviro.Common.Controls.Adresses;

namespace Alviro.Buchhaltung.Buchhaltung.Auswertungen
{
    /// <summary>
    /// The filter of the open customer items: the open supplier items' dialog with the customer
    /// texts (the address list opens with the person type given).
    /// </summary>
    public class DruckeOpenKunden : DruckeOpenLiefer
    {
        public DruckeOpenKunden(PersonType personType)
            : base(personType)
        {
            Controls.Find("txtKunde", true)[0].Text = "Kunden";
            this.Text = "Offene Kunden : Filter";
        }
    }
}
