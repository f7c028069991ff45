using System;
using System.Windows.Forms;
using Alviro.Common.Utils;
using DataAccess;

namespace Alviro.Buchhaltung.Auswertungen
{
    /// <summary>
    /// A date range of the active year for the journal grid; after OK the journal reads the grid
    /// filter from GetFilterString.
    /// </summary>
    public partial class journalFilter : Form
    {
        public static DateTime dateFrom;
        public static DateTime dateTo;

        public journalFilter()
        {
            InitializeComponent();
            CurrentYear cy = new CurrentYear();
            dtDatumFrom.Value = dateFrom >= cy.YearFrom && dateFrom <= cy.YearTo ? dateFrom : cy.YearFrom;
            dtDatumTo.Value = dateTo >= cy.YearFrom && dateTo <= cy.YearTo ? dateTo : cy.YearTo;
        }

        /// <summary>
        /// The vouchers from dateFrom to dateTo (both days included), reversals hidden, e.g.
        /// "[CreatedDate] >= #2026-03-01# and [CreatedDate] < #2026-03-16# and [IsStorno] = false and
        /// [IsStorniert] = false".
        /// </summary>
        public static string GetFilterString()
        {
            return String.Format("[CreatedDate] >= #{0:yyyy-MM-dd}# and [CreatedDate] < #{1:yyyy-MM-dd}# and [IsStorno] = false and [IsStorniert] = false",
                dateFrom, dateTo.AddDays(1));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dtDatumFrom.Value.Date > dtDatumTo.Value.Date)
            {
                MsgBox.WarningBox("Das Datum von liegt nach dem Datum bis.");
                return;
            }
            dateFrom = dtDatumFrom.Value.Date;
            dateTo = dtDatumTo.Value.Date;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
