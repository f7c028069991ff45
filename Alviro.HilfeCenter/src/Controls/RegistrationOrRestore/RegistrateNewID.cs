/*
 * First step of the registration wizard: the customer enters first name, last name and e-mail, and
 * the request goes to the help server with a callback. The answer is handled on the UI thread. On
 * success the e-mail is saved into the settings and NextStep tells the wizard to move to the
 * settings screen. A known address gets a warning, and any other code gets an error.
 */
using System;
using System.Windows.Forms;
using Alviro.Common.Utils;
using Alviro.HilfeCenter.HelpServer;
using Alviro.HilfeCenter.HelpServer.ErrorCodes;

namespace Alviro.HilfeCenter.Controls.RegistrationOrRestore
{
    /// <summary>
    /// Registration step: the server mails a new help-desk ID to the given address.
    /// </summary>
    public partial class RegistrateNewID : UserControl, IStep
    {
        /// <summary>
        /// Starts with an empty handler, so NextStep can be raised without a null check when no
        /// wizard has subscribed.
        /// </summary>
        public event Action<string> NextStep = s => { };
        HelpCenter helpCenter = new HelpCenter();

        public RegistrateNewID()
        {
            InitializeComponent();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (txtFirstname.Text.Trim().Length == 0 || txtSecondname.Text.Trim().Length == 0 || txtEmail.Text.Trim().Length == 0)
            {
                MsgBox.WarningBox("Bitte geben Sie Vorname, Nachname und E-Mail ein.");
                return;
            }
            // Disabled to stop duplicate requests; onRequestSent re-enables it whatever the
            // result.
            btnSend.Enabled = false;
            helpCenter.SendRegistraionIDRequest(txtFirstname.Text.Trim(), txtSecondname.Text.Trim(), txtEmail.Text.Trim(), onRequestSent);
        }

        void onRequestSent(RegistrationErrorCodes result)
        {
            // The service's answer comes on a worker thread.
            if (InvokeRequired)
            {
                // Re-enters this method on the UI thread with the same result; BeginInvoke does
                // not wait, so the worker thread returns at once.
                BeginInvoke(new Action<RegistrationErrorCodes>(onRequestSent), result);
                return;
            }
            btnSend.Enabled = true;
            switch (result)
            {
                case RegistrationErrorCodes.Success:
                    helpCenter.Settings.Email = txtEmail.Text.Trim();
                    helpCenter.SaveSettings();
                    MsgBox.InfoBox("Ihre Hilfe-Center-ID wurde an " + txtEmail.Text.Trim() + " gesendet. Bitte tragen Sie sie in den Hilfe-Einstellungen ein.");
                    NextStep(RegistrateOrRestoreMasterSteps.HilfeEinstellungen.ToString());
                    break;
                case RegistrationErrorCodes.UserWithSuchEmailAlreadyRegistered:
                    MsgBox.WarningBox("Diese E-Mail-Adresse ist bereits registriert. Sie können Ihre ID wiederherstellen lassen.");
                    break;
                default:
                    MsgBox.ErrorBox("Die Registrierung ist fehlgeschlagen.");
                    break;
            }
        }
    }
}
