/*
 * Custom grid painter that draws the voucher grid's own column separators and row rules on top of
 * the normally painted rows. DrawRows lets the base class paint first and then calls
 * DrawAreaLines, so the lines end up above the cell content. DrawAreaLines reads the view's
 * rectangles and per-column layout from the current draw arguments. It picks a dark or white pen
 * for each column edge from the field name and the edge's position relative to the fixed bands.
 * DrawString is a separate helper that writes one column's values row by row, stepping down by
 * each row's line height and placing text by the column's horizontal alignment.
 */
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Drawing;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils.Drawing;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;

namespace Alviro.Controls {
    public class VoucherGridPainter : GridPainter {
        public VoucherGridPainter(GridView view) : base(view) { }

        protected override void DrawRows(GridViewDrawArgs e) {
            base.DrawRows(e);
            //Draws the horizontal and vertical lines for the grid
            this.DrawAreaLines(e);
        }

        protected virtual void DrawAreaLines(GridViewDrawArgs e) {
            GridViewRects viewRects = e.ViewInfo.ViewRects;
            Rectangle rowRect = viewRects.Rows;
            // An empty row area means no rows are visible, so no lines are drawn.
            if (rowRect.IsEmpty) return;

            //defines dark and light pen for background 
            Pen pen = SystemPens.ControlDark;
            Pen pen1 = Pens.White;

            // vertical lines
            if (View.OptionsView.ShowVertLines) {
                foreach (GridColumnInfoArgs info in e.ViewInfo.ColumnsInfo) {
                    // This is the x position of the column's right edge minus one, so the line
                    // falls just inside the column's bounds.
                    int y = info.Bounds.Right - 1;
                    /* calculates the coordinates of the areas to be 
                     * highlighted in light and gray */
                    if (info.Column != null && info.Column.FieldName != "BookAmount" && info.Column.FieldName != "TotalAmount") {
                        // An edge counts as highlighted when a scrollable column's right edge lies
                        // inside the left fixed band, or within 3 px of the right fixed band. Such
                        // edges get the white pen. BookAmount and TotalAmount skip this test and
                        // always get the white pen.
                        bool highlighted = info.Column.Fixed == FixedStyle.None &&
                            (!viewRects.FixedLeft.IsEmpty && y <= viewRects.FixedLeft.Right ||
                             !viewRects.FixedRight.IsEmpty && y >= viewRects.FixedRight.Left - 3);
                        if (!highlighted) {
                            //draws a dark line
                            e.Graphics.DrawLine(pen, y, rowRect.Top, y, rowRect.Bottom);
                            //continue because the line has been drawn
                            continue;
                        }
                    }
                    //draws the highlighting line
                    if (info.Column != null) 
                        e.Graphics.DrawLine(pen1, y, rowRect.Top, y, rowRect.Bottom);
                }


                // This is drawn after the loop, so the dark separator at the left edge of the
                // right fixed band covers any white line drawn at that spot.
                if (!viewRects.FixedRight.IsEmpty)
                    e.Graphics.DrawLine(pen, viewRects.FixedRight.Left - 1, rowRect.Top, viewRects.FixedRight.Left - 1, rowRect.Bottom);
            }
            // horizontal lines
            if (View.OptionsView.ShowHorzLines) {
                // Spacing comes from the minimum row height, so the rules assume equal row
                // heights. For example, with Top 0, height 20 and Bottom 65, lines fall at 20, 40
                // and 60.
                int rowHeight = e.ViewInfo.MinRowHeight;
                for (int i = rowRect.Top + rowHeight; i < rowRect.Bottom; i += rowHeight) {
                    // Lines stop one pixel before the data area's right edge rather than the full
                    // row rectangle.
                    e.Graphics.DrawLine(pen, rowRect.Left, i, viewRects.DataRectRight - 1, i);
                }
                
            }


        }

        /// <summary>
        /// The y coordinate starts at 2 and grows by each row's line height. The caller supplies
        /// the column to write and the pen used for separator lines.
        /// </summary>
        protected void DrawString(GridViewDrawArgs e, GridColumnInfoArgs column, Pen pen) {
            int y = 2;
            
            foreach (GridRowInfo info in e.ViewInfo.RowsInfo) {

                Font cellFont = new Font(column.Column.AppearanceCell.Font.Name, column.Column.AppearanceCell.Font.Size);
                object cell = View.GetRowCellValue(info.RowHandle, column.Column);

                // Text Line
                if(column.Column.FieldName == "AccountName")
                {
                    string s = (cell ?? string.Empty).ToString();
                    // A row whose AccountName is the long underscore string is drawn as a
                    // horizontal rule 8 px below the row's y position.
                    if(s == "_______________________________________________________________________________"){
                    e.Graphics.DrawLine(pen, column.Bounds.Left, y + 8, column.Bounds.Right - 1, y + 8);
                }
                }
                

                

                // Null cells and cells whose text is exactly "Line" get no text. Every other value
                // is written in black.
                if (View.GetRowCellValue(info.RowHandle, column.Column) != null && View.GetRowCellValue(info.RowHandle, column.Column).ToString() != "Line") {
                    //Skips the values of line rows

                    switch (column.Column.AppearanceCell.TextOptions.HAlignment.ToString()) {
                        case "Default":
                        case "Near":
                      
                            e.Graphics.DrawString(View.GetRowCellValue(info.RowHandle, column.Column).ToString(),
                                cellFont, Brushes.Black, column.Bounds.Left, y);
                            break;
                     
                        case "Center":
                            {
                                // Centering places the text at Right - w - (ColumnWidth - w) / 2.
                                // For example, Right 200, column width 100 and text width 40 give
                                // 200 - 40 - 30 = 130, which centers the text in 100..200.
                                e.Graphics.DrawString(View.GetRowCellValue(info.RowHandle, column.Column).ToString(),
                                    cellFont, Brushes.Black, column.Bounds.Right - e.Graphics.MeasureString(View.GetRowCellValue(info.RowHandle, column.Column).ToString(), cellFont).Width - (column.Column.Width - e.Graphics.MeasureString(View.GetRowCellValue(info.RowHandle, column.Column).ToString(), cellFont).Width) / 2,
                                    y);

                                break;
                            }
                     
                        case "Far":
                            {
                                // Far alignment puts the text's right end flush with the column's
                                // right bound.
                                e.Graphics.DrawString(View.GetRowCellValue(info.RowHandle, column.Column).ToString(),
                                    cellFont, Brushes.Black, column.Bounds.Right - e.Graphics.MeasureString(View.GetRowCellValue(info.RowHandle, column.Column).ToString(), cellFont).Width,
                                    y);
                                break;
                            }
                    }
                }
                y += info.RowLineHeight;
              
            }
            
        }
    
    }
	
}
