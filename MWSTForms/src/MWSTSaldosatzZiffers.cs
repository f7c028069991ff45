/*
 * Computes the figures of an MWST Saldosatz form for one period from bookings and exposes them as
 * decimal Ziffer properties. It can also list the bookings behind those figures and mark the
 * period closed. LoadData is the entry point: it opens a data context, resets the voucher id list,
 * stores period and dates, and runs either the brutto or the netto calculation. For each figure,
 * the figure number is mapped to a code list through CodesListLoader and the file named by
 * XmlFileName. SaldosatzZifferCodesSummaries is then asked for a tax sum or a turnover over those
 * codes. GetKontrolliste, SetPeriodClosed and Dispose use the context, dates, period and voucher
 * ids that LoadData left behind, so LoadData has to run first.
 */
using System;
using System.Collections.Generic;
using AlviroCommon;
using System.Data.Linq;
using MWSTForms.global;
using DataAccess;
using DataAccess.Buchhaltung.MWST;

namespace MWSTForms
{
    /// <summary>
    /// Keeps one period's results between calls: the four Satz rates, every Ziffer figure, the
    /// calculation type and the period label, plus the data context and voucher list used while
    /// computing them.
    /// </summary>
    internal class MWSTSaldosatzZiffers : IDisposable, RENBEZASaldosatzZiffers
    {
        /// <summary>
        /// Drives the overload choice in every calculation and Kontrolliste helper: -1 selects the
        /// calls without a period argument, and any other value is first checked with
        /// YearsSrv.IsYearPeriodClosed.
        /// </summary>
        private int mwstPeriod;

        #region RENBEZASaldosatzZiffers Members

        /// <summary>
        /// Set by LoadData and passed to every KontrollisteSaldosatzManager call, so the booking
        /// list follows the brutto/netto mode of the last load; it starts as true.
        /// </summary>
        private bool isBruttoCalculation = true;
        public string XmlFileName
        {
            get
            {
                // Every CodesListLoader lookup reads a figure's codes from this file name; a
                // figure without a list there yields 0 or adds no rows.
                return "mwst_saldosatz.xml";
            }
        }

        /// <summary>
        /// LoadData rewrites this from its flag, so a value assigned through CalculationType lasts
        /// only until the next load.
        /// </summary>
        private string calculationType = "B"; // B - brutto, N - netto calculation

        public string CalculationType
        {
            get
            {
                return calculationType;
            }
            set
            {
                calculationType = value;
            }
        }

        /// <summary>
        /// Built by SetPeriod as "S" followed by the period number, or "S1-2" when the period is
        /// -1.
        /// </summary>
        private string mwstPeriodString = string.Empty;

        public int MWSTPeriod
        {
            get
            {
                return mwstPeriod;
            }
            set
            {
                mwstPeriod = value;
            }
        }

        public string MWSTPeriodString
        {
            get
            {
                return mwstPeriodString;
            }
            set
            {
                mwstPeriodString = value;
            }
        }

        /// <summary>
        /// Shared date range: LoadData and SetPeriod fill it, and GetKontrolliste and
        /// SetVouchersClosed read it instead of taking dates of their own.
        /// </summary>
        DataAccess.DatePeriod periodDates = new DatePeriod();

        /// <summary>
        /// Replacing this object through the setter changes the range that GetKontrolliste and
        /// SetVouchersClosed later use.
        /// </summary>
        public DatePeriod MWSTPeriodDates
        {
            get
            {
                return periodDates;
            }
            set
            {
                periodDates = value;
            }
        }

        /// <summary>
        /// Created anew in each LoadData and passed to every summary and Kontrolliste query; it
        /// stays null until the first load.
        /// </summary>
        private DataAccess.AlviroDataContext db;

        private string yearNum = string.Empty;

        /// <summary>
        /// Only source of yearNum: SetPeriod copies its Year into YearNumber, independent of the
        /// dates passed in.
        /// </summary>
        private CurrentYear year = new CurrentYear();

        public string YearNumber
        {
            get
            {
                return yearNum;
            }
            set
            {
                yearNum = value;
            }
        }

        #endregion

        #region RENBEZASaldosatzZiffers Members

        /// <summary>
        /// Voucher ids handed by ref to the turnover queries and the plain tax sum queries.
        /// LoadData replaces it with an empty list, and SetVouchersClosed passes on whatever it
        /// holds afterwards.
        /// </summary>
        private List<int> vouchersIDList;



        #endregion

        public MWSTSaldosatzZiffers()
        {
        }

