using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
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
                Print(report.Render("Image"), printerSettings);
            }
            if (exportToPDF)
            {
                File.WriteAllBytes(pdfPath, report.Render("PDF"));
            }
        }

        /// <summary>
        /// Prints the rendered image's pages, one frame a page, each fitted into the page's margins.
        /// </summary>
        private static void Print(byte[] pages, PrinterSettings printerSettings)
        {
            using (MemoryStream stream = new MemoryStream(pages))
            using (Image image = Image.FromStream(stream))
            using (PrintDocument document = new PrintDocument { PrinterSettings = printerSettings })
            {
                int count = image.GetFrameCount(FrameDimension.Page);
                int next = 0;
                document.PrintPage += (sender, e) =>
                {
                    image.SelectActiveFrame(FrameDimension.Page, next++);
                    // The image's pixels count as the page's hundredths of an inch; a larger page shrinks to fit.
                    float scale = Math.Min(1f, Math.Min(e.MarginBounds.Width / (float)image.Width, e.MarginBounds.Height / (float)image.Height));
                    e.Graphics.DrawImage(image, e.MarginBounds.Left, e.MarginBounds.Top, image.Width * scale, image.Height * scale);
                    e.HasMorePages = next < count;
                };
                document.Print();
            }
        }
    }
}
