/*
 * Shows the user's earlier support questions in a list view, with each row colored by status.
 * LoadPreviousQuestions asks the help server for them asynchronously. The callback moves onto the
 * UI thread, stores the result in cache and shows every item. The two filter buttons re-render
 * from cache without a new server call. Double-click or the Details button opens the selected
 * question in a modal popup. SetupHelpCenter must run first, or loading only shows an error box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Alviro.HilfeCenter.HelpServer;
using Alviro.HilfeCenter.HelpDeskService;
using Alviro.Common.Utils;
using Alviro.HilfeCenter.HelpServer.ErrorCodes;
using System.Drawing;
using Alviro.HilfeCenter.HelpServer.Enums;

namespace Alviro.HilfeCenter.Controls.SupportTickets {
	public partial class ListOfQuestions : UserControl {
		IHelpServer helpCenter;
		Func<question, bool> allItems = (item) => { return true; };
		/// <summary>
		/// Keeps questions whose raw status number equals 1.
		/// </summary>
		Func<question, bool> closedItems = (item) => { return item.status == 1; };
		/// <summary>
		/// Replaced by every server answer, whatever its result code; while null, the list is just
		/// cleared.
		/// </summary>
		List<question> cache; 

		public ListOfQuestions() {
			InitializeComponent();
		}

		public void SetupHelpCenter(IHelpServer _helpCenter) {
			this.helpCenter = _helpCenter;
		}

		private void lvPrevQuestions_DoubleClick(object sender, EventArgs e) {
			if (lvPrevQuestions.SelectedItems.Count > 0) {
				ListViewItem i = lvPrevQuestions.SelectedItems[0];
				// Tag holds the question stored by DisplayListOfQuestions.
				QuestionAnswerePopup q = new QuestionAnswerePopup(i.Tag as question, helpCenter);
				q.ShowDialog(this);
			}
		}

		public void LoadPreviousQuestions() {
			if (helpCenter == null) {
				MsgBox.ErrorBox("Der Server kann nicht erreicht werden.");
				return;
			}
			pbIndicator2.Visible = true;
			helpCenter.GetPreviousQuestions(onPreviousQuestionsLoaded);
		}

		void onPreviousQuestionsLoaded(ServerErrorCodes result, List<question> previousQuestions) {
			// The service's answer comes on a worker thread.
			if (InvokeRequired) {
				// Re-enters this same overload on the UI thread, since the controls below must not
				// be touched from the worker thread.
				BeginInvoke(new Action<ServerErrorCodes, List<question>>(onPreviousQuestionsLoaded), result, previousQuestions);
				return;
			}
			cache = previousQuestions;
			// After each reload the list shows all items again, dropping any filter chosen
			// earlier.
			onPreviousQuestionsLoaded(result, allItems);
		}

		void onPreviousQuestionsLoaded(ServerErrorCodes result, Func<question, bool> selector) {
			pbIndicator2.Visible = false;
			// Any other result code only hides the indicator and leaves the list as it was.
			switch (result) {
				case ServerErrorCodes.Failed:
					MsgBox.ErrorBox("Der Server kann nicht erreicht werden.");
					break;
				case ServerErrorCodes.Success:
					DisplayListOfQuestions(selector);
					break;
			}
		}

		private void DisplayListOfQuestions(Func<question, bool> selector) {
			lvPrevQuestions.Items.Clear();
			if (cache != null) {
				foreach (var question in cache.Where(selector)) {
					// The date string is parsed as seconds added to
					// SupportTicket.FirstJanuary1970, so "86400" gives one day later; a
					// non-numeric string makes double.Parse throw.
					ListViewItem item = new ListViewItem(new string[] { 
						question.subject, 
						SupportTicket.FirstJanuary1970.AddSeconds(double.Parse(question.date)).ToShortDateString(),
						GetStatusString(question.status)});
					// A status outside these four keeps the default row color.
					switch ((QuestionStatus)question.status) {
						case QuestionStatus.OPEN:
							item.BackColor = Color.FromArgb(96, 196, 206);
							break;
						case QuestionStatus.ARCHIVE:
							item.BackColor = Color.FromArgb(252, 252, 252);
							break;
						case QuestionStatus.CLOSED:
							item.BackColor = Color.FromArgb(228, 228, 228);
							break;
						case QuestionStatus.REPLY:
							item.BackColor = Color.FromArgb(161, 211, 41);
							break;
					}
					item.Tag = question;
					lvPrevQuestions.Items.Add(item);
				}
			}
		}

		private void btnOnlyClosed_Click(object sender, EventArgs e) {
			DisplayListOfQuestions(closedItems);
		}

		private void button1_Click(object sender, EventArgs e) {
			DisplayListOfQuestions(allItems);
		}

		private static string GetStatusString(int status) {
			switch ((QuestionStatus)status) {
				case QuestionStatus.OPEN:
					return "Offen";
				case QuestionStatus.ARCHIVE:
					return "Archive";
				case QuestionStatus.CLOSED:
					return "Geschlossen";
				case QuestionStatus.REPLY:
					return "Beantwortet";
				default:
					return "Unknown";
			}
		}
	}
}
