/*
 * Holds three string fields describing a company address, each initialised to an empty string on
 * construction so none starts out null.
 */
namespace Alviro.Common.Controls.Adresses
{
    public class CompanyAdress
    {
        public string CompanyName { get; set; }
        public string PlzOrt { get; set; }
        public string StrasseNum { get; set; }

        public CompanyAdress()
        {
            this.CompanyName = string.Empty;
            this.PlzOrt = string.Empty;
            this.StrasseNum = string.Empty;
        }
    }
}
