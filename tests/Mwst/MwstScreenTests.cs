/*
 * Replaces MsgBox.Show with a recorder, opens the MWST screen inside a MainWindow and drives it
 * the way a user would: checking radio buttons, reading figures from the report's data source,
 * rendering the report as text, printing through the viewer's dialog and reading control-list
 * popups. Helpers that open a modal dialog start a 50 ms WinForms timer before the blocking call.
 * The dialog's own message loop lets the tick run, and the tick finds the visible modal form and
 * confirms or reads it. Two concrete classes book vouchers in their constructors and check
 * figures, period closing and reopening. Open must run before any helper, because they all go
 * through screen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Alviro.Buchhaltung;
using Alviro.Buchhaltung.Auswertungen;
using Alviro.Common.Utils;
using Alviro.Common.Enums;
using Alviro.Interfaces;
using Alviro.Start;
using DataAccess;
using DataAccess.Buchhaltung.MWST;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace Alviro.Tests.Mwst
{
    /// <summary>
    /// The VAT return screen (MWST) on a company with booked vouchers, opened through the module
    /// into the main window: the period buttons, gross and net, definitive printing through the
    /// viewer's print events, the control lists, the admin's code lists and the reopening of a
    /// period and the year.
    /// </summary>
    public abstract class MwstScreen : MwstCompany, IDisposable
    {
        /// <summary>
        /// Every text passed to MsgBox.Show while the fixture lives, in order; tests look for
        /// warnings in it and count "Process is finished." entries.
        /// </summary>
        protected readonly List<string> messages = new List<string>();
        /// <summary>
        /// Captured during field initialization, before the constructor body swaps the delegate, so
        /// Dispose can put the real one back.
        /// </summary>
        private readonly Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> show = MsgBox.Show;
        protected MainWindow host;
        protected MWST screen;

        protected MwstScreen(int year, COMPANY_TYPE type)
            : base(year, type)
        {
            // Records the text and answers OK when the box offers only OK and Yes for any other
            // button set, so every confirmation question is accepted.
            MsgBox.Show = (text, caption, buttons, icon) => { messages.Add(text); return buttons == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.Yes; };
        }

        /// <summary>
        /// Hides the base Dispose. The delegate is restored first so later code sees the real
        /// MsgBox. host stays null when Open was never called.
        /// </summary>
        public new void Dispose()
        {
            MsgBox.Show = show;
            if (host != null)
                host.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// As a click on MWST in the navigation of the main window (at its own size) does.
        /// </summary>
        protected void Open()
        {
            host = new MainWindow();
            screen = host.Open<MWST>("mwst");
        }

        /// <summary>
        /// The control's place in the screen's client area.
        /// </summary>
        protected Rectangle Place(string name)
        {
            // Maps the control's client rectangle to screen coordinates and back into the screen's
            // client coordinates, so the offsets of nested panels and the scroll position are
            // included.
            Control control = Find<Control>(name);
            return screen.RectangleToClient(control.RectangleToScreen(control.ClientRectangle));
        }

        protected T Find<T>(string name) where T : Control
        {
            // Searches all descendants; Single throws when the name is missing or appears twice,
            // and the cast throws when the control has another type.
            return (T)screen.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// As a click does: the button takes the focus (which it gets back after a dialog) and is
        /// checked.
        /// </summary>
        protected void Check(string radioButton)
        {
            RadioButton button = Find<RadioButton>(radioButton);
            // Focus comes before Checked, so the CheckedChanged handlers run with the focus where
            // a click leaves it.
            button.Focus();
            button.Checked = true;
        }

        protected LocalReport Report
        {
            // The viewer's report; its path and data sources change with the selected form, period
            // and gross/net choice.
            get { return Find<ReportViewer>("reportViewer").LocalReport; }
        }

        protected decimal Z(string ziffer)
        {
            // The data source named "MWSTForms_…" holds an ArrayList whose first element carries
            // one property per figure. For example, Z("301Leistung") reads Ziffer301Leistung by
            // reflection. This throws if the source is not unique, the list is empty or the
            // property is missing.
            object figures = ((ArrayList)Report.DataSources.Single(d => d.Name.StartsWith("MWSTForms_")).Value)[0];
            return (decimal)figures.GetType().GetProperty("Ziffer" + ziffer).GetValue(figures, null);
        }

        protected string Listing
        {
            // Renders to PDF and decodes the bytes as UTF-8, so tests can search for parameter
            // texts such as "Quartal = Q1" as they appear in the output.
            get { return Encoding.UTF8.GetString(Report.Render("PDF")); }
        }

        /// <summary>
        /// Prints the shown form; a definitive print closes its period on a worker thread.
        /// </summary>
        protected void Print(int period)
        {
            // PrintDialog blocks. The timer ticks inside its modal loop, and the first tick that
            // finds a visible modal form stops the timer and clicks its OK button. That button is
            // searched through all nested controls.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                    if (dialog == null)
                        return;
                    timer.Stop();
                    AllControls(dialog).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                };
                timer.Start();
                Find<ReportViewer>("reportViewer").PrintDialog();
            }
            // Polls the closed state of the period up to 100 times, 100 ms apart (about 10 s), and
            // stops early once it is closed. A timeout does not fail here; the caller asserts
            // afterwards.
            for (int i = 0; i < 100 && !YearsSrv.IsYearPeriodClosed(period); i++)
                System.Threading.Thread.Sleep(100);
        }

        /// <summary>
        /// Clicks the button; the report popup it opens is read and closed.
        /// </summary>
        protected List<MWSTCodeBookingItem> ControlList(string button)
        {
            // Stays null if no modal popup shows up during the click.
            List<MWSTCodeBookingItem> items = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form popup = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                    if (popup == null)
                        return;
                    timer.Stop();
                    // Only the popup's direct children are searched here, unlike Find.
                    LocalReport report = popup.Controls.OfType<ReportViewer>().Single().LocalReport;
                    Assert.EndsWith("Kontrolliste.rdlc", report.ReportPath);
                    items = (List<MWSTCodeBookingItem>)report.DataSources.Single(d => d.Name == "DataAccess_Buchhaltung_MWST_MWSTCodeBookingItem").Value;
                    // Closing the popup ends its modal loop, so the PerformClick below returns.
                    popup.Close();
                };
                timer.Start();
                Find<Button>(button).PerformClick();
            }
            return items;
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            // Depth-first and parent before children: yields every descendant control, however
            // deep.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
        }

        protected void Invoke(string method, params object[] args)
        {
            // Calls a non-public instance method of MWST on the open screen. A missing name gives
            // a null method and a NullReferenceException.
            typeof(MWST).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, args);
        }
    }

    public class MwstScreenNormalTests : MwstScreen
    {
        /// <summary>
        /// Three sales on 3000 (January and February in Q1, May in Q2) and a purchase on 4000 in
        /// March.
        /// </summary>
        public MwstScreenNormalTests()
            : base(2023, COMPANY_TYPE.Normal)
        {
            Book(new DateTime(2023, 1, 10), "3000", 1, 1077m, true);
            Book(new DateTime(2023, 2, 8), "3000", 4, 300m, true);
            Book(new DateTime(2023, 3, 1), "4000", 10, 538.50m, false);
            Book(new DateTime(2023, 5, 2), "3000", 1, 2154m, true);
        }

        [Fact]
        public void TheQuarterShowsItsComputedFiguresGrossAndNet()
        {
            Open();
            Assert.Equal("MWST Normal", Find<ComboBox>("cmbForms").Text);
            Assert.True(Find<RadioButton>("rdbQuartal1").Checked);
            Assert.EndsWith("MWSTNormal2018.rdlc", Report.ReportPath);
            // 1377 is the two Q1 sales, 1077 + 300. With net checked, 1300 drops the 77 of tax
            // that Ziffer 399 shows for the first sale.
            Assert.Equal(1377m, Z("200"));
            Assert.Equal(1077m, Z("301Leistung"));
            Assert.Equal(77m, Z("399"));
            // 38.50 is the tax part of the 538.50 March purchase, deducted as input tax.
            Assert.Equal(38.50m, Z("400"));
            Assert.Equal(38.50m, Z("500"));
            Assert.Contains("ShowDemo = True", Listing);
            Assert.Contains("Quartal = Q1", Listing);

            Check("rdbNetto");
            Assert.Equal(1300m, Z("200"));
            Assert.Equal(1000m, Z("301Leistung"));

            Check("rdbQuartal2");
            Assert.Equal(3300m, Z("200"));
            Assert.Equal(231m, Z("399"));
            Assert.Contains("Quartal = Q2", Listing);

            // The fifth quarter button is the year reconciliation over Q1 to Q4, with its own
            // report file.
            Check("rdbQuartal5");
            Assert.EndsWith("MWSTNormalJahresabstimmung2018.rdlc", Report.ReportPath);
            Assert.Contains("Quartal = Q1-Q4", Listing);

            // With net still checked, 3300 is the three sales without tax: 1000 + 300 + 2000.
            List<MWSTCodeBookingItem> list = ControlList("btnKontrolliste");
            Assert.Equal(3300m, list.Where(i => i.Ziffer == 200).Sum(i => i.Amount));
            // button1 opens the admin list. 231 is the tax of the January and May sales, 77 + 154,
            // on its Ziffer 302 tax rows.
            List<MWSTCodeBookingItem> admin = ControlList("button1");
            Assert.Equal(231m, admin.Where(i => i.Ziffer == 302 && i.Art == "Steuer").Sum(i => i.Amount));
        }

        [Fact]
        public void TheRightColumnLiesInsideTheScreenOrItsScrollArea()
        {
            // At the default size each control only has to lie within the scrollable display area.
            // After the window grows to 1600×1200 and DoEvents lets the layout run, each must lie
            // inside the visible client area.
            string[] column = { "cmbForms", "rdbQuartal1", "rdbKalendarYear", "rdbDefinitiv", "rdbNetto", "btnKontrolliste" };
            Open();
            foreach (string name in column)
                Assert.True(screen.DisplayRectangle.Contains(Place(name)), name);

            host.Form.Size = new Size(1600, 1200);
            Application.DoEvents();
            foreach (string name in column)
                Assert.True(screen.ClientRectangle.Contains(Place(name)), name);
        }

        [Fact]
        public void DefinitivePrintingClosesTheQuarterInOrderAndTheAdminReopensIt()
        {
            // Definitive printing must follow period order: Q1 closes, Q3 is refused while Q2 is
            // open and falls back to provisional. A closed Q1 then prints only as a copy with
            // unchanged figures.
            Open();
            Check("rdbDefinitiv");
            Print(1);
            Assert.True(YearsSrv.IsYearPeriodClosed(1));

            Check("rdbQuartal3");
            Check("rdbDefinitiv");
            Assert.Contains("Sie können diese Periode erst definitiv drucken, nachdem Sie die vorhergehende definitv gedruckt haben.", messages);
            Assert.True(Find<RadioButton>("rdbProvisorish").Checked);

            Check("rdbQuartal1");
            Assert.False(Find<RadioButton>("rdbDefinitiv").Enabled);
            Assert.Contains("DefinitivPrintingSign = Kopie", Listing);
            Assert.Equal(1377m, Z("200"));

            Check("rdbQuartal2");
            Assert.Equal(2154m, Z("200"));
            Check("rdbDefinitiv");
            Print(2);
            Assert.True(YearsSrv.IsYearPeriodClosed(2));

            // Reopening the period opens only Q2. Reopening the year also opens Q1. Each click
            // ends with one "Process is finished." message, hence the count of two.
            Check("rdbQuartal2");
            Find<Button>("btnOpenPeriod").PerformClick();
            Assert.False(YearsSrv.IsYearPeriodClosed(2));
            Assert.True(YearsSrv.IsYearPeriodClosed(1));
            Find<Button>("btnOpenYear").PerformClick();
            Assert.False(YearsSrv.IsYearPeriodClosed(1));
            Assert.Equal(2, messages.Count(m => m == "Process is finished."));
        }

        [Fact]
        public void CodesSavedByTheAdminAreUsedAtOnce()
        {
            Open();
            Check("rdbNetto");
            Assert.Equal(0m, Z("205"));
            // The selected combo item wraps the form object, whose XML file under MWSTForms holds
            // the code lists; its text is kept so the finally block can restore it.
            RENBEZAForm.RENBEZAForm form = ((Alviro.Common.Controls.CustomListItem<RENBEZAForm.RENBEZAForm>)Find<ComboBox>("cmbForms").SelectedItem).Value;
            string path = System.IO.Path.Combine(System.IO.Path.Combine(Alviro.Common.AlviroFileSystemSchema.ApplicationRoot, "MWSTForms"), form.GetXmlFileName());
            string original = System.IO.File.ReadAllText(path);
            try
            {
                // What the admin login (Ctrl+Shift+S) opens: the figures of the form.
                Invoke("LoadZiffers", form);
                ComboBox ziffers = Find<ComboBox>("cmbZiffers");
                ziffers.SelectedItem = "205";
                CheckedListBox codes = Find<CheckedListBox>("listCodes");
                Assert.Empty(codes.CheckedItems);
                // Ticks the code whose entry starts with "4 " for figure 205, the code the 300
                // February sale was booked with, so 205 becomes 300 at once.
                codes.SetItemChecked(codes.Items.IndexOf(codes.Items.Cast<string>().Single(c => c.StartsWith("4 "))), true);
                // Puts the write time into the past, so the save that follows moves it forward.
                System.IO.File.SetLastWriteTimeUtc(path, DateTime.UtcNow.AddSeconds(-5));
                Find<Button>("btnSaveCodes").PerformClick();
                Assert.Contains("<Code num=\"4\" />", System.IO.File.ReadAllText(path));
                Assert.Equal(300m, Z("205"));
            }
            finally
            {
                // Restores the text and sets the write time 2 s ahead, so it differs from the time
                // the save left.
                System.IO.File.WriteAllText(path, original);
                System.IO.File.SetLastWriteTimeUtc(path, DateTime.UtcNow.AddSeconds(2));
            }
        }
    }

    public class MwstScreenSaldosatzTests : MwstScreen
    {
        /// <summary>
        /// Flat-rate company in 2026: one sale in February (first semester) on 3000 and one in
        /// August (second semester) on 3200.
        /// </summary>
        public MwstScreenSaldosatzTests()
            : base(2026, COMPANY_TYPE.Saldosatz)
        {
            Book(new DateTime(2026, 2, 1), "3000", 100, 1000m, true);
            Book(new DateTime(2026, 8, 1), "3200", 101, 500m, true);
        }

        [Fact]
        public void TheSemesterShowsTheFlatRateFiguresAndClosesDefinitively()
        {
            Open();
            Assert.Equal("MWST Saldosatz", Find<ComboBox>("cmbForms").Text);
            Assert.True(Find<RadioButton>("rdbSemestr1").Checked);
            // The net choice is disabled for the flat-rate form, so all figures are gross.
            Assert.False(Find<RadioButton>("rdbNetto").Enabled);
            Assert.EndsWith("MWSTSaldosatz2018.rdlc", Report.ReportPath);
            Assert.Equal(1000m, Z("200"));
            Assert.Equal(62m, Z("321Steuer"));
            Assert.Equal(62m, Z("500"));
            Assert.Contains("Quartal = S1", Listing);

            Check("rdbDefinitiv");
            Print(1);
            Assert.True(YearsSrv.IsYearPeriodClosed(1));

            Check("rdbSemestr2");
            Assert.Equal(500m, Z("200"));
            Assert.Equal(6.50m, Z("331Steuer"));
            Assert.Equal(6.50m, Z("399"));

            // The third semester button is the year reconciliation; its control list must have
            // rows.
            Check("rdbSemestr3");
            Assert.EndsWith("MWSTSaldosatzJahresabstimmung2018.rdlc", Report.ReportPath);
            Assert.NotEmpty(ControlList("btnKontrolliste"));
        }
    }
}
