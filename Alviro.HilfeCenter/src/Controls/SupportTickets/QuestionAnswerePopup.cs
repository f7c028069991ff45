using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Alviro.Common.Utils;
using Alviro.HilfeCenter.HelpDeskService;
using Alviro.HilfeCenter.HelpServer;
using Alviro.HilfeCenter.HelpServer.ErrorCodes;

namespace Alviro.HilfeCenter.Controls.SupportTickets {
	/// <summary>
	/// The conversation of one ticket, with a field for the customer's reply.
	/// </summary>
	public partial class QuestionAnswerePopup : Form {
		question question;
		IHelpServer helpCenter;

		public QuestionAnswerePopup(question _question, IHelpServer _helpCenter) {
			InitializeComponent();
			question = _question;
			helpCenter = _helpCenter;
			Text = "Frage: " + question.subject;
		}

		private void QuestionAnswerePopup_Load(object sender, EventArgs e) {
			LoadChat();
		}

		private void LoadChat() {
			helpCenter.GetQuestionDetails(question.id, onDetailsLoaded);
		}

		void onDetailsLoaded(ServerErrorCodes result, HelpChat chat) {
			// The service's answer comes on a worker thread.
			if (InvokeRequired) {
				BeginInvoke(new Action<ServerErrorCodes, HelpChat>(onDetailsLoaded), result, chat);
				return;
			}
			if (result != ServerErrorCodes.Success) {
				MsgBox.ErrorBox("Der Server kann nicht erreicht werden.");
				return;
			}
			var builder = new HtmlChatBuilder();
			foreach (var replica in chat.chat) {
				builder.AddReplica(replica);
			}
			// The page is shown as text: its paragraphs become lines, its own markup is dropped
			// and the encoded characters are shown as they were written.
			string text = Regex.Replace(builder.BuildHtmlChat(), "<style>.*?</style>", "", RegexOptions.Singleline);
			text = Regex.Replace(text, "</div>|</p>", "\n");
			rtbChat.Text = WebUtility.HtmlDecode(Regex.Replace(text, @"<(/?(html|head|body|div|p)\b|meta\b|!DOCTYPE)[^>]*>", "")).Trim();
		}

		private void btnReply_Click(object sender, EventArgs e) {
			if (txtReply.Text.Trim().Length == 0) {
				MsgBox.WarningBox("Bitte geben Sie Ihre Antwort ein.");
				return;
			}
			btnReply.Enabled = false;
			helpCenter.AskQuestion(txtReply.Text, question.id.ToString(), onReplySaved);
		}

		void onReplySaved(ServerErrorCodes result) {
			if (InvokeRequired) {
				BeginInvoke(new Action<ServerErrorCodes>(onReplySaved), result);
				return;
			}
			btnReply.Enabled = true;
			if (result != ServerErrorCodes.Success) {
				MsgBox.ErrorBox("Ihre Antwort konnte nicht gesendet werden.");
				return;
			}
			txtReply.Clear();
			LoadChat();
		}
	}
}
