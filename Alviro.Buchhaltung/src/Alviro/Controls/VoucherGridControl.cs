using DevExpress.XtraGrid;

namespace Alviro.Controls {
    /// <summary>
    /// The lines grid of the voucher forms: a grid whose view is a VoucherGridView (the designer
    /// may set its own one as MainView).
    /// </summary>
    public class VoucherGridControl : GridControl {
        public VoucherGridControl() {
            MainView = new VoucherGridView(this);
        }
    }
}
