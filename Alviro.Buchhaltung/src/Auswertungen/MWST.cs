/*
 * A user control that lets the user pick an MWST form and a period of the active year, computes
 * that form's figures for the period and renders them in the embedded report viewer.
 * ctrl_CheckedChanged turns the checked period button into dateFrom, reportDateFrom, dateTo and
 * definitivPrintingSign, and LoadData reads those fields to configure, calculate and render the
 * selected form. The provisorisch/definitiv buttons and the report viewer's print events decide
 * whether printing closes the period. A hidden first column of mainTable holds admin tools:
 * ziffer-to-code mapping and reopening years or periods. It is shown only after the adminLogin
 * dialog accepts Ctrl+Shift+S.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alviro.Core.Licensing;
using Alviro.Common.Enums;
using Alviro.Common.Controls;
using DataAccess.Buchhaltung.MWST;
using Alviro.Common.Reports;
using Alviro.Common.Utils;
using Alviro.Reports;
using DataAccess;
using Convert = System.Convert;

namespace Alviro.Buchhaltung.Auswertungen
{
    public partial class MWST : UserControl
    {
        /// <summary>
        /// Setup runs in this order: scaling fix, admin column hidden, MWST check, period buttons
        /// wired, user confirmation, period selection with its first load, and finally binding the
        /// form list.
        /// </summary>
        public MWST()
        {
            InitializeComponent();

            // Mono scales only the controls' places and sizes (ScaleControl); as .NET does, the
            // table's minimum size and the tables' fixed column and row sizes are scaled too.
            if (Type.GetType("Mono.Runtime") != null)
            {
                mainTable.MinimumSize = Size.Round(new SizeF(mainTable.MinimumSize.Width * scaled.Width, mainTable.MinimumSize.Height * scaled.Height));
                foreach (TableLayoutPanel table in new[] { mainTable, tblReports, tableLayoutPanel1, tableLayoutPanel3, tableLayoutPanel4 })
                {
                    foreach (ColumnStyle column in table.ColumnStyles)
                        column.Width *= column.SizeType == SizeType.Absolute ? scaled.Width : 1f;
                    foreach (RowStyle row in table.RowStyles)
                        row.Height *= row.SizeType == SizeType.Absolute ? scaled.Height : 1f;
                }
            }
            // Scroll bars where the window is smaller than the table's minimum size.
            AutoScrollMinSize = mainTable.MinimumSize;

            // Hides the admin panel column at start; ProcessCmdKey reopens it after a successful
            // admin login.
            mainTable.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, 0f);

            // For a company without MWST the whole right-hand panel is disabled and setup stops
            // here. aktiveYear, filterButtons and the form list then stay unset.
            if (global.CurrentCompany.CompanyType == COMPANY_TYPE.Nomwst)
            {
                tblButtons.Enabled = false;
                MsgBox.WarningBox("Dieses Formular ist inaktiv, da Sie nicht MWST pflichtig sind.");
                return;
            }

            aktiveYear = YearsSrv.GetAktiveYear();
            filterButtons = new[] { rdbQuartal1, rdbQuartal2, rdbQuartal3, rdbQuartal4, rdbQuartal5, rdbSemestr1, rdbSemestr2, rdbSemestr3, rdbKalendarYear, rdbFiscalYear };

            // All period buttons share one handler, which recomputes the dates and reloads the
            // report whenever one of them becomes checked.
            foreach (RadioButton rb in filterButtons)
                rb.CheckedChanged += ctrl_CheckedChanged;

            DialogResult res = MsgBox.WarningBox("Das öffnen der MWST Formulare kann einige Zeit in Anspruch nehmen, da alle Buchungen neu berechnet werden. Bitte haben Sie etwas Geduld.", MessageBoxButtons.YesNoCancel);

            // Any answer but Yes leaves the control without a period or form loaded; the handlers
            // above stay attached.
            if (res != DialogResult.Yes)
                return;

            if (global.CurrentCompany.IsSaldosatz)
            {
                // Saldosatz companies are switched to Mwst_Saldo on the shared company object and
                // always use Brutto, since both calculation buttons are locked.
                global.CurrentCompany.CompanyType = Alviro.Common.Enums.COMPANY_TYPE.Mwst_Saldo;
                rdbBrutto.Checked = true;
                rdbBrutto.Enabled = false;
                rdbNetto.Enabled = false;
            }

            // Must run before DefineStartDates, so that the buttons CheckRadioButton may check are
            // already enabled for the company type.
            CheckPeriods();

            DefineStartDates();

            // cmbForms is still empty when CheckRadioButton runs LoadData above, so nothing is
            // rendered then. Binding the list selects its first entry, and that selection change
            // runs LoadData with the dates already chosen.
            cmbForms.DataSource = formsManager.GetMwstReportFormsList();
            cmbForms.ValueMember = "Value";
            cmbForms.DisplayMember = "Name";
        }

        /// <summary>
        /// Stays 1 by 1 when no scaling happens, so the Mono branch in the constructor then changes
        /// no size.
        /// </summary>
        private SizeF scaled = new SizeF(1f, 1f);

        /// <summary>
        /// The screen is drawn at 200 % and scaled to the screen's font as InitializeComponent
        /// resumes its layout; the factor is kept for the constructor.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            scaled = factor;
            base.ScaleControl(factor, specified);
        }

        /// <summary>
        /// Saldosatz companies report by semester, the others by quarter. Only one family of
        /// buttons is enabled at a time; Kalenderjahr stays enabled in both cases.
        /// </summary>
        private void CheckPeriods()
        {
            if (global.CurrentCompany.IsSaldosatz)
            {
                rdbQuartal1.Enabled = false;
                rdbQuartal2.Enabled = false;
                rdbQuartal3.Enabled = false;
                rdbQuartal4.Enabled = false;
                rdbQuartal5.Enabled = false;
                rdbSemestr1.Enabled = true;
                rdbSemestr2.Enabled = true;
                rdbSemestr3.Enabled = true;
            }
            else
            {
                rdbQuartal1.Enabled = true;
                rdbQuartal2.Enabled = true;
                rdbQuartal3.Enabled = true;
                rdbQuartal4.Enabled = true;
                rdbQuartal5.Enabled = true;
                rdbSemestr1.Enabled = false;
                rdbSemestr2.Enabled = false;
                rdbSemestr3.Enabled = false;
            }
        }

        /// <summary>
        /// Starts with the whole active year as the range; CheckRadioButton then narrows it through
        /// the period handler.
        /// </summary>
        private void DefineStartDates()
        {
            DateTime d = aktiveYear.YearFrom;
            dateFrom = d;

            dateTo = aktiveYear.YearTo;

            while (d < aktiveYear.YearTo)
            {
                d = d.AddMonths(1);
            }

            CheckRadioButton();
        }

        /// <summary>
        /// Checks the button for the next open period from YearsSrv: 1 to 3 map to the semesters
        /// for Saldosatz, 1 to 5 to the quarters otherwise, and any other value to Kalenderjahr.
        /// The explicit handler call is needed when the button is already checked: rdbQuartal1
        /// starts checked in the designer, and then setting Checked raises no CheckedChanged.
        /// </summary>
        private void CheckRadioButton()
        {
            int nextOpenPeriod = YearsSrv.GetNextOpenedPeriod();

            if (global.CurrentCompany.IsSaldosatz)
            {
                switch (nextOpenPeriod)
                {
                    case 1: rdbSemestr1.Checked = true;
                        ctrl_CheckedChanged(rdbSemestr1, new EventArgs());
                        break;
                    case 2: rdbSemestr2.Checked = true;
                        ctrl_CheckedChanged(rdbSemestr2, new EventArgs());
                        break;
                    case 3: rdbSemestr3.Checked = true;
                        ctrl_CheckedChanged(rdbSemestr3, new EventArgs());
                        break;
                    default: rdbKalendarYear.Checked = true;
                        ctrl_CheckedChanged(rdbKalendarYear, new EventArgs());
                        break;
                }
            }
            else
            {
                switch (nextOpenPeriod)
                {
                    case 1: rdbQuartal1.Checked = true;
                        ctrl_CheckedChanged(rdbQuartal1, new EventArgs());
                        break;
                    case 2: rdbQuartal2.Checked = true;
                        ctrl_CheckedChanged(rdbQuartal2, new EventArgs());
                        break;
                    case 3: rdbQuartal3.Checked = true;
                        ctrl_CheckedChanged(rdbQuartal3, new EventArgs());
                        break;
                    case 4: rdbQuartal4.Checked = true;
                        ctrl_CheckedChanged(rdbQuartal4, new EventArgs());
                        break;
                    case 5: rdbQuartal5.Checked = true;
                        ctrl_CheckedChanged(rdbQuartal5, new EventArgs());
                        break;
                    default: rdbKalendarYear.Checked = true;
                        ctrl_CheckedChanged(rdbKalendarYear, new EventArgs());
                        break;
                }
            }
        }

        /// <summary>
        /// Recomputes the reporting range from the checked button and reloads the report. The
        /// button's Tag holds "lenght,duration" in months, and its text begins with the period
        /// number.
        /// </summary>
        void ctrl_CheckedChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            RadioButton rb = sender as RadioButton;
            // CheckedChanged also fires on the button that loses its check; only the newly checked
            // one is processed.
            if (rb != null && rb.Checked)
            {
                var startDate = GetStartDate(aktiveYear.YearFrom);

                // Only rdbKalendarYear has an empty Tag, so it alone takes the calendar-year
                // branch below.
                if (!rb.Tag.Equals(string.Empty))
                {
                    gbPrintSettings.Enabled = true;

                    var t = rb.Tag.ToString();

                    // The period number is the first character of the label, e.g. "2. Quartal"
                    // gives 2 and "3. Jahresende" gives 3.
                    var periodStart = Int32.Parse(rb.Text.Substring(0, 1));
                    // Tag "4,3" gives lenght 4 and duration 3. lenght 12 marks the year-end
                    // buttons, rdbQuartal5 and rdbSemestr3.
                    var lenght = Int32.Parse(t.Substring(0, t.IndexOf(",")));
                    var duration = Int32.Parse(t.Substring(t.IndexOf(",") + 1, t.Length - t.IndexOf(",") - 1));

                    // A closed period is reported alone, as a copy. Example with startDate 1 Jan
                    // and "2. Quartal" (Tag "4,3"): dateFrom is 1 Jan plus 3×1 months, which is 1
                    // Apr, and dateTo is 30 Jun at 23:59:59.
                    if (YearsSrv.IsYearPeriodClosed(GetCurrentPeriod()))
                    {
                        if (lenght != 12)
                        {
                            dateFrom = startDate.AddMonths(duration * (periodStart - 1));

                            dateTo = new DateTime(dateFrom.AddMonths(duration).AddDays(-1).Year,
                                dateFrom.AddMonths(duration).AddDays(-1).Month,
                                dateFrom.AddMonths(duration).AddDays(-1).Day, 23, 59, 59);
                        }
                        else
                        {
                            dateFrom = aktiveYear.YearFrom;
                            dateTo = aktiveYear.YearTo;
                        }

                        reportDateFrom = dateFrom;

                        // A closed period cannot be printed definitively again, so both print
                        // choices are locked to provisorisch.
                        rdbProvisorish.Checked = true;
                        rdbProvisorish.Enabled = false;
                        rdbDefinitiv.Enabled = false;

                        definitivPrintingSign = "Kopie";
                    }
                    else
                    {
                        // An open period also covers every older, still unsettled booking, so the
                        // range starts at startDate. Example "2. Quartal", startDate 1 Jan:
                        // dateFrom is 1 Jan, reportDateFrom is 1 Apr, and dateTo is 1 Jan plus
                        // (4+3−1) months minus one day, which is 30 Jun at 23:59:59.
                        dateFrom = startDate;

                        if (lenght != 12)
                        {
                            reportDateFrom = startDate.AddMonths(duration * (periodStart - 1));

                            dateTo = new DateTime(dateFrom.AddMonths(lenght + duration - 1).AddDays(-1).Year,
                                dateFrom.AddMonths(lenght + duration - 1).AddDays(-1).Month,
                                dateFrom.AddMonths(lenght + duration - 1).AddDays(-1).Day, 23, 59, 59);
                        }
                        else
                        {
                            reportDateFrom = startDate;
                            // The year-end buttons cover twelve months from startDate, ending one
                            // minute before the next start.
                            dateTo = startDate.AddMonths(12).AddMinutes(-1);
                        }

                        rdbProvisorish.Enabled = true;
                        rdbDefinitiv.Enabled = true;

                        definitivPrintingSign = "Provisorisch";
                    }
                }
                else
                {
                    // Kalenderjahr spans twelve months from startDate and has no print choice,
                    // because the group is disabled.
                    dateFrom = reportDateFrom = startDate;
                    dateTo = startDate.AddMonths(12).AddMinutes(-1);
                    gbPrintSettings.Enabled = false;
                    definitivPrintingSign = " ";
                }

                txtYearPeriod.Text = string.Format("{0}-{1}", dateFrom.ToShortDateString(), dateTo.ToShortDateString());

                // Each period change falls back to provisorisch, so a definitiv choice never
                // carries over to another period.
                rdbProvisorish.Checked = true;

                LoadData();
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Picks the MWST period start month nearest to the year's first month: 1, 4, 7 or 10, or
        /// only 1 and 7 for Saldosatz. The day is always the 1st of yearFrom's year. Example: a
        /// year starting in May gives April 1 of that year, before yearFrom. On a tie the earlier
        /// month wins because the comparison is strict; for Saldosatz, April gives January.
        /// </summary>
        private DateTime GetStartDate(DateTime yearFrom)
        {
            DateTime date;
            int[] mwstPeriods;

            if (!global.CurrentCompany.IsSaldosatz)
                mwstPeriods = new[] { 1, 4, 7, 10 };
            else
                mwstPeriods = new[] { 1, 7 };

            var period = 0;
            var distance = Int32.MaxValue;

            var m = yearFrom.Month;
            foreach (var p in mwstPeriods)
            {
                int dist = Math.Abs(p - m);

                if (distance > dist)
                {
                    distance = dist;
                    period = p;
                }
            }

            date = new DateTime(yearFrom.Year, period, 1);

            return date;
        }

        /// <summary>
        /// Does nothing until cmbForms holds a form. The order matters: ConfigForm hands over the
        /// report start, period and print mode, CalculateData then fills the form for
        /// dateFrom–dateTo, and only then are the form's data sources rendered.
        /// </summary>
        private void LoadData()
        {
            CustomListItem<RENBEZAForm.RENBEZAForm> formComboItem = cmbForms.SelectedItem as CustomListItem<RENBEZAForm.RENBEZAForm>;
            if (formComboItem != null)
            {
                var currentForm = formComboItem.Value;
                if (currentForm != null)
                {
                    var currentPeriod = GetCurrentPeriod();
                    formsManager.ConfigForm(currentForm, reportDateFrom, currentPeriod,
                        definitivPrintingSign, rdbDefinitiv.Checked);
                    currentForm.CalculateData(dateFrom, dateTo, rdbBrutto.Checked);

                    String licenseDescription = LicenseHelper.GetLicenceType("Finz").ToString();
                    var rf = new ReportFactory(licenseDescription, reportViewer);

                    rf.SetupReport(currentForm.GetReportDateSources(),
                        currentForm.GetReportFileName(),
                        currentForm.GetReportParameters()).
                        View();
                }
            }
        }

        /// <summary>
        /// Returns the period number from the label of the checked quarter or semester button, e.g.
        /// "4. Quartal" gives 4. If the checked button is Kalenderjahr or Geschäftsjahr, or none is
        /// checked, it returns −1, because result is reset after every non-matching button.
        /// </summary>
        private int GetCurrentPeriod()
        {
            var result = 0;
            foreach (var item in filterButtons)
            {
                if (item.Checked && item != rdbFiscalYear && item != rdbKalendarYear)
                {
                    result = Int32.Parse(item.Text.Substring(0, item.Text.IndexOf(".")));
                    break; 
                }

                result = -1;
            }

            return result;
        }

        /// <summary>
        /// Only the reload matters here; LoadData reads the selection again itself.
        /// </summary>
        private void cmbForms_SelectedIndexChanged(object sender, EventArgs e)
        {
            CustomListItem<RENBEZAForm.RENBEZAForm> formComboItem = cmbForms.SelectedItem as CustomListItem<RENBEZAForm.RENBEZAForm>;
            RENBEZAForm.RENBEZAForm currentForm = formComboItem.Value;
            
            LoadData();
        }

        /// <summary>
        /// Opens the control list for the selected form in a modal popup. The lambda's reportViewer
        /// is the popup's viewer, not this control's field of the same name.
        /// </summary>
        private void btnKontrolliste_Click(object sender, EventArgs e)
        {
            CustomListItem<RENBEZAForm.RENBEZAForm> formComboItem = cmbForms.SelectedItem as CustomListItem<RENBEZAForm.RENBEZAForm>;
            if (formComboItem != null)
            {
                var currentForm = formComboItem.Value;
                if (currentForm != null)
                {
                    var popup = new PopupReport();
                    popup.ReportViewerReady += reportViewer =>
                    {
                        String licenseDescription = LicenseHelper.GetLicenceType("Finz").ToString();
                        var rf = new ReportFactory(licenseDescription, reportViewer);

                        rf.SetupReport(currentForm.GetKontrollisteDataSources(),
                                  "Kontrolliste.rdlc",
                                  currentForm.GetReportParameters()).
                                  View();
                    };

                    popup.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Switching to definitiv is allowed for period 1, or when YearsSrv reports the previous
        /// period closed. Otherwise the check reverts to provisorisch and the form is marked
        /// "Kopie". Either way the report is rendered again from the data already calculated,
        /// without CalculateData.
        /// </summary>
        private void rdbDefinitiv_CheckedChanged(object sender, EventArgs e)
        {
            var currentPeriod = GetCurrentPeriod();

            if (rdbDefinitiv.Checked)
            {
                CustomListItem<RENBEZAForm.RENBEZAForm> formComboItem = cmbForms.SelectedItem as CustomListItem<RENBEZAForm.RENBEZAForm>;
                if (formComboItem != null)
                {
                    var currentForm = formComboItem.Value;
                    if (currentForm != null)
                    {
                        if (currentPeriod != 1 && YearsSrv.IsPreviousePeriodClosed(currentPeriod) || currentPeriod == 1)
                        {
                            currentForm.SetReportDateFrom(reportDateFrom, currentPeriod);
                            currentForm.SetDefinitivPrinting(rdbDefinitiv.Checked, "Definitiv");
                        }
                        else
                        {
                            MsgBox.InfoBox(
                                "Sie können diese Periode erst definitiv drucken, nachdem Sie die vorhergehende definitv gedruckt haben.");
                            rdbProvisorish.Checked = true;
                            currentForm.SetDefinitivPrinting(rdbDefinitiv.Checked, "Kopie");
                        }

                        String licenseDescription = LicenseHelper.GetLicenceType("Finz").ToString();
                        var rf = new ReportFactory(licenseDescription, reportViewer);

                        rf.SetupReport(currentForm.GetReportDateSources(),
                            currentForm.GetReportFileName(),
                            currentForm.GetReportParameters()).View();
                    }
                }
            }
        }

        private void rdbBrutto_CheckedChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// The Parent.Enabled test limits the reset to the group itself being disabled. A disabled
        /// parent also turns Enabled false and raises this event, and that case does not reset the
        /// choice.
        /// </summary>
        private void gbPrintSettings_EnabledChanged(object sender, EventArgs e)
        {
            if (!gbPrintSettings.Enabled && gbPrintSettings.Parent.Enabled)
                rdbProvisorish.Checked = true;
        }

        /// <summary>
        /// It does not test Checked, so it runs whenever the button's state changes, including when
        /// rdbDefinitiv takes the check from it. Each run resets the form to non-definitive
        /// "Provisorisch" and renders again without recalculating.
        /// </summary>
        private void rdbProvisorish_CheckedChanged(object sender, EventArgs e)
        {
            CustomListItem<RENBEZAForm.RENBEZAForm> formComboItem = cmbForms.SelectedItem as CustomListItem<RENBEZAForm.RENBEZAForm>;
            if (formComboItem != null)
            {
                var currentForm = formComboItem.Value;
                if (currentForm != null)
                {
                    currentForm.SetDefinitivPrinting(false, "Provisorisch");

                    String licenseDescription = LicenseHelper.GetLicenceType("Finz").ToString();
                    var rf = new ReportFactory(licenseDescription, reportViewer);

                    rf.SetupReport(currentForm.GetReportDateSources(),
                        currentForm.GetReportFileName(),
                        currentForm.GetReportParameters()).View();
                }
            }
        }

        /// <summary>
        /// Asks the form whether definitive printing is allowed. The two conflict cases show a
        /// warning, and choosing Cancel stops the print through e.Cancel; any other result prints
        /// without asking.
        /// </summary>
        private void reportViewer_Print(object sender, Microsoft.Reporting.WinForms.ReportPrintEventArgs e)
        {
            CustomListItem<RENBEZAForm.RENBEZAForm> formComboItem = cmbForms.SelectedItem as CustomListItem<RENBEZAForm.RENBEZAForm>;
            if (formComboItem != null)
            {
                var currentForm = formComboItem.Value;
                if (currentForm != null)
                {
                    var printingCondition = currentForm.IsAllowedDefinitivPrinting();

                    DialogResult result;

                    switch (printingCondition)
                    {
                        case MWSTPrintingConditions.FutureConflict:
                            result = MessageBox.Show("Wenn Sie noch Buchungen machen, nachdem Sie dieses Formular definitiv eingereicht haben, müssen Sie eine Jahresendabstimmung nachreichen."
                                                , "Achtung"
                                                , MessageBoxButtons.OKCancel);
                            break;
                        case MWSTPrintingConditions.PreviousConflict:
                            result = MessageBox.Show("Nachdem Sie diese MWST Periode definitiv gedruckt haben, können Sie keine Buchungen mehr machen. Auch keine Buchungen die keine MWST enthalten."
                                                    , "Achtung"
                                                    , MessageBoxButtons.OKCancel);
                            break;
                        case MWSTPrintingConditions.SuccessfullyPassed:
                            result = DialogResult.OK;
                            break;
                        default:
                            result = DialogResult.OK;
                            break;
                    }

                    if (result != DialogResult.OK)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Printing while definitiv is checked closes the current period on the form. Choosing that
        /// period again then takes the closed branch of ctrl_CheckedChanged and prints as "Kopie".
        /// </summary>
        private void reportViewer_PrintingBegin(object sender, Microsoft.Reporting.WinForms.ReportPrintEventArgs e)
        {
            CustomListItem<RENBEZAForm.RENBEZAForm> formComboItem = cmbForms.SelectedItem as CustomListItem<RENBEZAForm.RENBEZAForm>;
            if (formComboItem != null)
            {
                var currentForm = formComboItem.Value;
                if (currentForm != null && rdbDefinitiv.Checked)
                {
                    currentForm.CloseCurrentPeriod();
                }
            }
        }

        /// <summary>
        /// Setting DataSource selects the first ziffer and raises cmbZiffers' SelectedIndexChanged,
        /// which loads that ziffer's codes into listCodes.
        /// </summary>
        private void LoadZiffers(RENBEZAForm.RENBEZAForm form)
        {
            cmbZiffers.DataSource = formsManager.GetZiffers(form);
            cmbZiffers.DisplayMember = "FormName";
        }

        /// <summary>
        /// The checked entries of listCodes are saved for the selected form and ziffer; data is
        /// reloaded only if the save succeeds and the user agrees.
        /// </summary>
        private void btnSaveCodes_Click(object sender, EventArgs e)
        {
            var comboItem = cmbForms.SelectedItem as CustomListItem<RENBEZAForm.RENBEZAForm>;

            var result = formsManager.UpdateZifferCodes(comboItem.Value, cmbZiffers.SelectedItem.ToString(), listCodes);

            if (result)
            {
                DialogResult res = MsgBox.WarningBox("Codes are saved. Do you want to reload data?", MessageBoxButtons.YesNo);

                if (res == DialogResult.Yes)
                    LoadData();
            }
        }

        private void cmbZiffers_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            LoadCodes(cmbZiffers.SelectedItem.ToString());
        }

        /// <summary>
        /// Rebuilds listCodes from the full MWST code list. An entry is checked when its code, as a
        /// string, equals any code assigned to the ziffer. Entries read "Code CodeName".
        /// </summary>
        private void LoadCodes(string zifferNumber)
        {
            var comboItem = cmbForms.SelectedItem as CustomListItem<RENBEZAForm.RENBEZAForm>;

            var assCodes = formsManager.GetZiffers(comboItem.Value, zifferNumber);

            listCodes.Items.Clear();

            foreach (var allCode in MwstCodesSrv.GetMWSTCodesFullList())
            {
                var isChecked = false;

                foreach (var assCode in assCodes)
                {
                    if (allCode.Code.ToString().Equals(assCode)) 
                        isChecked = true;
                }

                listCodes.Items.Add(string.Format("{0} {1}", allCode.Code.ToString(), allCode.CodeName), isChecked);
            }
        }

        private void listCodes_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only key-down messages trigger the shortcuts, and each key is still passed to the base
        /// class afterwards. Ctrl+Shift+H hides the admin column, Ctrl+Shift+S shows it after a
        /// successful adminLogin and loads the ziffers of the selected form, and Ctrl+P opens the
        /// report viewer's print dialog.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            const int WM_KEYDOWN = 0x100;
            const int WM_SYSKEYDOWN = 0x104;

            if (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
            {
                switch (keyData)
                {
                    case Keys.Control | Keys.Shift | Keys.H :
                        mainTable.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, 0f);
                        break;
                    case Keys.Control | Keys.Shift | Keys.S :
                        var dResult = new adminLogin { StartPosition = FormStartPosition.CenterParent }.ShowDialog(this);

                        if (dResult == DialogResult.OK)
                        {
                            mainTable.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, 226f);
                            var comboItem = cmbForms.SelectedItem as CustomListItem<RENBEZAForm.RENBEZAForm>;
                            if (comboItem != null)
                            {
                                var form = comboItem.Value;
                                LoadZiffers(form);
                            }
                        }
                        break;
                    case Keys.Control | Keys.P:
                        reportViewer.PrintDialog();
                        break;
                    default: break;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnOpenYear_Click(object sender, EventArgs e)
        {
            // aktiveYear is unset only when the constructor stopped early, so it is fetched here
            // before the year is reopened.
            if (aktiveYear == null)
                aktiveYear = YearsSrv.GetAktiveYear();

            YearsSrv.OpenYear(aktiveYear.YearID);
            
            MsgBox.InfoBox("Process is finished.");
        }

        /// <summary>
        /// Reopens the period named by the first character of the checked button's label, e.g. "3.
        /// Quartal" gives 3. With Kalenderjahr or Geschäftsjahr checked, lenght stays 0 and nothing
        /// is opened, but the message still appears. The cast relies on pnlYearPeriods holding only
        /// radio buttons.
        /// </summary>
        private void btnOpenPeriod_Click(object sender, EventArgs e)
        {
            var lenght = 0;

            for (var i = 0; i < pnlYearPeriods.Controls.Count; i++)
            {
                if (((RadioButton)pnlYearPeriods.Controls[i]).Checked
                && !rdbFiscalYear.Checked
                && !rdbKalendarYear.Checked)
                {
                    lenght = Int32.Parse(pnlYearPeriods.Controls[i].Text.Substring(0, 1));
                }
            }

            if (lenght != 0)
            {
                YearsSrv.OpenYearPeriod(lenght, aktiveYear.YearID);
            }

            MsgBox.InfoBox("Process is finished.");
        }

        /// <summary>
        /// Same popup as btnKontrolliste_Click, but filled with the form's admin control-list data
        /// sources.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            CustomListItem<RENBEZAForm.RENBEZAForm> formComboItem = cmbForms.SelectedItem as CustomListItem<RENBEZAForm.RENBEZAForm>;
            if (formComboItem != null)
            {
                var currentForm = formComboItem.Value;
                if (currentForm != null)
                {
                    var popup = new PopupReport();
                    popup.ReportViewerReady += reportViewer =>
                    {
                        String licenseDescription = LicenseHelper.GetLicenceType("Finz").ToString();
                        var rf = new ReportFactory(licenseDescription, reportViewer);

                        rf.SetupReport(currentForm.GetAdminKontrollisteDataSources(),
                                  "Kontrolliste.rdlc",
                                  currentForm.GetReportParameters()).
                                  View();
                    };

                    popup.ShowDialog(this);
                }
            }
        }
    }
}
