/*
 * Books 2017 vouchers and checks that the same default form picks its report file, XML file and
 * figure numbers from the period's report start. A normal company's Q1 gets the older layout and a
 * Q4 run the 2018 layout; a flat-rate company's first and second semesters behave the same way.
 */
using System;
using Alviro.Common.Enums;
using Xunit;

namespace Alviro.Tests.Mwst
{
    /// <summary>
    /// 2017: the layout before 2018 (8.0 %, 2.5 %, 3.8 %) up to the third quarter (first semester
    /// for the flat rate), the 2018 layout from the last quarter (second semester) and at year end.
    /// </summary>
    public class MwstLayoutTests : MwstCompany
    {
        private readonly DateTime jan1 = new DateTime(2017, 1, 1);

        public MwstLayoutTests()
            : base(2017, COMPANY_TYPE.Normal)
        {
        }

        [Fact]
        public void TheNormalLayoutIsChosenByTheDate()
        {
            // Gross 1080 at 8 %, 102.50 at 2.5 % and 207.60 at 3.8 % net to 1000, 100 and 200,
            // with tax 80 + 2.50 + 7.60 = 90.10 under Ziffer 399.
            Book(new DateTime(2017, 2, 1), "3000", 1, 1080m, true);
            Book(new DateTime(2017, 2, 2), "3000", 2, 102.50m, true);
            Book(new DateTime(2017, 2, 3), "3400", 3, 207.60m, true);
            RENBEZAForm.RENBEZAForm form = Forms()[0];

            Calculate(form, 1, jan1, jan1, new DateTime(2017, 3, 31), false);
            Assert.Equal("MWSTNormal.rdlc", form.GetReportFileName());
            Assert.Equal("mwst_normal.xml", form.GetXmlFileName());
            Assert.Equal(1000m, Z(form, "301Leistung"));
            Assert.Equal(80m, Z(form, "301Steuer"));
            Assert.Equal(100m, Z(form, "311Leistung"));
            Assert.Equal(200m, Z(form, "341Leistung"));
            Assert.Equal(90.10m, Z(form, "399"));

            // dateFrom stays on 1 January, so the February vouchers are still counted; only the
            // report start of 1 October switches to the 2018 layout, where the same turnover
            // appears under 300, 311 and 340.
            Calculate(form, 4, new DateTime(2017, 10, 1), jan1, new DateTime(2017, 12, 31), false);
            Assert.Equal("MWSTNormal2018.rdlc", form.GetReportFileName());
            Assert.Equal("mwst_normal_2018.xml", form.GetXmlFileName());
            Assert.Equal(1000m, Z(form, "300Leistung"));
            Assert.Equal(100m, Z(form, "311Leistung"));
            Assert.Equal(200m, Z(form, "340Leistung"));
            Assert.Equal(90.10m, Z(form, "399"));
        }

        [Fact]
        public void TheFlatRateLayoutIsChosenByTheDate()
        {
            // The type is switched before Forms() is called, so the flat-rate form is the one
            // listed first.
            SetCompanyType(COMPANY_TYPE.Saldosatz);
            Book(new DateTime(2017, 2, 1), "3000", 100, 1000m, true);
            RENBEZAForm.RENBEZAForm form = Forms()[0];

            Calculate(form, 1, jan1, jan1, new DateTime(2017, 6, 30), true);
            Assert.Equal("MWSTSaldosatz.rdlc", form.GetReportFileName());
            Assert.Equal(1000m, Z(form, "321Leistung"));
            // 1000 gross at code 100 owes 61, i.e. 6.1 %, shown as 321 in the old layout and as
            // 320 and 399 in the 2018 layout.
            Assert.Equal(61m, Z(form, "321Steuer"));

            Calculate(form, 2, new DateTime(2017, 7, 1), jan1, new DateTime(2017, 12, 31), true);
            Assert.Equal("MWSTSaldosatz2018.rdlc", form.GetReportFileName());
            Assert.Equal(1000m, Z(form, "320Leistung"));
            Assert.Equal(61m, Z(form, "399"));
        }
    }
}