        /// <summary>
        /// Stores period and dates and derives the label, e.g. period 2 gives "S2" and -1 gives
        /// "S1-2"; it also refreshes YearNumber. It neither loads nor recalculates figures.
        /// </summary>
        public void SetPeriod(int mwstPeriod, DateTime dateFrom, DateTime dateTo)
        {
            this.mwstPeriod = mwstPeriod;
            if (mwstPeriod != -1)
            {
                mwstPeriodString = string.Format("S{0}", mwstPeriod.ToString());

            }
            else
            {
                mwstPeriodString = string.Format("S{0}", "1-2");
            }
            periodDates.dateFrom = dateFrom;
            periodDates.dateTo = dateTo;
            // The year comes from the CurrentYear created with this object, not from dateFrom or
            // dateTo.
            yearNum = year.Year;        
        }

        /// <summary>
        /// Erstellen der Formulardaten
        /// </summary>
        public void LoadData(DateTime dateFrom, DateTime dateTo, bool isBruttoCalculation, int mwstPeriod)
        {
            // A new context per load; Dispose later releases whatever context this assignment
            // leaves in db.
            db = DataAccess.Buchhaltung.Buchen.SaldosatzZifferCodesSummaries.CreateDataContext();
            // Starts empty on each load, so voucher ids from an earlier load are not carried into
            // SetPeriodClosed.
            vouchersIDList = new List<int>();
            periodDates.dateFrom = dateFrom;
            periodDates.dateTo = dateTo;

            this.isBruttoCalculation = isBruttoCalculation;
            // Keeps CalculationType in step with the flag: true gives "B", false gives "N".
            calculationType = (isBruttoCalculation ? "B" : "N");
            // Has to come before the calculation, because every helper branches on mwstPeriod; it
            // also writes the same dates into periodDates once more.
            SetPeriod(mwstPeriod, dateFrom, dateTo);
            // Only one of the two calculations runs, and either one overwrites the four rates and
            // all Ziffer properties.
            if (isBruttoCalculation)
            {
                CalculateZiffersBrutto(dateFrom, dateTo);
            }
            else
            {
                CalculateZiffersNetto(dateFrom, dateTo);
            }
        }

