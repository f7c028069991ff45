/*
 * Asks the help server to mail again the help-desk ID registered for an address, prefilled from
 * the saved settings. A click sends the trimmed address with onRequestSent as callback; that
 * handler returns to the UI thread, re-enables the button and, on success, saves the address and
 * raises NextStep with the settings step's name, which the master wizard parses.
 */
using System;
using System.Windows.Forms;
using Alviro.Common.Utils;
using Alviro.HilfeCenter.HelpServer;
using Alviro.HilfeCenter.HelpServer.ErrorCodes;

namespace Alviro.HilfeCenter.Controls.RegistrationOrRestore
{
    /// <summary>
    /// Recovery step: the server mails the help-desk ID registered for the given address again.
    /// </summary>
    public partial class RestoreID : UserControl, IStep
    {
        /// <summary>
        /// Starts with an empty handler, so the step can raise NextStep even before the master
        /// subscribes.
        /// </summary>
        public event Action<string> NextStep = s => { };
        HelpCenter helpCenter = new HelpCenter();

        public RestoreID()
        {
            InitializeComponent();
            txtEmail.Text = helpCenter.Settings.Email;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (txtEmail.Text.Trim().Length == 0)
            {
                MsgBox.WarningBox("Bitte geben Sie Ihre E-Mail-Adresse ein.");
                return;
            }
            // Stays disabled until the answer arrives, so a second click cannot send an
            // overlapping request; onRequestSent enables it again for every result.
            btnSend.Enabled = false;
            helpCenter.SendRecoverIDRequest(txtEmail.Text.Trim(), onRequestSent);
        }

        void onRequestSent(RegistrationErrorCodes result)
        {
            // The service's answer comes on a worker thread.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<RegistrationErrorCodes>(onRequestSent), result);
                return;
            }
            btnSend.Enabled = true;
            switch (result)
            {
                case RegistrationErrorCodes.Success:
                    // Saved only on success, so a later recovery step starts prefilled with an
                    // address the server accepted.
                    helpCenter.Settings.Email = txtEmail.Text.Trim();
                    helpCenter.SaveSettings();
                    MsgBox.InfoBox("Ihre Hilfe-Center-ID wurde an " + txtEmail.Text.Trim() + " gesendet. Bitte tragen Sie sie in den Hilfe-Einstellungen ein.");
                    NextStep(RegistrateOrRestoreMasterSteps.HilfeEinstellungen.ToString());
                    break;
                case RegistrationErrorCodes.UserWithSuchEmailIsNotFounded:
                    MsgBox.WarningBox("Zu dieser E-Mail-Adresse ist keine Hilfe-Center-ID registriert.");
                    break;
                default:
                    MsgBox.ErrorBox("Die Wiederherstellung ist fehlgeschlagen.");
                    break;
            }
        }
    }
}
