/*
 * Shows accounting vouchers for a chosen month, quarter or the whole active year in a DevExpress
 * grid, and offers viewing, storno, printing and filter actions on them. The constructor builds
 * the controls and then calls LoadData, which binds the shared _journal list to the grid, wires
 * the date radio buttons and selects the current month. Each period change goes through
 * rdb_CheckedChanged, which turns a button's Tag into the dateFrom/dateTo range, and then
 * FilterVouchers, which reloads _journal in place. Many actions replace the grid's
 * ActiveFilterString, so the last one applied wins. Ctrl+Shift+S (after an admin login) and
 * Ctrl+Shift+H in ProcessCmdKey switch adminMode, the admin button panel and extra ID columns on
 * and off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using System.Windows.Forms;
using Alviro.Common.Utils;
using Alviro.Buchhaltung.Vouchers.Classes;
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Buchhaltung.Auswertungen;
using Alviro.Core.Licensing;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using Alviro.Common.Controls;

namespace Alviro.Buchhaltung.Auswertungen
{
    public partial class journal : UserControl
    {
        #region Member
        /// <summary>
        /// for filtering in defined date
        /// </summary>
        private RadioButton[] filterButtons;
        /// <summary>
        /// Range of the selected period. For a month or a quarter, dateTo is the first day after
        /// the period: Tag "4,3" gives 1 April to 1 July. For rdbAlle the range is YearFrom to
        /// YearTo of aktiveYear.
        /// </summary>
        private DateTime dateFrom, dateTo;
        /// <summary>
        /// Supplies the year bounds for quarters and for "all", and is passed to YearsSrv when
        /// resolving the year of a single month.
        /// </summary>
        CurrentYear aktiveYear = new CurrentYear();
        /// <summary>
        /// Grid data source. Most loads clear and refill this same instance and then call
        /// RefreshDataSource. FilterVouchers instead swaps in a new empty list and rebinds the grid
        /// when a month has no year.
        /// </summary>
        private _JournalList _journal = new _JournalList();
        /// <summary>
        /// False at start, so ShowStorno hides storno and storniert rows until the button toggles
        /// it.
        /// </summary>
        private bool _showStorno = false;
        /// <summary>
        /// Set only by Ctrl+Shift+S after a successful admin login, and cleared by Ctrl+Shift+H.
        /// While true, each cell edit also writes the voucher's ID, booking, open-voucher and
        /// open-amount fields.
        /// </summary>
        private bool adminMode = false;
        private string _oldFilterString = string.Empty;
        #endregion

        #region Constructor

        /// <summary>
        /// LoadData reads controls created by InitializeComponent, so this call order must stay.
        /// Building the control already loads the current month's journal.
        /// </summary>
        public journal()
        {
            
            InitializeComponent();
            LoadData();
        }
        #endregion

        #region Public Funktion
        #endregion
        
        #region Privat Funktion

        /// <summary>
        /// set datatoource for JournalList class and displays data in grid
        /// </summary>
        private void LoadData()
        {
            // The grid keeps this reference, so later loads that refill _journal only need
            // RefreshDataSource.
            gridJournal.DataSource = _journal;
            // Column 2 of tableJournal holds panelAdmin. A width of 0 hides the admin buttons
            // until Ctrl+Shift+S widens the column to 110.
            tableJournal.ColumnStyles[2] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0);
            // Replaces the designer's "c2" currency format with the shared two-decimal number
            // format.
            colBetrag.DisplayFormat.Format = Alviro.Common.Utils.FormatProvider.numberFormat2DigitsAfterDot;
            // Booking text can be edited only while the active year is open. Edits are saved in
            // gridViewJournal_CellValueChanged.
            colBuchungstext.OptionsColumn.AllowEdit = !YearsSrv.IsYearClosed();
            // The order is relied on: index month-1 holds that month's button, so LoadData can
            // index by DateTime.Now.Month. Indices 12 to 15 hold the quarters and 16 holds
            // rdbAlle.
            filterButtons = new RadioButton[] {rdbMonth1, rdbMonth2, rdbMonth3, rdbMonth4, rdbMonth5, rdbMonth6,
            rdbMonth7, rdbMonth8, rdbMonth9, rdbMonth10, rdbMonth11, rdbMonth12, rdbQuartal1, rdbQuartal2,
            rdbQuartal3, rdbQuartal4, rdbAlle};
            // The loop variable is typed RadioButton, so any other kind of control placed in
            // pnlDateFilter would throw InvalidCastException here.
            foreach (RadioButton btn in pnlDateFilter.Controls)
            {
                // CheckedChanged fires both for the button being cleared and for the one being
                // set. The handler acts only for the one whose Checked is true.
                btn.CheckedChanged += new EventHandler(rdb_CheckedChanged);
            }
            int currentMonth = DateTime.Now.Date.Month ;
            filterButtons[currentMonth - 1].Checked = true;
            rdb_CheckedChanged(filterButtons[currentMonth - 1], new EventArgs());
        }

        /// <summary>
        /// Handler for all date radio buttons, and also called directly by LoadData and the
        /// keyboard shortcuts. Buttons with a Tag carry "startMonth,monthCount". rdbAlle has no Tag
        /// and selects the whole active year.
        /// </summary>
        private void rdb_CheckedChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // List mode allows selecting several rows. The delete loops walk every selected row,
            // while the detail views switch this off.
            gridViewJournal.OptionsSelection.MultiSelect = true;
            RadioButton rdb = sender as RadioButton;
            // Stays true unless a single month cannot be placed in a year. In that case
            // FilterVouchers shows an empty list instead of loading.
            bool isLoadVoucher = true;
            if (rdb.Checked)
            {
                if (rdb.Tag != null)
                {
                    string dateInfo = rdb.Tag.ToString();
                    // Splits the Tag at its only comma: "10,3" gives monthFrom 10 and
                    // numberOfMonths 3. A Tag without a comma makes IndexOf return -1, and
                    // Substring then throws.
                    int monthFrom = Int32.Parse(dateInfo.Substring(0, dateInfo.IndexOf(",")));
                    int numberOfMonths = Int32.Parse(dateInfo.Substring(dateInfo.IndexOf(",") + 1, dateInfo.Length - dateInfo.IndexOf(",") - 1));
                    // A count of 1 means a month button. Any other count is treated as a quarter.
                    if (numberOfMonths.Equals(1))
                    {
                        // Asks YearsSrv which calendar year this month falls in for the active
                        // year. A result of 0 is treated as the month not belonging to it.
                        int yearNum = YearsSrv.GetYearNumForMonth(monthFrom, aktiveYear);
                        if (yearNum != 0)
                        {
                            // Example: Tag "3,1" with year Y gives 1 March Y to 1 April Y.
                            dateFrom = new DateTime(yearNum, monthFrom, 1);
                            dateTo =  dateFrom.AddMonths(numberOfMonths);
                        }
                        else
                        {
                            // Leaves dateFrom/dateTo at their previous values. Only the grid is
                            // emptied.
                            isLoadVoucher =false;
                        }
                        
                    }
                    else
                    {
                        // Quarters always use the calendar year of YearFrom. Tag "10,3" gives 1
                        // October to 1 January of the next year, because AddMonths rolls the year
                        // over.
                        dateFrom = new DateTime(aktiveYear.YearFrom.Year, monthFrom, 1);
                        dateTo = dateFrom.AddMonths(numberOfMonths);
                    }
                }
                else
                {
                    dateFrom = aktiveYear.YearFrom;
                    dateTo = aktiveYear.YearTo;
                }
                // Reloads the voucher list view, so a detail view from btnDetailList or
                // btnComplete is replaced on every period change.
                FilterVouchers(isLoadVoucher);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Switches the grid to voucher details for the current range. It runs only when the view
        /// currently shows rows; with 0 visible rows the click does nothing.
        /// </summary>
        private void btnDetailList_Click(object sender, EventArgs e)
        {
            // Detail rows are for reading only: the delete and storno actions rely on selection,
            // which is limited here to one row.
            gridViewJournal.OptionsSelection.MultiSelect = false;
            if (gridViewJournal.RowCount > 0)
            {
                _journal.Clear();
                // The third argument tells the loader whether the whole-year button is active.
                _journal.LoadVoucherDetails(dateFrom, dateTo, rdbAlle.Checked);
                gridJournal.RefreshDataSource();
                // The helper is built with the view and the empty-period text, and is not stored.
                GridHelper gh = new GridHelper(gridViewJournal, "Kein Beleg in dieser Periode");
            }
        }

        /// <summary>
        /// Same pattern as btnDetailList_Click, but loads booking-level rows. It also needs at
        /// least one visible row before it reloads.
        /// </summary>
        private void btnComplete_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            gridViewJournal.OptionsSelection.MultiSelect = false;
            if (gridViewJournal.RowCount > 0)
            {
                _journal.Clear();
                _journal.LoadBookingDetails(dateFrom, dateTo, rdbAlle.Checked);
                gridJournal.RefreshDataSource();
            }
            Cursor.Current = Cursors.Default;
        }

        private void gridViewJournal_StartSorting(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Columns.GridColumnSortInfoCollection sortInfo = gridViewJournal.SortInfo;
        }

        /// <summary>
        /// Shared reload for the voucher list. ShowStorno runs first and resets ActiveFilterString,
        /// so any payment, overpayment or admin filter set earlier is dropped on each reload.
        /// </summary>
        private void FilterVouchers(bool isLoadVoucher)
        {
            Cursor.Current = Cursors.WaitCursor;
            
            ShowStorno();
            if (isLoadVoucher)
            {
                _journal.Clear();
                _journal.LoadCompleteJournal(dateFrom, dateTo, rdbAlle.Checked);
                gridJournal.RefreshDataSource();
            }
            else
            {
                // Swaps in a fresh empty list and rebinds it, rather than clearing the old
                // instance.
                _journal = new _JournalList();
                gridJournal.DataSource = _journal;
            }
            GridHelper gh = new GridHelper(gridViewJournal, "Kein Beleg in dieser Periode");
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Returns from a detail view to the voucher list. Like the detail buttons, it needs at
        /// least one visible row.
        /// </summary>
        private void btnVouchersList_Click(object sender, EventArgs e)
        {
            gridViewJournal.OptionsSelection.MultiSelect = true;
            if (gridViewJournal.RowCount > 0)
            {
                FilterVouchers(true);
            }
        }

        /// <summary>
        /// Opens journalFilter. On OK it widens the range to the whole active year, with dateTo one
        /// day past YearTo, and applies the dialog's static filter string to the rows already
        /// loaded; it does not reload.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            journalFilter selectDate = new journalFilter();
            selectDate.StartPosition = FormStartPosition.CenterParent;
            DialogResult diaRes = selectDate.ShowDialog(this);
            if (diaRes == DialogResult.OK)
            {
                dateFrom = aktiveYear.YearFrom;
                dateTo = aktiveYear.YearTo.AddDays(1);
                gridViewJournal.ActiveFilterString = journalFilter.GetFilterString();
                GridHelper gh = new GridHelper(gridViewJournal, "Kein Beleg in dieser Periode");
            }
        }

        /// <summary>
        /// Checks the selection count, but ShowVoucher opens the focused row. With several rows
        /// selected, only the focused one is shown.
        /// </summary>
        private void btnViewVoucher_Click(object sender, EventArgs e)
        {
            if (gridViewJournal.SelectedRowsCount == 0)
            {
                MsgBox.InfoBox("Es wurde kein Beleg ausgewählt.");
            }
            else
            {
                ShowVoucher();
            }
        }

        /// <summary>
        /// Negative row handles are not data rows, so nothing happens for them. The cast assumes
        /// every data row is a _JournalVoucher.
        /// </summary>
        private void ShowVoucher()
        {
            if (gridViewJournal.FocusedRowHandle >= 0)
            {
                _JournalVoucher _v = gridViewJournal.GetFocusedRow() as _JournalVoucher;
                // Initial-balance vouchers only have a journal entry, so they get a message
                // instead of an editor view.
                if (!_v.IsInitial)
                {
                    if (_v.IsFreeBooking)
                    {
                        // The view is activated before it is given the voucher. CreateVoucher is
                        // called twice, so SetCurrentVoucher and SelectStartVoucher receive
                        // separate objects.
                        Buchen.freieBuchung f = new Buchen.freieBuchung();
                        ContentToHolderLoader.ActivateView(f);
                        f.SetCurrentVoucher(_v.CreateVoucher());
                        f.SelectStartVoucher(_v.CreateVoucher());
                    }
                    else
                    {
                        // Non-free bookings are found by voucher number as text and shown in the
                        // spezial view.
                        IVoucherItem voucherItem = VoucherItemProvider.FindVoucherItemByVoucherNumber(_v.VoucherNum.ToString());
                        Buchen.spezial spez = new Buchen.spezial();
                        ContentToHolderLoader.ActivateView(spez);
                        spez.ShowVoucher(voucherItem);
                    }
                }
                else
                {
                    MsgBox.InfoBox("Dieser Beleg wurde als Anfangswert gebucht. Er wird nur im Journal angezeigt.");
                }
            }
        }

        private void gridViewJournal_DoubleClick(object sender, EventArgs e)
        {
            // BeginInvoke queues ShowVoucher to run after the double-click handling returns, so
            // the view switch does not happen inside the grid's own mouse processing.
            this.BeginInvoke(new Action(ShowVoucher));
        }

        /// <summary>
        /// Storno of every selected row, guarded by the focused row and a yes/no prompt. Each
        /// accepted voucher gets a new storno voucher that is appended to _journal after the loop.
        /// </summary>
        private void btnLoschen_Click(object sender, EventArgs e)
        {
            if (gridViewJournal.FocusedRowHandle < 0)
            {
                MsgBox.InfoBox("Es wurde kein Beleg ausgewählt.");
            }
            else
            {
                DialogResult diaRes = MsgBox.WarningBox("Der ausgewählte Beleg wird gelöscht, wollen Sie fortfahren?", MessageBoxButtons.YesNo);
                if (diaRes == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    List<_JournalVoucher> _jvList = new List<_JournalVoucher>();
                    // Walks row handles 0 to RowCount-1, so only rows visible under the current
                    // filter are considered.
                    for (int i = 0; i < gridViewJournal.RowCount; i++)
                    {
                        if (gridViewJournal.IsRowSelected(i))
                        {
                            _JournalVoucher _jv = gridViewJournal.GetRow(i) as _JournalVoucher;
                            // Voucher number 1 aborts the whole run: the method returns at once.
                            // Storno calls already done in this run stay done, but their new rows
                            // are not added to the list and the grid is not refreshed.
                            if (_jv.VoucherNum == 1)
                            {
                                MsgBox.WarningBox("Der Anfangsbeleg kann nicht gelöscht werden.", MessageBoxButtons.OK);
                                return;
                            }
                            _Voucher _v = _jv.CreateVoucher();
                            _v.BookingsList = BookingSrv.GetVoucherBookings(_v.VoucherID).ToList();
                            // "continue" inside this switch moves the for loop on to the next row.
                            // Only OK reaches the storno call, and any unknown state is skipped
                            // silently.
                            switch(StornoManagement.CheckVoucherToStorno(_v.VoucherID))
                            {
                                case StornoVoucherCondition.VoucherStorniert:
                                    MsgBox.InfoBox("Dieser Beleg kann nicht gelöscht werden. Er ist bereits gelöscht.");
                                    continue;
                                case StornoVoucherCondition.OpenHasPayments:
                                    MsgBox.InfoBox("Der offene Beleg hat bereits Zahlungen. Löschen Sie erst alle Zahlungen.");
                                    continue;
                                case StornoVoucherCondition.OtherYear:
                                    MsgBox.InfoBox("Belege können nur in dem Jahr gelöscht werden, in dem sie gebucht wurden. Wechseln Sie ins entsprechende Jahr.");
                                    continue;
                                case StornoVoucherCondition.OK:
                                    break;
                                default:
                                    continue;
                            }
                            // _jv is passed by ref, so StornoManagement may update or replace the
                            // row object. The returned voucher is the new storno voucher.
                            _Voucher _newVoucher = StornoManagement.StornoVoucher(ref _jv);
                            _jvList.Add(new _JournalVoucher(_newVoucher));
                        }
                    }
                    // New rows are added only after the loop, because adding them during it could
                    // change RowCount and the row handles being walked.
                    if (_jvList.Count > 0)
                    {
                        foreach (_JournalVoucher _jv in _jvList)
                        {
                            _journal.AddItem(_jv);
                        }
                    }
                    // The new storno rows stay hidden unless _showStorno is on, because the filter
                    // from ShowStorno still applies.
                    gridJournal.RefreshDataSource();
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// For each voucher ID, removes textToReplace from the Text of the matching journal row.
        /// Updates are batched between BeginUpdate and EndUpdate, and the finally block ends the
        /// batch even if an edit throws. The list is passed by ref but is not changed here.
        /// </summary>
        public void ChangeOpenVouchersText(ref List<int> openVouchersIDs, string textToReplace)
        {
            if (openVouchersIDs.Count > 0)
            {
                DevExpress.XtraGrid.Views.Base.ColumnView columnView = gridJournal.MainView as DevExpress.XtraGrid.Views.Base.ColumnView;
                columnView.BeginUpdate();
                try
                {
                    for (int i = 0; i < openVouchersIDs.Count; i++)
                    {
                        int rowIndex = 0;
                        DevExpress.XtraGrid.Columns.GridColumn column = columnView.Columns["VoucherID"];
                        bool found = false;
                        // The search continues past each match, so the focus ends on the last row
                        // with that VoucherID. If no row matches, the focus does not move and no
                        // text is edited.
                        while (true)
                        {
                            // LocateByValue searches from rowIndex onward and returns
                            // InvalidRowHandle when nothing more matches. Incrementing rowIndex
                            // after each hit stops the same row from being found again.
                            rowIndex = columnView.LocateByValue(rowIndex, column, openVouchersIDs[i]);
                            if (rowIndex == GridControl.InvalidRowHandle)
                            {
                                break;
                            }
                            gridViewJournal.FocusedRowHandle = rowIndex;
                            found = true;
                            gridViewJournal.Focus();
                            rowIndex++;
                        }
                        if (!found)
                        {
                            continue;
                        }
                        _JournalVoucher _v = gridViewJournal.GetFocusedRow() as _JournalVoucher;
                        // Removes every occurrence of the text. An empty textToReplace makes
                        // string.Replace throw ArgumentException, and null makes it throw
                        // ArgumentNullException.
                        _v.Text =_v.Text.Replace(textToReplace, "");
                    }
                }
                finally
                {
                    columnView.EndUpdate();
                }
            }
        }

        #endregion

        /// <summary>
        /// Saves edits made in the grid. It reads the focused row and assumes that row is the one
        /// just edited. The text is written together with the row's current VoucherNum, which is
        /// editable in admin mode.
        /// </summary>
        private void gridViewJournal_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            _JournalVoucher _v = gridViewJournal.GetFocusedRow() as _JournalVoucher;
            CommonVouchersManagement.UpdateVoucherText(_v.Text, _v.VoucherNum, _v.VoucherID);
            if (adminMode)
            {
                // Only in admin mode are the ID and open-amount fields written back. Their columns
                // are editable and are shown by Ctrl+Shift+S.
                CommonVouchersManagement.UpdateVoucherDetails(_v.VoucherID, _v.BookingID, _v.OpenVoucherID, _v.OpenAmount);
            }
        }

        /// <summary>
        /// After a report is picked, it prints exactly the rows the view currently shows, in
        /// on-screen order, with filters applied.
        /// </summary>
        private void btnDrucke_Click(object sender, EventArgs e)
        {
            journalChooseReport diag = new journalChooseReport();
            diag.StartPosition = FormStartPosition.CenterParent;
            DialogResult diaRes = diag.ShowDialog(this);
            if (diaRes == DialogResult.OK)
            {
                List<_Voucher> journalList = new List<_Voucher>();
                for (int i = 0; i < this.gridViewJournal.RowCount; i++)
                {
                    _Voucher v = (this.gridViewJournal.GetRow(i) as _JournalVoucher).CreateVoucher();
                    journalList.Add(v);
                }
                PopupReport pw = new PopupReport();
                // The report is built only once the popup's viewer is ready. The lambda captures
                // journalList and reads the static report file name chosen in the dialog.
                pw.ReportViewerReady += (reportViewer) =>
                {
                    var dataSource = Alviro.Reports.ReportDatasourceFactory.MakeJournalDatasource(journalList);
                    var report = new Alviro.Reports.ReportFactory(LicenseHelper.GetLicenceType("Finz").ToString(), reportViewer);
                    report.SetupReport(dataSource, journalChooseReport.reportFileName).View();
                };
                pw.ShowDialog(this);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 0x100 is WM_KEYDOWN and 0x104 is WM_SYSKEYDOWN, so the shortcuts react to key
            // presses and not to key releases.
            if (msg.Msg == 0x100 || msg.Msg == 0x0104)
            {
                switch  (keyData)
                {
                    case Keys.A | Keys.Control:
                        // Setting Checked already triggers the handler if the state changes. The
                        // explicit call makes sure the period reloads even when the button was
                        // already checked.
                        rdbAlle.Checked = true;
                        rdb_CheckedChanged(rdbAlle, new EventArgs());
                        break;
                    case Keys.D1 | Keys.Control:
                        rdbQuartal1.Checked = true;
                        rdb_CheckedChanged(rdbQuartal1, new EventArgs());
                        break;
                    case Keys.D2 | Keys.Control:
                        rdbQuartal2.Checked = true;
                        rdb_CheckedChanged(rdbQuartal2, new EventArgs());
                        break;
                    case Keys.D3 | Keys.Control:
                        rdbQuartal3.Checked = true;
                        rdb_CheckedChanged(rdbQuartal3, new EventArgs());
                        break;
                    case Keys.D4 | Keys.Control:
                        rdbQuartal4.Checked = true;
                        rdb_CheckedChanged(rdbQuartal4, new EventArgs());
                        break;
                    case Keys.S | Keys.Shift | Keys.Control:
                        // admin
                          DialogResult diaRes = new Common.Controls.adminLogin
                          { StartPosition = FormStartPosition.CenterParent}.ShowDialog(this);
                        if (diaRes == DialogResult.OK)
                        {
                            // Shows the admin panel and, by position in the Columns collection,
                            // VoucherID, BookingID, the open-voucher button, OpenAmount and
                            // OpenVoucherID. Changing the designer's column order changes which
                            // columns these indices reveal.
                            tableJournal.ColumnStyles[2] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110);
                            gridViewJournal.Columns[0].Visible = true;
                            gridViewJournal.Columns[1].Visible = true;
                            gridViewJournal.Columns[14].Visible = true;
                            gridViewJournal.Columns[16].Visible = true;
                            gridViewJournal.Columns[17].Visible = true;
                            gridViewJournal.Columns["VoucherNum"].OptionsColumn.AllowEdit = true;
                            adminMode = true;
                        }
                        break;
                    // Hides the admin panel and columns again. This needs no login.
                    case Keys.H | Keys.Shift | Keys.Control:
                        tableJournal.ColumnStyles[2] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0);
                        gridViewJournal.Columns[0].Visible = false;
                        gridViewJournal.Columns[1].Visible = false;
                        gridViewJournal.Columns[14].Visible = false;
                        gridViewJournal.Columns[16].Visible = false;
                        gridViewJournal.Columns[17].Visible = false;
                        gridViewJournal.Columns["VoucherNum"].OptionsColumn.AllowEdit = false;
                        adminMode = false;
                        break;
                }
            }
            // The base result is always returned and the shortcut is never marked handled, so the
            // key also goes on to normal processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Toggles storno visibility and relabels the button so that its text names the state a
        /// click would switch to.
        /// </summary>
        private void btnShowStorno_Click(object sender, EventArgs e)
        {
            _showStorno = !_showStorno;
            if (_showStorno)
            {
                this.btnShowStorno.Text = "Ohne Storno";
            }
            else
            {
                this.btnShowStorno.Text = "Mit Storno";
            }
            ShowStorno();
        }

        /// <summary>
        /// Showing stornos clears the whole filter, which also drops any payment or admin filter.
        /// The designer's format conditions then colour rows whose IsStorno or IsStorniert is true.
        /// </summary>
        private void ShowStorno()
        {
            if (!_showStorno)
            {
                gridViewJournal.ActiveFilterString = "[IsStorno] = false and [IsStorniert] = false";
            }
            else
            {
                gridViewJournal.ActiveFilterString = string.Empty;
            }
        }

        /// <summary>
        /// Narrows the grid to the focused voucher and its payments. Example: VoucherID 7 with
        /// payments 12 and 15 gives "([VoucherID] = 7 or [VoucherID] = 12 or [VoucherID] = 15) and
        /// [IsStorno] = false and [IsStorniert] = false". With no payments, only the voucher itself
        /// remains.
        /// </summary>
        private void buttonShowPayments_Click(object sender, EventArgs e)
        {
            _oldFilterString = gridViewJournal.ActiveFilterString;
            string filter = string.Empty;
            _JournalVoucher jv = gridViewJournal.GetFocusedRow() as _JournalVoucher;
            if (jv == null)
            {
                return;
            }
            List<int> paymentIDs = VouchersStorage.GetOpenVouchersPaymentIDs(jv.VoucherID);
            filter += string.Format("([VoucherID] = {0}", jv.VoucherID);
            for (int i = 0; i < paymentIDs.Count; i++)
            {
                filter += string.Format(" or [VoucherID] = {0}", paymentIDs[i]);
            }
            filter += ") and [IsStorno] = false and [IsStorniert] = false";
            gridViewJournal.ActiveFilterString = filter;
        }

        /// <summary>
        /// The reverse of buttonShowPayments_Click: from a payment it shows the open vouchers it
        /// pays, with the same filter shape.
        /// </summary>
        private void buttonShowOpenVoucher_Click(object sender, EventArgs e)
        {
            _oldFilterString = gridViewJournal.ActiveFilterString;
            string filter = string.Empty;
            _JournalVoucher jv = gridViewJournal.GetFocusedRow() as _JournalVoucher;
            if (jv == null)
            {
                return;
            }
            List<int> openVouchersIDs = VouchersStorage.GetOpenVouchersForPayment(jv.VoucherID);
            filter += string.Format("([VoucherID] = {0}", jv.VoucherID);
            for (int i = 0; i < openVouchersIDs.Count; i++)
            {
                filter += string.Format(" or [VoucherID] = {0}", openVouchersIDs[i]);
            }
            filter += ") and [IsStorno] = false and [IsStorniert] = false";
            gridViewJournal.ActiveFilterString = filter;
        }

        /// <summary>
        /// Storno like btnLoschen_Click, and it also records which vouchers changed KontoplanSrv's
        /// balance-versus-profit/loss difference. There is no OtherYear case here, so such vouchers
        /// fall to default and are skipped without a message.
        /// </summary>
        private void DeleteVouchersWithInfo()
        {
            if (gridViewJournal.FocusedRowHandle < 0)
            {
                MsgBox.InfoBox("Es wurde kein Beleg ausgewählt.");
            }
            else
            {
                DialogResult diaRes = MsgBox.WarningBox("Vouchers will be deleted with statistik recalculation that could needs time. Do you want to continue?", MessageBoxButtons.YesNo);
                if (diaRes == DialogResult.Yes)
                {
                    List<_JournalVoucher> _jvList = new List<_JournalVoucher>();
                    decimal firstBalance = KontoplanSrv.BalancesAndProfitLossDifference();
                    List<int> errorsVouchers = new List<int>();
                    for (int i = 0; i < gridViewJournal.RowCount; i++)
                    {
                        if (gridViewJournal.IsRowSelected(i))
                        {
                            _JournalVoucher _jv = gridViewJournal.GetRow(i) as _JournalVoucher;
                            if (_jv.VoucherNum == 1)
                            {
                                MsgBox.WarningBox("Der Anfangsbeleg kann nicht gelöscht werden.", MessageBoxButtons.OK);
                                return;
                            }
                            _Voucher _v = _jv.CreateVoucher();
                            _v.BookingsList = BookingSrv.GetVoucherBookings(_v.VoucherID).ToList();
                            switch(StornoManagement.CheckVoucherToStorno(_v.VoucherID))
                            {
                                case StornoVoucherCondition.VoucherStorniert:
                                    MsgBox.InfoBox("Dieser Beleg kann nicht gelöscht werden. Er ist bereits gelöscht.");
                                    continue;
                                case StornoVoucherCondition.OpenHasPayments:
                                    // Yes skips this voucher and goes on. No or Cancel ends the
                                    // run at once, without adding the rows collected so far or
                                    // refreshing the grid.
                                    DialogResult diaRes1 = MsgBox.WarningBox(string.Format("Voucher {0} has connected payments. You have to delete payments first. Do you want to continue?", _v.VoucherNum),
                                        MessageBoxButtons.YesNoCancel);
                                    if (diaRes1 == DialogResult.No || diaRes1 == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                    continue;
                                case StornoVoucherCondition.OK:
                                    break;
                                default:
                                    continue;
                            }
                            List<int> openVouchersIDs = OpenVoucherStorage.GetOpenVouchersIDs(_jv.VoucherID);
                            _Voucher _newVoucher = StornoManagement.StornoVoucher(ref _jv);
                            _jvList.Add(new _JournalVoucher(_newVoucher));
                            // The baseline moves to each new value, so every change is charged
                            // only to the voucher that caused it. Example: the difference goes 0,
                            // then 5 after voucher 42, then stays 5 after voucher 43; only 42 is
                            // listed.
                            decimal secondBalance = KontoplanSrv.BalancesAndProfitLossDifference();
                            if (secondBalance != firstBalance)
                            {
                                errorsVouchers.Add(_jv.VoucherNum);
                                firstBalance = secondBalance;
                            }
                        }
                    }
                    if (_jvList.Count > 0)
                    {
                        foreach (_JournalVoucher _jv in _jvList)
                        {
                            _journal.AddItem(_jv);
                        }
                    }
                    string alertString = string.Empty;
                    if (errorsVouchers.Count == 0)
                    {
                        alertString += "Deleted vouchers didnt change statistik.";
                    }
                    else
                    {
                        alertString += "Vouchers with following numbers change statistik: " + Environment.NewLine;
                        for (int i = 0; i < errorsVouchers.Count; i++)
                        {
                            alertString += errorsVouchers[i].ToString() + Environment.NewLine;
                        }
                    }
                    MsgBox.InfoBox(alertString, "End Deleting");
                    gridJournal.RefreshDataSource();
                }
            }
        }

        /// <summary>
        /// Removes selected storno or storniert vouchers from the database entirely. Any other
        /// selected row, or voucher number 1, aborts before anything is deleted.
        /// </summary>
        private void DeleteVouchersFromDatabase()
        {
            if (gridViewJournal.FocusedRowHandle < 0)
            {
                MsgBox.InfoBox("Es wurde kein Beleg ausgewählt.");
            }
            else
            {
                DialogResult diaRes = MsgBox.WarningBox("Vouchers will be deleted completely from database. This you can make only with for vouchers storniert or storno. To avoid possible problems delete first stornos then storniert vouchers. Do you want to continue?", 
                    MessageBoxButtons.YesNo);
                if (diaRes == DialogResult.Yes)
                {
                    Dictionary<int, int> stornosList = new Dictionary<int, int>();
                    for (int i = 0; i < gridViewJournal.RowCount; i++)
                    {
                        if (gridViewJournal.IsRowSelected(i))
                        {
                            _JournalVoucher _jv = gridViewJournal.GetRow(i) as _JournalVoucher;
                            if (_jv.VoucherNum == 1)
                            {
                                MsgBox.WarningBox("Der Anfangsbeleg kann nicht gelöscht werden.", MessageBoxButtons.OK);
                                return;
                            }
                            if (!_jv.IsStorno && !_jv.IsStorniert)
                            {
                                MsgBox.InfoBox(string.Format("Voucher {0} is not storno or storniert. It can not be deleted directly.", _jv.VoucherNum));
                                return;
                            }
                            // The key is the row handle and the value is VoucherID. Handles are
                            // unique, so Add cannot hit a duplicate key.
                            stornosList.Add(i, _jv.VoucherID);
                        }
                    }
                    // The dictionary goes by ref, and its Count after the call decides whether the
                    // grid refreshes. The returned list holds the IDs that could not be handled
                    // cleanly.
                    List<int> notFoundInitialList = DeleteVoucherManagement.DeleteStornoVouchersFromDatabase(ref stornosList);
                    if (stornosList.Count > 0)
                    {
                        gridJournal.RefreshDataSource();
                    }
                    if (notFoundInitialList.Count > 0)
                    {
                        string warningString = "With following vouchers was a problem by deleting. Please, check them." + Environment.NewLine;
                        for (int i = 0; i < notFoundInitialList.Count; i++)
                        {
                            warningString += notFoundInitialList[i].ToString() + Environment.NewLine;
                        }
                        MsgBox.InfoBox(warningString);
                    }
                }
            }
        }

        /// <summary>
        /// Builds an OR filter over the IDs from OpenVoucherStorage. The first ID opens the bracket
        /// and the rest append " or": IDs 3 and 9 give "... and ([VoucherID] = 3 or [VoucherID] =
        /// 9)". An empty result leaves the current filter unchanged and shows a message.
        /// </summary>
        private void FilterVouchersWithPayments()
        {
            List<int> voucherIDList = OpenVoucherStorage.GetOpenVouchersIDs();
            if (voucherIDList.Count > 0)
            {
                string filterString = string.Empty;
                filterString = "[IsStorno] = false and [IsStorniert] = false and ([VoucherID] = " + voucherIDList[0].ToString();
                for (int i = 1; i < voucherIDList.Count; i++)
                {
                    filterString += " or [VoucherID] = " + voucherIDList[i].ToString();
                }
                filterString += ")";
                gridViewJournal.ActiveFilterString = filterString;
            }
            else
            {
                MsgBox.InfoBox("No vouchers with payments was found.");
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same filter shape as FilterVouchersWithPayments, over payment voucher IDs.
        /// </summary>
        private void FilterPaymentsForVouchers()
        {
            List<int> voucherIDList = OpenVoucherStorage.GetPaymentsVouchersIDs();
            if (voucherIDList.Count > 0)
            {
                string filterString = string.Empty;
                filterString = "[IsStorno] = false and [IsStorniert] = false and ([VoucherID] = " + voucherIDList[0].ToString();
                for (int i = 1; i < voucherIDList.Count; i++)
                {
                    filterString += " or [VoucherID] = " + voucherIDList[i].ToString();
                }
                filterString += ")";
                gridViewJournal.ActiveFilterString = filterString;
            }
            else
            {
                MsgBox.InfoBox("No payments connected to open vouchers found.");
            }
        }

        /// <summary>
        /// Same filter shape, over IDs that OpenVoucherStorage reports as overpaid.
        /// </summary>
        private void FilterVouchersWithOverpayments()
        {
            List<int> voucherIDList = OpenVoucherStorage.GetOverpayedVouchersIDs();
            if (voucherIDList.Count > 0)
            {
                string filterString = string.Empty;
                filterString = "[IsStorno] = false and [IsStorniert] = false and ([VoucherID] = " + voucherIDList[0].ToString();
                for (int i = 1; i < voucherIDList.Count; i++)
                {
                    filterString += " or [VoucherID] = " + voucherIDList[i].ToString();
                }
                filterString += ")";
                gridViewJournal.ActiveFilterString = filterString;
            }
            else
            {
                MsgBox.InfoBox("No overpayed vouchers found.");
            }
        }

        #region admin tools

        /// <summary>
        /// Flips whether VoucherNum can be edited in the grid. Edits are then saved through
        /// gridViewJournal_CellValueChanged.
        /// </summary>
        private void btnEditVoucherNum_Click(object sender, EventArgs e)
        {
            gridViewJournal.Columns["VoucherNum"].OptionsColumn.AllowEdit = !gridViewJournal.Columns["VoucherNum"].OptionsColumn.AllowEdit;
        }

        private void btnDeleteWithStatistik_Click(object sender, EventArgs e)
        {
            DeleteVouchersWithInfo();
        }

        /// <summary>
        /// Wraps the database delete in a wait cursor. The cursor is reset only if
        /// DeleteVouchersFromDatabase returns without throwing.
        /// </summary>
        private void btnDeleteDatabase_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            DeleteVouchersFromDatabase();
            Cursor.Current = Cursors.Default;
        }

        private void btnShowAllPayments_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            FilterPaymentsForVouchers();
            Cursor.Current = Cursors.Default;
        }

        private void btnShowVouchersWithPayments_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            FilterVouchersWithPayments();
            Cursor.Current = Cursors.Default;
        }
        #endregion

        private void btnOverpayed_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            FilterVouchersWithOverpayments();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Storno with a check against one account: the dialog sets the static
        /// JournalOpenAccounts.accountNum. The difference between that account's balance and the
        /// open amounts is compared before and after each storno, as in DeleteVouchersWithInfo.
        /// Yes, No and Cancel on a voucher with payments also behave as there.
        /// </summary>
        private void btnDeleteOpen_Click(object sender, EventArgs e)
        {
            if (gridViewJournal.FocusedRowHandle < 0)
            {
                MsgBox.InfoBox("Es wurde kein Beleg ausgewählt.");
            }
            else
            {
                JournalOpenAccounts openDiag = new JournalOpenAccounts();
                DialogResult diaRes = openDiag.ShowDialog(this);
                if (diaRes == DialogResult.OK)
                {
                    List<_JournalVoucher> _jvList = new List<_JournalVoucher>();
                    decimal firstDiff = OpenVoucherJournal.AccountSaldoOpenVouchersDiff(JournalOpenAccounts.accountNum);
                    List<int> errorsVouchers = new List<int>();
                    for (int i = 0; i < gridViewJournal.RowCount; i++)
                    {
                        if (gridViewJournal.IsRowSelected(i))
                        {
                            _JournalVoucher _jv = gridViewJournal.GetRow(i) as _JournalVoucher;
                            if (_jv.VoucherNum == 1)
                            {
                                MsgBox.WarningBox("Der Anfangsbeleg kann nicht gelöscht werden.", MessageBoxButtons.OK);
                                return;
                            }
                            _Voucher _v = _jv.CreateVoucher();
                            _v.BookingsList = BookingSrv.GetVoucherBookings(_v.VoucherID).ToList();
                            switch(StornoManagement.CheckVoucherToStorno(_v.VoucherID))
                            {
                                case StornoVoucherCondition.VoucherStorniert:
                                    MsgBox.InfoBox("Dieser Beleg kann nicht gelöscht werden. Er ist bereits gelöscht.");
                                    continue;
                                case StornoVoucherCondition.OpenHasPayments:
                                    DialogResult diaRes1 = MsgBox.WarningBox(string.Format("Voucher {0} has connected payments. You have to delete payments first. Do you want to continue?", _v.VoucherNum),
                                        MessageBoxButtons.YesNoCancel);
                                    if (diaRes1 == DialogResult.No || diaRes1 == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                    continue;
                                case StornoVoucherCondition.OK:
                                    break;
                                default:
                                    continue;
                            }
                            OpenVoucherStorage.GetOpenVouchersIDs(_jv.VoucherID);
                            _Voucher _newVoucher = StornoManagement.StornoVoucher(ref _jv);
                            _jvList.Add(new _JournalVoucher(_newVoucher));
                            decimal secondDiff = OpenVoucherJournal.AccountSaldoOpenVouchersDiff(JournalOpenAccounts.accountNum);
                            if (secondDiff != firstDiff)
                            {
                                errorsVouchers.Add(_jv.VoucherNum);
                                firstDiff= secondDiff;
                            }
                        }
                    }
                    if (_jvList.Count > 0)
                    {
                        foreach (_JournalVoucher _jv in _jvList)
                        {
                            _journal.AddItem(_jv);
                        }
                    }
                    string alertString = string.Empty;
                    if (errorsVouchers.Count == 0)
                    {
                        alertString += "Deleted vouchers didnt change amounts.";
                    }
                    else
                    {
                        // Lists the voucher numbers whose storno changed the difference, each
                        // followed by ", ".
                        alertString += errorsVouchers.Count + "Vouchers with following numbers change difference between open account " + JournalOpenAccounts.accountNum + " and open amounts: " + Environment.NewLine;
                        for (int i = 0; i < errorsVouchers.Count; i++)
                        {
                            alertString += errorsVouchers[i].ToString() + ", ";
                        }
                    }
                    MsgBox.InfoBox(alertString, "End Deleting");
                    gridJournal.RefreshDataSource();
                }
            }
        }

        /// <summary>
        /// Same OR filter pattern, over the IDs returned by GetPaymentsForStorniertOpened.
        /// </summary>
        private void btnBadPayments_Click(object sender, EventArgs e)
        {
            List<int> voucherIDList = OpenVoucherStorage.GetPaymentsForStorniertOpened();
            if (voucherIDList.Count > 0)
            {
                string filterString = string.Empty;
                filterString = "[IsStorno] = false and [IsStorniert] = false and ([VoucherID] = " + voucherIDList[0].ToString();
                for (int i = 1; i < voucherIDList.Count; i++)
                {
                    filterString += " or [VoucherID] = " + voucherIDList[i].ToString();
                }
                filterString += ")";
                gridViewJournal.ActiveFilterString = filterString;
            }
            else
            {
                MsgBox.InfoBox("No vouchers were found.");
            }
            Cursor.Current = Cursors.Default;
        }
    }
}
