/*
 * Computes the figures of a tax form from booked tax codes for a date range, by either the net or
 * the gross method, and builds lists of the bookings behind them. LoadData stores the dates and
 * the method, calls SetPeriod, then fills every figure field through private helpers. Each helper
 * looks up the codes mapped to a figure in mwst_normal_2018.xml and asks the data layer for a sum.
 * Depending on mwstPeriod and whether that period is closed, the helper reads with the period
 * number, with 0, or with no period. Derived figures such as 289, 399, 479, 500 and 510 are built
 * from figures already read. GetKontrolliste and GetAdminKontrolliste read the stored dates and
 * period, so they belong after LoadData, and the voucher IDs gathered in vouchersIDList are what
 * SetPeriodClosed marks closed before it closes the year period.
 */
using System;
using System.Collections.Generic;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Factories;
using DataAccess.Buchhaltung.MWST.Managers.ChartsControlManagers;
using DataAccess.Buchhaltung.MWST;
using ch.alviro.common;
using DataAccess;

namespace MWSTForms
{
    /// <summary>
    /// One instance holds the results of one calculation. LoadData overwrites every figure field,
    /// and the public properties expose those values until the next call. Setting a single figure
    /// from outside recalculates no total.
    /// </summary>
    class MWSTNormalZiffers2018 : RENBEZANormalZiffers
    {
        #region Fields

        /// <summary>
        /// The rates are parsed with Formater.nfi so that "7.7" reads the same under any Windows
        /// culture. Each rate is passed as the code value that selects the codes of one tax rate.
        /// </summary>
        private float percent8 = float.Parse("8", Formater.nfi);
        /// <summary>
        /// Paired with list 302, the codes read for figure 301, in both calculation methods and in
        /// both control lists.
        /// </summary>
        private float percent77 = float.Parse("7.7", Formater.nfi);
        /// <summary>
        /// Used as the code value for list 311 (figure 310) throughout this class.
        /// </summary>
        private float percent25_2017 = float.Parse("0", Formater.nfi);
        /// <summary>
        /// Paired with list 312 for figure 311, in the sums and in both control lists.
        /// </summary>
        private float percent25 = float.Parse("2.5", Formater.nfi);
        /// <summary>
        /// Paired with list 341 for figure 340, in the sums and in both control lists.
        /// </summary>
        private float percent38 = float.Parse("3.8", Formater.nfi);
        /// <summary>
        /// Paired with list 342 for figure 341, in the sums and in both control lists.
        /// </summary>
        private float percent37 = float.Parse("3.7", Formater.nfi);
        /// <summary>
        /// Also decides, in the control lists, whether bookings are shown gross or net.
        /// </summary>
        private bool isBruttoCalculation;
        /// <summary>
        /// Holds "B" or "N" after LoadData. The public setter changes only this text;
        /// isBruttoCalculation, which picks the method and is passed to the control-list helpers,
        /// keeps the value LoadData gave it.
        /// </summary>
        private string calculationType = string.Empty;
        /// <summary>
        /// -1 stands for the whole year; other values are quarter period numbers checked against
        /// YearsSrv.
        /// </summary>
        private int mwstPeriod;
        /// <summary>
        /// Filled by SetPeriod with "Q1" to "Q4", or "Q1-4" for the whole year. int.Parse in
        /// SetPeriodClosed would throw on text in this format.
        /// </summary>
        private string mwstPeriodString = string.Empty;
        /// <summary>
        /// One shared object is written by LoadData and SetPeriod and read by both control lists
        /// and SetVouchersClosed. Those readers take their range from here rather than from
        /// parameters, so replacing or changing it moves what they cover.
        /// </summary>
        private DatePeriod periodDates = new DatePeriod();
        /// <summary>
        /// Holds one year, such as "2018", or a span, such as "2017-2018". Only SetPeriod and the
        /// YearNumber setter write it.
        /// </summary>
        private string yearNum = string.Empty;
        /// <summary>
        /// Null until the first LoadData, which replaces it with an empty list. The helpers hand it
        /// by ref to the data layer, so the IDs from every figure read in one run collect here.
        /// GetAdminKontrolliste can add more before SetPeriodClosed uses the list.
        /// </summary>
        private List<int> vouchersIDList;

        #endregion

        #region ziffers:

        /// <summary>
        /// Figure 200 is the starting amount for 299. In the gross method it and 205 are each
        /// turnover plus the tax booked on the same codes. 205 is reported but enters no total in
        /// this class.
        /// </summary>
        private decimal ziffer200;
        private decimal ziffer205;
        private decimal ziffer220;
        private decimal ziffer221;
        private decimal ziffer225;
        private decimal ziffer230;
        /// <summary>
        /// Stored negated in both methods. A raw sum of 200 (net), or 180 turnover plus 20 tax
        /// (gross), becomes -200, so adding it into 289 lowers that total.
        /// </summary>
        private decimal ziffer235;
        private decimal ziffer280;
        /// <summary>
        /// The sum of 220, 221, 225, 230, 235 and 280 as stored. Example: 220 = 1000, 280 = 300,
        /// raw 235 = 200 and the others 0 give 1000 + 300 + (-200) = 1100.
        /// </summary>
        private decimal ziffer289;
        /// <summary>
        /// Ziffer200 minus Ziffer289; with 200 = 5000 and 289 = 1100 it is 3900. It is derived only
        /// and has no code list of its own.
        /// </summary>
        private decimal ziffer299;
        /// <summary>
        /// Each Leistung/Steuer pair reads the same code list with the same rate value. In the net
        /// method the Leistung is the turnover alone. In the gross method it is the turnover plus
        /// the pair's Steuer; 381 and 380 are the exception.
        /// </summary>
        private decimal ziffer301Leistung;
        private decimal ziffer300Leistung;
        private decimal ziffer311Leistung;
        private decimal ziffer341Leistung;
        /// <summary>
        /// Figures 381 (list 382) and 380 (list 381) pass the literal 100 as code value instead of
        /// a rate field, in the sums and in both control lists.
        /// </summary>
        private decimal ziffer381Leistung;
        private decimal ziffer310Leistung;
        private decimal ziffer340Leistung;
        private decimal ziffer380Leistung;
        private decimal ziffer300Steuer;
        private decimal ziffer301Steuer;
        private decimal ziffer311Steuer;
        private decimal ziffer341Steuer;
        private decimal ziffer381Steuer;
        private decimal ziffer310Steuer;
        private decimal ziffer340Steuer;
        private decimal ziffer380Steuer;
        /// <summary>
        /// The sum of all eight Steuer figures, computed the same way in both methods, so switching
        /// between gross and net changes Leistung figures but not 399. Example: 300 Steuer = 80 and
        /// 301 Steuer = 770, with the others 0, give 850.
        /// </summary>
        private decimal ziffer399;
        /// <summary>
        /// Figures 400, 405 and 410 are the plain tax sums of their lists, kept with the sign the
        /// data layer returns.
        /// </summary>
        private decimal ziffer400;
        private decimal ziffer405;
        private decimal ziffer410;
        /// <summary>
        /// Figures 415 and 420 hold the negated sums of their lists. Because 479 subtracts them,
        /// the raw sums end up added: a raw 415 sum of 20 gives Ziffer415 = -20, and 479 rises by
        /// 20.
        /// </summary>
        private decimal ziffer415;
        private decimal ziffer420;
        /// <summary>
        /// Example: 400 = 300, 405 = 50, 410 = 0, raw 415 = 20 and raw 420 = 0 give 300 + 50 + 0 -
        /// (-20) - 0 = 370.
        /// </summary>
        private decimal ziffer479;
        /// <summary>
        /// With d = 399 - 479, figure 500 is d when d is positive and 510 is -d when d is negative.
        /// At most one of them is non-zero, and both are 0 when d is 0. Example: 399 = 850 and 479
        /// = 370 give 500 = 480 and 510 = 0; with 479 = 1000, 500 = 0 and 510 = 150.
        /// </summary>
        private decimal ziffer500;
        private decimal ziffer510;
        /// <summary>
        /// Figures 900 and 910 are plain tax sums of their lists and take part in no total in this
        /// class.
        /// </summary>
        private decimal ziffer900;
        private decimal ziffer910;