        /// <summary>
        /// Netto variant: several figures are turnover minus the tax sum of the same codes, and
        /// each Leistung value is its rate-filtered turnover minus its Steuer value, e.g. turnover
        /// 1080 and tax 80 for 321 give Ziffer321Leistung 1000.
        /// </summary>
        public void CalculateZiffersNetto(DateTime dateFrom, DateTime dateTo)
        {
            // Rates are read first because the rate-filtered calls below take them. Codes 100 and
            // 101 are read for a bounded range (321, 331) and for a range with open start (320,
            // 330).
            Satz321 = GetSatz(100, new DateTime(2011, 1, 1), new DateTime(2017, 12, 31));
            Satz331 = GetSatz(101, new DateTime(2011, 1, 1), new DateTime(2017, 12, 31));
            Satz320 = GetSatz(100, null, new DateTime(2010, 12, 31));
            Satz330 = GetSatz(101, null, new DateTime(2010, 12, 31));

            // Example: turnover 5000 and tax sum 300 give Ziffer200 4700.
            Ziffer200 = CalculateTurnover(200, dateFrom, dateTo) -  CalculateZiffer(200, dateFrom, dateTo);

            // Set to 0 in both variants and left out of Ziffer289.
            Ziffer205 = 0;

            // 220, 221 and 225 are reduced by their tax sums here, while 230 and 280 stay plain
            // turnover.
            Ziffer220 = CalculateTurnover(220, dateFrom, dateTo) -  CalculateZiffer(220, dateFrom, dateTo);
            Ziffer221 = CalculateTurnover(221, dateFrom, dateTo) - CalculateZiffer(221, dateFrom, dateTo);
            Ziffer225 = CalculateTurnover(225, dateFrom, dateTo) - CalculateZiffer(225, dateFrom, dateTo);
            Ziffer230 = CalculateTurnover(230, dateFrom, dateTo);
            // Only the sign is flipped here, so a turnover of 150 enters Ziffer289 as -150.
            Ziffer235 = CalculateTurnover(235, dateFrom, dateTo) * -1;
            Ziffer280 = CalculateTurnover(280, dateFrom, dateTo);

            // Adds the six figures above; Ziffer200 and Ziffer205 are not part of it.
            Ziffer289 = Ziffer220 + Ziffer221 + Ziffer225 + Ziffer230 + Ziffer235 + Ziffer280;

            // Example: Ziffer200 4700 and Ziffer289 700 give 4000; nothing clamps it, so it can be
            // negative.
            Ziffer299 = Ziffer200 - Ziffer289;

            // Each Steuer value is computed before its Leistung because the netto Leistung
            // subtracts it from the rate-filtered turnover.
            Ziffer321Steuer = CalculateZiffer(321, dateFrom, dateTo, Satz321);
            Ziffer321Leistung = CalculateTurnover(321, dateFrom, dateTo, Satz321) - Ziffer321Steuer;

            Ziffer331Steuer = CalculateZiffer(331, dateFrom, dateTo, Satz331);
            Ziffer331Leistung = CalculateTurnover(331, dateFrom, dateTo, Satz331) - Ziffer331Steuer;

            Ziffer320Steuer = CalculateZiffer(320, dateFrom, dateTo, Satz320);
            Ziffer320Leistung = CalculateTurnover(320, dateFrom, dateTo, Satz320) - Ziffer320Steuer;

            Ziffer330Steuer = CalculateZiffer(330, dateFrom, dateTo, Satz330);
            Ziffer330Leistung = CalculateTurnover(330, dateFrom, dateTo, Satz330) - Ziffer330Steuer;

            // 381 is filtered with a fixed code value of 100 instead of a fetched rate, and 380
            // reuses Satz320.
            Ziffer381Steuer = CalculateZiffer(381, dateFrom, dateTo, 100f);
            Ziffer381Leistung = CalculateTurnover(381, dateFrom, dateTo, 100f) - Ziffer381Steuer;

            Ziffer380Steuer = CalculateZiffer(380, dateFrom, dateTo, Satz320);
            Ziffer380Leistung = CalculateTurnover(380, dateFrom, dateTo, Satz320) - Ziffer380Steuer;

            // Totals the six Steuer values only; no Leistung value enters it.
            Ziffer399 = Ziffer321Steuer + Ziffer331Steuer + Ziffer381Steuer + Ziffer320Steuer + Ziffer330Steuer + Ziffer380Steuer;

            // Plain tax sums without a rate filter; their total Ziffer479 is set against
            // Ziffer399.
            Ziffer470 = CalculateZiffer(470, dateFrom, dateTo);
            Ziffer471 = CalculateZiffer(471, dateFrom, dateTo);

            Ziffer479 = Ziffer470 + Ziffer471;

            // The difference Ziffer399 - Ziffer479 goes to one figure only: a positive difference
            // to Ziffer500, a negative one as its magnitude to Ziffer510, and zero leaves both at
            // 0. Example: 300 - 500 gives Ziffer500 0 and Ziffer510 200.
            Ziffer500 = Ziffer399 - Ziffer479 > 0 ? Ziffer399 - Ziffer479 : 0;
            Ziffer510 = Ziffer399 - Ziffer479 < 0 ? (Ziffer399 - Ziffer479) * -1 : 0;

            // Plain tax sums that feed no other figure.
            Ziffer900 = CalculateZiffer(900, dateFrom, dateTo);
            Ziffer910 = CalculateZiffer(910, dateFrom, dateTo);
        }

