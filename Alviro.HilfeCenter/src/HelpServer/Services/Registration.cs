/*
 * Sends a new-account request to the registration SOAP service and turns the reply into a
 * RegistrationErrorCodes value for the caller's callback. SendRequest opens a fresh client,
 * subscribes the completion handler and starts the asynchronous call; the callback is kept in a
 * field that the handler reads when the reply arrives.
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
    /// This class is rensponsible for new user registration.
    ///@class
    /// </summary>
    class Registration
    {
        Action<RegistrationErrorCodes> onRequestSent;
        Settings settings;

        /// <summary>
        /// CTOR
        /// </summary>
        public Registration(Settings _settings)
        {
            settings = _settings;
        }

        /// <summary>
        /// Sends request to create new account with specified credentials
        /// </summary>
        public void SendRequest(string firstname, string secondname, string email, Action<RegistrationErrorCodes> _onRequestSent)
        {
            try
            {
                var regserv = new regservicePortTypeClient();
                regserv.ClientCredentials.Windows.AllowedImpersonationLevel = TokenImpersonationLevel.Impersonation;
                regserv.ClientCredentials.Windows.AllowNtlm = false;
                regserv.Open();
                regserv.RegistrateNewCompleted += regserv_RegistrateNewCompleted;
                // The callback is stored only after Open succeeds; a later SendRequest on the same
                // instance replaces it, so a pending reply would go to the newest callback.
                onRequestSent = _onRequestSent;

                // The call is made inside a scope built from the default email and user number in
                // settings.
                using (regserv.InnerChannel.CreateOperationContextScope(settings.DefaulEmail + ":" + settings.DefaultUserIDNum))
                {
                    regserv.RegistrateNewAsync(firstname, secondname, email);
                }
            }
            catch (Exception exc)
            {
                Logger.LogException(exc);

                // Setup failures are reported synchronously through the parameter, since the field
                // may not be set yet.
                _onRequestSent(RegistrationErrorCodes.RegistrationFailedNobodyKnowsWhy);
            }
        }

        /// <summary>
        /// This event is raised after 
        /// receiving response from a development server
        /// </summary>
        void regserv_RegistrateNewCompleted(object sender, RegistrateNewCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // The service result is text holding a number that is cast straight to the enum.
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