        #endregion

        #region methods
        /// <summary>
        /// mwstPeriod -1 means the whole year and gives "Q1-4". Any other value takes its quarter
        /// from the month of dateTo alone, so 1 Jan to 30 Jun gives "Q2". The year text is one
        /// year, such as "2018", or a range, such as "2017-2018", when the dates span two years.
        /// </summary>
        public void SetPeriod(int mwstPeriod, DateTime dateFrom, DateTime dateTo)
        {
            // Stored first because every Calculate, Fill and Admin helper reads this field to pick
            // its period rule. The quarter text below comes from dateTo, not from this number.
            this.mwstPeriod = mwstPeriod;

           
                //Calculate period quarters: 
                if (mwstPeriod != -1)
                {
                    // A month is always 1 to 12, so exactly one of the four tests matches, and
                    // text left from an earlier call is always overwritten.
                    if (dateTo.Month >= 1 && dateTo.Month <= 3)
                        mwstPeriodString = "Q1";

                    if (dateTo.Month >= 4 && dateTo.Month <= 6)
                        mwstPeriodString = "Q2";

                    if (dateTo.Month >= 7 && dateTo.Month <= 9)
                        mwstPeriodString = "Q3";

                    if (dateTo.Month >= 10 && dateTo.Month <= 12)
                        mwstPeriodString = "Q4";
                }
                else
                    mwstPeriodString = string.Format("Q{0}", "1-4");  


            //Calculate dates:
            periodDates.dateFrom = dateFrom;
            // periodDates is the same object LoadData fills. Calling SetPeriod on its own
            // therefore also moves the range that GetKontrolliste, GetAdminKontrolliste and
            // SetVouchersClosed use.
            periodDates.dateTo = dateTo;

            //Calculate year number: 
            if (periodDates.dateFrom.Year == periodDates.dateTo.Year)
                yearNum = periodDates.dateTo.Year.ToString();
            else
                yearNum = string.Format("{0}-{1}", periodDates.dateFrom.Year.ToString(), periodDates.dateTo.Year.ToString());
        }

        /// <summary>
        /// Entry point for one calculation. calculationType becomes "B" for the gross method and
        /// "N" for the net method. All figures are rebuilt from the bookings, and the dates stay
        /// stored for the control lists and for closing.
        /// </summary>
        public void LoadData(DateTime dateFrom, DateTime dateTo, bool isBruttoCalculation, int mwstPeriod)
        {
            //reset voucher list:
            vouchersIDList = new List<int>();

            //set date range fields:
            periodDates.dateFrom = dateFrom;
            periodDates.dateTo = dateTo;

            // Kept for the control-list helpers, which pass it to the managers. calculationType
            // below is the text form of the same choice.
            this.isBruttoCalculation = isBruttoCalculation;

            // SetPeriod, further down, must run before the calculation call. The helpers read
            // mwstPeriod to choose between a closed period number, 0, and the overloads without a
            // period.
            if (isBruttoCalculation)
                calculationType = "B";
            else
                calculationType = "N";

            //set output period:
            SetPeriod(mwstPeriod, dateFrom, dateTo);

            //calculate ziffers:
            if (isBruttoCalculation)
                CalculateZiffersBrutto(dateFrom, dateTo);
            else
                CalculateZiffersNetto(dateFrom, dateTo);
        }

