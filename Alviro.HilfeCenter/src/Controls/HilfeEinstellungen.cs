/*
 * Edits the help-centre settings held by one HelpCenter instance: the constructor copies them into
 * the fields, and Save writes the trimmed values back and reports whether SaveSettings succeeded.
 * The ID button replaces the main content area with the registration or restore wizard. The update
 * button sends a request whose callback re-enables the button and reports the result. CheckUpdates
 * and ShowNewVersions are static, so they can be called with another HelpCenter instance.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Alviro.Common.Utils;
using Alviro.HilfeCenter.Controls.RegistrationOrRestore;
using Alviro.HilfeCenter.HelpServer;
using Alviro.HilfeCenter.HelpServer.ErrorCodes;
using Alviro.HilfeCenter.UpdateService;

namespace Alviro.HilfeCenter.Controls
{
    /// <summary>
    /// The help-centre settings: e-mail, help-desk ID, server and the update check; from here the
    /// customer registers or recovers the ID and looks for updates.
    /// </summary>
    public partial class HilfeEinstellungen : UserControl
    {
        /// <summary>
        /// Read only in the constructor, so the fields are not refreshed if the settings change
        /// later.
        /// </summary>
        HelpCenter helpCenter;

        public HilfeEinstellungen()
        {
            InitializeComponent();
            helpCenter = new HelpCenter();
            txtEmail.Text = helpCenter.Settings.Email;
            txtUserID.Text = helpCenter.Settings.UserID;
            txtServer.Text = helpCenter.Settings.HelpCenterServer;
            chkCheckUpdates.Checked = helpCenter.Settings.CheckUpdatesOnStartup;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            helpCenter.Settings.Email = txtEmail.Text.Trim();
            helpCenter.Settings.UserID = txtUserID.Text.Trim();
            helpCenter.Settings.HelpCenterServer = txtServer.Text.Trim();
            helpCenter.Settings.CheckUpdatesOnStartup = chkCheckUpdates.Checked;
            if (helpCenter.SaveSettings())
                MsgBox.InfoBox("Die Einstellungen wurden gespeichert.");
            else
                MsgBox.ErrorBox("Die Einstellungen konnten nicht gespeichert werden.");
        }

        private void btnRegistrate_Click(object sender, EventArgs e)
        {
            // ActivateView puts the wizard into the holder registered as MainHolder, disposing the
            // screen that held it before, and raises ViewActivated.
            ContentToHolderLoader.ActivateView(new RegistrateOrRestoreMaster());
        }

        private void btnCheckUpdates_Click(object sender, EventArgs e)
        {
            // Stays disabled until onUpdatesChecked runs, so no second request starts while one is
            // pending.
            btnCheckUpdates.Enabled = false;
            CheckUpdates(helpCenter, onUpdatesChecked);
        }

        /// <summary>
        /// Asks the server for the latest releases of the program's modules; the program's start asks the same.
        /// </summary>
        public static void CheckUpdates(HelpCenter helpCenter, Action<ServerErrorCodes, release[]> onUpdatesChecked)
        {
            helpCenter.SendCheckUpdatesRequest(new[] { "Finz", HilfeCenterModule.ModuleName }, onUpdatesChecked);
        }

        void onUpdatesChecked(ServerErrorCodes result, release[] releases)
        {
            btnCheckUpdates.Enabled = true;
            // Every non-success code is reported as an unreachable server; a null or empty list
            // counts as no updates.
            if (result != ServerErrorCodes.Success)
                MsgBox.ErrorBox("Der Server kann nicht erreicht werden.");
            else if (releases == null || releases.Length == 0)
                MsgBox.InfoBox("Es sind keine Updates verfügbar.");
            else
                ShowNewVersions(releases);
        }

        public static void ShowNewVersions(release[] releases)
        {
            // Lists one line per release, with its date passed through Utils.ConvertDate.
            MsgBox.InfoBox("Neue Versionen sind verfügbar:\n" + string.Join("\n", releases.Select(r =>
                string.Format("{0} {1} vom {2}: {3}", r.ModuleID, r.Version, Utils.ConvertDate(r.Date), r.Description))));
        }
    }
}
