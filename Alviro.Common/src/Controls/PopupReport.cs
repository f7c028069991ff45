using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace Alviro.Common.Controls
{
    /// <summary>
    /// A modal window around a report viewer. ReportViewerReady hands the viewer out when the window
    /// loads, so the caller fills it while the window is shown; Ctrl+P prints, Escape closes.
    /// </summary>
    public class PopupReport : Form
    {
        private readonly ReportViewer reportViewer;

        public event Action<ReportViewer> ReportViewerReady;

        public PopupReport()
        {
            reportViewer = new ReportViewer { Dock = DockStyle.Fill };
            Controls.Add(reportViewer);
            Text = "Bericht";
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (ReportViewerReady != null)
                ReportViewerReady(reportViewer);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            if (keyData == (Keys.Control | Keys.P))
            {
                reportViewer.PrintDialog();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
