/*
 * Lists the accounts of the active year in a picker and returns the chosen one through the static
 * _selectedAccount. Callers set the static fields before showing the form, and Load reads them.
 * _groupType filters by account number, and _isForStatistik swaps in the statistics group's
 * accounts. Load resets only the two flags, so _groupType and _winText carry over to the next
 * picker. Because the selection is static, every open picker writes to the same field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alviro.Common.DbConnection;
using Alviro.Common.Utils;
using DataAccess;

namespace Alviro.Common.Controls
{
    /// <summary>
    /// The chart-of-accounts picker: lists the accounts of the active year that the group type
    /// allows; OK leaves the chosen account in _selectedAccount. The callers set the static fields
    /// before ShowDialog.
    /// </summary>
    public class kontenplanKontoList : Form
    {
        /// <summary>
        /// Load does not reset this field, so a value set for one picker still applies to the next
        /// one unless the caller sets it again.
        /// </summary>
        public static string _groupType = "Andere";
        public static string _winText = "Konten";
        public static bool _isForStatistik;
        public static bool _isOnOppositeSide;
        public static _account _selectedAccount;

        readonly ListView lvAccounts = new ListView();
        readonly Button btnSelect = new Button();
        readonly Button btnClose = new Button();
        List<_account> accounts;

        public kontenplanKontoList()
        {
            // Set here and again in Load, so a _winText assigned after construction but before the
            // form is shown still takes effect.
            Text = _winText;
            Size = new Size(520, 560);
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;

            lvAccounts.Name = "lvAccounts";
            lvAccounts.Dock = DockStyle.Fill;
            lvAccounts.View = View.Details;
            lvAccounts.FullRowSelect = true;
            lvAccounts.MultiSelect = false;
            lvAccounts.HideSelection = false;
            lvAccounts.Columns.Add("Konto", 70);
            lvAccounts.Columns.Add("Bezeichnung", 280);
            lvAccounts.Columns.Add("Saldo", 120, HorizontalAlignment.Right);
            // Double-click and Enter go through the same handler as the button, so all three share
            // its empty-selection check.
            lvAccounts.DoubleClick += btnSelect_Click;
            lvAccounts.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) btnSelect_Click(s, e); };

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            btnClose.Text = "Abbrechen";
            btnClose.DialogResult = DialogResult.Cancel;
            btnSelect.Name = "btnSelect";
            btnSelect.Text = "Auswählen";
            btnSelect.Click += btnSelect_Click;
            buttons.Controls.Add(btnClose);
            buttons.Controls.Add(btnSelect);
            // Esc clicks btnClose, which cancels a modal picker.
            CancelButton = btnClose;
            // The statistics screen shows the list without ShowDialog, where DialogResult closes nothing.
            btnClose.Click += (s, e) => { if (!Modal) Close(); };

            Controls.Add(lvAccounts);
            Controls.Add(buttons);
            Load += kontenplanKontoList_Load;
        }

        void kontenplanKontoList_Load(object sender, EventArgs e)
        {
            Text = _winText;
            // Cleared before loading, so a picker that is cancelled or closed leaves null instead
            // of the previous choice.
            _selectedAccount = null;
            int yearID = YearsSrv.GetAktiveYear().YearID;
            using (var dc = new AlviroDataContext(ConnectionPool.GetConnection(ConnectionNames.Finanz)))
            {
                // The year filter runs in the query. IsInGroup runs in memory after ToList,
                // because it is an ordinary method that reads the static _groupType.
                accounts = dc._accounts.Where(a => a.YearID == yearID).OrderBy(a => a.AccountNum).ToList()
                    .Where(a => IsInGroup(a.AccountNum)).ToList();
            }
            // Statistics: the accounts of the group of VoucherGroups.xml that _groupType names.
            if (_isForStatistik)
                accounts = KontoplanSrv.GetAccountsByGroupStatistik(_groupType);
            // Reset after each use so the next opening falls back to the normal list unless the
            // caller sets the flags again.
            _isForStatistik = _isOnOppositeSide = false;
            foreach (_account account in accounts)
            {
                // The balance uses the same formatting as the amount boxes; Tag keeps the account
                // object so selection needs no second lookup.
                var item = new ListViewItem(new[] { account.AccountNum.ToString(), account.AccountName, FormatProvider.DecimalToString(account.ActualSaldo) });
                item.Tag = account;
                lvAccounts.Items.Add(item);
            }
            // Selecting the first row lets Enter or the button pick it without a click; an empty
            // list leaves nothing selected, and selecting then does nothing.
            if (lvAccounts.Items.Count > 0)
                lvAccounts.Items[0].Selected = true;
        }

        /// <summary>
        /// Kreditkarten: the card accounts 1030-1039 and 2020-2029; Profit: the income accounts
        /// (class 3); Loss: the expense accounts (classes 4 to 6); any other group: all accounts.
        /// </summary>
        static bool IsInGroup(int accountNum)
        {
            // The class is the first digit of the number's decimal text, whatever its length: 3400
            // gives '3', and 45 and 4500 both give '4'.
            char accountClass = accountNum.ToString()[0];
            switch (_groupType)
            {
                case "Kreditkarten":
                    // Ranges include both ends: 1030 and 2029 pass, but 1040 and 2019 do not.
                    return (accountNum >= 1030 && accountNum <= 1039) || (accountNum >= 2020 && accountNum <= 2029);
                case "Profit":
                    return accountClass == '3';
                case "Loss":
                    return accountClass >= '4' && accountClass <= '6';
                default:
                    return true;
            }
        }

        void btnSelect_Click(object sender, EventArgs e)
        {
            // With no row selected the click is ignored and the picker stays open.
            if (lvAccounts.SelectedItems.Count == 0)
                return;
            _selectedAccount = (_account)lvAccounts.SelectedItems[0].Tag;
            // Setting DialogResult closes a form shown with ShowDialog; a modeless picker keeps
            // showing with the selection stored.
            DialogResult = DialogResult.OK;
        }
    }
}
