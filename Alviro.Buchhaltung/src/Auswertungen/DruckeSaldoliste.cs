using System;
using System.Windows.Forms;

namespace Alviro.Buchhaltung.Auswertungen
{
    /// <summary>
    /// Options of the trial balance. The choice is kept in the static flags (exactly one is set),
    /// which the print panel reads after OK and the next opening shows again.
    /// </summary>
    public partial class DruckeSaldoliste : Form
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        public static bool isWithAnfangssaldos = true;
        public static bool isAccountsWithSaldos;
        public static bool isAllAccounts;
        public static bool isWithoutAnfangssaldos;

        public DruckeSaldoliste()
        {
            InitializeComponent();
            rdbAlleMitAnfangssaldo.Checked = isWithAnfangssaldos;
            rdbAlleOhneAnfangssaldo.Checked = isAccountsWithSaldos;
            rdbSaldoMitAnfangssaldo.Checked = isAllAccounts;
            rdbSaldoOhneAnfangssaldo.Checked = isWithoutAnfangssaldos;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Filter();
        }

        private void Filter()
        {
            isWithAnfangssaldos = rdbAlleMitAnfangssaldo.Checked;
            isAccountsWithSaldos = rdbAlleOhneAnfangssaldo.Checked;
            isAllAccounts = rdbSaldoMitAnfangssaldo.Checked;
            isWithoutAnfangssaldos = rdbSaldoOhneAnfangssaldo.Checked;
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
