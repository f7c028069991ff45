/*
 * A Windows Forms voucher editor for a money transfer: the user picks a source account in lbHaben,
 * a target booking in lbSoll and enters an amount. Construction builds the controls and then wires
 * autocomplete, an account-list iterator, the F7 button and data binding. ShowVoucher either shows
 * a booked voucher as fixed entries or fills both lists from the voucher's bookings. Choosing a
 * source account changes the voucher's stamp account. Booking or saving replaces the voucher's
 * bookings with the one selected lbSoll booking, carrying the parsed amount, before the base class
 * runs.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Vouchers.Classes;
using Alviro.Buchhaltung.Vouchers.ExtentionMethods;
using Alviro.Common;
using Alviro.Common.Controls;
using Alviro.Common.Enums;
using Alviro.Common.ExtensionMethods;
using Alviro.Common.Interfaces;
using Alviro.Common.Utils;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;

namespace Alviro.Buchhaltung.Vouchers.Special
{
	[DesignTimeVisible(false)]
	public class Geldtransfer : BaseVoucherForm, IFormWithCircleContainers, ISimpleVoucherForm
	{
		#region fields

		private const string VoucherTypeName = "Geldtransfer";

		#endregion

		#region constructors
		public Geldtransfer()
			: base(VoucherTypeName, null)
		{
			InitializeComponent();
			// Initialize uses controls created by InitializeComponent, so it must run second.
			Initialize();
		}

		public Geldtransfer(IVoucherItem _voucher) : base(VoucherTypeName, _voucher)
		{
			InitializeComponent();
			Initialize();
		}
		#endregion

		/// <summary>
		/// BindControls binds lblListType to accountListContainer, so the containers are set up
		/// before binding.
		/// </summary>
		protected void Initialize()
		{
			// 1) initialize "csombinations"
			InitAutocompleteVoucherTextes(tbText);
			// *2) initializing (generating) of containers
			this.InitContainers(null, ChangeAccountsList);
			// 3) assignning methods
			btnF7.Click += HotKeyClick;
			// 4) binding
			BindControls();
			// 7) locking changable controls
			controlsToLock.AddRange(new Control[] {tbText, dtVoucherDate});
		}

		/// <summary>
		/// F7 advances the account-list iterator; other keys are ignored here.
		/// </summary>
		protected sealed override void HandlePressedKey(Keys _key)
		{
			switch (_key)
			{
				case Keys.F7:
					accountListContainer.MoveNext();
					break;
			}
		}

		/// <summary>
		/// Rebuilds both lists from voucher.BookingsList: "Wichtige Konten" keeps only
		/// PrimaryCashFlow bookings, "Alle Konten" keeps all, and any other Current value leaves
		/// both lists empty.
		/// </summary>
		private void ChangeAccountsList()
		{
			Cursor.Current = Cursors.WaitCursor;
			
			var selectedHaben = lbHaben.SelectedItem;
			var selectedList = lbSoll.SelectedItem;

			lbHaben.Items.Clear();
			lbSoll.Items.Clear();

			foreach (IBooking _item in voucher.BookingsList)
			{
				if
				(
					(accountListContainer.Current == "Wichtige Konten" && _item.TypeList == AccountListType.PrimaryCashFlow)
					||
					accountListContainer.Current == "Alle Konten"
				)
				{
					switch (_item.BelongList)
					{
						case AccountLineNumberInVoucher.Haben:
							lbHaben.Items.Add(_item);
							break;
						case AccountLineNumberInVoucher.Soll:
							lbSoll.Items.Add(_item);
							break;
					}
				}
			}

			// Re-selecting in lbHaben can raise lbHaben_SelectedIndexChanged, which updates the
			// stamp account again.
			lbHaben.SelectedItem = selectedHaben;
			lbSoll.SelectedItem = selectedList;

			Cursor.Current = Cursors.Arrow;
		}

		private void BindControls()
		{
			// Binding is skipped in design mode.
			if (!DesignMode)
			{
				DataToControlBinder.BindFields("Text", this.voucher, "Tag", tbText, lblBuchungNummer);
				DataToControlBinder.BindNumberFormattedFields("Text", this.voucher, "Tag", tbTotalAmount);
				DataToControlBinder.BindFields("Value", this.voucher, "Tag", dtVoucherDate);
				DataToControlBinder.BindFields("Text", this.accountListContainer, "Tag", lblListType);
			}
		}

		#region methods

		public override void ShowVoucher(StateVoucherDelegate loadVoucherDelegate)
		{
			base.ShowVoucher(loadVoucherDelegate);

			// A booked voucher is not refiltered; lbHaben shows the stamp account's name as a
			// plain string and lbSoll the first booking.
			if (voucher.IsBooked)
			{
				tbTotalAmount.ReadOnly = true;
				var stampAccount = KontoplanSrv.GetAccountByNum(voucher.StampAccountNumber).AccountName;
				lbHaben.Items.Add(stampAccount);
				lbSoll.Items.Add(voucher.BookingsList[0]);
			}
			else
			{
				ChangeAccountsList();
				// For a template, lbHaben preselects the booking on the stamp account and lbSoll
				// the first booking.
				if (voucher.IsCreatedFromTemplate)
				{
					var stampAccount = KontoplanSrv.GetAccountByNum(voucher.StampAccountNumber);
					var soll = voucher.BookingsList.FirstOrDefault(item => item.AccountID == stampAccount.AccountID);
					var haben = voucher.BookingsList[0];
					lbHaben.SelectedItem = soll;
					lbSoll.SelectedItem = haben;
				}
			}
		}

		#endregion


		private void lbHaben_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only unbooked vouchers with a selection change the stamp, passing the selected
			// booking's account number as text.
			if (!voucher.IsBooked && lbHaben.SelectedItem != null)
			{
				var selectedItem = (lbHaben.SelectedItem as IBooking);

				ChangeStamp(KontoplanSrv.GetAccountByID(selectedItem.AccountID).AccountNum.ToString());
			}
		}

		#region bookings

		/// <summary>
		/// With no lbSoll selection, or when already booked, the base booking runs on the bookings
		/// unchanged; a bad amount returns false without calling it.
		/// </summary>
		public override bool BookVoucher()
		{
			if (!voucher.IsBooked && lbSoll.SelectedItem != null)
			{
				// 1) get sum
				var newBooking = lbSoll.SelectedItem as IBooking;
				var amount = new decimal();

				if (TryGetAmount(out amount))
				{
					newBooking.BookAmount = amount;
					// cleaning bookings list
					voucher.As<IChangableVoucher>().ClearBookingsList();
					// add 1 booking
					voucher.AddBooking(newBooking);
				}
				else
				{
					return false;
				}
			}
			return base.BookVoucher();
		}

		/// <summary>
		/// Same single-booking preparation as BookVoucher, ending in the base save.
		/// </summary>
		public override bool SaveVoucher()
		{
			if (!voucher.IsBooked && lbSoll.SelectedItem != null)
			{
				// 1) get sum
				var newBooking = lbSoll.SelectedItem as IBooking;
				var amount = new decimal();

				if (TryGetAmount(out amount))
				{
					newBooking.BookAmount = amount;
					// cleaning bookings list
					voucher.As<IChangableVoucher>().ClearBookingsList();
					// add 1 booking
					voucher.AddBooking(newBooking);
				}
				else
				{
					return false;
				}
			}
			return base.SaveVoucher();
		}

		/// <summary>
		/// Any exception from parsing shows an error, returns focus to the amount box and leaves
		/// amount at zero.
		/// </summary>
		private bool TryGetAmount(out decimal amount)
		{
			// arrange
			amount = new decimal();

			// act
			try
			{
				amount = FormatProvider.StringToDecimal(tbTotalAmount.Text);
				
				return true;
			}
			catch
			{
				MsgBox.ErrorBox("Amount is invalid");

				tbTotalAmount.Focus();

				return false;
			}
		}
		#endregion
		#region Designer Code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private IContainer components;
		private DBLayoutPanel tableLayoutPanel2;
		private Panel pGesamtbetrag;
		private Label label5;
		private DBLayoutPanel tBody;
		private Panel panel1;
		private Label lblHabenSide;
		private Label lblSollSide;
		private DBLayoutPanel tHeader;
		private Label label20;
		private DateTimePicker dtVoucherDate;
		private Label label21;
		private TextBox tbText;
		private Label label1;
		private Panel pBottomLine;
		private DBLayoutPanel tSollHaben;
		private Panel panel7;
		private ListBox lbHaben;
		private ListBox lbSoll;
		private TextBox tbTotalAmount;
		private DBLayoutPanel tableLayoutPanel8;
		private Button btnF7;
		private Label lblListType;

		/// <summary>
		/// Not used in this class.
		/// </summary>
		public ItemsIterator bruttoContainer {get;set;}
		/// <summary>
		/// Its Current value names the shown account list; it selects the filter in
		/// ChangeAccountsList and is shown in lblListType.
		/// </summary>
		public ItemsIterator accountListContainer { get; set; }

		/// <summary>
		/// Lays out lbHaben on the left as the source side and lbSoll on the right as the credited
		/// side; both display AccountName.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel2 = new Alviro.Common.Controls.DBLayoutPanel();
			this.pGesamtbetrag = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.tbTotalAmount = new System.Windows.Forms.TextBox();
			this.tBody = new Alviro.Common.Controls.DBLayoutPanel();
			this.lblSollSide = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblHabenSide = new System.Windows.Forms.Label();
			this.tHeader = new Alviro.Common.Controls.DBLayoutPanel();
			this.tableLayoutPanel8 = new Alviro.Common.Controls.DBLayoutPanel();
			this.btnF7 = new System.Windows.Forms.Button();
			this.lblListType = new System.Windows.Forms.Label();
			this.dtVoucherDate = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.tbText = new System.Windows.Forms.TextBox();
			this.pBottomLine = new System.Windows.Forms.Panel();
			this.tSollHaben = new Alviro.Common.Controls.DBLayoutPanel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.lbHaben = new System.Windows.Forms.ListBox();
			this.lbSoll = new System.Windows.Forms.ListBox();
			this.tableLayoutPanel2.SuspendLayout();
			this.pGesamtbetrag.SuspendLayout();
			this.tBody.SuspendLayout();
			this.tHeader.SuspendLayout();
			this.tableLayoutPanel8.SuspendLayout();
			this.tSollHaben.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanel2.ColumnCount = 3;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
			this.tableLayoutPanel2.Controls.Add(this.pGesamtbetrag, 1, 6);
			this.tableLayoutPanel2.Controls.Add(this.tBody, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.tHeader, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.pBottomLine, 1, 5);
			this.tableLayoutPanel2.Controls.Add(this.tSollHaben, 1, 4);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 7;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(685, 663);
			this.tableLayoutPanel2.TabIndex = 17;
			// 
			// pGesamtbetrag
			// 
			this.pGesamtbetrag.Controls.Add(this.label5);
			this.pGesamtbetrag.Controls.Add(this.tbTotalAmount);
			this.pGesamtbetrag.Dock = System.Windows.Forms.DockStyle.Right;
			this.pGesamtbetrag.Location = new System.Drawing.Point(440, 586);
			this.pGesamtbetrag.Name = "pGesamtbetrag";
			this.pGesamtbetrag.Size = new System.Drawing.Size(233, 74);
			this.pGesamtbetrag.TabIndex = 5;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.ForeColor = System.Drawing.Color.DodgerBlue;
			this.label5.Location = new System.Drawing.Point(3, 20);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(73, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "Gesamtbetrag";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbTotalAmount
			// 
			this.tbTotalAmount.Location = new System.Drawing.Point(82, 17);
			this.tbTotalAmount.Name = "tbTotalAmount";
			this.tbTotalAmount.Size = new System.Drawing.Size(149, 20);
			this.tbTotalAmount.TabIndex = 4;
			this.tbTotalAmount.Tag = "TotalAmount";
			this.tbTotalAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tBody
			// 
			this.tBody.BackColor = System.Drawing.Color.White;
			this.tBody.ColumnCount = 2;
			this.tBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tBody.Controls.Add(this.lblSollSide, 1, 0);
			this.tBody.Controls.Add(this.panel1, 0, 1);
			this.tBody.Controls.Add(this.lblHabenSide, 0, 0);
			this.tBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tBody.Location = new System.Drawing.Point(9, 170);
			this.tBody.Margin = new System.Windows.Forms.Padding(0);
			this.tBody.Name = "tBody";
			this.tBody.RowCount = 2;
			this.tBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
			this.tBody.Size = new System.Drawing.Size(667, 27);
			this.tBody.TabIndex = 3;
			// 
			// lblSollSide
			// 
			this.lblSollSide.AutoSize = true;
			this.lblSollSide.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblSollSide.ForeColor = System.Drawing.Color.DodgerBlue;
			this.lblSollSide.Location = new System.Drawing.Point(336, 0);
			this.lblSollSide.Name = "lblSollSide";
			this.lblSollSide.Size = new System.Drawing.Size(130, 23);
			this.lblSollSide.TabIndex = 4;
			this.lblSollSide.Tag = "Current";
			this.lblSollSide.Text = "Auf Konto gutgeschrieben";
			this.lblSollSide.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.DarkGray;
			this.tBody.SetColumnSpan(this.panel1, 2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(3, 26);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(661, 1);
			this.panel1.TabIndex = 1;
			// 
			// lblHabenSide
			// 
			this.lblHabenSide.AutoSize = true;
			this.lblHabenSide.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblHabenSide.ForeColor = System.Drawing.Color.DodgerBlue;
			this.lblHabenSide.Location = new System.Drawing.Point(3, 0);
			this.lblHabenSide.Name = "lblHabenSide";
			this.lblHabenSide.Size = new System.Drawing.Size(112, 23);
			this.lblHabenSide.TabIndex = 0;
			this.lblHabenSide.Text = "Von Konto genommen";
			this.lblHabenSide.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tHeader
			// 
			this.tHeader.BackColor = System.Drawing.Color.White;
			this.tHeader.ColumnCount = 3;
			this.tHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 81.89911F));
			this.tHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.10089F));
			this.tHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 344F));
			this.tHeader.Controls.Add(this.tableLayoutPanel8, 2, 4);
			this.tHeader.Controls.Add(this.label1, 0, 1);
			this.tHeader.Controls.Add(this.label20, 2, 3);
			this.tHeader.Controls.Add(this.label21, 0, 3);
			this.tHeader.Controls.Add(this.tbText, 0, 4);
			this.tHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tHeader.Location = new System.Drawing.Point(9, 20);
			this.tHeader.Margin = new System.Windows.Forms.Padding(0);
			this.tHeader.MinimumSize = new System.Drawing.Size(300, 120);
			this.tHeader.Name = "tHeader";
			this.tHeader.RowCount = 6;
			this.tHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
			this.tHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
			this.tHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
			this.tHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tHeader.Size = new System.Drawing.Size(667, 150);
			this.tHeader.TabIndex = 0;
			// 
			// tableLayoutPanel8
			// 
			this.tableLayoutPanel8.ColumnCount = 3;
			this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
			this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel8.Controls.Add(this.btnF7, 2, 0);
			this.tableLayoutPanel8.Controls.Add(this.lblListType, 1, 0);
			this.tableLayoutPanel8.Controls.Add(this.dtVoucherDate, 0, 0);
			this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel8.Location = new System.Drawing.Point(322, 119);
			this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel8.Name = "tableLayoutPanel8";
			this.tableLayoutPanel8.RowCount = 1;
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel8.Size = new System.Drawing.Size(345, 25);
			this.tableLayoutPanel8.TabIndex = 7;
			// 
			// btnF7
			// 
			this.btnF7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnF7.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
			this.btnF7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnF7.Location = new System.Drawing.Point(320, 0);
			this.btnF7.Margin = new System.Windows.Forms.Padding(0);
			this.btnF7.Name = "btnF7";
			this.btnF7.Size = new System.Drawing.Size(25, 25);
			this.btnF7.TabIndex = 3;
			this.btnF7.Text = "F7";
			this.btnF7.UseVisualStyleBackColor = true;
			// 
			// lblListType
			// 
			this.lblListType.AutoSize = true;
			this.lblListType.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblListType.ForeColor = System.Drawing.Color.DodgerBlue;
			this.lblListType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblListType.Location = new System.Drawing.Point(279, 0);
			this.lblListType.Name = "lblListType";
			this.lblListType.Size = new System.Drawing.Size(38, 25);
			this.lblListType.TabIndex = 4;
			this.lblListType.Tag = "Current";
			this.lblListType.Text = "Full list";
			this.lblListType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtVoucherDate
			// 
			this.dtVoucherDate.CustomFormat = "dd.MM.yyyy";
			this.dtVoucherDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtVoucherDate.Location = new System.Drawing.Point(3, 3);
			this.dtVoucherDate.Name = "dtVoucherDate";
			this.dtVoucherDate.Size = new System.Drawing.Size(103, 20);
			this.dtVoucherDate.TabIndex = 1;
			this.dtVoucherDate.Tag = "VoucherDate";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label1.Location = new System.Drawing.Point(3, 8);
			this.label1.MinimumSize = new System.Drawing.Size(250, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(258, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = VoucherTypeName;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label20.ForeColor = System.Drawing.Color.DodgerBlue;
			this.label20.Location = new System.Drawing.Point(325, 98);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(339, 21);
			this.label20.TabIndex = 4;
			this.label20.Text = "Datum";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label21.ForeColor = System.Drawing.Color.DodgerBlue;
			this.label21.Location = new System.Drawing.Point(3, 98);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(258, 21);
			this.label21.TabIndex = 6;
			this.label21.Text = "Text";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbText
			// 
			this.tbText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbText.Location = new System.Drawing.Point(3, 122);
			this.tbText.MaxLength = 100;
			this.tbText.Name = "tbText";
			this.tbText.Size = new System.Drawing.Size(258, 20);
			this.tbText.TabIndex = 0;
			this.tbText.Tag = "VoucherText";
			// 
			// pBottomLine
			// 
			this.pBottomLine.BackColor = System.Drawing.Color.DarkGray;
			this.pBottomLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.pBottomLine.Location = new System.Drawing.Point(12, 578);
			this.pBottomLine.Name = "pBottomLine";
			this.pBottomLine.Size = new System.Drawing.Size(661, 1);
			this.pBottomLine.TabIndex = 45;
			// 
			// tSollHaben
			// 
			this.tSollHaben.ColumnCount = 3;
			this.tSollHaben.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tSollHaben.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
			this.tSollHaben.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tSollHaben.Controls.Add(this.panel7, 1, 0);
			this.tSollHaben.Controls.Add(this.lbHaben, 0, 0);
			this.tSollHaben.Controls.Add(this.lbSoll, 2, 0);
			this.tSollHaben.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tSollHaben.Location = new System.Drawing.Point(12, 205);
			this.tSollHaben.Name = "tSollHaben";
			this.tSollHaben.RowCount = 1;
			this.tSollHaben.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tSollHaben.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tSollHaben.Size = new System.Drawing.Size(661, 367);
			this.tSollHaben.TabIndex = 1;
			// 
			// panel7
			// 
			this.panel7.BackColor = System.Drawing.Color.DarkGray;
			this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel7.Location = new System.Drawing.Point(331, 3);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(1, 361);
			this.panel7.TabIndex = 2;
			// 
			// lbHaben
			// 
			this.lbHaben.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbHaben.DisplayMember = "AccountName";
			this.lbHaben.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbHaben.FormattingEnabled = true;
			this.lbHaben.Location = new System.Drawing.Point(3, 3);
			this.lbHaben.Name = "lbHaben";
			this.lbHaben.Size = new System.Drawing.Size(322, 361);
			this.lbHaben.TabIndex = 0;
			this.lbHaben.SelectedIndexChanged += new System.EventHandler(this.lbHaben_SelectedIndexChanged);
			// 
			// lbSoll
			// 
			this.lbSoll.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbSoll.DisplayMember = "AccountName";
			this.lbSoll.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbSoll.FormattingEnabled = true;
			this.lbSoll.Location = new System.Drawing.Point(335, 3);
			this.lbSoll.Name = "lbSoll";
			this.lbSoll.Size = new System.Drawing.Size(323, 361);
			this.lbSoll.TabIndex = 1;
			// 
			// Geldtransfer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.tableLayoutPanel2);
			this.MaximumSize = new System.Drawing.Size(685, 663);
			this.Name = "Geldtransfer";
			this.Size = new System.Drawing.Size(685, 663);
			this.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
			this.Controls.SetChildIndex(this.lblBuchnumberText, 0);
			this.Controls.SetChildIndex(this.lblBuchungNummer, 0);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.pGesamtbetrag.ResumeLayout(false);
			this.pGesamtbetrag.PerformLayout();
			this.tBody.ResumeLayout(false);
			this.tBody.PerformLayout();
			this.tHeader.ResumeLayout(false);
			this.tHeader.PerformLayout();
			this.tableLayoutPanel8.ResumeLayout(false);
			this.tableLayoutPanel8.PerformLayout();
			this.tSollHaben.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
