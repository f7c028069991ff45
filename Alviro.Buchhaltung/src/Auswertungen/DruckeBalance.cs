/*
 * A filter dialog for the balance sheet report that lets the user take either the end of the
 * current fiscal year or a day inside it as the cut-off. Filter runs on OK or Return. It checks
 * the choice, sets DatePeriod.dateTo, ReportName and InsertPageBreak, and closes with
 * DialogResult.OK, after which the caller reads those properties. DatePeriod.dateFrom keeps the
 * fiscal year start set in the constructor.
 */
using System;
using System.Windows.Forms;
using Alviro.Common.Utils;
using DataAccess;

namespace Alviro.Buchhaltung.Auswertungen
{
    public partial class DruckeBalance : Form
    {
        /// <summary>
        /// These are the key-down message codes, plain and with Alt, and ProcessCmdKey reacts only
        /// to them.
        /// </summary>
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        public DatePeriod DatePeriod { get; private set; }
        public string ReportName { get; private set; }
        public bool InsertPageBreak { get; private set; }

        /// <summary>
        /// These are the fiscal year bounds, read by the constructor and again by Filter to check
        /// the chosen day.
        /// </summary>
        private readonly CurrentYear cy = new CurrentYear();

        public DruckeBalance()
        {
            InitializeComponent();

            // The balance sheet defaults to the end of the current fiscal year.
            DatePeriod = new DatePeriod
            {
                dateFrom = cy.YearFrom,
                dateTo = cy.YearTo
            };
            ReportName = "Bilanz.rdlc";
            // The picker starts at the year end, so switching to Datum proposes the same cut-off
            // as the default.
            dtDatumTo.Value = cy.YearTo;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Filter();
        }

        private void Filter()
        {
            if (rdbDatum.Checked)
            {
                // The balance on a day takes in the whole day, e.g. 31.3. up to 23:59:59.
                DateTime dateTo = new DateTime(dtDatumTo.Value.Year, dtDatumTo.Value.Month, dtDatumTo.Value.Day, 23, 59, 59);
                // A day outside the fiscal year, e.g. one before YearFrom, is rejected, and the
                // dialog stays open with nothing changed.
                if (dateTo < cy.YearFrom || dateTo > cy.YearTo)
                {
                    MsgBox.WarningBox("Bitte wählen Sie ein Datum im aktiven Geschäftsjahr.");
                    return;
                }
                DatePeriod.dateTo = dateTo;
                ReportName = "BilanzDatum.rdlc";
            }
            else
            {
                DatePeriod.dateTo = cy.YearTo;
                ReportName = "Bilanz.rdlc";
            }
            InsertPageBreak = chbInsertPageBreak.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void rdbDatum_CheckedChanged(object sender, EventArgs e)
        {
            // The picker is editable only while Datum is chosen, and Filter ignores its value
            // otherwise.
            dtDatumTo.Enabled = rdbDatum.Checked;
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
