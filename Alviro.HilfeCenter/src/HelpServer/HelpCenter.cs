/*
 * Connects the help centre to the help-desk server. The constructor loads settings from the XML
 * provider and falls back to an empty provider when loading throws or returns null, so settings is
 * not null afterwards. Each request method passes that one Settings object to a service object.
 * The support-desk and update services are built on first use and reused, while registration and
 * recovery get a new object per call. Results come back through the caller's callback. An
 * exception thrown while starting a request is logged and reported on that same callback as a
 * failure code with null data.
 */
using System;
using System.Collections.Generic;
using Alviro.Common.Utils;
using Alviro.HilfeCenter.Configuration;
using Alviro.HilfeCenter.HelpDeskService;
using Alviro.HilfeCenter.HelpServer.ErrorCodes;
using Alviro.HilfeCenter.HelpServer.Services;
using Alviro.HilfeCenter.UpdateService;

namespace Alviro.HilfeCenter.HelpServer
{
    /// <summary>
    /// The help centre's connection to the help-desk server: reads the settings
    /// (helpcenterconfig.xml, or empty ones if the file cannot be used) and hands each request to
    /// its service. The service endpoints come from the program's configuration file.
    ///@class
    /// </summary>
    public class HelpCenter : IHelpServer
    {
        /// <summary>
        /// The provider that supplied settings. SaveSettings writes back through it, so after the
        /// fallback it is the empty provider.
        /// </summary>
        private ISettingsProvider settingsProvider;
        private Settings settings;
        /// <summary>
        /// Created lazily by GetSupportDesk and kept for the object's lifetime.
        /// </summary>
        private SupportDesk supportDesk;
        /// <summary>
        /// Built on the first update check or download and then shared by both.
        /// </summary>
        private Update update;

        /// <summary>
        /// CTOR
        /// </summary>
        public HelpCenter()
        {
            try
            {
                settingsProvider = new XMLSettingProvider();
                settings = settingsProvider.GetSettings();
            }
            catch (Exception ex)
            {
                // A failing XML provider is only logged here; the null check below then switches
                // to empty settings.
                Logger.LogException(ex);
            }
            // This also covers a provider that returns null without throwing.
            if (settings == null)
            {
                settingsProvider = new EmptySettingsProvider();
                settings = settingsProvider.GetSettings();
            }
        }

        public Settings Settings
        {
            get { return settings; }
        }

        public bool SaveSettings()
        {
            return settingsProvider.SaveSettings(settings);
        }

        /// <summary>
        /// Checks the settings; a customer without e-mail or help-desk ID gets a warning code.
        /// </summary>
        public ServerErrorCodes Init()
        {
            // The checks run in this order and stop at the first miss. With a server but neither
            // e-mail nor ID, the result is WarningEmailIsEmpty, not the ID warning.
            if (string.IsNullOrEmpty(settings.HelpCenterServer))
                return ServerErrorCodes.ServerIsNotSpecified;
            if (string.IsNullOrEmpty(settings.Email))
                return ServerErrorCodes.WarningEmailIsEmpty;
            if (string.IsNullOrEmpty(settings.UserID))
                return ServerErrorCodes.WarningUserIDNumIsEmpty;
            return ServerErrorCodes.Success;
        }

        #region Registration

        public void SendRegistraionIDRequest(string firstname, string secondname, string email, Action<RegistrationErrorCodes> onRequestSent)
        {
            new Registration(settings).SendRequest(firstname, secondname, email, onRequestSent);
        }

        public void SendRecoverIDRequest(string email, Action<RegistrationErrorCodes> onRequestSent)
        {
            new Restore(settings).SendRequest(email, onRequestSent);
        }

        #endregion

        public void SendCheckUpdatesRequest(string[] modules, Action<ServerErrorCodes, release[]> onRequestSent)
        {
            try
            {
                if (update == null)
                    update = new Update(settings);
                update.SendRequest(modules, onRequestSent);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                // A failure to start the update check is reported as the server not responding,
                // with no releases; the download below reports Failed instead.
                onRequestSent(ServerErrorCodes.ServerIsNotResponsing, null);
            }
        }

        public void DownloadUpdateForModule(string moduleID, Action<ServerErrorCodes, string> onRequestSent)
        {
            try
            {
                if (update == null)
                    update = new Update(settings);
                update.DownloadFile(moduleID, onRequestSent);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                onRequestSent(ServerErrorCodes.Failed, null);
            }
        }

        public void GetPreviousQuestions(Action<ServerErrorCodes, List<question>> onRelatedQuestionsLoaded)
        {
            try
            {
                // GetSupportDesk is inside the try, so a failure while constructing the service
                // also reaches the callback as Failed.
                GetSupportDesk().GetPreviousQuestions(onRelatedQuestionsLoaded);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                onRelatedQuestionsLoaded(ServerErrorCodes.Failed, null);
            }
        }

        public void GetQuestionDetails(int questionID, Action<ServerErrorCodes, HelpChat> onDetailsLoaded)
        {
            try
            {
                GetSupportDesk().GetQuestionDetails(questionID, onDetailsLoaded);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                onDetailsLoaded(ServerErrorCodes.Failed, null);
            }
        }

        public void AskQuestion(string subject, string question, string moduleID, string moduleVersion, bool attachDB, Action<ServerErrorCodes> onQuestionSaved)
        {
            try
            {
                GetSupportDesk().AskQuestion(subject, question, moduleID, moduleVersion, attachDB, onQuestionSaved);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                onQuestionSaved(ServerErrorCodes.Failed);
            }
        }

        public void AskQuestion(string question, string ticketID, Action<ServerErrorCodes> onQuestionSaved)
        {
            try
            {
                GetSupportDesk().AskQuestion(question, ticketID, onQuestionSaved);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                onQuestionSaved(ServerErrorCodes.Failed);
            }
        }

        /// <summary>
        /// Returns the one SupportDesk shared by all question requests, creating it with the
        /// current settings on the first call.
        /// </summary>
        private SupportDesk GetSupportDesk()
        {
            if (supportDesk == null)
                supportDesk = new SupportDesk(settings);
            return supportDesk;
        }
    }
}
