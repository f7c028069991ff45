/*
 * Lists five question statuses, numbered from OPEN as 0 to REPLY as 4.
 */
namespace Alviro.HilfeCenter.HelpServer.Enums
{
    public enum QuestionStatus
    {
        OPEN,
        CLOSED,
        HELD,
        ARCHIVE,
        REPLY
    }
}
