/*
 * Runs the year-end closing for the active accounting year from a WinForms screen. The constructor
 * and each OK click check whether the year is already closed, and if it is they disable the whole
 * control. The OK click checks its preconditions in a fixed order and, only when all pass, calls
 * CloseYearBySteps. The output folder in txtAbschlussDataPath is shared by both backups and every
 * PDF. The printerSettings and licType fields are filled once per run, before the first report,
 * and PrintSingleReport reads them for each report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alviro.Common;
using Alviro.Common.Utils;
using System.IO;
using Alviro.Core.Licensing;
using Alviro.Reports;
using System.Drawing.Printing;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;
using Alviro.Common.Enums;

namespace Alviro.Buchhaltung.Buchhaltung.Jahresabschluss
{
    /// <summary>
    /// Screen that checks whether the active year may be closed, then runs backup, reports, opening
    /// balances, closing and a second backup in that order.
    /// </summary>
    public class Jahresabschluss : UserControl
    {
        /// <summary>
        /// Chosen once per closing run by GetPrinterSettings, before the first report. It is null
        /// when no report box is ticked or the print dialog is not confirmed with OK.
        /// </summary>
        private PrinterSettings printerSettings;
        /// <summary>
        /// Read once per run, and its ToString value is passed to each EndYearReports instance.
        /// </summary>
        private LicenseTypes licType;
        private IContainer components;
        private FolderBrowserDialog folderBrowserDialog1;
        private GroupBox groupBox1;
        private Button btnOK;
        private Label label1;
        private CheckBox chbPDF;
        private CheckBox chbOffeneLieferanten;
        private CheckBox chbOffeneKunden;
        private CheckBox chbAnfangsbilanz;
        private CheckBox chbSaldoliste;
        private CheckBox chbJournal;
        private CheckBox chbKontoauszug;
        private CheckBox chbErfolgsrechnung;
        private CheckBox chbBilanz;
        private Label label3;
        private Button btnChooseAbschlussPath;
        private TextBox txtAbschlussDataPath;
        private Panel panel4;
        private CheckBox chbShowOnScreen;
        private Panel pnlReports;
        private TableLayoutPanel tableLayoutPanel1;
        private Alviro.Common.Controls.HelpForm.HelpButton helpButton1;
        private Alviro.Common.Controls.HelpForm.FinanzHelpTextSource finanzHelpTextSource1;
        /// <summary>
        /// Created once per control instance, and the same object is passed to both backups and to
        /// the temporary end-of-year booking.
        /// </summary>
        private CurrentYear activeYear = new CurrentYear();

        /// <summary>
        /// InitializeComponent must run first, because IsYearClosed may set Enabled on the built
        /// control and show a message box while the control is still being constructed.
        /// </summary>
        public Jahresabschluss()
        {
            InitializeComponent();
            // Disables the whole control when the active year is already closed. The return value
            // is not needed here.
            IsYearClosed();
        }

        /// <summary>
        /// Has a side effect besides its result: when the year is closed it shows a message and
        /// disables the control, so every caller can simply return on true.
        /// </summary>
        private bool IsYearClosed()
        {
            if (YearsSrv.IsYearClosed())
            {
                MsgBox.InfoBox("Sie können ein bereits geschlossenes Jahr kein zweites mal abschliessen.");
                this.Enabled = false;
                return true;
            }

            return false;
        }
        private void Jahresabschluss_Load(object sender, EventArgs e)
        {
            // Default output folder. The text box is read-only, so after this only the folder
            // dialog changes the path.
            txtAbschlussDataPath.Text = Path.Combine(AlviroFileSystemSchema.ApplicationRoot, "Abschluss");
        }
        /// <summary>
        /// Wired to btnChooseAbschlussPath, and it is the only way to change the read-only path
        /// box. The dialog opens at the current path.
        /// </summary>
        private void btnChooseBackupPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = txtAbschlussDataPath.Text;

            DialogResult result = dlg.ShowDialog(this);

            // Cancel or closing the dialog keeps the previous folder.
            if (result == DialogResult.OK)
            {
                txtAbschlussDataPath.Text = dlg.SelectedPath;
            }
        }
        /// <summary>
        /// Pre-selects the default Abschluss folder only when the path box is empty. When the box
        /// has text, SelectedPath is left unset and the dialog opens at its own default.
        /// </summary>
        private void btnChoosePDFPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();

            if (txtAbschlussDataPath.Text == string.Empty)
            {
                dlg.SelectedPath = Path.Combine(AlviroFileSystemSchema.ApplicationRoot, "Abschluss");
            }

            DialogResult result = dlg.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                txtAbschlussDataPath.Text = dlg.SelectedPath;
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Checked again on every click, because the year may have been closed since the
            // control was built.
            if(IsYearClosed())
                return;

            // Years must be closed in order, so an open previous year blocks this one for every
            // company type.
            if (!YearsSrv.IsPreviousYearClosed())
            {
                MsgBox.InfoBox("Bitte schliessen Sie zuerst das letzte Jahr ab.");
                return;
            }

            // The folder is needed by both backups and by the PDF output.
            if (!Directory.Exists(txtAbschlussDataPath.Text))
                Directory.CreateDirectory(txtAbschlussDataPath.Text);

            // PRIVAT companies skip the VAT period checks and only need balance sheet and profit
            // and loss to agree.
            if (global.CurrentCompany.CompanyType == COMPANY_TYPE.PRIVAT)
            {
                // The PRIVAT branch does not switch to the wait cursor, unlike the path for other
                // company types.
                if (!CloseYearFunctions.IsBalancesAndProfitLossOK())
                {
                    MsgBox.InfoBox("Sie können das Jahr nicht abschliessen. Die Bilanz / Erfolgsrechnung weisen nicht den gleichen Gewinn aus.");
                    return;
                }
                
                CloseYearBySteps();

                return;
            }

            // The remaining checks apply only to non-PRIVAT companies. A VAT period that is still
            // open stops the run before the voucher check.
            if (YearsSrv.IsAnyOpenedPeriodExists())
            {
                MsgBox.InfoBox("Sie können das Jahr erst schliessen, wenn alle MWST Abrechnungen definitiv gedruckt sind.");
                return;
            }

            // Catches VAT bookings that no printed VAT period covers, including a business year
            // that ends in the middle of a VAT period.
            if (VouchersStorage.DoesVouchersOutOfMWSTPeriodExists())
            {
                string message = "Sie haben noch nicht abgerechnete MWST Buchung und konnen das Jahr deshalb nicht abschliessen. " +
                                 "Das kann 2 Ursachen haben:" + Environment.NewLine + 
                                 "1. Noch nicht alle Buchungen des Geschaftsjahres sind in einem MWST Formular definitiv abgerechnet. " +
                                 "Drucken Sie alle MWST Perioden inkl. Jahresendabstimmung definitiv." + Environment.NewLine + 
                                 "2. Ihr Geschaftsjahr endet wahrend einer MWST Periode. Drucken Sie die erste MWST Abrechnung im nachsten Jahr.";
                MsgBox.InfoBox(message);
                return;
            }
            // This is the same profit check as in the PRIVAT branch, and here it runs only after
            // both VAT checks have passed.
            if (!CloseYearFunctions.IsBalancesAndProfitLossOK())
            {
                MsgBox.InfoBox("Sie können das Jahr nicht abschliessen. Die Bilanz / Erfolgsrechnung weisen nicht den gleichen Gewinn aus.");
                return;
            }
            
            // Restored after CloseYearBySteps returns, which also covers its early returns and a
            // No or Cancel answer.
            Cursor.Current = Cursors.WaitCursor;
                        
            CloseYearBySteps();

            Cursor.Current = Cursors.Default;
            
        }
        /// <summary>
        /// The steps run in a fixed order, and each failure stops all later steps. Work done by
        /// earlier steps stays in place, for example the before-backup or already printed reports.
        /// </summary>
        private void CloseYearBySteps()
        {
            // The format joins the confirmation question, a line break and the paper and ink hint,
            // with spaces between them.
            string warnText = string.Format("{0} {1} {2}", "Klicken Sie auf OK, wird das Jahr definitiv abgeschlossen. Danach können Sie keine Buchungen mehr im alten "
                                            +"Jahr machen. Wollen Sie wirklich abschliessen?",Environment.NewLine, 
                                            "Bitte kontrollieren Sie, ob Sie genug Papier und Druckerfarbe haben, bevor Sie mit dem Abschluss beginnen.");
            
            DialogResult dialogResult = MsgBox.WarningBox(warnText, MessageBoxButtons.YesNoCancel);

            // Only Yes proceeds. No and Cancel both leave without any change.
            if (dialogResult == DialogResult.Yes)
            {
                // The backup before closing comes before any printing or booking. If it fails,
                // nothing has been changed yet.
                if (!CloseYearFunctions.CreateBeforeBackup(txtAbschlussDataPath.Text, activeYear))
                {
                    MsgBox.ErrorBox("Die Datensicherung vor Abschluss wurde nicht erstellt. Der Jahresabschluss wurde abgebrochen.", "Fehler beim Jahresabschluss");
                    return;
                }

                // The print dialog appears at most once for the whole run, and only after the
                // before-backup has succeeded.
                printerSettings = GetPrinterSettings();
                licType = LicenseHelper.GetLicenceType("Finz");


                // Balance sheet and profit and loss are produced first, before the temporary
                // end-of-year booking is created.
                if (!PrintReportIfUserCheckIt(chbBilanz.Checked, chbBilanz.Tag.ToString()) ||
                    !PrintReportIfUserCheckIt(chbErfolgsrechnung.Checked, chbErfolgsrechnung.Tag.ToString()))
                {
                    MsgBox.ErrorBox("Beim Drucken ist ein Fehler aufgetreten. Der Jahresabschluss wurde abgebrochen.", "Fehler beim Jahresabschluss");
                    return;
                }


                // Only the six reports below are produced while the temporary end-of-year booking
                // exists. The using block disposes it on every exit, including the early return
                // after a print error.
                using (TemporaryBookingEndOfYear temporaryBookingEndOfYear = new TemporaryBookingEndOfYear(activeYear))
                {
                    // Must run before any report in the list below, so those reports see the
                    // temporary end-of-year booking.
                    temporaryBookingEndOfYear.Create();

                    // The order of this list is the order in which the six reports are produced.
                    List<CheckBox> listWithCheckboxes = new List<CheckBox>();
                    listWithCheckboxes.Add(chbKontoauszug);
                    listWithCheckboxes.Add(chbSaldoliste);
                    listWithCheckboxes.Add(chbJournal);
                    listWithCheckboxes.Add(chbAnfangsbilanz);
                    listWithCheckboxes.Add(chbOffeneKunden);
                    listWithCheckboxes.Add(chbOffeneLieferanten);

                    foreach (CheckBox item in listWithCheckboxes)
                    {
                        // Unchecked boxes are passed through too. PrintReportIfUserCheckIt then
                        // gives them null printer settings in place of the chosen ones.
                        if (!PrintReportIfUserCheckIt(item.Checked, item.Tag.ToString()))
                        {
                            MsgBox.ErrorBox("Beim Drucken ist ein Fehler aufgetreten. Der Jahresabschluss wurde abgebrochen.", "Fehler beim Jahresabschluss");
                            return;
                        }
                    }
                    // The temporary booking is removed before the opening balances are booked and
                    // the year is marked closed.
                    temporaryBookingEndOfYear.Delete();
                }


                // Opening balances are booked before the year is marked closed.
                CloseYearFunctions.BookInitialValues();
                
                // By the time this runs, BookInitialValues has already run, so a failure here
                // leaves the opening balances booked while the year stays open.
                if (!CloseYearFunctions.SetYearAsClosed())
                {
                    MsgBox.ErrorBox("Das Jahr kann nicht definitiv abgeschlossen werden. Der Jahresabschluss wurde abgebrochen.", "Fehler beim Jahresabschluss");
                    return;
                }

                // The second backup runs only after the year is marked closed, so it holds the
                // closed state.
                if (!CloseYearFunctions.CreateAfterBackup(txtAbschlussDataPath.Text, activeYear))
                {
                    MsgBox.ErrorBox("Die Datensicherung nach Abschluss wurde nicht erstellt. Der Jahresabschluss wurde abgebrochen.", "Fehler beim Jahresabschluss");
                    return;
                }

                // Reached only when every step has succeeded.
                MsgBox.InfoBox("Das Jahr ist geschlossen.");
                // A closed year cannot be closed a second time, so the control stays disabled.
                this.Enabled = false;
            }
        }
        
        /// <summary>
        /// Returns true at the first ticked box and false when none is ticked. With the designer
        /// defaults, Bilanz, Erfolgsrechnung and Kontoauszug are ticked, so the result is true.
        /// </summary>
        private bool IsReportsNeedToBePrinted()
        {
            for (int i = 0; i < pnlReports.Controls.Count; i++)
            {
                // Every control in pnlReports is cast to CheckBox, so adding any other control
                // type to that panel throws InvalidCastException here.
                if (((CheckBox)pnlReports.Controls[i]).Checked)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Shows the print dialog only when at least one report is ticked. Otherwise the result is
        /// null without any dialog.
        /// </summary>
        private PrinterSettings GetPrinterSettings()
        {
            // Stays null when no report box is ticked or the print dialog is not confirmed with
            // OK; the checked reports then also receive null settings.
            PrinterSettings pSettings = null;

            if (IsReportsNeedToBePrinted())
            {
                // The dialog is modal to this control. Its PrinterSettings are taken only on OK.
                var printDlg = new PrintDialog();
                var result = printDlg.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    pSettings = printDlg.PrinterSettings;
                }
            }

            return pSettings;
        }
        /// <summary>
        /// The flag only chooses between the shared printerSettings field and null. The report name
        /// is passed on unchanged.
        /// </summary>
        private bool PrintReportIfUserCheckIt(bool doesUserCheckIt, string reportFileName)
        {
            // An unchecked report is still passed on, with null printer settings in place of the
            // chosen ones, so every report method runs whether or not its box is ticked.
            if (doesUserCheckIt)
                return PrintSingleReport(reportFileName, printerSettings);
            else
                return PrintSingleReport(reportFileName, null);
        }


        /// <summary>
        /// The local printerSettings parameter hides the field of the same name, so the value
        /// passed in by PrintReportIfUserCheckIt is the one used.
        /// </summary>
        private bool PrintSingleReport(string reportFileName, PrinterSettings printerSettings)
        {
            string path = Path.Combine(AlviroFileSystemSchema.ApplicationRoot, Path.Combine("reports", reportFileName));

            // For example, "Bilanz.rdlc" becomes "Bilanz.pdf" in the chosen folder, and the report
            // definition is read from ApplicationRoot\reports\Bilanz.rdlc.
            string fileNameForSavingPDF = Path.Combine(txtAbschlussDataPath.Text, string.Format("{0}.pdf", reportFileName.Replace(".rdlc", "")));

            // A new report object is built for each report, using the licence type stored for this
            // run.
            EndYearReports reports = new EndYearReports(licType.ToString());

            // The case labels must match the checkbox Tag values exactly. A Tag with no matching
            // case produces nothing and still returns true.
            switch (reportFileName)
            {
                case "Bilanz.rdlc":
                    // chbPDF.Checked is passed to every report method alike, so PDF output is
                    // switched on or off for all reports together.
                    reports.PrintYearBalance(path, printerSettings, chbPDF.Checked, fileNameForSavingPDF);
                    break;

                case "Erfolgsrechnung.rdlc":
                    reports.PrintYearEfrolgsrechnung(path, printerSettings, chbPDF.Checked, fileNameForSavingPDF);
                    break;
                    
                case "Kontoauszug.rdlc":
                    reports.PrintYearKontoauszug(path, printerSettings, chbPDF.Checked, fileNameForSavingPDF);
                    break;

                case "Saldoliste.rdlc":
                    reports.PrintYearSaldoliste(path, printerSettings, chbPDF.Checked, fileNameForSavingPDF);
                    break;

                case "Journal.rdlc":
                    reports.PrintYearJournal(path, printerSettings, chbPDF.Checked, fileNameForSavingPDF);
                    break;

                case "OffeneKunden.rdlc":
                    reports.PrintYearOffeneKunden(path, printerSettings, chbPDF.Checked, fileNameForSavingPDF);
                    break;

                case "OffeneLieferanten.rdlc":
                    reports.PrintYearOffeneLieferanten(path, printerSettings, chbPDF.Checked, fileNameForSavingPDF);
                    break;

                // The Anfangsbilanz checkbox carries this tag.
                case "Eroeffnungsbilanz.rdlc":
                    reports.PrintErroefnungsbilanzNextYear(path, printerSettings, chbPDF.Checked, fileNameForSavingPDF);
                    break;
            }
            // The method returns true after every switch outcome, including a tag with no matching
            // case.
            return true;
        }

        /// <summary>
        /// components holds finanzHelpTextSource1, which is created with components as its
        /// container, so disposing it here releases the help text source.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each report checkbox's Tag holds the .rdlc file name that
        /// PrintSingleReport switches on, and pnlReports holds only those eight checkboxes, which
        /// IsReportsNeedToBePrinted casts without a type check. Bilanz, Erfolgsrechnung and
        /// Kontoauszug start checked, and chbPDF starts unchecked. btnChooseAbschlussPath is wired
        /// to btnChooseBackupPath_Click, and btnOK to btnOK_Click.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Jahresabschluss));
            folderBrowserDialog1 = new FolderBrowserDialog();
            groupBox1 = new GroupBox();
            pnlReports = new Panel();
            chbBilanz = new CheckBox();
            chbErfolgsrechnung = new CheckBox();
            chbKontoauszug = new CheckBox();
            chbJournal = new CheckBox();
            chbSaldoliste = new CheckBox();
            chbAnfangsbilanz = new CheckBox();
            chbOffeneKunden = new CheckBox();
            chbOffeneLieferanten = new CheckBox();
            chbShowOnScreen = new CheckBox();
            label3 = new Label();
            btnChooseAbschlussPath = new Button();
            txtAbschlussDataPath = new TextBox();
            label1 = new Label();
            chbPDF = new CheckBox();
            btnOK = new Button();
            panel4 = new Panel();
            helpButton1 = new Alviro.Common.Controls.HelpForm.HelpButton();
            tableLayoutPanel1 = new TableLayoutPanel();
            finanzHelpTextSource1 = new Alviro.Common.Controls.HelpForm.FinanzHelpTextSource(components);
            groupBox1.SuspendLayout();
            pnlReports.SuspendLayout();
            panel4.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // groupBox1
            groupBox1.Controls.Add(pnlReports);
            groupBox1.Controls.Add(chbShowOnScreen);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(btnChooseAbschlussPath);
            groupBox1.Controls.Add(txtAbschlussDataPath);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(chbPDF);
            groupBox1.Location = new System.Drawing.Point(34, 28);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(451, 215);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "Abschlussdokumente";
            // pnlReports
            pnlReports.Controls.Add(chbBilanz);
            pnlReports.Controls.Add(chbErfolgsrechnung);
            pnlReports.Controls.Add(chbKontoauszug);
            pnlReports.Controls.Add(chbJournal);
            pnlReports.Controls.Add(chbSaldoliste);
            pnlReports.Controls.Add(chbAnfangsbilanz);
            pnlReports.Controls.Add(chbOffeneKunden);
            pnlReports.Controls.Add(chbOffeneLieferanten);
            pnlReports.Location = new System.Drawing.Point(6, 39);
            pnlReports.Name = "pnlReports";
            pnlReports.Size = new System.Drawing.Size(439, 68);
            pnlReports.TabIndex = 1;
            // chbBilanz
            chbBilanz.AutoSize = true;
            chbBilanz.Checked = true;
            chbBilanz.CheckState = CheckState.Checked;
            chbBilanz.Location = new System.Drawing.Point(3, 3);
            chbBilanz.Name = "chbBilanz";
            chbBilanz.Size = new System.Drawing.Size(54, 17);
            chbBilanz.TabIndex = 1;
            chbBilanz.Tag = "Bilanz.rdlc";
            chbBilanz.Text = "Bilanz";
            chbBilanz.UseVisualStyleBackColor = true;
            // chbErfolgsrechnung
            chbErfolgsrechnung.AutoSize = true;
            chbErfolgsrechnung.Checked = true;
            chbErfolgsrechnung.CheckState = CheckState.Checked;
            chbErfolgsrechnung.Location = new System.Drawing.Point(3, 26);
            chbErfolgsrechnung.Name = "chbErfolgsrechnung";
            chbErfolgsrechnung.Size = new System.Drawing.Size(103, 17);
            chbErfolgsrechnung.TabIndex = 2;
            chbErfolgsrechnung.Tag = "Erfolgsrechnung.rdlc";
            chbErfolgsrechnung.Text = "Erfolgsrechnung";
            chbErfolgsrechnung.UseVisualStyleBackColor = true;
            // chbKontoauszug
            chbKontoauszug.AutoSize = true;
            chbKontoauszug.Checked = true;
            chbKontoauszug.CheckState = CheckState.Checked;
            chbKontoauszug.Location = new System.Drawing.Point(3, 49);
            chbKontoauszug.Name = "chbKontoauszug";
            chbKontoauszug.Size = new System.Drawing.Size(88, 17);
            chbKontoauszug.TabIndex = 3;
            chbKontoauszug.Tag = "Kontoauszug.rdlc";
            chbKontoauszug.Text = "Kontoauszug";
            chbKontoauszug.UseVisualStyleBackColor = true;
            // chbJournal
            chbJournal.AutoSize = true;
            chbJournal.Location = new System.Drawing.Point(112, 26);
            chbJournal.Name = "chbJournal";
            chbJournal.Size = new System.Drawing.Size(60, 17);
            chbJournal.TabIndex = 5;
            chbJournal.Tag = "Journal.rdlc";
            chbJournal.Text = "Journal";
            chbJournal.UseVisualStyleBackColor = true;
            // chbSaldoliste
            chbSaldoliste.AutoSize = true;
            chbSaldoliste.Location = new System.Drawing.Point(112, 3);
            chbSaldoliste.Name = "chbSaldoliste";
            chbSaldoliste.Size = new System.Drawing.Size(71, 17);
            chbSaldoliste.TabIndex = 4;
            chbSaldoliste.Tag = "Saldoliste.rdlc";
            chbSaldoliste.Text = "Saldoliste";
            chbSaldoliste.UseVisualStyleBackColor = true;
            // chbAnfangsbilanz
            chbAnfangsbilanz.AutoSize = true;
            chbAnfangsbilanz.Location = new System.Drawing.Point(112, 48);
            chbAnfangsbilanz.Name = "chbAnfangsbilanz";
            chbAnfangsbilanz.Size = new System.Drawing.Size(92, 17);
            chbAnfangsbilanz.TabIndex = 6;
            chbAnfangsbilanz.Tag = "Eroeffnungsbilanz.rdlc";
            chbAnfangsbilanz.Text = "Anfangsbilanz";
            chbAnfangsbilanz.UseVisualStyleBackColor = true;
            // chbOffeneKunden
            chbOffeneKunden.AutoSize = true;
            chbOffeneKunden.Location = new System.Drawing.Point(283, 3);
            chbOffeneKunden.Name = "chbOffeneKunden";
            chbOffeneKunden.Size = new System.Drawing.Size(98, 17);
            chbOffeneKunden.TabIndex = 7;
            chbOffeneKunden.Tag = "OffeneKunden.rdlc";
            chbOffeneKunden.Text = "Offene Kunden";
            chbOffeneKunden.UseVisualStyleBackColor = true;
            // chbOffeneLieferanten
            chbOffeneLieferanten.AutoSize = true;
            chbOffeneLieferanten.Location = new System.Drawing.Point(283, 26);
            chbOffeneLieferanten.Name = "chbOffeneLieferanten";
            chbOffeneLieferanten.Size = new System.Drawing.Size(114, 17);
            chbOffeneLieferanten.TabIndex = 8;
            chbOffeneLieferanten.Tag = "OffeneLieferanten.rdlc";
            chbOffeneLieferanten.Text = "Offene Lieferanten";
            chbOffeneLieferanten.UseVisualStyleBackColor = true;
            // chbShowOnScreen
            chbShowOnScreen.AutoSize = true;
            chbShowOnScreen.Location = new System.Drawing.Point(237, 178);
            chbShowOnScreen.Name = "chbShowOnScreen";
            chbShowOnScreen.Size = new System.Drawing.Size(208, 17);
            chbShowOnScreen.TabIndex = 5;
            chbShowOnScreen.Text = "Show reports on screen before printing";
            chbShowOnScreen.UseVisualStyleBackColor = true;
            chbShowOnScreen.Visible = false;
            // label3
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(6, 127);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(216, 13);
            label3.TabIndex = 17;
            label3.Text = "Wählen Sie den Speicherort für Ihre Dateien";
            // btnChooseAbschlussPath
            btnChooseAbschlussPath.FlatAppearance.BorderSize = 0;
            btnChooseAbschlussPath.FlatStyle = FlatStyle.Flat;
            btnChooseAbschlussPath.Image = ((Image)(resources.GetObject("btnChooseAbschlussPath.Image")));
            btnChooseAbschlussPath.Location = new System.Drawing.Point(422, 146);
            btnChooseAbschlussPath.Margin = new Padding(0, 3, 0, 3);
            btnChooseAbschlussPath.Name = "btnChooseAbschlussPath";
            btnChooseAbschlussPath.Size = new System.Drawing.Size(23, 23);
            btnChooseAbschlussPath.TabIndex = 3;
            btnChooseAbschlussPath.UseVisualStyleBackColor = true;
            btnChooseAbschlussPath.Click += new System.EventHandler(btnChooseBackupPath_Click);
            // txtAbschlussDataPath
            txtAbschlussDataPath.Location = new System.Drawing.Point(9, 149);
            txtAbschlussDataPath.Name = "txtAbschlussDataPath";
            txtAbschlussDataPath.ReadOnly = true;
            txtAbschlussDataPath.Size = new System.Drawing.Size(410, 20);
            txtAbschlussDataPath.TabIndex = 2;
            // label1
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(6, 23);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(227, 13);
            label1.TabIndex = 11;
            label1.Text = "Wählen Sie die zu druckenden Auswertungen.";
            // chbPDF
            chbPDF.AutoSize = true;
            chbPDF.Location = new System.Drawing.Point(9, 179);
            chbPDF.Name = "chbPDF";
            chbPDF.Size = new System.Drawing.Size(160, 17);
            chbPDF.TabIndex = 4;
            chbPDF.Text = "PDF Auswertungen erstellen";
            chbPDF.UseVisualStyleBackColor = true;
            // btnOK
            btnOK.DialogResult = DialogResult.OK;
            btnOK.FlatAppearance.BorderSize = 0;
            btnOK.FlatStyle = FlatStyle.Flat;
            btnOK.Image = Properties.Resources.buchen2;
            btnOK.Location = new System.Drawing.Point(418, 258);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(61, 54);
            btnOK.TabIndex = 2;
            btnOK.Text = "OK";
            btnOK.TextImageRelation = TextImageRelation.ImageAboveText;
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new System.EventHandler(btnOK_Click);
            // panel4
            panel4.BackColor = Color.Transparent;
            panel4.BackgroundImage = Properties.Resources.fbTop;
            panel4.BackgroundImageLayout = ImageLayout.Stretch;
            panel4.Controls.Add(helpButton1);
            panel4.Controls.Add(groupBox1);
            panel4.Controls.Add(btnOK);
            panel4.Location = new System.Drawing.Point(214, 23);
            panel4.Margin = new Padding(3, 3, 0, 0);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(518, 334);
            panel4.TabIndex = 0;
            // helpButton1
            helpButton1.FlatAppearance.BorderSize = 0;
            helpButton1.FlatStyle = FlatStyle.Flat;
            helpButton1.Font = new Font("Microsoft Sans Serif", 8.25F);
            helpButton1.HelpTextKey = "abschluss";
            helpButton1.HelpTextSource = finanzHelpTextSource1;
            helpButton1.Image = (Image)resources.GetObject("helpButton1.Image");
            helpButton1.Location = new System.Drawing.Point(323, 258);
            helpButton1.Name = "helpButton1";
            helpButton1.Size = new System.Drawing.Size(81, 56);
            helpButton1.TabIndex = 12;
            helpButton1.Text = "&Hilfe";
            helpButton1.TextImageRelation = TextImageRelation.ImageAboveText;
            helpButton1.UseVisualStyleBackColor = true;
            // tableLayoutPanel1
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(panel4, 1, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new Padding(0, 20, 0, 0);
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 337F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(943, 671);
            tableLayoutPanel1.TabIndex = 6;
            // Jahresabschluss
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            Controls.Add(tableLayoutPanel1);
            Name = "Jahresabschluss";
            Size = new System.Drawing.Size(943, 671);
            Load += new System.EventHandler(Jahresabschluss_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            pnlReports.ResumeLayout(false);
            pnlReports.PerformLayout();
            panel4.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
