using System;
using System.Windows.Forms;
using Alviro.Common.Utils;
using Alviro.HilfeCenter.HelpServer;
using Alviro.HilfeCenter.HelpServer.ErrorCodes;

namespace Alviro.HilfeCenter.Controls.SupportTickets {
	/// <summary>
	/// The support-ticket screen: the form for a new question above the list of the customer's
	/// earlier questions.
	/// </summary>
	public partial class SupportTicket : UserControl {
		/// <summary>
		/// The server sends its dates as seconds since this day.
		/// </summary>
		public static DateTime FirstJanuary1970 = new DateTime(1970, 1, 1);

		/// <summary>
		/// Module IDs in the order of the entries of cbModule.
		/// </summary>
		static readonly string[] moduleIDs = { "Finz", HilfeCenterModule.ModuleName };

		HelpCenter helpCenter;

		public SupportTicket() {
			InitializeComponent();
			cbModule.SelectedIndex = 0;
			helpCenter = new HelpCenter();
			// The list has its own connection: under Mono a client loses one of two answers that
			// overlap (the list still loading while a question is sent).
			listOfQuestions.SetupHelpCenter(new HelpCenter());
		}

		private void SupportTicket_Load(object sender, EventArgs e) {
			switch (helpCenter.Init()) {
				case ServerErrorCodes.ServerIsNotSpecified:
					MsgBox.WarningBox("In den Hilfe-Einstellungen ist kein Server angegeben.");
					break;
				case ServerErrorCodes.WarningEmailIsEmpty:
				case ServerErrorCodes.WarningUserIDNumIsEmpty:
					MsgBox.WarningBox("Sie haben noch keine Hilfe-Center-ID. Bitte registrieren Sie sich in den Hilfe-Einstellungen.");
					break;
			}
			listOfQuestions.LoadPreviousQuestions();
		}

		private void btnSend_Click(object sender, EventArgs e) {
			if (txtSubject.Text.Trim().Length == 0 || txtQuestion.Text.Trim().Length == 0) {
				MsgBox.WarningBox("Bitte geben Sie ein Thema und Ihre Frage ein.");
				return;
			}
			btnSend.Enabled = false;
			helpCenter.AskQuestion(txtSubject.Text, txtQuestion.Text, moduleIDs[cbModule.SelectedIndex],
				typeof(SupportTicket).Assembly.GetName().Version.ToString(), chkAttachDB.Checked, onQuestionSaved);
		}

		void onQuestionSaved(ServerErrorCodes result) {
			// After an upload the answer comes on the uploading thread.
			if (InvokeRequired) {
				BeginInvoke(new Action<ServerErrorCodes>(onQuestionSaved), result);
				return;
			}
			btnSend.Enabled = true;
			if (result == ServerErrorCodes.Failed) {
				MsgBox.ErrorBox("Ihre Frage konnte nicht gesendet werden.");
				return;
			}
			if (result == ServerErrorCodes.FileUploadFailed)
				MsgBox.WarningBox("Ihre Frage wurde gesendet, aber die Anhänge konnten nicht hochgeladen werden.");
			else
				MsgBox.InfoBox("Ihre Frage wurde gesendet.");
			txtSubject.Clear();
			txtQuestion.Clear();
			chkAttachDB.Checked = false;
			listOfQuestions.LoadPreviousQuestions();
		}
	}
}
