/*
 * A filter dialog for the account statement that collects an account number range and a date
 * period, proposing 1000 to 9999 over the current fiscal year. Filter runs on OK or Return. It
 * checks that both ranges parse and are in order, writes them to static fields and closes with
 * DialogResult.OK. The values live in the static fields, not in the instance, so they outlast the
 * dialog. On invalid input a warning is shown and no field is written.
 */
using System;
using System.Windows.Forms;
using Alviro.Common.Utils;
using DataAccess;

namespace Alviro.Buchhaltung.Auswertungen
{
    /// <summary>
    /// Account range and period of the account statement; after OK the print panel reads them from
    /// the static members.
    /// </summary>
    public partial class DruckeKontoauszug : Form
    {
        /// <summary>
        /// These are the key-down message codes, plain and with Alt, and all other messages go
        /// straight to the base handling.
        /// </summary>
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        public static int accountNumFrom;
        public static int accountNumTo;
        public static DateTime dateFrom;
        public static DateTime dateTo;
        public static string reportFileName = "Kontoauszug.rdlc";

        public DruckeKontoauszug()
        {
            InitializeComponent();
            // Every account over the whole fiscal year is proposed.
            CurrentYear cy = new CurrentYear();
            txtVon.Text = "1000";
            txtBis.Text = "9999";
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
            // Both bounds must parse as integers and from must not exceed to, while equal bounds,
            // e.g. 1020 to 1020, select a single account.
            if (!int.TryParse(txtVon.Text, out from) || !int.TryParse(txtBis.Text, out to) || from > to)
            {
                MsgBox.WarningBox("Bitte geben Sie einen gültigen Kontobereich ein, z.B. 1000 bis 1099.");
                return;
            }
            // Only the calendar days are compared, so a from and to on the same day pass.
            if (dtDatumFrom.Value.Date > dtDatumTo.Value.Date)
            {
                MsgBox.WarningBox("Das Datum von liegt nach dem Datum bis.");
                return;
            }
            accountNumFrom = from;
            accountNumTo = to;
            // Whole days: 1.1. to 31.3. runs from 00:00:00 to 23:59:59.
            dateFrom = dtDatumFrom.Value.Date;
            dateTo = dtDatumTo.Value.Date.AddDays(1).AddSeconds(-1);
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
