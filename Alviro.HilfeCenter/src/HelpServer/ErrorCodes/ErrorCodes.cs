/*
 * Defines two result-code enums, one for general server calls and one for registration requests.
 */
namespace Alviro.HilfeCenter.HelpServer.ErrorCodes
{
    public enum ServerErrorCodes
    {
        /// <summary>
        /// Failed is 0, so a default-initialized value reads as Failed.
        /// </summary>
        Failed,
        Success,
        ServerIsNotSpecified,
        AuthentificationFailed,
        ServerIsNotResponsing,
        NoInternetConnection,
        UserIDNumIsNotCorrect,
        FileUploadFailed,
        WarningUserIDNumIsEmpty,
        WarningEmailIsEmpty
    }

    public enum RegistrationErrorCodes
    {
        UserWithSuchEmailAlreadyRegistered,
        UserWithSuchEmailIsNotFounded,
        RegistrationFailedNobodyKnowsWhy,
        /// <summary>
        /// Success is 3 here but 1 in ServerErrorCodes, so never compare or cast across the two
        /// enums.
        /// </summary>
        Success,
    }
}
