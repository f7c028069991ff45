/*
 * Collects chat replicas as HTML fragments and wraps them, with an inline stylesheet and a subject
 * heading, in a complete UTF-8 HTML page. AddReplica appends one block per call, in call order,
 * and sets the subject once; BuildHtmlChat can be called at any point and does not reset the
 * collected state.
 */
using System.Net;
using System.Text;

namespace Alviro.HilfeCenter.HelpServer
{
    /// <summary>
    /// This class helps to build Html Chat.
    /// It parses ChatReplicas and adds it to HTML format plus adds CSS
    /// decorations.
    ///@class
    /// </summary>
    public class HtmlChatBuilder
    {
        #region Templates

        /// <summary>
        /// Slots: {0} takes the style block, {1} the subject div, {2} the concatenated replicas.
        /// </summary>
        readonly string ChatPageTemplate = "<!DOCTYPE HTML PUBLIC '-//W3C//DTD HTML 4.01 Transitional//EN' " +
            "'http://www.w3.org/TR/html4/loose.dtd'> <html><head>" +
            "<meta http-equiv='Content-Type' content='text/html; charset=utf-8;' />" +
            "{0}" +
            "</head><body>" +
            "{1}" +
            "{2}" +
            "</body></html>";
        /// <summary>
        /// The style block is passed to string.Format as an argument, not used as a format string,
        /// so its CSS braces are not read as placeholders.
        /// </summary>
        readonly string Styles = @"<style>
           * {
	font-size: 12px;
	font-family: 'Trebuchet MS', Verdana;
	padding: 0px;
	margin: 0px;
}
body{
    background-color: #fff;
    padding-left:8px;
   }
.subject{
	font-weight:bold;
	font-size: 16px;
	padding-left: 26px;
}
.nick{
	font-weight: bold;
	font-size: 13px;
	margin-bottom: 4px;
}
.text{
	font-weight:normal;
	padding-left: 26px;
}
.replica{
	padding: 6px 0px;
}
.customer .nick{
	color: rgb(51, 153, 204);
}
.support .nick{
	color: #bbb;
}
            </style>";

        const string ChatSubjectTemplate = "<div class='subject'>{0}</div>";

        const string CustomerReplicaTemplate = "<div class='replica customer'>" +
            "<p class='nick'>Sie ({0}):</p>" +
            "<p class='text'>{1}</p>" +
            "</div>";

        const string SupportReplicaTemplate = "<div class='replica support'>" +
            "<p class='nick'>Alviro Support Team ({0}):</p>" +
            "<p class='text'>{1}</p>" +
            "</div>";

        #endregion Templates

        StringBuilder htmlChat = new StringBuilder();
        string ChatSubject;

        /// <summary>
        /// Builds page with conversation.
        /// </summary>
        /// <remarks>
        /// uses templates above
        /// </remarks>
        public string BuildHtmlChat()
        {
            // Before any replica is added the subject is null and formats as an empty string.
            return string.Format(ChatPageTemplate, Styles, ChatSubject, htmlChat.ToString());
        }

        /// <summary>
        /// Using this method you can add replica to 
        /// chat.
        /// </summary>
        /// <remarks>
        /// After adding all replica, run BuildHtmlChat to obtain Html version of 
        /// conversation.
        /// </remarks>
        public void AddReplica(Alviro.HilfeCenter.HelpDeskService.ChatReplica chatReplica)
        {
            string replica = string.Empty;
            // Any author value other than CUSTOMER, including unknown ones, falls through to the
            // support template.
            switch ((ReplicaAutor)chatReplica.author)
            {
                case ReplicaAutor.CUSTOMER:
                    // Body text is HTML-encoded so markup in a message is shown as text; the date
                    // is inserted exactly as Utils.ConvertDate returns it.
                    replica = string.Format(CustomerReplicaTemplate, Utils.ConvertDate(chatReplica.date), WebUtility.HtmlEncode(chatReplica.body));
                    break;
                case ReplicaAutor.SUPPORT:
                default:
                    replica = string.Format(SupportReplicaTemplate, Utils.ConvertDate(chatReplica.date), WebUtility.HtmlEncode(chatReplica.body));
                    break;
            }
            // Only the first replica sets the subject: even an empty subject yields a non-empty
            // div, so later replicas never replace it.
            if (string.IsNullOrEmpty(ChatSubject))
            {
                ChatSubject = string.Format(ChatSubjectTemplate, WebUtility.HtmlEncode(chatReplica.subject));
            }
            htmlChat.Append(replica);
        }
    }
}
