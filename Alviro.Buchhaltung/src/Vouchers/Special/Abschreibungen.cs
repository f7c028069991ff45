/*
 * Builds and runs a voucher entry form of a grid of account bookings with a text, a date, a total
 * and a stamp. Both constructors build the layout, then Initialize wires autocomplete, the account
 * list container, data bindings, the lock list and the stamp. ShowVoucher picks the grid content:
 * a booked voucher shows its stored bookings, and a new one is filled from the important accounts.
 * F7 or its button steps the account list, and ChangeAccountsList refills the grid for the chosen
 * list. Default stamps are stored against the voucher type's schema ID.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alviro.Buchhaltung.Controls;
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Vouchers.Classes;
using Alviro.Buchhaltung.Vouchers.ExtentionMethods;
using Alviro.Common.Controls;
using Alviro.Common.Enums;
using Alviro.Common.Utils;
using Alviro.Controls;
using DataAccess.Buchhaltung.Buchen.Bookings;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace Alviro.Buchhaltung.Vouchers.Special
{
    /// <summary>
    /// Hidden from the designer; both constructors hand the shared type name to the base form.
    /// </summary>
    [DesignTimeVisible(false)]
    public class Abschreibungen : BaseVoucherForm, IFormWithCircleContainers, IOutgoingVoucherForm, ISimpleVoucherForm
    {
        /// <summary>
        /// Used both as the base voucher type and as the form name.
        /// </summary>
        private const string VoucherTypeName = "Abschreibungen";

        private IContainer components;
        private DBLayoutPanel tableLayoutPanel2;
        private DBLayoutPanel tableLayoutPanel3;
        private Panel panel3;
        private DBLayoutPanel tableLayoutPanel9;
        private Label label5;
        private Label lblTotalAmount;
        private DBLayoutPanel tableLayoutPanel4;
        private Panel panel1;
        private Panel panel6;
        private DBLayoutPanel tableLayoutPanel8;
        private Button btnF7;
        private Label label11;
        private Label lblListType;
        private Panel paneMWST;
        private DBLayoutPanel tableLayoutPanel5;
        private Label label20;
        private DateTimePicker dtVoucherDate;
        private Label label21;
        private TextBox tbText;
        private Label label1;
        private Panel panel11;
        private VoucherGridControl voucherGridControl1;
        private VoucherGridView voucherGridView1;
        private GridColumn colAccountName;
        private RepositoryItemTextEdit BookAmountEditor;
        private GridColumn colLine;
        private GridColumn BookAmount;
        private Label label6;
        private GridColumn Saldo;
        private StampControl stampControl1;

        public ItemsIterator bruttoContainer { get; set; }
        /// <summary>
        /// Its Current value is what lblListType shows and what ChangeAccountsList switches on.
        /// </summary>
        public ItemsIterator accountListContainer { get; set; }

        /// <summary>
        /// Starts the form with a null voucher item passed to the base form.
        /// </summary>
        public Abschreibungen()
            : base(VoucherTypeName, null)
        {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Opens the form for the given voucher item; setup is the same as for a new one.
        /// </summary>
        public Abschreibungen(IVoucherItem _voucher)
            : base(VoucherTypeName, _voucher)
        {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Runs after InitializeComponent, because it reads controls created there.
        /// </summary>
        protected void Initialize()
        {
            InitAutocompleteVoucherTextes(tbText);
            // Containers must exist before BindControls, which binds lblListType to
            // accountListContainer.
            this.InitContainers(null, ChangeAccountsList);
            BindControls();
            // Gives the BookAmount column the shared editor's display format.
            voucherGridView1.SetupDisplayFormat(BookAmountEditor, "BookAmount");

            // These controls are added to the lock list together.
            controlsToLock.AddRange(new Control[] { tbText, dtVoucherDate, voucherGridControl1 });

            // Hands this form's stamp control to the base class field, so base logic acts on the
            // same instance.
            stampControl = stampControl1;
            btnF7.Click += HotKeyClick;
            voucherGridView1.RowCellStyle += voucherGridView1_RowCellStyle;
        }

        /// <summary>
        /// Only F7 is handled here; it steps the account list to the next entry, and the button
        /// click goes through the same handler.
        /// </summary>
        protected sealed override void HandlePressedKey(Keys _key)
        {
            // Any other key is ignored here.
            switch (_key)
            {
                case Keys.F7:
                    accountListContainer.MoveNext();
                    return;
            }
        }

        private void ChangeAccountsList()
        {
            // Only these two list names refill the grid; any other value leaves the rows as they
            // are, but they are still refreshed.
            switch (accountListContainer.Current)
            {
                case "Alle Konten":
                    voucherGridControl1.FillGridWithBookings(voucher, AccountListType.allAccounts);
                    break;
                case "Wichtige Konten":
                    // Refreshing list with Saldo and without taxes
                    voucherGridControl1.FillGridWithBookings(voucher, AccountListType.popularAccounts);
                    break;
            }
            // Runs in every case, so values changed in the existing rows are shown even when the
            // list is not refilled.
            voucherGridView1.RefreshData();
        }

        private void BindControls()
        {
            // Bindings are skipped in the designer.
            if (!DesignMode)
            {
                // Each binding uses the control's Tag as the member name, so tbText binds to
                // VoucherText and lblTotalAmount binds to TotalAmount as a formatted number.
                DataToControlBinder.BindFields("Text", voucher, "Tag", tbText, lblBuchungNummer);
                DataToControlBinder.BindNumberFormattedFields("Text", voucher, "Tag", lblTotalAmount);
                // The picker's Value property is bound to the voucher's VoucherDate, which is the
                // picker's Tag.
                DataToControlBinder.BindFields("Value", voucher, "Tag", dtVoucherDate);

                // The stamp control reads the date from the picker rather than the voucher, so it
                // follows the date as it is edited.
                DataToControlBinder.BindFields("VoucherDate", dtVoucherDate, "Tag", stampControl1);

                DataToControlBinder.BindFields("Text", accountListContainer, "Tag", lblListType);
            }
        }

        public override void ShowVoucher(Alviro.Buchhaltung.Vouchers.StateVoucherDelegate loadVoucherDelegate)
        {
            // The base view is shown first with no load delegate; the grid setup below depends on
            // the voucher state it leaves.
            base.ShowVoucher(null);

            // Decides between showing stored bookings and building rows from an account list.
            if (voucher.IsBooked)
            {
                // A booked voucher shows its stored bookings without balances, so the Saldo column
                // is removed before the data source is set. Removing it by name means a second
                // call would find no column.
                voucherGridView1.Columns.Remove(voucherGridView1.Columns["Saldo"]);
                // The stored bookings list is used as it is, so edits in the grid act on that
                // list.
                voucherGridControl1.DataSource = voucher.BookingsList;
            }
            else // if creating a new voucher
            {
                // A new voucher starts with the important accounts list, whatever the list
                // container currently shows.
                voucherGridControl1.FillGridWithBookings(voucher, AccountListType.popularAccounts);
            }

            // The stamp is changed after the grid is filled, so it applies to the bookings just
            // loaded.
            ChangeStamp("6800");
        }

        /// <summary>
        /// Raised by the stamp control, which is wired to this handler in InitializeComponent.
        /// </summary>
        private void stampControl1_SetupDefaultStamp(string stampAccountNumber)
        {
            // The default stamp is stored per voucher type, so it applies to every voucher of this
            // type.
            DefaultStampsManager.Set(voucher.voucherTypeSchema.ID, stampAccountNumber);
        }

        private void stampControl1_UnsetDefaultStamp()
        {
            // Clears the default stamp for this voucher type's schema ID.
            DefaultStampsManager.Unset(voucher.voucherTypeSchema.ID);
        }

        protected override void Dispose(bool disposing)
        {
            // components may be null when the designer created no components.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form from resources and sets the Tags that BindControls uses as member
        /// names. BookAmount is the only grid column left editable; the AccountName, Saldo and Line
        /// columns disallow editing and focus. BookAmount and Saldo share BookAmountEditor with an
        /// N2 numeric format. Layout is suspended and the grid is in BeginInit until all settings
        /// are applied, then resumed in the same order.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Abschreibungen));
            tableLayoutPanel2 = new DBLayoutPanel();
            tableLayoutPanel3 = new DBLayoutPanel();
            panel3 = new Panel();
            tableLayoutPanel9 = new DBLayoutPanel();
            label5 = new Label();
            lblTotalAmount = new Label();
            stampControl1 = new StampControl();
            tableLayoutPanel4 = new DBLayoutPanel();
            panel1 = new Panel();
            panel6 = new Panel();
            tableLayoutPanel8 = new DBLayoutPanel();
            btnF7 = new Button();
            label11 = new Label();
            lblListType = new Label();
            paneMWST = new Panel();
            label6 = new Label();
            tableLayoutPanel5 = new DBLayoutPanel();
            label20 = new Label();
            dtVoucherDate = new DateTimePicker();
            label21 = new Label();
            tbText = new TextBox();
            label1 = new Label();
            panel11 = new Panel();
            voucherGridControl1 = new VoucherGridControl();
            voucherGridView1 = new VoucherGridView();
            colAccountName = new GridColumn();
            Saldo = new GridColumn();
            BookAmountEditor = new RepositoryItemTextEdit();
            colLine = new GridColumn();
            BookAmount = new GridColumn();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            panel3.SuspendLayout();
            tableLayoutPanel9.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            panel6.SuspendLayout();
            tableLayoutPanel8.SuspendLayout();
            paneMWST.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            ((ISupportInitialize)voucherGridControl1).BeginInit();
            ((ISupportInitialize)voucherGridView1).BeginInit();
            ((ISupportInitialize)BookAmountEditor).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.BackColor = Color.White;
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(tableLayoutPanel3, 1, 6);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel4, 1, 2);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel5, 1, 1);
            tableLayoutPanel2.Controls.Add(panel11, 1, 5);
            tableLayoutPanel2.Controls.Add(voucherGridControl1, 1, 4);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.BackColor = Color.White;
            resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
            tableLayoutPanel3.Controls.Add(panel3, 2, 0);
            tableLayoutPanel3.Controls.Add(stampControl1, 0, 0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // panel3
            // 
            panel3.Controls.Add(tableLayoutPanel9);
            resources.ApplyResources(panel3, "panel3");
            panel3.Name = "panel3";
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(tableLayoutPanel9, "tableLayoutPanel9");
            tableLayoutPanel9.Controls.Add(label5, 0, 1);
            tableLayoutPanel9.Controls.Add(lblTotalAmount, 1, 1);
            tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.ForeColor = Color.DodgerBlue;
            label5.Name = "label5";
            // 
            // lblTotalAmount
            // 
            resources.ApplyResources(lblTotalAmount, "lblTotalAmount");
            lblTotalAmount.Name = "lblTotalAmount";
            lblTotalAmount.Tag = "TotalAmount";
            // 
            // stampControl1
            // 
            resources.ApplyResources(stampControl1, "stampControl1");
            stampControl1.Name = "stampControl1";
            stampControl1.Tag = "Value";
            stampControl1.VoucherDate = new DateTime(0L);
            stampControl1.SetupDefaultStamp += stampControl1_SetupDefaultStamp;
            stampControl1.UnsetDefaultStamp += stampControl1_UnsetDefaultStamp;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.BackColor = Color.White;
            resources.ApplyResources(tableLayoutPanel4, "tableLayoutPanel4");
            tableLayoutPanel4.Controls.Add(panel1, 0, 1);
            tableLayoutPanel4.Controls.Add(panel6, 0, 0);
            tableLayoutPanel4.Controls.Add(paneMWST, 1, 0);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // panel1
            // 
            panel1.BackColor = Color.DarkGray;
            tableLayoutPanel4.SetColumnSpan(panel1, 3);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // panel6
            // 
            panel6.Controls.Add(tableLayoutPanel8);
            resources.ApplyResources(panel6, "panel6");
            panel6.Name = "panel6";
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(tableLayoutPanel8, "tableLayoutPanel8");
            tableLayoutPanel8.Controls.Add(btnF7, 2, 0);
            tableLayoutPanel8.Controls.Add(label11, 0, 0);
            tableLayoutPanel8.Controls.Add(lblListType, 1, 0);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // btnF7
            // 
            resources.ApplyResources(btnF7, "btnF7");
            btnF7.Name = "btnF7";
            btnF7.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            resources.ApplyResources(label11, "label11");
            label11.ForeColor = Color.DodgerBlue;
            label11.Name = "label11";
            // 
            // lblListType
            // 
            resources.ApplyResources(lblListType, "lblListType");
            lblListType.ForeColor = Color.DodgerBlue;
            lblListType.Name = "lblListType";
            lblListType.Tag = "Current";
            // 
            // paneMWST
            // 
            paneMWST.Controls.Add(label6);
            resources.ApplyResources(paneMWST, "paneMWST");
            paneMWST.ForeColor = Color.DodgerBlue;
            paneMWST.Name = "paneMWST";
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.BackColor = Color.Transparent;
            label6.ForeColor = Color.DodgerBlue;
            label6.Name = "label6";
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.BackColor = Color.White;
            resources.ApplyResources(tableLayoutPanel5, "tableLayoutPanel5");
            tableLayoutPanel5.Controls.Add(label20, 2, 3);
            tableLayoutPanel5.Controls.Add(dtVoucherDate, 2, 4);
            tableLayoutPanel5.Controls.Add(label21, 0, 3);
            tableLayoutPanel5.Controls.Add(tbText, 0, 4);
            tableLayoutPanel5.Controls.Add(label1, 0, 1);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // label20
            // 
            resources.ApplyResources(label20, "label20");
            label20.ForeColor = Color.DodgerBlue;
            label20.Name = "label20";
            // 
            // dtVoucherDate
            // 
            resources.ApplyResources(dtVoucherDate, "dtVoucherDate");
            dtVoucherDate.Format = DateTimePickerFormat.Custom;
            dtVoucherDate.Name = "dtVoucherDate";
            dtVoucherDate.Tag = "VoucherDate";
            // 
            // label21
            // 
            resources.ApplyResources(label21, "label21");
            label21.ForeColor = Color.DodgerBlue;
            label21.Name = "label21";
            // 
            // tbText
            // 
            resources.ApplyResources(tbText, "tbText");
            tbText.Name = "tbText";
            tbText.Tag = "VoucherText";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // panel11
            // 
            panel11.BackColor = Color.DarkGray;
            resources.ApplyResources(panel11, "panel11");
            panel11.Name = "panel11";
            // 
            // voucherGridControl1
            // 
            resources.ApplyResources(voucherGridControl1, "voucherGridControl1");
            voucherGridControl1.MainView = voucherGridView1;
            voucherGridControl1.Name = "voucherGridControl1";
            voucherGridControl1.RepositoryItems.AddRange(new RepositoryItem[] { BookAmountEditor });
            voucherGridControl1.ToolTipController = toolTipController1;
            voucherGridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { voucherGridView1 });
            // 
            // voucherGridView1
            // 
            voucherGridView1.Appearance.Empty.BorderColor = (Color)resources.GetObject("voucherGridView1.Appearance.Empty.BorderColor");
            voucherGridView1.Appearance.Empty.Options.UseBorderColor = true;
            voucherGridView1.Appearance.Row.BorderColor = (Color)resources.GetObject("voucherGridView1.Appearance.Row.BorderColor");
            voucherGridView1.Appearance.Row.Options.UseBorderColor = true;
            voucherGridView1.Appearance.SelectedRow.BackColor = (Color)resources.GetObject("voucherGridView1.Appearance.SelectedRow.BackColor");
            voucherGridView1.Appearance.SelectedRow.BorderColor = (Color)resources.GetObject("voucherGridView1.Appearance.SelectedRow.BorderColor");
            voucherGridView1.Appearance.SelectedRow.Options.UseBackColor = true;
            voucherGridView1.Appearance.SelectedRow.Options.UseBorderColor = true;
            voucherGridView1.Appearance.VertLine.BackColor = (Color)resources.GetObject("voucherGridView1.Appearance.VertLine.BackColor");
            voucherGridView1.Appearance.VertLine.BorderColor = (Color)resources.GetObject("voucherGridView1.Appearance.VertLine.BorderColor");
            voucherGridView1.Appearance.VertLine.Options.UseBackColor = true;
            voucherGridView1.Appearance.VertLine.Options.UseBorderColor = true;
            voucherGridView1.BorderStyle = BorderStyles.NoBorder;
            voucherGridView1.Columns.AddRange(new GridColumn[] { colAccountName, Saldo, colLine, BookAmount });
            voucherGridView1.GridControl = voucherGridControl1;
            voucherGridView1.Name = "voucherGridView1";
            voucherGridView1.OptionsView.ShowColumnHeaders = false;
            voucherGridView1.OptionsView.ShowDetailButtons = false;
            voucherGridView1.OptionsView.ShowGroupPanel = false;
            voucherGridView1.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            voucherGridView1.OptionsView.ShowIndicator = false;
            // 
            // colAccountName
            // 
            resources.ApplyResources(colAccountName, "colAccountName");
            colAccountName.FieldName = "AccountName";
            colAccountName.Name = "colAccountName";
            colAccountName.OptionsColumn.AllowEdit = false;
            colAccountName.OptionsColumn.AllowFocus = false;
            colAccountName.OptionsColumn.TabStop = false;
            // 
            // Saldo
            // 
            resources.ApplyResources(Saldo, "Saldo");
            Saldo.ColumnEdit = BookAmountEditor;
            Saldo.DisplayFormat.FormatString = "N2";
            Saldo.DisplayFormat.FormatType = FormatType.Numeric;
            Saldo.FieldName = "Saldo";
            Saldo.Name = "Saldo";
            Saldo.OptionsColumn.AllowEdit = false;
            Saldo.OptionsColumn.AllowFocus = false;
            // 
            // BookAmountEditor
            // 
            resources.ApplyResources(BookAmountEditor, "BookAmountEditor");
            BookAmountEditor.DisplayFormat.FormatString = "N2";
            BookAmountEditor.DisplayFormat.FormatType = FormatType.Numeric;
            BookAmountEditor.EditFormat.FormatString = "N2";
            BookAmountEditor.EditFormat.FormatType = FormatType.Numeric;
            BookAmountEditor.Name = "BookAmountEditor";
            // 
            // colLine
            // 
            resources.ApplyResources(colLine, "colLine");
            colLine.FieldName = "Line";
            colLine.MaxWidth = 3;
            colLine.MinWidth = 10;
            colLine.Name = "colLine";
            colLine.OptionsColumn.AllowEdit = false;
            colLine.OptionsColumn.AllowFocus = false;
            colLine.OptionsColumn.TabStop = false;
            // 
            // BookAmount
            // 
            BookAmount.AppearanceCell.Options.UseTextOptions = true;
            BookAmount.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            resources.ApplyResources(BookAmount, "BookAmount");
            BookAmount.ColumnEdit = BookAmountEditor;
            BookAmount.FieldName = "BookAmount";
            BookAmount.Name = "BookAmount";
            // 
            // Abschreibungen
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(tableLayoutPanel2);
            MaximumSize = new Size(685, 663);
            Name = VoucherTypeName;
            Controls.SetChildIndex(tableLayoutPanel2, 0);
            Controls.SetChildIndex(lblBuchnumberText, 0);
            Controls.SetChildIndex(lblBuchungNummer, 0);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            panel3.ResumeLayout(false);
            tableLayoutPanel9.ResumeLayout(false);
            tableLayoutPanel9.PerformLayout();
            tableLayoutPanel4.ResumeLayout(false);
            panel6.ResumeLayout(false);
            tableLayoutPanel8.ResumeLayout(false);
            tableLayoutPanel8.PerformLayout();
            paneMWST.ResumeLayout(false);
            paneMWST.PerformLayout();
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            ((ISupportInitialize)voucherGridControl1).EndInit();
            ((ISupportInitialize)voucherGridView1).EndInit();
            ((ISupportInitialize)BookAmountEditor).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
