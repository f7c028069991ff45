/*
 * Fetches release information from a SOAP update service and downloads update executables for the
 * help server, reporting each outcome through a ServerErrorCodes callback. The constructor builds
 * and opens the client once with credentials taken from Settings. SendRequest and DownloadFile
 * each store their caller's callback in a field and start an asynchronous operation. The matching
 * completion handler later reads that field, so a second call made before the first completes
 * replaces the callback that will be invoked.
 */
using System;
using System.Net;
using System.Security.Principal;
using System.ComponentModel;
using Alviro.Common.Utils;
using Alviro.HilfeCenter.UpdateService;
using Alviro.HilfeCenter.Configuration;
using Alviro.HilfeCenter.HelpServer.ErrorCodes;

namespace Alviro.HilfeCenter.HelpServer.Services
{
    /// <summary>
    /// This class is rensponsible for sending/obtaining update requests.
    ///@class
    /// </summary>
    class Update
    {
        /// <summary>
        /// Holds only the latest callback; the completion handler calls whatever is stored when the
        /// response arrives.
        /// </summary>
        Action<ServerErrorCodes, release[]> onUpdateRequestSent;
        Action<ServerErrorCodes, string> onDownloadCompete;
        Settings settings;
        updateservicePortTypeClient updateserv;
        string tempFilename;

        /// <summary>
        /// CTOR
        /// </summary>
        public Update(Settings _settings)
        {
            settings = _settings;
            InitSoapService();
        }

        /// <summary>
        /// Inits soap service
        /// </summary>
        private void InitSoapService()
        {
            updateserv = new updateservicePortTypeClient();
            updateserv.ClientCredentials.Windows.AllowedImpersonationLevel = TokenImpersonationLevel.Impersonation;
            updateserv.ClientCredentials.Windows.AllowNtlm = false;

            updateserv.ClientCredentials.UserName.UserName = settings.Email;
            updateserv.ClientCredentials.UserName.Password = settings.UserID;

            // Subscribed once here, so the completions of all GetLastVersionForModule requests go
            // through this single handler.
            updateserv.GetLastVersionForModuleCompleted += updateserv_GetLastVersionForModuleCompleted;
            updateserv.Open();
        }

        /// <summary>
        /// Sends request for obtaining info about latest releases
        /// based on requested modules and settings
        /// </summary>
        public void SendRequest(string[] modules, Action<ServerErrorCodes, release[]> _onRequestSent)
        {

            onUpdateRequestSent = _onRequestSent;

            // The scope wraps only the start of the asynchronous call and is disposed before the
            // response comes back.
            using (updateserv.InnerChannel.CreateOperationContextScope(settings.DefaulEmail + ":" + settings.DefaultUserIDNum))
            {
                updateserv.GetLastVersionForModuleAsync(modules);
            }
        }

        /// <summary>
        /// This event is raised after receiving responsen from a server
        /// </summary>
        void updateserv_GetLastVersionForModuleCompleted(object sender, GetLastVersionForModuleCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // Result is read only on this branch, because generated completion arguments throw
                // when Result is read after an error.
                onUpdateRequestSent(ServerErrorCodes.Success, e.Result);
            }
            else
            {
                Logger.LogException(e.Error);
                // Any service error is reported as ServerIsNotResponsing with a null release
                // array, so callers must check the code first.
                onUpdateRequestSent(ServerErrorCodes.ServerIsNotResponsing, null);
            }
        }

        /// <summary>
        /// Sends request for downloading file with update.
        /// </summary>
        public void DownloadFile(string moduleID, Action<ServerErrorCodes, string> _onDownloadComplete)
        {
            onDownloadCompete = _onDownloadComplete;

            // Each call writes to a new temporary path with an .exe extension; the finished file
            // stays there for the caller to use.
            tempFilename = Utils.GetTempFileName(".exe");
            var webClient = new WebClient();
            webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(webClient_DownloadFileCompleted);

            webClient.DownloadFileAsync(new Uri("https://updates.example/getupdate.php?m=" + moduleID), tempFilename);
        }

        private void webClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                Logger.LogMessage(tempFilename);
                onDownloadCompete(ServerErrorCodes.Success, tempFilename);
                // Cleared only after the callback has received the path; after a failure the field
                // keeps its old value until the next download sets it.
                tempFilename = string.Empty;
            }
            else
            {
                Logger.LogException(e.Error);
                onDownloadCompete(ServerErrorCodes.Failed, null);
            }
        }
    }
}
