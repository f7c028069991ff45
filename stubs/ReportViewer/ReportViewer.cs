// Stand-in for Microsoft ReportViewer (Microsoft.Reporting.WinForms): a plain stand-in, not a renderer.
// No .rdlc file is read or written. The viewer shows, and Render returns, one text listing: the report's
// name, its parameters and the rows of every data source as a table (the simple public properties as columns);
// Render("IMAGE") gives that listing drawn as a TIFF image of one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public delegate void ReportPrintEventHandler(object sender, ReportPrintEventArgs e);

    public delegate void ReportErrorEventHandler(object sender, ReportErrorEventArgs e);

    public class ReportPrintEventArgs : CancelEventArgs
    {
    }

    public class ReportErrorEventArgs : EventArgs
    {
        public ReportErrorEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values = new StringCollection { value };
        }

        public string Name { get; set; }

        public StringCollection Values { get; private set; }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class RenderingExtension
    {
        // Only held: callers hide a format by setting it through reflection (there is no export menu here).
        private bool m_isVisible = true;

        internal RenderingExtension(string name, string localizedName)
        {
            Name = name;
            LocalizedName = localizedName;
        }

        public string Name { get; private set; }

        public string LocalizedName { get; private set; }
    }

    public abstract class Report
    {
        private readonly RenderingExtension[] extensions =
        {
            new RenderingExtension("EXCEL", "Excel"),
            new RenderingExtension("PDF", "PDF"),
            new RenderingExtension("WORD", "Word"),
            new RenderingExtension("IMAGE", "Bild")
        };

        public RenderingExtension[] ListRenderingExtensions()
        {
            return extensions;
        }
    }

    public class LocalReport : Report
    {
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();
        private string reportPath;

        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
        }

        /// <summary>
        /// A new definition drops the parameters set for the previous one.
        /// </summary>
        public string ReportPath
        {
            get { return reportPath; }
            set
            {
                reportPath = value;
                parameters.Clear();
            }
        }

        public string ReportEmbeddedResource { get; set; }

        public ReportDataSourceCollection DataSources { get; private set; }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (var parameter in parameters)
            {
                // Any name is accepted here and replaces an earlier parameter of that name. The
                // real LocalReport checks each name against the report definition and throws for a
                // name the report does not define.
                this.parameters.RemoveAll(p => p.Name == parameter.Name);
                this.parameters.Add(parameter);
            }
        }

        public void SetParameters(ReportParameter parameter)
        {
            SetParameters(new[] { parameter });
        }

        /// <summary>
        /// Gives the listing drawn as an image for "IMAGE", else as UTF-8 text.
        /// </summary>
        public byte[] Render(string format)
        {
            return Render(format, null);
        }

        /// <summary>
        /// deviceInfo is ignored here, and "PDF", "EXCEL" and "WORD" all give the same UTF-8 text
        /// listing. The real Render produces a file in the named format and reads page size and
        /// other settings from deviceInfo.
        /// </summary>
        public byte[] Render(string format, string deviceInfo)
        {
            return string.Equals(format, "IMAGE", StringComparison.OrdinalIgnoreCase) ? DrawListing() : Encoding.UTF8.GetBytes(GetListing());
        }

        private byte[] DrawListing()
        {
            var lines = GetListing().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            using (var font = new Font(FontFamily.GenericMonospace, 9f))
            using (var probe = new Bitmap(1, 1))
            using (var measure = Graphics.FromImage(probe))
            {
                var lineHeight = font.GetHeight(measure);
                var width = (int)Math.Ceiling(lines.Max(line => measure.MeasureString(line, font).Width)) + 1;
                using (var image = new Bitmap(width, (int)Math.Ceiling(lineHeight * lines.Length) + 1))
                using (var graphics = Graphics.FromImage(image))
                using (var stream = new MemoryStream())
                {
                    graphics.Clear(Color.White);
                    for (var i = 0; i < lines.Length; i++)
                        graphics.DrawString(lines[i], font, Brushes.Black, 0, i * lineHeight);
                    image.Save(stream, ImageFormat.Tiff);
                    return stream.ToArray();
                }
            }
        }

        internal string GetListing()
        {
            var text = new StringBuilder();
            // If neither ReportPath nor ReportEmbeddedResource is set, the heading simply shows no
            // name. The real LocalReport fails to process a report that has no definition.
            text.AppendLine("Bericht: " + (ReportPath ?? ReportEmbeddedResource));
            text.AppendLine("Parameter:");
            foreach (var parameter in parameters)
            {
                text.AppendLine("  " + parameter.Name + " = " + string.Join(", ", parameter.Values.Cast<string>()));
            }
            // Every data source is listed, whatever its name. The real report binds only the
            // sources whose names match its datasets.
            foreach (var source in DataSources)
            {
                AppendTable(text, source);
            }
            return text.ToString();
        }

        private static void AppendTable(StringBuilder text, ReportDataSource source)
        {
            var value = source.Value is IListSource ? ((IListSource)source.Value).GetList() : source.Value;
            var rows = value == null ? new List<object>()
                : value is IEnumerable && !(value is string) ? ((IEnumerable)value).Cast<object>().ToList()
                : new List<object> { value };
            var columns = (value is IEnumerable ? ListBindingHelper.GetListItemProperties(value) : TypeDescriptor.GetProperties(value))
                .Cast<PropertyDescriptor>().Where(c => IsSimple(c.PropertyType)).ToList();

            var cells = new List<string[]> { columns.Select(c => c.Name).ToArray() };
            cells.AddRange(rows.Select(row => columns.Select(c => GetCell(c, row)).ToArray()));
            var widths = columns.Select((c, i) => cells.Max(line => line[i].Length)).ToArray();

            text.AppendLine();
            text.AppendLine("Datenquelle: " + source.Name + " (" + rows.Count + " Zeilen)");
            for (var i = 0; i < cells.Count; i++)
            {
                text.AppendLine(string.Join(" | ", cells[i].Select((cell, j) => cell.PadRight(widths[j]))).TrimEnd());
                if (i == 0)
                    text.AppendLine(string.Join("-+-", widths.Select(w => new string('-', w))));
            }
        }

        private static bool IsSimple(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                || type == typeof(DateTime) || type == typeof(Guid);
        }

        private static string GetCell(PropertyDescriptor column, object row)
        {
            try
            {
                return Convert.ToString(column.GetValue(row)).Replace("\r", "").Replace("\n", " ");
            }
            catch (Exception)
            {
                return "#Fehler";
            }
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly TextBox listing;

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            listing = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                WordWrap = false,
                ScrollBars = ScrollBars.Both,
                Dock = DockStyle.Fill,
                BackColor = SystemColors.Window,
                Font = new Font(FontFamily.GenericMonospace, 9f)
            };
            Controls.Add(listing);
        }

        public LocalReport LocalReport { get; private set; }

        /// <summary>
        /// Only held: there is no document map here.
        /// </summary>
        public int DocumentMapWidth { get; set; }

        public event ReportPrintEventHandler Print;

        public event ReportPrintEventHandler PrintingBegin;

        public event ReportErrorEventHandler ReportError;

        /// <summary>
        /// This fills the text box synchronously on the calling thread. The real RefreshReport
        /// starts processing in the background and raises RenderingComplete when it is done.
        /// </summary>
        public void RefreshReport()
        {
            try
            {
                listing.Text = LocalReport.GetListing();
                listing.Select(0, 0);
            }
            catch (Exception e)
            {
                listing.Text = e.Message;
                OnReportError(e);
            }
        }

        /// <summary>
        /// Raises Print (cancelable), shows the print dialog, raises PrintingBegin (cancelable) and prints the listing.
        /// </summary>
        public DialogResult PrintDialog()
        {
            var printArgs = new ReportPrintEventArgs();
            if (Print != null)
                Print(this, printArgs);
            if (printArgs.Cancel)
                return DialogResult.Cancel;

            using (var document = new PrintDocument())
            using (var dialog = new System.Windows.Forms.PrintDialog { Document = document })
            {
                var result = dialog.ShowDialog(this);
                if (result != DialogResult.OK)
                    return result;

                var beginArgs = new ReportPrintEventArgs();
                if (PrintingBegin != null)
                    PrintingBegin(this, beginArgs);
                if (beginArgs.Cancel)
                    return DialogResult.Cancel;

                try
                {
                    // Printed pages hold the plain listing in the viewer's font, cut into pages by
                    // the margin height. The real viewer prints the rendered report pages.
                    var lines = LocalReport.GetListing().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                    var next = 0;
                    document.PrintPage += (sender, e) =>
                    {
                        var lineHeight = listing.Font.GetHeight(e.Graphics);
                        for (float y = e.MarginBounds.Top; next < lines.Length && y + lineHeight <= e.MarginBounds.Bottom; y += lineHeight)
                        {
                            e.Graphics.DrawString(lines[next++], listing.Font, Brushes.Black, e.MarginBounds.Left, y);
                        }
                        e.HasMorePages = next < lines.Length;
                    };
                    document.Print();
                }
                catch (Exception e)
                {
                    OnReportError(e);
                }
                return result;
            }
        }

        private void OnReportError(Exception exception)
        {
            if (ReportError != null)
                ReportError(this, new ReportErrorEventArgs(exception));
        }
    }
}
