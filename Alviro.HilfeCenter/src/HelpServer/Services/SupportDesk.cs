/*
 * Wraps the question SOAP service for listing a user's past questions, loading one conversation,
 * creating a question and adding a reply to one. A single client is created and opened in the
 * constructor with all four completion handlers attached once; each public method stores its
 * callback in a field and starts an asynchronous call, and the matching handler later invokes that
 * callback. Because each kind of call has one callback field, a second call of the same kind
 * before the reply replaces the earlier callback. Creating a question can also upload the
 * application log and, when asked, a zipped data backup.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Security.Principal;
using System.Collections.Generic;
using Alviro.Common.Utils;
using DataAccess.Backup;
using Alviro.HilfeCenter.Configuration;
using Alviro.HilfeCenter.HelpServer.Enums;
using Alviro.HilfeCenter.HelpServer.ErrorCodes;
using Alviro.HilfeCenter.HelpDeskService;

namespace Alviro.HilfeCenter.HelpServer.Services
{
    /// <summary>
    /// This class is rensponding for operations with customer's questions
    /// Several question can be at one moment.
    /// Every question is a HelpChat - a complex type, which has all
    /// info about chat, message and support replica's.
    ///@class
    /// </summary>
    class SupportDesk
    {
        /// <summary>
        /// Set by AskQuestion and read by qService_AskQuestionCompleted to decide whether a backup
        /// is uploaded; reset to UNDEFINED after a successful reply.
        /// </summary>
        private AttachmentState AttachDB = AttachmentState.UNDEFINED;
        private Action<ServerErrorCodes, List<question>> onGotQuestions;
        private Action<ServerErrorCodes, HelpChat> onQuestionDetailsLoaded;
        private Action<ServerErrorCodes> onQuestionSaved;
        private Action<ServerErrorCodes> oReplicaAdded;
        private Settings settings;
        private questionservicePortTypeClient qService;

        /// <summary>
        /// Temp path of the current backup zip, shared between the completion handler that creates
        /// it and UploadFileCompleted that clears it.
        /// </summary>
        private string backupname = string.Empty;

        /// <summary>
        /// CTOR
        /// </summary>
        public SupportDesk(Settings _settings)
        {
            settings = _settings;

            Init();
        }

        /// <summary>
        /// Inits our soap service
        /// </summary>
        private void Init()
        {
            // Any failure here is only logged; the constructor still completes.
            try
            {
                qService = new questionservicePortTypeClient("questionservicePort");
                qService.ClientCredentials.Windows.AllowedImpersonationLevel = TokenImpersonationLevel.Impersonation;
                qService.ClientCredentials.Windows.AllowNtlm = false;
                // Handlers are attached before Open and stay attached for the client's lifetime,
                // so each is added only once.
                qService.GetPreviousQuestionsCompleted += new EventHandler<GetPreviousQuestionsCompletedEventArgs>(qService_GetPreviousQuestionsCompleted);
                qService.GetHelpDialogueCompleted += new EventHandler<GetHelpDialogueCompletedEventArgs>(qService_GetHelpDialogueCompleted);
                qService.AskQuestionCompleted += new EventHandler<AskQuestionCompletedEventArgs>(qService_AskQuestionCompleted);
                qService.AddReplicaCompleted += new EventHandler<AddReplicaCompletedEventArgs>(qService_AddReplicaCompleted);

                qService.Open();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        void qService_GetPreviousQuestionsCompleted(object sender, GetPreviousQuestionsCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                var result = e.Result.ToList();
                // HTML entities are stripped from each subject before the list goes to the caller.
                result.ForEach(q =>
                    {
                        q.subject = TextCleaner.RemoveHtmlEntities(q.subject);
                    });
                onGotQuestions(ServerErrorCodes.Success, result);
            }
            else
            {
                Logger.LogException(e.Error);
                // On error the caller gets Failed with a null list.
                onGotQuestions(ServerErrorCodes.Failed, null);
            }
        }

        /// <summary>
        /// Obtains all previous conversations
        /// </summary>
        public void GetPreviousQuestions(Action<ServerErrorCodes, List<question>> _onGotQuestions)
        {
            onGotQuestions = _onGotQuestions;
            // The request is wrapped in a scope built from the default email and user number in
            // settings; the user is identified by settings.UserID.
            using (qService.InnerChannel.CreateOperationContextScope(settings.DefaulEmail + ":" + settings.DefaultUserIDNum))
            {
                qService.GetPreviousQuestionsAsync(settings.UserID);
            }
        }

        /// <summary>
        /// Obtains informaition about chat with specified question
        /// </summary>
        public void GetQuestionDetails(int questionID, Action<ServerErrorCodes, HelpChat> onDetailsLoaded)
        {
            onQuestionDetailsLoaded = onDetailsLoaded;
            using (qService.InnerChannel.CreateOperationContextScope(settings.DefaulEmail + ":" + settings.DefaultUserIDNum))
            {
                qService.GetHelpDialogueAsync(questionID, settings.UserID);
            }
        }

        /// <summary>
        /// This event is raised when information about particular question is loaded.
        /// </summary>
        void qService_GetHelpDialogueCompleted(object sender, GetHelpDialogueCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // A reply without error but with no result is also reported as Failed, without
                // logging.
                if (e.Result != null)
                {
                    var result = e.Result;
                    // Body and subject of every chat entry are cleaned of HTML entities in place
                    // before the chat is handed on.
                    foreach (var item in result.chat)
                    {
                        item.body = TextCleaner.RemoveHtmlEntities(item.body);
                        item.subject = TextCleaner.RemoveHtmlEntities(item.subject);
                    }
                    onQuestionDetailsLoaded(ServerErrorCodes.Success, result);
                }
                else
                {
                    onQuestionDetailsLoaded(ServerErrorCodes.Failed, null);
                }
            }
            else
            {
                Logger.LogException(e.Error);
                onQuestionDetailsLoaded(ServerErrorCodes.Failed, null);
            }
        }

        /// <summary>
        /// Creates new conversation
        /// </summary>
        public void AskQuestion(string subject, string question, string moduleID, string moduleVersion, bool attachDB, Action<ServerErrorCodes> _onQuestionSaved)
        {
            onQuestionSaved = _onQuestionSaved;
            // The attach choice is kept in a field because it is only acted on after the service
            // replies.
            AttachDB = attachDB ? AttachmentState.ATTACHED : AttachmentState.NO_ATTACH;
            using (qService.InnerChannel.CreateOperationContextScope(settings.DefaulEmail + ":" + settings.DefaultUserIDNum))
            {
                qService.AskQuestionAsync(settings.UserID, subject, question, moduleID, moduleVersion);
            }
        }

        /// <summary>
        /// This event is raised when a new conversation is saved
        /// </summary>
        void qService_AskQuestionCompleted(object sender, AskQuestionCompletedEventArgs e)
        {
            // A result of -1 means the question was not saved; any other value is the new
            // question's id, used as tid in the upload URLs.
            if (e.Error == null && e.Result != -1)
            {
                // The log upload runs on its own thread and does not affect the result reported to
                // the caller.
                UploadLogFile(e.Result);
                if (AttachDB == AttachmentState.ATTACHED)
                {
                    backupname = Utils.GetTempFileName(".zip");
                    // If the backup cannot be written, FileUploadFailed is reported although the
                    // question itself was saved.
                    if (BackupManager.BackupData(string.Empty, backupname))
                    {
                        var upload = new FileUploadingAsync();
                        upload.UploadCompleted += UploadFileCompleted;

                        // The URL carries the user id, the question id and the zip's file name;
                        // the file is sent in form field "bf".
                        string uri = string.Format("{0}/upload.php?id={1}&tid={2}&fname={3}", settings.HelpCenterServer, settings.UserID, e.Result, Path.GetFileName(backupname));
                        // UploadFileAsync waits for the upload, so this handler blocks until
                        // UploadFileCompleted has run and the caller has been notified.
                        upload.UploadFileAsync(backupname, uri, "bf", FileUploadingAsync.DEFAULT_CONTENT_TYPE);
                    }
                    else
                    {
                        onQuestionSaved(ServerErrorCodes.FileUploadFailed);
                    }
                }
                else
                {
                    onQuestionSaved(ServerErrorCodes.Success);
                }
                // Reset so a later question does not inherit this choice.
                AttachDB = AttachmentState.UNDEFINED;
            }
            else
            {
                Logger.LogException(e.Error);
                onQuestionSaved(ServerErrorCodes.Failed);
            }
        }

        /// <summary>
        /// Uploads log file. Log is a file which contains last actions of user
        /// before saving new questions.s
        /// </summary>
        void UploadLogFile(int tid)
        {
            var logupload = new Thread(() =>
                {
                    // The log is read from appLogs.txt in the application logs directory; if the
                    // file does not exist nothing is sent.
                    string logname = Path.Combine(Common.AlviroFileSystemSchema.ApplicationLogsDirectory, "appLogs.txt");
                    if (File.Exists(logname))
                    {
                        var uploader = new FileUploadingAsync();
                        string uri = string.Format("{0}/upload.php?id={1}&tid={2}&fname={3}", settings.HelpCenterServer, settings.UserID, tid, Path.GetFileName(logname));
                        // No handler is attached to UploadCompleted, so the outcome of the log
                        // upload is discarded.
                        uploader.UploadFileAsync(logname, uri, "bf", FileUploadingAsync.DEFAULT_CONTENT_TYPE);
                    }
                });
            logupload.Start();
        }

        /// <summary>
        /// This event is raised when uploading file completed
        /// </summary>
        private void UploadFileCompleted(ServerErrorCodes result, string errorMessage)
        {
            if (result == ServerErrorCodes.Success)
            {
                onQuestionSaved(ServerErrorCodes.Success);
            }
            else
            {
                onQuestionSaved(ServerErrorCodes.FileUploadFailed);
                Logger.LogMessage(errorMessage);
            }
            // The temp backup is cleaned up whether the upload succeeded or failed.
            Utils.CleanTempDir(backupname);
        }

        /// <summary>
        /// Adds replica to existed question
        /// </summary>
        public void AskQuestion(string question, string ticketID, Action<ServerErrorCodes> _oReplicaAdded)
        {
            // The reply callback has its own field, separate from the one used when creating a
            // question.
            oReplicaAdded = _oReplicaAdded;
            using (qService.InnerChannel.CreateOperationContextScope(settings.DefaulEmail + ":" + settings.DefaultUserIDNum))
            {
                qService.AddReplicaAsync(question, settings.UserID, ticketID);
            }
        }

        /// <summary>
        /// This event is raised when new replica is added to question
        /// </summary>
        void qService_AddReplicaCompleted(object sender, AddReplicaCompletedEventArgs e)
        {
            // Only a result of exactly 1 counts as success; other values are logged as text and
            // reported as Failed.
            if (e.Error == null && e.Result == 1)
            {
                oReplicaAdded(ServerErrorCodes.Success);
            }
            else
            {
                if (e.Error != null) Logger.LogException(e.Error);
                else Logger.LogMessage(e.Result.ToString());
                oReplicaAdded(ServerErrorCodes.Failed);
            }
        }
    }
}
