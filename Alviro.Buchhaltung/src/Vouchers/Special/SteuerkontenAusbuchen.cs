/*
 * Shows a voucher form headed "Steuerkonten ausbuchen", built on a base form without detail rows.
 * Both constructors pass the fixed type name to the base form. ShowVoucher lets the base display
 * the voucher first, then sets both headings and switches the stamp account.
 */
using Alviro.Buchhaltung.Business;
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Vouchers.Salary;
using Alviro.Common;

using DataAccess;
using DataAccess.Interfaces;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using StructureMap;


namespace Alviro.Buchhaltung.Vouchers.Special
{
    public class SteuerkontenAusbuchen : BaseVoucherFormWithoutDetails
    {
        private const string VoucherTypeName = "SteuerkontenAusbuchen";

        public SteuerkontenAusbuchen()
            : base(SteuerkontenAusbuchen.VoucherTypeName, (IVoucherItem)null)
        {
        }

        public SteuerkontenAusbuchen(IVoucherItem _voucher)
            : base(SteuerkontenAusbuchen.VoucherTypeName, _voucher)
        {
        }

        public override void ShowVoucher(StateVoucherDelegate loadOutgoingVoucherDelegate)
        {
            // The captions and stamp are set after this call, so they replace any values the base
            // method assigns to them.
            base.ShowVoucher(loadOutgoingVoucherDelegate);
            lbCaption.Text = "Steuerkonten ausbuchen";
            lbTableCaption.Text = "Steuerkonten die umgebucht werden";
            ChangeStamp(Alviro.Common.Constants.StampAccountConstants.SteuerKontenAusbuchenStampAccount);
        }


    }
}