        /// <summary>
        /// Brutto variant with the same rates and totals as the netto one. Ziffer200, 220, 221, 225
        /// and every Leistung value are raw turnover, and only 235 subtracts its tax sum.
        /// </summary>
        public void CalculateZiffersBrutto(DateTime dateFrom, DateTime dateTo)
        {
            Satz321 = GetSatz(100, new DateTime(2011, 1, 1), new DateTime(2017, 12, 31));
            Satz331 = GetSatz(101, new DateTime(2011, 1, 1), new DateTime(2017, 12, 31));
            Satz320 = GetSatz(100, null, new DateTime(2010, 12, 31));
            Satz330 = GetSatz(101, null, new DateTime(2010, 12, 31));

            Ziffer200 = CalculateTurnover(200, dateFrom, dateTo);

            Ziffer205 = 0;

            Ziffer220 = CalculateTurnover(220, dateFrom, dateTo);
            Ziffer221 = CalculateTurnover(221, dateFrom, dateTo);
            Ziffer225 = CalculateTurnover(225, dateFrom, dateTo);
            Ziffer230 = CalculateTurnover(230, dateFrom, dateTo);
            // Turnover minus tax sum, then negated: turnover 150 and tax 10 give -140.
            Ziffer235 = (CalculateTurnover(235, dateFrom, dateTo) - CalculateZiffer(235, dateFrom, dateTo)) * -1;
            Ziffer280 = CalculateTurnover(280, dateFrom, dateTo);

            Ziffer289 = Ziffer220 + Ziffer221 + Ziffer225 + Ziffer230 + Ziffer235 + Ziffer280;

            Ziffer299 = Ziffer200 - Ziffer289;

            Ziffer321Steuer = CalculateZiffer(321, dateFrom, dateTo, Satz321);
            // Unlike the netto variant, no Steuer is subtracted, so Leistung is the rate-filtered
            // turnover itself.
            Ziffer321Leistung = CalculateTurnover(321, dateFrom, dateTo, Satz321);

            Ziffer331Steuer = CalculateZiffer(331, dateFrom, dateTo, Satz331);
            Ziffer331Leistung = CalculateTurnover(331, dateFrom, dateTo, Satz331);

            Ziffer320Steuer = CalculateZiffer(320, dateFrom, dateTo, Satz320);
            Ziffer320Leistung = CalculateTurnover(320, dateFrom, dateTo, Satz320);

            Ziffer330Steuer = CalculateZiffer(330, dateFrom, dateTo, Satz330);
            Ziffer330Leistung = CalculateTurnover(330, dateFrom, dateTo, Satz330);

            Ziffer381Steuer = CalculateZiffer(381, dateFrom, dateTo, 100f);
            Ziffer381Leistung = CalculateTurnover(381, dateFrom, dateTo, 100f);

            Ziffer380Steuer = CalculateZiffer(380, dateFrom, dateTo, Satz320);
            Ziffer380Leistung = CalculateTurnover(380, dateFrom, dateTo, Satz320);
            // From here on the totals follow the same formulas as in the netto variant.
            Ziffer399 = Ziffer321Steuer + Ziffer331Steuer + Ziffer381Steuer + Ziffer320Steuer + Ziffer330Steuer + Ziffer380Steuer;

            Ziffer470 = CalculateZiffer(470, dateFrom, dateTo);
            Ziffer471 = CalculateZiffer(471, dateFrom, dateTo);

            Ziffer479 = Ziffer470 + Ziffer471;

            Ziffer500 = Ziffer399 - Ziffer479 > 0 ? Ziffer399 - Ziffer479 : 0;
            Ziffer510 = Ziffer399 - Ziffer479 < 0 ? (Ziffer399 - Ziffer479) * -1 : 0;

            Ziffer900 = CalculateZiffer(900, dateFrom, dateTo);
            Ziffer910 = CalculateZiffer(910, dateFrom, dateTo);
        }

        /// <summary>
        /// Берем дату kontrolliste
        /// </summary>
        public List<MWSTCodeBookingItem> GetKontrolliste()
        {
            // Rows from every call below go into this one list, passed by ref, in the order of the
            // calls.
            List<DataAccess.Buchhaltung.MWST.MWSTCodeBookingItem> dataList = new List<DataAccess.Buchhaltung.MWST.MWSTCodeBookingItem>();
            // Rates are read again here instead of being taken over from the last calculation.
            Satz321 = GetSatz(100, new DateTime(2011, 1, 1), new DateTime(2017, 12, 31));
            Satz331 = GetSatz(101, new DateTime(2011, 1, 1), new DateTime(2017, 12, 31));
            Satz320 = GetSatz(100, null, new DateTime(2010, 12, 31));
            Satz330 = GetSatz(101, null, new DateTime(2010, 12, 31));

            // Uses the stored periodDates, so the list covers the range of the last LoadData or
            // SetPeriod. Ziffer200 gets turnover rows only, with no separate tax rows, even though
            // the netto Ziffer200 subtracts a tax sum.
            FillKontrollisteTurnover(200, periodDates.dateFrom, periodDates.dateTo, ref dataList);

            FillKontrollisteTurnover(220, periodDates.dateFrom, periodDates.dateTo, ref dataList);
            FillKontrollisteTurnover(221, periodDates.dateFrom, periodDates.dateTo, ref dataList);
            FillKontrollisteTurnover(225, periodDates.dateFrom, periodDates.dateTo, ref dataList);
            FillKontrollisteTurnover(230, periodDates.dateFrom, periodDates.dateTo, ref dataList);
            FillKontrollisteTurnover(235, periodDates.dateFrom, periodDates.dateTo, ref dataList);
            FillKontrollisteTurnover(280, periodDates.dateFrom, periodDates.dateTo, ref dataList);

            // Same rates and the fixed 100 as in the calculation, so these rows match the Leistung
            // figures they explain.
            FillKontrollisteTurnover(321, periodDates.dateFrom, periodDates.dateTo, Satz321, ref dataList);
            FillKontrollisteTurnover(331, periodDates.dateFrom, periodDates.dateTo, Satz331, ref dataList);
            FillKontrollisteTurnover(320, periodDates.dateFrom, periodDates.dateTo, Satz320, ref dataList);
            FillKontrollisteTurnover(330, periodDates.dateFrom, periodDates.dateTo, Satz330, ref dataList);
            FillKontrollisteTurnover(381, periodDates.dateFrom, periodDates.dateTo, 100f, ref dataList);
            FillKontrollisteTurnover(380, periodDates.dateFrom, periodDates.dateTo, Satz320, ref dataList);

            // Tax bookings are listed only for 470, 471, 900 and 910, through the overload without
            // a code value.
            FillMwstKontrolliste(470, periodDates.dateFrom, periodDates.dateTo, ref dataList);
            FillMwstKontrolliste(471, periodDates.dateFrom, periodDates.dateTo, ref dataList);

            FillMwstKontrolliste(900, periodDates.dateFrom, periodDates.dateTo, ref dataList);
            FillMwstKontrolliste(910, periodDates.dateFrom, periodDates.dateTo, ref dataList);
            return dataList;

        }

