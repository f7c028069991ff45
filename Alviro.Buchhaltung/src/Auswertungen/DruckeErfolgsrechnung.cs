/*
 * Collects the options for printing an income statement into DatePeriod, ReportName and
 * InsertPageBreak, which the caller reads after the dialog closes. The constructor fills the
 * period from CurrentYear. Checking Datum enables the date pickers, disables the report-type group
 * and switches the report file. OK or Enter runs Filter, which copies the control state into the
 * properties, sets DialogResult.OK and closes the form.
 */
using System;
using System.Windows.Forms;
using DataAccess;

namespace Alviro.Buchhaltung.Auswertungen
{
    public partial class DruckeErfolgsrechnung : Form
    {
        /// <summary>
        /// Key-down message codes; ProcessCmdKey handles Escape and Enter only for these messages.
        /// </summary>
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        public DatePeriod DatePeriod { get; private set; }
        public string ReportName
        {
            get { return reportName; }
            private set { reportName = value; }
        }
        public bool InsertPageBreak { get; private set; }

        string reportName = string.Empty;
        public DruckeErfolgsrechnung()
        {
            InitializeComponent();
            CurrentYear cy = new CurrentYear();

            // Defaults to the current fiscal year, so a caller that reads DatePeriod while
            // Geschäftsjahr stays selected gets YearFrom to YearTo unchanged.
            DatePeriod = new DatePeriod
            {
                dateFrom = cy.YearFrom,
                dateTo = cy.YearTo
            };

            dtDatumFrom.Value = cy.YearFrom;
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
                // The time parts are fixed so the range covers whole days: picking 15.03 at 14:20
                // to 31.03 yields 15.03 00:00:00 to 31.03 23:59:59, which includes entries on the
                // last day.
                DatePeriod.dateFrom = new DateTime(dtDatumFrom.Value.Year, dtDatumFrom.Value.Month, dtDatumFrom.Value.Day, 0, 0, 0);
                DatePeriod.dateTo = new DateTime(dtDatumTo.Value.Year, dtDatumTo.Value.Month, dtDatumTo.Value.Day, 23, 59, 59);
            }
            // The group is disabled exactly while Datum is checked, so in that case ReportName
            // keeps the value set in rdbDatum_CheckedChanged.
            if (gbReportType.Enabled)
            {
                if (rdbPrintWithDiff.Checked)
                {
                    ReportName = "ErfolgsrechnungErweitert.rdlc";
                }
                else if (rdbPrintWithoutDiff.Checked)
                {
                    ReportName = "Erfolgsrechnung.rdlc";
                }
                else
                {
                    ReportName = "ErfolgsrechnungnuraktivesJahr.rdlc";
                }
            }
            
            if(chbInsertPageBreak.Checked)
            {
                InsertPageBreak = true;
            }
            else
            {
                InsertPageBreak = false;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void rdbDatum_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdb = (RadioButton)sender;

            if (rdb.Checked)
            {
                dtDatumFrom.Enabled = true;
                dtDatumTo.Enabled = true;
            }
            else
            {
                dtDatumFrom.Enabled = false;
                dtDatumTo.Enabled = false;
            }
            gbReportType.Enabled = !rdb.Checked;

            // Runs on both check and uncheck; when Datum is unchecked, the group is enabled again
            // and Filter replaces this name.
            ReportName = "ErfolgsrechnungDatum.rdlc";
        }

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