        /// <summary>
        /// Net method: every turnover figure is net turnover, and the tax figures are summed
        /// separately. The code list key is one higher than the figure number on the form, so
        /// figure 300 reads list 301, 310 reads 311 and 380 reads 381.
        /// </summary>
        public void CalculateZiffersNetto(DateTime dateFrom, DateTime dateTo)
        {        
            //200
            Ziffer200 = CalculateTurnover(200, dateFrom, dateTo);

            //205
            Ziffer205 = CalculateTurnover(205, dateFrom, dateTo);

            //220
            Ziffer220 = CalculateTurnover(220, dateFrom, dateTo);

            //221
            Ziffer221 = CalculateTurnover(221, dateFrom, dateTo);

            //225
            Ziffer225 = CalculateTurnover(225, dateFrom, dateTo);

            //230
            Ziffer230 = CalculateTurnover(230, dateFrom, dateTo);

            //235            
            Ziffer235 = CalculateTurnover(235, dateFrom, dateTo) * -1;

            //280
            Ziffer280 = CalculateTurnover(280, dateFrom, dateTo);

            //289
            Ziffer289 = Ziffer220 + Ziffer221 + Ziffer225 + Ziffer230 + Ziffer235 + Ziffer280;

            //299
            Ziffer299 = Ziffer200 - Ziffer289;


            //300 Leistungen
            Ziffer300Leistung = CalculateTurnover(301, dateFrom, dateTo, percent8);

            //300 Steuer
            Ziffer300Steuer = CalculateZiffer(301, dateFrom, dateTo, percent8);

            //301 Leistungen
            Ziffer301Leistung = CalculateTurnover(302, dateFrom, dateTo, percent77);

            //301 Steuer
            Ziffer301Steuer = CalculateZiffer(302, dateFrom, dateTo, percent77);

            //311 Leistungen
            Ziffer311Leistung = CalculateTurnover(312, dateFrom, dateTo, percent25);

            //311 Steuer
            Ziffer311Steuer = CalculateZiffer(312, dateFrom, dateTo, percent25);

            //341 Leistungen
            Ziffer341Leistung = CalculateTurnover(342, dateFrom, dateTo, percent37);

            //341 Steuer
            Ziffer341Steuer = CalculateZiffer(342, dateFrom, dateTo, percent37);

            //381 Leistungen
            Ziffer381Leistung = CalculateTurnover(382, dateFrom, dateTo, 100);

            //381 Steuer
            Ziffer381Steuer = CalculateZiffer(382, dateFrom, dateTo, 100);



            //310 Leistungen
            Ziffer310Leistung = CalculateTurnover(311, dateFrom, dateTo, percent25_2017);

            //310 Steuer
            Ziffer310Steuer = CalculateZiffer(311, dateFrom, dateTo, percent25_2017);

            //340 Leistungen
            Ziffer340Leistung = CalculateTurnover(341, dateFrom, dateTo, percent38);

            //340 Steuer
            Ziffer340Steuer = CalculateZiffer(341, dateFrom, dateTo, percent38);

            //380 Leistungen
            Ziffer380Leistung = CalculateTurnover(381, dateFrom, dateTo, 100);

            //380 Steuer
            Ziffer380Steuer = CalculateZiffer(381, dateFrom, dateTo, 100);


            //399
            Ziffer399 = Ziffer301Steuer + Ziffer311Steuer + Ziffer341Steuer + Ziffer381Steuer + Ziffer300Steuer + Ziffer310Steuer + Ziffer340Steuer + Ziffer380Steuer;


            //400
            Ziffer400 = CalculateZiffer(400, dateFrom, dateTo);   

            //405
            Ziffer405 = CalculateZiffer(405, dateFrom, dateTo);

            //410
            Ziffer410 = CalculateZiffer(410, dateFrom, dateTo);

            //415
            Ziffer415 = -1 * CalculateZiffer(415, dateFrom, dateTo);

            //420
            Ziffer420 = -1 * CalculateZiffer(420, dateFrom, dateTo);

            //479
            Ziffer479 = Ziffer400 + Ziffer405 + Ziffer410 - Ziffer415 - Ziffer420;

            //500
            Ziffer500 = (Ziffer399 - Ziffer479) > 0 ? Ziffer399 - Ziffer479 : 0;

            //510
            Ziffer510 = (Ziffer399 - Ziffer479) < 0 ? (Ziffer399 - Ziffer479) * -1 : 0;


            //900
            Ziffer900 = CalculateZiffer(900, dateFrom, dateTo);

            //910
            Ziffer910 = CalculateZiffer(910, dateFrom, dateTo);  
        }

        /// <summary>
        /// Gross method: each turnover in 200 to 280 is turnover plus the tax booked on the same
        /// codes. In each pair the tax is computed before the Leistung figure, because that figure
        /// adds it in. Figures 381 and 380 take the turnover alone, without adding their tax.
        /// </summary>
        public void CalculateZiffersBrutto(DateTime dateFrom, DateTime dateTo)
        {          
            //200
            Ziffer200 = CalculateTurnover(200, dateFrom, dateTo) + CalculateZiffer(200, dateFrom, dateTo);

            //205
            Ziffer205 = CalculateTurnover(205, dateFrom, dateTo) + CalculateZiffer(205, dateFrom, dateTo);

            //220
            Ziffer220 = CalculateTurnover(220, dateFrom, dateTo) + CalculateZiffer(220, dateFrom, dateTo);           
            
            //221
            Ziffer221 = CalculateTurnover(221, dateFrom, dateTo) + CalculateZiffer(221, dateFrom, dateTo);

            //225
            Ziffer225 = CalculateTurnover(225, dateFrom, dateTo) + CalculateZiffer(225, dateFrom, dateTo);

            //230
            Ziffer230 = CalculateTurnover(230, dateFrom, dateTo) + CalculateZiffer(230, dateFrom, dateTo);

            //235
            Ziffer235 = (CalculateTurnover(235, dateFrom, dateTo) + CalculateZiffer(235, dateFrom, dateTo)) * -1;

            //280
            Ziffer280 = CalculateTurnover(280, dateFrom, dateTo) + CalculateZiffer(280, dateFrom, dateTo);

            //289
            Ziffer289 = Ziffer220 + Ziffer221 + Ziffer225 + Ziffer230 + Ziffer235 + Ziffer280;

            //299
            Ziffer299 = Ziffer200 - Ziffer289;


            //300 Steuer
            Ziffer300Steuer = CalculateZiffer(301, dateFrom, dateTo, percent8);

            //300 Leistungen
            Ziffer300Leistung = CalculateTurnover(301, dateFrom, dateTo, percent8) + Ziffer300Steuer;

            //301 Steuer
            Ziffer301Steuer = CalculateZiffer(302, dateFrom, dateTo, percent77);

            //301 Leistungen
            Ziffer301Leistung = CalculateTurnover(302, dateFrom, dateTo, percent77) + Ziffer301Steuer;

            //311 Steuer
            Ziffer311Steuer = CalculateZiffer(312, dateFrom, dateTo, percent25);

            //311 Leistungen
            Ziffer311Leistung = CalculateTurnover(312, dateFrom, dateTo, percent25) + Ziffer311Steuer;

            //341 Steuer
            Ziffer341Steuer = CalculateZiffer(342, dateFrom, dateTo, percent37);

            //341 Leistungen
            Ziffer341Leistung = CalculateTurnover(342, dateFrom, dateTo, percent37) + Ziffer341Steuer;

            //381 Steuer
            Ziffer381Steuer = CalculateZiffer(382, dateFrom, dateTo, 100);

            //381 Leistungen
            Ziffer381Leistung = CalculateTurnover(382, dateFrom, dateTo, 100);

             

            //310 Steuer
            Ziffer310Steuer = CalculateZiffer(311, dateFrom, dateTo, percent25_2017);

            //310 Leistungen
            Ziffer310Leistung = CalculateTurnover(311, dateFrom, dateTo, percent25_2017) + Ziffer310Steuer;

            //340 Steuer
            Ziffer340Steuer = CalculateZiffer(341, dateFrom, dateTo, percent38);

            //340 Leistungen
            Ziffer340Leistung = CalculateTurnover(341, dateFrom, dateTo, percent38) + Ziffer340Steuer;

            //380 Steuer
            Ziffer380Steuer = CalculateZiffer(381, dateFrom, dateTo, 100);

            //380 Leistungen
            Ziffer380Leistung = CalculateTurnover(381, dateFrom, dateTo, 100);


            //399
            Ziffer399 = Ziffer301Steuer + Ziffer311Steuer + Ziffer341Steuer + Ziffer381Steuer + Ziffer300Steuer + Ziffer310Steuer + Ziffer340Steuer + Ziffer380Steuer;
      

            //400
            Ziffer400 = CalculateZiffer(400, dateFrom, dateTo);

            //405
            Ziffer405 = CalculateZiffer(405, dateFrom, dateTo);

            //410
            Ziffer410 = CalculateZiffer(410, dateFrom, dateTo);

            //415
            Ziffer415 = -1 * CalculateZiffer(415, dateFrom, dateTo);

            //420
            Ziffer420 = -1 * CalculateZiffer(420, dateFrom, dateTo);

            //479
            Ziffer479 = Ziffer400 + Ziffer405 + Ziffer410 - Ziffer415 - Ziffer420;


            //500
            Ziffer500 = (Ziffer399 - Ziffer479) > 0 ? Ziffer399 - Ziffer479 : 0;

            //510
            Ziffer510 = (Ziffer399 - Ziffer479) < 0 ? (Ziffer399 - Ziffer479) * -1 : 0;


            //900
            Ziffer900 = CalculateZiffer(900, dateFrom, dateTo);  

            //910  
            Ziffer910 = CalculateZiffer(910, dateFrom, dateTo);  
        }
        #endregion

