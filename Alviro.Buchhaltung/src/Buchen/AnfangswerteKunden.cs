/*
 * Lets the user enter opening customer vouchers in a grid and book them in one batch. vouchersList
 * is the grid's data source, and startVoucherNum is the counter that numbers its rows. For
 * companies with a tax type, an iterator holds the booking mode (Brutto, optionally Netto, Ohne
 * Steuer). Keys, header buttons and row focus move through this mode, and each move resets the
 * focused row's VAT data and amounts. The account and address pickers, grid cell edits and the F6
 * VAT switch all write into the focused InitialVoucherItem, then recompute the footer totals and
 * refresh the grid. Booking first checks every row, then hands the list to AnfangswerteBook and
 * clears the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Alviro.Common;
using Alviro.Common.Controls.Adresses;
using DataAccess.Buchhaltung.Buchen;
using Alviro.Common.Reports;
using Alviro.Common.Utils;
using Alviro.Core.Licensing;
using Alviro.Reports;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using Alviro.Common.Enums;
using DataAccess;
using StructureMap;
using System.Collections.Generic;
using Alviro.Common.Controls;
using Alviro.Buchhaltung.Buchhaltung.Buchen;
using Alviro.Buchhaltung.Interfaces;
using Alviro.Controls;

namespace Alviro.Buchhaltung.Buchen
{
    public partial class AnfangswerteKunden : UserControl, IForm
    {
        /// <summary>
        /// Cycles the booking modes shown in lblBrutto. It stays null when the company's tax type
        /// is KEINE, and every use checks for that.
        /// </summary>
        ItemsIteratorAnfangswerte bruttoContainer;
        /// <summary>
        /// The grid's current text editor, kept between ShownEditor and HiddenEditor so its Spin
        /// handler can be detached from the same instance.
        /// </summary>
        private TextEdit edit;
        List<InitialVoucherItem> vouchersList;
        /// <summary>
        /// Runs before the constructor body, so the storage is queried whenever the control is
        /// built. It holds the last number handed out; each new row passes it in and gets the
        /// advanced value back through the out parameter.
        /// </summary>
        private int startVoucherNum = VouchersStorage.GetNextFreeVoucherNumber() - 1;


        /// <summary>
        /// Builds the control: sets up the designer layout, subscribes to global keys, then
        /// configures the mode list or the no-tax layout.
        /// </summary>
        public AnfangswerteKunden()
        {
            InitializeComponent();
            SetKeyBoardListener();
            if (global.CurrentCompany.TaxType != TAX_TYPE.KEINE)
            {
                // The two callbacks give the iterator access to the focused row and the header
                // controls.
                bruttoContainer = new ItemsIteratorAnfangswerte(
                ChangeBruttoNettoOhneSteuer,
                BruttoConteinerMovedTo);
                bruttoContainer.Add("Brutto");
                // Netto is left out for Saldosatz companies, so their F9 cycle has only two
                // entries.
                if (!global.CurrentCompany.IsSaldosatz)
                {
                    bruttoContainer.Add("Netto");
                }
                bruttoContainer.Add("Ohne Steuer");
            }
            else
            {
                // With no tax type, the MWST column and the F6/F9 buttons are hidden. The MWST
                // header cell and the F9 button cell are set to zero width so the remaining
                // headers keep lining up with the grid columns.
                lblBrutto.Text = "Betrag";
                btnF6.Enabled = false;
                btnF9.Enabled = false;
                colMWST.Visible = false;
                tblHeaders.ColumnStyles[5] = new ColumnStyle(SizeType.Absolute, 0f);
                tblBrutto.ColumnStyles[1] = new ColumnStyle(SizeType.Absolute, 0f);
                tlpMWST.Visible = false;
                btnF9.Visible = false;
            }

            // Passes "Text", the iterator, "Tag" and the label to the binder. The designer sets
            // lblBrutto.Tag to "Current".
            DataToControlBinder.BindFields("Text", bruttoContainer, "Tag", lblBrutto);
            
            // The list exists before Load assigns it as the grid's data source.
            vouchersList = new List<InitialVoucherItem>();
            FormatFields();
        }

        private void FormatFields()
        {
            repositoryBetragEdit.EditFormat.Format = FormatProvider.numberFormat2DigitsAfterDot;
            repositoryBetragEdit.DisplayFormat.Format = FormatProvider.numberFormat2DigitsAfterDot;
            // The amount mask uses de-CH culture, while both format strings use the shared
            // two-decimal provider.
            repositoryBetragEdit.Mask.Culture = new System.Globalization.CultureInfo("de-CH"); 
            colBetrag.DisplayFormat.Format = FormatProvider.numberFormat2DigitsAfterDot;
        }

        /// <summary>
        /// Advances the booking mode by one step, from F9 or the F9 button, and wraps around as the
        /// iterator decides.
        /// </summary>
        private void ChangeBruttoNettoOhne()
        {
            if (bruttoContainer != null)
            {
                bruttoContainer.MoveNext();
            }
        }

        /// <summary>
        /// Applies the iterator's current mode to the focused row. It stores the mode on the row,
        /// sets the VAT flags and account VAT data, recomputes the row's amounts and then the
        /// totals. With no focused row nothing changes.
        /// </summary>
        private void ChangeBruttoNettoOhneSteuer()
        {
            InitialVoucherItem focusedVoucher = gvKunden.GetFocusedRow() as InitialVoucherItem;
            if (focusedVoucher != null)
            {
                focusedVoucher.BruttoType = bruttoContainer.Current;
                CheckMWSTVisibility(bruttoContainer.Current, ref focusedVoucher);
                ChangeValueAmount(ref focusedVoucher);
                CalculateTotals();
                gvKunden.RefreshData();
                gridKunden.RefreshDataSource();
            }
        }

        /// <summary>
        /// Only updates the header's F6/MWST visibility for the current mode and leaves the row's
        /// data untouched.
        /// </summary>
        private void BruttoConteinerMovedTo()
        {
            InitialVoucherItem focusedVoucher = gvKunden.GetFocusedRow() as InitialVoucherItem;
            if (focusedVoucher != null)
            {
                CheckMWSTVisibility(bruttoContainer.Current);
            }
        }

        /// <summary>
        /// Shows the F6 button and MWST label for Brutto and Netto, and hides them for Ohne Steuer.
        /// Any other string, and the no-tax case, leaves them as they are.
        /// </summary>
        private void CheckMWSTVisibility(string bookingType)
        {
            if (global.CurrentCompany.TaxType != TAX_TYPE.KEINE)
            {
                switch (bookingType)
                {
                    case "Ohne Steuer":
                        btnF6.Visible = false;
                        lblMWST.Visible = false;
                        return;
                    case "Brutto":
                        btnF6.Visible = true;
                        lblMWST.Visible = true;
                        return;
                    case "Netto":
                        btnF6.Visible = true;
                        lblMWST.Visible = true;
                        return;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Same visibility rule as the one-argument overload, but it also sets the row's flags.
        /// Ohne Steuer clears IsWithMWST and zeroes the row's VAT data. Brutto and Netto set
        /// IsWithMWST, set IsBrutto to true or false, and reload the VAT code from the row's
        /// account.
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
                        return;
                    case "Brutto":
                        btnF6.Visible = true;
                        lblMWST.Visible = true;
                        if (voucher != null)
                        {
                            voucher.IsWithMWST = true;
                            voucher.IsBrutto = true;
                            SetAccountDataInRow(ref voucher, true);
                        }
                        return;
                    case "Netto":
                        btnF6.Visible = true;
                        lblMWST.Visible = true;
                        if (voucher != null)
                        {
                            voucher.IsWithMWST = true;
                            voucher.IsBrutto = false;
                            SetAccountDataInRow(ref voucher, true);
                        }
                        return;
                    default:
                        break;
                }
            }
            else  voucher.IsWithMWST = false;
        }


        /// <summary>
        /// The grid is bound to the same list instance, so later Add, Remove and Clear calls appear
        /// after RefreshDataSource.
        /// </summary>
        private void AnfangswerteKunden_Load(object sender, EventArgs e)
        {
            gridKunden.DataSource = vouchersList;
        }

        /// <summary>
        /// Button of the address cell opens the address picker.
        /// </summary>
        private void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ButtonEdit btnEdit = sender as ButtonEdit;
            SelectAdress(btnEdit);
        }
        /// <summary>
        /// Copies the date editor's text into the focused row. DateTime.Parse reads the text using
        /// the current thread culture.
        /// </summary>
        private void repositoryDate_DateTimeChanged(object sender, EventArgs e)
        {
            InitialVoucherItem focusedVoucher = gvKunden.GetFocusedRow() as InitialVoucherItem;
            focusedVoucher.VoucherDate = DateTime.Parse(
                ((DateEdit)sender).Text);
            gvKunden.RefreshData();
            gridKunden.RefreshDataSource();
        }

        #region IForm Members

        static Action<Microsoft.Reporting.WinForms.ReportViewer> aw;
        /// <summary>
        /// Opens a modal report popup. When its viewer is ready, the lambda builds the
        /// open-customer opening-balance data sources and sets up OffeneKunden.rdlc with the Finz
        /// licence type.
        /// </summary>
        public void PrintVoucher()
        {
            PopupReport popUpReport = new PopupReport();
            popUpReport.ReportViewerReady += new Action<Microsoft.Reporting.WinForms.ReportViewer>((reportViewer) 
                    =>
                    { 
                     Microsoft.Reporting.WinForms.ReportDataSource[] dataSources = ReportDatasourceFactory.MakeOffeneKundenInitialDatasource();
                     new ReportFactory(LicenseHelper.GetLicenceType("Finz").ToString(), reportViewer).SetupReport(dataSources
                        , "OffeneKunden.rdlc").View();
            });
            popUpReport.ShowDialog(this);
                
            
        }

        /// <summary>
        /// Books all rows after validation, then empties the list, refreshes the grid and zeroes
        /// both totals. Returns false, with no booking, when the list is empty or a row fails the
        /// checks.
        /// </summary>
        public bool BookVoucher()
        {
            if (!IsVouchersAreReadyToBook())
            {
                return false;
            }
            AnfangswerteBook.Book(vouchersList);
            vouchersList.Clear();
            gvKunden.RefreshData();
            gridKunden.RefreshDataSource();
            txtTotalAmount.Amount = 0;
            txtTotalMWST.Amount = 0;
            return true;
        }

        /// <summary>
        /// Appends a blank row with VoucherTypeID 2 and the next number from the counter. Its
        /// amounts are computed in the current booking mode. Focus then moves to the new row's
        /// Address cell, which assumes row handles equal list indices.
        /// </summary>
        public void NewLine()
        {
            InitialVoucherItem voucher = new InitialVoucherItem(new _Voucher(), true, startVoucherNum, out startVoucherNum);
            voucher.VoucherTypeID = 2;
            vouchersList.Add(voucher);
            ChangeValueAmount(ref voucher);
            gvKunden.RefreshData();
            gridKunden.RefreshDataSource();
            gvKunden.FocusedRowHandle = (vouchersList.Count - 1);
            gvKunden.FocusedColumn = gvKunden.Columns["Address"];
        }

        /// <summary>
        /// Ctrl+K. Makes a new row from the focused one: it takes a fresh number from the counter
        /// and copies the listed fields. Nothing happens when no data row is focused.
        /// </summary>
        public void KloneLine()
        {
            if (gvKunden.FocusedRowHandle >= 0)
            {
                InitialVoucherItem voucher = gvKunden.GetFocusedRow() as InitialVoucherItem;
                InitialVoucherItem cloneVoucher = new InitialVoucherItem(new _Voucher(), true, startVoucherNum, out startVoucherNum);
                cloneVoucher.VoucherTypeID = 2;
                cloneVoucher.InitialAccount = voucher.InitialAccount;
                cloneVoucher.InitialAccountID = voucher.InitialAccountID;
                cloneVoucher.TotalAmount = voucher.TotalAmount;
                cloneVoucher.TotalMWST = voucher.TotalMWST;
                cloneVoucher.VoucherDate = voucher.VoucherDate;
                cloneVoucher.MWSTPercent = voucher.MWSTPercent;
                cloneVoucher.IsWithMWST = voucher.IsWithMWST;
                cloneVoucher.IsKunden = voucher.IsKunden;
                cloneVoucher.Address = voucher.Address;
                cloneVoucher.AddressID = voucher.AddressID;
                cloneVoucher.BookAmount = voucher.BookAmount;
                cloneVoucher.BruttoType = voucher.BruttoType;
                cloneVoucher.IsBrutto = voucher.IsBrutto;
                cloneVoucher.IsStampAccountOnSoll = voucher.IsStampAccountOnSoll;
                cloneVoucher.OpenAmount = voucher.OpenAmount;
                cloneVoucher.StampAccountNumber = voucher.StampAccountNumber;
                cloneVoucher.VatCodeID = voucher.VatCodeID;
                cloneVoucher.VatCodeValueID = voucher.VatCodeValueID;
                cloneVoucher.VoucherNumber = voucher.VoucherNumber;
                cloneVoucher.VoucherText = voucher.VoucherText;
                cloneVoucher.ZahlungszielTage = voucher.ZahlungszielTage;
                vouchersList.Add(cloneVoucher);
                ChangeValueAmount(ref cloneVoucher);
                gvKunden.RefreshData();
                gridKunden.RefreshDataSource();
                gvKunden.FocusedRowHandle = (vouchersList.Count - 1);
                gvKunden.FocusedColumn = gvKunden.Columns["Address"];
            }
        }

        /// <summary>
        /// Removes the focused row, then renumbers the rest and recomputes totals. With no focused
        /// row, Remove finds nothing, but renumbering still runs.
        /// </summary>
        public void DeleteLine()
        {
            InitialVoucherItem voucher = gvKunden.GetFocusedRow() as InitialVoucherItem;
            vouchersList.Remove(voucher);
            RecalculateVouchersNums();
            CalculateTotals();
            gvKunden.RefreshData();
            gridKunden.RefreshDataSource();
        }

        /// <summary>
        /// Like BookVoucher, but asks for a counter account in AnfangswerteKreditkarte first.
        /// Cancel returns false with the list kept. Otherwise the static _kontraAccountID chosen in
        /// the dialog is passed to the booking.
        /// </summary>
        public bool BookKreditkarte()
        {
            if (!IsVouchersAreReadyToBook())
            {
                return false;
            }
            AnfangswerteKreditkarte anfangswerteKreditkarte = new AnfangswerteKreditkarte(true);
            DialogResult result = anfangswerteKreditkarte.ShowDialog(this);
            if (result == DialogResult.Cancel)
            {
                return false;
            }
            AnfangswerteBook.BookKreditkarte(vouchersList, AnfangswerteKreditkarte._kontraAccountID, true);
            vouchersList.Clear();
            gvKunden.RefreshData();
            gridKunden.RefreshDataSource();
            txtTotalAmount.Amount = 0;
            txtTotalMWST.Amount = 0;
            return true;
        }

        /// <summary>
        /// Renumbers rows in grid order, starting from the storage's next free number. For example,
        /// if the next free number is 120 and there are three rows, they become 120, 121 and 122,
        /// and the counter ends at 122. Refreshing first makes RowCount match the list after a
        /// removal.
        /// </summary>
        private void RecalculateVouchersNums()
        {
            gvKunden.RefreshData();
            gridKunden.RefreshDataSource();
            startVoucherNum = VouchersStorage.GetNextFreeVoucherNumber() - 1;
            for (int i = 0; i < gvKunden.RowCount; i++)
            {
                InitialVoucherItem voucher = gvKunden.GetRow(i) as InitialVoucherItem;
                startVoucherNum++;
                voucher.VoucherNum = startVoucherNum;
            }
        }
        #endregion

        /// <summary>
        /// Checks all rows in three passes: text, then account, then amount. The first failing
        /// category is reported, so an empty text anywhere wins over a missing account elsewhere.
        /// An empty list fails without a message.
        /// </summary>
        private bool IsVouchersAreReadyToBook()
        {
            if (vouchersList.Count == 0)
            {
                return false;
            }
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
                if (vouchersList[i].InitialAccountID == 0)
                {
                    MsgBox.InfoBox("Die Kontonummer ist leer.");
                    return false;
                }
            }
            for (int i = 0; i <= vouchersList.Count - 1; i++)
            {
                if (vouchersList[i].TotalAmount == 0)
                {
                    MsgBox.InfoBox("Der Betrag ist leer.");
                    return false;
                }
            }
            return true;
        }

        private void HotKeyClick(object sender,EventArgs e)
        {
            ChangeMWST();
        }

        /// <summary>
        /// F6. For a row that already has a VAT code value, it asks for the next VAT code value of
        /// its account after the current one and applies its percent and IDs. A null result keeps
        /// the old values. Amounts and totals are recomputed in every case, since that call ignores
        /// a null row.
        /// </summary>
        private void ChangeMWST()
        {
            InitialVoucherItem focusedVoucher = gvKunden.GetFocusedRow() as InitialVoucherItem;
            if (focusedVoucher != null && focusedVoucher.VatCodeValueID != 0)
            {
                _vatCodeValue vat = VatCodeValuesLoader.GetNextVatCodeValueForAccount(
                    focusedVoucher.InitialAccountID, focusedVoucher.VatCodeValueID);
                if (vat != null)
                {
                    focusedVoucher.MWSTPercent = (decimal)vat.VatPercent;
                    focusedVoucher.VatCodeValueID = vat.VatCodeValueID;
                    focusedVoucher.VatCodeID = vat.VatCodeID;
                }
                gvKunden.RefreshData();
                gridKunden.RefreshDataSource();
            }
            ChangeValueAmount(ref focusedVoucher);
        }

        /// <summary>
        /// Recalculates the focused row's amounts for the current mode. Without an iterator (no
        /// tax), it uses an empty mode string.
        /// </summary>
        private void ChangeValueAmount()
        {
            InitialVoucherItem focusedVoucher = gvKunden.GetFocusedRow() as InitialVoucherItem;
            if (focusedVoucher != null)
            {
                if (bruttoContainer != null)
                {
                    focusedVoucher.ChangeBookingsType(bruttoContainer.Current);
                }
                else
                {
                    focusedVoucher.ChangeBookingsType(string.Empty);
                }
                CalculateTotals();
            }
        }

        /// <summary>
        /// Same as the parameterless overload, but for a given row, so rows that are not focused
        /// yet (new or cloned) can be computed.
        /// </summary>
        private void ChangeValueAmount(ref InitialVoucherItem voucher)
        {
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
        /// Sums BookAmount and TotalMWST over all rows. The footer total is their sum and the tax
        /// field is the tax sum. For example, rows with 100.00/7.70 and 50.00/3.85 give 161.55 and
        /// 11.55. Both branches produce these same figures.
        /// </summary>
        private void CalculateTotals()
        {
            decimal totalAmount = 0;
            decimal totalMWST = 0;
            foreach (InitialVoucherItem item in vouchersList)
            {
                totalAmount += item.BookAmount;
                totalMWST += item.TotalMWST;
            }
            if ((bruttoContainer != null) && (bruttoContainer.Current.ToString() == "Brutto"))
            {
                txtTotalAmount.Amount = ((totalAmount + totalMWST));
                txtTotalMWST.Amount = (totalMWST);
            }
            else
            {
                txtTotalAmount.Amount = (totalAmount + totalMWST);
                txtTotalMWST.Amount = (totalMWST);
            }
        }
        /// <summary>
        /// Runs for the amount editor used by the Betrag and MWST columns. Empty text leaves the
        /// row unchanged. Otherwise the text is parsed with the four-decimal provider and rounded
        /// to four places away from zero (2.00005 becomes 2.0001), then the row and totals are
        /// recomputed.
        /// </summary>
        private void repositoryBetragEdit_Validating(object sender, CancelEventArgs e)
        {
            if (((TextEdit)sender).Text != string.Empty)
            {
                InitialVoucherItem focusedVoucher = gvKunden.GetFocusedRow() as InitialVoucherItem;
                focusedVoucher.TotalAmount = 
                    Math.Round(decimal.Parse(((TextEdit)sender).Text, FormatProvider.numberFormat4DigitsAfterDot),4, MidpointRounding.AwayFromZero);
                
                ChangeValueAmount();
                gvKunden.RefreshData();
                gridKunden.RefreshDataSource();
            }
        }


        #region KeyBoard Listener
        /// <summary>
        /// Subscribes at construction to the application-wide key listener. The delegate is kept in
        /// a field so UnSubscribe can be given the same instance.
        /// </summary>
        private void SetKeyBoardListener()
        {
            keyPresserdEventHandler = new PressedKeyChangedEventHandler(HandlePressedKey);
            ApplicationKeyboardListener.Subscribe(keyPresserdEventHandler);
        }

        private void UnSetKeyBoardListener()
        {
            ApplicationKeyboardListener.UnSubscribe(keyPresserdEventHandler);
            keyPresserdEventHandler = null;
        }

        /// <summary>
        /// Global hotkeys: F9 cycles the booking mode when an iterator exists, F6 switches VAT, and
        /// Alt+H books.
        /// </summary>
        protected virtual void HandlePressedKey(Keys _key)
        {
            switch (_key)
            {
                case Keys.F9:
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
                default:
                    break;
            }
        }

        /// <summary>
        /// Holds the subscribed delegate between SetKeyBoardListener and UnSetKeyBoardListener.
        /// </summary>
        PressedKeyChangedEventHandler keyPresserdEventHandler = null;

        /// <summary>
        /// Reacts only to the Windows key-down messages WM_KEYDOWN (0x100) and WM_SYSKEYDOWN
        /// (0x104). Ctrl+K clones the focused row, and the key is always passed on to the base
        /// handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((msg.Msg == 0x100 || msg.Msg == 0x104))
            {
                switch (keyData)
                {
                    case Keys.K | Keys.Control:
                        KloneLine();
                        break;                    
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        /// <summary>
        /// Moves the mode iterator to the newly focused row's stored BruttoType, so F9 continues
        /// from that row's mode. Rows with an empty BruttoType leave the iterator where it is. The
        /// loop repeats MoveTo until Current matches.
        /// </summary>
        private void gvKunden_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            InitialVoucherItem focusedVoucher = gvKunden.GetFocusedRow() as InitialVoucherItem;
            if ((focusedVoucher != null) && (bruttoContainer != null))
            {
                while ((bruttoContainer.Current != focusedVoucher.BruttoType) && focusedVoucher.BruttoType != string.Empty)
                {
                    bruttoContainer.MoveTo(focusedVoucher.BruttoType);
                }
            }
        }

        #region CellValue changed
        private void repositoryButtonKonto_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ButtonEdit btnEdit = sender as ButtonEdit;
            SelectKonto(btnEdit);
        }

        /// <summary>
        /// Account cell: a numeric entry is looked up by number. A valid profit account becomes
        /// "number name" in the row and editor, for example 3200 turns into "3200 " plus the
        /// account name. An invalid one clears the cell. Non-numeric text is left as typed.
        /// </summary>
        private void gvKunden_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.Equals(colKonto))
            {
                int accNum = 0;
                if (int.TryParse(e.Value.ToString(), out accNum))
                {
                    _account account = KontoplanSrv.GetAccountByNum(e.Value.ToString());
                    VoucherGridView gv = sender as VoucherGridView;
                    if (IsCorrectAccount(account))
                    {
                        string accountString = String.Format("{0} {1}", account.AccountNum, account.AccountName);
                        SetAccountDataInRow(accountString, account.AccountID);
                        gv.ActiveEditor.EditValue = accountString;
                    }
                    else
                    {
                        gv.SetFocusedValue(string.Empty);
                        gv.ActiveEditor.EditValue = string.Empty;
                    }
                }
            }
            if (e.Column.Equals(colText))
            {
                // Indexes vouchersList by the focused row handle, which assumes grid rows are in
                // list order.
                vouchersList[gvKunden.FocusedRowHandle].VoucherText = e.Value.ToString();
            }
            gvKunden.RefreshData();
            gridKunden.RefreshDataSource();
        }

        /// <summary>
        /// Shows a message and rejects an account that is null or whose AccountNum is not among the
        /// profit accounts.
        /// </summary>
        private bool IsCorrectAccount(_account account)
        {
            if (account == null)
            {
                MsgBox.InfoBox("Bitte geben Sie ein gültiges Konto ein.");
                return false;
            }
            List<ClientAccount> profitAccounts = KontoplanSrv.GetProfitAccounts();
            if (!profitAccounts.Exists(acc => (acc.AccountNum).Equals(account.AccountNum)))
            {
                MsgBox.InfoBox("Bitte geben Sie ein gültiges Konto ein.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stores the account on the focused row and takes VatCodeID from the account's MWSTCodeID,
        /// or 0 if there is none. A non-zero code is resolved to the code value active at the
        /// current year's start, which sets the row's percent and IDs. Amounts and totals are then
        /// recomputed.
        /// </summary>
        private void SetAccountDataInRow(string accountString, int accountID)
        {
            InitialVoucherItem focusedVoucher = gvKunden.GetFocusedRow() as InitialVoucherItem;
            focusedVoucher.InitialAccount = accountString;
            focusedVoucher.InitialAccountID = accountID;
            if (focusedVoucher.InitialAccountID != 0)
            {
                if (KontoplanSrv.GetAccountByID(accountID).MWSTCodeID != null)
                {
                    focusedVoucher.VatCodeID = KontoplanSrv.GetAccountByID(accountID).MWSTCodeID.Value;
                }
                else focusedVoucher.VatCodeID = 0;
            }
            else focusedVoucher.VatCodeID = 0;

            if (focusedVoucher.VatCodeID != 0)
            {
                CurrentYear currentYear = new CurrentYear();
                _vatCodeValue mwstCode =
                    MwstCodesSrv.GetActiveCodeValue(focusedVoucher.VatCodeID, currentYear.YearFrom);

                if (mwstCode != null)
                {
                    focusedVoucher.MWSTPercent = Convert.ToDecimal(mwstCode.VatPercent);
                    focusedVoucher.VatCodeValueID = mwstCode.VatCodeValueID;
                    focusedVoucher.VatCodeID = mwstCode.VatCodeID;
                }
                gvKunden.RefreshData();
                gridKunden.RefreshDataSource();
            }
            ChangeValueAmount(ref focusedVoucher);
        }

        /// <summary>
        /// Reloads VAT data for a given row without refreshing or recomputing. With isWithMWST
        /// false it zeroes percent, value ID and code ID. With true it derives them from the row's
        /// account as in the overload above.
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
                else voucher.VatCodeID = 0;

                if (voucher.VatCodeID != 0)
                {
                    CurrentYear currentYear = new CurrentYear();
                    _vatCodeValue mwstCode =
                        MwstCodesSrv.GetActiveCodeValue(voucher.VatCodeID, currentYear.YearFrom);

                    if (mwstCode != null)
                    {
                        voucher.MWSTPercent = Convert.ToDecimal(mwstCode.VatPercent);
                        voucher.VatCodeValueID = mwstCode.VatCodeValueID;
                        voucher.VatCodeID = mwstCode.VatCodeID;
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

        private void repositoryButtonKonto_Click(object sender, EventArgs e)
        {
            ButtonEdit btnEdit = sender as ButtonEdit;
            SelectKonto(btnEdit);
        }

        /// <summary>
        /// Configures the static fields of the account list (profit group, title, no statistics)
        /// before showing it. The choice is read from the static _selectedAccount. A null editor
        /// skips only the EditValue write.
        /// </summary>
        private void SelectKonto(ButtonEdit buttonEdit)
        {

            kontenplanKontoList frm = new kontenplanKontoList();
            frm.StartPosition = FormStartPosition.CenterParent;
            kontenplanKontoList._groupType = "Profit";
            kontenplanKontoList._winText = "Ertrag Konten";
            kontenplanKontoList._isForStatistik = false;
            DialogResult result = frm.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                string accountString = kontenplanKontoList._selectedAccount.GetFormatedAccountString();
                SetAccountDataInRow(accountString, kontenplanKontoList._selectedAccount.AccountID);
                if (buttonEdit != null)
                {
                    buttonEdit.EditValue = accountString;
                }
            }
        }

        private void repositoryButtonAdress_Click(object sender, EventArgs e)
        {
            ButtonEdit btnEdit = sender as ButtonEdit;
            SelectAdress(btnEdit);
        }

        /// <summary>
        /// Resolves the address storage through StructureMap and lists all person types. On OK, the
        /// address ID and formatted string go to the focused row and, when an editor is given, into
        /// that editor.
        /// </summary>
        private void SelectAdress(ButtonEdit buttonEdit)
        {
            IAdressesStorage _adressesStorage = ObjectFactory.GetInstance<IAdressesStorage>();
            AdressListPopup _adressListPopup = new AdressListPopup(PersonType.All, _adressesStorage);
            _adressListPopup.StartPosition = FormStartPosition.CenterParent;
            DialogResult result = _adressListPopup.ShowDialog(this);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                string tmpString = _adressListPopup.CurrentAddress.GetSimpleFormatedAddressString();
                InitialVoucherItem focusedVoucher = gvKunden.GetFocusedRow() as InitialVoucherItem;
                focusedVoucher.AddressID = _adressListPopup.CurrentAddress.AddressID;
                focusedVoucher.Address = tmpString;
                gvKunden.RefreshData();
                gridKunden.RefreshDataSource();
                if (buttonEdit != null)
                {
                    buttonEdit.EditValue = tmpString;
                }
            }

        }

        /// <summary>
        /// Up or Down in the Address or Konto column opens the matching picker, which receives
        /// whatever the ButtonEdit cast of the sender yields.
        /// </summary>
        private void gvKunden_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && gvKunden.FocusedColumn == colAdress) 
            {
                ButtonEdit btnEdit = sender as ButtonEdit;
                SelectAdress(btnEdit);
            }
            if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && gvKunden.FocusedColumn == colKonto)
            {
                ButtonEdit btnEdit = sender as ButtonEdit;
                SelectKonto(btnEdit);
            }
        }

        /// <summary>
        /// Repeats the KeyDown check on key release, so each arrow press reaches both handlers.
        /// </summary>
        private void gvKunden_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && gvKunden.FocusedColumn == colAdress)
            {
                ButtonEdit btnEdit = sender as ButtonEdit;
                SelectAdress(btnEdit);
            }
            if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && gvKunden.FocusedColumn == colKonto)
            {
                ButtonEdit btnEdit = sender as ButtonEdit;
                SelectKonto(btnEdit);
            }
        }
        #endregion

        private void BruttoKeyClick(object sender, EventArgs e)
        {
            if (bruttoContainer != null)
            {
                ChangeBruttoNettoOhne();
            }
        }

        /// <summary>
        /// Detaches the Spin handler so handlers do not pile up on reused editors.
        /// </summary>
        private void gvKunden_HiddenEditor(object sender, EventArgs e)
        {
            if (edit != null) edit.Spin -= new DevExpress.XtraEditors.Controls.SpinEventHandler(edit_Spin);
        }

        /// <summary>
        /// Attaches the Spin handler to each text editor the grid shows.
        /// </summary>
        private void gvKunden_ShownEditor(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            edit = view.ActiveEditor as DevExpress.XtraEditors.TextEdit;
            if (edit != null)
            {
                edit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(edit_Spin);
            }
        }
        /// <summary>
        /// Turns a spin in an active cell editor into scrolling the grid by one row. Handled stops
        /// the editor from changing its own value.
        /// </summary>
        private void edit_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = (((sender as DevExpress.XtraEditors.TextEdit).Parent as DevExpress.XtraGrid.GridControl).FocusedView as DevExpress.XtraGrid.Views.Grid.GridView);
            if (e.IsSpinUp) view.TopRowIndex -= 1; else view.TopRowIndex += 1;
            e.Handled = true;
        }
    }
}
