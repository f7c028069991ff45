/*
 * An abstract voucher wrapper that exposes fields of an underlying _Voucher record as
 * change-notifying properties, keeps a list of bookings and recomputes total amount and VAT from
 * them. A calculator is resolved from the StructureMap container using the voucher type schema's
 * Ref, with a default fallback, so the schema must be set before SetupTotalCalculator runs. Each
 * booking added through AddBooking is subscribed to, so a later property change on it triggers
 * RecalculateTotals, which writes TotalAmount and TotalMWST back onto the voucher record. The
 * voucher field must be assigned before any voucher-backed property is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Alviro.Buchhaltung.Vouchers.TotalsCalculator;
using Alviro.Common.Interfaces;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using StructureMap;

namespace Alviro.Buchhaltung.Vouchers.VoucherItems {
  public abstract class AbstactVoucherItem : INotifyPropertyChanged {
    #region Events

    #region INotifyPropertyChanged Members

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises PropertyChanged only when a handler is attached; callers pass the public property
    /// name, for example "VoucherDate" for the record's CreatedDate.
    /// </summary>
    protected virtual void SendPropertyChanged(string propertyName) {
      if (PropertyChanged != null) {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    #endregion

    #endregion Events

    #region Properties

    #region Voucher

    /// <summary>
    /// Each voucher-backed setter below writes through to the record and raises a notification only
    /// when the value actually differs, so assigning the same value is silent.
    /// </summary>
    public string VoucherText {
      get { return voucher.Text; }
      set {
        if (voucher.Text != value) {
          voucher.Text = value;
          SendPropertyChanged("VoucherText");
        }
      }
    }

    public decimal TotalMWST {
      get { return voucher.TotalMWST; }
      set {
        if (voucher.TotalMWST != value) {
          voucher.TotalMWST = value;
          SendPropertyChanged("TotalMWST");
        }
      }
    }

    public int VoucherNumber {
      get { return voucher.VoucherNum; }
      set {
        if (voucher.VoucherNum != value) {
          voucher.VoucherNum = value;
          SendPropertyChanged("VoucherNumber");
        }
      }
    }

    public decimal TotalAmount {
      get { return voucher.TotalAmount; }
      set {
        if (voucher.TotalAmount != value) {
          voucher.TotalAmount = value;
          SendPropertyChanged("TotalAmount");
        }
      }
    }

    public decimal OpenAmount {
      get { return voucher.OpenAmount; }
      set {
        if (voucher.OpenAmount != value) {
          voucher.OpenAmount = value;
          SendPropertyChanged("OpenAmount");
        }
      }
    }

    public DateTime VoucherDate {
      get { return voucher.CreatedDate; }
      set {
        if (voucher.CreatedDate != value) {
          voucher.CreatedDate = value;
          SendPropertyChanged("VoucherDate");
        }
      }
    }

    /// <summary>
    /// The social insurance (2270) and the tax office (2200) stamps are creditors like 2000.
    /// </summary>
    public Alviro.Common.Enums.StampCodes StampCode {
      get {
        // Any account number other than "2270" or "2200", including the empty default, maps to
        // None.
        return StampAccountNumber == "2270" ? Alviro.Common.Enums.StampCodes.Versicherung
          : StampAccountNumber == "2200" ? Alviro.Common.Enums.StampCodes.Steueramt
          : Alviro.Common.Enums.StampCodes.None;
      }
    }

    public string StampAccountNumber {
      get { return _StampAccount; }
      set {
        if (_StampAccount != value) {
          _StampAccount = value;
          SendPropertyChanged("StampAccountNumber");
        }
      }
    }

    public int VoucherID {
      get { return voucher.VoucherID; }
      set {
        // The ID is taken only while the current one is zero or negative, and no event is raised:
        // with ID 0, setting 15 stores 15, then setting 20 leaves 15.
        if (voucher.VoucherID <= 0)  // only assign if not yet existent
          voucher.VoucherID = value;
      }
    }

    public int AddressID {
      // A null AddressID on the record reads as 0.
      get { return voucher.AddressID ?? 0; }
      set {
        if (voucher.AddressID != value) {
          voucher.AddressID = value;
          SendPropertyChanged("AddressID");
        }
      }
    }

    public bool IsStampAccountOnSoll { get; set; }

    public bool IsClosed {
      get { return voucher.IsClosed; }
    }

    public abstract bool IsBooked { get; set; }

    public IList<IBooking> BookingsList {
      // Returns the internal list itself, so bookings added to it directly are not subscribed to
      // and do not trigger recalculation.
      get { return _BookingsList; }
      private set {
      }
    }

    public IVoucherTypeSchema voucherTypeSchema {
      get { return _voucherTypeSchema; }
      set { _voucherTypeSchema = value; }
    }

    public string Address {
      get { return _Address; }
      set {
        if (_Address != value) {
          _Address = value;
          SendPropertyChanged("Address");
        }
      }
    }

    public byte ZahlungszielTage {
      get { return voucher.ZahlungszielTage; }
      // Writes through without raising a change notification.
      set { voucher.ZahlungszielTage = value; }
    }

    public bool IsCreatedFromTemplate { get; set; }

    #endregion

    #endregion Properties

    #region Variables

    protected _Voucher voucher;
    protected string _StampAccount = string.Empty;
    protected ITotalsCalculator totalsCalculator;
    protected IVoucherTypeSchema _voucherTypeSchema;
    protected List<IBooking> _BookingsList = new List<IBooking>();
    protected decimal _OpenAmount;
    protected double _TotalAmount;
    protected double _TotalMWST;
    protected string _Address;
    protected byte _DaysBeforeOverdue;

    #endregion Variables

    #region Constructors

    public AbstactVoucherItem() {
      IsCreatedFromTemplate = false;
    }

    #endregion Constructors

    #region Methods

    protected void SetupTotalCalculator() {
      // TryGetInstance yields null when nothing is registered under the schema's Ref, and the next
      // line then falls back to the default registration.
      totalsCalculator = ObjectFactory.TryGetInstance<ITotalsCalculator>(voucherTypeSchema.Ref);
      totalsCalculator = totalsCalculator ?? ObjectFactory.GetInstance<ITotalsCalculator>();
    }

    protected void SetupIsStampAccountSide() {
      IsStampAccountOnSoll = voucherTypeSchema.IsStampAccountOnSoll;
    }

    protected virtual void RecalculateTotals() {
      // The whole booking list is passed each time, so totals are recomputed from scratch rather
      // than adjusted.
      totalsCalculator.SetupData(BookingsList);
      TotalAmount = totalsCalculator.GetTotalAmount();
      TotalMWST = totalsCalculator.GetTotalMWST();
    }

    public virtual void Delete() {
      // The voucher is passed by ref, so the call may replace the record this item wraps.
      StornoManagement.StornoVoucher(ref this.voucher);
    }

    public virtual void AddBooking(IBooking booking) {
      // Adding does not recalculate; totals update on the booking's next change or via
      // AddRangeBookings. Adding the same booking twice subscribes twice, so each of its changes
      // recalculates twice.
      booking.PropertyChanged += booking_PropertyChanged;
      _BookingsList.Add(booking);
    }

    public virtual void AddRangeBookings(IEnumerable<IBooking> bookings) {
      foreach (var b in bookings) {
        AddBooking(b);
      }
      // One recalculation after all bookings are added instead of one per booking.
      RecalculateTotals();
    }

    protected void booking_PropertyChanged(object sender, PropertyChangedEventArgs e) {
      RecalculateTotals();
    }

    #endregion Methods
  }
}