        #region Kontrolliste

        /// <summary>
        /// Reads periodDates, mwstPeriod and isBruttoCalculation as the last LoadData or SetPeriod
        /// left them, so it describes that run. No voucher list is passed to its helpers, so
        /// building it leaves unchanged the set SetPeriodClosed will close.
        /// </summary>
        public List<MWSTCodeBookingItem> GetKontrolliste()
        {
            // Only list 382 adds its tax bookings here; the other rate lists add turnover bookings
            // only.
            List<MWSTCodeBookingItem> list = new List<MWSTCodeBookingItem>();
          
            //200
            //205
            //220
            //221
            //225
            //230
            //235
            //280
            FillKontrollisteTurnover(200, periodDates.dateFrom, periodDates.dateTo, ref list);
            // Figures 200 to 280 are read at any rate, like the plain CalculateTurnover in the
            // sums. Gross or net is not handled by a separate tax call here; the helper passes
            // isBruttoCalculation to the manager.
            FillKontrollisteTurnover(205, periodDates.dateFrom, periodDates.dateTo, ref list);
            FillKontrollisteTurnover(220, periodDates.dateFrom, periodDates.dateTo, ref list);
            FillKontrollisteTurnover(221, periodDates.dateFrom, periodDates.dateTo, ref list);
            FillKontrollisteTurnover(225, periodDates.dateFrom, periodDates.dateTo, ref list);
            FillKontrollisteTurnover(230, periodDates.dateFrom, periodDates.dateTo, ref list);
            FillKontrollisteTurnover(235, periodDates.dateFrom, periodDates.dateTo, ref list);
            FillKontrollisteTurnover(280, periodDates.dateFrom, periodDates.dateTo, ref list);

            //300
            //301
            //311
            //341
            //381
            FillKontrollisteTurnover(301, periodDates.dateFrom, periodDates.dateTo, percent8, ref list);
            // The rate lists use the same list number and rate value pairs as the figure sums, so
            // each group of entries lines up with the figure it explains.
            FillKontrollisteTurnover(302, periodDates.dateFrom, periodDates.dateTo, percent77, ref list);
            FillKontrollisteTurnover(312, periodDates.dateFrom, periodDates.dateTo, percent25, ref list);
            FillKontrollisteTurnover(342, periodDates.dateFrom, periodDates.dateTo, percent37, ref list);
            FillKontrollisteTurnover(382, periodDates.dateFrom, periodDates.dateTo, 100, ref list);

            //382
            FillMWSTKontrolliste(382, periodDates.dateFrom, periodDates.dateTo, 100, ref list);

            //310
            //340
            //380
            FillKontrollisteTurnover(311, periodDates.dateFrom, periodDates.dateTo, percent25_2017, ref list);
            // Lists 311, 341 and 381 are the ones read for figures 310, 340 and 380.
            FillKontrollisteTurnover(341, periodDates.dateFrom, periodDates.dateTo, percent38, ref list);
            FillKontrollisteTurnover(381, periodDates.dateFrom, periodDates.dateTo, 100, ref list);


            //Kontrolliste: 400:
            //400
            //405
            //410
            //415
            //420
            FillMWSTKontrolliste(400, periodDates.dateFrom, periodDates.dateTo, ref list);
            // Entries for 415 and 420 come from the same helper as 400 to 410. The sign flip
            // applied to Ziffer415 and Ziffer420 happens only in the calculation, not here.
            FillMWSTKontrolliste(405, periodDates.dateFrom, periodDates.dateTo, ref list);
            FillMWSTKontrolliste(410, periodDates.dateFrom, periodDates.dateTo, ref list);
            FillMWSTKontrolliste(415, periodDates.dateFrom, periodDates.dateTo, ref list);
            FillMWSTKontrolliste(420, periodDates.dateFrom, periodDates.dateTo, ref list);


            //Kontrolliste: 900
            //900
            FillMWSTKontrolliste(900, periodDates.dateFrom, periodDates.dateTo, ref list);

            //Kontrolliste: 910
            //910
            FillMWSTKontrolliste(910, periodDates.dateFrom, periodDates.dateTo, ref list);

            // A figure whose code list is missing adds no entries, so the list can be shorter than
            // the number of calls above.
            return list;
        }

