/*
 * Checks the flat-rate return of 2026. BookSemester1 books turnover under both flat rates and one
 * voucher under code 4, and SaldosatzForm sets the in-memory company type and takes the single
 * matching form. The tests read gross and net figures, the control lists, and the semester and
 * year-end periods, including which vouchers a later period takes once the first semester is
 * closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alviro.Common.Enums;
using DataAccess;
using DataAccess.Buchhaltung.MWST;
using Xunit;

namespace Alviro.Tests.Mwst
{
    /// <summary>
    /// The VAT return of the flat-rate method ("MWST Saldosatz") in 2026: flat rates 6.2 % (code
    /// 100) and 1.3 % (code 101) owed on the gross turnover, by semester (1, 2) and year end (3).
    /// </summary>
    public class MwstSaldosatzTests : MwstCompany
    {
        private readonly DateTime jan1 = new DateTime(2026, 1, 1);
        private readonly DateTime jun30 = new DateTime(2026, 6, 30);

        public MwstSaldosatzTests()
            : base(2026, COMPANY_TYPE.Saldosatz)
        {
        }

        private List<int> BookSemester1()
        {
            return new List<int>
            {
                Book(new DateTime(2026, 2, 1), "3000", 100, 1000m, true),
                Book(new DateTime(2026, 3, 1), "3200", 101, 500m, true),
                Book(new DateTime(2026, 4, 1), "3000", 4, 200m, true)
            };
        }

        /// <summary>
        /// The VAT screen switches a flat-rate company to Mwst_Saldo before it lists the forms.
        /// </summary>
        private static RENBEZAForm.RENBEZAForm SaldosatzForm()
        {
            // Forms() keeps only the forms whose FitsOnlyToThisCompanyType equals this type, so
            // this assignment decides which form is found.
            global.CurrentCompany.CompanyType = COMPANY_TYPE.Mwst_Saldo;
            List<RENBEZAForm.RENBEZAForm> forms = Forms();
            Assert.Equal(new[] { "MWST Saldosatz" }, forms.Select(f => f.GetFormName()));
            return forms[0];
        }

        [Fact]
        public void GrossFiguresOfTheSemesterAreTheBookedTurnoverAndFlatRateTax()
        {
            BookSemester1();
            RENBEZAForm.RENBEZAForm form = SaldosatzForm();
            Calculate(form, 1, jan1, jan1, jun30, true);

            Assert.Equal("MWSTSaldosatz2018.rdlc", form.GetReportFileName());
            // The rates come back as float, so they are compared to three decimals.
            Assert.Equal(6.2f, (float)Figure(form, "Satz321"), 3);
            Assert.Equal(1.3f, (float)Figure(form, "Satz331"), 3);
            // 200 = 1000 + 500 + 200 and 299 = 1700 − 200; with no input tax, 500 equals 399 = 62
            // + 6.50.
            Assert.Equal(1700m, Z(form, "200"));
            Assert.Equal(200m, Z(form, "230"));
            Assert.Equal(1500m, Z(form, "299"));
            Assert.Equal(1000m, Z(form, "321Leistung"));
            Assert.Equal(62m, Z(form, "321Steuer"));
            Assert.Equal(500m, Z(form, "331Leistung"));
            Assert.Equal(6.50m, Z(form, "331Steuer"));
            Assert.Equal(0m, Z(form, "330Leistung"));
            Assert.Equal(68.50m, Z(form, "399"));
            Assert.Equal(68.50m, Z(form, "500"));
            Assert.Equal("S1", Parameter(form, "Quartal"));
            Assert.Equal(Boolean.TrueString, Parameter(form, "ShowDemo"));

            List<MWSTCodeBookingItem> list = (List<MWSTCodeBookingItem>)form.GetKontrollisteDataSources()
                .Single(s => s.Name == "DataAccess_Buchhaltung_MWST_MWSTCodeBookingItem").Value;
            Assert.Equal(1700m, list.Where(i => i.Ziffer == 200).Sum(i => i.Amount));
            // The admin data source at index 1 holds as many entries as the control list.
            Assert.Equal(list.Count, ((List<MWSTCodeBookingItem>)form.GetAdminKontrollisteDataSources()[1].Value).Count);
        }

        [Fact]
        public void NetFiguresTakeTheTaxOffTheTurnover()
        {
            BookSemester1();
            RENBEZAForm.RENBEZAForm form = SaldosatzForm();
            Calculate(form, 1, jan1, jan1, jun30, false);

            // Net takes each flat-rate tax off its turnover: 1000 − 62 = 938, 500 − 6.50 = 493.50
            // and 1700 − 68.50 = 1631.50; the tax itself is unchanged.
            Assert.Equal(1631.50m, Z(form, "200"));
            Assert.Equal(938m, Z(form, "321Leistung"));
            Assert.Equal(493.50m, Z(form, "331Leistung"));
            Assert.Equal(68.50m, Z(form, "399"));
        }

        [Fact]
        public void SemestersCloseInOrderAndTheYearEndWarns()
        {
            List<int> s1 = BookSemester1();
            RENBEZAForm.RENBEZAForm form = SaldosatzForm();
            Calculate(form, 1, jan1, jan1, jun30, true, true);
            Assert.Equal(MWSTPrintingConditions.SuccessfullyPassed, form.IsAllowedDefinitivPrinting());
            CloseDefinitiv(form, 1);
            Assert.All(s1, id => Assert.Equal(1, ClosedPeriodOf(id)));
            Assert.Equal(2, YearsSrv.GetNextOpenedPeriod());
            Assert.False(YearsSrv.IsPreviousePeriodClosed(3));

            // dateFrom is still 1 January, yet 200 holds only the August 2000, since the first
            // semester's vouchers are closed; 2000 × 6.2 % = 124.
            Book(new DateTime(2026, 8, 1), "3000", 100, 2000m, true);
            Calculate(form, 2, new DateTime(2026, 7, 1), jan1, new DateTime(2026, 12, 31), true, true);
            Assert.Equal(MWSTPrintingConditions.FutureConflict, form.IsAllowedDefinitivPrinting());
            Assert.Equal(2000m, Z(form, "200"));
            Assert.Equal(124m, Z(form, "500"));
            Assert.Equal("S2", Parameter(form, "Quartal"));
            CloseDefinitiv(form, 2);

            // With both semesters closed, the year end (period 3) finds no turnover left and
            // returns PreviousConflict.
            Calculate(form, 3, jan1, jan1, new DateTime(2026, 12, 31), true, true);
            Assert.Equal(MWSTPrintingConditions.PreviousConflict, form.IsAllowedDefinitivPrinting());
            Assert.Equal("MWSTSaldosatzJahresabstimmung2018.rdlc", form.GetReportFileName());
            Assert.Equal("S1-S2", Parameter(form, "Quartal"));
            Assert.Equal(0m, Z(form, "200"));

            // A closed semester recalculated without the definitive flag still gives its 1700.
            Calculate(form, 1, jan1, jan1, jun30, true);
            Assert.Equal(1700m, Z(form, "200"));
        }
    }
}
