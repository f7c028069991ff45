using System;
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Vouchers.Classes;
using Alviro.Common.Constants;
using DataAccess;

namespace Alviro.Buchhaltung.Vouchers.ExtentionMethods
{
    public static class IFormWithCircleContainersExtensionMethods
    {
        /// <summary>
        /// Builds the form's two switches: the booking kind of the lines (Brutto, Netto; only
        /// "Ohne Steuer" for a company without VAT) and the account list (Wichtige Konten, Alle
        /// Konten). Each calls its action when it moves on.
        /// </summary>
        public static void InitContainers(this IFormWithCircleContainers form, Action bruttoMoved, Action accountListMoved)
        {
            form.bruttoContainer = new ItemsIterator(bruttoMoved);
            if (@global.CurrentCompany.IsOhneSteuer)
            {
                form.bruttoContainer.Add(VouchersConstants.OhneSteuer);
            }
            else
            {
                form.bruttoContainer.Add(VouchersConstants.Brutto);
                form.bruttoContainer.Add(VouchersConstants.Netto);
            }

            form.accountListContainer = new ItemsIterator(accountListMoved);
            form.accountListContainer.Add(VouchersConstants.Short_list);
            form.accountListContainer.Add(VouchersConstants.Full_list);
        }
    }
}
