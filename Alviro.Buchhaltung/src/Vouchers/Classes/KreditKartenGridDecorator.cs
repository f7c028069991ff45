/*
 * Connects a VoucherGridView to the logic for entering payment amounts against open bookings. The
 * constructor subscribes to the grid's ValidatingEditor, CellValueChanging and DoubleClick events.
 * Validation rejects an entered amount larger in magnitude than the booking's open Amount. While a
 * cell changes, a smaller amount is passed with the voucher amount to the skonto callback. Dispose
 * only clears the stored references and sets a flag.
 */
namespace Alviro.Buchhaltung.Vouchers.Classes
{
    using System;
    using Alviro.Common.ExtensionMethods;
    using Alviro.Common.Utils;
    using Alviro.Controls;
    using DataAccess.Buchhaltung.Buchen.Bookings;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    internal class KreditKartenGridDecorator : IDisposable
    {
        private VoucherGridView grid;
        private Action<decimal, decimal> controlSkontoPanel;
        private bool isDisposed;

        public KreditKartenGridDecorator(VoucherGridView _grid, Action<decimal, decimal> _controlSkontoPanel, Action onDoubleClick)
        {
            this.grid = _grid;
            this.controlSkontoPanel = _controlSkontoPanel;

            this.grid.ValidatingEditor += this.VoucherGridView1_ValidatingEditor;
            this.grid.CellValueChanging += this.VoucherGridView1_CellValueChanging;
            // Every double-click calls onDoubleClick, and the sender and arguments are ignored.
            this.grid.DoubleClick += (sender, e) => onDoubleClick();
        }

        /// <summary>
        /// Handles the ValidatingEditor event of the voucherGridView1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs"/> instance containing the event data.</param>
        private void VoucherGridView1_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            IOpenBooking openBooking = this.grid.GetSelectedRow<IOpenBooking>();
            // The value 0.1 is excluded by the last condition, so an entry of exactly 0.1 is never
            // rejected.
            decimal zahlbetrag = 0.1M;

            // For example, with an Amount of -50 and an entry of 60, the check 50 < 60 holds. The
            // editor is marked invalid and BookAmount is reset to -50.
            if (openBooking != null
                && e.Value != null
                && decimal.TryParse(e.Value.ToString(), System.Globalization.NumberStyles.Float, FormatProvider.numberFormat2DigitsAfterDot, out zahlbetrag)
                && Math.Abs(openBooking.Amount) < Math.Abs(zahlbetrag) 
                && zahlbetrag != 0.1M)
            {
                MsgBox.ErrorBox("Der Zahlungsbetrag ist höher als der offene Betrag.");
                e.Valid = false;
                openBooking.BookAmount = openBooking.Amount;
            }
        }

        /// <summary>
        /// Handles the CellValueChanging event of the voucherGridView1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs"/> instance containing the event data.</param>
        private void VoucherGridView1_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // Reads the row that is changing by its handle instead of the selected row.
            IOpenBooking openBooking = this.grid.GetRow(e.RowHandle).As<IOpenBooking>();
            decimal zahlbetrag = 0.1M;

            if (openBooking != null
                && e.Value != null 
                && decimal.TryParse(e.Value.ToString(), System.Globalization.NumberStyles.Float, FormatProvider.numberFormat2DigitsAfterDot, out zahlbetrag))
            {
                // For example, with an Amount of 100 and an entry of 97, the callback receives
                // VoucherAmount and 97. An entry of 100 or more skips the callback.
                if (Math.Abs(openBooking.Amount) > Math.Abs(zahlbetrag) && zahlbetrag != 0.1M)
                {
                    // A BookAmount within 0.01 of VoucherAmount is snapped to VoucherAmount
                    // exactly.
                    if (Math.Abs(openBooking.BookAmount - openBooking.VoucherAmount) < 0.01M)
                    {
                        openBooking.BookAmount = openBooking.VoucherAmount;
                    }

                    this.controlSkontoPanel(openBooking.VoucherAmount, zahlbetrag);
                }

                // Runs after every successful parse, including amounts that skip the skonto
                // callback.
                this.grid.RefreshEditor(true);
            }
        }

        public void Dispose()
        {
            // clean resources
            if (!isDisposed)
            {
                grid = null;
                controlSkontoPanel = null;
                isDisposed = true;
                GC.SuppressFinalize(this);
            }
        }
    }
}