        /// <summary>
        /// Unlike GetKontrolliste, the admin turnover and plain tax helpers also add voucher IDs to
        /// vouchersIDList, so building this list grows the set that SetPeriodClosed will close.
        /// </summary>
        public List<MWSTCodeBookingItem> GetAdminKontrolliste()
        {
            // Like GetKontrolliste, this reads periodDates and mwstPeriod as stored. Here, though,
            // every rate list gets both a turnover and a tax call, and list 382 is handled like
            // the others.
            List<MWSTCodeBookingItem> list = new List<MWSTCodeBookingItem>();

            //Kontrolliste: 200:
            CalculateAdminTurnover(200, periodDates.dateFrom, periodDates.dateTo, ref list);  
            // All eight turnover figures go through the admin overload without a rate, which can
            // add voucher IDs to vouchersIDList.
            CalculateAdminTurnover(205, periodDates.dateFrom, periodDates.dateTo, ref list);         
            CalculateAdminTurnover(220, periodDates.dateFrom, periodDates.dateTo, ref list);
            CalculateAdminTurnover(221, periodDates.dateFrom, periodDates.dateTo, ref list);
            CalculateAdminTurnover(225, periodDates.dateFrom, periodDates.dateTo, ref list);           
            CalculateAdminTurnover(230, periodDates.dateFrom, periodDates.dateTo, ref list);         
            CalculateAdminTurnover(235, periodDates.dateFrom, periodDates.dateTo, ref list);         
            CalculateAdminTurnover(280, periodDates.dateFrom, periodDates.dateTo, ref list);          
           
            // For each rate list, turnover comes first and tax second. The turnover call can add
            // to vouchersIDList; the rate overload for tax leaves it as it is.
            CalculateAdminTurnover(301, periodDates.dateFrom, periodDates.dateTo, percent8, ref list);
            CalculateAdminZiffer(301, periodDates.dateFrom, periodDates.dateTo, percent8, ref list);
            CalculateAdminTurnover(302, periodDates.dateFrom, periodDates.dateTo, percent77, ref list);
            CalculateAdminZiffer(302, periodDates.dateFrom, periodDates.dateTo, percent77, ref list);
            CalculateAdminTurnover(312, periodDates.dateFrom, periodDates.dateTo, percent25, ref list);   
            CalculateAdminZiffer(312, periodDates.dateFrom, periodDates.dateTo, percent25, ref list);
            CalculateAdminTurnover(342, periodDates.dateFrom, periodDates.dateTo, percent37, ref list);
            CalculateAdminZiffer(342, periodDates.dateFrom, periodDates.dateTo, percent37, ref list);
            CalculateAdminTurnover(382, periodDates.dateFrom, periodDates.dateTo, 100, ref list);
            CalculateAdminZiffer(382, periodDates.dateFrom, periodDates.dateTo, 100, ref list);


            // The same turnover-then-tax pairing for lists 311, 341 and 381, which belong to
            // figures 310, 340 and 380.
            CalculateAdminTurnover(311, periodDates.dateFrom, periodDates.dateTo, percent25_2017, ref list);
            CalculateAdminZiffer(311, periodDates.dateFrom, periodDates.dateTo, percent25_2017, ref list);
            CalculateAdminTurnover(341, periodDates.dateFrom, periodDates.dateTo, percent38, ref list);
            CalculateAdminZiffer(341, periodDates.dateFrom, periodDates.dateTo, percent38, ref list);
            CalculateAdminTurnover(381, periodDates.dateFrom, periodDates.dateTo, 100, ref list);
            CalculateAdminZiffer(381, periodDates.dateFrom, periodDates.dateTo, 100, ref list);


            //Kontrolliste: 400:
            CalculateAdminZiffer(400, periodDates.dateFrom, periodDates.dateTo, ref list);
            // The tax figures 405 to 420 use the admin overload without a rate, which records
            // their vouchers as well.
            CalculateAdminZiffer(405, periodDates.dateFrom, periodDates.dateTo, ref list);       
            CalculateAdminZiffer(410, periodDates.dateFrom, periodDates.dateTo, ref list);     
            CalculateAdminZiffer(415, periodDates.dateFrom, periodDates.dateTo, ref list);           
            CalculateAdminZiffer(420, periodDates.dateFrom, periodDates.dateTo, ref list);     
           

            //Kontrolliste: 900:          
            CalculateAdminZiffer(900, periodDates.dateFrom, periodDates.dateTo, ref list);              

            //Kontrolliste: 910:            
            CalculateAdminZiffer(910, periodDates.dateFrom, periodDates.dateTo, ref list);

            return list;          
        }
        #endregion

        #region Properties

        /// <summary>
        /// Name of the file that maps each figure to its booking codes; every lookup in this class
        /// reads its lists from it.
        /// </summary>
        public string XmlFileName
        {
            // The same file name serves every lookup. Changing it redirects all figures, both
            // control lists and the totals derived from them.
            get 
            {
                return "mwst_normal_2018.xml";
            }
        }

        /// <summary>
        /// The setter works apart from LoadData; see the calculationType field for what it leaves
        /// unchanged.
        /// </summary>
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
        /// Setting this changes the period rule that the next helper call uses. MWSTPeriodString,
        /// YearNumber and the stored dates are not updated.
        /// </summary>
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
        /// The setter replaces the shared object. The control lists and SetVouchersClosed then read
        /// the new range, while the figures of an earlier LoadData keep their values.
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

        public string YearNumber
        {
            get { return yearNum; }
            set { yearNum = value; }
        }
         
        /// <summary>
        /// The Calculate methods assign every figure through these properties. Setting a figure
        /// from outside updates none of 289, 299, 399, 479, 500 or 510.
        /// </summary>
        public decimal Ziffer200
        {
            get { return ziffer200; }
            set { ziffer200 = value; }
        }

        public decimal Ziffer205
        {
            get { return ziffer205; }
            set { ziffer205 = value; }
        }

        public decimal Ziffer220
        {
            get { return ziffer220; }
            set { ziffer220 = value; }
        }

        public decimal Ziffer221
        {
            get { return ziffer221; }
            set { ziffer221 = value; }
        }

        public decimal Ziffer225
        {
            get { return ziffer225; }
            set { ziffer225 = value; }
        }

        public decimal Ziffer230
        {
            get { return ziffer230; }
            set { ziffer230 = value; }
        }

        public decimal Ziffer235
        {
            get { return ziffer235; }
            set { ziffer235 = value; }
        }

        public decimal Ziffer280
        {
            get { return ziffer280; }
            set { ziffer280 = value; }
        }

        public decimal Ziffer289
        {
            get { return ziffer289; }
            set { ziffer289 = value; }
        }

