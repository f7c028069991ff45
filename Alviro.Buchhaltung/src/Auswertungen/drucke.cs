/*
 * Hosts a column of report buttons beside an embedded ReportViewer. Each click handler records the
 * report kind in printingTypes, usually opens a modal parameter dialog, builds data sources
 * through ReportDatasourceFactory and passes them with an .rdlc file name to the shared
 * reportFactory, whose SetupReport result is shown with View. When printing starts, the viewer
 * raises PrintingBegin, which reads the recorded kind to decide whether to compare the balance
 * sheet and income statement profit first. Ctrl+P opens the viewer's print dialog from the
 * keyboard, and rendering errors go to the logger. Depending on the handler, the report file name
 * comes from a button Tag, a dialog property or a static dialog member.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Alviro.Reports;
using DataAccess;
using Alviro.Core.Licensing;
using Microsoft.Reporting.WinForms;
using Alviro.Common.Utils;
namespace Alviro.Buchhaltung.Auswertungen
{
    /// <summary>
    /// Print panel: each button opens a parameter dialog and shows the chosen report in the
    /// embedded viewer. Nothing is shown when a dialog closes with anything other than OK.
    /// </summary>
    public class drucke : UserControl
    {
        /// <summary>
        /// One value per report family. The customer invoice and supplier invoice buttons reuse
        /// Kunden and Lieferanten. Only Balance and Erfolgsrechnung are tested anywhere, in
        /// reportViewer_PrintingBegin; the other values are stored but never read.
        /// </summary>
        enum PrintingTypes
        {
            Balance,
            Erfolgsrechnung,
            Kontoauszug,
            Saldoliste,
            Erroefnungbilanz,
            Kunden,
            Lieferanten,
            Journal
        } ;
        /// <summary>
        /// Kind of report last requested by a button. PrintingBegin reads it to decide whether to
        /// run the balance check, so each handler sets it before opening its dialog.
        /// </summary>
        PrintingTypes printingTypes;
        /// <summary>
        /// Created once in the constructor and reused by every click handler. If the constructor's
        /// try block throws before this assignment, the catch leaves it unassigned.
        /// </summary>
        ReportFactory reportFactory;

        /// <summary>
        /// Disposed in Dispose when disposing is true. InitializeComponent does not assign it, so
        /// the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Alviro.Common.Controls.DBLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnJournal;
        private System.Windows.Forms.Button btnBilanz;
        private System.Windows.Forms.Button btnOffeneLieferanten;
        private System.Windows.Forms.Button btnErfolgsrechnung;
        private System.Windows.Forms.Button btnOffeneKunden;
        private System.Windows.Forms.Button btnKontoauszug;
        private System.Windows.Forms.Button btnEroeffnungsbilanz;
        private System.Windows.Forms.Button btnSaldoliste;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        /// <summary>
        /// The one viewer handed to reportFactory at construction. Its PrintingBegin and
        /// ReportError events are wired in InitializeComponent.
        /// </summary>
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private Alviro.Common.Controls.DBLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnLiefRechnungen;
        private System.Windows.Forms.Button btnKundenRechnungen;
        
        public drucke()
        {
			try 
			{
                InitializeComponent();
                // Built after InitializeComponent because it needs the reportViewer that call
                // creates. The license type returned for "Finz" is passed as its string form.
                reportFactory = new ReportFactory(LicenseHelper.GetLicenceType("Finz").ToString(), reportViewer);

                // Word export is removed from the viewer's export drop down once, at construction.
                // A failure here is caught and logged below, so the control still loads.
                DisableUnwantedExportFormat(reportViewer, "WORD");
            }
			catch (Exception e) 
			{
				// Only the message and stack trace are logged. The exception is not rethrown, so
				// construction finishes with whatever was set up before the failure.
				Common.Utils.Logger.LogMessage(e.Message + " " + e.StackTrace);
			}
        }

        /// <summary>
        ///     Disables an export format from the ReportViewer export drop down
        ///      dynamically.
        /// </summary>
        /// <param name="ReportViewerID">
        ///       The report viewer from which you want to remove an 
        ///       export format
        ///      </param>
        /// <param name="strFormatName">
        ///       The name of the format to remove.
        ///       Could be "IMAGE", "EXCEL", "PDF", "WORD", or XML
        ///      </param>
        public void DisableUnwantedExportFormat(
        Microsoft.Reporting.WinForms.ReportViewer ReportViewerID,
        string strFormatName)
        {
            FieldInfo info;
            // Walks the rendering extensions of the viewer's local report and hides every one
            // whose Name matches, by setting its non-public m_isVisible field through reflection.
            // With no match, nothing changes.
            foreach (RenderingExtension extension in
            ((Report)ReportViewerID.LocalReport).ListRenderingExtensions())
            {
                // String == compares ordinally and is case-sensitive, so "word" would not match an
                // extension named "WORD".
                if (extension.Name == strFormatName)
                {
                    //Get the IsVisible field and set it to False to hide
                      // it from the UI.
                    info = extension.GetType().GetField(
                          "m_isVisible",
                          BindingFlags.Instance | BindingFlags.NonPublic);
                    // Only the visibility flag changes; the extension object itself stays in the
                    // list that ListRenderingExtensions returns.
                    info.SetValue(extension, false);
                }
            }
        }


        /// <summary>
        /// Unlike most other handlers, this one sets no StartPosition on its dialog.
        /// </summary>
        private void PrintBalance_Click(object sender, EventArgs e)
        {
            printingTypes = PrintingTypes.Balance;

            DruckeBalance drukeBilanz = new DruckeBalance();
            if (drukeBilanz.ShowDialog(this) == DialogResult.OK)
            {
                // The dialog's instance properties supply the report name, date period and page
                // break choice, and the same ReportName is then used as the report file passed to
                // SetupReport.
                var reportDataSources = ReportDatasourceFactory.MakeBalanceDatasource(drukeBilanz.ReportName, drukeBilanz.DatePeriod, drukeBilanz.InsertPageBreak);

                reportFactory.SetupReport(reportDataSources, drukeBilanz.ReportName).View();
            }
        }

        private void btnErfolgsrechnung_Click(object sender, EventArgs e)
        {
            printingTypes = PrintingTypes.Erfolgsrechnung;

            // CenterParent takes effect because ShowDialog(this) makes this control the dialog's
            // owner.
            DruckeErfolgsrechnung drukeErfolgsrechnung = new DruckeErfolgsrechnung() { StartPosition = FormStartPosition.CenterParent };

            if (drukeErfolgsrechnung.ShowDialog(this) == DialogResult.OK)
            {
                var reportDataSources = ReportDatasourceFactory.MakeEfrolgsrechnungDatasource(drukeErfolgsrechnung.ReportName, drukeErfolgsrechnung.DatePeriod, drukeErfolgsrechnung.InsertPageBreak);

                // The page break choice also goes to SetupReport for this report, which the
                // balance sheet handler does not pass.
                reportFactory.SetupReport(reportDataSources, drukeErfolgsrechnung.ReportName, drukeErfolgsrechnung.InsertPageBreak).View();
            }
        }

        private void btnEroeffnungsbilanz_Click(object sender, EventArgs e)
        {
            printingTypes = PrintingTypes.Erroefnungbilanz;

            // The report file name comes from the clicked button's Tag, so changing a Tag in the
            // designer changes which report loads.
            string reportFileName = ((Button)sender).Tag.ToString();
            
            // No dialog for this report: it always uses the current year's dates.
            var reportDataSources = ReportDatasourceFactory.MakeEroeffnungsbilanzDatasource(reportFileName, DatePeriod.YearDates());
            // Runs straight from the click, with no dialog and no cancel path, so every click
            // rebuilds and shows the report.
            reportFactory.SetupReport(reportDataSources, reportFileName).View();
        }

        private void btnSaldoliste_Click(object sender, EventArgs e)
        {
            printingTypes = PrintingTypes.Saldoliste;

            // Only the DialogResult of this instance is checked; the parameters used afterwards
            // are read from the type, not from druckeSaldoliste.
            DruckeSaldoliste druckeSaldoliste = new DruckeSaldoliste() { StartPosition = FormStartPosition.CenterParent };
            if (druckeSaldoliste.ShowDialog(this) == DialogResult.OK)
            {
                // Reads the Tag from btnSaldoliste directly, not from sender.
                string reportFileName = btnSaldoliste.Tag.ToString();
                
                // The dialog's choices are read from static members of DruckeSaldoliste, not from
                // the dialog instance.
                var reportDataSources = ReportDatasourceFactory.MakeSaldolisteDatasource(reportFileName, DruckeSaldoliste.isAllAccounts, DruckeSaldoliste.isAccountsWithSaldos, DruckeSaldoliste.isWithAnfangssaldos, DruckeSaldoliste.isWithoutAnfangssaldos);
                // The four flags are passed in this order: all accounts, accounts with balances,
                // with opening balances, without opening balances.
                reportFactory.SetupReport(reportDataSources, reportFileName).View();
            }
        }

        private void btnKontoauszug_Click(object sender, EventArgs e)
        {
            printingTypes = PrintingTypes.Kontoauszug;

            // The dialog instance is not kept in a variable because every value needed afterwards
            // is a static member of DruckeKontoauszug.
            DialogResult result = new DruckeKontoauszug() { StartPosition = FormStartPosition.CenterParent }.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    // Account range, dates and report file name come from static members of
                    // DruckeKontoauszug after the dialog closes with OK.
                    var reportDataSources = ReportDatasourceFactory.MakeKontoauszugDatasource(DruckeKontoauszug.accountNumFrom, DruckeKontoauszug.accountNumTo, DruckeKontoauszug.dateFrom, DruckeKontoauszug.dateTo);
                    reportFactory.SetupReport(reportDataSources, DruckeKontoauszug.reportFileName).View();
                }
        }

        private void btnJournal_Click(object sender, EventArgs e)
        {
            printingTypes = PrintingTypes.Journal;

            // Same pattern as the account statement: the dialog is discarded and only its result
            // is tested before static members are read.
            DialogResult result = new DruckeJournal() { StartPosition = FormStartPosition.CenterParent }.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                // Voucher range, dates, VAT detail flag and report file name come from static
                // members of DruckeJournal.
                var reportDataSources = ReportDatasourceFactory.MakeJournalDatasource(DruckeJournal.voucherNumFrom, DruckeJournal.voucherNumTo, DruckeJournal.dateFrom, DruckeJournal.dateTo, DruckeJournal.isWithMwstDetails);
                reportFactory.SetupReport(reportDataSources, DruckeJournal.reportFileName).View();
            }
        }

        private void btnOffeneKunden_Click(object sender, EventArgs e)
        {
            // Kunden is shared with the customer invoices button, so both lead to the same
            // PrintingBegin branch.
            printingTypes = PrintingTypes.Kunden;

            // The dialog is built for the Customer person type; after OK, Month, AdressID, ShowAll
            // and IsClosed are passed in that order to the data source factory.
            Buchhaltung.Auswertungen.DruckeOpenKunden dlg =
                    new Buchhaltung.Auswertungen.DruckeOpenKunden(Common.Controls.Adresses.PersonType.Customer);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                var reportDataSources = ReportDatasourceFactory.MakeOpenKundenVouchersDatasource(dlg.Month,dlg.AdressID , dlg.ShowAll,dlg.IsClosed);
                // The report file comes from the sender's Tag, so this handler must stay wired
                // only to a button that carries one.
                reportFactory.SetupReport(reportDataSources,((Button)sender).Tag.ToString()).View();
            }
        }

        private void btnOffeneLieferanten_Click(object sender, EventArgs e)
        {
            // Lieferanten is shared with the supplier invoices button.
            printingTypes = PrintingTypes.Lieferanten;

            // Mirrors the open customers handler, using DruckeOpenLiefer with the Supplier person
            // type and the supplier data source.
            Buchhaltung.Auswertungen.DruckeOpenLiefer dlg =
                    new Buchhaltung.Auswertungen.DruckeOpenLiefer(Common.Controls.Adresses.PersonType.Supplier);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                var reportDataSources = ReportDatasourceFactory.MakeOpenLieferantenVouchersDatasource(dlg.Month, dlg.AdressID, dlg.ShowAll, dlg.IsClosed);
                reportFactory.SetupReport(reportDataSources, ((Button)sender).Tag.ToString()).View();
            }
        }

        private void reportViewer_PrintingBegin(object sender, ReportPrintEventArgs e)
        {
            // Only balance sheet and income statement printing runs the check; every other report
            // prints without querying the difference.
            if (printingTypes == PrintingTypes.Balance || printingTypes == PrintingTypes.Erfolgsrechnung)
            {
                // Queried each time printing starts, not when the report was set up.
                decimal DifferenzFromBilanzAndErfolgsrechnung = KontoplanSrv.BalancesAndProfitLossDifference();
                DialogResult result = DialogResult.Yes;
                // Only a positive difference asks the user; zero or a negative value leaves result
                // at Yes and printing goes ahead.
                if (DifferenzFromBilanzAndErfolgsrechnung > 0)
                {
                    // For a difference of 12.50 the message shows "12.50" in quotes.
                    // decimal.ToString uses the current culture, so the decimal separator follows
                    // the user's regional settings.
                    result = MsgBox.WarningBox(string.Format("Die Bilanz und Erfolgsrechnung weisen im Gewinn eine Differenz von \"{0}\" aus. Wollen Sie trotzdem drucken?", DifferenzFromBilanzAndErfolgsrechnung.ToString()), MessageBoxButtons.YesNo);
                }
                if (result != DialogResult.Yes)
                {
                    // Setting Cancel stops the viewer from printing after the user answers No.
                    e.Cancel = true;
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 0x100 and 260 are the key-down and system-key-down messages, so Ctrl+P is handled
            // once per press and not again on key-up.
            if (msg.Msg == 0x100 || msg.Msg == 260)
            {
                Keys pressedKey = keyData;
                // The comparison is exact, so Ctrl+Shift+P or Ctrl+Alt+P do not match and do not
                // open the dialog.
                if (pressedKey == (Keys.Control | Keys.P))
                {
                    // ProcessCmdKey is reached from the focused child control up through its
                    // parents, so this works while focus is on any button or on the viewer inside
                    // this panel.
                    reportViewer.PrintDialog();
                }
            }
            // Base processing always runs, even after the print dialog, so the key is not marked
            // as handled here.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Same flow as the open customers handler but with DruckeKunden, and only Month and
        /// AdressID go to the data source factory.
        /// </summary>
        private void btnKundenRechnungen_Click(object sender, EventArgs e)
        {
            printingTypes = PrintingTypes.Kunden;

            Buchhaltung.Auswertungen.DruckeKunden dlg =
                    new Buchhaltung.Auswertungen.DruckeKunden(Common.Controls.Adresses.PersonType.Customer);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                var reportDataSources = ReportDatasourceFactory.MakeKundenVouchersDatasouce(dlg.Month, dlg.AdressID);
                reportFactory.SetupReport(reportDataSources, ((Button)sender).Tag.ToString()).View();
            }
        }

        private void btnLiefRechnungen_Click(object sender, EventArgs e)
        {
            // Shares the Lieferanten kind with the open suppliers button, so both take the same
            // path in PrintingBegin.
            printingTypes = PrintingTypes.Lieferanten;

            Buchhaltung.Auswertungen.DruckeLiefer dlg =
                    new Buchhaltung.Auswertungen.DruckeLiefer(Common.Controls.Adresses.PersonType.Supplier);
            var result = dlg.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                // Only Month and AdressID are passed, as for customer invoices; the report file is
                // again the sender's Tag.
                var reportDataSources = ReportDatasourceFactory.MakeLieferantenVouchersDatasource(dlg.Month, dlg.AdressID);
                reportFactory.SetupReport(reportDataSources, ((Button)sender).Tag.ToString()).View();
            }
        }


         private void reportViewer_ReportError(object sender, ReportErrorEventArgs e)
         {
             // The error is only logged here. It is not handled further in this control.
             Common.Utils.Logger.LogException(e.Exception);
       }
         /// <summary>
         /// Wired to Load in InitializeComponent but empty, so loading adds nothing to what the
         /// constructor already did.
         /// </summary>
         private void drucke_Load(object sender, EventArgs e)
         {

         }
         /// <summary>
         /// Releases the designer container first, then base.Dispose, which disposes the child
         /// controls, the viewer among them.
         /// </summary>
         protected override void Dispose(bool disposing)
         {
             if (disposing && (components != null))
             {
                 components.Dispose();
             }
             base.Dispose(disposing);
         }
         /// <summary>
         /// Builds a 4-by-3 outer table: fixed 10-pixel side columns, the viewer in the stretching
         /// column 1 and the 226-pixel button column 2, both in the stretching middle row. Each
         /// button's Tag holds the .rdlc name that the Tag-reading handlers use, and the ampersand
         /// in each Text sets its Alt access key. The SuspendLayout and ResumeLayout pairs defer
         /// layout until all children are added and sized.
         /// </summary>
         private void InitializeComponent()
         {
             this.tableLayoutPanel1 = new Alviro.Common.Controls.DBLayoutPanel();
             this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
             this.tableLayoutPanel3 = new Alviro.Common.Controls.DBLayoutPanel();
             this.panel6 = new System.Windows.Forms.Panel();
             this.btnLiefRechnungen = new System.Windows.Forms.Button();
             this.btnKundenRechnungen = new System.Windows.Forms.Button();
             this.btnJournal = new System.Windows.Forms.Button();
             this.btnBilanz = new System.Windows.Forms.Button();
             this.btnOffeneLieferanten = new System.Windows.Forms.Button();
             this.btnErfolgsrechnung = new System.Windows.Forms.Button();
             this.btnOffeneKunden = new System.Windows.Forms.Button();
             this.btnKontoauszug = new System.Windows.Forms.Button();
             this.btnEroeffnungsbilanz = new System.Windows.Forms.Button();
             this.btnSaldoliste = new System.Windows.Forms.Button();
             this.panel7 = new System.Windows.Forms.Panel();
             this.panel8 = new System.Windows.Forms.Panel();
             this.tableLayoutPanel1.SuspendLayout();
             this.tableLayoutPanel3.SuspendLayout();
             this.panel6.SuspendLayout();
             this.SuspendLayout();
             // 
             // tableLayoutPanel1
             // 
             this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(238)))));
             this.tableLayoutPanel1.ColumnCount = 4;
             this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
             this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
             this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 226F));
             this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
             this.tableLayoutPanel1.Controls.Add(this.reportViewer, 1, 1);
             this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 2, 1);
             this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
             this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
             this.tableLayoutPanel1.Name = "tableLayoutPanel1";
             this.tableLayoutPanel1.RowCount = 3;
             this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 9F));
             this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
             this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
             this.tableLayoutPanel1.Size = new System.Drawing.Size(1020, 570);
             this.tableLayoutPanel1.TabIndex = 1;
             // 
             // reportViewer
             // 
             this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
             this.reportViewer.Location = new System.Drawing.Point(13, 12);
             this.reportViewer.Name = "reportViewer";
             this.reportViewer.Size = new System.Drawing.Size(768, 535);
             this.reportViewer.TabIndex = 7;
             this.reportViewer.PrintingBegin += new Microsoft.Reporting.WinForms.ReportPrintEventHandler(this.reportViewer_PrintingBegin);
             this.reportViewer.ReportError += new Microsoft.Reporting.WinForms.ReportErrorEventHandler(this.reportViewer_ReportError);
             // 
             // tableLayoutPanel3
             // 
             this.tableLayoutPanel3.ColumnCount = 1;
             this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
             this.tableLayoutPanel3.Controls.Add(this.panel6, 0, 1);
             this.tableLayoutPanel3.Controls.Add(this.panel7, 0, 0);
             this.tableLayoutPanel3.Controls.Add(this.panel8, 0, 2);
             this.tableLayoutPanel3.Location = new System.Drawing.Point(784, 19);
             this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0, 10, 0, 3);
             this.tableLayoutPanel3.Name = "tableLayoutPanel3";
             this.tableLayoutPanel3.RowCount = 4;
             this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 11F));
             this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 480F));
             this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 11F));
             this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
             this.tableLayoutPanel3.Size = new System.Drawing.Size(177, 517);
             this.tableLayoutPanel3.TabIndex = 10;
             // 
             // panel6
             // 
             this.panel6.BackgroundImage = global::Alviro.Buchhaltung.Properties.Resources.btnPanelMain2;
             this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
             this.panel6.Controls.Add(this.btnLiefRechnungen);
             this.panel6.Controls.Add(this.btnKundenRechnungen);
             this.panel6.Controls.Add(this.btnJournal);
             this.panel6.Controls.Add(this.btnBilanz);
             this.panel6.Controls.Add(this.btnOffeneLieferanten);
             this.panel6.Controls.Add(this.btnErfolgsrechnung);
             this.panel6.Controls.Add(this.btnOffeneKunden);
             this.panel6.Controls.Add(this.btnKontoauszug);
             this.panel6.Controls.Add(this.btnEroeffnungsbilanz);
             this.panel6.Controls.Add(this.btnSaldoliste);
             this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
             this.panel6.Location = new System.Drawing.Point(0, 11);
             this.panel6.Margin = new System.Windows.Forms.Padding(0);
             this.panel6.Name = "panel6";
             this.panel6.Size = new System.Drawing.Size(177, 480);
             this.panel6.TabIndex = 6;
             // 
             // btnLiefRechnungen
             // 
             this.btnLiefRechnungen.BackColor = System.Drawing.Color.Transparent;
             this.btnLiefRechnungen.FlatAppearance.BorderSize = 0;
             this.btnLiefRechnungen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.btnLiefRechnungen.Image = global::Alviro.Buchhaltung.Properties.Resources.offene_lieferanten;
             this.btnLiefRechnungen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
             this.btnLiefRechnungen.Location = new System.Drawing.Point(6, 349);
             this.btnLiefRechnungen.Name = "btnLiefRechnungen";
             this.btnLiefRechnungen.Size = new System.Drawing.Size(168, 32);
             this.btnLiefRechnungen.TabIndex = 10;
             this.btnLiefRechnungen.Tag = "LieferantenRechnungen.rdlc";
             this.btnLiefRechnungen.Text = "L&ieferanten Rechnungen";
             this.btnLiefRechnungen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
             this.btnLiefRechnungen.UseVisualStyleBackColor = false;
             this.btnLiefRechnungen.Click += new System.EventHandler(this.btnLiefRechnungen_Click);
             // 
             // btnKundenRechnungen
             // 
             this.btnKundenRechnungen.BackColor = System.Drawing.Color.Transparent;
             this.btnKundenRechnungen.FlatAppearance.BorderSize = 0;
             this.btnKundenRechnungen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.btnKundenRechnungen.Image = global::Alviro.Buchhaltung.Properties.Resources.offene_kunden;
             this.btnKundenRechnungen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
             this.btnKundenRechnungen.Location = new System.Drawing.Point(6, 311);
             this.btnKundenRechnungen.Name = "btnKundenRechnungen";
             this.btnKundenRechnungen.Size = new System.Drawing.Size(150, 32);
             this.btnKundenRechnungen.TabIndex = 9;
             this.btnKundenRechnungen.Tag = "KundenRechnungen.rdlc";
             this.btnKundenRechnungen.Text = "K&unden Rechnungen";
             this.btnKundenRechnungen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
             this.btnKundenRechnungen.UseVisualStyleBackColor = false;
             this.btnKundenRechnungen.Click += new System.EventHandler(this.btnKundenRechnungen_Click);
             // 
             // btnJournal
             // 
             this.btnJournal.BackColor = System.Drawing.Color.Transparent;
             this.btnJournal.FlatAppearance.BorderSize = 0;
             this.btnJournal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.btnJournal.Image = global::Alviro.Buchhaltung.Properties.Resources.jornal;
             this.btnJournal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
             this.btnJournal.Location = new System.Drawing.Point(6, 273);
             this.btnJournal.Name = "btnJournal";
             this.btnJournal.Size = new System.Drawing.Size(84, 32);
             this.btnJournal.TabIndex = 8;
             this.btnJournal.Tag = "Journal.rdlc";
             this.btnJournal.Text = "&Journal";
             this.btnJournal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
             this.btnJournal.UseVisualStyleBackColor = false;
             this.btnJournal.Click += new System.EventHandler(this.btnJournal_Click);
             // 
             // btnBilanz
             // 
             this.btnBilanz.BackColor = System.Drawing.Color.Transparent;
             this.btnBilanz.FlatAppearance.BorderSize = 0;
             this.btnBilanz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.btnBilanz.Image = global::Alviro.Buchhaltung.Properties.Resources.bilanz;
             this.btnBilanz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
             this.btnBilanz.Location = new System.Drawing.Point(6, 7);
             this.btnBilanz.Name = "btnBilanz";
             this.btnBilanz.Size = new System.Drawing.Size(77, 32);
             this.btnBilanz.TabIndex = 1;
             this.btnBilanz.Tag = "Bilanz.rdlc";
             this.btnBilanz.Text = "&Bilanz";
             this.btnBilanz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
             this.btnBilanz.UseVisualStyleBackColor = false;
             this.btnBilanz.Click += new System.EventHandler(this.PrintBalance_Click);
             // 
             // btnOffeneLieferanten
             // 
             this.btnOffeneLieferanten.BackColor = System.Drawing.Color.Transparent;
             this.btnOffeneLieferanten.FlatAppearance.BorderSize = 0;
             this.btnOffeneLieferanten.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.btnOffeneLieferanten.Image = global::Alviro.Buchhaltung.Properties.Resources.offene_lieferanten;
             this.btnOffeneLieferanten.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
             this.btnOffeneLieferanten.Location = new System.Drawing.Point(6, 235);
             this.btnOffeneLieferanten.Name = "btnOffeneLieferanten";
             this.btnOffeneLieferanten.Size = new System.Drawing.Size(138, 32);
             this.btnOffeneLieferanten.TabIndex = 7;
             this.btnOffeneLieferanten.Tag = "OffeneLieferanten.rdlc";
             this.btnOffeneLieferanten.Text = "Offene &Lieferanten";
             this.btnOffeneLieferanten.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
             this.btnOffeneLieferanten.UseVisualStyleBackColor = false;
             this.btnOffeneLieferanten.Click += new System.EventHandler(this.btnOffeneLieferanten_Click);
             // 
             // btnErfolgsrechnung
             // 
             this.btnErfolgsrechnung.BackColor = System.Drawing.Color.Transparent;
             this.btnErfolgsrechnung.FlatAppearance.BorderSize = 0;
             this.btnErfolgsrechnung.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.btnErfolgsrechnung.Image = global::Alviro.Buchhaltung.Properties.Resources.erfolgsrechnung2;
             this.btnErfolgsrechnung.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
             this.btnErfolgsrechnung.Location = new System.Drawing.Point(6, 45);
             this.btnErfolgsrechnung.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
             this.btnErfolgsrechnung.Name = "btnErfolgsrechnung";
             this.btnErfolgsrechnung.Size = new System.Drawing.Size(125, 32);
             this.btnErfolgsrechnung.TabIndex = 2;
             this.btnErfolgsrechnung.Tag = "Erfolgsrechnung.rdlc";
             this.btnErfolgsrechnung.Text = "&Erfolgsrechnung";
             this.btnErfolgsrechnung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
             this.btnErfolgsrechnung.UseVisualStyleBackColor = false;
             this.btnErfolgsrechnung.Click += new System.EventHandler(this.btnErfolgsrechnung_Click);
             // 
             // btnOffeneKunden
             // 
             this.btnOffeneKunden.BackColor = System.Drawing.Color.Transparent;
             this.btnOffeneKunden.FlatAppearance.BorderSize = 0;
             this.btnOffeneKunden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.btnOffeneKunden.Image = global::Alviro.Buchhaltung.Properties.Resources.offene_kunden;
             this.btnOffeneKunden.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
             this.btnOffeneKunden.Location = new System.Drawing.Point(6, 197);
             this.btnOffeneKunden.Name = "btnOffeneKunden";
             this.btnOffeneKunden.Size = new System.Drawing.Size(122, 32);
             this.btnOffeneKunden.TabIndex = 6;
             this.btnOffeneKunden.Tag = "OffeneKunden.rdlc";
             this.btnOffeneKunden.Text = "Offene &Kunden";
             this.btnOffeneKunden.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
             this.btnOffeneKunden.UseVisualStyleBackColor = false;
             this.btnOffeneKunden.Click += new System.EventHandler(this.btnOffeneKunden_Click);
             // 
             // btnKontoauszug
             // 
             this.btnKontoauszug.BackColor = System.Drawing.Color.Transparent;
             this.btnKontoauszug.FlatAppearance.BorderSize = 0;
             this.btnKontoauszug.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.btnKontoauszug.Image = global::Alviro.Buchhaltung.Properties.Resources.kontoauszug;
             this.btnKontoauszug.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
             this.btnKontoauszug.Location = new System.Drawing.Point(6, 83);
             this.btnKontoauszug.Name = "btnKontoauszug";
             this.btnKontoauszug.Size = new System.Drawing.Size(111, 32);
             this.btnKontoauszug.TabIndex = 3;
             this.btnKontoauszug.Tag = "Kontoauszug.rdlc";
             this.btnKontoauszug.Text = "Konto&auszug";
             this.btnKontoauszug.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
             this.btnKontoauszug.UseVisualStyleBackColor = false;
             this.btnKontoauszug.Click += new System.EventHandler(this.btnKontoauszug_Click);
             // 
             // btnEroeffnungsbilanz
             // 
             this.btnEroeffnungsbilanz.BackColor = System.Drawing.Color.Transparent;
             this.btnEroeffnungsbilanz.FlatAppearance.BorderSize = 0;
             this.btnEroeffnungsbilanz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.btnEroeffnungsbilanz.Image = global::Alviro.Buchhaltung.Properties.Resources.eroeffnungsbilanz;
             this.btnEroeffnungsbilanz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
             this.btnEroeffnungsbilanz.Location = new System.Drawing.Point(6, 159);
             this.btnEroeffnungsbilanz.Name = "btnEroeffnungsbilanz";
             this.btnEroeffnungsbilanz.Size = new System.Drawing.Size(127, 32);
             this.btnEroeffnungsbilanz.TabIndex = 5;
             this.btnEroeffnungsbilanz.Tag = "Eroeffnungsbilanz.rdlc";
             this.btnEroeffnungsbilanz.Text = "E&röffnungsbilanz";
             this.btnEroeffnungsbilanz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
             this.btnEroeffnungsbilanz.UseVisualStyleBackColor = false;
             this.btnEroeffnungsbilanz.Click += new System.EventHandler(this.btnEroeffnungsbilanz_Click);
             // 
             // btnSaldoliste
             // 
             this.btnSaldoliste.BackColor = System.Drawing.Color.Transparent;
             this.btnSaldoliste.FlatAppearance.BorderSize = 0;
             this.btnSaldoliste.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.btnSaldoliste.Image = global::Alviro.Buchhaltung.Properties.Resources.saldoliste;
             this.btnSaldoliste.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
             this.btnSaldoliste.Location = new System.Drawing.Point(6, 121);
             this.btnSaldoliste.Name = "btnSaldoliste";
             this.btnSaldoliste.Size = new System.Drawing.Size(94, 32);
             this.btnSaldoliste.TabIndex = 4;
             this.btnSaldoliste.Tag = "Saldoliste.rdlc";
             this.btnSaldoliste.Text = "&Saldoliste";
             this.btnSaldoliste.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
             this.btnSaldoliste.UseVisualStyleBackColor = false;
             this.btnSaldoliste.Click += new System.EventHandler(this.btnSaldoliste_Click);
             // 
             // panel7
             // 
             this.panel7.BackgroundImage = global::Alviro.Buchhaltung.Properties.Resources.btnPanelTop2;
             this.panel7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
             this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
             this.panel7.Location = new System.Drawing.Point(0, 0);
             this.panel7.Margin = new System.Windows.Forms.Padding(0);
             this.panel7.Name = "panel7";
             this.panel7.Size = new System.Drawing.Size(177, 11);
             this.panel7.TabIndex = 7;
             // 
             // panel8
             // 
             this.panel8.BackgroundImage = global::Alviro.Buchhaltung.Properties.Resources.btnPanelBottom2;
             this.panel8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
             this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
             this.panel8.Location = new System.Drawing.Point(0, 491);
             this.panel8.Margin = new System.Windows.Forms.Padding(0);
             this.panel8.Name = "panel8";
             this.panel8.Size = new System.Drawing.Size(177, 11);
             this.panel8.TabIndex = 8;
             // 
             // drucke
             // 
             this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
             this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
             this.Controls.Add(this.tableLayoutPanel1);
             this.Name = "drucke";
             this.Size = new System.Drawing.Size(1020, 570);
             this.Load += new System.EventHandler(this.drucke_Load);
             this.tableLayoutPanel1.ResumeLayout(false);
             this.tableLayoutPanel3.ResumeLayout(false);
             this.panel6.ResumeLayout(false);
             this.ResumeLayout(false);
         }
    }
}
