/*
 * Serves as the entry form for simple line vouchers, with one grid row per account. The
 * constructor builds the controls, then Initialize wires the two item containers to BruttoMoved
 * and ChangeAccountsList, binds the controls by their Tag, and hides every detail control unless
 * withDetails is set. ShowVoucher lets the base load the voucher, then shows either the booked,
 * non-stamp bookings or a grid refilled by ChangeAccountsList. Key commands get this form through
 * IBookingLinesForm and use FocusedBooking and RefreshLines. BruttoMoved copies the typed amounts,
 * changes the bookings type, puts the amounts back on matching lines and refills the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alviro.Buchhaltung.Controls;
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Vouchers.Classes;
using Alviro.Buchhaltung.Vouchers.Commands;
using Alviro.Buchhaltung.Vouchers.ExtentionMethods;
using Alviro.Common.Controls;
using Alviro.Common.Controls.Adresses;
using Alviro.Common.Enums;
using Alviro.Common.ExtensionMethods;
using Alviro.Common.Utils;
using Alviro.Controls;
using DataAccess.Buchhaltung.Buchen;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using StructureMap;

namespace Alviro.Buchhaltung.Vouchers.BaseVoucherForms
{
    /// <summary>
    /// The shared entry form of the simple voucher types: date, text, the lines grid (account,
    /// amount and, with details, the VAT), the totals and the stamp; with details also the address
    /// box, the payment term and the VAT columns. F6, F7 and F9 run the IoC commands of that name.
    /// </summary>
    [DesignTimeVisible(false)]
    public class BaseLinesVoucherForm : BaseVoucherForm, IBookingLinesForm
    {
        /// <summary>
        /// Set before InitializeComponent and read in Initialize, so the set of visible controls is
        /// fixed for the form's lifetime.
        /// </summary>
        readonly bool withDetails;

        protected Label lbCaption;
        protected Label lbTableCaption;
        protected CustomerInfoBox voucherCustomerInfo1;
        protected VoucherGridControl voucherGridControl1;
        protected VoucherGridView voucherGridView1;
        protected DateTimePicker dtVoucherDate;
        protected TextBox tbText;
        protected StampControl stampControl1;

        DBLayoutPanel tableLayoutPanel1;
        Label lblDate;
        Label lblText;
        Panel pnlZahlungsziel;
        Label lblZahlungsziel;
        NumericUpDown numZahlungsziel;
        FlowLayoutPanel pnlHotKeys;
        Label lblListType;
        Label lblBruttoType;
        Button btnF6;
        Button btnF7;
        Button btnF9;
        Label lblTotalText;
        Label lblTotalAmount;
        Label lblTotalMWSTText;
        Label lblTotalMWST;
        GridColumn colAccountName;
        GridColumn colBookAmount;
        GridColumn colMWSTPercent;
        GridColumn colMWSTAmount;
        RepositoryItemTextEdit BookAmountEditor;

        /// <summary>
        /// BindControls runs after InitContainers and binds each container's Current (the labels'
        /// Tag is "Current") to lblBruttoType and lblListType.
        /// </summary>
        public ItemsIterator bruttoContainer { get; set; }
        public ItemsIterator accountListContainer { get; set; }

        /// <summary>
        /// Builds only the controls: no voucher is set and Initialize does not run, so there are no
        /// bindings, handlers or container callbacks.
        /// </summary>
        public BaseLinesVoucherForm()
        {
            InitializeComponent();
        }

        public BaseLinesVoucherForm(string voucherTypeName, IVoucherItem _voucher, bool _withDetails)
            : base(voucherTypeName, _voucher)
        {
            withDetails = _withDetails;
            // InitializeComponent must come before Initialize, which reads and rewires the
            // controls it creates.
            InitializeComponent();
            Initialize();
        }

        void Initialize()
        {
            InitAutocompleteVoucherTextes(tbText);
            // Runs before BindControls, which binds labels to the containers set up here.
            this.InitContainers(BruttoMoved, ChangeAccountsList);
            BindControls();
            // Gives the three amount columns the display format through BookAmountEditor.
            voucherGridView1.SetupDisplayFormat(BookAmountEditor, new[] { "BookAmount", "MWSTPercent", "MWSTAmount" });

            pnlZahlungsziel.Visible = withDetails;
            voucherCustomerInfo1.Visible = withDetails;
            btnF6.Visible = withDetails;
            btnF9.Visible = withDetails;
            lblBruttoType.Visible = withDetails;
            colMWSTPercent.Visible = withDetails;
            colMWSTAmount.Visible = withDetails;
            lblTotalMWST.Visible = withDetails;
            lblTotalMWSTText.Visible = withDetails;

            // The voucher number stands left of the address box's right edge, inside the form.
            lblBuchnumberText.Location = new Point(470, 17);
            lblBuchungNummer.Location = new Point(590, 17);

            // The address box and numZahlungsziel are registered here even when withDetails hides
            // them.
            controlsToLock.AddRange(new Control[] { tbText, dtVoucherDate, voucherGridControl1, voucherCustomerInfo1, numZahlungsziel });
            // Hands this form's own controls to the base class fields, so base code acts on them.
            stampControl = stampControl1;
            ZahlungszielTagePanel = pnlZahlungsziel;
            vci = voucherCustomerInfo1;

            btnF6.Click += HotKeyClick;
            btnF7.Click += HotKeyClick;
            btnF9.Click += HotKeyClick;
            voucherGridView1.RowCellStyle += voucherGridView1_RowCellStyle;
        }

        void BindControls()
        {
            // At design time there is no voucher to bind to.
            if (DesignMode)
                return;
            // Each control's Tag names the source property it shows: tbText has the Tag
            // VoucherText, so its Text follows voucher.VoucherText.
            DataToControlBinder.BindFields("Text", voucher, "Tag", tbText, lblBuchungNummer);
            DataToControlBinder.BindNumberFormattedFields("Text", voucher, "Tag", lblTotalAmount, lblTotalMWST);
            DataToControlBinder.BindFields("Value", voucher, "Tag", dtVoucherDate, numZahlungsziel);
            // stampControl1's Tag is "Value", so its VoucherDate follows dtVoucherDate.Value and
            // not the voucher directly.
            DataToControlBinder.BindFields("VoucherDate", dtVoucherDate, "Tag", stampControl1);
            DataToControlBinder.BindFields("Text", accountListContainer, "Tag", lblListType);
            DataToControlBinder.BindFields("Text", bruttoContainer, "Tag", lblBruttoType);
            // OnPropertyChanged writes AddressID to the voucher as soon as the box's value
            // changes, not only on validation.
            voucherCustomerInfo1.DataBindings.Add("AddressID", voucher, "AddressID", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        public override void ShowVoucher(StateVoucherDelegate loadVoucherDelegate)
        {
            // The base loads the voucher first; the branch below needs its IsBooked and
            // BookingsList.
            base.ShowVoucher(loadVoucherDelegate);
            if (voucher.IsBooked)
            {
                // The stamp line is left out and ToList makes a separate list, so later changes to
                // BookingsList do not reach this grid.
                voucherGridControl1.DataSource = voucher.BookingsList.Where(b => !b.IsStampAccount).ToList();
            }
            else
            {
                ChangeAccountsList();
            }
        }

        /// <summary>
        /// F6 (VAT rate of the line), F7 (important or all accounts) and F9 (gross, net) are the
        /// commands registered under the key's name.
        /// </summary>
        protected override void HandlePressedKey(Keys _key)
        {
            if (IsDisposed)
                return;
            // Keys.F6.ToString() is "F6"; a key with no registered command yields null and does
            // nothing.
            ICommand command = ObjectFactory.TryGetInstance<ICommand>(_key.ToString());
            if (command != null)
            {
                command.Execute(this);
            }
        }

        /// <summary>
        /// The booking of the line the cursor is on (null on a separator or an empty grid).
        /// </summary>
        public IBooking FocusedBooking
        {
            get
            {
                var booking = voucherGridView1.GetRow(voucherGridView1.FocusedRowHandle) as IBooking;
                // A row with no AccountName, or one holding a run of underscores (a separator
                // line), counts as no booking.
                return booking == null || booking.AccountName == null || booking.AccountName.Contains("_______________") ? null : booking;
            }
        }

        /// <summary>
        /// Shows the lines again (after a line's values changed outside the grid).
        /// </summary>
        public void RefreshLines()
        {
            voucherGridView1.RefreshData();
        }

        void ChangeAccountsList()
        {
            // A booked voucher keeps the list ShowVoucher gave it.
            if (voucher.IsBooked)
                return;
            // The important accounts are the type's proposed ones and the lines with an amount.
            voucherGridControl1.FillGridWithBookings(voucher, accountListContainer.Current == Alviro.Common.Constants.VouchersConstants.Short_list
                ? AccountListType.popularAccounts : AccountListType.allAccounts);
            // Redraws the grid so rows filled in place show their new values.
            voucherGridView1.RefreshData();
        }

        /// <summary>
        /// Gross and net lines are other booking kinds: the lines are loaded anew in the new kind
        /// and keep the amounts typed so far.
        /// </summary>
        void BruttoMoved()
        {
            if (voucher.IsBooked)
                return;
            // Only the values of lines with an amount are copied, and this happens before
            // ChangeBookingsType reloads BookingsList.
            var typed = voucher.BookingsList.Where(b => b.BookAmount != 0)
                .Select(b => new { b.AccountID, b.BelongList, b.BookAmount, b.VatCodeValueID, b.MWSTPercent }).ToList();
            voucher.As<IChangableVoucher>().ChangeBookingsType(bruttoContainer.Current);
            foreach (var line in typed)
            {
                // A line is found again by account and list together; one with no match in the new
                // kind loses its amount. For example, 100 typed on account A in list L goes to the
                // new line for A in L.
                IBooking booking = voucher.BookingsList.FirstOrDefault(b => b.AccountID == line.AccountID && b.BelongList == line.BelongList);
                if (booking != null)
                {
                    booking.VatCodeValueID = line.VatCodeValueID;
                    booking.MWSTPercent = line.MWSTPercent;
                    booking.BookAmount = line.BookAmount;
                }
            }
            // Refills the grid in the current list type with the restored amounts.
            ChangeAccountsList();
        }

        private void stampControl1_SetupDefaultStamp(string stampAccountNumber)
        {
            // The default stamp is kept per voucher type ID.
            DefaultStampsManager.Set(voucher.voucherTypeSchema.ID, stampAccountNumber);
        }

        private void stampControl1_UnsetDefaultStamp()
        {
            DefaultStampsManager.Unset(voucher.voucherTypeSchema.ID);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds a 4-column, 8-row layout: date and text in rows 0–1, the address box across rows
        /// 0–2 on the right, the payment term in row 2, caption and hotkeys in row 3, the grid in
        /// row 4, totals in rows 5–6 and the stamp in row 7.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new Alviro.Common.Controls.DBLayoutPanel();
            this.lbCaption = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtVoucherDate = new System.Windows.Forms.DateTimePicker();
            this.lblText = new System.Windows.Forms.Label();
            this.tbText = new System.Windows.Forms.TextBox();
            this.voucherCustomerInfo1 = new Alviro.Common.Controls.Adresses.CustomerInfoBox();
            this.pnlZahlungsziel = new System.Windows.Forms.Panel();
            this.lblZahlungsziel = new System.Windows.Forms.Label();
            this.numZahlungsziel = new System.Windows.Forms.NumericUpDown();
            this.lbTableCaption = new System.Windows.Forms.Label();
            this.pnlHotKeys = new System.Windows.Forms.FlowLayoutPanel();
            this.btnF7 = new System.Windows.Forms.Button();
            this.lblListType = new System.Windows.Forms.Label();
            this.btnF9 = new System.Windows.Forms.Button();
            this.lblBruttoType = new System.Windows.Forms.Label();
            this.btnF6 = new System.Windows.Forms.Button();
            this.voucherGridControl1 = new Alviro.Controls.VoucherGridControl();
            this.voucherGridView1 = new Alviro.Controls.VoucherGridView();
            this.colAccountName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBookAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMWSTPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMWSTAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BookAmountEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.lblTotalText = new System.Windows.Forms.Label();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.lblTotalMWSTText = new System.Windows.Forms.Label();
            this.lblTotalMWST = new System.Windows.Forms.Label();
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
            this.tableLayoutPanel1.Controls.Add(this.voucherCustomerInfo1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlZahlungsziel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbTableCaption, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlHotKeys, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.voucherGridControl1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblTotalText, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblTotalAmount, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblTotalMWSTText, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblTotalMWST, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.stampControl1, 0, 7);
            this.tableLayoutPanel1.SetColumnSpan(this.voucherCustomerInfo1, 2);
            this.tableLayoutPanel1.SetRowSpan(this.voucherCustomerInfo1, 3);
            this.tableLayoutPanel1.SetColumnSpan(this.pnlZahlungsziel, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.lbTableCaption, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.pnlHotKeys, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.voucherGridControl1, 4);
            this.tableLayoutPanel1.SetColumnSpan(this.stampControl1, 2);
            this.tableLayoutPanel1.SetRowSpan(this.stampControl1, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 44);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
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
            // voucherCustomerInfo1
            // 
            this.voucherCustomerInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.voucherCustomerInfo1.Name = "voucherCustomerInfo1";
            // 
            // pnlZahlungsziel
            // 
            this.pnlZahlungsziel.Controls.Add(this.numZahlungsziel);
            this.pnlZahlungsziel.Controls.Add(this.lblZahlungsziel);
            this.pnlZahlungsziel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlZahlungsziel.Enabled = false;
            this.pnlZahlungsziel.Name = "pnlZahlungsziel";
            this.lblZahlungsziel.Location = new System.Drawing.Point(0, 6);
            this.lblZahlungsziel.Size = new System.Drawing.Size(130, 18);
            this.lblZahlungsziel.Text = "Zahlungsziel (Tage)";
            this.numZahlungsziel.Location = new System.Drawing.Point(136, 3);
            this.numZahlungsziel.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numZahlungsziel.Name = "numZahlungsziel";
            this.numZahlungsziel.Size = new System.Drawing.Size(60, 20);
            this.numZahlungsziel.Tag = "ZahlungszielTage";
            // 
            // lbTableCaption
            // 
            this.lbTableCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTableCaption.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lbTableCaption.Name = "lbTableCaption";
            this.lbTableCaption.Text = "Konten";
            this.lbTableCaption.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pnlHotKeys
            // 
            this.pnlHotKeys.Controls.Add(this.btnF7);
            this.pnlHotKeys.Controls.Add(this.lblListType);
            this.pnlHotKeys.Controls.Add(this.btnF9);
            this.pnlHotKeys.Controls.Add(this.lblBruttoType);
            this.pnlHotKeys.Controls.Add(this.btnF6);
            this.pnlHotKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHotKeys.Name = "pnlHotKeys";
            this.btnF7.Size = new System.Drawing.Size(30, 22);
            this.btnF7.Text = "F7";
            this.btnF7.Name = "btnF7";
            this.lblListType.Size = new System.Drawing.Size(100, 22);
            this.lblListType.Tag = "Current";
            this.lblListType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF9.Size = new System.Drawing.Size(30, 22);
            this.btnF9.Text = "F9";
            this.btnF9.Name = "btnF9";
            this.lblBruttoType.Size = new System.Drawing.Size(70, 22);
            this.lblBruttoType.Tag = "Current";
            this.lblBruttoType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF6.Size = new System.Drawing.Size(70, 22);
            this.btnF6.Text = "F6";
            this.btnF6.Name = "btnF6";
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
            this.voucherGridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colAccountName, this.colBookAmount, this.colMWSTPercent, this.colMWSTAmount });
            this.voucherGridView1.GridControl = this.voucherGridControl1;
            this.voucherGridView1.Name = "voucherGridView1";
            this.colAccountName.FieldName = "AccountName";
            this.colAccountName.Name = "colAccountName";
            this.colAccountName.OptionsColumn.AllowEdit = false;
            this.colAccountName.OptionsColumn.AllowFocus = false;
            this.colAccountName.OptionsColumn.TabStop = false;
            this.colAccountName.Visible = true;
            this.colAccountName.Width = 330;
            this.colBookAmount.ColumnEdit = this.BookAmountEditor;
            this.colBookAmount.FieldName = "BookAmount";
            this.colBookAmount.Name = "colBookAmount";
            this.colBookAmount.Visible = true;
            this.colBookAmount.Width = 130;
            this.colMWSTPercent.FieldName = "MWSTPercent";
            this.colMWSTPercent.Name = "colMWSTPercent";
            this.colMWSTPercent.OptionsColumn.AllowEdit = false;
            this.colMWSTPercent.OptionsColumn.AllowFocus = false;
            this.colMWSTPercent.Visible = true;
            this.colMWSTPercent.Width = 60;
            this.colMWSTAmount.FieldName = "MWSTAmount";
            this.colMWSTAmount.Name = "colMWSTAmount";
            this.colMWSTAmount.OptionsColumn.AllowEdit = false;
            this.colMWSTAmount.OptionsColumn.AllowFocus = false;
            this.colMWSTAmount.Visible = true;
            this.colMWSTAmount.Width = 100;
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
            this.lblTotalMWSTText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalMWSTText.Text = "davon MWST";
            this.lblTotalMWSTText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotalMWST.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalMWST.Name = "lblTotalMWST";
            this.lblTotalMWST.Tag = "TotalMWST";
            this.lblTotalMWST.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stampControl1
            // 
            this.stampControl1.Name = "stampControl1";
            this.stampControl1.Tag = "Value";
            this.stampControl1.SetupDefaultStamp += new System.Action<string>(this.stampControl1_SetupDefaultStamp);
            this.stampControl1.UnsetDefaultStamp += new System.Action(this.stampControl1_UnsetDefaultStamp);
            // 
            // BaseLinesVoucherForm
            // 
            this.Controls.Add(this.lbCaption);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "BaseLinesVoucherForm";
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
