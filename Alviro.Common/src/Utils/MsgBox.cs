/*
 * Builds information, warning and error boxes by calling the replaceable Show delegate, so a test
 * that swaps Show receives the text, caption, buttons and icon each helper picks.
 */
using System;
using System.Windows.Forms;

namespace Alviro.Common.Utils
{
    /// <summary>
    /// Message boxes with German captions.
    /// </summary>
    public static class MsgBox
    {
        /// <summary>
        /// Shows the box; tests put their own answer here.
        /// </summary>
        public static Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> Show = MessageBox.Show;

        public static DialogResult InfoBox(string text, string caption = "Information")
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The caption is fixed, but the caller picks the buttons, so the returned DialogResult
        /// tells which one was pressed, such as Yes or No.
        /// </summary>
        public static DialogResult WarningBox(string text, MessageBoxButtons buttons = MessageBoxButtons.OK)
        {
            return Show(text, "Warnung", buttons, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Has only an OK button.
        /// </summary>
        public static DialogResult ErrorBox(string text, string caption = "Fehler")
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
