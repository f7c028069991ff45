/*
 * Pays open invoices, and the way a paid amount gets into a line depends on the voucher type. A
 * card type routes edits through KreditKartenGridDecorator, while the other types toggle the whole
 * open amount on a double click. Every amount change refreshes the discount label through
 * ShowSkonto. The three radio buttons set OpenItem.IsSkonto, and Totalverlust swaps the stamp for
 * the loss account, keeping the previous stamp in stampBeforeLoss so it can be restored.
 * BookVoucher checks two rules against the open bookings before it hands over to the base booking.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Alviro.Buchhaltung.Controls;
using Alviro.Buchhaltung.Controls.VoucherGrid;
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Interfaceses;
using Alviro.Buchhaltung.Vouchers.Classes;
using Alviro.Buchhaltung.Vouchers.VoucherStoringRules;
using Alviro.Common.Controls;
using Alviro.Common.Utils;
using Alviro.Controls;
using DataAccess.Buchhaltung.Buchen.Bookings;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace Alviro.Buchhaltung.Vouchers.BaseVoucherForms
{
    /// <summary>
    /// The form that pays open items (ZahlungsEingang, WirZahlen, KreditkartenKunden,
    /// KreditkartenFirma): the open invoices of the type's loader, sortable by the caption above
    /// them; a double click (or typing) puts the amount paid into a line. Zahlung books what is
    /// paid (the invoice stays open for the rest), Skonto closes the invoices with the difference
    /// as discount, Totalverlust books them to the loss account.
    /// </summary>
    [DesignTimeVisible(false)]
    public class BaseOpenVoucherForm : BaseVoucherForm
    {
        /// <summary>
        /// A null value hides rbVerlust, so the loss branch of rbOption_CheckedChanged cannot be
        /// reached.
        /// </summary>
        readonly string lossAccount;
        /// <summary>
        /// Holds the stamp that was in place before Totalverlust; it is null when nothing is
        /// waiting to be restored, so switching between Zahlung and Skonto leaves the stamp alone.
        /// </summary>
        string stampBeforeLoss;
        /// <summary>
        /// Set only for card types; Dispose releases it.
        /// </summary>
        KreditKartenGridDecorator kreditKartenDecorator;

        protected Label lbCaption;
        protected DateTimePicker dtVoucherDate;
        protected TextBox tbText;
        protected SortableGridColumnCaption sortableCaption;
        protected VoucherGridControl voucherGridControl1;
        protected VoucherGridView voucherGridView1;
        protected StampControl stampControl1;

        DBLayoutPanel tableLayoutPanel1;
        Label lblDate;
        Label lblText;
        FlowLayoutPanel pnlOptions;
        RadioButton rbZahlung;
        RadioButton rbSkonto;
        RadioButton rbVerlust;
        Label lblAmounts;
        Label lblTotalText;
        Label lblTotalAmount;
        Label lblSkonto;
        GridColumn colAccountName;
        GridColumn colVoucherAmount;
        GridColumn colBookAmount;
        RepositoryItemTextEdit BookAmountEditor;

        /// <summary>
        /// lossAccount: the stamp of a full loss (null where the type has none); the sorter sorts
        /// the open items by the caption's column; with a card type the amount paid may not exceed
        /// the open amount.
        /// </summary>
        public BaseOpenVoucherForm(string voucherTypeName, IVoucherItem _voucher, string _lossAccount,
                                   string sortCaption, ISortOpenBookings sorter, bool isKreditkarten)
            : base(voucherTypeName, _voucher)
        {
            lossAccount = _lossAccount;
            InitializeComponent();

            rbVerlust.Visible = lossAccount != null;
            sortableCaption.AddCaption(sortCaption, sorter);
            sortableCaption.onSort += SortOpenBookings;
            voucherGridView1.SetupDisplayFormat(BookAmountEditor, new[] { "VoucherAmount", "BookAmount" });
            // The card callback ignores both amounts it receives and only refreshes the Skonto
            // label; PayFocusedItemInFull is passed to the decorator rather than wired to
            // DoubleClick.
            if (isKreditkarten)
                kreditKartenDecorator = new KreditKartenGridDecorator(voucherGridView1, (voucherAmount, paid) => ShowSkonto(), PayFocusedItemInFull);
            else
                voucherGridView1.DoubleClick += (sender, e) => PayFocusedItemInFull();
            // Amounts typed into the grid update the Skonto label on every cell change.
            voucherGridView1.CellValueChanged += (sender, e) => ShowSkonto();

            // Bindings are matched by Tag, for example tbText's VoucherText; the stamp's
            // VoucherDate follows the date picker.
            if (!DesignMode)
            {
                DataToControlBinder.BindFields("Text", voucher, "Tag", tbText, lblBuchungNummer);
                DataToControlBinder.BindNumberFormattedFields("Text", voucher, "Tag", lblTotalAmount);
                DataToControlBinder.BindFields("Value", voucher, "Tag", dtVoucherDate);
                DataToControlBinder.BindFields("VoucherDate", dtVoucherDate, "Tag", stampControl1);
            }
            InitAutocompleteVoucherTextes(tbText);
            // pnlOptions is registered so the payment mode can be locked with the other inputs.
            controlsToLock.AddRange(new Control[] { tbText, dtVoucherDate, voucherGridControl1, pnlOptions });
            stampControl = stampControl1;
        }

        IOpenVoucherItem OpenItem
        {
            // This is null when the voucher does not implement IOpenVoucherItem, and every method
            // that uses it checks for that first.
            get { return voucher as IOpenVoucherItem; }
        }

        public override void ShowVoucher(StateVoucherDelegate loadVoucherDelegate)
        {
            base.ShowVoucher(loadVoucherDelegate);
            if (voucher.IsBooked || OpenItem == null)
            {
                // A booked payment shows the invoices it paid.
                voucherGridControl1.DataSource = voucher.BookingsList.Where(b => !b.IsStampAccount).ToList();
                // Booked or non-open vouchers are shown read-only, and the payment options are
                // hidden.
                voucherGridView1.ToReadOnly();
                pnlOptions.Visible = false;
            }
            else
            {
                // Bound directly, so amounts typed in the grid land on the open bookings that
                // ShowSkonto and BookVoucher read.
                voucherGridControl1.DataSource = OpenItem.openBookings;
            }
        }

        void SortOpenBookings(ISortOpenBookings sorter)
        {
            // No sorting once booked, because the grid then shows the booked lines and not the
            // open items.
            if (OpenItem == null || voucher.IsBooked)
                return;
            voucherGridControl1.DataSource = sorter.Sort(OpenItem.openBookings);
        }

        /// <summary>
        /// The double click ticks the open item: its whole open amount is paid, a second double
        /// click takes the payment back.
        /// </summary>
        void PayFocusedItemInFull()
        {
            var booking = voucherGridView1.GetRow(voucherGridView1.FocusedRowHandle) as IOpenBooking;
            if (booking == null || voucher.IsBooked)
                return;
            // Toggles between the whole amount and nothing: open 500 with paid 0 becomes paid 500;
            // paid 500, or a typed partial 200, becomes 0.
            booking.BookAmount = booking.BookAmount == 0 ? booking.VoucherAmount : 0;
            // The value changed outside the grid editor, so the grid must be redrawn to show it.
            voucherGridView1.RefreshData();
            ShowSkonto();
        }

        void ShowSkonto()
        {
            if (OpenItem == null || voucher.IsBooked)
                return;
            // The label stays empty unless Skonto is chosen; the amount is formatted through
            // FormatProvider.
            lblSkonto.Text = OpenItem.IsSkonto
                ? string.Format("Skonto {0} CHF ({1} %)", FormatProvider.DecimalToString(OpenItem.SkontoAmount), OpenItem.SkontoPercentage)
                : string.Empty;
        }

        void rbOption_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being unchecked as well as the one being
            // checked; only the checked one goes on, so each switch is handled once.
            if (OpenItem == null || !((RadioButton)sender).Checked)
                return;
            OpenItem.IsSkonto = rbSkonto.Checked;
            if (rbVerlust.Checked)
            {
                // The current stamp is saved before the loss account replaces it.
                stampBeforeLoss = voucher.StampAccountNumber;
                ChangeStamp(lossAccount);
            }
            else if (stampBeforeLoss != null)
            {
                // Leaving Totalverlust puts the saved stamp back and clears it, so a later switch
                // does not restore it again.
                ChangeStamp(stampBeforeLoss);
                stampBeforeLoss = null;
            }
            ShowSkonto();
        }

        /// <summary>
        /// A payment is refused when Skonto is not chosen but an invoice is paid with more than it
        /// is open, and when it is dated before an invoice it pays.
        /// </summary>
        public override bool BookVoucher()
        {
            // The checks apply only to unbooked open items; everything else goes straight to the
            // base booking.
            if (!voucher.IsBooked && OpenItem != null)
            {
                var mixed = new IsSkontoMixedWithTeilzahlung(OpenItem.IsSkonto, OpenItem.openBookings);
                if (mixed.Check())
                {
                    MsgBox.ErrorBox(mixed.ErrorMessage);
                    return false;
                }
                // The Skonto rule is checked first; the first rule that fails shows its message
                // and stops the booking.
                var dates = new VoucherDateShouldBeGreaterThanBookingsDates(voucher.VoucherDate, OpenItem.openBookings);
                if (!dates.Pass())
                {
                    MsgBox.ErrorBox(dates.ErrorMessage);
                    return false;
                }
            }
            return base.BookVoucher();
        }

        private void stampControl1_SetupDefaultStamp(string stampAccountNumber)
        {
            DefaultStampsManager.Set(voucher.voucherTypeSchema.ID, stampAccountNumber);
        }

        private void stampControl1_UnsetDefaultStamp()
        {
            DefaultStampsManager.Unset(voucher.voucherTypeSchema.ID);
        }

        protected override void Dispose(bool disposing)
        {
            // The decorator exists only for card types and is released before the base disposes
            // the controls.
            if (disposing && kreditKartenDecorator != null)
                kreditKartenDecorator.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Rows hold, in order: date, text, the option buttons across all columns, the sort caption
        /// with "Offen / Bezahlt", the grid, the total, the Skonto label and the stamp.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new Alviro.Common.Controls.DBLayoutPanel();
            this.lbCaption = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtVoucherDate = new System.Windows.Forms.DateTimePicker();
            this.lblText = new System.Windows.Forms.Label();
            this.tbText = new System.Windows.Forms.TextBox();
            this.pnlOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.rbZahlung = new System.Windows.Forms.RadioButton();
            this.rbSkonto = new System.Windows.Forms.RadioButton();
            this.rbVerlust = new System.Windows.Forms.RadioButton();
            this.sortableCaption = new Alviro.Buchhaltung.Controls.VoucherGrid.SortableGridColumnCaption();
            this.lblAmounts = new System.Windows.Forms.Label();
            this.voucherGridControl1 = new Alviro.Controls.VoucherGridControl();
            this.voucherGridView1 = new Alviro.Controls.VoucherGridView();
            this.colAccountName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVoucherAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBookAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BookAmountEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.lblTotalText = new System.Windows.Forms.Label();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.lblSkonto = new System.Windows.Forms.Label();
            this.stampControl1 = new Alviro.Buchhaltung.Controls.StampControl();
            ((System.ComponentModel.ISupportInitialize)(this.voucherGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.voucherGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookAmountEditor)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbCaption
            // 
            this.lbCaption.AutoSize = true;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lbCaption.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.lbCaption.Location = new System.Drawing.Point(14, 10);
            this.lbCaption.Name = "lbCaption";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel1.Controls.Add(this.lblDate, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dtVoucherDate, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblText, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbText, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlOptions, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.sortableCaption, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblAmounts, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.voucherGridControl1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblTotalText, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblTotalAmount, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblSkonto, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.stampControl1, 0, 7);
            this.tableLayoutPanel1.SetColumnSpan(this.pnlOptions, 4);
            this.tableLayoutPanel1.SetColumnSpan(this.sortableCaption, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.lblAmounts, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.voucherGridControl1, 4);
            this.tableLayoutPanel1.SetColumnSpan(this.lblSkonto, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.stampControl1, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 44);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(669, 645);
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // 
            // lblDate
            // 
            this.lblDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "Datum";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtVoucherDate
            // 
            this.dtVoucherDate.CustomFormat = "dd.MM.yyyy";
            this.dtVoucherDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtVoucherDate.Name = "dtVoucherDate";
            this.dtVoucherDate.Size = new System.Drawing.Size(120, 20);
            this.dtVoucherDate.Tag = "VoucherDate";
            this.dtVoucherDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // 
            // lblText
            // 
            this.lblText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblText.Name = "lblText";
            this.lblText.Text = "Text";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbText
            // 
            this.tbText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbText.MaxLength = 100;
            this.tbText.Name = "tbText";
            this.tbText.Tag = "VoucherText";
            // 
            // pnlOptions
            // 
            this.pnlOptions.Controls.Add(this.rbZahlung);
            this.pnlOptions.Controls.Add(this.rbSkonto);
            this.pnlOptions.Controls.Add(this.rbVerlust);
            this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOptions.Name = "pnlOptions";
            this.rbZahlung.AutoSize = true;
            this.rbZahlung.Checked = true;
            this.rbZahlung.Name = "rbZahlung";
            this.rbZahlung.Text = "Zahlung / Teilzahlung";
            this.rbZahlung.CheckedChanged += new System.EventHandler(this.rbOption_CheckedChanged);
            this.rbSkonto.AutoSize = true;
            this.rbSkonto.Name = "rbSkonto";
            this.rbSkonto.Text = "Skonto (Rest ausbuchen)";
            this.rbSkonto.CheckedChanged += new System.EventHandler(this.rbOption_CheckedChanged);
            this.rbVerlust.AutoSize = true;
            this.rbVerlust.Name = "rbVerlust";
            this.rbVerlust.Text = "Totalverlust";
            this.rbVerlust.CheckedChanged += new System.EventHandler(this.rbOption_CheckedChanged);
            // 
            // sortableCaption
            // 
            this.sortableCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sortableCaption.Name = "sortableCaption";
            // 
            // lblAmounts
            // 
            this.lblAmounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAmounts.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblAmounts.Name = "lblAmounts";
            this.lblAmounts.Text = "Offen / Bezahlt";
            this.lblAmounts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // voucherGridControl1
            // 
            this.voucherGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.voucherGridControl1.MainView = this.voucherGridView1;
            this.voucherGridControl1.Name = "voucherGridControl1";
            this.voucherGridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.BookAmountEditor });
            this.voucherGridControl1.ToolTipController = this.toolTipController1;
            this.voucherGridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.voucherGridView1 });
            // 
            // voucherGridView1
            // 
            this.voucherGridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colAccountName, this.colVoucherAmount, this.colBookAmount });
            this.voucherGridView1.GridControl = this.voucherGridControl1;
            this.voucherGridView1.Name = "voucherGridView1";
            this.colAccountName.FieldName = "AccountName";
            this.colAccountName.Name = "colAccountName";
            this.colAccountName.OptionsColumn.AllowEdit = false;
            this.colAccountName.OptionsColumn.AllowFocus = false;
            this.colAccountName.OptionsColumn.TabStop = false;
            this.colAccountName.Visible = true;
            this.colAccountName.Width = 390;
            this.colVoucherAmount.FieldName = "VoucherAmount";
            this.colVoucherAmount.Name = "colVoucherAmount";
            this.colVoucherAmount.OptionsColumn.AllowEdit = false;
            this.colVoucherAmount.OptionsColumn.AllowFocus = false;
            this.colVoucherAmount.Visible = true;
            this.colVoucherAmount.Width = 120;
            this.colBookAmount.ColumnEdit = this.BookAmountEditor;
            this.colBookAmount.FieldName = "BookAmount";
            this.colBookAmount.Name = "colBookAmount";
            this.colBookAmount.Visible = true;
            this.colBookAmount.Width = 120;
            this.BookAmountEditor.Name = "BookAmountEditor";
            // 
            // totals
            // 
            this.lblTotalText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblTotalText.Text = "Total CHF";
            this.lblTotalText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotalAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalAmount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Tag = "TotalAmount";
            this.lblTotalAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSkonto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSkonto.Name = "lblSkonto";
            this.lblSkonto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stampControl1
            // 
            this.stampControl1.Name = "stampControl1";
            this.stampControl1.Tag = "Value";
            this.stampControl1.SetupDefaultStamp += new System.Action<string>(this.stampControl1_SetupDefaultStamp);
            this.stampControl1.UnsetDefaultStamp += new System.Action(this.stampControl1_UnsetDefaultStamp);
            // 
            // BaseOpenVoucherForm
            // 
            this.Controls.Add(this.lbCaption);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "BaseOpenVoucherForm";
            ((System.ComponentModel.ISupportInitialize)(this.voucherGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.voucherGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookAmountEditor)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
