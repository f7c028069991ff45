/*
 * Grid view set up for voucher entry. The constructor sets gray borders, black selection and dark
 * vertical lines, and hides headers, the indicator, the group panel and the horizontal lines.
 * ShowEditor refuses to open an editor on separator rows whose AccountName holds a run of
 * underscores. SetupDisplayFormat and ToReadOnly act on existing columns by name or index, so the
 * columns must already be present when they run.
 */
using System;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using System.ComponentModel;
using System.Reflection;
using DevExpress.XtraEditors.Mask;
using System.Globalization;
using Alviro.Common.Utils;
using DevExpress.XtraEditors.Controls;



namespace Alviro.Controls {
    public class VoucherGridView : GridView {
        public VoucherGridView()
            : this(null) {
        }

        /// <summary>
        /// The parameterless constructor passes null here, leaving the grid control unset.
        /// </summary>
        public VoucherGridView(DevExpress.XtraGrid.GridControl grid)
            : base(grid) {



            this.Appearance.Empty.BorderColor = System.Drawing.Color.Gray;
            this.Appearance.Empty.Options.UseBorderColor = true;
            this.Appearance.Row.BorderColor = System.Drawing.Color.Gray;
            this.Appearance.Row.Options.UseBorderColor = true;
            this.Appearance.SelectedRow.BorderColor = System.Drawing.Color.Black;
            this.Appearance.SelectedRow.Options.UseBorderColor = true;
            this.Appearance.SelectedRow.BackColor = System.Drawing.Color.Black;

            

            this.Appearance.VertLine.BackColor = System.Drawing.Color.DarkGray;
            this.Appearance.VertLine.BorderColor = System.Drawing.Color.Black;
            this.Appearance.VertLine.Options.UseBackColor = true;
            this.Appearance.VertLine.Options.UseBorderColor = true;

            this.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

            this.OptionsView.ShowColumnHeaders = false;
            this.OptionsView.ShowDetailButtons = false;
            this.OptionsView.ShowGroupPanel = false;
            this.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            this.OptionsView.ShowIndicator = false;
        }

        /// <summary>
        /// Returns the fixed name that identifies this kind of view to the grid.
        /// </summary>
        protected override string ViewName {
            get { return "VoucherGridView"; }
        }

        public override void ShowEditor() {

            CancelEventArgs c = new CancelEventArgs();
            object cell = GetRowCellValue(this.FocusedRowHandle, "AccountName");
            string s = (cell ?? string.Empty).ToString();
            // Seventeen underscores mark a separator row. Returning before base.ShowEditor keeps
            // the editor closed. A null cell becomes an empty string, so editing is allowed.
            if (s.Contains("_________________"))
            {
                c.Cancel = true;
                return;
            }
            base.ShowEditor();
        }
       
        public override void SelectRow(int rowHandle) {
            base.SelectRow(rowHandle);
            
        }
       
       

        /// <summary>
        /// Each named column gets a custom number format. Columns with "MWST" in their name show
        /// one decimal ("0.0"), and all others use "N".
        /// </summary>
        public void SetupDisplayFormat(RepositoryItemTextEdit bookAmountEditor, params string[] columnNames) {
            foreach (string s in columnNames) {
                this.Columns[s].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                this.Columns[s].DisplayFormat.Format = FormatProvider.numberFormat2DigitsAfterDot;
                if (s.Contains("MWST")) {
                    this.Columns[s].DisplayFormat.FormatString = "0.0";
                } else {
                    this.Columns[s].DisplayFormat.FormatString = "N";
                }
            }

            // The amount editor accepts numeric input only, using Swiss German number conventions.
            bookAmountEditor.Mask.Culture = new CultureInfo("de-CH");
            bookAmountEditor.Mask.MaskType = MaskType.Numeric;
            bookAmountEditor.Mask.EditMask = "n";

            var fieldLine = Columns.ColumnByName("colLine");
            if (fieldLine != null) {
                // Reflection sets the private minimum width to 0 so the 2 px width below is not
                // raised back to the column's normal minimum.
                FieldInfo fi = typeof(GridColumn).GetField("minWidth", BindingFlags.NonPublic | BindingFlags.Instance);
                fi.SetValue(fieldLine, 0);
                fieldLine.Width = 2;
            }
        }

        /// <summary>
        /// Every column is made read-only, non-editable and non-focusable, which locks the whole
        /// view.
        /// </summary>
        public void ToReadOnly() {
            int i;
            for (i = 0; i < this.Columns.Count; i++) {
                Columns[i].OptionsColumn.ReadOnly = true;
                Columns[i].OptionsColumn.AllowEdit = false;
                Columns[i].OptionsColumn.AllowFocus = false;
            }
        }
    }
}
