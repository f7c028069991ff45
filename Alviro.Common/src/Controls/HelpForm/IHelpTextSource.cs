/*
 * Looks up a HelpTopic by key, the kind HelpPopup displays.
 */
namespace Alviro.Common.Controls.HelpForm
{
    public interface IHelpTextSource
    {
        HelpTopic GetHelpTopicByKey(string key);
    }
}
