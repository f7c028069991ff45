/*
 * Enumerates attachment states; UNDEFINED is -1, so NO_ATTACH is 0 and ATTACHED is 1.
 */
using Alviro.HilfeCenter.Configuration;

namespace Alviro.HilfeCenter.HelpServer.Enums
{
    public enum AttachmentState
    {
        UNDEFINED = -1,
        NO_ATTACH,
        ATTACHED
    }
}