        public decimal Ziffer299
        {
            get { return ziffer299; }
            set { ziffer299 = value; }
        }

        public decimal Ziffer300Leistung
        {
            get { return ziffer300Leistung; }
            set { ziffer300Leistung = value; }
        }

        public decimal Ziffer300Steuer
        {
            get { return ziffer300Steuer; }
            set { ziffer300Steuer = value; }
        }

        public decimal Ziffer301Leistung
        {
            get { return ziffer301Leistung; }
            set { ziffer301Leistung = value; }
        }

        public decimal Ziffer301Steuer
        {
            get { return ziffer301Steuer; }
            set { ziffer301Steuer = value; }
        }

        public decimal Ziffer311Leistung
        {
            get { return ziffer311Leistung; }
            set { ziffer311Leistung = value; }
        }

        public decimal Ziffer311Steuer
        {
            get { return ziffer311Steuer; }
            set { ziffer311Steuer = value; }
        }

        public decimal Ziffer341Leistung
        {
            get { return ziffer341Leistung; }
            set { ziffer341Leistung = value; }
        }

        public decimal Ziffer341Steuer
        {
            get { return ziffer341Steuer; }
            set { ziffer341Steuer = value; }
        }

        public decimal Ziffer381Leistung
        {
            get { return ziffer381Leistung; }
            set { ziffer381Leistung = value; }
        }

        public decimal Ziffer381Steuer
        {
            get { return ziffer381Steuer; }
            set { ziffer381Steuer = value; }
        }

        public decimal Ziffer310Leistung
        {
            get { return ziffer310Leistung; }
            set { ziffer310Leistung = value; }
        }

        public decimal Ziffer310Steuer
        {
            get { return ziffer310Steuer; }
            set { ziffer310Steuer= value; }
        }

        public decimal Ziffer340Leistung
        {
            get { return ziffer340Leistung; }
            set { ziffer340Leistung = value; }
        }

        public decimal Ziffer340Steuer
        {
            get { return ziffer340Steuer; }
            set { ziffer340Steuer = value; }
        }

        public decimal Ziffer380Leistung
        {
            get { return ziffer380Leistung; }
            set { ziffer380Leistung = value; }
        }

        public decimal Ziffer380Steuer
        {
            get { return ziffer380Steuer; }
            set { ziffer380Steuer = value; }
        }

        public decimal Ziffer399
        {
            get { return ziffer399; }
            set { ziffer399 = value; }
        }

        public decimal Ziffer400
        {
            get { return ziffer400; }
            set { ziffer400 = value; }
        }

        public decimal Ziffer405
        {
            get { return ziffer405; }
            set { ziffer405 = value; }
        }

        public decimal Ziffer410
        {
            get { return ziffer410; }
            set { ziffer410 = value; }
        }

        public decimal Ziffer415
        {
            get { return ziffer415; }
            set { ziffer415 = value; }
        }

        public decimal Ziffer420
        {
            get { return ziffer420; }
            set { ziffer420 = value; }
        }

        public decimal Ziffer479
        {
            get { return ziffer479; }
            set { ziffer479 = value; }
        }

        /// <summary>
        /// 500 and 510 are only consistent with each other as LoadData sets them; setting one of
        /// them does not clear the other.
        /// </summary>
        public decimal Ziffer500
        {
            get { return ziffer500; }
            set { ziffer500 = value; }
        }

        public decimal Ziffer510
        {
            get { return ziffer510; }
            set { ziffer510 = value; }
        }

        public decimal Ziffer900
        {
            get { return ziffer900; }
            set { ziffer900 = value; }
        }