        #region RENBEZASaldosatzZiffers Members

        /// <summary>
        /// Rate fields start at 0 and hold the VatPercent found by GetSatz; they are also 0 when no
        /// code value is found.
        /// </summary>
        private float satz321 = 0;
        public float Satz321
        {
            get
            {
                return satz321;
            }
            set
            {
                satz321 = value;
            }
        }

        private float satz331 = 0;
        public float Satz331
        {
            get
            {
                return satz331;
            }
            set
            {
                satz331 = value;
            }
        }

        private float satz320 = 0;
        public float Satz320
        {
            get
            {
                return satz320;
            }
            set
            {
                satz320 = value;
            }
        }

        private float satz330 = 0;
        public float Satz330
        {
            get
            {
                return satz330;
            }
            set
            {
                satz330 = value;
            }
        }

        /// <summary>
        /// Figure fields are written only by the calculation methods and the public setters; before
        /// a calculation runs they read 0.
        /// </summary>
        private decimal ziffer200;
        public decimal Ziffer200
        {
            get
            {
                return ziffer200;
            }
            set
            {
                ziffer200 = value;
            }
        }

        private decimal ziffer205;
        public decimal Ziffer205
        {
            get
            {
                return ziffer205;
            }
            set
            {
                ziffer205 = value;
            }
        }

        private decimal ziffer220;
        public decimal Ziffer220
        {
            get
            {
                return ziffer220;
            }
            set
            {
                ziffer220 = value;
            }
        }

        private decimal ziffer221;
        public decimal Ziffer221
        {
            get
            {
                return ziffer221;
            }
            set
            {
                ziffer221 = value;
            }
        }

        private decimal ziffer225;
        public decimal Ziffer225
        {
            get
            {
                return ziffer225;
            }
            set
            {
                ziffer225 = value;
            }
        }

        private decimal ziffer230;
        public decimal Ziffer230
        {
            get
            {
                return ziffer230;
            }
            set
            {
                ziffer230 = value;
            }
        }

        private decimal ziffer235;
        public decimal Ziffer235
        {
            get
            {
                return ziffer235;
            }
            set
            {
                ziffer235 = value;
            }
        }

        private decimal ziffer280;
        public decimal Ziffer280
        {
            get
            {
                return ziffer280;
            }
            set
            {
                ziffer280 = value;
            }
        }

        private decimal ziffer289;
        public decimal Ziffer289
        {
            get
            {
                return ziffer289;
            }
            set
            {
                ziffer289 = value;
            }
        }

        private decimal ziffer299;
        public decimal Ziffer299
        {
            get
            {
                return ziffer299;
            }
            set
            {
                ziffer299 = value;
            }
        }


        /// <summary>
        /// Each rate figure has a Leistung/Steuer pair, and both calculation variants set both
        /// members of every pair.
        /// </summary>
        decimal ziffer321Leistung;

        decimal ziffer320Leistung;

        public decimal Ziffer320Leistung
        {
            get
            {
                return ziffer320Leistung;
            }
            set
            {
                ziffer320Leistung = value;
            }
        }

        decimal ziffer320Steuer;

        public decimal Ziffer320Steuer
        {
            get
            {
                return ziffer320Steuer;
            }
            set
            {
                ziffer320Steuer = value;
            }
        }

        public decimal Ziffer321Leistung
        {
            get
            {
                return ziffer321Leistung;
            }
            set
            {
                ziffer321Leistung = value;
            }
        }

        private decimal ziffer321Steuer;
        public decimal Ziffer321Steuer
        {
            get
            {
                return ziffer321Steuer;
            }
            set
            {
                ziffer321Steuer = value;
            }
        }

        decimal ziffer331Leistung;

        public decimal Ziffer331Leistung
        {
            get
            {
                return ziffer331Leistung;
            }
            set
            {
                ziffer331Leistung = value;
            }
        }

