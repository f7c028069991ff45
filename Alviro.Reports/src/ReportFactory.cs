using System.Collections.Generic;
using System.IO;
using Alviro.Common;
using Alviro.Core.Licensing;
using Microsoft.Reporting.WinForms;

namespace Alviro.Reports
{
    /// <summary>
    /// Puts a report into a viewer: the definition from ApplicationRoot\reports (a file name or a
    /// path below it, e.g. vouchers\normal\Beleg.rdlc), the data sets and the parameters. Under the
    /// demo licence every report gets ShowDemo = True, the demo mark.
    /// </summary>
    public class ReportFactory
    {
        private readonly string licenseType;
        private readonly ReportViewer reportViewer;

        public ReportFactory(string licenseType, ReportViewer reportViewer)
        {
            this.licenseType = licenseType;
            this.reportViewer = reportViewer;
        }

        public ReportFactory SetupReport(ReportDataSource[] dataSources, string reportFileName)
        {
            return SetupReport(dataSources, reportFileName, new List<ReportParameter>());
        }

        public ReportFactory SetupReport(ReportDataSource[] dataSources, string reportFileName, bool insertPageBreak)
        {
            return SetupReport(dataSources, reportFileName, new List<ReportParameter> { new ReportParameter("InsertPageBreak", insertPageBreak.ToString()) });
        }

        public ReportFactory SetupReport(ReportDataSource[] dataSources, string reportFileName, List<ReportParameter> parameters)
        {
            Fill(reportViewer.LocalReport, Path.Combine(AlviroFileSystemSchema.ApplicationRoot, Path.Combine("reports", reportFileName)), dataSources, licenseType);
            // The caller's parameters come last, so they win over the demo mark of the same name.
            reportViewer.LocalReport.SetParameters(parameters);
            return this;
        }

        public void View()
        {
            reportViewer.RefreshReport();
        }

        /// <summary>
        /// Replaces the report's definition and data sets; a data set left null is skipped.
        /// </summary>
        internal static void Fill(LocalReport report, string reportPath, ReportDataSource[] dataSources, string licenseType)
        {
            report.ReportPath = reportPath;
            report.DataSources.Clear();
            foreach (ReportDataSource dataSource in dataSources)
            {
                if (dataSource != null)
                    report.DataSources.Add(dataSource);
            }
            report.SetParameters(new ReportParameter("ShowDemo", (licenseType == LicenseTypes.Demo.ToString()).ToString()));
        }
    }
}
