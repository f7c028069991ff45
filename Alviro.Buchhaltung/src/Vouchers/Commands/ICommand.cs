using Alviro.Buchhaltung.Interfaces;
using DataAccess.Buchhaltung.Buchen;

namespace Alviro.Buchhaltung.Vouchers.Commands
{
    /// <summary>
    /// The action of a hotkey of the voucher forms, registered under the key's name (F6, F7, F9).
    /// </summary>
    public interface ICommand
    {
        void Execute(IFormWithCircleContainers form);
    }

    /// <summary>
    /// A voucher form with a grid of lines: the line the cursor is on (null on none) and showing
    /// the lines again after one changed.
    /// </summary>
    public interface IBookingLinesForm : IFormWithCircleContainers
    {
        IBooking FocusedBooking { get; }

        void RefreshLines();
    }
}
