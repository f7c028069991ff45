/*
 * Handles settlement of open items: an injected loader supplies the open bookings, and the amounts
 * picked on them drive TotalAmount through the overridden RecalculateTotals.
 * TryPrepareBookingsList copies the open bookings with a nonzero BookAmount into _BookingsList.
 * Book then stores the voucher through one of three storing strategies, chosen by the stamp
 * account and IsSkonto. Afterwards it detaches the change handlers and empties openBookings.
 * SkontoAmount and SkontoPercentage compare the full voucher amounts of the picked items with
 * TotalAmount.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Vouchers.VoucherStoringStrategy;
using Alviro.Common;
using Alviro.Common.Constants;
using Alviro.Common.Enums;
using Alviro.Common.Interfaces;
using Alviro.Common.Utils;
using DataAccess;
using DataAccess.Adressen;
using DataAccess.Buchhaltung;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.Buchen.Bookings;
using DataAccess.Buchhaltung.Buchen.Helpers;
using StructureMap;

namespace Alviro.Buchhaltung.Vouchers.VoucherItems
{
    class NewOpenVoucherItem : BaseChangableVoucherItem, IOpenVoucherItem
    {
        private bool _IsSkonto;

        public bool IsSkonto
        {
            get { return _IsSkonto; }
            set
            {
                _IsSkonto = value;
                // The notification is raised on every assignment, even when the value is
                // unchanged, and this item's own handler turns it into a SkontoAmount
                // notification.
                SendPropertyChanged("IsSkonto");
            }
        }

        private List<IOpenBooking> _openBookings;



        /// <summary>
        /// Only items with a nonzero BookAmount count, but their full VoucherAmount is summed. For
        /// example, a VoucherAmount sum of 1000 with TotalAmount 980 gives SkontoAmount 20.
        /// </summary>
        public decimal SkontoAmount
        {
            get
            {
                return openBookings.Where( item=>item.BookAmount != 0 ).Sum(item => item.VoucherAmount) - TotalAmount;
            }
        }

        public decimal SkontoPercentage
        {
            get
            {
                decimal bookedAmount = openBookings.Where(item=>item.BookAmount != 0).Sum(item => item.VoucherAmount);
                // This guards the division: with no picked items or a zero sum, the percentage is
                // 0. Example: sum 1000 and TotalAmount 980 give (20 / 1000) * 100 = 2.00, rounded
                // to two places away from zero.
                if (bookedAmount != 0)
                {
                    return Math.Round(((bookedAmount - TotalAmount) / bookedAmount)*100, 2, MidpointRounding.AwayFromZero);
                }

                return 0;

            }
        }

        public List<IOpenBooking> openBookings
        {
            get { return _openBookings; }
            set { _openBookings = value; }
        }

        private IOpenBookingsLoader bookingsLoader;
        /// <summary>
        /// Book uses this strategy when IsSkonto is true and partitialStoringStrategy when it is
        /// false.
        /// </summary>
        private IVoucherStoringStrategy fullStoringStrategy;
        private IVoucherStoringStrategy partitialStoringStrategy;

        public NewOpenVoucherItem(IVoucherTypeSchema _voucherTypeSchema, IOpenBookingsLoader _bookingsLoader, IVoucherStoringStrategy _fullStoringStrategy, IVoucherStoringStrategy _partitialStoringStrategy)
        {
            voucher = new _Voucher { VoucherTypeID = _voucherTypeSchema.ID };
            voucherTypeSchema = _voucherTypeSchema;
            bookingsLoader =_bookingsLoader;
            fullStoringStrategy = _fullStoringStrategy;
            partitialStoringStrategy = _partitialStoringStrategy;

            SetupIsStampAccountSide();
            SetupTotalCalculator();
            
            
            // The loader receives booking_PropertyChanged, and Book later detaches that handler
            // from each loaded item.
            _openBookings = bookingsLoader.LoadBookings(booking_PropertyChanged);

            PropertyChanged += NewOpenVoucherItem_PropertyChanged;
           
        }

        /// <summary>
        /// Changes to IsSkonto, TotalAmount and OpenAmount are relayed as a SkontoAmount
        /// notification, since SkontoAmount is not stored but computed on every read.
        /// </summary>
        void NewOpenVoucherItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "IsSkonto" :
                case "TotalAmount" :
                case "OpenAmount" :
                    SendPropertyChanged("SkontoAmount");
                    break;
            }
        }

        protected override void RecalculateTotals()
        {
            // Zero-amount open items are left out, so only picked items feed the totals;
            // SkontoAmount reads the TotalAmount set here.
            totalsCalculator.SetupData(openBookings.Where(item => item.BookAmount != 0.0000M).Cast<IBooking>());
            TotalAmount = totalsCalculator.GetTotalAmount();
            TotalMWST = totalsCalculator.GetTotalMWST();
        }

        /// <summary>
        /// The storing strategy is chosen in this order: a stamp account listed in the
        /// space-separated FullLossAccounts, then IsSkonto false, then IsSkonto true. The full-loss
        /// check walks _BookingsList, which TryPrepareBookingsList fills. Its early return leaves
        /// openBookings and their handlers in place.
        /// </summary>
        public override void Book()
        {
            //whole account loss controll
            if (StampAccountConstants.FullLossAccounts.Split(' ').Contains(StampAccountNumber))
            {
                foreach (IBooking booking in _BookingsList)
                {
                    if (booking.VoucherAmount != booking.BookAmount)
                    { 
                        MsgBox.ErrorBox("Um einen Totalverlust zu buchen, müssen Sie den vollen Betrag auswählen.");
                        return;
                    }
                }
                // The strategy is resolved by name from ObjectFactory by joining "fullloss", the
                // current company's CompanyMWSTType and the schema's Ref.
                VoucherID = StoreVoucherData(ObjectFactory.GetNamedInstance<IVoucherStoringStrategy>("fullloss" + @global.CurrentCompany.CompanyMWSTType + voucherTypeSchema.Ref));
            }
            else if (!IsSkonto)
            {
                VoucherID = StoreVoucherData(partitialStoringStrategy);

            }
            else
            {
                VoucherID = StoreVoucherData(fullStoringStrategy);
            }
            // Handlers are detached before the list is cleared, so the stored items no longer
            // trigger this item's change handling.
            foreach (IOpenBooking item in openBookings)
            {
                item.PropertyChanged -= booking_PropertyChanged;
            }

            openBookings.Clear();
            
            
        }

        /// <summary>
        /// Zählt die Bookings mit Wertänderung
        /// </summary>
        /// <returns>false, wenn kein Booking einen Wert !=0 hat</returns>
        public override bool TryPrepareBookingsList()
        {
            // Negative amounts count as picked; only exact zeros are skipped, both in this check
            // and in the copy below. Unlike the other voucher items, this one fills _BookingsList
            // here rather than trimming it.
            if (openBookings.Count(item => item.BookAmount != 0) == 0)
            {
                return false;
            }
            // Alle von und auf Null buchen fallen mals offene Posten weg. Z.B. Kunde hat sowohlt rechnung als auch gutschrift und man muss beides kaschieren.

            _BookingsList.AddRange(openBookings.Where(item => item.BookAmount != 0).Cast<IBooking>());
            return true;
        }

        /// <summary>
        /// Returns a new list of the _BookingsList entries whose voucher's customer address ID
        /// equals customerID, looking the ID up once per booking. It reads _BookingsList, not
        /// openBookings, and the local list shadows the openBookings property.
        /// </summary>
        public IList<IOpenBooking> GetBookingsListForCustomer(int customerID)
        {
            List<IOpenBooking> openBookings= new List<IOpenBooking>();
            AddressesHelpers ah = new AddressesHelpers();
            openBookings.AddRange(_BookingsList.Where(
                boo => 
                    { 
                     
                        int bookingCustomer = ah.GetCustomerAdressID(boo.VoucherID);
                        if (bookingCustomer == customerID)
                        {
                            return true;
                        }
                        return false;
                }).Select( boo =>  boo as IOpenBooking));
            return openBookings;

        }
        
    }

}
