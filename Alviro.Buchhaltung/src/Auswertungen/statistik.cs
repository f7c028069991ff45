/*
 * Shows a balance sheet and an income statement: each amount label carries a group name in its
 * Tag, and that name is resolved through VoucherGroups.xml to account group numbers, whose summed
 * amount comes from KontoplanSrv. Loading fills the four label arrays, computes both sides with
 * their totals and differences, then wires every button in the three panels to open an account
 * list for its group. A keyboard shortcut can rerun the same sequence with four-digit formatting.
 * Printing copies the currently displayed label texts into statistikData and hands it to a report
 * popup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using alviro.erfolgsrechnung;
using Alviro.Common.Reports;
using System.Text.RegularExpressions;
using Alviro.Common;
using Alviro.Common.DataAccess;
using Alviro.Common.Utils;
using Microsoft.Reporting.WinForms;
using DataAccess;
using Alviro.Common.Controls.DataSet;
using Alviro.Reports;
using alviro.Buchhaltung;
using Alviro.Core.Licensing;
using Alviro.Common.Controls;

namespace Alviro.Buchhaltung.Auswertungen
{
    public partial class statistik : UserControl
    {
        /// <summary>
        /// Groups of amount labels that are summed together. They are filled by SetLabelsArrays and
        /// must be set before any CalculateTotals method runs.
        /// </summary>
        private Label[] lblArrayVermogen;
        private Label[] lblArraySchulden;
        private Label[] lblArrayErtrag;
        private Label[] lblArrayAufwand;
        /// <summary>
        /// Holds the values for the printed report. TotalLeft and TotalAufwand are also written
        /// during calculation, and SetStatistikData overwrites every field just before printing.
        /// </summary>
        StatistikData statistikData;
        public statistik()
        {
            InitializeComponent();
            statistikData = new StatistikData();
        }

        private void statistik_Load(object sender, EventArgs e)
        {
            LoadStatistik();
        }
        private void LoadStatistik()
        {
            SetLabelsArrays();
            CalculateTotalsLeft();
            CalculateTotalsRight();
            SetButtonsHandlers();
        }
        /// <summary>
        /// Same order as LoadStatistik, but amounts are shown with DecimalToString4. The sums still
        /// use the unformatted decimals, so only the displayed text changes.
        /// </summary>
        private void LoadStatistik4Digits()
        {
            SetLabelsArrays();
            CalculateTotalsLeft4Digits();
            CalculateTotalsRight4Digits();
            SetButtonsHandlers();
        }

        /// <summary>
        /// Each label's Tag must match the name attribute of a Group element in VoucherGroups.xml,
        /// or GetGroupAmount fails for it. Array order only affects the order of lookups, not the
        /// totals.
        /// </summary>
        private void SetLabelsArrays()
        {
            lblArrayVermogen = new Label[] { lblBargeld, lblKunden, lblVermoegen, lblAmLager, lblAnlagen};
            lblArraySchulden = new Label[] { lblLieferanten, lblMehrwertsteuer, lblSozialBeitraege, lblSchulden, lblKapital, lblErfolg};
            lblArrayErtrag = new Label[] { lblNettoErtrag, lblErtrag, lblErtragsmin};
            lblArrayAufwand = new Label[] { lblWareneinkauf, lblLohn, lblMiete, lblUnterhalt,lblBuero, lblWerbung, lblBetrieb, lblAbschreibungen,lblFinanzaufwand, lblNebenerfolge};
        }

        /// <summary>
        /// Every control whose name starts with "btn" is wired, including the bold "All…" header
        /// buttons, whose Tags name combined groups. Labels and the separator panels are skipped.
        /// Substring(0, 3) requires every control name in these panels to be at least three
        /// characters long.
        /// </summary>
        private void SetButtonsHandlers()
        {
            foreach (Control ctrl in panelVermogen.Controls)
            {
                // Removing before adding keeps exactly one btn_Click per button, even when the
                // Ctrl+Shift shortcuts reload the view several times.
                if (ctrl.Name.Substring(0, 3).Equals("btn")) { ctrl.Click -= btn_Click; ctrl.Click += btn_Click; }
            }
            foreach (Control ctrl in panelSchulden.Controls)
            {
                if (ctrl.Name.Substring(0, 3).Equals("btn")) { ctrl.Click -= btn_Click; ctrl.Click += btn_Click; }
            }
            foreach (Control ctrl in panelErtragAufwand.Controls)
            {
                if (ctrl.Name.Substring(0, 3).Equals("btn")) { ctrl.Click -= btn_Click; ctrl.Click += btn_Click; }
            }
        }

        /// <summary>
        /// The account list reads its settings from static fields, so they are assigned before
        /// Show. The Tag supplies the group name and the button text supplies the window caption.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            kontenplanKontoList frm = new kontenplanKontoList();
            frm.StartPosition = FormStartPosition.CenterParent;
            kontenplanKontoList._groupType = btn.Tag.ToString();
            kontenplanKontoList._winText = btn.Text;
            kontenplanKontoList._isForStatistik = true;
            // Only the Mehrwertsteuer button sets this flag. No other button changes it here.
            if (btn.Name.Equals("btnMehrwertsteuer")) kontenplanKontoList._isOnOppositeSide = true; 
            frm.Show(this);
        }

        /// <summary>
        /// Balance side: sumLeft is the sum of all asset labels, sumRight the sum of all liability
        /// labels. The difference is assets minus liabilities, so 1000 against 800 shows 200. It is
        /// stored in TotalLeft at the same time.
        /// </summary>
        private void CalculateTotalsLeft()
        {
            var sumLeft = decimal.Zero;
            foreach (Label lbl in lblArrayVermogen)
            {
                decimal amount = GetGroupAmount(lbl.Tag.ToString());
                lbl.Text = amount.DecimalToString();
                sumLeft = sumLeft + amount;
            }
            lblTotalVermoegen.Text = sumLeft.DecimalToString();
            decimal sumRight = decimal.Zero;
            foreach (Label lbl in lblArraySchulden)
            {
                decimal amount = GetGroupAmount(lbl.Tag.ToString());
                lbl.Text = amount.DecimalToString();
                sumRight = sumRight + amount;
            }
            lblTotalSchulden.Text = sumRight.DecimalToString();
            var diffLeft = sumLeft - sumRight;
            lblDiffLeft.Text = statistikData.TotalLeft = diffLeft.DecimalToString();    
        }
        /// <summary>
        /// Income side: revenue groups minus expense groups, for example 5000 − 4200 = 800 in
        /// lblDiffRight. The expense total is also stored in TotalAufwand. The difference itself
        /// reaches statistikData only through SetStatistikData.
        /// </summary>
        private void CalculateTotalsRight()
        {
            var sumLeft = decimal.Zero;
            foreach (Label lbl in lblArrayErtrag)
            {
                decimal amount = GetGroupAmount(lbl.Tag.ToString());
                lbl.Text = amount.DecimalToString();
                sumLeft = sumLeft + amount;
            }
            lblTotalErtrag.Text = sumLeft.DecimalToString();
            decimal sumRight = decimal.Zero;
            foreach (Label lbl in lblArrayAufwand)
            {
                decimal amount = GetGroupAmount(lbl.Tag.ToString());
                lbl.Text = amount.DecimalToString();
                sumRight = sumRight + amount;
            }
            lblTotalAufwand.Text = statistikData.TotalAufwand = sumRight.DecimalToString();
            var diffLeft = sumLeft - sumRight;
            lblDiffRight.Text = diffLeft.DecimalToString();
        }
        
        /// <summary>
        /// Four-digit variant of CalculateTotalsLeft. Its arithmetic is the same, and only the text
        /// formatting differs.
        /// </summary>
        private void CalculateTotalsLeft4Digits()
        {
            var sumLeft = decimal.Zero;
            foreach (Label lbl in lblArrayVermogen)
            {
                decimal amount = GetGroupAmount(lbl.Tag.ToString());
                lbl.Text = amount.DecimalToString4();
                sumLeft = sumLeft + amount;
            }
            lblTotalVermoegen.Text = sumLeft.DecimalToString4();
            decimal sumRight = decimal.Zero;
            foreach (Label lbl in lblArraySchulden)
            {
                decimal amount = GetGroupAmount(lbl.Tag.ToString());
                lbl.Text = amount.DecimalToString4();
                sumRight = sumRight + amount;
            }
            lblTotalSchulden.Text = sumRight.DecimalToString4();
            var diffLeft = sumLeft - sumRight;
            lblDiffLeft.Text = statistikData.TotalLeft = diffLeft.DecimalToString4();    
        }
        /// <summary>
        /// Four-digit variant of CalculateTotalsRight.
        /// </summary>
        private void CalculateTotalsRight4Digits()
        {
            var sumLeft = decimal.Zero;
            foreach (Label lbl in lblArrayErtrag)
            {
                decimal amount = GetGroupAmount(lbl.Tag.ToString());
                lbl.Text = amount.DecimalToString4();
                sumLeft = sumLeft + amount;
            }
            lblTotalErtrag.Text = sumLeft.DecimalToString4();
            decimal sumRight = decimal.Zero;
            foreach (Label lbl in lblArrayAufwand)
            {
                decimal amount = GetGroupAmount(lbl.Tag.ToString());
                lbl.Text = amount.DecimalToString4();
                sumRight = sumRight + amount;
            }
            lblTotalAufwand.Text = statistikData.TotalAufwand = sumRight.DecimalToString4();
            var diffLeft = sumLeft - sumRight;
            lblDiffRight.Text = diffLeft.DecimalToString4();
        }
        /// <summary>
        /// The XML file is loaded again on every call, so one page load reads it once per label.
        /// The group name is inserted directly into the XPath. If no Group element matches,
        /// groupNode is null and the SelectNodes call throws.
        /// </summary>
        private decimal GetGroupAmount(string _groupType)
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(Path.Combine(AlviroFileSystemSchema.DataDirectory, "VoucherGroups.xml"));
            XmlNode groupNode = xmlDocument.DocumentElement.SelectSingleNode(string.Format("Group[@name='{0}']", _groupType));

            List<int> groups = new List<int>();
            // Each KontoGroup element must contain an integer, or int.Parse throws a
            // FormatException.
            foreach (XmlNode subgroup in groupNode.SelectNodes("KontoGroup"))
                groups.Add(int.Parse(subgroup.InnerText));

            List<_account> accounts = new List<_account>();
            decimal sum = decimal.Zero;
            // The total for all listed account groups comes back through the out parameter. For an
            // empty groups list the result depends on the service.
            KontoplanSrv.GetAccountsByGroupsStatistik(groups, out sum);

            return sum;
        }

        /// <summary>
        /// Copies the label texts rather than recomputing them, so the report shows exactly what is
        /// on screen, in the two-digit or four-digit format last used.
        /// </summary>
        private void SetStatistikData()
        {
            statistikData.Bargeld = lblBargeld.Text;
            statistikData.Kunden = lblKunden.Text;
            statistikData.AmLager = lblAmLager.Text;
            statistikData.Vermoegen = lblVermoegen.Text;
            statistikData.Anlagen = lblAnlagen.Text;
            statistikData.TotalVermogen = lblTotalVermoegen.Text;

            statistikData.Lieferanten = lblLieferanten.Text;
            statistikData.Mehrwertsteuer = lblMehrwertsteuer.Text;
            statistikData.Sozialbeitraege = lblSozialBeitraege.Text;
            statistikData.Schulden = lblSchulden.Text;
            statistikData.Kapital = lblKapital.Text;
            statistikData.Erfolg = lblErfolg.Text;
            statistikData.TotalSchulden = lblTotalSchulden.Text;

            statistikData.NettoErtrag = lblNettoErtrag.Text;
            statistikData.Ertrag = lblErtrag.Text;
            statistikData.Ertragsminderungen = lblErtragsmin.Text;
            statistikData.TotalErtrag = lblTotalErtrag.Text;

            statistikData.Wareneinkauf = lblWareneinkauf.Text;
            statistikData.Lohn = lblLohn.Text;
            statistikData.Miete = lblMiete.Text;
            statistikData.Unterhalt = lblUnterhalt.Text;
            statistikData.Buero = lblBuero.Text;
            statistikData.Werbung = lblWerbung.Text;
            statistikData.Betriebsaufwand = lblBetrieb.Text;
            statistikData.Abschreibungen = lblAbschreibungen.Text;
            statistikData.Finanzaufwand = lblFinanzaufwand.Text;
            statistikData.Nebenerfolge = lblNebenerfolge.Text;
            statistikData.TotalAufwand = lblTotalAufwand.Text;

            statistikData.TotalLeft = lblDiffLeft.Text;
            statistikData.TotalRight = lblDiffRight.Text;
        }

        /// <summary>
        /// statistikData must be filled before the popup opens, because the report is built later
        /// inside the ReportViewerReady handler. The button's Tag names the report definition that
        /// SetupReport loads.
        /// </summary>
        private void btnDruck_Click(object sender, EventArgs e)
        {
            SetStatistikData();

            PopupReport frm = new PopupReport();
            frm.ReportViewerReady += delegate (ReportViewer reportViewer)
            {
                var dataSource = ReportDatasourceFactory.MakeStatistikDatasource(statistikData);
                var rp = new ReportFactory(LicenseHelper.GetLicenceType("Finz").ToString(), reportViewer);
                rp.SetupReport(dataSource, ((Button)sender).Tag.ToString()).View();
            };
            frm.ShowDialog(this);
        }

        private void btnSchulden_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 0x100 and 0x104 are WM_KEYDOWN and WM_SYSKEYDOWN, so the shortcuts react to key presses
        /// only, not key releases.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.Msg == 0x100 || msg.Msg == 0x0104)
            {
                switch (keyData)
        {
            // Ctrl+Shift+H recomputes everything in the standard format, and Ctrl+Shift+S
            // recomputes it with four digits.
            case Keys.Shift | Keys.Control | Keys.H:
                LoadStatistik();
                break;
            case Keys.Shift | Keys.Control | Keys.S:
                LoadStatistik4Digits();
                break;
            default:
                break;
                }
            }
            // The base call still runs after a handled shortcut, so key processing continues
            // normally.
            return base.ProcessCmdKey(ref msg, keyData);
        }

    }
}
