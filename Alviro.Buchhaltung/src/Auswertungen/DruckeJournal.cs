using System;
using System.Windows.Forms;
using Alviro.Common.Utils;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;

namespace Alviro.Buchhaltung.Auswertungen
{
    /// <summary>
    /// Voucher range, period and layout of the printed journal; after OK the print panel reads them
    /// from the static members.
    /// </summary>
    public partial class DruckeJournal : Form
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        public static int voucherNumFrom;
        public static int voucherNumTo;
        public static DateTime dateFrom;
        public static DateTime dateTo;
        public static bool isWithMwstDetails;
        public static string reportFileName = "Journal.rdlc";

        public DruckeJournal()
        {
            InitializeComponent();
            // Every voucher booked so far in the whole fiscal year is proposed.
            CurrentYear cy = new CurrentYear();
            txtVon.Text = "1";
            txtBis.Text = (VouchersStorage.GetNextFreeVoucherNumber() - 1).ToString();
            dtDatumFrom.Value = cy.YearFrom;
            dtDatumTo.Value = cy.YearTo;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Filter();
        }

        private void Filter()
        {
            int from, to;
            if (!int.TryParse(txtVon.Text, out from) || !int.TryParse(txtBis.Text, out to) || from > to)
            {
                MsgBox.WarningBox("Bitte geben Sie einen gültigen Belegbereich ein, z.B. 1 bis 20.");
                return;
            }
            if (dtDatumFrom.Value.Date > dtDatumTo.Value.Date)
            {
                MsgBox.WarningBox("Das Datum von liegt nach dem Datum bis.");
                return;
            }
            voucherNumFrom = from;
            voucherNumTo = to;
            dateFrom = dtDatumFrom.Value.Date;
            dateTo = dtDatumTo.Value.Date.AddDays(1).AddSeconds(-1);
            isWithMwstDetails = chbMwstDetails.Checked;
            // The lines with VAT details are bookings, not vouchers, so they need their own layout.
            reportFileName = isWithMwstDetails ? "JournalMitMwst.rdlc" : "Journal.rdlc";
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Escape cancels and Return submits like OK.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
            {
                switch (keyData)
                {
                    case Keys.Escape:
                        DialogResult = DialogResult.Cancel; Close();
                        break;
                    case Keys.Return:
                        Filter();
                        break;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
