/*
 * Checks three journal rules on the shared voucher company: which calendar year a month belongs
 * to, which days a date range includes, and the grid filter that the date dialog sets. Store saves
 * a small voucher dated in the current year with the text "day.month.", so the expected rows can
 * be named by their dates.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alviro.Buchhaltung.Auswertungen;
using Alviro.Tests.Vouchers;
using DataAccess;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Alviro.Tests.Journal
{
    /// <summary>
    /// The rules the journal rests on: which calendar year a month button means, which days a
    /// period holds, and the grid filter of the date dialog.
    /// </summary>
    public class JournalRulesTests : VoucherCompany
    {
        /// <summary>
        /// Read once, so every date in these tests falls in the calendar year the tests started in.
        /// </summary>
        private static readonly int Y = DateTime.Today.Year;

        /// <summary>
        /// Books 10 from 1020 to 1000. A template voucher is stored too but must not appear in the
        /// journal.
        /// </summary>
        private static void Store(int month, int day, bool isTemplate = false)
        {
            CommonVouchersManagement.SaveVoucherData(new _Voucher
            {
                CreatedDate = new DateTime(Y, month, day), Text = day + "." + month + ".", TotalAmount = 10m, IsTemplate = isTemplate,
                AccountSollID = KontoplanSrv.GetAccountByNum("1000").AccountID, AccountHabenID = KontoplanSrv.GetAccountByNum("1020").AccountID
            });
        }

        [Fact]
        public void AMonthLiesInTheCalendarYearOfTheBusinessYearThatHoldsIt()
        {
            // A business year from July to June: September lies in Y, March in Y + 1.
            CurrentYear year = new CurrentYear { YearFrom = new DateTime(Y, 7, 1), YearTo = new DateTime(Y + 1, 6, 30) };
            Assert.Equal(Y, YearsSrv.GetYearNumForMonth(9, year));
            Assert.Equal(Y + 1, YearsSrv.GetYearNumForMonth(3, year));
            // A short year from January to June: September is not in it, so 0 comes back, while
            // June gives Y.
            year = new CurrentYear { YearFrom = new DateTime(Y, 1, 1), YearTo = new DateTime(Y, 6, 30) };
            Assert.Equal(0, YearsSrv.GetYearNumForMonth(9, year));
            Assert.Equal(Y, YearsSrv.GetYearNumForMonth(6, year));
        }

        [Fact]
        public void APeriodEndsBeforeTheDayAfterItAndTheYearHoldsItsLastDay()
        {
            Store(1, 31);
            Store(2, 1);
            Store(12, 31);
            Store(1, 10, true);
            _JournalList list = new _JournalList();
            // The end date is exclusive: 31 January is listed, 1 February and the template of 10
            // January are not.
            list.LoadCompleteJournal(new DateTime(Y, 1, 1), new DateTime(Y, 2, 1), false);
            Assert.Equal(new[] { "31.1." }, list.Select(l => l.Text));

            list.Clear();
            // With the last argument true, the end date 31 December itself is included.
            list.LoadCompleteJournal(new DateTime(Y, 1, 1), new DateTime(Y, 12, 31), true);
            Assert.Equal(new[] { "31.1.", "1.2.", "31.12." }, list.Select(l => l.Text));
        }

        [Fact]
        public void TheDateDialogFiltersTheGridToItsDaysWithoutReversals()
        {
            Store(3, 1);
            Store(3, 15);
            Store(3, 16);
            using (MainWindow host = new MainWindow())
            {
                journal view = host.Open<journal>("journal");
                ((RadioButton)view.Controls.Find("rdbQuartal1", true).Single()).Checked = true;
                Application.DoEvents();
                // btnFilter_Click shows the date dialog modally and does not return until it
                // closes. The timer ticks inside that modal loop and fills in the dialog.
                using (Timer timer = new Timer { Interval = 50 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // Ticks before the dialog is visible do nothing.
                        journalFilter dialog = Application.OpenForms.OfType<journalFilter>().FirstOrDefault(f => f.Visible);
                        if (dialog == null)
                            return;
                        // Stopped first, so the dialog is filled and confirmed only once.
                        timer.Stop();
                        ((DateTimePicker)dialog.Controls.Find("dtDatumFrom", true).Single()).Value = new DateTime(Y, 3, 1);
                        ((DateTimePicker)dialog.Controls.Find("dtDatumTo", true).Single()).Value = new DateTime(Y, 3, 15);
                        ((Button)dialog.Controls.Find("btnOK", true).Single()).PerformClick();
                    };
                    timer.Start();
                    // The private click handler is invoked by reflection with a null sender.
                    typeof(journal).GetMethod("btnFilter_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null, EventArgs.Empty });
                }
                GridView grid = (GridView)typeof(journal).GetField("gridViewJournal", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                // The dialog's To date of 15 March becomes the exclusive bound 16 March, and
                // reversed vouchers and their reversals are filtered out.
                Assert.Equal(String.Format("[CreatedDate] >= #{0}-03-01# and [CreatedDate] < #{0}-03-16# and [IsStorno] = false and [IsStorniert] = false", Y),
                             grid.ActiveFilterString);
                // Only 1 and 15 March remain; 16 March falls outside the filter.
                Assert.Equal(new[] { "1.3.", "15.3." }, Enumerable.Range(0, grid.RowCount).Select(i => ((_JournalVoucher)grid.GetRow(i)).Text));
            }
        }
    }
}
