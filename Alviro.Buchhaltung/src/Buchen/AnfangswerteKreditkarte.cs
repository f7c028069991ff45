using System;
using System.Linq;
using System.Windows.Forms;
using DataAccess;

namespace Alviro.Buchhaltung.Buchen
{
    /// <summary>
    /// Picks the credit-card account that "Buchen Kreditkarte" books the opening lines on instead
    /// of 1100 or 2000: a card credit (1030-1039) for customers, a card debt (2020-2029) for
    /// suppliers. The choice is left in _kontraAccountID.
    /// </summary>
    public partial class AnfangswerteKreditkarte : Form
    {
        #region Variables
        public static int _kontraAccountID;
        #endregion

        public AnfangswerteKreditkarte(bool isKunde)
        {
            InitializeComponent();
            int from = isKunde ? 1030 : 2020;
            int to = isKunde ? 1039 : 2029;
            foreach (ClientAccount account in KontoplanSrv.GetKontoplanInitialSaldos().Where(a => a.AccountNum >= from && a.AccountNum <= to))
            {
                cmbKonto.Items.Add(new AccountItem(account));
            }
            if (cmbKonto.Items.Count > 0)
            {
                cmbKonto.SelectedIndex = 0;
            }
        }

        #region Events

        private void btnOK_Click(object sender, EventArgs e)
        {
            AccountItem selected = cmbKonto.SelectedItem as AccountItem;
            if (selected == null)
            {
                return;
            }
            _kontraAccountID = selected.Account.AccountID;
            DialogResult = DialogResult.OK;
        }

        #endregion

        /// <summary>
        /// A combo entry shown as "number name".
        /// </summary>
        private class AccountItem
        {
            public readonly ClientAccount Account;

            public AccountItem(ClientAccount account)
            {
                Account = account;
            }

            public override string ToString()
            {
                return String.Format("{0} {1}", Account.AccountNum, Account.AccountName);
            }
        }
    }
}
