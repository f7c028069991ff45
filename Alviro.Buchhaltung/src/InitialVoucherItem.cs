/*
 * Wraps a voucher for an opening-balance entry and fills it in for AnfangswerteBook. The
 * constructors number the voucher, date it to the start of the active year and place fixed stamp
 * and contra accounts on debit or credit by the customer flag. ChangeBookingsType derives
 * TotalMWST and BookAmount from TotalAmount and the VAT percent. SetVoucherData copies the item's
 * properties onto the voucher, and GetVoucherInfo hands that same voucher out for saving. IsBooked
 * is always true for these items.
 */
namespace Alviro.Buchhaltung
{
    using System;
    using System.Collections.Generic;
	  using Common.Interfaces;
    using Alviro.Buchhaltung.Interfaces;
    using Vouchers.Classes;
    using Vouchers.VoucherItems;
	  using DataAccess;
    using DataAccess.Buchhaltung.Buchen;

	public class InitialVoucherItem : AbstactVoucherItem, IVoucherItem
	{
		#region Members

		private decimal _BookAmount;
      	private string _InitialAccount;
		private int _InitialAccountID;
        private bool _IsKunden;
        private bool _IsWithMWST;
        private bool _IsBrutto;
        private string _BruttoType;
        private decimal _MWSTPercent;
        private int _VatCodeID;
        private int _VatCodeValueID;
        private int _VoucherTypeID;
        private int _VoucherNum;
		#endregion

		#region Properties

		public decimal BookAmount
		{
			get { return _BookAmount; }
			set
			{
				if(_BookAmount != value)
				{
					_BookAmount = value;
					this.SendPropertyChanged("BookAmount");
				}
			}
		}

      public int InitialAccountID
      {
		  get { return this._InitialAccountID; }
		  set
		  {
			  if (_InitialAccountID != value)
			  {
				  _InitialAccountID = value;
				  this.SendPropertyChanged("InitialAccountID");
			  }
		  }
      }

      public string InitialAccount
      {
		  get { return this._InitialAccount; }
		  set
		  {
			  if (_InitialAccount != value)
			  {
				  _InitialAccount = value;
				  this.SendPropertyChanged("InitialAccount");
			  }
		  }
      }

      /// <summary>
      /// Always reports true; assignments are ignored.
      /// </summary>
      public override bool IsBooked
	  {
		  get
		  {
			  return true;
		  }set{}
	  }

		/// <summary>
		/// Unlike the other properties, this setter raises no change notification. The account
		/// placement in the constructors branches on this value.
		/// </summary>
		public bool IsKunden
	  {
		  get{return this._IsKunden;}
		  set
		  {
			  if (this._IsKunden != value)
			  {
				  this._IsKunden = value;
			  }
		  }
	  }

        public bool IsWithMWST
        {
            get { return this._IsWithMWST; }
            set 
            {
                if (_IsWithMWST != value)
                {
                    _IsWithMWST = value;
                    this.SendPropertyChanged("IsWithMWST");
                }
            }
        }

        public bool IsBrutto
        {
            get { return this._IsBrutto; }
            set
            {
                if (_IsBrutto != value)
                {
                    _IsBrutto = value;
                    this.SendPropertyChanged("IsBrutto");
                }
            }
        }

        public string BruttoType
        {
            get { return this._BruttoType; }
            set
            {
                if (_BruttoType != value)
                {
                    _BruttoType = value;
                    this.SendPropertyChanged("BruttoType");
                }
            }
        }

        public decimal MWSTPercent
        {
            get { return this._MWSTPercent; }
            set
            {
                if (_MWSTPercent != value)
                {
                    _MWSTPercent = value;
                    this.SendPropertyChanged("MWSTPercent");
                }
            }
        }

        public int VatCodeID
        {
            get { return _VatCodeID; }
            set
            {
                if (_VatCodeID != value)
                {
                    _VatCodeID = value;
                    this.SendPropertyChanged("VatCodeID");
                }
            }
        }

        public int VatCodeValueID
        {
            get { return _VatCodeValueID; }
            set
            {
                if (this._VatCodeValueID != value)
                {
                    this._VatCodeValueID = value;
                    this.SendPropertyChanged("VatCodeValueID");
                }
            }
        }

        public int VoucherTypeID
        {
            get{return this._VoucherTypeID;}
            set
            {
                if (this._VoucherTypeID != value)
                {
                    this._VoucherTypeID = value;
                    this.SendPropertyChanged("VoucherTypeID");
                }
            }
        }