        private decimal ziffer331Steuer;
        public decimal Ziffer331Steuer
        {
            get
            {
                return ziffer331Steuer;
            }
            set
            {
                ziffer331Steuer = value;
            }
        }

        decimal ziffer330Leistung;

        public decimal Ziffer330Leistung
        {
            get
            {
                return ziffer330Leistung;
            }
            set
            {
                ziffer330Leistung = value;
            }
        }

        private decimal ziffer330Steuer;
        public decimal Ziffer330Steuer
        {
            get
            {
                return ziffer330Steuer;
            }
            set
            {
                ziffer330Steuer = value;
            }
        }

        decimal ziffer381Leistung;

        public decimal Ziffer381Leistung
        {
            get
            {
                return ziffer381Leistung;
            }
            set
            {
                ziffer381Leistung = value;
            }
        }

        private decimal ziffer381Steuer;
        public decimal Ziffer381Steuer
        {
            get
            {
                return ziffer381Steuer;
            }
            set
            {
                ziffer381Steuer = value;
            }
        }

        private decimal ziffer380Leistung;
        public decimal Ziffer380Leistung
        {
            get
            {
                return ziffer380Leistung;
            }
            set
            {
                ziffer380Leistung = value;
            }
        }

        private decimal ziffer380Steuer;
        public decimal Ziffer380Steuer
        {
            get
            {
                return ziffer380Steuer;
            }
            set
            {
                ziffer380Steuer = value;
            }
        }

        private decimal ziffer399;
        public decimal Ziffer399
        {
            get
            {
                return ziffer399;
            }
            set
            {
                ziffer399 = value;
            }
        }

        private decimal ziffer470;
        public decimal Ziffer470
        {
            get
            {
                return ziffer470;
            }
            set
            {
                ziffer470 = value;
            }
        }

        private decimal ziffer471;
        public decimal Ziffer471
        {
            get
            {
                return ziffer471;
            }
            set
            {
                ziffer471 = value;
            }
        }

        private decimal ziffer479;
        public decimal Ziffer479
        {
            get
            {
                return ziffer479;
            }
            set
            {
                ziffer479 = value;
            }
        }

        private decimal ziffer500;
        public decimal Ziffer500
        {
            get
            {
                return ziffer500;
            }
            set
            {
                ziffer500 = value;
            }
        }

        private decimal ziffer510;
        public decimal Ziffer510
        {
            get
            {
                return ziffer510;
            }
            set
            {
                ziffer510 = value;
            }
        }

        private decimal ziffer900;
        public decimal Ziffer900
        {
            get
            {
                return ziffer900;
            }
            set
            {
                ziffer900 = value;
            }
        }

        private decimal ziffer910;
        public decimal Ziffer910
        {
            get
            {
                return ziffer910;
            }
            set
            {
                ziffer910 = value;
            }
        }

        #endregion

        /// <summary>
        /// Looks up the code id for codeNum, then its value for the date range; a null bound is
        /// passed on as given.
        /// </summary>
        private float GetSatz(int codeNum, DateTime? dateFrom, DateTime? dateTo)
        {
            float result = 0;
            DataAccess._vatCodeValue codeData = MwstCodesSrv.GetCodeValue(MwstCodesSrv.GetMWSTCodeID(codeNum), dateFrom, dateTo);

            // With no code value the rate stays 0, and that 0 is what the rate-filtered calls then
            // receive.
            if (codeData != null)
            {
                result = codeData.VatPercent;
            }
            return result;
        }

