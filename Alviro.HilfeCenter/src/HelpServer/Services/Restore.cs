/*
 * Sends a restore request for an email address to the registration SOAP service and reports the
 * numeric reply as a RegistrationErrorCodes value. It follows the same steps as new-user
 * registration: a fresh client per call, a completion handler attached before the asynchronous
 * call, and the callback kept in a field until the reply arrives.
 */
using System;
using System.Security.Principal;
using Alviro.HilfeCenter.HelpServer.ErrorCodes;
using Alviro.HilfeCenter.Configuration;
using Alviro.HilfeCenter.RegService;
using Alviro.Common.Utils;

namespace Alviro.HilfeCenter.HelpServer.Services
{
    /// <summary>
    /// This class is rensponsible for sending restore request.
    ///@class
    /// </summary>
    class Restore
    {
        Action<RegistrationErrorCodes> onRequestSent;
        Settings settings;

        /// <summary>
        /// CTOR
        /// </summary>
        public Restore(Settings _settings)
        {
            settings = _settings;
        }


        /// <summary>
        /// Sends restore request.
        /// </summary>
        public void SendRequest(string email, Action<RegistrationErrorCodes> _onRequestSent)
        {
            try
            {
                var regserv = new regservicePortTypeClient();
                regserv.ClientCredentials.Windows.AllowedImpersonationLevel = TokenImpersonationLevel.Impersonation;
                regserv.ClientCredentials.Windows.AllowNtlm = false;
                regserv.Open();
                regserv.RestoreCompleted += regserv_RestoreCompleted;
                onRequestSent = _onRequestSent;

                // The request runs inside a scope built from the default email and user number in
                // settings.
                using (regserv.InnerChannel.CreateOperationContextScope(settings.DefaulEmail + ":" + settings.DefaultUserIDNum))
                {
                    regserv.RestoreAsync(email);
                }
            }
            catch (Exception exc)
            {
                Logger.LogException(exc);

                // Failures while creating or opening the client reach the caller right away
                // through the parameter.
                _onRequestSent(RegistrationErrorCodes.RegistrationFailedNobodyKnowsWhy);
            }
        }

        /// <summary>
        /// This event is raised when operation completed.
        /// </summary>
        void regserv_RestoreCompleted(object sender, RestoreCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // The raw reply is logged before it is parsed and cast to the enum.
                Logger.LogMessage(e.Result);
                onRequestSent((RegistrationErrorCodes)int.Parse(e.Result));
            }
            else
            {
                Logger.LogException(e.Error);
                onRequestSent(RegistrationErrorCodes.RegistrationFailedNobodyKnowsWhy);
            }
        }
    }
}
