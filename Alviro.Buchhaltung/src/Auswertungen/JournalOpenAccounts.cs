using System;
using System.Windows.Forms;
using DataAccess;

namespace Alviro.Buchhaltung.Auswertungen
{
    /// <summary>
    /// The open-items account (debtors or creditors) whose difference to the open amounts the
    /// journal's admin delete checks; after OK it is in accountNum.
    /// </summary>
    public partial class JournalOpenAccounts : Form
    {
        public static int accountNum = 1100;

        public JournalOpenAccounts()
        {
            InitializeComponent();
            foreach (string num in new[] { "1100", "2000" })
            {
                _account account = KontoplanSrv.GetAccountByNum(num);
                if (account != null)
                    cmbAccounts.Items.Add(account.GetFormatedAccountString());
            }
            cmbAccounts.SelectedIndex = cmbAccounts.Items.Count > 1 && accountNum == 2000 ? 1 : 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string text = cmbAccounts.Text;
            accountNum = Int32.Parse(text.Substring(0, text.IndexOf(' ')));
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
