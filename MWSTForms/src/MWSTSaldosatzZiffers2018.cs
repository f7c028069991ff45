/*
 * Computes numbered VAT figures (the Ziffer properties) for a date range and lists the bookings
 * behind them. A caller runs LoadData first. It opens a data context, starts an empty voucher ID
 * list, records the period and the brutto/netto choice, and then fills every Ziffer property
 * through CalculateZiffersBrutto or CalculateZiffersNetto. Each figure starts from a list of
 * booking codes read by number from one XML file, which SaldosatzZifferCodesSummaries then sums as
 * turnover or as tax. GetKontrolliste reuses the same context and period to build a booking list.
 * SetPeriodClosed marks the vouchers gathered during loading as closed.
 */
using System;
using System.Collections.Generic;

using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.MWST;
using MWSTForms.global;

namespace MWSTForms
{
    /// <summary>
    /// LoadData creates db and vouchersIDList, and the calculation and list helpers pass both on to
    /// the summary classes. The Ziffer and Satz results stay in fields until the next load.
    /// </summary>
    class MWSTSaldosatzZiffers2018:IDisposable, RENBEZASaldosatzZiffers
    {
        private bool isBruttoCalculation = true;
        /// <summary>
        /// LoadData keeps this in step with isBruttoCalculation: "B" for brutto and "N" for netto.
        /// The two defaults already agree.
        /// </summary>
        private string calculationType = "B";
        private string mwstPeriodString = string.Empty;
        /// <summary>
        /// A value of -1 makes SetPeriod build the string "S1-2" and sends the helpers to the
        /// summary overloads that take no period number. Any other value is checked against
        /// YearsSrv to see whether that period is closed.
        /// </summary>
        private int mwstPeriod;
        private DateTime dateFrom;
        private DateTime dateTo;
        /// <summary>
        /// GetKontrolliste and SetVouchersClosed read their date range from here, while the
        /// Calculate methods take their dates as arguments.
        /// </summary>
        private DatePeriod periodDates = new DatePeriod();
        private string yearNum = string.Empty;
        private CurrentYear year = new CurrentYear();

        /// <summary>
        /// LoadData creates this context, every summary and list call below receives it, and
        /// Dispose releases it.
        /// </summary>
        private AlviroDataContext db;


