/*
 * Handles F6: moves the focused line on to its account's next VAT rate and redraws the lines; a
 * form without a lines grid, no focused line or no next rate is left unchanged.
 */
using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using Alviro.Buchhaltung.Interfaces;

namespace Alviro.Buchhaltung.Vouchers.Commands
{
    /// <summary>
    /// F6: the line under the cursor takes the next rate of its account's VAT code.
    /// </summary>
    public class ChangeMWSTValueCommand : ICommand
    {
        public void Execute(IFormWithCircleContainers form)
        {
            IBookingLinesForm linesForm = form as IBookingLinesForm;
            IBooking booking = linesForm == null ? null : linesForm.FocusedBooking;
            if (booking == null)
                return;

            _vatCodeValue next = VatCodeValuesLoader.GetNextVatCodeValueForAccount(booking.AccountID, booking.VatCodeValueID);
            if (next == null)
                return;

            // The ID and the percent are copied together so the line's rate matches its code
            // value.
            booking.VatCodeValueID = next.VatCodeValueID;
            booking.MWSTPercent = next.VatPercent;
            linesForm.RefreshLines();
        }
    }
}