        public decimal Ziffer910
        {
            get { return ziffer910; }
            set { ziffer910 = value; }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Sums the booked tax for every code mapped to the figure in XmlFileName; a missing
        /// mapping gives 0. With a quarter period, a closed period reads with its own number and an
        /// open one with 0. The whole year (-1) uses the overload without a period. The IDs of the
        /// vouchers found are added to vouchersIDList.
        /// </summary>
        private decimal CalculateZiffer(int ziffer, DateTime dateFrom, DateTime dateTo)
        {
            // Stays 0 when the figure has no code list, so totals built from this figure count it
            // as zero instead of failing.
            decimal sum = 0;
            // The lookup runs on every call. Its result alone decides whether the data layer is
            // asked at all.
            List<int> list = global::MWSTForms.global.CodesListLoader.GetCodesList(ziffer, XmlFileName);
            if (list != null)
            {
                // Example: with mwstPeriod 2 and that period closed, 2 is passed; with it still
                // open, 0 is passed. With mwstPeriod -1, the overload without a period argument is
                // taken.
                if (mwstPeriod != -1)
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                        sum = DataAccess.Buchhaltung.Buchen.NormalZifferCodesSummaries.GetZifferCodesSum(list, dateFrom, dateTo, ref vouchersIDList, mwstPeriod);
                    else
                        sum = DataAccess.Buchhaltung.Buchen.NormalZifferCodesSummaries.GetZifferCodesSum(list, dateFrom, dateTo, ref vouchersIDList, 0);
                else
                    sum = DataAccess.Buchhaltung.Buchen.NormalZifferCodesSummaries.GetZifferCodesSum(list, dateFrom, dateTo, ref vouchersIDList);
            }
            return sum;
        }

        /// <summary>
        /// Like the overload above but limited to codes with the given rate. This overload does not
        /// receive vouchersIDList, so its bookings are not added to the vouchers that
        /// SetPeriodClosed will close.
        /// </summary>
        private decimal CalculateZiffer(int ziffer, DateTime dateFrom, DateTime dateTo, float codeValue)
        {
            decimal sum = 0;
            List<int> list = global::MWSTForms.global.CodesListLoader.GetCodesList(ziffer, XmlFileName);
            if (list != null)
            {
                // YearsSrv is asked on each call, so the closed state is read once per figure, not
                // once per run.
                if (mwstPeriod != -1)
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                        sum = DataAccess.Buchhaltung.Buchen.NormalZifferCodesSummaries.GetZifferCodesSumByCodeValue(list, dateFrom, dateTo, codeValue, mwstPeriod);
                    else
                        sum = DataAccess.Buchhaltung.Buchen.NormalZifferCodesSummaries.GetZifferCodesSumByCodeValue(list, dateFrom, dateTo, codeValue, 0);
                else
                    sum = DataAccess.Buchhaltung.Buchen.NormalZifferCodesSummaries.GetZifferCodesSumByCodeValue(list, dateFrom, dateTo, codeValue);
            }
            return sum;
        }

        /// <summary>
        /// Sums the turnover for the figure's codes at the given rate, with the same period rule
        /// and empty result as CalculateZiffer, and adds the vouchers found to vouchersIDList.
        /// </summary>
        private decimal CalculateTurnover(int ziffer, DateTime dateFrom, DateTime dateTo, float codeValue)
        {
            // Serves every Leistung figure in both methods. In the gross method the caller adds
            // the Steuer afterwards; this method returns the turnover alone.
            decimal sum = 0;
            List<int> list = global::MWSTForms.global.CodesListLoader.GetCodesList(ziffer, XmlFileName);
            if (list != null)
            {
                if (mwstPeriod != -1)
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                        sum = DataAccess.Buchhaltung.Buchen.NormalZifferCodesSummaries.GetZifferCodesTurnoverByCodeValue(list, dateFrom, dateTo, codeValue, ref vouchersIDList, mwstPeriod);
                    else
                        sum = DataAccess.Buchhaltung.Buchen.NormalZifferCodesSummaries.GetZifferCodesTurnoverByCodeValue(list, dateFrom, dateTo, codeValue, ref vouchersIDList, 0);
                else
                    sum = DataAccess.Buchhaltung.Buchen.NormalZifferCodesSummaries.GetZifferCodesTurnoverByCodeValue(list, dateFrom, dateTo, codeValue, ref vouchersIDList);
            }
            return sum;
        }

        /// <summary>
        /// Sums the turnover for the figure's codes at any rate, with the same period rule, and
        /// adds the vouchers found to vouchersIDList.
        /// </summary>
        private decimal CalculateTurnover(int ziffer, DateTime dateFrom, DateTime dateTo)
        {
            // Serves figures 200 to 280, which carry no rate. In the gross method the caller adds
            // CalculateZiffer for the same figure to this result.
            decimal sum = 0;
            List<int> list = global::MWSTForms.global.CodesListLoader.GetCodesList(ziffer, XmlFileName);
            if (list != null)
            {
                if (mwstPeriod != -1)
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                        sum = DataAccess.Buchhaltung.Buchen.NormalZifferCodesSummaries.GetZifferCodesTurnover(list, dateFrom, dateTo, ref vouchersIDList, mwstPeriod);
                    else
                        sum = DataAccess.Buchhaltung.Buchen.NormalZifferCodesSummaries.GetZifferCodesTurnover(list, dateFrom, dateTo, ref vouchersIDList, 0);
                else
                    sum = DataAccess.Buchhaltung.Buchen.NormalZifferCodesSummaries.GetZifferCodesTurnover(list, dateFrom, dateTo, ref vouchersIDList);
            }
            return sum;
        }

        #endregion

        #region Period closed logic:

        /// <summary>
        /// quartal must be digits, such as "2". int.Parse throws on text like "Q2", the
        /// MWSTPeriodString format. A null string passes the empty check below, and int.Parse then
        /// throws on it as well.
        /// </summary>
        public void SetPeriodClosed(string quartal)
        {
            if (quartal != string.Empty)
            {
                // The string must hold the period number; int.Parse throws on anything else, and
                // the empty string leaves everything untouched. The vouchers are marked first,
                // then the year period is closed.
                int mwst_period = int.Parse(quartal);

                // The unparsed string goes to SetVouchersClosed, while its parsed number goes to
                // CloseYearPeriod.
                SetVouchersClosed(quartal);
                YearsSrv.CloseYearPeriod(mwst_period);
            }
        }

        /// <summary>
        /// Marks every voucher gathered in vouchersIDList as closed for the given period, within
        /// the current period dates. The list holds only what the last LoadData (and any admin
        /// control list built since) collected, so LoadData must run first for the same period.
        /// </summary>
        private void SetVouchersClosed(string period)
        {
            // In this class the only caller is SetPeriodClosed, which has already rejected an
            // empty string.
            if (period != string.Empty)
            {
                // Passes the whole gathered list together with the stored range. If LoadData has
                // not run yet, vouchersIDList is still null at this point.
                CommonVouchersManagement.SetVouchersAsClosed(vouchersIDList, period, periodDates.dateFrom, periodDates.dateTo);
            }
        }
        #endregion

        #region GetKontrolliste
        /// <summary>
        /// The control-list helpers follow the same period rule as the sum helpers: the period
        /// number if closed, 0 if open, and no period for the whole year. A figure with no code
        /// list adds nothing.
        /// </summary>
        private void FillMWSTKontrolliste(int ziffer, DateTime dateFrom, DateTime dateTo, ref List<MWSTCodeBookingItem> list)
        {
            // Serves 400 to 420, 900 and 910. isBruttoCalculation and the figure number go to the
            // manager along with the codes.
            List<int> zifferList = global::MWSTForms.global.CodesListLoader.GetCodesList(ziffer, XmlFileName);
            if (zifferList != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                        KontrollisteNormalManager.GetKontrollisteMWSTBookings(zifferList, dateFrom, dateTo, ref list, isBruttoCalculation, mwstPeriod, ziffer);
                    else
                        KontrollisteNormalManager.GetKontrollisteMWSTBookings(zifferList, dateFrom, dateTo, ref list, isBruttoCalculation, 0, ziffer);
                }
                else
                    KontrollisteNormalManager.GetKontrollisteMWSTBookings(zifferList, dateFrom, dateTo, ref list, isBruttoCalculation, ziffer);
            }
        }

        /// <summary>
        /// Within this class it is called only for list 382, with code value 100.
        /// </summary>
        private void FillMWSTKontrolliste(int ziffer, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<MWSTCodeBookingItem> list)
        {
            List<int> zifferList = global::MWSTForms.global.CodesListLoader.GetCodesList(ziffer, XmlFileName);
            if (zifferList != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                        KontrollisteNormalManager.GetKontrollisteMWSTBookingsByCodeValue(zifferList, dateFrom, dateTo, codeValue, ref list, isBruttoCalculation, mwstPeriod, ziffer);
                    else
                        KontrollisteNormalManager.GetKontrollisteMWSTBookingsByCodeValue(zifferList, dateFrom, dateTo, codeValue, ref list, isBruttoCalculation, 0, ziffer);
                }
                else
                    KontrollisteNormalManager.GetKontrollisteMWSTBookingsByCodeValue(zifferList, dateFrom, dateTo, codeValue, ref list, isBruttoCalculation, ziffer);
            }
        }

