/*
 * Plain holder for a help topic's caption and body; new instances start with a fixed caption and
 * an empty body.
 */
using System;

namespace Alviro.Common.Controls.HelpForm
{
    public class HelpTopic
    {
        public HelpTopic()
        {
            Caption = "Alviro Kontext Hilfe";
            Body = String.Empty;

        }
        public String Caption;
        public String Body;
    }

}
