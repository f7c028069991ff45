/*
 * Books a maintenance voucher through the screen, steps back to it with PageDown, presses the
 * print button and inspects the report window that opens. The report popup is modal, so WhenOpen
 * is armed before the click. Its handler copies the report path and data sources and closes the
 * popup, which lets the click return and the assertions run on the captured values.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alviro.Common.Controls;
using DataAccess;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace Alviro.Tests.Spezial
{
    /// <summary>
    /// The voucher print: a booked voucher, shown again in the booking screen, printed with
    /// "Drucke"; the report window gets the voucher and its lines without the stamp's line.
    /// </summary>
    public class VoucherPrintTests : SpezialScreen
    {
        [Fact]
        public void ThePrintedVoucherShowsTheBookedLinesAndTotalsWithoutTheStamp()
        {
            Open("ausgaben", "Unterhalt");
            Type("Reparatur Drucker");
            // 1081 and 540.50 are gross amounts at 8.1%, that is 1000 + 81 and 500 + 40.50, so the
            // voucher total is 1621.50 with 121.50 VAT.
            Amount(6100, 1081m);
            Amount(6200, 540.5m);
            Stamp("bank");
            // If the booking is refused, the failure shows the collected message box texts.
            Assert.True(Book(), string.Join(" | ", Messages));
            _voucher booked = Vouchers().Single();
            HotKey(Keys.PageDown);
            Assert.Equal("Reparatur Drucker", Voucher.VoucherText);

            string reportPath = null;
            List<ReportDataSource> sources = null;
            WhenOpen<PopupReport>(popup =>
            {
                LocalReport report = popup.Controls.OfType<ReportViewer>().Single().LocalReport;
                reportPath = report.ReportPath;
                sources = report.DataSources.ToList();
                popup.Close();
            });
            Click(Screen, "btnDrucke");

            Assert.EndsWith(Path.Combine("reports", "vouchers", "normal", "Unterhalt.rdlc"), reportPath);
            // The sources come in this order, and the indexes used below depend on it.
            Assert.Equal(new[] { "DataAccess__company", "DataAccess__Voucher", "DataAccess_RptVoucherBooking", "DataAccess_RptVoucher" }, sources.Select(s => s.Name));

            _Voucher voucher = ((IEnumerable<_Voucher>)sources[1].Value).Single();
            Assert.Equal(booked.VoucherID, voucher.VoucherID);
            Assert.Equal(1621.5m, voucher.TotalAmount);
            Assert.Equal(121.5m, voucher.TotalMWST);

            List<RptVoucherBooking> lines = ((IEnumerable<RptVoucherBooking>)sources[2].Value).ToList();
            Assert.Equal(new[] { "Unterhalt und Reparaturen", "Fahrzeugaufwand" }, lines.Select(l => l.AccountName));
            Assert.Equal(new[] { 1081m, 540.5m }, lines.Select(l => l.TotalAmount));
            Assert.Equal(new[] { 81m, 40.5m }, lines.Select(l => l.MWSTAmount));
            Assert.All(lines, l => Assert.Equal("1020 Bank", l.AccountHabenName));
            // The bank, credited as the stamp, ends at the negative of the printed lines: -(1081 +
            // 540.50).
            Assert.Equal(-Saldo(1020), lines.Sum(l => l.TotalAmount));

            RptVoucher printed = ((IEnumerable<RptVoucher>)sources[3].Value).Single();
            Assert.Equal("1020", printed.StampAccountNumber);
            Assert.Equal(booked.VoucherNum, printed.VoucherNum);
            Assert.Equal(1621.5m, printed.TotalAmount);
            Assert.Equal(121.5m, printed.TotalMWST);
        }
    }
}
