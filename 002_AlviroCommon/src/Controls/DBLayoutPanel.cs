using System.Windows.Forms;

namespace Alviro.Common.Controls
{
    /// <summary>
    /// Double-buffered TableLayoutPanel, so that its cells don't flicker while resizing.
    /// </summary>
    public class DBLayoutPanel : TableLayoutPanel
    {
        public DBLayoutPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }
    }
}
