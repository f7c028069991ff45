using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace Alviro.Common.Controls
{
    /// <summary>
    /// Writes a text (e.g. "Kein Beleg in dieser Periode") over a grid view that shows no rows. A
    /// new helper for the same view replaces the text of the one before.
    /// </summary>
    public class GridHelper
    {
        private static readonly Dictionary<Control, GridHelper> helpers = new Dictionary<Control, GridHelper>();
        private readonly GridView view;
        private readonly string emptyText;

        public GridHelper(GridView view, string emptyText)
        {
            this.view = view;
            this.emptyText = emptyText;
            Control rows = view.GridControl.Controls.OfType<DataGridView>().FirstOrDefault() ?? (Control)view.GridControl;
            if (!helpers.ContainsKey(rows))
            {
                rows.Paint += PaintEmptyText;
                rows.Disposed += (s, e) => helpers.Remove(rows);
            }
            helpers[rows] = this;
            rows.Invalidate();
        }

        private static void PaintEmptyText(object sender, PaintEventArgs e)
        {
            GridHelper helper = helpers[(Control)sender];
            if (helper.view.RowCount > 0)
                return;
            Rectangle area = ((Control)sender).ClientRectangle;
            TextRenderer.DrawText(e.Graphics, helper.emptyText, ((Control)sender).Font, area, Color.Gray,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
