/*
 * Drives the help centre's forms against a local help-desk server: listing tickets, asking and
 * answering questions, registering and recovering an ID, checking for updates, saving settings,
 * showing the simple views, and reporting an unreachable server or refused requests. Helpers from
 * HelpServerFixture (Find, WaitFor, WaitForMessage, Messages, ServerData, Register, MailedID) let
 * each test click buttons, wait for asynchronous replies and then inspect both the shown controls
 * and the files the server wrote.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alviro.Common;
using Alviro.Common.Utils;
using Alviro.HilfeCenter.Controls;
using Alviro.HilfeCenter.Controls.SupportTickets;
using Alviro.HilfeCenter.HelpServer;
using Xunit;

namespace Alviro.Tests.HilfeCenter
{
    /// <summary>
    /// The help centre's jobs, each started through HilfeCenterModule.OnFormRequest against the
    /// local help-desk server.
    /// </summary>
    public class HilfeCenterTests : HelpServerFixture
    {
        private const string Email = "hans.muster@example.ch";

        /// <summary>
        /// Finds the named button under parent and raises its Click as a user would.
        /// </summary>
        private static void Click(Control parent, string button)
        {
            Find<Button>(parent, button).PerformClick();
        }

        /// <summary>
        /// Sends a question straight through HelpCenter, bypassing the form, and blocks until the
        /// callback reports it saved.
        /// </summary>
        private void AskQuestion(string subject, string question)
        {
            bool saved = false;
            new HelpCenter().AskQuestion(subject, question, "Finz", "1.0", false, r => saved = true);
            WaitFor(() => saved);
        }

        /// <summary>
        /// Opens the ticket list and waits until the loading indicator hides. Each visibility
        /// change of the indicator records whether it happened off the UI thread, so the assertion
        /// catches list updates that were not marshalled back.
        /// </summary>
        private ListView ShowTickets()
        {
            Module.OnFormRequest("SupportTicket");
            var list = Find<ListView>(Content, "lvPrevQuestions");
            var indicator = Find<PictureBox>(Content, "pbIndicator2");
            bool offTheUIThread = false;
            indicator.VisibleChanged += (s, e) => offTheUIThread |= list.InvokeRequired;
            WaitFor(() => !indicator.Visible);
            Assert.False(offTheUIThread);
            return list;
        }

        [Fact]
        public void TicketsAreListedWithTheirTextCleanedAndTheirStatus()
        {
            WriteSettings(Email, Register(Email));
            // A subject with ampersand, angle brackets and umlauts, which the list must show back
            // exactly as sent.
            AskQuestion("Konto 1000 & MWST <2024> für Müller", "Wie buche ich?");

            ListView list = ShowTickets();

            var item = list.Items.Cast<ListViewItem>().Single();
            Assert.Equal("Konto 1000 & MWST <2024> für Müller", item.SubItems[0].Text);
            // The second column is today's date in UTC, the third the status Offen of a new
            // ticket.
            Assert.Equal(DateTime.UtcNow.ToShortDateString(), item.SubItems[1].Text);
            Assert.Equal("Offen", item.SubItems[2].Text);
            Assert.Empty(Messages);
        }

        [Fact]
        public void AskingAQuestionUploadsTheLog()
        {
            WriteSettings(Email, Register(Email));
            // Logged before asking, so the uploaded log must contain it.
            Logger.LogMessage("Vor der Frage");
            ShowTickets();
            Find<TextBox>(Content, "txtSubject").Text = "Abschluss";
            Find<TextBox>(Content, "txtQuestion").Text = "Wie schliesse ich das Jahr ab?";

            Click(Content, "btnSend");
            WaitForMessage("Ihre Frage wurde gesendet.");

            Assert.Contains("Wie schliesse ich das Jahr ab?", File.ReadAllText(Path.Combine(ServerData.Path, "tickets.json")));
            // The log upload may finish after the confirmation, so it is awaited rather than read
            // once.
            string log = Path.Combine(ServerData.Path, "uploads", "1", "appLogs.txt");
            WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains("Vor der Frage"));
            // The list reloads after sending and then holds the one new ticket.
            WaitFor(() => Find<ListView>(Content, "lvPrevQuestions").Items.Count == 1);
        }

        [Fact]
        public void TheConversationIsShownAndAReplyIsAdded()
        {
            WriteSettings(Email, Register(Email));
            AskQuestion("Abschluss <2024> & Müller", "Wie schliesse ich das Jahr ab?");
            ListView list = ShowTickets();
            list.Items[0].Selected = true;
            string before = null, after = null;
            // Clicking btnShowDetails is expected to return only once the popup is closed, so the
            // popup is driven from a WinForms timer started beforehand, whose ticks run on the UI
            // thread. The 20-second deadline closes the popup regardless, so the test cannot hang.
            DateTime until = DateTime.Now.AddSeconds(20);
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var popup = Application.OpenForms.OfType<QuestionAnswerePopup>().FirstOrDefault();
                if (popup == null)
                    return;
                string chat = Find<RichTextBox>(popup, "rtbChat").Text;
                // The first tick with text keeps the conversation as loaded and sends a reply; a
                // later tick that sees the reply keeps the new text and closes the popup.
                if (before == null && chat.Length > 0)
                {
                    before = chat;
                    Find<TextBox>(popup, "txtReply").Text = "Danke für die Hilfe";
                    Click(popup, "btnReply");
                }
                else if (before != null && chat.Contains("Danke"))
                {
                    after = chat;
                    popup.Close();
                }
                if (DateTime.Now > until)
                    popup.Close();
            };
            timer.Start();

            Click(Content, "btnShowDetails");
            timer.Dispose();

            // The chat starts with the subject on its own line, then the question under Sie and
            // today's UTC date.
            Assert.StartsWith("Abschluss <2024> & Müller\n", before);
            Assert.Contains("Sie (" + DateTime.UtcNow.ToShortDateString() + "):", before);
            Assert.Contains("Wie schliesse ich das Jahr ab?", before);
            Assert.Contains("Danke für die Hilfe", after);
            // The reply also reached the server's ticket store.
            Assert.Contains("Danke für die Hilfe", File.ReadAllText(Path.Combine(ServerData.Path, "tickets.json")));
        }

        [Fact]
        public void AnIDIsRegisteredAndRecoveredAndEnteredInTheSettings()
        {
            Module.OnFormRequest("HilfeEinstellungen");
            Click(Content, "btnRegistrate");
            Click(Content, "btnNext");
            Find<TextBox>(Content, "txtFirstname").Text = "Hans";
            Find<TextBox>(Content, "txtSecondname").Text = "Muster";
            Find<TextBox>(Content, "txtEmail").Text = Email;
            Click(Content, "btnSend");
            // Sending returns to the settings screen; txtUserID appearing marks that, and it must
            // have been created on the UI thread.
            WaitFor(() => Content.Controls.Find("txtUserID", true).Any());
            Assert.False(Find<TextBox>(Content, "txtUserID").InvokeRequired);

            Assert.Equal(Email, Find<TextBox>(Content, "txtEmail").Text);
            // The ID the server mailed is entered, and saving writes it into the settings XML.
            string id = MailedID(Email);
            Find<TextBox>(Content, "txtUserID").Text = id;
            Click(Content, "btnSave");
            Assert.Contains("Die Einstellungen wurden gespeichert.", Messages);
            Assert.Contains("<UserID>" + id + "</UserID>", File.ReadAllText(SettingsFile));

            // The mail file is deleted so the check below reads a mail sent by the recovery.
            File.Delete(Path.Combine(ServerData.Path, "mail", Email + ".txt"));
            Module.OnFormRequest("HilfeEinstellungen");
            Click(Content, "btnRegistrate");
            Find<RadioButton>(Content, "rbRestore").Checked = true;
            Click(Content, "btnNext");
            // The email is prefilled from the saved settings.
            Assert.Equal(Email, Find<TextBox>(Content, "txtEmail").Text);
            Click(Content, "btnSend");
            WaitFor(() => Content.Controls.Find("txtUserID", true).Any());
            Assert.False(Find<TextBox>(Content, "txtUserID").InvokeRequired);

            // Recovery mails the same ID and fills it in.
            Assert.Equal(id, MailedID(Email));
            Assert.Equal(id, Find<TextBox>(Content, "txtUserID").Text);
        }

        [Fact]
        public void UpdatesAreOnlyOfferedWhenAReleaseIsPlaced()
        {
            Module.OnFormRequest("HilfeEinstellungen");
            Click(Content, "btnCheckUpdates");
            // The server has no updates folder yet, so nothing is offered.
            WaitForMessage("Es sind keine Updates verfügbar.");

            Directory.CreateDirectory(Path.Combine(ServerData.Path, "updates"));
            // A file named Finz_2.1.txt is offered as Finz 2.1 dated today, with its text as the
            // release notes.
            File.WriteAllText(Path.Combine(ServerData.Path, "updates", "Finz_2.1.txt"), "Neue MWST-Sätze");
            Click(Content, "btnCheckUpdates");

            // The first message is the earlier one saying there are no updates, so the offer is
            // the second.
            WaitFor(() => Messages.Count == 2);
            Assert.Equal("Neue Versionen sind verfügbar:\nFinz 2.1 vom " + DateTime.UtcNow.ToShortDateString() + ": Neue MWST-Sätze", Messages[1]);
        }

        [Fact]
        public void TheSettingsScreenShowsAndSavesTheSettings()
        {
            WriteSettings(Email, "123456");
            Module.OnFormRequest("HilfeEinstellungen");
            // The screen shows the fixture's server address and the saved ID.
            Assert.Equal(Server, Find<TextBox>(Content, "txtServer").Text);
            Assert.Equal("123456", Find<TextBox>(Content, "txtUserID").Text);

            Find<CheckBox>(Content, "chkCheckUpdates").Checked = true;
            Find<TextBox>(Content, "txtEmail").Text = "neu@example.ch";
            Click(Content, "btnSave");

            string saved = File.ReadAllText(SettingsFile);
            Assert.Contains("<Email>neu@example.ch</Email>", saved);
            Assert.Contains("<CheckUpdatesOnStartup>true</CheckUpdatesOnStartup>", saved);
            Assert.Contains("<HelpCenterServer>" + Server + "</HelpCenterServer>", saved);

            // With the settings file no longer valid XML, saving fails and says so.
            File.WriteAllText(SettingsFile, "kein XML");
            Module.OnFormRequest("HilfeEinstellungen");
            Click(Content, "btnSave");
            Assert.Contains("Die Einstellungen konnten nicht gespeichert werden.", Messages);
        }

        [Fact]
        public void TheOnlineHelpAndThePlainViewsAreShown()
        {
            // There is no help file in the data directory, so onlinehelp only reports its absence.
            Assert.False(File.Exists(Path.Combine(AlviroFileSystemSchema.DataDirectory, "Finanz.chm")));
            Module.OnFormRequest("onlinehelp");
            Assert.Equal(new[] { "Es existiert keine Hilfedatei." }, Messages);

            // Each of these requests replaces Content with a view of the matching type.
            Module.OnFormRequest("fernwartung");
            Assert.IsType<fernwartung>(Content);
            Module.OnFormRequest("donation");
            Assert.IsType<donation>(Content);
            Module.OnFormRequest("alviropedia");
            Assert.IsType<alviropedia>(Content);
        }

        [Fact]
        public void WithTheServerStoppedTheServerCannotBeReached()
        {
            WriteSettings(Email, "123456");
            StopServer();

            // With the server stopped, loading tickets reports it once, and the update check adds
            // the same message as the second.
            ShowTickets();
            Assert.Equal(new[] { "Der Server kann nicht erreicht werden." }, Messages);

            Module.OnFormRequest("HilfeEinstellungen");
            Click(Content, "btnCheckUpdates");
            WaitFor(() => Messages.Count == 2);
            Assert.Equal("Der Server kann nicht erreicht werden.", Messages[1]);
        }

        [Fact]
        public void RefusedRequestsAreReported()
        {
            // The email is registered on the server but not written to the settings, so the ticket
            // form warns about a missing ID and a send is refused.
            string id = Register(Email);

            Module.OnFormRequest("SupportTicket");
            WaitForMessage("Sie haben noch keine Hilfe-Center-ID. Bitte registrieren Sie sich in den Hilfe-Einstellungen.");
            Find<TextBox>(Content, "txtSubject").Text = "Abschluss";
            Find<TextBox>(Content, "txtQuestion").Text = "Wie?";
            Click(Content, "btnSend");
            WaitForMessage("Ihre Frage konnte nicht gesendet werden.");

            Module.OnFormRequest("HilfeEinstellungen");
            Click(Content, "btnRegistrate");
            Click(Content, "btnNext");
            Find<TextBox>(Content, "txtFirstname").Text = "Hans";
            Find<TextBox>(Content, "txtSecondname").Text = "Muster";
            Find<TextBox>(Content, "txtEmail").Text = Email;
            Click(Content, "btnSend");
            // Registering an email that is already registered is refused.
            WaitForMessage("Diese E-Mail-Adresse ist bereits registriert. Sie können Ihre ID wiederherstellen lassen.");

            Module.OnFormRequest("HilfeEinstellungen");
            Click(Content, "btnRegistrate");
            Find<RadioButton>(Content, "rbRestore").Checked = true;
            Click(Content, "btnNext");
            // Recovery with an email the server does not know is refused.
            Find<TextBox>(Content, "txtEmail").Text = "unbekannt@example.ch";
            Click(Content, "btnSend");
            WaitForMessage("Zu dieser E-Mail-Adresse ist keine Hilfe-Center-ID registriert.");

            bool failed = false;
            // Details of an unknown question number fail with no chat text.
            new HelpCenter().GetQuestionDetails(99, (r, chat) => failed = r == Alviro.HilfeCenter.HelpServer.ErrorCodes.ServerErrorCodes.Failed && chat == null);
            WaitFor(() => failed);
        }
    }
}
