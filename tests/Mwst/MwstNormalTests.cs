/*
 * Checks the effective-method return of 2023 end to end: BookQuarter1 stores a fixed set of
 * vouchers through the base class, and the only form listed for a normal company computes net or
 * gross figures, control lists and report parameters from them. Definitive printing closes periods
 * in order, and the period tests trace which vouchers a later period takes once an earlier one is
 * closed. They also check how reopening a period or the whole year clears the closed marks again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Alviro.Common;
using Alviro.Common.Enums;
using DataAccess;
using DataAccess.Buchhaltung.MWST;
using Xunit;

namespace Alviro.Tests.Mwst
{
    /// <summary>
    /// The VAT return of the effective method ("MWST Normal") in 2023 (7.7 %, 2.5 %, 3.7 %): the
    /// figures computed from the booked vouchers, the control lists, definitive printing and the
    /// period rules, the admin's code lists.
    /// </summary>
    public class MwstNormalTests : MwstCompany
    {
        private readonly DateTime jan1 = new DateTime(2023, 1, 1);
        private readonly DateTime mar31 = new DateTime(2023, 3, 31);

        public MwstNormalTests()
            : base(2023, COMPANY_TYPE.Normal)
        {
        }

        /// <summary>
        /// Q1: sales at the three rates, a credit note, an export, an exempt sale, input VAT on
        /// goods and on operating expenses.
        /// </summary>
        private List<int> BookQuarter1()
        {
            // Gross amounts net to round figures: 1077 at 7.7 % is 1000 + 77, 102.50 at 2.5 % is
            // 100 + 2.50, 207.40 at 3.7 % is 200 + 7.40; the credit note of 107.70 takes 100 +
            // 7.70 back off the 7.7 % sales; 538.50 and 215.40 carry input tax of 38.50 and 15.40.
            return new List<int>
            {
                Book(new DateTime(2023, 1, 10), "3000", 1, 1077m, true),
                Book(new DateTime(2023, 1, 20), "3000", 2, 102.50m, true),
                Book(new DateTime(2023, 2, 1), "3400", 3, 207.40m, true),
                Book(new DateTime(2023, 2, 5), "3000", 5, 500m, true),
                Book(new DateTime(2023, 2, 8), "3000", 4, 300m, true),
                Book(new DateTime(2023, 2, 10), "3000", 1, 107.70m, true, true),
                Book(new DateTime(2023, 3, 1), "4000", 10, 538.50m, false),
                Book(new DateTime(2023, 3, 15), "6100", 20, 215.40m, false)
            };
        }

        [Fact]
        public void OnlyTheNormalFormIsListedForANormalCompany()
        {
            List<RENBEZAForm.RENBEZAForm> forms = Forms();
            Assert.Equal(new[] { "MWST Normal" }, forms.Select(f => f.GetFormName()));
            Assert.True(forms[0].IsDefault);
        }

        [Fact]
        public void NetFiguresOfTheQuarterAreTheBookedTurnoverAndTax()
        {
            BookQuarter1();
            RENBEZAForm.RENBEZAForm form = Forms()[0];
            Calculate(form, 1, jan1, jan1, mar31, false);

            Assert.Equal("MWSTNormal2018.rdlc", form.GetReportFileName());
            Assert.Equal("mwst_normal_2018.xml", form.GetXmlFileName());
            // 200 = 1000 + 100 + 200 + 500 + 300 − 100 = 2000; the exempt 500 (220) and the 300
            // (230) make 289 = 800, leaving 299 = 1200.
            Assert.Equal(2000m, Z(form, "200"));
            Assert.Equal(500m, Z(form, "220"));
            Assert.Equal(300m, Z(form, "230"));
            Assert.Equal(800m, Z(form, "289"));
            Assert.Equal(1200m, Z(form, "299"));
            // The credit note is netted into 301: 1000 − 100 = 900 turnover and 77 − 7.70 = 69.30
            // tax.
            Assert.Equal(900m, Z(form, "301Leistung"));
            Assert.Equal(69.30m, Z(form, "301Steuer"));
            Assert.Equal(100m, Z(form, "311Leistung"));
            Assert.Equal(2.50m, Z(form, "311Steuer"));
            Assert.Equal(200m, Z(form, "341Leistung"));
            Assert.Equal(7.40m, Z(form, "341Steuer"));
            Assert.Equal(0m, Z(form, "300Leistung"));
            // 399 = 69.30 + 2.50 + 7.40; 479 = 38.50 + 15.40; 500 is the amount owed, 79.20 −
            // 53.90.
            Assert.Equal(79.20m, Z(form, "399"));
            Assert.Equal(38.50m, Z(form, "400"));
            Assert.Equal(15.40m, Z(form, "405"));
            Assert.Equal(53.90m, Z(form, "479"));
            Assert.Equal(25.30m, Z(form, "500"));
            Assert.Equal(0m, Z(form, "510"));
            Assert.Equal("N", Figure(form, "CalculationType"));
            Assert.Equal("Q1", Figure(form, "MWSTPeriodString"));
            Assert.Equal("Q1", Parameter(form, "Quartal"));
            Assert.Equal("2023", Parameter(form, "Year"));
            Assert.Equal(Boolean.TrueString, Parameter(form, "ShowDemo"));
            Assert.Equal("Provisorisch", Parameter(form, "DefinitivPrintingSign"));
        }

        [Fact]
        public void GrossFiguresAddTheTaxToTheTurnover()
        {
            BookQuarter1();
            RENBEZAForm.RENBEZAForm form = Forms()[0];
            Calculate(form, 1, jan1, jan1, mar31, true);

            // Gross adds the output tax 79.20 to 200 and 69.30 to 301's turnover; the tax figures
            // and the amount owed stay as in the net run.
            Assert.Equal(2079.20m, Z(form, "200"));
            Assert.Equal(969.30m, Z(form, "301Leistung"));
            Assert.Equal(69.30m, Z(form, "301Steuer"));
            Assert.Equal(79.20m, Z(form, "399"));
            Assert.Equal(25.30m, Z(form, "500"));
            Assert.Equal("B", Figure(form, "CalculationType"));
        }

        [Fact]
        public void ControlListsShowTheBookingsBehindTheFigures()
        {
            BookQuarter1();
            RENBEZAForm.RENBEZAForm form = Forms()[0];
            Calculate(form, 1, jan1, jan1, mar31, true);

            List<MWSTCodeBookingItem> list = (List<MWSTCodeBookingItem>)form.GetKontrollisteDataSources()
                .Single(s => s.Name == "DataAccess_Buchhaltung_MWST_MWSTCodeBookingItem").Value;
            // Six sales vouchers, the credit note included, give one entry each under 200, summing
            // their gross amounts to 2079.20; under 302 the list holds the gross 7.7 % lines, 1077
            // − 107.70.
            Assert.Equal(6, list.Count(i => i.Ziffer == 200));
            Assert.Equal(2079.20m, list.Where(i => i.Ziffer == 200).Sum(i => i.Amount));
            Assert.Equal(38.50m, list.Single(i => i.Ziffer == 400 && i.Code == 10).Amount);
            Assert.Equal(969.30m, list.Where(i => i.Ziffer == 302).Sum(i => i.Amount));

            List<MWSTCodeBookingItem> admin = (List<MWSTCodeBookingItem>)form.GetAdminKontrollisteDataSources()
                .Single(s => s.Name == "DataAccess_Buchhaltung_MWST_MWSTCodeBookingItem").Value;
            // The admin list splits the same 302 lines into turnover and tax rows.
            Assert.Equal(900m, admin.Where(i => i.Ziffer == 302 && i.Art == "Umsatz").Sum(i => i.Amount));
            Assert.Equal(69.30m, admin.Where(i => i.Ziffer == 302 && i.Art == "Steuer").Sum(i => i.Amount));
            Assert.Equal(53.90m, admin.Where(i => i.Ziffer == 400 || i.Ziffer == 405).Sum(i => i.Amount));
        }

        [Fact]
        public void DefinitivePrintingClosesTheQuarterAndTheNextTakesTheLaterBookings()
        {
            List<int> q1 = BookQuarter1();
            RENBEZAForm.RENBEZAForm form = Forms()[0];
            Assert.Equal(1, YearsSrv.GetNextOpenedPeriod());
            Calculate(form, 1, jan1, jan1, mar31, false, true);
            Assert.Equal(MWSTPrintingConditions.SuccessfullyPassed, form.IsAllowedDefinitivPrinting());
            CloseDefinitiv(form, 1);
            Assert.All(q1, id => Assert.Equal(1, ClosedPeriodOf(id)));
            Assert.Equal(2, YearsSrv.GetNextOpenedPeriod());

            // A closed quarter: the screen shows its copy only; a period after an open one is refused.
            Assert.True(YearsSrv.IsPreviousePeriodClosed(2));
            Assert.False(YearsSrv.IsPreviousePeriodClosed(3));

            // 20 February lies in the already closed Q1, so the next open quarter takes it: Q2
            // counts 200 + 1000 turnover and 15.40 + 77 tax, while dateFrom of 1 January does not
            // bring back the closed Q1 vouchers.
            int late = Book(new DateTime(2023, 2, 20), "3000", 1, 215.40m, true);
            int april = Book(new DateTime(2023, 4, 3), "3000", 1, 1077m, true);
            Calculate(form, 2, new DateTime(2023, 4, 1), jan1, new DateTime(2023, 6, 30), false);
            Assert.Equal(1200m, Z(form, "200"));
            Assert.Equal(92.40m, Z(form, "399"));
            Assert.Equal("Q2", Parameter(form, "Quartal"));

            // The closed Q1 still gives its original figures; the late voucher does not enter it.
            Calculate(form, 1, jan1, jan1, mar31, false);
            Assert.Equal(2000m, Z(form, "200"));
            Assert.Equal(25.30m, Z(form, "500"));

            Calculate(form, 2, new DateTime(2023, 4, 1), jan1, new DateTime(2023, 6, 30), false, true);
            CloseDefinitiv(form, 2);
            Assert.Equal(2, ClosedPeriodOf(late));
            Assert.Equal(2, ClosedPeriodOf(april));

            // The admin reopens the second quarter, then the year.
            int yearID = YearsSrv.GetAktiveYear().YearID;
            // Reopening the second quarter clears only its vouchers' mark; reopening the year
            // clears Q1's marks too and makes period 1 the next open one again.
            YearsSrv.OpenYearPeriod(2, yearID);
            Assert.Equal(2, YearsSrv.GetNextOpenedPeriod());
            Assert.Equal(0, ClosedPeriodOf(april));
            Assert.Equal(1, ClosedPeriodOf(q1[0]));
            YearsSrv.OpenYear(yearID);
            Assert.Equal(1, YearsSrv.GetNextOpenedPeriod());
            Assert.Equal(0, ClosedPeriodOf(q1[0]));
        }

        [Fact]
        public void TheLastQuarterAndTheYearEndWarnBeforeTheyClose()
        {
            Book(new DateTime(2023, 11, 1), "3000", 1, 1077m, true);
            RENBEZAForm.RENBEZAForm form = Forms()[0];
            // Period 4 run definitively while Q1 to Q3 are still open returns FutureConflict;
            // period 5 is the year-end reconciliation over Q1 to Q4 and returns PreviousConflict.
            Calculate(form, 4, new DateTime(2023, 10, 1), jan1, new DateTime(2023, 12, 31), false, true);
            Assert.Equal(MWSTPrintingConditions.FutureConflict, form.IsAllowedDefinitivPrinting());
            Assert.Equal("Q4", Parameter(form, "Quartal"));

            Calculate(form, 5, jan1, jan1, new DateTime(2023, 12, 31), false, true);
            Assert.Equal(MWSTPrintingConditions.PreviousConflict, form.IsAllowedDefinitivPrinting());
            Assert.Equal("MWSTNormalJahresabstimmung2018.rdlc", form.GetReportFileName());
            Assert.Equal("Q1-Q4", Parameter(form, "Quartal"));
            // The single November voucher: 1077 gross is 1000 turnover and 77 owed.
            Assert.Equal(1000m, Z(form, "200"));
            Assert.Equal(77m, Z(form, "500"));
        }
    }
}