        /// <summary>
        /// Each read returns a new structure named "Initial"; assignments are ignored.
        /// </summary>
        public Alviro.Common.Interfaces.IVoucherTypeSchema voucherTypeStructure
        {
            get
            {
                return new VoucherTypeStructure
                {
                    VoucherName = "Initial",
                };
            }
            set{}
        }

        public int VoucherNum
        {
            get { return this._VoucherNum; }
            set
            {
                if (_VoucherNum != value)
                {
                    _VoucherNum = value;
                    this.SendPropertyChanged("VoucherNum");
                }
            }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Takes the next free number from VouchersStorage. Unlike the other constructor, it does
        /// not set the VoucherNum property.
        /// </summary>
        public InitialVoucherItem(_Voucher _voucher, bool _isKunden)
        {
            this.voucher = _voucher;
            this.voucher.VoucherNum = VouchersStorage.GetNextFreeVoucherNumber();
            
            // Opening entries are dated to the first day of the active year.
            this.voucher.CreatedDate = YearsSrv.GetAktiveYear().YearFrom;
            
            this.voucher.Text = string.Empty;
            this.voucher.IsTemplate = false;
            this.voucher.IsFreeBooking = false;
            this.voucher.IsInitial = true;
            this.voucher.TotalAmount = 0;
            this.voucher.VatCodeValueID = _voucher.VatCodeValueID;
            this.TotalAmount = 0;
            
            this.IsKunden = _isKunden;
            this.BruttoType = "Brutto";
            
            // IsKunden is set before these calls because both branch on it. For customers the
            // stamp account goes on Soll and the contra on Haben; otherwise the sides are swapped.
            this.SetStampAccount();
            this.SetKontraAccount();
        }

        /// <summary>
        /// Numbers the voucher from the caller's previous number and returns it through the out
        /// parameter so a loop can chain items, e.g. prev 41 gives 42, and the next item passing 42
        /// gets 43.
        /// </summary>
        public InitialVoucherItem(_Voucher _voucher, bool _isKunden, int _prevNumber, out int currentVoucherNum)
        {
            this.voucher = _voucher;
            this.voucher.VoucherNum = _prevNumber + 1;

            this.voucher.CreatedDate = YearsSrv.GetAktiveYear().YearFrom;
            
            this.voucher.Text = string.Empty;
            this.voucher.IsTemplate = false;
            this.voucher.IsFreeBooking = false;
            this.voucher.IsInitial = true;
            this.voucher.TotalAmount = 0;
            this.voucher.VatCodeValueID = _voucher.VatCodeValueID;
            this.TotalAmount = 0;
            
            this.IsKunden = _isKunden;
            this.BruttoType = "Brutto";
            
            this.VoucherNum = this.voucher.VoucherNum;
            this.SetStampAccount();
            this.SetKontraAccount();

            currentVoucherNum = this.voucher.VoucherNum;
        }
        #endregion

        /// <summary>
        /// OpenAmount is reset to the current TotalAmount before the wrapped voucher is returned.
        /// </summary>
        public _Voucher GetVoucherInfo()
        {
            this.voucher.OpenAmount = this.voucher.TotalAmount;
            return this.voucher;
        }

        #region Private methods
       /// <summary>
       /// Sets only the side that belongs to the stamp account, filling both the ID and the account
       /// object from account number "1100" or "2000".
       /// </summary>
       private void SetStampAccount()
      {
          if (IsKunden)
          {
              this.voucher.AccountSollID = KontoplanSrv.GetAccountByNum("1100").AccountID;
              this.voucher.SollAccount= KontoplanSrv.GetAccountByNum("1100");
          }

          else
          {
              this.voucher.AccountHabenID = KontoplanSrv.GetAccountByNum("2000").AccountID;
              this.voucher.HabenAccount = KontoplanSrv.GetAccountByNum("2000");
          }
      }

      /// <summary>
      /// Uses the same side choice as SetStampAccount but with a caller-given account ID.
      /// </summary>
      public void SetStampKreditkarten(int accountID)
      {
          if (IsKunden)
          {
              this.voucher.AccountSollID = accountID;
              this.voucher.SollAccount = KontoplanSrv.GetAccountByID(accountID);
          }

          else
          {
              this.voucher.AccountHabenID = accountID;
              this.voucher.HabenAccount = KontoplanSrv.GetAccountByID(accountID);
          }
      }

      /// <summary>
      /// Account "2990" goes on the side opposite the stamp account; IsStampAccountOnSoll records
      /// which side the stamp is on. For non-customers the voucher is also marked IsSollMWST.
      /// </summary>
      private void SetKontraAccount()
      {
          if (IsKunden)
          {
              this.voucher.AccountHabenID = KontoplanSrv.GetAccountByNum("2990").AccountID;
              this.voucher.HabenAccount = KontoplanSrv.GetAccountByNum("2990");
              this.IsStampAccountOnSoll = false;
          }

          else
          {
              this.voucher.AccountSollID = KontoplanSrv.GetAccountByNum("2990").AccountID;
              this.voucher.SollAccount = KontoplanSrv.GetAccountByNum("2990");
              this.IsStampAccountOnSoll = true;
              this.voucher.IsSollMWST = true;
          }
      }

        /// <summary>
        /// Derives VAT from TotalAmount. Any type other than "Brutto" or "Netto" books no VAT and
        /// leaves the full amount as BookAmount.
        /// </summary>
        public void ChangeBookingsType(string _bookingType)
        {
            switch (_bookingType)
            {
                case "Brutto":
                    if (!global.CurrentCompany.IsSaldosatz)
                   {
                        // Extracts VAT contained in a gross amount, e.g. 107.70 at 7.7 percent
                        // gives 107.70 / 107.7 * 7.7 = 7.70.
                        this.TotalMWST = Math.Round((this.TotalAmount / (100 + this.MWSTPercent)) * this.MWSTPercent, 2, MidpointRounding.AwayFromZero);
                        
                    }

                    else
                    {
                        // With Saldosatz the percent is applied straight to the gross amount, e.g.
                        // 107.70 at 7.7 gives 8.2929, rounded to 8.29, leaving BookAmount 99.41.
                        this.TotalMWST = Math.Round((this.TotalAmount / (100) * this.MWSTPercent), 2, MidpointRounding.AwayFromZero);
                    }
                    // This rounding uses Math.Round's default midpoint mode (to even), unlike the
                    // VAT lines above.
                    this.BookAmount = Math.Round((this.TotalAmount - this.TotalMWST),2);
                    break;

                case "Netto":
                    // The amount is net, so VAT is added on top, e.g. 100.00 at 7.7 gives 7.70
                    // while BookAmount stays 100.00.
                    this.TotalMWST = Math.Round((this.TotalAmount / 100) * this.MWSTPercent,2, MidpointRounding.AwayFromZero);
                    this.BookAmount = TotalAmount;
                    break;

                default:
                    this.TotalMWST = 0;
                    this.BookAmount = this.TotalAmount;
                    break;
            }
        }

       /// <summary>
       /// Bookings are collected in the base class list.
       /// </summary>
       public void AddBooking(IBooking booking)
       {
           _BookingsList.Add(booking);
       }

       public void AddRangeBookings(IEnumerable<IBooking> bookings)
       {
           foreach (IBooking item in bookings)
           {
               _BookingsList.Add(item);
           }
       }
       #endregion

       /// <summary>
       /// Must run before GetVoucherInfo so the voucher carries the item's text, address, totals,
       /// VAT codes and initial account.
       /// </summary>
       public void SetVoucherData()
       {
           this.voucher.Text=this.VoucherText;

           this.voucher.AddressID = this.AddressID;
           this.voucher.TotalAmount = this.TotalAmount;
           // Currency total is zeroed and both storno flags are cleared for every opening voucher.
           this.voucher.TotalAmountCurrency = 0M;
           this.voucher.VatCodeID = this.VatCodeID;
           this.voucher.IsStorno = false;
           this.voucher.IsStorniert = false;
           this.voucher.VatCodeValueID = this.VatCodeValueID;

           // A BruttoType other than "Brutto" or "Netto" leaves the voucher's IsBrutto and
           // IsWithMwst unchanged.
           switch (BruttoType)
           {
               case "Brutto":
                   this.voucher.IsBrutto = true;
                   this.voucher.IsWithMwst = true;
                   break;

               case "Netto":
                   this.voucher.IsBrutto = false;
                   this.voucher.IsWithMwst = true;
                   break;
           }

           // Type 1 or 7 is chosen by IsKunden; AnfangswerteBook.BookKreditkarte overwrites it
           // afterwards.
           if (IsKunden)
           {
                this.voucher.VoucherTypeID = 1;
           }

           else
           {
               this.voucher.VoucherTypeID = 7;
           }

           this.voucher.TotalMWST = TotalMWST;

           this.voucher.AccountInitialID = InitialAccountID;
       }
    }
}