        /// <summary>
        /// Serves figures 200 to 280, which are read at any rate.
        /// </summary>
        private void FillKontrollisteTurnover(int ziffer, DateTime dateFrom, DateTime dateTo, ref List<MWSTCodeBookingItem> list)
        {
            List<int> zifferList = global::MWSTForms.global.CodesListLoader.GetCodesList(ziffer, XmlFileName);
            if (zifferList != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                        KontrollisteNormalManager.GetKontrollisteTurnoverBookings(zifferList, dateFrom, dateTo, ref list, isBruttoCalculation, mwstPeriod, ziffer);
                    else
                        KontrollisteNormalManager.GetKontrollisteTurnoverBookings(zifferList, dateFrom, dateTo, ref list, isBruttoCalculation, 0, ziffer);
                }
                else
                    KontrollisteNormalManager.GetKontrollisteTurnoverBookings(zifferList, dateFrom, dateTo, ref list, isBruttoCalculation, ziffer);
            }
        }
   
        /// <summary>
        /// Serves each rate list, with the same rate value the figure sums use for that list.
        /// </summary>
        private void FillKontrollisteTurnover(int ziffer, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<MWSTCodeBookingItem> list)
        {
            List<int> zifferList = global::MWSTForms.global.CodesListLoader.GetCodesList(ziffer, XmlFileName);
            if (zifferList != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                        KontrollisteNormalManager.GetKontrollisteTurnoverBookingsByCodeValue(zifferList, dateFrom, dateTo, codeValue, ref list, isBruttoCalculation, mwstPeriod, ziffer);
                    else
                        KontrollisteNormalManager.GetKontrollisteTurnoverBookingsByCodeValue(zifferList, dateFrom, dateTo, codeValue, ref list, isBruttoCalculation, 0, ziffer);
                }
                else
                    KontrollisteNormalManager.GetKontrollisteTurnoverBookingsByCodeValue(zifferList, dateFrom, dateTo, codeValue, ref list, isBruttoCalculation, ziffer);
            }
        }
        #endregion

        #region AminKontrolliste
        /// <summary>
        /// Adds one entry per figure and code to the admin list, and records the vouchers in
        /// vouchersIDList.
        /// </summary>
        private void CalculateAdminZiffer(int ziffer, DateTime dateFrom, DateTime dateTo, ref List<MWSTCodeBookingItem> list)
        {
            // Serves 400 to 420, 900 and 910. Each call may extend vouchersIDList, which
            // SetPeriodClosed later reads.
            List<int> zifferList = global::MWSTForms.global.CodesListLoader.GetCodesList(ziffer, XmlFileName);
            if (zifferList != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                        AdminKontrollisteNormalManager.GetZifferCodesSum(ziffer, zifferList, dateFrom, dateTo, ref vouchersIDList, mwstPeriod, ref list);
                    else
                        AdminKontrollisteNormalManager.GetZifferCodesSum(ziffer, zifferList, dateFrom, dateTo, ref vouchersIDList, 0, ref list);
                }
                else
                    AdminKontrollisteNormalManager.GetZifferCodesSum(ziffer, zifferList, dateFrom, dateTo, ref vouchersIDList, ref list);
            }
        }

        /// <summary>
        /// Rate-limited version; like CalculateZiffer with a rate, it does not touch
        /// vouchersIDList.
        /// </summary>
        private void CalculateAdminZiffer(int ziffer, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<MWSTCodeBookingItem> list)
        {
            // Called right after the matching turnover call for each rate list in
            // GetAdminKontrolliste.
            List<int> zifferList = global::MWSTForms.global.CodesListLoader.GetCodesList(ziffer, XmlFileName);
            if (zifferList != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                        AdminKontrollisteNormalManager.GetZifferCodesSumByCodeValue(ziffer, zifferList, dateFrom, dateTo, codeValue, mwstPeriod, ref list);
                    else
                        AdminKontrollisteNormalManager.GetZifferCodesSumByCodeValue(ziffer, zifferList, dateFrom, dateTo, codeValue, 0, ref list);
                }
                else
                    AdminKontrollisteNormalManager.GetZifferCodesSumByCodeValue(ziffer, zifferList, dateFrom, dateTo, codeValue, ref list);
            }
        }

        /// <summary>
        /// Admin turnover for one rate; the vouchers found are added to vouchersIDList.
        /// </summary>
        private void CalculateAdminTurnover(int ziffer, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<MWSTCodeBookingItem> list)
        {
            // Each call pairs with the rate overload of CalculateAdminZiffer for the same list and
            // rate value.
            List<int> zifferList = global::MWSTForms.global.CodesListLoader.GetCodesList(ziffer, XmlFileName);
            if (zifferList != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                        AdminKontrollisteNormalManager.GetZifferCodesTurnoverByCodeValue(ziffer, zifferList, dateFrom, dateTo, codeValue, ref vouchersIDList, mwstPeriod, ref list);
                    else
                        AdminKontrollisteNormalManager.GetZifferCodesTurnoverByCodeValue(ziffer, zifferList, dateFrom, dateTo, codeValue, ref vouchersIDList, 0, ref list);
                }
                else
                    AdminKontrollisteNormalManager.GetZifferCodesTurnoverByCodeValue(ziffer, zifferList, dateFrom, dateTo, codeValue, ref vouchersIDList, ref list);
            }
        }

        /// <summary>
        /// Admin turnover at any rate; the vouchers found are added to vouchersIDList.
        /// </summary>
        private void CalculateAdminTurnover(int ziffer, DateTime dateFrom, DateTime dateTo, ref List<MWSTCodeBookingItem> list)
        {
            // Serves figures 200 to 280 in GetAdminKontrolliste.
            List<int> zifferList = global::MWSTForms.global.CodesListLoader.GetCodesList(ziffer, XmlFileName);
            if (zifferList != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                        AdminKontrollisteNormalManager.GetZifferCodesTurnover(ziffer, zifferList, dateFrom, dateTo, ref vouchersIDList, mwstPeriod, ref list);
                    else
                        AdminKontrollisteNormalManager.GetZifferCodesTurnover(ziffer, zifferList, dateFrom, dateTo, ref vouchersIDList, 0, ref list);
                }
                else
                    AdminKontrollisteNormalManager.GetZifferCodesTurnover(ziffer, zifferList, dateFrom, dateTo, ref vouchersIDList, ref list);
            }
        }
        #endregion
    }
}
