using System;
using Alviro.Buchhaltung.Interfaces;

namespace Alviro.Buchhaltung.Vouchers.Classes
{
    /// <summary>
    /// Keeps what the user typed into an outgoing voucher (text, date, address, payment term) when
    /// he switches to another outgoing voucher type before booking, and fills it into the new one.
    /// </summary>
    internal class RecentOutgoingVouchersDataCollector
    {
        bool hasData;
        string text;
        DateTime date;
        int addressID;
        byte zahlungszielTage;

        /// <summary>
        /// The delegate that fills the kept data into the voucher of an outgoing form (null for any
        /// other form).
        /// </summary>
        public StateVoucherDelegate FilterLoadingForm(Alviro.Interfaces.IVoucherForm form)
        {
            if (!(form is IOutgoingVoucherForm))
                return null;
            return voucher =>
            {
                if (hasData && !voucher.IsBooked && !voucher.IsCreatedFromTemplate)
                {
                    voucher.VoucherText = text;
                    voucher.VoucherDate = date;
                    voucher.AddressID = addressID;
                    voucher.ZahlungszielTage = zahlungszielTage;
                }
            };
        }

        /// <summary>
        /// The delegate that keeps the data of the unbooked voucher of an outgoing form.
        /// </summary>
        public StateVoucherDelegate FilterUnloadingForm(Alviro.Interfaces.IVoucherForm form)
        {
            if (!(form is IOutgoingVoucherForm))
                return null;
            return voucher =>
            {
                if (voucher != null && !voucher.IsBooked)
                {
                    text = voucher.VoucherText;
                    date = voucher.VoucherDate;
                    addressID = voucher.AddressID;
                    zahlungszielTage = voucher.ZahlungszielTage;
                    hasData = true;
                }
            };
        }

        public void Clear()
        {
            hasData = false;
        }
    }
}
