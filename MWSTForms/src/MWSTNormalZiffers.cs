/*
 * Computes a fixed set of numbered decimal totals (the Ziffer properties) for a date range from
 * bookings, and builds booking lists that back those totals. LoadData records the range, the
 * period number and the brutto/netto mode, derives the period label and year text through
 * SetPeriod, then runs CalculateZiffersNetto or CalculateZiffersBrutto. Each total comes from a
 * private helper that looks up the codes for one number in mwst_normal.xml through
 * CodesListLoader. For a period other than -1, the helper passes the period number to
 * NormalZifferCodesSummaries only when YearsSrv reports that period closed. The turnover helpers
 * share vouchersIDList by reference, and SetPeriodClosed later hands that list to
 * CommonVouchersManagement, so LoadData must run before it. GetKontrolliste and
 * GetAdminKontrolliste reuse the stored dates to fill a list of MWSTCodeBookingItem through the
 * Kontrolliste managers.
 */
using System;
using System.Collections.Generic;
using MWSTForms.global;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Buchhaltung.MWST;
using System.Runtime.ExceptionServices;
using System.Security;

namespace MWSTForms
{
    /// <summary>
    /// Holds the results of the last LoadData call in plain fields exposed through get/set
    /// properties. Nothing recomputes them when a property is set, so a caller that changes the
    /// dates or the period must call LoadData again to get matching totals.
    /// </summary>
    class MWSTNormalZiffers : RENBEZANormalZiffers
    {
        /// <summary>
        /// Rate values passed as codeValue to the ByCodeValue helpers, each paired with fixed
        /// numbers in the Calculate and Kontrolliste methods, for example percent76 with 300 and
        /// percent8 with 301. All but percent8 are parsed with Formater.nfi as the format provider.
        /// </summary>
        private float percent76 = float.Parse("7.6", Formater.nfi);
        /// <summary>
        /// Parsed with the current culture and no format provider; as a whole number it has no
        /// decimal separator to interpret.
        /// </summary>
        private float percent8 = float.Parse("8");
        private float percent24 = float.Parse("2.4", Formater.nfi);
        private float percent25 = float.Parse("2.5", Formater.nfi);
        private float percent36 = float.Parse("3.6", Formater.nfi);
        private float percent38 = float.Parse("3.8", Formater.nfi);

        //private variables
        bool isBruttoCalculation;
        /// <summary>
        /// A value of -1 treats the whole range as one span: SetPeriod labels it Q1-4, and every
        /// helper then calls the overload that takes no period argument.
        /// </summary>
        private int mwstPeriod;
        /// <summary>
        /// Set to "B" or "N" by LoadData and empty until then; setting it through CalculationType
        /// does not change which Calculate method LoadData runs.
        /// </summary>
        private string calculationType = String.Empty;
        private string mwstPeriodString = String.Empty;
        /// <summary>
        /// Shared date range. GetKontrolliste, GetAdminKontrolliste and SetVouchersClosed read it
        /// instead of taking dates, so they reflect the last LoadData or SetPeriod call.
        /// </summary>
        private DatePeriod periodDates = new DatePeriod();
        private string yearNum = String.Empty;
        /// <summary>
        /// Null until LoadData creates a fresh list. The turnover, sum and admin helpers pass it by
        /// ref to the summary calls, and SetVouchersClosed later passes on whatever it then holds.
        /// </summary>
        List<int> vouchersIDList;
        /// <summary>
        /// Backing fields for the Ziffer properties; all stay 0 until one of the Calculate methods
        /// runs.
        /// </summary>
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
        /// <summary>
        /// Leistung/Steuer pairs hold, for one rate, the turnover figure and the sum figure
        /// computed with the same codes and codeValue.
        /// </summary>
        private decimal ziffer301Leistung;
        private decimal ziffer300Leistung;
        private decimal ziffer311Leistung;
        private decimal ziffer341Leistung;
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
        private decimal ziffer399;
        private decimal ziffer400;
        private decimal ziffer405;
        private decimal ziffer410;
        private decimal ziffer415;
        private decimal ziffer420;
        private decimal ziffer479;
        private decimal ziffer500;
        private decimal ziffer510;
        private decimal ziffer900;
        private decimal ziffer910;

        //constructors
        public MWSTNormalZiffers()
        {
        }

