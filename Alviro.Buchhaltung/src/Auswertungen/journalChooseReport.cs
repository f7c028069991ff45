using System;
using System.Windows.Forms;

namespace Alviro.Buchhaltung.Auswertungen
{
    /// <summary>
    /// The layout of the journal's printout of its rows; after OK the journal reads it from
    /// reportFileName.
    /// </summary>
    public partial class journalChooseReport : Form
    {
        public static string reportFileName = "Journal.rdlc";

        public journalChooseReport()
        {
            InitializeComponent();
            rdbMitMwst.Checked = reportFileName == "JournalMitMwst.rdlc";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            reportFileName = rdbMitMwst.Checked ? "JournalMitMwst.rdlc" : "Journal.rdlc";
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
