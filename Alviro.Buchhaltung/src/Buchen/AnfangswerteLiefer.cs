/*
 * Runs an editable grid of supplier opening-balance vouchers. Each row is an InitialVoucherItem in
 * one in-memory list that the grid displays, and address, account, text, date and amount edits are
 * written back into the focused row. A mode iterator (Brutto, Netto, Ohne Steuer) decides how a
 * row's amount and VAT are treated: F9 steps the mode, F6 steps the VAT value of the row's
 * account, and Alt+H books. After a change to mode, account, VAT or amount, the row's booking type
 * is reapplied and CalculateTotals refreshes the two read-only totals. Booking validates every
 * row, passes the whole list to AnfangswerteBook, then clears the list and the totals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DataAccess;

using DataAccess.Buchhaltung.Buchen;
using Alviro.Common.Controls;
using Alviro.Buchhaltung.Buchhaltung.Buchen;
using Alviro.Common.Controls.Adresses;
using StructureMap;
using Alviro.Common.Enums;
using Alviro.Common.Utils;
using Alviro.Base;
using Alviro.Reports.Financial.Kontoplan;
using Alviro.Reports;
using DevExpress.XtraEditors.Controls;
using Alviro.Core.Licensing;

namespace Alviro.Buchhaltung.Buchen
{
    public partial class AnfangswerteLiefer : UserControl, Interfaces.IForm
    {

        /// <summary>
        /// Cycles through the entry modes and calls back into this control when its current mode
        /// changes. It stays null for a company whose tax type is KEINE, so every use checks for
        /// null first.
        /// </summary>
        private ItemsIteratorAnfangswerte bruttoContainer;
        /// <summary>
        /// The one list the grid is bound to. Booking and deleting change it in place, so the
        /// grid's data source stays valid for the life of the control.
        /// </summary>
        private List<InitialVoucherItem> vouchersList;

        /// <summary>
        /// Text editor that is open in the grid right now. It is remembered so that its Spin
        /// handler can be detached again when the editor is hidden.
        /// </summary>
        DevExpress.XtraEditors.TextEdit edit;

        /// <summary>
        /// Counter for the next voucher number. It starts one below the next free number in
        /// storage, so the first new line gets the free number.
        /// </summary>
        private int startVoucherNum = VouchersStorage.GetNextFreeVoucherNumber() - 1;



        #region keybortd

        #region KybordListener
        /// <summary>
        /// Subscribes to the application-wide key listener when the control is constructed, so the
        /// F-keys work even while the grid has focus.
        /// </summary>
        private void SetKeyBoardListener()
        {
            keyPresserdEventHandler = new PressedKeyChangedEventHandler(HandlePressedKey);
            ApplicationKeyboardListener.Subscribe(keyPresserdEventHandler);

        }

        /// <summary>
        /// Must be given the same delegate instance that was subscribed, which is why that delegate
        /// is kept in a field and not created again here.
        /// </summary>
        private void UnSetKeyBoardListener()
        {
            ApplicationKeyboardListener.UnSubscribe(keyPresserdEventHandler);
            keyPresserdEventHandler = null;
        }

        private Common.Utils.PressedKeyChangedEventHandler keyPresserdEventHandler;

        /// <summary>
        /// Handles keys coming from the global listener. Keys.H | Keys.Alt matches Alt+H, which
        /// books the list the same way BookVoucher does when called from outside.
        /// </summary>
        protected virtual void HandlePressedKey(Keys _key)
        {
            switch (_key)
            {
                case Keys.F9:
                    // Without tax (KEINE) no container is built, so F9 does nothing
                    // there.
                    if (bruttoContainer != null)
                    {
                        ChangeBruttoNettoOhne();
                    }
                    break;
                case Keys.F6:
                    ChangeMWST();
                    break;
                case Keys.H | Keys.Alt:
                    BookVoucher();
                    break;
            }

        }

        /// <summary>
        /// Moves the focused row to the next VAT value of its account. A row with VatCodeValueID 0
        /// has no VAT value to step from, so it only gets its amount recomputed.
        /// </summary>
        private void ChangeMWST()
        {
            InitialVoucherItem si = gvLiefenranten.GetFocusedRow() as InitialVoucherItem;
            if (si != null)
            {
                if (si.VatCodeValueID != 0)
                {
                    // The loader is given the row's account and its current value ID. When it
                    // returns null, the row keeps its current percent and IDs.
                    DataAccess._vatCodeValue newVAT = DataAccess.Buchhaltung.Buchen.VatCodeValuesLoader.GetNextVatCodeValueForAccount(si.InitialAccountID, si.VatCodeValueID);
                    if (newVAT != null)
                    {
                        si.MWSTPercent = (decimal)newVAT.VatPercent;
                        si.VatCodeValueID = newVAT.VatCodeValueID;
                        si.VatCodeID = newVAT.VatCodeID;
                    }

                    gvLiefenranten.RefreshData();
                    gridLieferanten.RefreshDataSource();
                }

                // Runs even when the VAT value did not change, so the amounts and totals always
                // match the row's current percent.
                ChangeValueAmount(ref si);

            }
        }

        #endregion

        #region Buttons Click

        /// <summary>
        /// Click handler of the F6 header button; it does the same thing as pressing F6.
        /// </summary>
        private void HotKeyClick(object sender, EventArgs e)
        {
            ChangeMWST();
        }

        /// <summary>
        /// Click handler of the F9 header button. With tax type KEINE the button is disabled and
        /// hidden, and the container is null.
        /// </summary>
        private void BruttoKeyClick(object sender, EventArgs e)
        {
            if (bruttoContainer != null)
            {
                ChangeBruttoNettoOhne();
            }

        }
        #endregion



        #endregion


        #region Initialization

        /// <summary>
        /// Designer layout comes first, then the key subscription, then the mode container. The
        /// container must exist before it is bound to lblBrutto below.
        /// </summary>
        public AnfangswerteLiefer()
        {
            InitializeComponent();
            SetKeyBoardListener();
            // The entry modes are only offered when the tax type is not KEINE (no tax). A Saldosatz
            // company gets no Netto, so F9 cycles Brutto, Ohne Steuer, Brutto.
            if (global.CurrentCompany.TaxType != TAX_TYPE.KEINE)
            {
                // The two callbacks are ChangeBruttoNettoOhneSteuer, which recomputes amounts,
                // totals and the grid, and BruttoConteinerMovedTo, which only updates the focused
                // row's type and VAT flags.
                bruttoContainer = new ItemsIteratorAnfangswerte(ChangeBruttoNettoOhneSteuer, BruttoConteinerMovedTo);
                bruttoContainer.Add("Brutto");
                if (!global.CurrentCompany.IsSaldosatz)
                {
                    bruttoContainer.Add("Netto");
                }
                bruttoContainer.Add("Ohne Steuer");
            }

            else
            {
                // With no tax, the MWST header column and the F9 button column are collapsed to
                // zero width. This keeps the header labels lined up with the grid, which loses its
                // colMWST column.
                lblBrutto.Text = "Betrag";
                btnF6.Enabled = false;
                btnF9.Enabled = false;
                colMWST.Visible = false;
                tblHeaders.ColumnStyles[5] = new ColumnStyle(SizeType.Absolute, 0);
                tblBrutto.ColumnStyles[1] = new ColumnStyle(SizeType.Absolute, 0);
                tlpMWST.Visible = false;
                btnF9.Visible = false;
            }

            // lblBrutto's Tag is "Current" in the designer. The label's Text is therefore bound to
            // that member of the container, and the label shows the active mode.
            DataToControlBinder.BindFields("Text", bruttoContainer, "Tag", lblBrutto);

            vouchersList = new List<InitialVoucherItem>();


            // Number editors use two decimals and the de-CH culture for their input mask, so entry
            // follows Swiss number formatting.
            FormatFields();
        }

        private void FormatFields()
        {
            repositoryBetragEdit.EditFormat.Format = FormatProvider.numberFormat2DigitsAfterDot;
            repositoryBetragEdit.DisplayFormat.Format = FormatProvider.numberFormat2DigitsAfterDot;
            repositoryBetragEdit.Mask.Culture = new System.Globalization.CultureInfo("de-CH");
            colBetrag.DisplayFormat.Format = FormatProvider.numberFormat2DigitsAfterDot;

        }

        /// <summary>
        /// Steps the container to its next mode. Which callback runs after the step is decided by
        /// ItemsIteratorAnfangswerte.
        /// </summary>
        private void ChangeBruttoNettoOhne()
        {
            if (bruttoContainer != null)
            {
                bruttoContainer.MoveNext();
            }
        }

        /// <summary>
        /// Full reaction to a mode change. It stores the mode on the focused row, resets the row's
        /// VAT data for that mode, recomputes the row and all totals, then refreshes the grid.
        /// Without a focused row, nothing changes.
        /// </summary>
        private void ChangeBruttoNettoOhneSteuer()
        {
            InitialVoucherItem v = gvLiefenranten.GetFocusedRow() as InitialVoucherItem;
            if (v != null)
            {
                v.BruttoType = bruttoContainer.Current;
                CheckMWSTVisibility(bruttoContainer.Current, ref v);
                ChangeValueAmount(ref v);
                CalculateTotals();
                gvLiefenranten.RefreshData();
                gridLieferanten.RefreshDataSource();
            }
        }

        /// <summary>
        /// Lighter reaction to a mode change. It only records the mode and the VAT flags on the
        /// focused row; amounts and totals are left as they are.
        /// </summary>
        private void BruttoConteinerMovedTo()
        {
            InitialVoucherItem v = gvLiefenranten.GetFocusedRow() as InitialVoucherItem;
            if (v != null)
            {
                v.BruttoType = bruttoContainer.Current;
                CheckMWSTVisibility(bruttoContainer.Current, ref v);
            }
        }

        /// <summary>
        /// Shows or hides the F6 button and the MWST label for the mode and sets the row's VAT
        /// flags. Ohne Steuer clears the row's VAT data. Brutto and Netto reload it from the
        /// account and differ only in IsBrutto. An unknown mode string changes nothing.
        /// </summary>
        private void CheckMWSTVisibility(string bookingType, ref InitialVoucherItem voucher)
        {
            if (global.CurrentCompany.TaxType != TAX_TYPE.KEINE)
            {
                switch (bookingType)
                {
                    case "Ohne Steuer":
                        btnF6.Visible = false;
                        lblMWST.Visible = false;

                        if (voucher != null)
                        {
                            voucher.IsWithMWST = false;
                            SetAccountDataInRow(ref voucher, false);
                        }
                        break;

                    case "Brutto":
                        btnF6.Visible = true;
                        lblMWST.Visible = true;

                        if (voucher != null)
                        {
                            voucher.IsWithMWST = true;
                            voucher.IsBrutto = true;
                            SetAccountDataInRow(ref voucher, true);
                        }

                        break;
                    case "Netto":
                        btnF6.Visible = true;
                        lblMWST.Visible = true;

                        if (voucher != null)
                        {
                            voucher.IsWithMWST = true;
                            voucher.IsBrutto = false;
                            SetAccountDataInRow(ref voucher, true);
                        }
                        break;
                }
            }
            else
            {
                // Without tax (KEINE) a line never carries VAT, whatever bookingType is.
                voucher.IsWithMWST = false;
            }
        }

        /// <summary>
        /// The grid is bound here, on Load, not in the constructor; vouchersList already exists at
        /// that point.
        /// </summary>
        private void AnfangswerteLiefer_Load(object sender, EventArgs e)
        {
            gridLieferanten.DataSource = vouchersList;
        }

        #endregion
        /// <summary>
        /// Adresse button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void repositoryButtonAdress_Click(object sender, EventArgs e)
        {
            // The sender is the in-cell button editor. The cast may give null, and SelectAdress
            // handles that case.
            DevExpress.XtraEditors.ButtonEdit ed = sender as DevExpress.XtraEditors.ButtonEdit;
            SelectAdress(ed);
        }

        /// <summary>
        /// lieferantenadresse auswählen 
        /// </summary>
        /// <param name="buttonEdit">button im zelle</param>
        private void SelectAdress(DevExpress.XtraEditors.ButtonEdit buttonEdit)
        {
            // Opens the address list for supplier addresses only. On OK, the chosen address's ID
            // and its one-line text are written into the focused row.
            IAdressesStorage storage = ObjectFactory.GetInstance<IAdressesStorage>();
            AdressListPopup adressPopUp = new AdressListPopup(PersonType.liefer, storage);
            adressPopUp.StartPosition = FormStartPosition.CenterParent;
            DialogResult result = adressPopUp.ShowDialog(this);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                string selectedRow = adressPopUp.CurrentAddress.GetSimpleFormatedAddressString();
                InitialVoucherItem row = gvLiefenranten.GetFocusedRow() as InitialVoucherItem;

                row.AddressID = adressPopUp.CurrentAddress.AddressID;
                row.Address = selectedRow;

                gvLiefenranten.RefreshData();
                gridLieferanten.RefreshDataSource();

                // Also puts the text into the open cell editor so it shows the new value at once,
                // before the grid is redrawn.
                if (buttonEdit != null)
                    buttonEdit.EditValue = selectedRow;
            }
        }

        /// <summary>
        /// Neues Datum übernehmen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void repositoryDate_DateTimeChanged(object sender, EventArgs e)
        {
            InitialVoucherItem r = gvLiefenranten.GetFocusedRow() as InitialVoucherItem;
            // Reads the editor's text and parses it with the current culture. The value is not
            // taken from the editor's date property.
            r.VoucherDate = DateTime.Parse(((DevExpress.XtraEditors.DateEdit)sender).Text);
            gvLiefenranten.RefreshData();
            gridLieferanten.RefreshDataSource();
        }

        /// <summary>
        /// DRUCKEN OFFEN LIEFRANTEN
        /// </summary>
        #region DRUCKEN_OFFENE_LIEFERANTEN
        public void PrintVoucher()
        {
            // The report is built only after the popup signals that its viewer is ready. The
            // lambda then loads the open-supplier opening data, creates a report factory for the
            // "Finz" licence type, and shows OffeneLieferanten.rdlc in that viewer.
            PopupReport reportPopup = new PopupReport();
            reportPopup.ReportViewerReady += (reportViewer) =>
            {
                var reportdata = ReportDatasourceFactory.MakeOffeneLieferantenInitialDatasource();
                var reportFactory = new ReportFactory(Alviro.Core.Licensing.LicenseHelper.GetLicenceType("Finz").ToString(), reportViewer);
                reportFactory.SetupReport(reportdata, @"OffeneLieferanten.rdlc").View();
            };
            reportPopup.ShowDialog(this);
        }
        #endregion

        #region BOOK

        /// <summary>
        /// Returns false, and leaves the list as it is, when validation fails. On success
        /// everything is handed over at once, then the grid and both totals are reset to empty and
        /// zero.
        /// </summary>
        public bool BookVoucher()
        {
            if (IsVouchersAreReadyToBook())
            {
                AnfangswerteBook.Book(vouchersList);
                vouchersList.Clear();
                gvLiefenranten.RefreshData();
                gridLieferanten.RefreshDataSource();
                txtTotalAmount.Amount = (decimal)0.0;
                txtTotalMWST.Amount = (decimal)0.0;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Neue Zeile hinzufugen
        /// </summary>
        public void NewLine()
        {
            // The current counter goes in, and the counter returned through the out parameter
            // replaces it, so the next line continues the numbering.
            InitialVoucherItem voucher = new InitialVoucherItem(new DataAccess._Voucher(), false, startVoucherNum, out startVoucherNum);
            // The new voucher's type ID is set here on every line this control creates.
            voucher.VoucherTypeID = 8;

            vouchersList.Add(voucher);
            if (bruttoContainer != null)
            {
                // A new line starts in whatever mode is currently selected. With tax type KEINE,
                // it keeps the type the constructor gave it.
                voucher.ChangeBookingsType(bruttoContainer.Current);
            }

            gvLiefenranten.RefreshData();
            gridLieferanten.RefreshDataSource();

            // Focus is set only after the refresh so that the new last row handle exists. The
            // cursor then lands in the Address cell of that row.
            gvLiefenranten.FocusedRowHandle = vouchersList.Count - 1;
            gvLiefenranten.FocusedColumn = gvLiefenranten.Columns["Address"];

        }

        /// <summary>
        /// Eine zeile loschen
        /// </summary>
        public void DeleteLine()
        {
            // If no row is focused, Remove gets null and the list is unchanged. Renumbering and
            // totals still run.
            InitialVoucherItem row = gvLiefenranten.GetFocusedRow() as InitialVoucherItem;
            vouchersList.Remove(row);
            RecalculateVouchersNums();
            CalculateTotals();
            gvLiefenranten.RefreshData();
            gridLieferanten.RefreshDataSource();
        }

        /// <summary>
        /// Same validation as BookVoucher, but first asks for card details in a dialog. Cancel
        /// returns false and keeps the list. Any other result books with the counter account held
        /// in AnfangswerteKreditkarte's static field.
        /// </summary>
        public bool BookKreditkarte()
        {
            if (IsVouchersAreReadyToBook())
            {
                AnfangswerteKreditkarte di = new AnfangswerteKreditkarte(false);
                DialogResult result = di.ShowDialog(this);

                if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    return false;
                }

                AnfangswerteBook.BookKreditkarte(vouchersList, AnfangswerteKreditkarte._kontraAccountID, false);
                vouchersList.Clear();
                gvLiefenranten.RefreshData();
                gridLieferanten.RefreshDataSource();
                txtTotalAmount.Amount = (decimal)0.0;
                txtTotalMWST.Amount = (decimal)0.0;
                return true;
            }
            return false;
        }
        #endregion

        #region RECALCULATE VOUCHERS NUMBERS

        /// <summary>
        /// Alle buchungen neue laufende nummern zuschuweisen.
        /// </summary>
        private void RecalculateVouchersNums()
        {

            // Refreshing first makes RowCount and GetRow match the list after a removal.
            gvLiefenranten.RefreshData();
            gridLieferanten.RefreshDataSource();
            // Numbering restarts from storage. For example, a next free number of 120 gives three
            // rows the numbers 120, 121 and 122, and leaves the counter at 122 for the next
            // NewLine.
            startVoucherNum = VouchersStorage.GetNextFreeVoucherNumber() - 1;

            int counter = gvLiefenranten.RowCount;

            for (int i = 0; i < counter; i++)
            {
                object row = gvLiefenranten.GetRow(i);
                InitialVoucherItem r = row as InitialVoucherItem;



                startVoucherNum++;
                r.VoucherNum = startVoucherNum;


            }
        }

        #endregion

        /// <summary>
        /// Validation
        /// </summary>
        /// <returns></returns>
        private bool IsVouchersAreReadyToBook()
        {
            // An empty list fails without a message. Otherwise all texts are checked before any
            // amount, so only the first problem found is reported.
            if (vouchersList.Count == 0)
            {
                return false;
            }
            else
            {
                for (int i = 0; i <= vouchersList.Count - 1; i++)
                {
                    if (vouchersList[i].VoucherText == string.Empty)
                    {
                        MsgBox.InfoBox("Der Buchungstext ist leer.");
                        return false;
                    }
                }

                for (int i = 0; i <= vouchersList.Count - 1; i++)
                {
                    if (vouchersList[i].TotalAmount == 0)
                    {
                        MsgBox.InfoBox("Es wurde kein Betrag eingegeben.");
                        return false;
                    }
                }
                return true;
            }
        }




        /// <summary>
        /// Abrechnunmethode - MwSt haltan
        /// </summary>
        private void ChangeValueAmount()
        {
            //zeile
            InitialVoucherItem row = gvLiefenranten.GetFocusedRow() as InitialVoucherItem;
            // Reapplies the current mode to the focused row, or an empty mode when there is no
            // container, then rebuilds the totals from every row.
            if (row != null)
            {
                if (bruttoContainer != null)
                {
                    row.ChangeBookingsType(bruttoContainer.Current);
                }
                else
                {
                    row.ChangeBookingsType(string.Empty);
                }
                CalculateTotals();
            }

        }

        /// <summary>
        /// Abrechnunmethode - MwSt haltan
        /// </summary>
        private void ChangeValueAmount(ref InitialVoucherItem voucher)
        {
            // Same as the parameterless overload, but for a row the caller already holds instead
            // of the focused one.
            if (voucher != null)
            {
                if (bruttoContainer != null)
                {
                    voucher.ChangeBookingsType(bruttoContainer.Current);
                }
                else
                {
                    voucher.ChangeBookingsType(string.Empty);
                }
                CalculateTotals();
            }

        }

        /// <summary>
        /// ABRECHNUNG
        /// </summary>
        private void CalculateTotals()
        {
            // Adds up BookAmount and TotalMWST over all rows. For example, rows with 100.00 + 7.70
            // and 50.00 + 3.85 show a total of 161.55 and a tax share of 11.55, whichever mode is
            // current.
            decimal vouchersTotalAmouint = 0;
            decimal vouchersTotalMWST = 0;
            foreach (InitialVoucherItem v in vouchersList)
            {
                vouchersTotalAmouint += v.BookAmount;
                vouchersTotalMWST += v.TotalMWST;
            }
            if ((bruttoContainer != null) && (bruttoContainer.Current.ToString() == "Brutto"))
            {
                txtTotalAmount.Amount = vouchersTotalAmouint + vouchersTotalMWST;
                txtTotalMWST.Amount = vouchersTotalMWST;
            }
            else
            {
                txtTotalAmount.Amount = vouchersTotalAmouint + vouchersTotalMWST;
                txtTotalMWST.Amount = vouchersTotalMWST;
            }
        }

        /// <summary>
        /// Abrechnunmethode - MwSt haltan
        /// </summary>
        private void repositoryBetragEdit_Validating(object sender, CancelEventArgs e)
        {
            // An empty text leaves the row's previous amount unchanged. colMWST shares this editor
            // but is not editable, so only the amount column reaches this handler.
            if (((DevExpress.XtraEditors.TextEdit)(sender)).Text != string.Empty)
            {
                InitialVoucherItem row = gvLiefenranten.GetFocusedRow() as InitialVoucherItem;
                // Parsed with four decimals and rounded away from zero; for example, 12.34565
                // becomes 12.3457.
                row.TotalAmount = Math.Round(decimal.Parse(((DevExpress.XtraEditors.TextEdit)(sender)).Text, Alviro.Common.Utils.FormatProvider.numberFormat4DigitsAfterDot), 4, MidpointRounding.AwayFromZero);
                ChangeValueAmount();
                gvLiefenranten.RefreshData();
                gridLieferanten.RefreshDataSource();
            }
        }

        /// <summary>
        /// Abrechnunmethode - MwSt haltan
        /// </summary>
        private void gvKunden_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Moves the mode container to the focused row's stored mode, so the label and F9
            // continue from that row's own mode. A row with an empty BruttoType leaves the current
            // mode as it is.
            if (bruttoContainer != null)
            {
                InitialVoucherItem voucher = gvLiefenranten.GetFocusedRow() as InitialVoucherItem;

                if (voucher != null)
                {
                    while (bruttoContainer.Current != voucher.BruttoType && voucher.BruttoType != string.Empty)
                    {
                        bruttoContainer.MoveTo(voucher.BruttoType);
                    }
                }
            }
        }


        /// <summary>
        /// The sender is the in-cell button editor, passed on so SelectKonto can show the chosen
        /// account in it.
        /// </summary>
        private void repositoryButtonKonto_Click(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.ButtonEdit ed = sender as DevExpress.XtraEditors.ButtonEdit;
            SelectKonto(ed);
        }


        /// <summary>
        /// auswendige Kontenplan
        /// </summary>
        /// <param name="buttonEdit"></param>
        private void SelectKonto(DevExpress.XtraEditors.ButtonEdit buttonEdit)
        {
            // The list form is configured through static fields before it is shown; here that
            // means expense (Loss) accounts only. On OK, the account is written to the focused row
            // and its VAT is loaded.
            kontenplanKontoList kontoList = new kontenplanKontoList();
            kontoList.StartPosition = FormStartPosition.CenterParent;
            kontenplanKontoList._groupType = "Loss";
            kontenplanKontoList._winText = "Aufwand Konten";
            kontenplanKontoList._isForStatistik = false;
            DialogResult result = kontoList.ShowDialog(this);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                string selectedRow = kontenplanKontoList._selectedAccount.GetFormatedAccountString();

                SetAccountDataInRow(selectedRow, kontenplanKontoList._selectedAccount.AccountID);
                if (buttonEdit != null)
                    buttonEdit.EditValue = selectedRow;
            }
        }



        private void gvKunden_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Only text that parses as a whole number triggers a lookup, for example a typed
            // "4200". The formatted "number name" text written back afterwards does not parse, so
            // it does not start the lookup again.
            if (e.Column.Equals(colKonto))
            {
                int number = 0;
                if (int.TryParse(e.Value.ToString(), out number))
                {
                    DataAccess._account a = KontoplanSrv.GetAccountByNum(e.Value.ToString());
                    Alviro.Controls.VoucherGridView gv = sender as Alviro.Controls.VoucherGridView;
                    if (IsCorrectAccount(a))
                    {
                        string formatedAccount = string.Format("{0} {1}", a.AccountNum, a.AccountName);

                        SetAccountDataInRow(formatedAccount, a.AccountID);

                        gv.ActiveEditor.EditValue = formatedAccount;
                    }
                    else
                    {
                        // An unknown or non-expense account number is cleared both from the row's
                        // cell and from the open editor.
                        gv.SetFocusedValue(string.Empty);
                        gv.ActiveEditor.EditValue = string.Empty;
                    }
                }
            }
            if (e.Column.Equals(colText))
            {
                // Copies the typed booking text into the row, because IsVouchersAreReadyToBook
                // checks VoucherText.
                InitialVoucherItem row = gvLiefenranten.GetFocusedRow() as InitialVoucherItem;
                row.VoucherText = e.Value.ToString();
            }
            gvLiefenranten.RefreshData();
            gridLieferanten.RefreshDataSource();
        }

        /// <summary>
        /// Accepts an account only if it exists and its number is among the loss accounts, the same
        /// group the account popup offers. Both failures show the same message.
        /// </summary>
        private bool IsCorrectAccount(_account account)
        {
            if (account == null)
            {
                MsgBox.InfoBox("Bitte geben Sie ein gültiges Konto ein.");
                return false;
            }
            var accounts = KontoplanSrv.GetLossAccounts();
            if (!accounts.Exists(acc => acc.AccountNum.Equals(account.AccountNum)))
            {
                MsgBox.InfoBox("Bitte geben Sie ein gültiges Konto ein.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The VAT code comes from the account, or is 0 when there is no account or the account has
        /// no code. Only a non-zero code loads the value active at the start of the current year
        /// and recomputes the row. With code 0, the percent and value ID keep their previous
        /// values.
        /// </summary>
        private void SetAccountDataInRow(string accountString, int accountID)
        {
            InitialVoucherItem row = gvLiefenranten.GetFocusedRow() as InitialVoucherItem;
            row.InitialAccount = accountString;
            row.InitialAccountID = accountID;

            if (row.InitialAccountID != 0)
            {
                if (KontoplanSrv.GetAccountByID(accountID).MWSTCodeID != null)
                {
                    row.VatCodeID = KontoplanSrv.GetAccountByID(accountID).MWSTCodeID.Value;
                }
                else row.VatCodeID = 0;
            }
            else
            {
                row.VatCodeID = 0;
            }
            if (row.VatCodeID != 0)
            {
                CurrentYear year = new CurrentYear();
                _vatCodeValue val = DataAccess.MwstCodesSrv.GetActiveCodeValue(row.VatCodeID, year.YearFrom);

                if (val != null)
                {
                    row.MWSTPercent = Convert.ToDecimal(val.VatPercent);
                    row.VatCodeValueID = val.VatCodeValueID;
                    row.VatCodeID = val.VatCodeID;
                }
                ChangeValueAmount();
                gvLiefenranten.RefreshData();
                gridLieferanten.RefreshDataSource();
            }
        }

        /// <summary>
        /// Same account-to-VAT lookup as the overload above, but without recalculating or
        /// refreshing; callers do that themselves. Passing false zeroes the percent and both IDs,
        /// so the row carries no VAT.
        /// </summary>
        private void SetAccountDataInRow(ref InitialVoucherItem voucher, bool isWithMWST)
        {
            if (isWithMWST)
            {
                if (voucher.InitialAccountID != 0)
                {
                    if (KontoplanSrv.GetAccountByID(voucher.InitialAccountID).MWSTCodeID != null)
                    {
                        voucher.VatCodeID = KontoplanSrv.GetAccountByID(voucher.InitialAccountID).MWSTCodeID.Value;
                    }
                    else voucher.VatCodeID = 0;
                }
                else
                {
                    voucher.VatCodeID = 0;
                }
                if (voucher.VatCodeID != 0)
                {
                    CurrentYear year = new CurrentYear();
                    _vatCodeValue val = DataAccess.MwstCodesSrv.GetActiveCodeValue(voucher.VatCodeID, year.YearFrom);

                    if (val != null)
                    {
                        voucher.MWSTPercent = Convert.ToDecimal(val.VatPercent);
                        voucher.VatCodeValueID = val.VatCodeValueID;
                        voucher.VatCodeID = val.VatCodeID;
                    }
                }
            }
            else
            {
                voucher.MWSTPercent = 0;
                voucher.VatCodeValueID = 0;
                voucher.VatCodeID = 0;
            }
        }

        /// <summary>
        /// Does the same as SelectKonto for the button inside the cell. Here the clicked editor is
        /// the sender.
        /// </summary>
        private void repositoryButtonKonto_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            kontenplanKontoList kontoList = new kontenplanKontoList();
            kontoList.StartPosition = FormStartPosition.CenterParent;
            kontenplanKontoList._groupType = "Loss";
            kontenplanKontoList._winText = "Aufwand Konten";
            kontenplanKontoList._isForStatistik = false;
            DialogResult result = kontoList.ShowDialog(this);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                string selectedRow = kontenplanKontoList._selectedAccount.GetFormatedAccountString();

                SetAccountDataInRow(selectedRow, kontenplanKontoList._selectedAccount.AccountID);

                DevExpress.XtraEditors.ButtonEdit ed = sender as DevExpress.XtraEditors.ButtonEdit;
                if (ed != null)
                    ed.EditValue = selectedRow;
            }


        }



        /// <summary>
        /// Up or Down in the Address or Account column opens the matching selection dialog instead
        /// of moving rows. The sender here is the grid view, so the cast gives null and only the
        /// row is updated.
        /// </summary>
        private void gvLiefenranten_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Up | e.KeyCode == Keys.Down) & (gvLiefenranten.FocusedColumn == colAdress))
            {
                DevExpress.XtraEditors.ButtonEdit ed = sender as DevExpress.XtraEditors.ButtonEdit;
                SelectAdress(ed);
            }

            if ((e.KeyCode == Keys.Up | e.KeyCode == Keys.Down) & (gvLiefenranten.FocusedColumn == colKonto))
            {
                DevExpress.XtraEditors.ButtonEdit ed = sender as DevExpress.XtraEditors.ButtonEdit;
                SelectKonto(ed);
            }
        }

        /// <summary>
        /// Same checks as on KeyDown, made when the key is released.
        /// </summary>
        private void gvLiefenranten_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Up | e.KeyCode == Keys.Down) & (gvLiefenranten.FocusedColumn == colAdress))
            {
                DevExpress.XtraEditors.ButtonEdit ed = sender as DevExpress.XtraEditors.ButtonEdit;
                SelectAdress(ed);
            }

            if ((e.KeyCode == Keys.Up | e.KeyCode == Keys.Down) & (gvLiefenranten.FocusedColumn == colKonto))
            {
                DevExpress.XtraEditors.ButtonEdit ed = sender as DevExpress.XtraEditors.ButtonEdit;
                SelectKonto(ed);
            }
        }

        /// <summary>
        /// Detaches the Spin handler from the editor that was stored when it was shown.
        /// </summary>
        private void gvLiefenranten_HiddenEditor(object sender, EventArgs e)
        {
            if (edit != null)
                edit.Spin -= edit_Spin;
        }

        /// <summary>
        /// Each time a cell editor opens, a text editor gets the Spin handler, so the mouse wheel
        /// inside an open cell acts on the grid.
        /// </summary>
        private void gvLiefenranten_ShownEditor(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridV = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            edit = gridV.ActiveEditor as DevExpress.XtraEditors.TextEdit;
            if (edit != null)
                edit.Spin += edit_Spin;
        }

        private void edit_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            // The editor's parent is the grid control, and its focused view is the one that gets
            // scrolled.
            DevExpress.XtraGrid.Views.Grid.GridView view = ((sender as DevExpress.XtraEditors.TextEdit).Parent as DevExpress.XtraGrid.GridControl)
                                                            .FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
            if (e.IsSpinUp)
            {
                view.TopRowIndex -= 1;
            }
            view.TopRowIndex += 1;
            // Marking the spin as handled stops the editor from changing its own value. For a spin
            // down, the top row moves down by one.
            e.Handled = true;
        }


    }
}