        //function for setting the period
        public void SetPeriod(int mwstPeriod, DateTime dateFrom, DateTime dateTo)
        {
            // Stored before any label is built, because every helper later branches on this value.
            this.mwstPeriod = mwstPeriod;

            //set the string
            if (mwstPeriod != -1)
            {
                // The quarter label follows the month of dateTo only. A range from month 1 to
                // month 5 gets Q2. DateTime.Month is always 1 to 12 and the four ranges do not
                // overlap, so exactly one branch assigns.
                if (dateTo.Month >= 1 && dateTo.Month <= 3)
                {
                    mwstPeriodString = "Q1";
                }
                if (dateTo.Month >= 4 && dateTo.Month <= 6)
                {
                    mwstPeriodString = "Q2";
                }
                if (dateTo.Month >= 7 && dateTo.Month <= 9)
                {
                    mwstPeriodString = "Q3";
                }
                if (dateTo.Month >= 10 && dateTo.Month <= 12)
                {
                    mwstPeriodString = "Q4";
                }
            }
            else
            {
                // A period of -1 gives the label Q1-4, whatever the months of the range.
                mwstPeriodString = String.Format("Q{0}", "1-4");
            }

            //set the dates when mwst are calculatet
            periodDates.dateFrom = dateFrom;
            periodDates.dateTo = dateTo;

            //set the year string
            if (periodDates.dateFrom.Year == periodDates.dateTo.Year)
            {
                // When both ends fall in the same year the text is that single year. A range
                // across two years gives "fromYear-toYear", for example the start year, a hyphen
                // and the end year.
                yearNum = periodDates.dateTo.Year.ToString();
            }
            else
            {
                yearNum = String.Format("{0}-{1}", periodDates.dateFrom.Year.ToString(), periodDates.dateTo.Year.ToString());
            }
        }

        //the main method that calculates the values
        public void LoadData(DateTime dateFrom, DateTime dateTo, bool isBruttoCalculation, int mwstPeriod)
        {
            // A new list on each run, so voucher IDs from an earlier range are not carried into
            // the next SetPeriodClosed.
            vouchersIDList = new List<int>();

            this.periodDates.dateFrom = dateFrom;
            this.periodDates.dateTo = dateTo;
            this.isBruttoCalculation = isBruttoCalculation;

            // "B" for brutto and "N" for netto. The same flag then chooses the Calculate method
            // and is passed to the Kontrolliste managers in later list calls.
            if (isBruttoCalculation)
                calculationType = "B";
            else
                calculationType = "N";

            //set the variables
            SetPeriod(mwstPeriod, dateFrom, dateTo);

            //batch
            if (isBruttoCalculation)
            {
                // SetPeriod must already have stored mwstPeriod here, because each helper reads it
                // to pick the overload.
                CalculateZiffersBrutto(dateFrom, dateTo);
            }
            else
            {
                CalculateZiffersNetto(dateFrom, dateTo);
            }

        }

        //Calculate Ziffers for Netto calculation
        public void CalculateZiffersNetto(DateTime dateFrom, DateTime dateTo)
        {
            //netto calculation
                Ziffer200 = CalculateTurnover(200, dateFrom, dateTo);
                // Netto mode uses only the turnover for the numbers 200 to 280.
                Ziffer205 = CalculateTurnover(205, dateFrom, dateTo);
                Ziffer220 = CalculateTurnover(220, dateFrom, dateTo);
                Ziffer221 = CalculateTurnover(221, dateFrom, dateTo);
                Ziffer225 = CalculateTurnover(225, dateFrom, dateTo);
                Ziffer230 = CalculateTurnover(230, dateFrom, dateTo);
                // 235 is negated, so a turnover of 100 becomes -100 and lowers Ziffer289 by 100.
                Ziffer235 = CalculateTurnover(235, dateFrom, dateTo) * -1;
                Ziffer280 = CalculateTurnover(280, dateFrom, dateTo);
                // Order matters, because 289 and 299 read the properties assigned above. Example:
                // 200 = 1000, 220 = 300 and a raw 235 of 100 give 289 = 300 - 100 = 200 and 299 =
                // 1000 - 200 = 800.
                Ziffer289 = Ziffer220 + Ziffer221 + Ziffer225 + Ziffer230 + Ziffer235 + Ziffer280;
                Ziffer299 = Ziffer200 - Ziffer289;

                //2013
                Ziffer300Leistung = CalculateTurnover(300, dateFrom, dateTo, percent76);
                // Each rate's Leistung is the turnover and its Steuer is the sum for the same
                // codes and codeValue.
                Ziffer300Steuer = CalculateZiffer(300, dateFrom, dateTo, percent76);
                Ziffer301Leistung = CalculateTurnover(301, dateFrom, dateTo, percent8);
                Ziffer301Steuer = CalculateZiffer(301, dateFrom, dateTo, percent8);
                Ziffer311Leistung = CalculateTurnover(311, dateFrom, dateTo, percent25);
                Ziffer311Steuer = CalculateZiffer(311, dateFrom, dateTo, percent25);
                Ziffer341Leistung = CalculateTurnover(341, dateFrom, dateTo, percent38);
                Ziffer341Steuer = CalculateZiffer(341, dateFrom, dateTo, percent38);
                // 381 and 380 pass 100 as codeValue instead of one of the percent fields.
                Ziffer381Leistung = CalculateTurnover(381, dateFrom, dateTo, 100);
                Ziffer381Steuer = CalculateZiffer(381, dateFrom, dateTo, 100);
                Ziffer310Leistung = CalculateTurnover(310, dateFrom, dateTo, percent24);
                Ziffer310Steuer = CalculateZiffer(310, dateFrom, dateTo, percent24);
                Ziffer340Leistung = CalculateTurnover(340, dateFrom, dateTo, percent36);
                Ziffer340Steuer = CalculateZiffer(340, dateFrom, dateTo, percent36);
                Ziffer380Leistung = CalculateTurnover(380, dateFrom, dateTo, 100);
                Ziffer380Steuer = CalculateZiffer(380, dateFrom, dateTo, 100);
                // Adds the Steuer figure of all eight rate numbers. The Leistung figures do not
                // enter it.
                Ziffer399 = Ziffer301Steuer + Ziffer311Steuer + Ziffer341Steuer + Ziffer381Steuer + Ziffer300Steuer + Ziffer310Steuer +
                           Ziffer340Steuer + Ziffer380Steuer;


                // The numbers 400 to 420 use the sum overload without a rate.
                Ziffer400 = CalculateZiffer(400, dateFrom, dateTo);
                Ziffer405 = CalculateZiffer(405, dateFrom, dateTo);
                Ziffer410 = CalculateZiffer(410, dateFrom, dateTo);
                // 415 and 420 are stored negated and then subtracted in 479, so their raw sums add
                // to it. Example: 400 = 80 and a raw 415 of 20 give Ziffer415 = -20 and 479 = 80 +
                // 20 = 100.
                Ziffer415 = (-1) * CalculateZiffer(415, dateFrom, dateTo);
                Ziffer420 = (-1) * CalculateZiffer(420, dateFrom, dateTo);
                Ziffer479 = Ziffer400 + Ziffer405 + Ziffer410 - Ziffer415 - Ziffer420;

                // At most one of 500 and 510 is non-zero. 399 = 700 and 479 = 100 give 500 = 600
                // and 510 = 0. With 479 = 900 instead, 500 = 0 and 510 = 200. Equal values give 0
                // for both.
                Ziffer500 = (Ziffer399 - Ziffer479) > 0 ? (Ziffer399 - Ziffer479) : 0;
                Ziffer510 = (Ziffer399 - Ziffer479) < 0 ? (Ziffer399 - Ziffer479) * (-1) : 0;

                // 900 and 910 are plain sums and take no part in 479, 500 or 510.
                Ziffer900 = CalculateZiffer(900, dateFrom, dateTo);
                Ziffer910 = CalculateZiffer(910, dateFrom, dateTo);
        }

