using System;
using System.Linq;

namespace DataAccess
{
    /// <summary>
    /// A voucher as the voucher print and the invoice lists show it: its figures, what is still
    /// open, the due date, the address on one line and the stamp account's number.
    /// </summary>
    public class RptVoucher
    {
        public RptVoucher(string stampAccountNumber, _Voucher voucher)
        {
            StampAccountNumber = stampAccountNumber;
            VoucherID = voucher.VoucherID;
            VoucherNum = voucher.VoucherNum;
            CreatedDate = voucher.CreatedDate;
            DueDate = voucher.CreatedDate.AddDays(voucher.ZahlungszielTage);
            Text = voucher.Text;
            TotalAmount = voucher.TotalAmount;
            TotalMWST = voucher.TotalMWST;
            OpenAmount = voucher.OpenAmount;
            IsClosed = voucher.IsClosed;
            if (voucher.AddressID != null)
            {
                using (AlviroDataContext dc = FinanzData.Context())
                {
                    _address address = dc._addresses.FirstOrDefault(a => a.AddressID == voucher.AddressID.Value);
                    Address = address == null ? String.Empty : address.GetFormatedAddressString();
                }
            }
        }

        public String StampAccountNumber { get; set; }

        public int VoucherID { get; set; }

        public int VoucherNum { get; set; }

        public DateTime CreatedDate { get; set; }

        public DateTime DueDate { get; set; }

        public String Text { get; set; }

        public String Address { get; set; }

        public decimal TotalAmount { get; set; }

        public decimal TotalMWST { get; set; }

        public decimal OpenAmount { get; set; }

        public bool IsClosed { get; set; }
    }
}
