/*
 * Declares the contract for a help server covering registration, ID recovery, update checks and
 * question threads. Init returns a status directly; every other operation reports its outcome
 * through a callback that receives a ServerErrorCodes or RegistrationErrorCodes value, plus any
 * loaded data. The data types question, HelpChat and release come from the service namespaces and
 * are passed through unchanged.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using Alviro.HilfeCenter.HelpDeskService;
using Alviro.HilfeCenter.HelpServer.ErrorCodes;
using Alviro.HilfeCenter.UpdateService;

namespace Alviro.HilfeCenter.HelpServer
{
    //There are 4 direction of help:
    // 1. Registration
    // 2. Restore ID
    // 3. Check Updates
    // 4. Online help service
    internal enum ReplicaAutor
    {
        /// <summary>
        /// CUSTOMER is set to -1 and SUPPORT to +1 explicitly, rather than counting from zero.
        /// </summary>
        CUSTOMER=-1,
        SUPPORT=+1
    }

    public interface IHelpServer
    {
        ServerErrorCodes Init();

        #region Registration

        void SendRegistraionIDRequest(string firstname, string secondname, string email, Action<RegistrationErrorCodes> onRequestSent);

        void SendRecoverIDRequest(string email, Action<RegistrationErrorCodes> onRequestSent); 

        #endregion

        void SendCheckUpdatesRequest(string[] modules, Action<ServerErrorCodes, release[]> onRequestSent);

        void DownloadUpdateForModule(string moduleID, Action<ServerErrorCodes,string> onRequestSent);

        void GetPreviousQuestions(Action<ServerErrorCodes,List<question>> onRelatedQuestionsLoaded);

        void GetQuestionDetails(int questionID, Action<ServerErrorCodes, HelpChat> onDetailsLoaded);

        void AskQuestion(string subject, 
                         string question,
                         string moduleID,
                         string moduleVersion,
                         bool attachDB,
                         Action<ServerErrorCodes> onQuestionSaved
                         );


        /// <summary>
        /// This overload takes a ticket ID in place of subject, module and attachment arguments.
        /// </summary>
        void AskQuestion(string question, string ticketID, Action<ServerErrorCodes> onQuestionSaved);
    }
}