        //Calculate Ziffers for Brutto calculation
        public void CalculateZiffersBrutto(DateTime dateFrom, DateTime dateTo)
        {
            //brutto calculation
                Ziffer200 = CalculateTurnover(200, dateFrom, dateTo) + CalculateZiffer(200, dateFrom, dateTo);
                // Brutto mode adds the sum to the turnover for each of the numbers 200 to 280, so
                // a turnover of 1000 with a sum of 76 gives 1076.
                Ziffer205 = CalculateTurnover(205, dateFrom, dateTo) + CalculateZiffer(205, dateFrom, dateTo);
                Ziffer220 = CalculateTurnover(220, dateFrom, dateTo) + CalculateZiffer(220, dateFrom, dateTo);
                Ziffer221 = CalculateTurnover(221, dateFrom, dateTo) + CalculateZiffer(221, dateFrom, dateTo);
                Ziffer225 = CalculateTurnover(225, dateFrom, dateTo) + CalculateZiffer(225, dateFrom, dateTo);
                Ziffer230 = CalculateTurnover(230, dateFrom, dateTo) + CalculateZiffer(230, dateFrom, dateTo);
                // The whole brutto figure of 235 is negated, as in netto mode, before 289 adds it.
                Ziffer235 = (CalculateTurnover(235, dateFrom, dateTo) + CalculateZiffer(235, dateFrom, dateTo)) *(-1);
                Ziffer280 = CalculateTurnover(280, dateFrom, dateTo) + CalculateZiffer(280, dateFrom, dateTo);
                Ziffer289 = Ziffer220 + Ziffer221 + Ziffer225 + Ziffer230 + Ziffer235 + Ziffer280;
                Ziffer299 = Ziffer200 - Ziffer289;

                //2013
                Ziffer300Steuer = CalculateZiffer(300, dateFrom, dateTo, percent76);
                // Steuer is computed first because Leistung adds it: a turnover of 1000 and a
                // Steuer of 76 give a Leistung of 1076.
                Ziffer300Leistung = CalculateTurnover(300, dateFrom, dateTo, percent76) + Ziffer300Steuer;
                Ziffer301Steuer = CalculateZiffer(301, dateFrom, dateTo, percent8);
                Ziffer301Leistung = CalculateTurnover(301, dateFrom, dateTo, percent8) + Ziffer301Steuer;
                Ziffer311Steuer = CalculateZiffer(311, dateFrom, dateTo, percent25);
                Ziffer311Leistung = CalculateTurnover(311, dateFrom, dateTo, percent25) + Ziffer311Steuer;
                Ziffer341Steuer = CalculateZiffer(341, dateFrom, dateTo, percent38);
                Ziffer341Leistung = CalculateTurnover(341, dateFrom, dateTo, percent38) + Ziffer341Steuer;
                Ziffer381Steuer = CalculateZiffer(381, dateFrom, dateTo, 100);
                // For 381, and for 380 below, Leistung is the turnover alone, without the Steuer
                // added.
                Ziffer381Leistung = CalculateTurnover(381, dateFrom, dateTo, 100);
                Ziffer310Steuer = CalculateZiffer(310, dateFrom, dateTo, percent24);
                Ziffer310Leistung = CalculateTurnover(310, dateFrom, dateTo, percent24) + Ziffer310Steuer;
                Ziffer340Steuer = CalculateZiffer(340, dateFrom, dateTo, percent36);
                Ziffer340Leistung = CalculateTurnover(340, dateFrom, dateTo, percent36) + Ziffer340Steuer;
                Ziffer380Steuer = CalculateZiffer(380, dateFrom, dateTo, 100);
                Ziffer380Leistung = CalculateTurnover(380, dateFrom, dateTo, 100);

                // The Steuer figures come from the same CalculateZiffer calls as in netto mode, so
                // 399 and the figures after it follow the same rules.
                Ziffer399 = Ziffer301Steuer + Ziffer311Steuer + Ziffer341Steuer + Ziffer381Steuer + Ziffer300Steuer + Ziffer310Steuer +
                            Ziffer340Steuer + Ziffer380Steuer;

                Ziffer400 = CalculateZiffer(400, dateFrom, dateTo);
                Ziffer405 = CalculateZiffer(405, dateFrom, dateTo);
                Ziffer410 = CalculateZiffer(410, dateFrom, dateTo);
                // As in netto mode, 415 and 420 are negated and then subtracted, so their raw sums
                // add to 479.
                Ziffer415 = (-1) * CalculateZiffer(415, dateFrom, dateTo);
                Ziffer420 = (-1) * CalculateZiffer(420, dateFrom, dateTo);
                Ziffer479 = Ziffer400 + Ziffer405 + Ziffer410 - Ziffer415 - Ziffer420;

                // diff only decides the branch. Each branch recomputes 399 - 479, which gives the
                // same value.
                decimal diff = Ziffer399 - Ziffer479;

                // Convert.ToDecimal(0) is simply decimal zero. The outcome matches the netto rule,
                // where only one of 500 and 510 can be positive.
                Ziffer500 = diff > 0 ? Ziffer399 - Ziffer479 : Convert.ToDecimal(0);
                Ziffer510 = diff < 0 ? (Ziffer399 - Ziffer479) * -1 : Convert.ToDecimal(0);

                // 900 and 910 are computed the same way in both modes.
                Ziffer900 = CalculateZiffer(900, dateFrom, dateTo);
                Ziffer910 = CalculateZiffer(910, dateFrom, dateTo);
        }

