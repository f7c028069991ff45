/*
 * Builds the arrays of named ReportDataSource objects that Microsoft ReportViewer local reports
 * bind to, with one factory method per report. Each method pulls rows from the data-access
 * services (KontoplanSrv, BookingSrv, JournalSrv, VouchersListsLoader, BookingsReorganization) and
 * pairs them with dataset names that have to match the datasets declared in the .rdlc file. Every
 * method except the two address methods puts the current company into slot 0, wrapped by
 * ConstructCompanyParam as a one-row list. Single objects such as a date period or a header record
 * are also wrapped in one-element lists, because a ReportDataSource value has to be enumerable.
 * The class keeps no state, so every call queries its data afresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Reporting.WinForms;
using DataAccess;
using static DataAccess.@global;
using DataAccess.Buchhaltung.Buchen;


namespace Alviro.Reports {
/// <summary>
/// Stateless: each public method allocates a new result array on every call and fills it only from
/// its arguments and the services it queries.
/// </summary>
public static class ReportDatasourceFactory {

    /// <summary>
    /// Slots 0 and 1 are fixed, and slots 2 and 3 come from one of two account sources. The choice
    /// depends on the period's end date and on the report file name. insertPageBreak does not take
    /// part in the choice.
    /// </summary>
    public static ReportDataSource[] MakeBalanceDatasource(string reportFileName, DatePeriod datePeriod, bool insertPageBreak) {
        // The single DatePeriod is wrapped in a list so the report can read it as a one-row
        // dataset.
        System.Collections.ArrayList periodList = new System.Collections.ArrayList();
        periodList.Add(datePeriod);

        // Slots 2 and 3 start null, and one of the two branches below always fills both, so no
        // slot is null on return.
        ReportDataSource[] result = new ReportDataSource[4] {
            new ReportDataSource("DataAccess__company", ConstructCompanyParam()),
            new ReportDataSource("DataAccess_DatePeriod", periodList),
            null,
            null
        };

        CurrentYear year = new CurrentYear();

        // Only dateTo is compared, and dateFrom plays no part here. Example: a period ending
        // exactly on year.YearTo with reportFileName "Bilanz.rdlc" reads from KontoplanSrv. The
        // same period with "BilanzDatum.rdlc", or any period ending on another day, builds a
        // BookingsReorganization at dateTo instead.
        if (datePeriod.dateTo == year.YearTo && reportFileName != "BilanzDatum.rdlc") {
		    result[2] = new ReportDataSource("DataAccess_ClientAccount", KontoplanSrv.GetAktivaAccounts().ToArray());
            result[3] = new ReportDataSource("DataAccess_ClientAccount1", KontoplanSrv.GetPassivaAccounts().ToArray());

        } else {
            // Only the end date is passed to this constructor, unlike
            // MakeEfrolgsrechnungDatasource, which uses the two-date constructor.
            BookingsReorganization bookingsReorg = new BookingsReorganization(datePeriod.dateTo);

            // Both branches bind to the same names, DataAccess_ClientAccount and
            // DataAccess_ClientAccount1, so the report reads its rows under one pair of dataset
            // names whichever source supplied them.
            result[2] = new ReportDataSource("DataAccess_ClientAccount", bookingsReorg.GetAktivaAccounts());
            result[3] = new ReportDataSource("DataAccess_ClientAccount1", bookingsReorg.GetPassivaAccounts());
        }

        return result;
    }

    /// <summary>
    /// Follows the layout of MakeBalanceDatasource, but the KontoplanSrv branch needs all three
    /// conditions at once: dateFrom equals YearFrom, dateTo equals YearTo, and the report is not
    /// "ErfolgsrechnungDatum.rdlc". Example: a period from YearFrom to the day before YearTo falls
    /// to the else branch, and BookingsReorganization is built over both dates.
    /// </summary>
    public static ReportDataSource[] MakeEfrolgsrechnungDatasource(string reportFileName, DatePeriod datePeriod, bool insertPageBreak) {
        System.Collections.ArrayList periodList = new System.Collections.ArrayList();
        periodList.Add(datePeriod);

        ReportDataSource[] result = new ReportDataSource[4] {
            new ReportDataSource("DataAccess__company", ConstructCompanyParam()),
            new ReportDataSource("DataAccess_DatePeriod", periodList),
            null,
            null
        };

        CurrentYear year = new CurrentYear();

        if (datePeriod.dateFrom == year.YearFrom && datePeriod.dateTo == year.YearTo && reportFileName != "ErfolgsrechnungDatum.rdlc") {
		    // Slot 2 takes the loss accounts and slot 3 the profit accounts. The else branch keeps
		    // the same order, so each dataset name holds the same kind of account in both paths.
		    result[2] = new ReportDataSource("DataAccess_ClientAccount", KontoplanSrv.GetSaldosLossAccounts().ToArray());
		    result[3] = new ReportDataSource("DataAccess_ClientAccount1", KontoplanSrv.GetSaldosProfitAccounts().ToArray());

        } else {
            // Here both ends of the period go to the constructor, so the reorganization is bounded
            // on both sides.
            BookingsReorganization bookingsReorg = new BookingsReorganization(datePeriod.dateFrom, datePeriod.dateTo);

            result[2] = new ReportDataSource("DataAccess_ClientAccount", bookingsReorg.GetLossAccounts());
            result[3] = new ReportDataSource("DataAccess_ClientAccount1", bookingsReorg.GetProfitAccounts());
        }

        return result;
    }

    /// <summary>
    /// Slot 1 holds either the full account list for the current year's YearID or the rows from
    /// GetKontoplanImportantAccounts. calendarYear is read only in the first case.
    /// </summary>
    public static ReportDataSource[] MakeKontoplanDatasource(bool isAllAccounts) {
        ReportDataSource[] result = new ReportDataSource[2];
        CurrentYear calendarYear = new CurrentYear();

        result[0] = new ReportDataSource("DataAccess__company", ConstructCompanyParam());
		if (isAllAccounts) {
		    result[1] = new ReportDataSource("DataAccess_ClientAccount", KontoplanSrv.GetKontoplan(calendarYear.YearID).ToArray());
		} else {
		    result[1] = new ReportDataSource("DataAccess_ClientAccount", KontoplanSrv.GetKontoplanImportantAccounts().ToArray());
		}
		
		return result;
    }
     
    /// <summary>
    /// Slot 1 is set by four independent if-blocks, not an else chain. When more than one flag is
    /// true, the last matching block wins, in the order isWithAnfangssaldos, isAccountsWithSaldos,
    /// isAllAccounts, isWithoutAnfangssaldos. Example: with isAllAccounts and
    /// isWithoutAnfangssaldos both true, the rows come from GetKontoplanWithSaldos and the last
    /// TypeName is kept. If no flag is true, slot 1 stays null and TypeName keeps whatever
    /// SaldolisteType sets on construction.
    /// </summary>
    public static ReportDataSource[] MakeSaldolisteDatasource(string reportFileName, bool isAllAccounts, bool isAccountsWithSaldos, 
                                           bool isWithAnfangssaldos, bool isWithoutAnfangssaldos) 
    {
        System.Collections.ArrayList typeList = new System.Collections.ArrayList();
        // One SaldolisteType object carries the heading text for the report, and it is bound in
        // slot 2 as a one-row dataset.
        SaldolisteType typeClass = new SaldolisteType();
        ReportDataSource[] result = new ReportDataSource[3];

        result[0] = new ReportDataSource("DataAccess__company", ConstructCompanyParam());

        if (isWithAnfangssaldos) {
            result[1] = new ReportDataSource("DataAccess_ClientAccount", KontoplanSrv.GetKontoplanInitialSaldos().ToArray());
			typeClass.TypeName = "Alle Konten mit Anfangssaldo";
        } 
        if (isAccountsWithSaldos) {
            result[1] = new ReportDataSource("DataAccess_ClientAccount", KontoplanSrv.GetKontoplanInitialSaldos().ToArray());
            typeClass.TypeName = "Alle Konten ohne Anfangssaldo";
			reportFileName = "SaldolisteOhne.rdlc";
        }
        if (isAllAccounts) {
	        result[1] = new ReportDataSource("DataAccess_ClientAccount", KontoplanSrv.GetKontoplanWithSaldos().ToArray());
	        typeClass.TypeName = "Nur Konten mit Saldo und Anfangssaldo";
        }
        if (isWithoutAnfangssaldos) {
	        result[1] = new ReportDataSource("DataAccess_ClientAccount", KontoplanSrv.GetKontoplanWithSaldos().ToArray());
	        typeClass.TypeName = "Nur Konten mit Saldo ohne Anfangssaldo";
	        reportFileName = "SaldolisteOhne.rdlc";
        }

        // typeClass is added only after all four flags have been applied, so the list holds the
        // final TypeName.
        typeList.Add(typeClass);
        result[2] = new ReportDataSource("DataAccess_SaldolisteType", typeList); 

        return result;
        
    }
    
    /// <summary>
    /// The same account range and date range go to SetAuszugCommon for the single header row and to
    /// GetAccountBookings for the detail rows. This keeps the header and the detail dataset
    /// describing one selection.
    /// </summary>
    public static ReportDataSource[] MakeKontoauszugDatasource(int accountNumFrom, int accountNumTo, DateTime dateFrom, DateTime dateTo) {
        ReportDataSource[] result = new ReportDataSource[3];
        System.Collections.ArrayList commonList = new System.Collections.ArrayList();

        commonList.Add(BookingSrv.SetAuszugCommon(accountNumFrom, accountNumTo, dateFrom, dateTo));

        result[0] = new ReportDataSource("DataAccess__company", ConstructCompanyParam());
        result[1] = new ReportDataSource("DataAccess_Auszug", BookingSrv.GetAccountBookings(accountNumFrom, accountNumTo, dateFrom, dateTo).ToArray()); 
        result[2] = new ReportDataSource("DataAccess_AuszugCommon", commonList);

        return result;
    }
    
    /// <summary>
    /// Passes accountNum as both bounds, so it produces what the range overload would produce with
    /// accountNumFrom equal to accountNumTo. Example: accountNum 1000 becomes the range 1000 to
    /// 1000.
    /// </summary>
    public static ReportDataSource[] MakeKontoauszugDatasource(int accountNum, DateTime dateFrom, DateTime dateTo) {
        ReportDataSource[] result = new ReportDataSource[3];
        System.Collections.ArrayList commonList = new System.Collections.ArrayList();

        commonList.Add(BookingSrv.SetAuszugCommon(accountNum, accountNum, dateFrom, dateTo));

        result[0] = new ReportDataSource("DataAccess__company", ConstructCompanyParam());
        result[1] = new ReportDataSource("DataAccess_Auszug", BookingSrv.GetAccountBookings(accountNum, accountNum, dateFrom, dateTo).ToArray()); 
        result[2] = new ReportDataSource("DataAccess_AuszugCommon", commonList);

        return result;
    }

    
    /// <summary>
    /// The caller's list is the only dataset. Unlike most methods here, no company dataset is
    /// added.
    /// </summary>
    public static ReportDataSource[] MakeAddressListDatasource(List<_address> addressList) {
        ReportDataSource[] result = new ReportDataSource[1];

        result[0] = new ReportDataSource("DataAccess__address", addressList);

        return result;
    }
    
    /// <summary>
    /// address must not be null, because its AddressID is read to load the contact history for the
    /// second dataset. The first dataset holds the address as one row under DataAccess__address,
    /// the same name MakeAddressListDatasource uses.
    /// </summary>
    public static ReportDataSource[] MakeSingleAddressDetailsDatasource(_address address) {
        System.Collections.ArrayList addressList = new System.Collections.ArrayList();
        addressList.Add(address);

        ReportDataSource[] result = new ReportDataSource[2];
        result[0] = new ReportDataSource("DataAccess__address", addressList);
        result[1] = new ReportDataSource("DataAccess__viewHistory", adressDetailsSrv.GetContactHistory(address.AddressID));

        return result;
    }

    /// <summary>
    /// Binds a voucher list the caller has already built. The overload below queries JournalSrv
    /// itself and adds a JournalCommon header dataset.
    /// </summary>
    public static ReportDataSource[] MakeJournalDatasource(List<_Voucher> journalList) {
        ReportDataSource[] result = new ReportDataSource[2];

        result[0] = new ReportDataSource("DataAccess__company", ConstructCompanyParam());
        result[1] = new ReportDataSource("DataAccess__Voucher", journalList);

        return result;
    }


    /// <summary>
    /// isWithMwstDetails only switches the slot 1 query between GetJournalVouchers and
    /// GetJournalBookingDetails, and both results are bound under DataAccess__Voucher. The header
    /// from SetJournalCommon uses the same four range arguments, so it describes the same selection
    /// as the rows.
    /// </summary>
    public static ReportDataSource[] MakeJournalDatasource(int voucherNumFrom, int voucherNumTo, DateTime dateFrom, DateTime dateTo, bool isWithMwstDetails) {
        System.Collections.ArrayList commonList = new System.Collections.ArrayList();
        commonList.Add(JournalSrv.SetJournalCommon(voucherNumFrom, voucherNumTo, dateFrom, dateTo));

        ReportDataSource[] result = new ReportDataSource[3];
        result[0] = new ReportDataSource("DataAccess__company", ConstructCompanyParam());
        if (!isWithMwstDetails) {
            result[1] = new ReportDataSource("DataAccess__Voucher", JournalSrv.GetJournalVouchers(voucherNumFrom, voucherNumTo, dateFrom, dateTo).ToArray());
        } else {
            result[1] = new ReportDataSource("DataAccess__Voucher", JournalSrv.GetJournalBookingDetails(voucherNumFrom, voucherNumTo, dateFrom, dateTo).ToArray());
        }
        result[2] = new ReportDataSource("DataAccess_JournalCommon", commonList);

        return result;
    }
    
    /// <summary>
    /// The caller's statistics object is wrapped as a one-row dataset and bound next to the
    /// company.
    /// </summary>
    public static ReportDataSource[] MakeStatistikDatasource(StatistikData statistikData) {
        System.Collections.ArrayList dataList = new System.Collections.ArrayList();
        dataList.Add(statistikData);

        ReportDataSource[] result = new ReportDataSource[2];
        result[0] = new ReportDataSource("DataAccess__company", ConstructCompanyParam());
        result[1] = new ReportDataSource("DataAccess_StatistikData", dataList);

        return result;
    }
    
    
    /// <summary>
    /// The opening accounts are read for the current year's YearID regardless of datePeriod. The
    /// period is only passed through to the report, as a one-row dataset in slot 3.
    /// </summary>
    public static ReportDataSource[] MakeEroeffnungsbilanzDatasource(string reportFileName, DatePeriod datePeriod) {
        System.Collections.ArrayList periodList = new System.Collections.ArrayList();
        periodList.Add(datePeriod);
        CurrentYear year = new CurrentYear();

        ReportDataSource[] result = new ReportDataSource[4]; 
        result[0] = new ReportDataSource("DataAccess__company", ConstructCompanyParam());
        result[1] = new ReportDataSource("DataAccess_ClientAccount", KontoplanSrv.GetInitialAktivaAccounts(year.YearID).ToArray());
        result[2] = new ReportDataSource("DataAccess_ClientAccount1", KontoplanSrv.GetInitialPassivaAccounts(year.YearID).ToArray());
        result[3] = new ReportDataSource("DataAccess_DatePeriod", periodList);
    
        return result;

    }
    
    /// <summary>
    /// Exactly one of the four blocks runs, because they split on whether month and customerID are
    /// zero. A zero value selects an overload that takes no argument for that filter. Example:
    /// month 0 with customerID 42 calls the overload that takes the customer and true. The "1100"
    /// account list goes in the first account-list argument and an empty list in the second.
    /// </summary>
    public static ReportDataSource[] MakeOpenKundenVouchersDatasource(int month, int customerID, bool isShowAll, bool isClosed) {
        ReportDataSource[] result = new ReportDataSource[2];
        result[0] = new ReportDataSource("DataAccess__company", ConstructCompanyParam());

        if (month == 0 && customerID == 0) { 
            result[1] = new ReportDataSource("DataAccess_RptVoucher", VouchersListsLoader.GetOpenVouchers(isShowAll, isClosed, KontoplanSrv.GetAccountsListByNum("1100"), new List<int>()).ToArray()); 
        }
        if (month == 0 && customerID != 0) { 
            result[1] = new ReportDataSource("DataAccess_RptVoucher", VouchersListsLoader.GetOpenVouchers(customerID, true, isShowAll, isClosed, KontoplanSrv.GetAccountsListByNum("1100"), new List<int>()).ToArray()); 
        } 
        if (month != 0 && customerID == 0) { 
            result[1] = new ReportDataSource("DataAccess_RptVoucher", VouchersListsLoader.GetOpenVouchers(month, isShowAll, isClosed, KontoplanSrv.GetAccountsListByNum("1100"), new List<int>()).ToArray()); 
        }
        if (month != 0 && customerID != 0) { 
            result[1] = new ReportDataSource("DataAccess_RptVoucher", VouchersListsLoader.GetOpenVouchers(month, customerID, isShowAll, isClosed, KontoplanSrv.GetAccountsListByNum("1100"), new List<int>()).ToArray()); 
        }

        return result;
    }
    
    /// <summary>
    /// Uses the same four-way split on zero and non-zero month and customerID as above. It passes
    /// no open or closed flags and no account lists.
    /// </summary>
    public static ReportDataSource[] MakeKundenVouchersDatasouce(int month, int customerID) {
        ReportDataSource[] result = new ReportDataSource[2];
        result[0] = new ReportDataSource("DataAccess__company", ConstructCompanyParam());

        if (month == 0 && customerID == 0) { 
            result[1] = new ReportDataSource("DataAccess_RptVoucher", VouchersListsLoader.GetVouchers().ToArray()); 
        }
        if (month == 0 && customerID != 0) { 
            result[1] = new ReportDataSource("DataAccess_RptVoucher", VouchersListsLoader.GetVouchers(customerID, true).ToArray()); 
        } 
        if (month != 0 && customerID == 0) { 
            result[1] = new ReportDataSource("DataAccess_RptVoucher", VouchersListsLoader.GetVouchers(month).ToArray()); 
        }
        if (month != 0 && customerID != 0) {
            result[1] = new ReportDataSource("DataAccess_RptVoucher", VouchersListsLoader.GetVouchers(month, customerID).ToArray()); 
        }

        return result;
    }
    
    /// <summary>
    /// Mirrors MakeOpenKundenVouchersDatasource, with lieferanteID in the customerID position. The
    /// account lists are swapped: an empty list comes first and the "2000" list second.
    /// </summary>
    public static ReportDataSource[] MakeOpenLieferantenVouchersDatasource(int month, int lieferanteID, bool isShowAll, bool isClosed) {
        ReportDataSource[] result = new ReportDataSource[2];
        result[0] = new ReportDataSource("DataAccess__company", ConstructCompanyParam());

        if (month == 0 && lieferanteID == 0) { 
            result[1] = new ReportDataSource("DataAccess_RptVoucher", VouchersListsLoader.GetOpenVouchers(isShowAll, isClosed, 
                                                                                                         new List<int>(), KontoplanSrv.GetAccountsListByNum("2000")).ToArray()); 
        }
        if (month == 0 && lieferanteID != 0) { 
            result[1] = new ReportDataSource("DataAccess_RptVoucher", VouchersListsLoader.GetOpenVouchers(lieferanteID, true, isShowAll, isClosed, 
                                                                                                         new List<int>(), KontoplanSrv.GetAccountsListByNum("2000")).ToArray()); 
        } 
        if (month != 0 && lieferanteID == 0) { 
            result[1] = new ReportDataSource("DataAccess_RptVoucher", VouchersListsLoader.GetOpenVouchers(month, isShowAll, isClosed, 
                                                                                                         new List<int>(), KontoplanSrv.GetAccountsListByNum("2000")).ToArray()); 
        }
        if (month != 0 && lieferanteID != 0) {
            result[1] = new ReportDataSource("DataAccess_RptVoucher", VouchersListsLoader.GetOpenVouchers(month, lieferanteID, isShowAll, isClosed, 
                                                                                                         new List<int>(), KontoplanSrv.GetAccountsListByNum("2000")).ToArray()); 
        }

        return result;
    }
    
    /// <summary>
    /// Calls the same GetVouchers overloads as MakeKundenVouchersDatasouce, and the calls differ
    /// only in passing lieferanteID where that method passes customerID.
    /// </summary>
    public static ReportDataSource[] MakeLieferantenVouchersDatasource(int month, int lieferanteID) {
        ReportDataSource[] result = new ReportDataSource[2];
        result[0] = new ReportDataSource("DataAccess__company", ConstructCompanyParam());

        if (month == 0 && lieferanteID == 0) { 
            result[1] = new ReportDataSource("DataAccess_RptVoucher", VouchersListsLoader.GetVouchers().ToArray()); 
        }
        if (month == 0 && lieferanteID != 0) { 
            result[1] = new ReportDataSource("DataAccess_RptVoucher", VouchersListsLoader.GetVouchers(lieferanteID, true).ToArray()); 
        } 
        if (month != 0 && lieferanteID == 0) { 
            result[1] = new ReportDataSource("DataAccess_RptVoucher", VouchersListsLoader.GetVouchers(month).ToArray()); 
        }
        if (month != 0 && lieferanteID != 0) { 
            result[1] = new ReportDataSource("DataAccess_RptVoucher", VouchersListsLoader.GetVouchers(month, lieferanteID).ToArray());
        }

        return result;
    }
    
    /// <summary>
    /// Applies no month or partner filter. GetOpenVouchersInitial receives the "1100" list first
    /// and an empty list second.
    /// </summary>
    public static ReportDataSource[] MakeOffeneKundenInitialDatasource() {
        ReportDataSource[] result = new ReportDataSource[2];
        result[0] = new ReportDataSource("DataAccess__company", ConstructCompanyParam());
        result[1] = new ReportDataSource("DataAccess_RptVoucher", VouchersListsLoader.GetOpenVouchersInitial(KontoplanSrv.GetAccountsListByNum("1100"), 
                                                                                                           new List<int>()).ToArray());

        return result;
    }
    
    /// <summary>
    /// Reverses the two account-list arguments of MakeOffeneKundenInitialDatasource, so the empty
    /// list comes first and the "2000" list second.
    /// </summary>
    public static ReportDataSource[] MakeOffeneLieferantenInitialDatasource() {
        ReportDataSource[] result = new ReportDataSource[2];
        result[0] = new ReportDataSource("DataAccess__company", ConstructCompanyParam());
        result[1] = new ReportDataSource("DataAccess_RptVoucher", VouchersListsLoader.GetOpenVouchersInitial(new List<int>(), 
                                                                                                           KontoplanSrv.GetAccountsListByNum("2000")).ToArray());

        return result;
    }
    

    /// <summary>
    /// The same voucher is bound twice, each time as a one-element list. It appears as the raw
    /// _Voucher under DataAccess__Voucher, and as an RptVoucher built with stampAccountNumber under
    /// DataAccess_RptVoucher. bookingList is bound as given.
    /// </summary>
    public static ReportDataSource[] MakeVoucherDatasource(_Voucher voucher, string stampAccountNumber, List<RptVoucherBooking> bookingList) {
        RptVoucher voucherItem = new RptVoucher(stampAccountNumber, voucher);
        List<RptVoucher> voucherList = new List<RptVoucher>();
        voucherList.Add(voucherItem);
        List<_Voucher> voucherItemList = new List<_Voucher>();
        voucherItemList.Add(voucher);

        ReportDataSource[] result = new ReportDataSource[4];
        result[0] = new ReportDataSource("DataAccess__company", ConstructCompanyParam());
        result[1] = new ReportDataSource("DataAccess__Voucher", voucherItemList);
        result[2] = new ReportDataSource("DataAccess_RptVoucherBooking", bookingList);
        result[3] = new ReportDataSource("DataAccess_RptVoucher", voucherList);

        return result;
    }

    
    //---------------------- private members ---------------------------

    private static System.Collections.ArrayList ConstructCompanyParam() {
        // Each factory call invokes this afresh, so every report gets the company that
        // CompanyRepository.GetCurrentCompany returns at that moment, as a one-row list under
        // DataAccess__company.
        System.Collections.ArrayList paramList = new System.Collections.ArrayList();
        paramList.Add(CompanyRepository.GetCurrentCompany());

        return paramList;
    }
    
} //public class ReportDatasourceFactory

} //namespace Alviro.Reports
