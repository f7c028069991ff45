using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using Microsoft.Reporting.WinForms;

namespace Alviro.Reports
{
    /// <summary>
    /// Runs one report without a viewer: prints it to the given printer settings (none: no print)
    /// and/or writes its PDF export to the given path.
    /// </summary>
    public class PrintSingleReport
    {
        private readonly string licenseType;

        public PrintSingleReport(string licenseType)
        {
            this.licenseType = licenseType;
        }

        public void Run(string reportPath, ReportDataSource[] dataSources, PrinterSettings printerSettings, bool exportToPDF, string pdfPath)
        {
            LocalReport report = new LocalReport();
            ReportFactory.Fill(report, reportPath, dataSources, licenseType);

            if (printerSettings != null)
            {
                Print(Encoding.UTF8.GetString(report.Render("Image")).Split(new[] { Environment.NewLine }, StringSplitOptions.None), printerSettings);
            }
            if (exportToPDF)
            {
                File.WriteAllBytes(pdfPath, report.Render("PDF"));
            }
        }

        private static void Print(string[] lines, PrinterSettings printerSettings)
        {
            using (PrintDocument document = new PrintDocument { PrinterSettings = printerSettings })
            using (Font font = new Font(FontFamily.GenericMonospace, 9f))
            {
                int next = 0;
                document.PrintPage += (sender, e) =>
                {
                    float lineHeight = font.GetHeight(e.Graphics);
                    for (float y = e.MarginBounds.Top; next < lines.Length && y + lineHeight <= e.MarginBounds.Bottom; y += lineHeight)
                    {
                        e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                    }
                    e.HasMorePages = next < lines.Length;
                };
                document.Print();
            }
        }
    }
}