        //returns a list with all codes that are booked
        public List<MWSTCodeBookingItem> GetKontrolliste()
        {
            // Built fresh on each call and passed by ref to each Fill helper in the order below,
            // so entries for one number come before the next.
            List<MWSTCodeBookingItem> list = new List<MWSTCodeBookingItem>();

            // Reads the stored periodDates rather than taking dates, so the list matches the last
            // LoadData or SetPeriod call.
            FillKontrollisteTurnover(200, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            FillKontrollisteTurnover(205, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            FillKontrollisteTurnover(220, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            FillKontrollisteTurnover(225, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            FillKontrollisteTurnover(230, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            FillKontrollisteTurnover(235, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            FillKontrollisteTurnover(280, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);

            // Rate numbers go through the overload that takes codeValue, with the same percent
            // field the Calculate methods use for that number.
            FillKontrollisteTurnover(300, this.periodDates.dateFrom, this.periodDates.dateTo, percent76, ref list);
            FillKontrollisteTurnover(301, this.periodDates.dateFrom, this.periodDates.dateTo, percent8, ref list);
            FillKontrollisteTurnover(311, this.periodDates.dateFrom, this.periodDates.dateTo, percent25, ref list);
            FillKontrollisteTurnover(341, this.periodDates.dateFrom, this.periodDates.dateTo, percent38, ref list);
            FillKontrollisteTurnover(381, this.periodDates.dateFrom, this.periodDates.dateTo, 100, ref list);
            // 381 is the only rate number listed here for sum bookings as well as turnover
            // bookings.
            FillMWSTKontrolliste(381, this.periodDates.dateFrom, this.periodDates.dateTo, 100, ref list);

            FillKontrollisteTurnover(310, this.periodDates.dateFrom, this.periodDates.dateTo, percent24, ref list);
            FillKontrollisteTurnover(340, this.periodDates.dateFrom, this.periodDates.dateTo, percent36, ref list);
            FillKontrollisteTurnover(380, this.periodDates.dateFrom, this.periodDates.dateTo, 100, ref list);

            // The numbers without a rate go through the sum overload that takes no codeValue.
            FillMWSTKontrolliste(400, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            FillMWSTKontrolliste(405, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            FillMWSTKontrolliste(410, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            FillMWSTKontrolliste(415, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            FillMWSTKontrolliste(420, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            FillMWSTKontrolliste(900, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            FillMWSTKontrolliste(910, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);

            return list;
        }

        //returns a list with all codes that are booked for admin
        public List<MWSTCodeBookingItem> GetAdminKontrolliste()
        {
            // Unlike GetKontrolliste, this lists a turnover and a sum entry for every rate number
            // and includes 221.
            List<MWSTCodeBookingItem> list = new List<MWSTCodeBookingItem>();

            // The turnover admin helpers pass vouchersIDList by ref, so calling this after
            // LoadData may change the list that SetPeriodClosed later hands on.
            CalculateAdminTurnover(200, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            CalculateAdminTurnover(205, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            CalculateAdminTurnover(220, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            CalculateAdminTurnover(221, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            CalculateAdminTurnover(225, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            CalculateAdminTurnover(230, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            CalculateAdminTurnover(235, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            CalculateAdminTurnover(280, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);

            CalculateAdminTurnover(300, this.periodDates.dateFrom, this.periodDates.dateTo, percent76, ref list);
            CalculateAdminZiffer(300, this.periodDates.dateFrom, this.periodDates.dateTo, percent76, ref list);
            CalculateAdminTurnover(301, this.periodDates.dateFrom, this.periodDates.dateTo, percent8, ref list);
            CalculateAdminZiffer(301, this.periodDates.dateFrom, this.periodDates.dateTo, percent8, ref list);
            CalculateAdminTurnover(311, this.periodDates.dateFrom, this.periodDates.dateTo, percent25, ref list);
            CalculateAdminZiffer(311, this.periodDates.dateFrom, this.periodDates.dateTo, percent25, ref list);
            CalculateAdminTurnover(341, this.periodDates.dateFrom, this.periodDates.dateTo, percent38, ref list);
            CalculateAdminZiffer(341, this.periodDates.dateFrom, this.periodDates.dateTo, percent38, ref list);
            CalculateAdminTurnover(381, this.periodDates.dateFrom, this.periodDates.dateTo, 100, ref list);
            CalculateAdminZiffer(381, this.periodDates.dateFrom, this.periodDates.dateTo, 100, ref list);

            CalculateAdminTurnover(310, this.periodDates.dateFrom, this.periodDates.dateTo, percent24, ref list);
            CalculateAdminZiffer(310, this.periodDates.dateFrom, this.periodDates.dateTo, percent24, ref list);
            CalculateAdminTurnover(340, this.periodDates.dateFrom, this.periodDates.dateTo, percent36, ref list);
            CalculateAdminZiffer(340, this.periodDates.dateFrom, this.periodDates.dateTo, percent36, ref list);
            CalculateAdminTurnover(380, this.periodDates.dateFrom, this.periodDates.dateTo, 100, ref list);
            CalculateAdminZiffer(380, this.periodDates.dateFrom, this.periodDates.dateTo, 100, ref list);

            CalculateAdminZiffer(400, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            CalculateAdminZiffer(405, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            CalculateAdminZiffer(410, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            CalculateAdminZiffer(415, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            CalculateAdminZiffer(420, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            CalculateAdminZiffer(900, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);
            CalculateAdminZiffer(910, this.periodDates.dateFrom, this.periodDates.dateTo, ref list);

            return list;
        }

        //property
        public string XmlFileName
        {
            get
            {
                // Every CodesListLoader lookup in this class passes this name, so the code lists
                // for all numbers come from this one file.
                return "mwst_normal.xml";
            }
        }

        //Properties
        public String CalculationType
        {
            get { return calculationType; }
            set { calculationType = value; }
        }

        /// <summary>
        /// Setting this directly does not update MWSTPeriodString or the dates; SetPeriod sets both
        /// together.
        /// </summary>
        public int MWSTPeriod
        {
            get { return mwstPeriod; }
            set { mwstPeriod = value; }
        }

        /// <summary>
        /// After SetPeriod this is one of Q1 to Q4, or Q1-4 for period -1; it is empty before
        /// SetPeriod runs.
        /// </summary>
        public String MWSTPeriodString
        {
            get { return mwstPeriodString; }
            set { mwstPeriodString = value; }
        }

        /// <summary>
        /// Replacing this object changes the dates that GetKontrolliste, GetAdminKontrolliste and
        /// SetVouchersClosed read.
        /// </summary>
        public DatePeriod MWSTPeriodDates
        {
            get { return periodDates; }
            set { periodDates = value; }
        }

        /// <summary>
        /// After SetPeriod this is either a single year or "fromYear-toYear".
        /// </summary>
        public String YearNumber
        {
            get { return yearNum; }
            set { yearNum = value; }
        }
 
        /// <summary>
        /// In brutto mode this includes the sum as well as the turnover.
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

        /// <summary>
        /// After a calculation this holds the negated figure.
        /// </summary>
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

        /// <summary>
        /// Derived in the Calculate methods from 220 to 280. Setting it does not change Ziffer299.
        /// </summary>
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
            set { ziffer310Steuer = value; }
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

        /// <summary>
        /// The sum of the eight Steuer figures; setting it does not update 500 or 510.
        /// </summary>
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
        /// <summary>
        /// After a calculation this holds the negated sum, which 479 subtracts.
        /// </summary>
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
        /// Non-negative after a calculation, and zero whenever Ziffer510 is positive.
        /// </summary>
        public decimal Ziffer500
        {
            get { return ziffer500; }
            set { ziffer500 = value; }
        }

        /// <summary>
        /// Non-negative after a calculation, holding the amount by which 479 exceeds 399.
        /// </summary>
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

        //private
        private decimal CalculateZiffer(int ziffer, DateTime dateFrom, DateTime dateTo)
        {
            decimal result = new decimal(0);
            List<int> codes;

            // A null code list skips the query entirely, and the result stays 0.
            codes = CodesListLoader.GetCodesList(ziffer, XmlFileName);

            if (codes != null)
            {
                // Period -1 uses the overload without a period. Otherwise the period number is
                // passed only when YearsSrv.IsYearPeriodClosed reports it closed, and 0 is passed
                // for an open period. Every helper below uses this same three-way pattern.
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        result = NormalZifferCodesSummaries.GetZifferCodesSum(codes, dateFrom, dateTo,ref vouchersIDList, mwstPeriod);
                    }
                    else
                    {
                        result = NormalZifferCodesSummaries.GetZifferCodesSum(codes, dateFrom, dateTo, ref vouchersIDList, 0);
                    }
                }
                else
                {
                    result = NormalZifferCodesSummaries.GetZifferCodesSum(codes, dateFrom, dateTo, ref vouchersIDList);
                }

            }

            return result;
        }

        /// <summary>
        /// Same branching through the ByCodeValue sum call, which also receives the rate. This
        /// overload passes no vouchersIDList.
        /// </summary>
        private decimal CalculateZiffer(int ziffer, DateTime dateFrom, DateTime dateTo, float codeValue)
        {
            decimal result = new decimal(0);
            List<int> codes;

            codes = CodesListLoader.GetCodesList(ziffer, XmlFileName);

            if (codes != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        result = NormalZifferCodesSummaries.GetZifferCodesSumByCodeValue(codes, dateFrom, dateTo, codeValue, mwstPeriod);
                    }
                    else
                    {
                        result = NormalZifferCodesSummaries.GetZifferCodesSumByCodeValue(codes, dateFrom, dateTo, codeValue, 0);
                    }
                }
                else
                {
                    result = NormalZifferCodesSummaries.GetZifferCodesSumByCodeValue(codes, dateFrom, dateTo, codeValue);
                }
            }

            return result;
        }

        /// <summary>
        /// Turnover for one rate. The codes come from the same file, codeValue selects the rate,
        /// and vouchersIDList goes along by ref.
        /// </summary>
        private decimal CalculateTurnover(int ziffer, DateTime dateFrom, DateTime dateTo, float codeValue)
        {
            decimal result = new decimal(0);
            List<int> codes;

            codes = CodesListLoader.GetCodesList(ziffer,XmlFileName);

            if (codes != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        result = NormalZifferCodesSummaries.GetZifferCodesTurnoverByCodeValue(codes, dateFrom, dateTo, codeValue,ref vouchersIDList, mwstPeriod);
                    }
                    else
                    {
                        result = NormalZifferCodesSummaries.GetZifferCodesTurnoverByCodeValue(codes, dateFrom, dateTo, codeValue, ref vouchersIDList, 0);
                    }
                }
                else
                {
                    result = NormalZifferCodesSummaries.GetZifferCodesTurnoverByCodeValue(codes, dateFrom, dateTo, codeValue, ref vouchersIDList);
                }
            }

            return result;
        }

        //private
        private decimal CalculateTurnover(int ziffer, DateTime dateFrom, DateTime dateTo)
        {
            // Turnover without a rate, used for the numbers 200 to 280 in both modes.
            decimal result = new decimal(0);
            List<int> codes;

            codes = CodesListLoader.GetCodesList(ziffer, XmlFileName);

            if (codes != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        result = NormalZifferCodesSummaries.GetZifferCodesTurnover(codes, dateFrom, dateTo, ref vouchersIDList, mwstPeriod);
                    }
                    else
                    {
                        result = NormalZifferCodesSummaries.GetZifferCodesTurnover(codes, dateFrom, dateTo, ref vouchersIDList, 0);
                    }
                }
                else
                {
                    result = NormalZifferCodesSummaries.GetZifferCodesTurnover(codes, dateFrom, dateTo,ref vouchersIDList);
                }
            }

            return result;
        }

        /// <summary>
        /// An empty string does nothing. Otherwise the vouchers gathered by the last LoadData are
        /// marked first, and then YearsSrv closes the period by its number.
        /// </summary>
        public void SetPeriodClosed(string quartal)
        {
            if (quartal != String.Empty)
            {
                // Parsing happens before anything is marked. A value that is not an integer, such
                // as "Q2", throws FormatException and leaves vouchers and period unchanged.
                int intQuartal = Int32.Parse(quartal);

                // Hands on the vouchersIDList gathered since the last LoadData, together with the
                // stored periodDates.
                SetVouchersClosed(quartal);

                YearsSrv.CloseYearPeriod(intQuartal);
            }
        }

        /// <summary>
        /// Passes the period text unchanged, not the parsed number.
        /// </summary>
        private void SetVouchersClosed(String period)
        {
            if (period != String.Empty)
            {
                CommonVouchersManagement.SetVouchersAsClosed(vouchersIDList, period,periodDates.dateFrom,periodDates.dateTo);
            }
        }

        /// <summary>
        /// Adds sum bookings for one number to list. It also passes the brutto flag from the last
        /// LoadData and the number itself, but no vouchersIDList.
        /// </summary>
        private void FillMWSTKontrolliste(int ziffer, DateTime dateFrom, DateTime dateTo,ref List<MWSTCodeBookingItem> list)
        {
            List<int> codes;

            codes = CodesListLoader.GetCodesList(ziffer, XmlFileName);

            if (codes != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        KontrollisteNormalManager.GetKontrollisteMWSTBookings(codes, dateFrom, dateTo, ref list, isBruttoCalculation, mwstPeriod, ziffer);
                    }
                    else
                    {
                        KontrollisteNormalManager.GetKontrollisteMWSTBookings(codes, dateFrom, dateTo , ref list , isBruttoCalculation, 0, ziffer);
                    }
                }
                else
                {
                    KontrollisteNormalManager.GetKontrollisteMWSTBookings(codes, dateFrom, dateTo,ref list,isBruttoCalculation,ziffer);
                }
            }
        }

        /// <summary>
        /// Rate variant of the sum bookings; in this class it is used only for 381 in
        /// GetKontrolliste.
        /// </summary>
        private void FillMWSTKontrolliste(int ziffer, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<MWSTCodeBookingItem> list)
        {
            List<int> codes;

            codes = CodesListLoader.GetCodesList(ziffer, XmlFileName);

            if (codes != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        KontrollisteNormalManager.GetKontrollisteMWSTBookingsByCodeValue(codes, dateFrom, dateTo, codeValue, ref list, isBruttoCalculation, mwstPeriod, ziffer);
                    }
                    else
                    {
                        KontrollisteNormalManager.GetKontrollisteMWSTBookingsByCodeValue(codes, dateFrom, dateTo, codeValue, ref list, isBruttoCalculation, 0, ziffer);
                    }
                }
                else
                {
                    KontrollisteNormalManager.GetKontrollisteMWSTBookingsByCodeValue(codes, dateFrom, dateTo , codeValue , ref list , isBruttoCalculation, ziffer);
                }
            }
        }

        /// <summary>
        /// Turnover bookings for a number without a rate, with the same closed/open period choice
        /// as the Calculate helpers.
        /// </summary>
        private void FillKontrollisteTurnover(int ziffer, DateTime dateFrom, DateTime dateTo, ref List<MWSTCodeBookingItem> list)
        {
            List<int> codes;

            codes = CodesListLoader.GetCodesList(ziffer, XmlFileName);

            if (codes != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        KontrollisteNormalManager.GetKontrollisteTurnoverBookings(codes, dateFrom, dateTo, ref list, isBruttoCalculation, mwstPeriod, ziffer);
                    }
                    else
                    {
                        KontrollisteNormalManager.GetKontrollisteTurnoverBookings(codes, dateFrom, dateTo, ref list, isBruttoCalculation, 0, ziffer);
                    }
                }
                else
                {
                    KontrollisteNormalManager.GetKontrollisteTurnoverBookings(codes, dateFrom, dateTo, ref list, isBruttoCalculation, ziffer);
                }
            }
        }

        /// <summary>
        /// Turnover bookings for one rate. codeValue must match the percent field the Calculate
        /// methods use for the same number, so the list lines up with the totals.
        /// </summary>
        private void FillKontrollisteTurnover(int ziffer, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<MWSTCodeBookingItem> list)
        {
            List<int> codes;

            codes = CodesListLoader.GetCodesList(ziffer, XmlFileName);

            if (codes != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        KontrollisteNormalManager.GetKontrollisteTurnoverBookingsByCodeValue(codes, dateFrom, dateTo, codeValue, ref list, isBruttoCalculation, mwstPeriod, ziffer);
                    }
                    else
                    {
                        KontrollisteNormalManager.GetKontrollisteTurnoverBookingsByCodeValue(codes, dateFrom, dateTo, codeValue ,ref list,isBruttoCalculation ,0, ziffer);
                    }
                }
                else
                {
                    KontrollisteNormalManager.GetKontrollisteTurnoverBookingsByCodeValue(codes, dateFrom, dateTo, codeValue , ref list , isBruttoCalculation , ziffer);
                }
            }
        }

        //for admin
        private void CalculateAdminZiffer(int ziffer, DateTime dateFrom, DateTime dateTo, ref List<MWSTCodeBookingItem> list)
        {
            // Admin variant of the sum helper. AdminKontrollisteNormalManager receives the number
            // itself, the codes, vouchersIDList and list, so the results go into list instead of a
            // returned total.
            List<int> codes;

            codes = CodesListLoader.GetCodesList(ziffer, XmlFileName);

            if (codes != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        AdminKontrollisteNormalManager.GetZifferCodesSum(ziffer, codes, dateFrom, dateTo, ref  vouchersIDList, mwstPeriod, ref list);
                    }
                    else
                    {
                        AdminKontrollisteNormalManager.GetZifferCodesSum(ziffer, codes, dateFrom, dateTo, ref  vouchersIDList, 0, ref list);
                    }
                }
                else
                {
                    AdminKontrollisteNormalManager.GetZifferCodesSum(ziffer, codes, dateFrom, dateTo, ref  vouchersIDList, ref list);
                }

            }
        }

        /// <summary>
        /// Rate variant of the admin sum. Like CalculateZiffer with codeValue, it passes no
        /// vouchersIDList.
        /// </summary>
        private void CalculateAdminZiffer(int ziffer, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<MWSTCodeBookingItem> list)
        {
            List<int> codes;

            codes = CodesListLoader.GetCodesList(ziffer, XmlFileName);

            if (codes != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        AdminKontrollisteNormalManager.GetZifferCodesSumByCodeValue(ziffer, codes, dateFrom, dateTo, codeValue, mwstPeriod, ref list);
                    }
                    else
                    {
                        AdminKontrollisteNormalManager.GetZifferCodesSumByCodeValue(ziffer, codes, dateFrom, dateTo, codeValue, 0, ref list);
                    }
                }
                else
                {
                    AdminKontrollisteNormalManager.GetZifferCodesSumByCodeValue(ziffer, codes, dateFrom, dateTo, codeValue, ref list);
                }
            }
        }

        /// <summary>
        /// Admin turnover for one rate. vouchersIDList goes by ref alongside list, following the
        /// same period branching.
        /// </summary>
        private void CalculateAdminTurnover(int ziffer, DateTime dateFrom, DateTime dateTo, float codeValue, ref List<MWSTCodeBookingItem> list)
        {
            List<int> codes;

            codes = CodesListLoader.GetCodesList(ziffer, XmlFileName);

            if (codes != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        AdminKontrollisteNormalManager.GetZifferCodesTurnoverByCodeValue(ziffer, codes, dateFrom, dateTo, codeValue,ref vouchersIDList, mwstPeriod, ref list);
                    }
                    else
                    {
                        AdminKontrollisteNormalManager.GetZifferCodesTurnoverByCodeValue(ziffer, codes, dateFrom, dateTo, codeValue,ref vouchersIDList, 0, ref list);
                    }
                }
                else
                {
                    AdminKontrollisteNormalManager.GetZifferCodesTurnoverByCodeValue(ziffer, codes, dateFrom, dateTo, codeValue, ref vouchersIDList, ref list);
                }
            }
        }

        /// <summary>
        /// Admin turnover for the numbers without a rate, 200 to 280, filling list in the order
        /// GetAdminKontrolliste calls it.
        /// </summary>
        private void CalculateAdminTurnover(int ziffer, DateTime dateFrom, DateTime dateTo, ref List<MWSTCodeBookingItem> list)
        {
            List<int> codes;

            codes = CodesListLoader.GetCodesList(ziffer, XmlFileName);

            if (codes != null)
            {
                if (mwstPeriod != -1)
                {
                    if (YearsSrv.IsYearPeriodClosed(mwstPeriod))
                    {
                        AdminKontrollisteNormalManager.GetZifferCodesTurnover(ziffer, codes, dateFrom, dateTo,ref vouchersIDList, mwstPeriod, ref list);
                    }
                    else
                    {
                        AdminKontrollisteNormalManager.GetZifferCodesTurnover(ziffer, codes, dateFrom, dateTo, ref vouchersIDList, 0, ref list);
                    }
                }
                else
                {
                    AdminKontrollisteNormalManager.GetZifferCodesTurnover(ziffer, codes, dateFrom, dateTo, ref vouchersIDList, ref list);
                }
            }
        }
    }
}
