/*
 * Asks for a voucher number: Suchen, or Enter through AcceptButton, stores the trimmed text in the
 * static SelectedVoucherNumber and closes the dialog with OK, so callers read the field after
 * ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alviro.Buchhaltung.Buchen
{
    /// <summary>
    /// Asks for the number of the voucher to show; OK leaves it in SelectedVoucherNumber.
    /// </summary>
    public class SearchVoucherDialog : Form
    {
        /// <summary>
        /// Static, so the value outlives each dialog instance; Abbrechen leaves the previous number
        /// in place.
        /// </summary>
        public static string SelectedVoucherNumber = string.Empty;

        readonly TextBox tbNumber = new TextBox();

        public SearchVoucherDialog()
        {
            Text = "Beleg suchen";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(260, 90);

            var label = new Label { Text = "Belegnummer:", Location = new Point(12, 16), AutoSize = true };
            tbNumber.Location = new Point(110, 12);
            tbNumber.Width = 136;
            var btnOk = new Button { Text = "Suchen", Location = new Point(90, 52), DialogResult = DialogResult.OK };
            var btnCancel = new Button { Text = "Abbrechen", Location = new Point(171, 52), DialogResult = DialogResult.Cancel };
            // Trim drops surrounding spaces; an empty box stores an empty string.
            btnOk.Click += (s, e) => SelectedVoucherNumber = tbNumber.Text.Trim();
            Controls.AddRange(new Control[] { label, tbNumber, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }
    }
}
