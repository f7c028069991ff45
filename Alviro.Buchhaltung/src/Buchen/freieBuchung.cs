using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Alviro.Common.Controls;
using Alviro.Common.Utils;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;

namespace Alviro.Buchhaltung.Buchen
{
    /// <summary>
    /// The free booking: one amount from a Soll to a Haben account, with or without VAT, on a date
    /// and with a text. A booked free booking (opened from the journal) is only shown; a new one or
    /// one taken from a template is booked with Buchen.
    /// </summary>
    public partial class freieBuchung : UserControl
    {
        #region Member
        private _Voucher _startVoucher;
        #endregion

        #region Constructor
        public freieBuchung()
        {
            InitializeComponent();
            foreach (_account account in FreeBookingManager.GetAccounts())
            {
                cmbSoll.Items.Add(new CustomListItem<int>(account.GetFormatedAccountString(), account.AccountID));
                cmbHaben.Items.Add(new CustomListItem<int>(account.GetFormatedAccountString(), account.AccountID));
            }
            LoadVatCodes(null);
            NewVoucher();
        }
        #endregion

        #region Public Funktion
        /// <summary>
        /// Shows the voucher's accounts, amount, VAT code, date and text (of a stored voucher as
        /// stored, whichever journal line it was opened from).
        /// </summary>
        public void SetCurrentVoucher(_Voucher voucher)
        {
            if (voucher == null)
                return;
            voucher = VouchersStorage.GetVoucherByID(voucher.VoucherID) ?? voucher;
            if (!voucher.IsTemplate)
                dtDatum.Value = voucher.CreatedDate;
            LoadVatCodes(voucher.VatCodeID);
            Select(cmbSoll, voucher.AccountSollID);
            Select(cmbHaben, voucher.AccountHabenID);
            txtBetrag.Amount = voucher.TotalAmount;
            txtText.Text = voucher.Text;
        }

        /// <summary>
        /// Makes the voucher the one the screen stands on: a booked voucher is locked with its
        /// number shown.
        /// </summary>
        public void SelectStartVoucher(_Voucher voucher)
        {
            _startVoucher = voucher;
            bool isBooked = voucher != null && voucher.VoucherID > 0 && !voucher.IsTemplate;
            lblBelegNum.Text = isBooked ? voucher.VoucherNum.ToString() : "neu";
            foreach (Control control in new Control[] { dtDatum, cmbSoll, cmbHaben, txtBetrag, cmbMwst, txtText, btnBuchen, btnVorlageSpeichern })
                control.Enabled = !isBooked;
        }
        #endregion

        #region Privat Funktion
        private void NewVoucher()
        {
            dtDatum.Value = DateTime.Today;
            cmbSoll.SelectedIndex = -1;
            cmbHaben.SelectedIndex = -1;
            cmbMwst.SelectedIndex = 0;
            txtBetrag.Amount = 0m;
            txtText.Text = String.Empty;
            SelectStartVoucher(null);
        }

        /// <summary>
        /// The VAT codes with their rates on the voucher date, "ohne MWST" first.
        /// </summary>
        private void LoadVatCodes(int? selectedCodeID)
        {
            cmbMwst.Items.Clear();
            cmbMwst.Items.Add(new CustomListItem<_viewVatCode>("ohne MWST", null));
            foreach (_viewVatCode code in FreeBookingManager.GetVatCodes(dtDatum.Value.Date))
            {
                cmbMwst.Items.Add(new CustomListItem<_viewVatCode>(String.Format("{0} {1} ({2:0.0#}%)", code.Code, code.CodeName, code.VatPercent), code));
                if (code.VatCodeID == selectedCodeID)
                    cmbMwst.SelectedIndex = cmbMwst.Items.Count - 1;
            }
            if (cmbMwst.SelectedIndex < 0)
                cmbMwst.SelectedIndex = 0;
        }

        private static void Select(ComboBox combo, int accountID)
        {
            combo.SelectedItem = combo.Items.Cast<CustomListItem<int>>().FirstOrDefault(i => i.Value == accountID);
        }

        /// <summary>
        /// The voucher as entered; null (with a message) when an account or the amount is missing.
        /// </summary>
        private _Voucher ReadVoucher()
        {
            CustomListItem<int> soll = cmbSoll.SelectedItem as CustomListItem<int>;
            CustomListItem<int> haben = cmbHaben.SelectedItem as CustomListItem<int>;
            if (soll == null || haben == null || soll.Value == haben.Value)
            {
                MsgBox.WarningBox("Bitte wählen Sie ein Soll- und ein anderes Habenkonto.");
                return null;
            }
            if (txtBetrag.Amount <= 0)
            {
                MsgBox.WarningBox("Bitte geben Sie einen Betrag ein.");
                return null;
            }
            return new _Voucher
            {
                AccountSollID = soll.Value,
                AccountHabenID = haben.Value,
                TotalAmount = txtBetrag.Amount,
                CreatedDate = dtDatum.Value.Date,
                Text = txtText.Text
            };
        }

        private _viewVatCode SelectedVatCode()
        {
            CustomListItem<_viewVatCode> item = cmbMwst.SelectedItem as CustomListItem<_viewVatCode>;
            return item == null ? null : item.Value;
        }

        private void btnBuchen_Click(object sender, EventArgs e)
        {
            _Voucher voucher = ReadVoucher();
            if (voucher == null)
                return;
            if (YearsSrv.IsYearClosed())
            {
                MsgBox.InfoBox("Das Geschäftsjahr ist abgeschlossen. Es kann nicht mehr gebucht werden.");
                return;
            }
            CurrentYear year = new CurrentYear();
            if (voucher.CreatedDate < year.YearFrom || voucher.CreatedDate > year.YearTo)
            {
                MsgBox.WarningBox("Das Datum liegt nicht im aktiven Geschäftsjahr.");
                return;
            }
            // The module's licence restriction, as on the booking screen.
            if (!Vouchers.BaseVoucherForm.IsAllowedByRestriction())
                return;
            FreeBookingManager.Book(voucher, SelectedVatCode());
            DataAccess.Backup.BackupManager.BackupDataByVoucherAmount();
            SelectStartVoucher(VouchersStorage.GetVoucherByID(voucher.VoucherID));
            MsgBox.InfoBox(String.Format("Der Beleg {0} wurde gebucht.", voucher.VoucherNum));
        }

        private void btnNeu_Click(object sender, EventArgs e)
        {
            NewVoucher();
        }

        private void btnVorlage_Click(object sender, EventArgs e)
        {
            VoucherTemplates frm = new VoucherTemplates(VoucherTmplFormType.FREIEBUCHUNG);
            if (frm.ShowDialog(this) == DialogResult.OK && frm.SelectedTemplate != null)
            {
                NewVoucher();
                SetCurrentVoucher(frm.SelectedTemplate);
            }
        }

        private void btnVorlageSpeichern_Click(object sender, EventArgs e)
        {
            _Voucher voucher = ReadVoucher();
            if (voucher == null)
                return;
            FreeBookingManager.SaveTemplate(voucher, SelectedVatCode());
            MsgBox.InfoBox("Die Vorlage wurde gespeichert.");
        }

        private void dtDatum_ValueChanged(object sender, EventArgs e)
        {
            _viewVatCode code = SelectedVatCode();
            LoadVatCodes(code == null ? (int?)null : code.VatCodeID);
        }
        #endregion
    }
}
