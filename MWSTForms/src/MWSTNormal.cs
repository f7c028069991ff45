/*
 * Prepares the data, file names and parameters for one tax report form. SetReportDateFrom stores
 * the start date and period and derives a reports prefix from them and the current company;
 * CreateMwstZiffersList uses that prefix to choose which Ziffer list class to build. CalculateData
 * builds a fresh list and loads it for the given date range. The report file name, data sources
 * and parameters are then read from that list, so SetReportDateFrom should come first and
 * CalculateData before any Get...DataSources or GetReportParameters call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using Alviro.Common;
using System.Threading;
using Alviro.Accounting;
using System.Xml.XPath;
using DataAccess;
using DataAccess.Buchhaltung.MWST;


namespace MWSTForms
{
    public class MWSTNormal : RENBEZAForm.RENBEZAForm
    {
        public int _period = 0;
        public bool _isDefinitivPrinting = false;
        private string definitivPrintingSign = string.Empty;
        public DateTime _reportDateFrom;

        /// <summary>
        /// Holds the Ziffer list built by CalculateData, or lazily by GetXmlFileName; the data
        /// source, parameter and period-closing methods all dereference it.
        /// </summary>
        private RENBEZANormalZiffers list;

        private string _formName = "MWST Normal";
        private string reportFileName = "MWSTNormal{0}.rdlc";
        /// <summary>
        /// Set by SetReportDateFrom; chooses the list class and forms the suffix of the report file
        /// name.
        /// </summary>
        private string reportsPrefix = string.Empty;

        
        public bool IsDefault
        {
            get { return true; }
        }

        public Alviro.Common.Enums.COMPANY_TYPE FitsOnlyToThisCompanyType
        {
            get { return Alviro.Common.Enums.COMPANY_TYPE.MWST; }
        }

        public string _definitivPrintingSign { get { return definitivPrintingSign; } set { definitivPrintingSign = value; } }
        

        public MWSTNormal()
        {
            _definitivPrintingSign = string.Empty; 
        }

        /// <summary>
        /// Only the prefix "2018" selects MWSTNormalZiffers2018; any other prefix selects
        /// MWSTNormalZiffers.
        /// </summary>
        private void CreateMwstZiffersList()
        {
            switch (reportsPrefix)
            {
                case "2018":
                    list = new MWSTNormalZiffers2018();
                    break;
                default:
                    list = new MWSTNormalZiffers();
                    break;
            }
        }

        #region RENBEZAForm Members

        public string GetFormName()
        {
            return _formName;
        }

        public string GetXmlFileName()
        {
            // Builds the list on first use so the XML file name can be read before CalculateData
            // has run; the list is not rebuilt if the prefix changes later.
            if (list == null)
            {
                CreateMwstZiffersList();
            }
            return list.XmlFileName;
        }

        public void SetDefinitivPrinting(bool isDefinitiv, string definitivSign)
        {
            _isDefinitivPrinting = isDefinitiv;
            _definitivPrintingSign = definitivSign;
        }

        public void SetReportDateFrom(System.DateTime reportPeriodDateFrom, int period)
        {
            _reportDateFrom = reportPeriodDateFrom;
            _period = period;
            // The prefix depends on the report date, the period and whether the current company
            // uses Saldosatz.
            reportsPrefix = RENBEZAForm.MwstYearPrefix.GetMwstReportsPrefixDependOnDate(_reportDateFrom, period, DataAccess.global.CurrentCompany.IsSaldosatz);

        }

        public void CalculateData(System.DateTime dateFrom, System.DateTime dateTo, bool isBruttoCalculation)
        {
            // Rebuilding the list on every call means data from an earlier range or prefix is
            // never reused.
            CreateMwstZiffersList();
            list.LoadData(dateFrom, dateTo, isBruttoCalculation, _period);
        }

        public string GetReportFileName()
        {
            // With prefix "2018", a period other than JahresAbstimmung gives
            // "MWSTNormal2018.rdlc", while JahresAbstimmung gives
            // "MWSTNormalJahresabstimmung2018.rdlc".
            if (_period != (int)MWSTPeriod.JahresAbstimmung)
            {
                reportFileName = string.Format("MWSTNormal{0}.rdlc", reportsPrefix);
            }
            else
            {
                reportFileName = string.Format("MWSTNormalJahresabstimmung{0}.rdlc", reportsPrefix);
            }
            return reportFileName;
        }

        public ReportDataSource[] GetReportDateSources()
        {
            // A ReportDataSource takes a collection, so the list and the current company are each
            // wrapped as a single-item ArrayList; the source names must match the dataset names in
            // the report definition.
            ArrayList l = new ArrayList();
            l.Add(list);

            ArrayList companyData = new ArrayList();
            companyData.Add(DataAccess.global.CompanyRepository.GetCurrentCompany());

            var sourceList = new ReportDataSource[]
            {
                new ReportDataSource("DataAccess__company", companyData),
                new ReportDataSource("MWSTForms_MWSTNormalZiffers", l)
            };

            return sourceList;
        }

        public ReportDataSource[] GetKontrollisteDataSources()
        {
            ArrayList l = new ArrayList();
            l.Add(list);

            ArrayList companyData = new ArrayList();
            companyData.Add(DataAccess.global.CompanyRepository.GetCurrentCompany());

            var sourceList = new ReportDataSource[]
            {
                new ReportDataSource("DataAccess__company", companyData),
                new ReportDataSource("DataAccess_Buchhaltung_MWST_MWSTCodeBookingItem", list.GetKontrolliste())
            };
            return sourceList;
        }

        public ReportDataSource[] GetAdminKontrollisteDataSources()
        {
            ArrayList l = new ArrayList();
            l.Add(list);

            ArrayList companyData = new ArrayList();
            companyData.Add(DataAccess.global.CompanyRepository.GetCurrentCompany());

            var sourceList = new ReportDataSource[]
            {
                new ReportDataSource("DataAccess__company", companyData),
                new ReportDataSource("DataAccess_Buchhaltung_MWST_MWSTCodeBookingItem", list.GetAdminKontrolliste())
            };
            return sourceList;
        }

        public List<ReportParameter> GetReportParameters()
        {
            var licenseType = new Alviro.Core.Licensing.LicenseTypes();
            // The using block disposes the license manager as soon as the module license has been
            // read.
            using (var licenseManager = new Alviro.Core.Licensing.LicenseManager(Alviro.Core.Licensing.LicenseStorage.GetStorage()))
            {
                licenseType = licenseManager.GetLicenseForModule("Finz");
            }
            List<ReportParameter> listR = new List<ReportParameter>();
            // Only the "Demo" license turns on the demo marker; any other license type,
            // including an unknown one, turns it off.
            switch (licenseType.ToString())
            {
                case "Demo":
                    listR.Add(new ReportParameter("ShowDemo", Boolean.TrueString));
                    break;
                default:
                    listR.Add(new ReportParameter("ShowDemo", Boolean.FalseString));
                    break;
            }
            listR.Add(new ReportParameter("DateFrom", _reportDateFrom.ToShortDateString()));
            // The end date comes from the loaded list, not from a stored field, so CalculateData
            // must have run first.
            listR.Add(new ReportParameter("DateTo", list.MWSTPeriodDates.dateTo.ToShortDateString()));
            // The period label and the year are both derived from the start date and the list's
            // end date by Helper.
            listR.Add(new ReportParameter("Quartal", global.Helper.GetNormalReportPeriod(_period, _reportDateFrom, list.MWSTPeriodDates.dateTo)));
            listR.Add(new ReportParameter("Year", global.Helper.GetReportYear(_reportDateFrom, list.MWSTPeriodDates.dateTo)));
            listR.Add(new ReportParameter("DefinitivPrintingSign", this._definitivPrintingSign));
            return listR;
        }

        public MWSTPrintingConditions IsAllowedDefinitivPrinting()
        {
            var result = MWSTPrintingConditions.Forbidden;
            result = MWSTPrintingConditions.Forbidden;
            // Without the definitive flag the result stays Forbidden; with it, Combined maps to
            // PeriodBound, JahresAbstimmung maps to YearBound, and every other period stays
            // Forbidden.
            if (_isDefinitivPrinting)
            {
                switch (_period)
                {
                    case (int)MWSTPeriod.Combined: //Kombiniert
                        result = MWSTPrintingConditions.PeriodBound;
                        break;
                    case (int)MWSTPeriod.JahresAbstimmung: //JahresAbstimmung
                        result = MWSTPrintingConditions.YearBound;
                        break;
                    default:
                        result = MWSTPrintingConditions.Forbidden;
                        break;
                }
            }
            return result;
        }
        
        public void CloseCurrentPeriod()
        {
            // Closing runs on a new thread, so this method returns before the period is marked
            // closed.
            Thread t = new Thread(new ParameterizedThreadStart(SetPeriodClosed));
            t.Start(_period);
        }

        private void SetPeriodClosed(Object period)
        {
            // The boxed period number is passed on to the list in its string form.
            this.list.SetPeriodClosed(period.ToString());
        }

        #endregion
    }
}