        /// <summary>
        /// Tax sum over a figure's codes. Period -1 uses the call without a period; otherwise a
        /// closed period passes its number and an open one passes 0, e.g. period 2 gives 2 if
        /// closed and 0 if open.
        /// </summary>
        private decimal CalculateZiffer(int ziffer, DateTime dateFrom, DateTime dateTo)
        {
            decimal result = 0;
            List<int> codesList = CodesListLoader.GetCodesList(ziffer, XmlFileName);
            // A figure missing from the code file yields 0 without a query.
            if (codesList != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        // vouchersIDList goes by ref, so this query can change the list that
                        // SetVouchersClosed later uses.
                        result = DataAccess.Buchhaltung.Buchen.SaldosatzZifferCodesSummaries.GetZifferCodesSum(codesList, dateFrom, dateTo, ref vouchersIDList, mwstPeriod, db);
                    }
                    else
                    {
                        result = DataAccess.Buchhaltung.Buchen.SaldosatzZifferCodesSummaries.GetZifferCodesSum(codesList, dateFrom, dateTo, ref vouchersIDList, 0, db);
                    }
                }
                else
                {
                    result = DataAccess.Buchhaltung.Buchen.SaldosatzZifferCodesSummaries.GetZifferCodesSum(codesList, dateFrom, dateTo, ref vouchersIDList, db);
                }
            }
            return result;
        }

        /// <summary>
        /// Same branching as the plain tax sum, with codeValue passed as a filter. This overload
        /// gets no vouchersIDList, so rate-filtered tax sums cannot change the voucher list.
        /// </summary>
        private decimal CalculateZiffer(int ziffer, DateTime dateFrom, DateTime dateTo, float codeValue)
        {
            decimal result = 0;
            List<int> codesList = CodesListLoader.GetCodesList(ziffer, XmlFileName);
            if (codesList != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        result = DataAccess.Buchhaltung.Buchen.SaldosatzZifferCodesSummaries.GetZifferCodesSumByCodeValue(codesList, dateFrom, dateTo, codeValue, mwstPeriod, db);
                    }
                    else
                    {
                        result = DataAccess.Buchhaltung.Buchen.SaldosatzZifferCodesSummaries.GetZifferCodesSumByCodeValue(codesList, dateFrom, dateTo, codeValue, 0, db);
                    }
                }
                else
                {
                    result = DataAccess.Buchhaltung.Buchen.SaldosatzZifferCodesSummaries.GetZifferCodesSumByCodeValue(codesList, dateFrom, dateTo, codeValue, db);
                }
            }
            return result;
        }

        /// <summary>
        /// Rate-filtered turnover with the same period branching; vouchersIDList goes by ref as in
        /// the plain turnover.
        /// </summary>
        private decimal CalculateTurnover(int ziffer, DateTime dateFrom, DateTime dateTo, float codeValue)
        {
            decimal result = 0;
            List<int> codesList = CodesListLoader.GetCodesList(ziffer, XmlFileName);
            if (codesList != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        result = DataAccess.Buchhaltung.Buchen.SaldosatzZifferCodesSummaries.GetZifferCodesTurnoverByCodeValue(codesList, dateFrom, dateTo, codeValue, ref vouchersIDList, mwstPeriod, db);
                    }
                    else
                    {
                        result = DataAccess.Buchhaltung.Buchen.SaldosatzZifferCodesSummaries.GetZifferCodesTurnoverByCodeValue(codesList, dateFrom, dateTo, codeValue, ref vouchersIDList, 0, db);
                    }
                }
                else
                {
                    result = DataAccess.Buchhaltung.Buchen.SaldosatzZifferCodesSummaries.GetZifferCodesTurnoverByCodeValue(codesList, dateFrom, dateTo, codeValue, ref vouchersIDList, db);
                }
            }
            return result;
        }

        /// <summary>
        /// Plain turnover of a figure's codes; its branching on mwstPeriod matches CalculateZiffer.
        /// </summary>
        private decimal CalculateTurnover(int ziffer, DateTime dateFrom, DateTime dateTo)
        {
            decimal result = 0;
            List<int> codesList = CodesListLoader.GetCodesList(ziffer, XmlFileName);
            if (codesList != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        result = DataAccess.Buchhaltung.Buchen.SaldosatzZifferCodesSummaries.GetZifferCodesTurnover(codesList, dateFrom, dateTo, ref vouchersIDList, mwstPeriod, db);
                    }
                    else
                    {
                        result = DataAccess.Buchhaltung.Buchen.SaldosatzZifferCodesSummaries.GetZifferCodesTurnover(codesList, dateFrom, dateTo, ref vouchersIDList, 0, db);
                    }
                }
                else
                {
                    result = DataAccess.Buchhaltung.Buchen.SaldosatzZifferCodesSummaries.GetZifferCodesTurnover(codesList, dateFrom, dateTo, ref vouchersIDList, db);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Closes the vouchers first and the year period second, both from the same string. An
        /// empty string does nothing. A non-numeric string makes int.Parse throw a FormatException,
        /// and a null one an ArgumentNullException, before anything is closed.
        /// </summary>
        public void SetPeriodClosed(string semestr)
        {
            if (semestr != string.Empty)
            {
                int num = int.Parse(semestr);
                SetVouchersClosed(semestr);
                DataAccess.YearsSrv.CloseYearPeriod(num);
            }
        }

        /// <summary>
        /// Passes the voucher ids from the last LoadData and the stored period dates to
        /// CommonVouchersManagement. Before any load the list is still null.
        /// </summary>
        private void SetVouchersClosed(string period)
        {
            if (period != string.Empty)
            {
                CommonVouchersManagement.SetVouchersAsClosed(vouchersIDList, period, periodDates.dateFrom, periodDates.dateTo);
            }
        }

        /// <summary>
        /// Appends tax bookings for a figure's codes to list, passing along the brutto/netto flag
        /// and the figure number. Period branching is as in CalculateZiffer, and a figure without
        /// codes adds nothing.
        /// </summary>
        private void FillMwstKontrolliste(int ziffer, DateTime dateFrom, DateTime dateTo, ref List<MWSTCodeBookingItem> list)
        {
            List<int> codesList = CodesListLoader.GetCodesList(ziffer, XmlFileName);
            if (codesList != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        KontrollisteSaldosatzManager.GetKontrollisteMWSTBookings(codesList, dateFrom, dateTo, ref list, isBruttoCalculation, mwstPeriod, ziffer, db);
                    }
                    else
                    {
                        KontrollisteSaldosatzManager.GetKontrollisteMWSTBookings(codesList, dateFrom, dateTo, ref list, isBruttoCalculation, 0, ziffer, db);
                    }
                }
                else
                {
                    KontrollisteSaldosatzManager.GetKontrollisteMWSTBookings(codesList, dateFrom, dateTo, ref list, isBruttoCalculation, ziffer, db);
                }
            }
        }

        /// <summary>
        /// Rate-filtered form of the tax booking list, with the same branching and the code value
        /// passed through.
        /// </summary>
        private void FillMwstKontrolliste(int ziffer, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<MWSTCodeBookingItem> list)
        {
            List<int> codesList = CodesListLoader.GetCodesList(ziffer, XmlFileName);
            if (codesList != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        KontrollisteSaldosatzManager.GetKontrollisteMWSTBookingsByCodeValue(codesList, dateFrom, dateTo, codeValue, ref list, isBruttoCalculation, mwstPeriod, ziffer, db);
                    }
                    else
                    {
                        KontrollisteSaldosatzManager.GetKontrollisteMWSTBookingsByCodeValue(codesList, dateFrom, dateTo, codeValue, ref list, isBruttoCalculation, 0, ziffer, db);
                    }
                }
                else
                {
                    KontrollisteSaldosatzManager.GetKontrollisteMWSTBookingsByCodeValue(codesList, dateFrom, dateTo, codeValue, ref list, isBruttoCalculation, ziffer, db);
                }
            }
        }

        /// <summary>
        /// Appends turnover bookings for a figure's codes: period -1 uses the overload without a
        /// period, a closed period passes its number and an open one passes 0.
        /// </summary>
        private void FillKontrollisteTurnover(int ziffer, DateTime dateFrom, DateTime dateTo, ref List<MWSTCodeBookingItem> list)
        {
            List<int> codesList = CodesListLoader.GetCodesList(ziffer, XmlFileName);
            if (codesList != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        KontrollisteSaldosatzManager.GetKontrollisteTurnoverBookings(codesList, dateFrom, dateTo, ref list, isBruttoCalculation, mwstPeriod, ziffer, db);
                    }
                    else
                    {
                        KontrollisteSaldosatzManager.GetKontrollisteTurnoverBookings(codesList, dateFrom, dateTo, ref list, isBruttoCalculation, 0, ziffer, db);
                    }
                }
                else
                {
                    KontrollisteSaldosatzManager.GetKontrollisteTurnoverBookings(codesList, dateFrom, dateTo, ref list, isBruttoCalculation, ziffer, db);
                }
            }
        }

        /// <summary>
        /// Rate-filtered turnover bookings, called for the Leistung figures with the rates the
        /// calculation used.
        /// </summary>
        private void FillKontrollisteTurnover(int ziffer, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<MWSTCodeBookingItem> list)
        {
            List<int> codesList = CodesListLoader.GetCodesList(ziffer, XmlFileName);
            if (codesList != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        KontrollisteSaldosatzManager.GetKontrollisteTurnoverBookingsByCodeValue(codesList, dateFrom, dateTo, codeValue, ref list, isBruttoCalculation, mwstPeriod, ziffer, db);
                    }
                    else
                    {
                        KontrollisteSaldosatzManager.GetKontrollisteTurnoverBookingsByCodeValue(codesList, dateFrom, dateTo, codeValue, ref list, isBruttoCalculation, 0, ziffer, db);
                    }
                }
                else
                {
                    KontrollisteSaldosatzManager.GetKontrollisteTurnoverBookingsByCodeValue(codesList, dateFrom, dateTo, codeValue, ref list, isBruttoCalculation, ziffer, db);
                }
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Releases the context created by the last LoadData; before any load db is null and
        /// nothing happens.
        /// </summary>
        public void Dispose()
        {
            if (db != null)
                db.Dispose();
        }

        #endregion
    }
}
