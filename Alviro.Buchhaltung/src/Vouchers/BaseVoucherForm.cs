/*
 * A WinForms base control that shows, books, prints, deletes and navigates one accounting voucher
 * at a time, held in the protected voucher field, and that subclasses extend with their own
 * editors. Most entry points first unload the current voucher (hot keys, customer info listener)
 * and then return a new or found voucher item rather than replacing the field themselves, so the
 * caller swaps in the returned item. Booking runs a fixed chain of rule checks and the licence
 * count check before committing. Stamp handling treats accounts 1100 and 2000 as open-voucher
 * stamps, enabling the payment-term panel and linking closed vouchers to their last payment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Alviro.Common.Controls.Events;
using Alviro.Common.Enums;
using Alviro.Common.ExtensionMethods;
using Alviro.Common.Utils;
using Alviro.Core.Licensing;
using Alviro.Core.Security;
using DataAccess;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Konten;
using Alviro.Buchhaltung.Vouchers.Classes;
using Alviro.Common.Interfaces;
using Alviro.Buchhaltung.Vouchers.VoucherStoringRules;
using DataAccess.Buchhaltung.Buchen.Helpers;
using Alviro.Reports;
using Alviro.Common.Controls;
using Alviro.Controls;
using Microsoft.Reporting.WinForms;
using DataAccess.Backup;
using System.Drawing;
using Alviro.Buchhaltung.Interfaces;


namespace Alviro.Buchhaltung.Vouchers
{
    /// <summary>
    /// Base class for all Voucher viewers
    /// </summary>
    public class BaseVoucherForm : UserControl, Alviro.Interfaces.IVoucherForm
    {
        #region *** FIELDS ***

        /// <summary>
        /// The voucher this form shows; the constructor always sets it, and ShowVoucher, booking,
        /// printing and navigation all read it.
        /// </summary>
        protected Interfaces.IVoucherItem voucher;

        /// <summary>
        /// Optional panel that is enabled only while the chosen stamp account is 1100 or 2000; it
        /// may stay null.
        /// </summary>
        protected Control ZahlungszielTagePanel;
        protected IStampControl stampControl;
        protected Alviro.Common.Controls.Adresses.CustomerInfoBox vci;

        /// <summary>
        /// Created once per form; ShowVoucher subscribes HandlePressedKey on unbooked vouchers and
        /// UnloadVoucher disposes it.
        /// </summary>
        protected HotKeys hotKeys = new HotKeys();
        /// <summary>
        /// Subclasses fill this list; ShowVoucher locks every control in it when the voucher is
        /// already booked.
        /// </summary>
        protected List<Control> controlsToLock = new List<Control>();

        /// <summary>
        /// Set from the voucher schema's Ref, not from the constructor argument, and used as the
        /// form's identity in GetHashCode.
        /// </summary>
        protected string TypeName = string.Empty;

        #endregion *** FIELDS ***

        #region *** CONSTRUCTORS ***

        public BaseVoucherForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With no voucher given, a new empty item is built from the type structure looked up by
        /// voucherTypeName.
        /// </summary>
        public BaseVoucherForm(string voucherTypeName, Interfaces.IVoucherItem _voucher = null)
        {
            InitializeComponent();

            voucher = _voucher;
            if (_voucher == null)
            {
                VoucherTypeStructure voucherTypeStructure = VoucherTypeElementManager.GetVoucherTypeStructure(voucherTypeName);
                voucher = VoucherItemProvider.CreateNewVoucherItem(voucherTypeStructure);
            }

            TypeName = voucher.voucherTypeSchema.Ref; 
        }

        #endregion *** CONSTRUCTORS ***

        #region *** GET HASHCODE ***

        public string GetCurrentVoucherTypeName()
        {
            return TypeName;
        }

        /// <summary>
        /// Forms of the same voucher type yield the same hash, since the hash comes only from
        /// TypeName.
        /// </summary>
        public override int GetHashCode()
        {
            return TypeName.GetHashCode();
        }

        #endregion *** GET HASHCODE ***

        #region *** IVoucherForm IMPLEMENTATIONS ***

        /// <summary>
        /// False for a missing voucher, otherwise true only while the voucher is not yet booked.
        /// </summary>
        public bool CanBeBooked
        {
            get
            {
                if (voucher == null)
                    return false; 
                return !(voucher.IsBooked);
            }
        }

        public Interfaces.IVoucherItem DeleteCurrentVoucher()
        {
            // check whether the current voucher can be deleted
            IDeletableVoucherItem VoucherToDelete = voucher.As<IDeletableVoucherItem>();
            // Only vouchers that convert to IDeletableVoucherItem can be deleted; the others get
            // an error and the current voucher back.
            if (VoucherToDelete != null)
            {
                // Every refusal case shows a message and returns the current voucher unchanged;
                // only the Good case replaces it.
                Interfaces.IVoucherItem newVoucher = voucher;
                switch (StornoManagement.CheckVoucherToStorno(voucher.VoucherID))
                {
                    case StornoVoucherCondition.Deleted:
                        MsgBox.InfoBox("Dieser Beleg kann nicht gelöscht werden. Er ist bereits gelöscht.");
                        break;
                    case StornoVoucherCondition.OpenVoucherWithPayment:
                        MsgBox.InfoBox("Der offene Beleg hat bereits Zahlungen. Löschen Sie erst alle Zahlungen.");
                        break;
                    case StornoVoucherCondition.AnotherYear:
                        MsgBox.ErrorBox("Belege können nur in dem Jahr gelöscht werden, in dem sie gebucht wurden. Wechseln Sie ins entsprechende Jahr.");
                        break;
                    case StornoVoucherCondition.Good:
                        {
                            // The voucher is unloaded before deletion and a fresh empty item of
                            // the same schema is returned for the caller to show.
                            UnloadVoucher(null);
                            VoucherToDelete.Delete();
                            newVoucher = VoucherItemProvider.CreateNewVoucherItem(voucher.voucherTypeSchema);
                        }
                        break;
                    default:
                            break;

                }
                
                return newVoucher;
            }
            else
            {
                MsgBox.ErrorBox("Der Beleg kann nicht gelöscht werden.");
                return voucher;
            }
            
        }

        public virtual Interfaces.IVoucherItem GetVoucherToView()
        {
            // If a built voucher number contains any of these characters, a "W" suffix is added
            // below for types other than ER and AR.
            char[] chars = {'A', 'B','E','G','R','W','S','X','Y','D'};
            // Only closed vouchers whose stamp is 1100 or 2000, or whose stamp code is insurance
            // or tax office, lead to a payment voucher; all others return null. The account test
            // is a substring search in "1100 2000".
            if (("1100 2000".Contains(voucher.StampAccountNumber) || voucher.StampCode == StampCodes.Versicherung || voucher.StampCode == StampCodes.Steueramt) && voucher.IsClosed)
            {
                string stampNumber = String.Empty;
                DateTime stampDate = default(DateTime);
                int voucherToFindById = OpenVoucherStorage.GetLastPaymentVoucherNrForOpenVoucher(voucher.VoucherID, ref stampNumber, ref stampDate);
                // When the last payment carries another stamp, insurance and tax office vouchers
                // fall back to stamp 2000.
                if (stampNumber != "1100" && stampNumber != "2000")
                {
                    if (voucher.StampCode == StampCodes.Versicherung)
                        stampNumber = "2000";
                    if (voucher.StampCode == StampCodes.Steueramt)
                        stampNumber = "2000";
                }
                var voucherNumberToFind = voucherToFindById.ToString();
                // Numbers below 100 get a leading zero after the stamp, e.g. stamp 2000 and number
                // 7 give "2000 07", and 45 gives "2000 045".
                if (voucherToFindById < 10 || (voucherToFindById < 100 && voucherToFindById>9))
                {
                    voucherNumberToFind = stampNumber + " 0" + voucherToFindById.ToString();
                }
                // Numbers from 100 to 999 get no padding, e.g. "2000 123"; numbers of 1000 and
                // more stay as the bare number.
                if (voucherToFindById<1000 && voucherToFindById>99)
                {
                    voucherNumberToFind = stampNumber + " " + voucherToFindById.ToString();
                }
                if (voucherNumberToFind.Any(x=>chars.Contains(x)) && (voucher.voucherTypeSchema.Ref != "ER" && voucher.voucherTypeSchema.Ref != "AR"))
                {
                    voucherNumberToFind += "W";
                }
                var voucherToGet = FindVoucher(voucherNumberToFind);
                // ER and AR vouchers get a second lookup by the bare number when the
                // stamp-prefixed number finds nothing.
                if (voucherToGet == null && (voucher.voucherTypeSchema.Ref == "ER" || voucher.voucherTypeSchema.Ref == "AR"))
                {
                    voucherToGet = FindVoucher(voucherToFindById.ToString());
                }
                
                return voucherToGet;
            }
            return null;
        }

        /// <summary>
        /// The load delegate runs first, then the form splits on booked state: booked vouchers are
        /// locked and shown read-only, unbooked ones get hot keys and a stamp.
        /// </summary>
        public virtual void ShowVoucher(StateVoucherDelegate onloadVoucherDelegate)
        {
            if(onloadVoucherDelegate != null)
                onloadVoucherDelegate(voucher);

            if (voucher.IsBooked)
            {
                ControlsLocker.Lock(controlsToLock);
                if (stampControl != null)
                {
                    stampControl.SetStampText(voucher.StampAccountNumber, voucher.VoucherDate);
                    stampControl.ToReadOnly();
                    // For a closed open voucher the stamp also shows the last payment's number,
                    // stamp and date, but only when a positive payment number is found.
                    if ("1100 2000".Contains(voucher.StampAccountNumber) && voucher.IsClosed)
                    {
                        string foundVoucherStamp = string.Empty;
                        DateTime foundVoucherDate = DateTime.Now;
                        int foundVoucherNumber = OpenVoucherStorage.GetLastPaymentVoucherNrForOpenVoucher(voucher.VoucherID, ref foundVoucherStamp, ref foundVoucherDate);
                        if(0 < foundVoucherNumber)
                        {
                            stampControl.SetDetailsForClosedVoucher(foundVoucherNumber, foundVoucherStamp, foundVoucherDate);
                        }
                    }
                }
            }
            else
            {
                hotKeys.keyPress += HandlePressedKey;

                if (stampControl != null)
                {
                    // Template vouchers keep their own stamp; others take the default stamp
                    // configured for their type, if one is set.
                    if (voucher.IsCreatedFromTemplate)
                        stampControl.SetStampText(voucher.StampAccountNumber, voucher.VoucherDate);
                    else
                    {
                        string defaultStamp = DefaultStampsManager.GetDefaultStamp(voucher.voucherTypeSchema.ID);
                        if (false == String.IsNullOrWhiteSpace(defaultStamp))
                            SetDefaultStamp(defaultStamp);
                    }
                }
            }
            if (stampControl != null)
                stampControl.SetCaption(voucher.voucherTypeSchema.StampText);
        }

        /// <summary>
        /// Stamp-account bookings are left out of the report rows. Each row's debit and credit
        /// account names are read from the stored voucher record, so all rows carry the same pair.
        /// </summary>
        public virtual void PrintVoucher()
        {
            if (voucher != null)
            {
                List<RptVoucherBooking> bookingList = new List<RptVoucherBooking>();
                foreach (IBooking booking in voucher.BookingsList)
                {
                    if (!booking.IsStampAccount)
                    {
                        RptVoucherBooking b = new RptVoucherBooking();
                        b.AccountName = booking.AccountName;
                        b.MWSTPercent = booking.MWSTPercent;
                        b.MWSTAmount = booking.MWSTAmount;
                        b.TotalAmount = booking.FactAmount;
                        b.CreatedDate = voucher.VoucherDate;
                        b.VoucherAmount = booking.VoucherAmount;
                        b.AccountSollName = KontoplanSrv.GetAccountByID(((_voucher)VouchersStorage.GetVoucherByID(voucher.VoucherID)).AccountSollID).GetFormatedAccountString();
                        b.AccountHabenName = KontoplanSrv.GetAccountByID(((_voucher)VouchersStorage.GetVoucherByID(voucher.VoucherID)).AccountHabenID).GetFormatedAccountString();
                        bookingList.Add(b);
                    }
                }
                PopupReport printForm = new PopupReport();
                // The report data is built only once the popup's viewer is ready, and ShowDialog
                // blocks until the popup closes.
                printForm.ReportViewerReady += (ReportViewer reportViewer) =>
                {
                    ReportDataSource[] datasource = Alviro.Reports.ReportDatasourceFactory.MakeVoucherDatasource(VouchersStorage.GetVoucherByID(voucher.VoucherID), voucher.StampAccountNumber, bookingList);

                    var reportFactory = new ReportFactory(LicenseHelper.GetLicenceType("Finz").ToString(), reportViewer);
                    reportFactory.SetupReport(datasource, BuildReportPath(voucher.voucherTypeSchema.ReportName)).View();
                };
                printForm.ShowDialog();
            }
        }

        /// <summary>
        /// Picks the report subfolder from the company's tax mode, checked in this order: without
        /// VAT, then Saldosatz, else normal. E.g. "x.rdlc" for a normal company gives vouchers,
        /// normal, x.rdlc joined by the path separator.
        /// </summary>
        static string BuildReportPath(string filename)
        {
            string reportFolder = "";
            if (@global.CurrentCompany.IsOhneSteuer)
                reportFolder = System.IO.Path.Combine("vouchers", "keinemwst", filename);
            else if (@global.CurrentCompany.IsSaldosatz)
                reportFolder = System.IO.Path.Combine("vouchers", "saldosatz", filename);
            else if (!@global.CurrentCompany.IsSaldosatz)
                reportFolder = System.IO.Path.Combine("vouchers", "normal", filename);
            return reportFolder;
        }

        /// <summary>
        /// Stores the voucher as a template. Open-voucher types are refused first, and the stamp
        /// account must pass its rule before the bookings list is prepared and the template saved.
        /// </summary>
        public virtual bool SaveVoucher()
        {
            string typeRef = voucher.voucherTypeSchema.Ref;
            if (typeRef == "ZahlungsEingang" || typeRef == "WirZahlen" || typeRef == "KreditkartenKunden"
                || typeRef == "KreditkartenFirma" || typeRef == "Abschreibungen" || typeRef == "SteuerkontenAusbuchen")
            {
                MsgBox.ErrorBox("Sie können keine Vorlagen von einem offenen Beleg erstellen.");
                return false;
            }

            var rule = new StampAccountShouldBeChecked(voucher.StampAccountNumber);
            if (false == rule.Check())
            {
                MsgBox.ErrorBox(rule.ErrorMessage);
                return false;
            }
            voucher.As<IChangableVoucher>().TryPrepareBookingsList();
            voucher.As<IChangableVoucher>().SaveAsTemplate();
            return true;
        }

        /// <summary>
        /// Like FindVoucher and the next and previous lookups, this unloads first and returns the
        /// item without assigning it to the voucher field.
        /// </summary>
        public virtual Interfaces.IVoucherItem NewVoucher()
        {
            UnloadVoucher(null);
            return VoucherItemProvider.CreateNewVoucherItem(voucher.voucherTypeSchema);
        }

        public Interfaces.IVoucherItem FindVoucher(string voucherNumber)
        {
            UnloadVoucher(null);
            return VoucherItemProvider.FindVoucherItemByVoucherNumber(voucherNumber);
        }

        public Interfaces.IVoucherItem GetNextVoucher()
        {
            UnloadVoucher(null);
            // The current voucher is the reference point for stepping forward; GetPrevVoucher
            // steps back the same way.
            return VoucherItemProvider.GetNextVoucherItem(voucher);
        }

        public Interfaces.IVoucherItem GetPrevVoucher()
        {
            UnloadVoucher(null);
            return VoucherItemProvider.GetPrevVoucherItem(voucher);
        }

        /// <summary>
        /// Order matters: hot keys are disposed before the delegate sees the voucher, then the
        /// customer info box stops listening.
        /// </summary>
        public void UnloadVoucher(StateVoucherDelegate unloadVoucherDelegate)
        {
            hotKeys.Dispose();
            if(unloadVoucherDelegate != null)
                unloadVoucherDelegate(voucher);
            if(vci != null)
                vci.UnSetListener();
        }

        /// <summary>
        /// Ignored once the voucher is booked or missing. The new stamp is written to the voucher,
        /// shown on the stamp control, and toggles the payment-term panel.
        /// </summary>
        public void ChangeStamp(string accountNumber)
        {
            if (CanBeBooked)
            {
                voucher.StampAccountNumber = accountNumber;

                if (stampControl != null)
                    stampControl.SetUpNewStamp(accountNumber, voucher.VoucherDate);
                ShowZahlungszielTagePanel("1100 2000".Contains(accountNumber));
            }
        }

        /// <summary>
        /// Same flow as ChangeStamp but calls the stamp control's default-stamp setter; subclasses
        /// may override it.
        /// </summary>
        public virtual void SetDefaultStamp(string accountNumber)
        {
            if (CanBeBooked)
            {
                voucher.StampAccountNumber = accountNumber;
                if (stampControl != null)
                    stampControl.SetDefaultStamp(accountNumber, voucher.VoucherDate);
                ShowZahlungszielTagePanel("1100 2000".Contains(accountNumber));
            }
        }

        /// <summary>
        /// Rules run in this order and the first failure shows its message and returns false: total
        /// within the account maximum, stamp account checked, voucher text, date in the active
        /// year, non-empty bookings list, then the licence count.
        /// </summary>
        public virtual bool BookVoucher()
        {
            #region **** CHECKING THE BOOKING RULES

            TotalAmountShouldBeLessThanMaxAccountAmount rule1 = new TotalAmountShouldBeLessThanMaxAccountAmount(voucher.TotalAmount);
            if (!rule1.Check())
            {
                MsgBox.ErrorBox(rule1.ErrorMessage);
                return false;
            }

            StampAccountShouldBeChecked rule2 = new StampAccountShouldBeChecked(voucher.StampAccountNumber);
            if (!rule2.Check())
            {
                MsgBox.ErrorBox(rule2.ErrorMessage);
                return false;
            }

            VoucherTextRule rule3 = new VoucherTextRule(voucher.VoucherText);
            if (!rule3.Check())
            {
                MsgBox.ErrorBox(rule3.ErrorMessage);
                return false;
            }
            VoucherDateShouldBeInTheCurrentYear rule4b = new VoucherDateShouldBeInTheCurrentYear(
                voucher.VoucherDate, YearsSrv.GetAktiveYear());
            if (!rule4b.Check())
            {
                MsgBox.ErrorBox(rule4b.ErrorMessage);
                return false;
            }
            if (IsBookingsListEmpty())
            {
                MsgBox.ErrorBox("Die Buchungsliste ist leer.");
                return false;
            }
            #endregion **** CHECKING THE BOOKING RULES

            if (!IsAllowedByRestriction())
                return false;
            // Bookings are committed before the backup runs, and IsBooked is set last so
            // CanBeBooked turns false only after a successful book.
            voucher.As<IChangableVoucher>().Book();
            BackupManager.BackupDataByVoucherAmount();
            voucher.IsBooked = true;
            return true;
        }

        /// <summary>
        /// The module's licence restriction: under the demo licence the voucher that would make the
        /// 20th booked voucher is refused with a message.
        /// </summary>
        internal static bool IsAllowedByRestriction()
        {
            // Counts the stored vouchers that are not templates; the voucher about to be booked is
            // added as one more before the restriction check.
            int booked = DataAccess.Classes.PlainSql.ExecuteOn(Alviro.Common.DbConnection.ConnectionPool.GetConnection(Alviro.Common.DbConnection.ConnectionNames.Finanz))
                .Single<int>("SELECT COUNT(*) FROM _vouchers WHERE IsTemplate = @p0", false);
            if (new BookingsNumberRestriction().Check(booked + 1))
                return true;
            MsgBox.InfoBox("Mit der Demoversion können höchstens 19 Belege gebucht werden. Für weitere Belege ist eine Lizenz nötig.");
            return false;
        }

        /// <summary>
        /// Calling this also prepares the bookings list as a side effect, so BookVoucher relies on
        /// it before Book.
        /// </summary>
        private bool IsBookingsListEmpty()
        {
            return !voucher.As<IChangableVoucher>().TryPrepareBookingsList();
        }

        #endregion *** IVoucherForm IMPLEMENTATIONS ***

        void ShowZahlungszielTagePanel(bool show)
        {
            if (ZahlungszielTagePanel != null)
                ZahlungszielTagePanel.Enabled = show;
        }

        #region *** HOTKEY MANAGEMENT ***

        /// <summary>
        /// Turns a hot-key button's caption into a SendKeys code, e.g. a button labelled F5 sends
        /// "{F5}", the F5 key press.
        /// </summary>
        protected void HotKeyClick(object sender, EventArgs e)
        {
            string key = "{" + ((Control)sender).Text + "}";
            SendKeys.Send(key);
        }

        /// <summary>
        /// Empty hook for subclasses, subscribed to the hot keys only while an unbooked voucher is
        /// shown.
        /// </summary>
        protected virtual void HandlePressedKey(Keys _key)
        {
        }

        #endregion *** HOTKEY MANAGEMENT ***

        #region *** AUTOCOMPLETE TEXTBOX MANAGEMENT ***

        /// <summary>
        /// Autocomplete is set up only for unbooked vouchers, using the recent texts stored for
        /// this voucher type.
        /// </summary>
        protected void InitAutocompleteVoucherTextes(TextBox tbText)
        {
            if (!voucher.IsBooked)
            {
                tbText.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                tbText.AutoCompleteSource = AutoCompleteSource.CustomSource;
                tbText.AutoCompleteCustomSource.AddRange(VoucherTextesHelper.GetRecentTextesForVoucherType(voucher.voucherTypeSchema.ID));
            }
        }

        #endregion *** AUTOCOMPLETE TEXTBOX MANAGEMENT ***

        #region *** TOOLTIP MANAGEMENT ***

        /// <summary>
        /// Rows whose account name contains the underscore placeholder are treated as blank: the
        /// booking amount is set to zero and any cell not holding that placeholder is hidden by
        /// painting its text in the back colour at a tiny font size.
        /// </summary>
        public void voucherGridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            IBooking booking = (IBooking)sender.As<VoucherGridView>().GetRow(e.RowHandle);
            if (e.CellValue != null && booking.AccountName.Contains("_______________") && !e.CellValue.ToString().Contains("_______________"))
            {
                e.Appearance.BeginUpdate();
                booking.BookAmount = new decimal(0);
                e.Appearance.ForeColor = e.Appearance.BackColor;
                e.Appearance.Font = new Font("Microsoft Sans Serif", 0.1f);
                e.Appearance.EndUpdate();
            }
        }

        /// <summary>
        /// Shows the account tooltip for the row under the mouse in a VoucherGridControl and leaves
        /// e.Info unset anywhere else.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e == null)
                return;
            ToolTipControlInfo info = null;
            VoucherGridControl VoucherGridControl = e.SelectedControl as VoucherGridControl;
            if (VoucherGridControl == null) return;
            GridView view = VoucherGridControl.GetViewAt(e.ControlMousePosition) as GridView;
            if (view == null) return;
            GridHitInfo hi = view.CalcHitInfo(e.ControlMousePosition);
            if (hi.HitTest == GridHitTest.Row || hi.HitTest == GridHitTest.RowCell)
            {
                IBooking row = view.GetRow(hi.RowHandle) as IBooking;
                if (row != null)
                {
                    string text = DataAccess.Buchhaltung.Buchen.Helpers.AccountsHelper.GetToolTipTextForAccount(row.AccountID);
                    // The key combines hit area and row handle, e.g. "RowCell3", so moving to
                    // another row gives a new tooltip object.
                    object o = hi.HitTest.ToString() + hi.RowHandle.ToString();
                    info = new ToolTipControlInfo(o, text);
                }
            }

            if (info != null)
                e.Info = info;
        }

        #endregion *** TOOLTIP MANAGEMENT ***

        #region *** Component Designer generated code ***

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBuchnumberText = new System.Windows.Forms.Label();
            this.lblBuchungNummer = new System.Windows.Forms.Label();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController();
            this.SuspendLayout();
            // 
            // lblBuchnumberText
            // 
            this.lblBuchnumberText.AutoSize = true;
            this.lblBuchnumberText.Location = new System.Drawing.Point(549, 17);
            this.lblBuchnumberText.Name = "lblBuchnumberText";
            this.lblBuchnumberText.Size = new System.Drawing.Size(92, 13);
            this.lblBuchnumberText.TabIndex = 1;
            this.lblBuchnumberText.Tag = "";
            this.lblBuchnumberText.Text = "Buchungsnummer";
            this.lblBuchnumberText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBuchungNummer
            // 
            this.lblBuchungNummer.AutoSize = true;
            this.lblBuchungNummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblBuchungNummer.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblBuchungNummer.Location = new System.Drawing.Point(647, 17);
            this.lblBuchungNummer.Name = "lblBuchungNummer";
            this.lblBuchungNummer.Size = new System.Drawing.Size(0, 13);
            this.lblBuchungNummer.TabIndex = 6;
            this.lblBuchungNummer.Tag = "VoucherNumber";
            this.lblBuchungNummer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // BaseVoucherForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblBuchnumberText);
            this.Controls.Add(this.lblBuchungNummer);
            this.MaximumSize = new System.Drawing.Size(685, 699);
            this.Name = "BaseVoucherForm";
            this.Size = new System.Drawing.Size(685, 699);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion *** Component Designer generated code ***

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Tagged "VoucherNumber" and starts with zero width, growing to fit once its text is set.
        /// </summary>
        protected Label lblBuchungNummer;
        protected Label lblBuchnumberText;
        protected ToolTipController toolTipController1;


    }
}
