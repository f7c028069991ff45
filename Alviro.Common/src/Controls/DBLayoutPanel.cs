using System.Linq;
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

        /// <summary>
        /// Lays the cells out once the panel is created: under Mono a layout resumed with
        /// ResumeLayout(false) is not done later unless the panel's size changes. Bindings that
        /// Mono left unattached (given while the panel had no window) are given again.
        /// </summary>
        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            foreach (Control child in Controls)
            {
                foreach (Binding binding in child.DataBindings.Cast<Binding>().Where(b => b.BindingManagerBase == null).ToList())
                {
                    child.DataBindings.Remove(binding);
                    child.DataBindings.Add(new Binding(binding.PropertyName, binding.DataSource, binding.BindingMemberInfo.BindingMember,
                                                       binding.FormattingEnabled, binding.DataSourceUpdateMode, binding.NullValue, binding.FormatString));
                }
            }
            PerformLayout();
        }
    }
}