        public MWSTSaldosatzZiffers2018()
        {

        }
        /// <summary>
        /// Derives the display string from the period number and copies the current year's number.
        /// For example, 2 gives "S2" and -1 gives "S1-2". YearNumber is read from CurrentYear anew
        /// on each call.
        /// </summary>
        public void SetPeriod(int mwstPeriod, DateTime dateFrom, DateTime dateTo)
        {
            this.mwstPeriod = mwstPeriod;

            if (mwstPeriod != -1)
            {
                this.mwstPeriodString = "S" + mwstPeriod.ToString();
            }
            else
            {
                // The -1 case stands for both periods together, so the label spans 1 to 2.
                this.mwstPeriodString = "S" + "1"+"-"+"2";
            }
            this.periodDates.dateFrom = dateFrom;
            this.periodDates.dateTo = dateTo;
            yearNum = year.Year;
        }
        /// <summary>
        /// The steps run in a fixed order. The context and voucher list must exist before any
        /// helper runs, and SetPeriod must set mwstPeriod before the calculations, because every
        /// helper branches on it.
        /// </summary>
        public void LoadData(DateTime dateFrom, DateTime dateTo, bool isBruttoCalculation, int mwstPeriod)
        {
            
                db = SaldosatzZifferCodesSummaries.CreateDataContext();

                // A fresh list means a later SetPeriodClosed closes only the vouchers collected by
                // this load, not any from an earlier load on the same instance.
                vouchersIDList = new List<int>();

                this.periodDates.dateFrom = dateFrom;
                this.periodDates.dateTo = dateTo;
                this.isBruttoCalculation = isBruttoCalculation;

                if (isBruttoCalculation)
                {
                    calculationType = "B";
                }
                else
                {
                    calculationType = "N";
                }

                // SetPeriod writes periodDates again with the same dates. Its real effect here is
                // setting mwstPeriod and the period string.
                SetPeriod(mwstPeriod, dateFrom, dateTo);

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
        /// This is the netto variant. Turnover figures 200 to 225 and every Leistung figure are
        /// reduced by the tax found for the same code list, so they come out without tax. Figure
        /// 205 is always 0 here.
        /// </summary>
        public void CalculateZiffersNetto(DateTime dateFrom, DateTime dateTo)
        {
            // The rates are looked up for codes 100 and 101. The 321 and 331 rates use values
            // valid from 2018-01-01 on, and the 320 and 330 rates use values valid up to
            // 2017-12-31. GetSatz gives 0 when no value is found.
            Satz321 = GetSatz(100, new DateTime(2018, 1, 1), null);
            Satz331 = GetSatz(101, new DateTime(2018, 1, 1), null);
            
            Satz320 = GetSatz(100, null, new DateTime(2017, 12, 31));
            Satz330 = GetSatz(101, null, new DateTime(2017, 12, 31));

            // Gross turnover minus its tax gives the net amount. For example, a turnover of 1080
            // with tax of 80 gives a Ziffer200 of 1000.
            Ziffer200 = CalculateTurnover(200, dateFrom, dateTo) - CalculateZiffer(200, dateFrom, dateTo);
            Ziffer205 = 0;
            Ziffer220 = CalculateTurnover(220, dateFrom, dateTo) - CalculateZiffer(220, dateFrom, dateTo);
            Ziffer221 = CalculateTurnover(221, dateFrom, dateTo) - CalculateZiffer(221, dateFrom, dateTo);
            Ziffer225 = CalculateTurnover(225, dateFrom, dateTo) - CalculateZiffer(225, dateFrom, dateTo);
            Ziffer230 = CalculateTurnover(230, dateFrom, dateTo);
            // Figure 235 enters the deduction total negated. A turnover of 300 therefore lowers
            // Ziffer289 by 300.
            Ziffer235 = CalculateTurnover(235, dateFrom, dateTo) * -1;
            Ziffer280 = CalculateTurnover(280, dateFrom, dateTo);
            // Ziffer299 is figure 200 less all deductions. For example, with a 200 of 1000 and
            // deductions totalling 300, Ziffer299 is 700.
            Ziffer289 = Ziffer220 + Ziffer221 + Ziffer225 + Ziffer230 + Ziffer235 + Ziffer280;
            Ziffer299 = Ziffer200 - Ziffer289;

            // The code-list number passed is one above the property number (322 feeds Ziffer321,
            // 332 feeds 331, 321 feeds 320, and so on). Keep these pairs together when editing.
            Ziffer321Steuer = CalculateZiffer(322, dateFrom, dateTo, (float)Satz321);
            Ziffer321Leistung = CalculateTurnover(322, dateFrom, dateTo, (float)Satz321) - Ziffer321Steuer;
            Ziffer331Steuer = CalculateZiffer(332, dateFrom, dateTo, (float)Satz331);
            Ziffer331Leistung = CalculateTurnover(332, dateFrom, dateTo, (float)Satz331) - Ziffer331Steuer;

            Ziffer320Steuer = CalculateZiffer(321, dateFrom, dateTo, (float)Satz320);
            Ziffer320Leistung = CalculateTurnover(321, dateFrom, dateTo, (float)Satz320) - Ziffer320Steuer;
            Ziffer330Steuer = CalculateZiffer(331, dateFrom, dateTo, (float)Satz330);
            Ziffer330Leistung = CalculateTurnover(331, dateFrom, dateTo, (float)Satz330) - Ziffer330Steuer;

            // Figure 381 is filtered by the fixed value 100 instead of a looked-up rate. Figure
            // 380 uses the older Satz320 rate.
            Ziffer381Steuer = CalculateZiffer(382, dateFrom, dateTo, (float)100);
            Ziffer381Leistung = CalculateTurnover(382, dateFrom, dateTo, (float)100) - Ziffer381Steuer;
            Ziffer380Steuer = CalculateZiffer(381, dateFrom, dateTo, (float)Satz320);
            Ziffer380Leistung = CalculateTurnover(381, dateFrom, dateTo, (float)Satz320) - Ziffer380Steuer;

            // Ziffer399 totals the six tax amounts above, and the Leistung values do not enter it.
            Ziffer399 = Ziffer321Steuer + Ziffer331Steuer + Ziffer381Steuer + Ziffer320Steuer + Ziffer330Steuer + Ziffer380Steuer;
            Ziffer470 = CalculateZiffer(470, dateFrom, dateTo);
            Ziffer471 = CalculateZiffer(471, dateFrom, dateTo);
            Ziffer479 = Ziffer470 + Ziffer471;


            // Figures 500 and 510 split the single difference 399 minus 479 by its sign, so at
            // most one of them is non-zero. For example, 800 minus 1000 gives a 500 of 0 and a 510
            // of 200, and equal values give 0 for both.
            Ziffer500 = (Ziffer399 - Ziffer479) > 0 ? (Ziffer399 - Ziffer479) : 0;
            Ziffer510 = (Ziffer399 - Ziffer479) < 0 ? (Ziffer399 - Ziffer479) * -1 : 0;
            Ziffer900 = CalculateZiffer(900, dateFrom, dateTo);
            Ziffer910 = CalculateZiffer(910, dateFrom, dateTo);
        }
        /// <summary>
        /// This is the brutto variant. Turnover and Leistung figures are taken as found, with no
        /// tax subtracted. Figure 235 is the only exception, and the tax totals and 500/510 logic
        /// match the netto variant.
        /// </summary>
        public void CalculateZiffersBrutto(DateTime dateFrom, DateTime dateTo)
        {

           Satz321 = GetSatz(100, new DateTime(2018, 1, 1), null);
           Satz331 = GetSatz(101, new DateTime(2018, 1, 1), null);
            
           Satz320 = GetSatz(100, null, new DateTime(2017, 12, 31));
           Satz330 = GetSatz(101, null, new DateTime(2017, 12, 31));

            Ziffer200 = CalculateTurnover(200, dateFrom, dateTo);
            Ziffer205 = 0;
            Ziffer220 = CalculateTurnover(220, dateFrom, dateTo);


            Ziffer221 = CalculateTurnover(221, dateFrom, dateTo);
            Ziffer225 = CalculateTurnover(225, dateFrom, dateTo);


            Ziffer230 = CalculateTurnover(230, dateFrom, dateTo);

            // Only here is figure 235 reduced by its tax before being negated. For example, a
            // turnover of 500 with tax of 40 gives -460.
            Ziffer235 = (CalculateTurnover(235, dateFrom, dateTo) - CalculateZiffer(235, dateFrom, dateTo)) * -1;
            Ziffer280 = CalculateTurnover(280, dateFrom, dateTo);

            Ziffer289 = Ziffer220 + Ziffer221 + Ziffer225 + Ziffer230 + Ziffer235 + Ziffer280;
            Ziffer299 = Ziffer200 - Ziffer289;

            Ziffer321Steuer = CalculateZiffer(322, dateFrom, dateTo, (float)Satz321);
            // In brutto mode the Leistung value is the full turnover for the rate, with the tax
            // still included.
            Ziffer321Leistung = CalculateTurnover(322, dateFrom, dateTo, (float)Satz321);
            Ziffer331Steuer = CalculateZiffer(332, dateFrom, dateTo, (float)Satz331);
            Ziffer331Leistung = CalculateTurnover(332, dateFrom, dateTo, (float)Satz331);

            Ziffer320Steuer = CalculateZiffer(321, dateFrom, dateTo, (float)Satz320);
            Ziffer320Leistung = CalculateTurnover(321, dateFrom, dateTo, (float)Satz320);
            Ziffer330Steuer = CalculateZiffer(331, dateFrom, dateTo, (float)Satz330);
            Ziffer330Leistung = CalculateTurnover(331, dateFrom, dateTo, (float)Satz330);

            Ziffer381Steuer = CalculateZiffer(382, dateFrom, dateTo, (float)100);
            Ziffer381Leistung = CalculateTurnover(382, dateFrom, dateTo, (float)100);
            Ziffer380Steuer = CalculateZiffer(381, dateFrom, dateTo, (float)Satz320);
            Ziffer380Leistung = CalculateTurnover(381, dateFrom, dateTo, (float)Satz320);

            Ziffer399 = Ziffer321Steuer + Ziffer331Steuer + Ziffer381Steuer + Ziffer320Steuer + Ziffer330Steuer + Ziffer380Steuer;
            Ziffer470 = CalculateZiffer(470, dateFrom, dateTo);
            Ziffer471 = CalculateZiffer(471, dateFrom, dateTo);
            Ziffer479 = Ziffer470 + Ziffer471;
           


            Ziffer500 = (Ziffer399 - Ziffer479) > 0 ? (Ziffer399 - Ziffer479) : 0;
            Ziffer510 = (Ziffer399 - Ziffer479) < 0 ? (Ziffer399 - Ziffer479) * -1 : 0;
            Ziffer900 = CalculateZiffer(900, dateFrom, dateTo);
            Ziffer910 = CalculateZiffer(910, dateFrom, dateTo);
        }
        /// <summary>
        /// Builds one list of the bookings behind the figures by appending, in the order of the
        /// calls below, each code list's entries to a single list. It relies on the db context,
        /// mwstPeriod and periodDates that LoadData set.
        /// </summary>
        public List<MWSTCodeBookingItem> GetKontrolliste()
        {
            List<MWSTCodeBookingItem> kontrolliste = new List<MWSTCodeBookingItem>();

            // The rates are fetched again, so the list does not depend on a Calculate method
            // having run. Any values set through the Satz properties are overwritten.
            Satz321 = GetSatz(100, new DateTime(2018, 1, 1), null);
            Satz331 = GetSatz(101, new DateTime(2018, 1, 1), null);

            Satz320 = GetSatz(100, null, new DateTime(2017, 12, 31));
            Satz330 = GetSatz(101, null, new DateTime(2017, 12, 31));


            // The turnover code lists for figures 200 to 280 are added without any rate filter.
            FillKontrollisteTurnover(200, periodDates.dateFrom, periodDates.dateTo, ref kontrolliste);
            FillKontrollisteTurnover(220, periodDates.dateFrom, periodDates.dateTo, ref kontrolliste);
            FillKontrollisteTurnover(221, periodDates.dateFrom, periodDates.dateTo, ref kontrolliste);
            FillKontrollisteTurnover(225, periodDates.dateFrom, periodDates.dateTo, ref kontrolliste);
            FillKontrollisteTurnover(230, periodDates.dateFrom, periodDates.dateTo, ref kontrolliste);
            FillKontrollisteTurnover(235, periodDates.dateFrom, periodDates.dateTo, ref kontrolliste);
            FillKontrollisteTurnover(280, periodDates.dateFrom, periodDates.dateTo, ref kontrolliste);

            // These rate-filtered turnover lists use the same list-number pairing as the
            // calculations. The 382 list here is filtered by Satz321.
            FillKontrollisteTurnover(322, periodDates.dateFrom, periodDates.dateTo, Satz321, ref kontrolliste);
            FillKontrollisteTurnover(332, periodDates.dateFrom, periodDates.dateTo, Satz331, ref kontrolliste);

            FillKontrollisteTurnover(321, periodDates.dateFrom, periodDates.dateTo, Satz320, ref kontrolliste);
            FillKontrollisteTurnover(331, periodDates.dateFrom, periodDates.dateTo, Satz330, ref kontrolliste);

            FillKontrollisteTurnover(382, periodDates.dateFrom, periodDates.dateTo, Satz321, ref kontrolliste);                       
            FillKontrollisteTurnover(381, periodDates.dateFrom, periodDates.dateTo, Satz320, ref kontrolliste);


            // The tax-side figures 470, 471, 900 and 910 are listed as tax bookings rather than
            // turnover.
            FillMwstKontrolliste(470, periodDates.dateFrom, periodDates.dateTo, ref kontrolliste);
            FillMwstKontrolliste(471, periodDates.dateFrom, periodDates.dateTo, ref kontrolliste);
            FillMwstKontrolliste(900, periodDates.dateFrom, periodDates.dateTo, ref kontrolliste);
            FillMwstKontrolliste(910, periodDates.dateFrom, periodDates.dateTo, ref kontrolliste);

            return kontrolliste;
        }
        /// <summary>
        /// Passes the vouchers gathered during LoadData, together with periodDates, to the closing
        /// routine. An empty period string does nothing.
        /// </summary>
        private void SetVouchersClosed(string period)
        {
            if (period != String.Empty)
            {

                CommonVouchersManagement.SetVouchersAsClosed(vouchersIDList, period, periodDates.dateFrom, periodDates.dateTo);
            }
        }
        /// <summary>
        /// The numeric period text first closes the collected vouchers and then closes the year
        /// period, in that order. An empty string does nothing at all.
        /// </summary>
        public void SetPeriodClosed(string semestr)
        {
            if (semestr != string.Empty)
            {
                // int.Parse needs digits only. For example, "2" gives 2, while a label such as
                // "S2" would throw a FormatException before anything is closed.
                int num = int.Parse(semestr);
                SetVouchersClosed(semestr);
                YearsSrv.CloseYearPeriod((int)num);
            }

        }
        #region private methods
        /// <summary>
        /// Resolves the code number to its MWST code ID, then reads the percentage valid for the
        /// given open-ended date range. It returns 0.0 when no value matches.
        /// </summary>
        private float GetSatz(int codeNum, DateTime? dateFrom, DateTime? dateTo)
        {
            float satz = 0.0f;
            _vatCodeValue cd = MwstCodesSrv.GetCodeValue(MwstCodesSrv.GetMWSTCodeID(codeNum), dateFrom, dateTo);
            if (cd != null)
            {
                satz = cd.VatPercent;
            }
            return satz;
        }
        /// <summary>
        /// Sums the tax of the bookings whose codes are mapped to this figure in the XML file, and
        /// collects their voucher IDs into vouchersIDList.
        /// </summary>
        private decimal CalculateZiffer(int ziffer, DateTime dateFrom, DateTime dateTo)
        {
            decimal sum = 0;
            List<int> codesList = CodesListLoader.GetCodesList(ziffer, XmlFileName);
            // A figure with no code list in the file contributes 0.
            if (codesList != null)
            {
                // There are three cases. A period of -1 uses the overload without a period number.
                // A closed period passes its own number. An open period passes 0 in place of the
                // number.
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        sum = SaldosatzZifferCodesSummaries.GetZifferCodesSum(codesList, dateFrom, dateTo, ref vouchersIDList, mwstPeriod, db);
                    }
                    else
                    {
                        sum = SaldosatzZifferCodesSummaries.GetZifferCodesSum(codesList, dateFrom, dateTo, ref vouchersIDList, 0, db);
                    }
                }
                else
                {
                    sum = SaldosatzZifferCodesSummaries.GetZifferCodesSum(codesList, dateFrom, dateTo, ref vouchersIDList, db);
                }
            }
            return sum;
        }
        /// <summary>
        /// Rate-filtered tax sum with the same three-way period choice. Unlike the other sum
        /// helpers, it does not pass vouchersIDList, so its bookings add no vouchers to close.
        /// </summary>
        private decimal CalculateZiffer(int ziffer, DateTime dateFrom, DateTime dateTo, float codeValue)
        {
            decimal sum = 0;
            List<int> codesList = CodesListLoader.GetCodesList(ziffer, XmlFileName);
            if (codesList != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        sum = SaldosatzZifferCodesSummaries.GetZifferCodesSumByCodeValue(codesList, dateFrom, dateTo, codeValue, mwstPeriod, db);
                    }
                    else
                    {
                        sum = SaldosatzZifferCodesSummaries.GetZifferCodesSumByCodeValue(codesList, dateFrom, dateTo, codeValue, 0, db);
                    }
                }
                else
                {
                    sum = SaldosatzZifferCodesSummaries.GetZifferCodesSumByCodeValue(codesList, dateFrom, dateTo, codeValue, db);
                }
            }
            return sum;
        }

        /// <summary>
        /// Rate-filtered turnover sum for the figure's code list, with the same period choice and
        /// with voucher IDs collected.
        /// </summary>
        private decimal CalculateTurnover(int ziffer, DateTime dateFrom, DateTime dateTo, float codeValue)
        {
            decimal sum = 0;
            List<int> codesList = CodesListLoader.GetCodesList(ziffer, XmlFileName);
            if (codesList != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        sum = SaldosatzZifferCodesSummaries.GetZifferCodesTurnoverByCodeValue(codesList, dateFrom, dateTo, codeValue, ref vouchersIDList, mwstPeriod, db);
                    }
                    else
                    {
                        sum = SaldosatzZifferCodesSummaries.GetZifferCodesTurnoverByCodeValue(codesList, dateFrom, dateTo, codeValue, ref vouchersIDList, 0, db);
                    }
                }
                else
                {
                    sum = SaldosatzZifferCodesSummaries.GetZifferCodesTurnoverByCodeValue(codesList, dateFrom, dateTo, codeValue, ref vouchersIDList, db);
                }
            }
            return sum;
        }
        /// <summary>
        /// Unfiltered turnover sum for the figure's code list. It returns 0 when the list is
        /// missing and adds the touched voucher IDs to vouchersIDList.
        /// </summary>
        private decimal CalculateTurnover(int ziffer, DateTime dateFrom, DateTime dateTo)
        {
            decimal sum = 0;
            List<int> codesList = CodesListLoader.GetCodesList(ziffer, XmlFileName);
            if (codesList != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        sum = SaldosatzZifferCodesSummaries.GetZifferCodesTurnover(codesList, dateFrom, dateTo, ref vouchersIDList, mwstPeriod, db);
                    }
                    else
                    {
                        sum = SaldosatzZifferCodesSummaries.GetZifferCodesTurnover(codesList, dateFrom, dateTo, ref vouchersIDList, 0, db);
                    }
                }
                else
                {
                    sum = SaldosatzZifferCodesSummaries.GetZifferCodesTurnover(codesList, dateFrom, dateTo, ref vouchersIDList, db);
                }
            }
            return sum;
        }

        /// <summary>
        /// Appends the tax bookings for the figure's code list to the shared list, tagged with the
        /// figure number and the brutto flag. The period is chosen as in CalculateZiffer.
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
                        KontrollisteSaldosatzManager.GetKontrollisteMWSTBookings(codesList, dateFrom, dateTo, ref list, this.isBruttoCalculation, mwstPeriod, ziffer, db);
                    }
                    else
                    {
                        KontrollisteSaldosatzManager.GetKontrollisteMWSTBookings(codesList, dateFrom, dateTo, ref list, this.isBruttoCalculation, 0, ziffer, db);
                    }
                }
                else
                {
                    KontrollisteSaldosatzManager.GetKontrollisteMWSTBookings(codesList, dateFrom, dateTo, ref list, this.isBruttoCalculation, ziffer, db);
                }
            }
        }
        private void FillMwstKontrolliste(int ziffer, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<MWSTCodeBookingItem> list)
        {
            List<int> codesList = CodesListLoader.GetCodesList(ziffer, XmlFileName);
            if (codesList != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        KontrollisteSaldosatzManager.GetKontrollisteMWSTBookingsByCodeValue(codesList, dateFrom, dateTo, codeValue, ref list, this.isBruttoCalculation, mwstPeriod, ziffer, db);
                    }
                    else
                    {
                        KontrollisteSaldosatzManager.GetKontrollisteMWSTBookingsByCodeValue(codesList, dateFrom, dateTo, codeValue, ref list, this.isBruttoCalculation, 0, ziffer, db);
                    }
                }
                else
                {
                    KontrollisteSaldosatzManager.GetKontrollisteMWSTBookingsByCodeValue(codesList, dateFrom, dateTo, codeValue, ref list, this.isBruttoCalculation, ziffer, db);
                }
            }
        }

        /// <summary>
        /// Appends the turnover bookings for the figure's code list, with the brutto flag and the
        /// same three-way period choice. A missing code list leaves the shared list unchanged.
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
                        KontrollisteSaldosatzManager.GetKontrollisteTurnoverBookings(codesList, dateFrom, dateTo, ref list, this.isBruttoCalculation, mwstPeriod, ziffer, db);
                    }
                    else
                    {
                        KontrollisteSaldosatzManager.GetKontrollisteTurnoverBookings(codesList, dateFrom, dateTo, ref list, this.isBruttoCalculation, 0, ziffer, db);
                    }
                }
                else
                {
                    KontrollisteSaldosatzManager.GetKontrollisteTurnoverBookings(codesList, dateFrom, dateTo, ref list, this.isBruttoCalculation, ziffer, db);
                }
            }
        }
        /// <summary>
        /// Rate-filtered version of the turnover listing. It appends only the bookings that match
        /// codeValue.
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
                        KontrollisteSaldosatzManager.GetKontrollisteTurnoverBookingsByCodeValue(codesList, dateFrom, dateTo, codeValue, ref list, this.isBruttoCalculation, mwstPeriod, ziffer, db);
                    }
                    else
                    {
                        KontrollisteSaldosatzManager.GetKontrollisteTurnoverBookingsByCodeValue(codesList, dateFrom, dateTo, codeValue, ref list, this.isBruttoCalculation, 0, ziffer, db);
                    }
                }
                else
                {
                    KontrollisteSaldosatzManager.GetKontrollisteTurnoverBookingsByCodeValue(codesList, dateFrom, dateTo, codeValue, ref list, this.isBruttoCalculation, ziffer, db);
                }
            }
        }



        #endregion
        /// <summary>
        /// The context exists only after LoadData has run; without it there is nothing to release.
        /// </summary>
        public void Dispose()
        {
            if (db != null)
                db.Dispose();
        }
        #region properties
        /// <summary>
        /// Every code-list lookup passes this name to CodesListLoader, so all figure-to-code
        /// mappings come from this one file.
        /// </summary>
        public string XmlFileName { get { return XML_FILENAME; } }
        private const string XML_FILENAME= "mwst_saldosatz_2018.xml";
        /// <summary>
        /// The four rates are float percentages written by GetSatz on each calculation or list
        /// call. They are 0 when no matching code value exists.
        /// </summary>
        public float Satz321 { get { return satz321; } set { satz321 = value; } }
        public float Satz331 { get { return satz331; } set { satz331 = value; } }
        public float Satz320 { get { return satz320; } set { satz320 = value; } }
        public float Satz330 { get { return satz330; } set { satz330 = value; } }
        public string CalculationType { get { return calculationType; } set { calculationType = value; } }
        /// <summary>
        /// Setting this after LoadData changes which period overload GetKontrolliste and later
        /// helper calls use.
        /// </summary>
        public int MWSTPeriod { get { return mwstPeriod; } set { mwstPeriod = value; } }
        public string MWSTPeriodString { get { return mwstPeriodString; } set { mwstPeriodString = value; } }
        public DatePeriod MWSTPeriodDates
        {
            get { return periodDates; }
            set { periodDates = value; }
        }
        /// <summary>
        /// This is copied from CurrentYear when SetPeriod runs, not derived from the period dates.
        /// </summary>
        public string YearNumber { get { return yearNum; } set { yearNum = value; } }

        /// <summary>
        /// The Ziffer properties hold the last calculation's results. Their setters let callers
        /// overwrite them, but nothing here recalculates the totals afterwards.
        /// </summary>
        public decimal Ziffer200 { get { return ziffer200; } set { ziffer200 = value; } }
        public decimal Ziffer205 { get { return ziffer205; } set { ziffer205 = value; } }
        public decimal Ziffer220 { get { return ziffer220; } set { ziffer220 = value; } }
        public decimal Ziffer221 { get { return ziffer221; } set { ziffer221 = value; } }
        public decimal Ziffer225 { get { return ziffer225; } set { ziffer225 = value; } }
        public decimal Ziffer230 { get { return ziffer230; } set { ziffer230 = value; } }
        public decimal Ziffer235 { get { return ziffer235; } set { ziffer235 = value; } }
        public decimal Ziffer280 { get { return ziffer280; } set { ziffer280 = value; } }
        /// <summary>
        /// Ziffer289 and Ziffer299 are derived from the figures above them, so their values follow
        /// from those figures rather than from their own code lists.
        /// </summary>
        public decimal Ziffer289 { get { return ziffer289; } set { ziffer289 = value; } }
        public decimal Ziffer299 { get { return ziffer299; } set { ziffer299 = value; } }
        public decimal Ziffer320Leistung { get { return ziffer320Leistung; } set { ziffer320Leistung = value; } }
        public decimal Ziffer320Steuer { get { return ziffer320Steuer; } set { ziffer320Steuer = value; } }
        public decimal Ziffer321Leistung { get { return ziffer321Leistung; } set { ziffer321Leistung = value; } }
        public decimal Ziffer321Steuer { get { return ziffer321Steuer; } set { ziffer321Steuer = value; } }
        public decimal Ziffer331Leistung { get { return ziffer331Leistung; } set { ziffer331Leistung = value; } }
        public decimal Ziffer331Steuer { get { return ziffer331Steuer; } set { ziffer331Steuer = value; } }
        public decimal Ziffer330Leistung { get { return ziffer330Leistung; } set { ziffer330Leistung = value; } }
        public decimal Ziffer330Steuer { get { return ziffer330Steuer; } set { ziffer330Steuer = value; } }
        public decimal Ziffer381Leistung { get { return ziffer381Leistung; } set { ziffer381Leistung = value; } }
        public decimal Ziffer381Steuer { get { return ziffer381Steuer; } set { ziffer381Steuer = value; } }
        public decimal Ziffer380Leistung { get { return ziffer380Leistung; } set { ziffer380Leistung = value; } }
        public decimal Ziffer380Steuer { get { return ziffer380Steuer; } set { ziffer380Steuer = value; } }
        public decimal Ziffer399 { get { return ziffer399; } set { ziffer399 = value; } }
        public decimal Ziffer470 { get { return ziffer470; } set { ziffer470 = value; } }
        public decimal Ziffer471 { get { return ziffer471; } set { ziffer471 = value; } }
        public decimal Ziffer479 { get { return ziffer479; } set { ziffer479 = value; } }
        /// <summary>
        /// These two figures are never both positive, because each takes one sign of the same
        /// difference.
        /// </summary>
        public decimal Ziffer500 { get { return ziffer500; } set { ziffer500 = value; } }
        public decimal Ziffer510 { get { return ziffer510; } set { ziffer510 = value; } }
        public decimal Ziffer900 { get { return ziffer900; } set { ziffer900 = value; } }
        public decimal Ziffer910 { get { return ziffer910; } set { ziffer910 = value; } }


        private float satz321;
        private float satz331;
        private float satz320;
        private float satz330;
        private decimal ziffer200;
        private decimal ziffer205;
        private decimal ziffer220;
        private decimal ziffer221;
        private decimal ziffer225;
        private decimal ziffer230;
        private decimal ziffer235;
        private decimal ziffer280;
        private decimal ziffer289;
        private decimal ziffer299;
        private decimal ziffer321Leistung;
        private decimal ziffer320Leistung;
        private decimal ziffer331Leistung;
        private decimal ziffer330Leistung;
        private decimal ziffer380Leistung;
        private decimal ziffer381Leistung;
        private decimal ziffer321Steuer;
        private decimal ziffer320Steuer;
        private decimal ziffer331Steuer;
        private decimal ziffer330Steuer;
        private decimal ziffer380Steuer;
        private decimal ziffer381Steuer;
        private decimal ziffer399;
        private decimal ziffer470;
        private decimal ziffer471;
        private decimal ziffer479;
        private decimal ziffer500;
        private decimal ziffer510;
        private decimal ziffer900;
        private decimal ziffer910;
        /// <summary>
        /// Created empty by each LoadData and passed by ref to the summary calls, which add voucher
        /// IDs to it. SetVouchersClosed later hands it to the closing routine.
        /// </summary>
        private List<int> vouchersIDList;
        #endregion
    }
}
