// Stand-in for the DevExpress XtraGrid views, written from the project's callers: BaseView,
// ColumnView and GridView keep the rows of the grid's data source (filtered by ActiveFilterString
// and the find box, sorted by SortInfo), the focused row and column, the cell values and the cell
// editor, and raise the view events when the user does what they name. Options and appearances hold
// their values; also the hit info, the paint arguments and the filter expressions the code builds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, Never }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int focusedRowHandle) { FocusedRowHandle = focusedRowHandle; }

        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class ColumnViewOptionsFind
    {
        private bool alwaysVisible;
        internal Action Changed;

        public bool AllowFindPanel { get; set; } = true;

        public bool AlwaysVisible
        {
            get { return alwaysVisible; }
            set { alwaysVisible = value; Changed?.Invoke(); }
        }
    }

    public class ColumnViewOptionsFilter
    {
        /// <summary>
        /// Only stored in this stub; no filter editor exists here, whereas DevExpress offers one
        /// from the column header menu while this is true.
        /// </summary>
        public bool AllowFilterEditor { get; set; } = true;
    }

    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        /// <summary>
        /// Only stored in this stub; typing over a cell opens its editor instead (see the KeyPress
        /// handler), whereas DevExpress with this option on moves the focus to the row whose value
        /// in the focused column starts with the typed text.
        /// </summary>
        public bool AllowIncrementalSearch { get; set; }
    }

    public class ColumnViewOptionsSelection
    {
        internal Action Changed;
        private bool multiSelect;

        public bool MultiSelect
        {
            get { return multiSelect; }
            set { multiSelect = value; Changed?.Invoke(); }
        }
    }

    /// <summary>A view of the grid's rows.</summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }

        public BorderStyles BorderStyle { get; set; }

        public string PaintStyleName { get; set; }

        [Browsable(false)]
        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                OnGridControlChanged();
            }
        }

        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;

        protected virtual string ViewName { get { return "BaseView"; } }

        protected bool Initializing { get; private set; }

        public void BeginInit() { Initializing = true; }

        public void EndInit()
        {
            Initializing = false;
            OnGridControlChanged();
        }

        public void Focus()
        {
            GridControl?.Table.Focus();
        }

        protected virtual void OnGridControlChanged() { }

        internal void RaiseDoubleClick() { DoubleClick?.Invoke(this, EventArgs.Empty); }
        internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
        internal void RaiseKeyUp(KeyEventArgs e) { KeyUp?.Invoke(this, e); }
    }

    /// <summary>
    /// A view with columns: reads the rows of GridControl.DataSource, filters and sorts them and shows
    /// them in the grid's table. A row handle is the index of a row as shown.
    /// </summary>
    public class ColumnView : BaseView
    {
        private readonly List<object> rows = new List<object>();
        private IList source;
        private string activeFilterString = string.Empty;
        private string findText = string.Empty;
        private bool findPanelShown;
        private int focusedRowHandle = GridControl.InvalidRowHandle;
        private int updateCount;
        private bool syncing;
        private GridDataView attachedTable;
        private TextEdit activeEditor;
        private bool closingEditor;
        private int editorRow;
        private GridColumn editorColumn;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            OptionsFind.Changed = () => LayoutGrid();
            OptionsSelection.Changed = () => LayoutGrid();
        }

        public GridColumnCollection Columns { get; }

        public GridColumnSortInfoCollection SortInfo { get; }

        public StyleFormatConditionCollection FormatConditions { get; } = new StyleFormatConditionCollection();

        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event EventHandler StartSorting;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;

        internal bool Posting { get; private set; }

        #region rows

        /// <summary>The number of rows that pass the filter and the find box.</summary>
        public int RowCount { get { return rows.Count; } }

        public object GetRow(int rowHandle)
        {
            return IsValidRowHandle(rowHandle) ? rows[rowHandle] : null;
        }

        public object GetFocusedRow()
        {
            return GetRow(FocusedRowHandle);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            return GetValue(GetRow(rowHandle), fieldName);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        }

        /// <summary>Writes the value into the row's property (converted to its type) and raises CellValueChanged.</summary>
        internal void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = GetRow(rowHandle);
            PropertyDescriptor pd = row == null || column == null ? null : TypeDescriptor.GetProperties(row).Find(column.FieldName, true);
            if (pd == null || pd.IsReadOnly) return;
            Posting = true;
            try
            {
                pd.SetValue(row, ConvertTo(value, pd.PropertyType));
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException)
            {
                // A text that is no value of the field's type leaves the row as it was.
                return;
            }
            finally
            {
                Posting = false;
            }
            GridControl?.Table.InvalidateRow(rowHandle);
            GridControl?.Footer.Invalidate();
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        public void SetFocusedValue(object value)
        {
            SetRowCellValue(FocusedRowHandle, FocusedColumn, value);
        }

        public int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set
            {
                int handle = rows.Count == 0 ? GridControl.InvalidRowHandle : Math.Max(0, Math.Min(value, rows.Count - 1));
                SetFocus(handle, FocusedColumn);
            }
        }

        public GridColumn FocusedColumn
        {
            get
            {
                DataGridViewCell cell = attachedTable?.CurrentCell;
                return cell != null ? (GridColumn)attachedTable.Columns[cell.ColumnIndex].Tag : VisibleColumns().FirstOrDefault();
            }
            set { SetFocus(focusedRowHandle, value); }
        }

        public int TopRowIndex
        {
            get { return attachedTable == null ? 0 : Math.Max(0, attachedTable.FirstDisplayedScrollingRowIndex); }
            set
            {
                if (attachedTable != null && rows.Count > 0)
                    attachedTable.FirstDisplayedScrollingRowIndex = Math.Max(0, Math.Min(value, rows.Count - 1));
            }
        }

        public int SelectedRowsCount
        {
            get { return attachedTable == null ? 0 : attachedTable.SelectedRows.Count; }
        }

        public bool IsRowSelected(int rowHandle)
        {
            return attachedTable != null && rowHandle >= 0 && rowHandle < attachedTable.RowCount && attachedTable.Rows[rowHandle].Selected;
        }

        public virtual void SelectRow(int rowHandle)
        {
            if (attachedTable != null && rowHandle >= 0 && rowHandle < attachedTable.RowCount) attachedTable.Rows[rowHandle].Selected = true;
        }

        public void ClearSelection()
        {
            attachedTable?.ClearSelection();
        }

        /// <summary>Removes the row from the data source.</summary>
        public void DeleteRow(int rowHandle)
        {
            CloseEditor();
            object row = GetRow(rowHandle);
            if (row == null) return;
            if (row is System.Data.DataRowView) ((System.Data.DataRowView)row).Delete();
            else if (source != null && !source.IsReadOnly && !source.IsFixedSize) source.Remove(row);
            RefreshData();
        }

        /// <summary>The handle of the first row from startRowHandle on whose column value equals the value.</summary>
        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            for (int i = Math.Max(0, startRowHandle); i < rows.Count; i++)
                if (GridFilter.CompareValues(GetRowCellValue(i, column), value) == 0) return i;
            return GridControl.InvalidRowHandle;
        }

        /// <summary>Reads the data source again and shows its rows filtered and sorted.</summary>
        public void RefreshData()
        {
            if (updateCount > 0) return;
            object focusedRow = GetFocusedRow();
            source = ReadSource(GridControl?.DataSource);
            rows.Clear();
            if (source != null)
            {
                Func<object, bool> filter = GridFilter.Parse(activeFilterString, GetValue);
                rows.AddRange(source.Cast<object>().Where(r => r != null && filter(r) && MatchesFind(r)));
                SortRows();
            }
            // The focused row stays focused where it is still shown; otherwise its position does.
            int handle = rows.IndexOf(focusedRow);
            if (handle < 0) handle = focusedRowHandle;
            handle = rows.Count == 0 ? GridControl.InvalidRowHandle : Math.Max(0, Math.Min(handle, rows.Count - 1));
            ShowRows();
            SetFocus(handle, FocusedColumn);
        }

        public void BeginUpdate() { updateCount++; }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0) RefreshData();
        }

        /// <summary>The filter expression, e.g. "[IsStorno] = false and ([VoucherID] = 3 or [VoucherID] = 7)".</summary>
        public string ActiveFilterString
        {
            get { return activeFilterString; }
            // Only the small filter grammar that GridFilter parses is understood here, and a
            // string it cannot parse throws FormatException out of this setter; DevExpress accepts
            // its whole criteria language, including In, Like, Between and function calls.
            set
            {
                activeFilterString = value ?? string.Empty;
                RefreshData();
            }
        }

        #endregion

        #region find panel

        public bool IsFindPanelVisible
        {
            get { return OptionsFind.AllowFindPanel && (OptionsFind.AlwaysVisible || findPanelShown); }
        }

        public void ShowFindPanel()
        {
            findPanelShown = true;
            LayoutGrid();
            if (IsFindPanelVisible) GridControl?.FindPanel.FindEdit.Focus();
        }

        private bool MatchesFind(object row)
        {
            if (findText.Length == 0) return true;
            string[] texts = VisibleColumns().Select(c => c.GetDisplayText(GetValue(row, c.FieldName))).ToArray();
            return findText.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
                .All(w => texts.Any(t => t.IndexOf(w, StringComparison.CurrentCultureIgnoreCase) >= 0));
        }

        #endregion

        #region editor

        public TextEdit ActiveEditor { get { return activeEditor; } }

        /// <summary>Opens the editor of the focused cell over it, if the view and the column allow editing.</summary>
        public virtual void ShowEditor()
        {
            GridColumn column = FocusedColumn;
            int row = FocusedRowHandle;
            if (activeEditor != null || attachedTable == null || !CanEdit(column) || !IsValidRowHandle(row)) return;
            int colIndex = attachedTable.Columns.Cast<DataGridViewColumn>().First(c => c.Tag == column).Index;
            Rectangle r = attachedTable.GetCellDisplayRectangle(colIndex, row, false);
            if (r.IsEmpty) return;

            TextEdit editor = column.ColumnEdit?.CreateEditor() ?? new TextEdit();
            editor.EditValue = GetRowCellValue(row, column);
            editor.Bounds = new Rectangle(r.X + attachedTable.Left, r.Y + attachedTable.Top, r.Width, r.Height);
            editor.PreviewKeyDown += (s, e) => e.IsInputKey = true;
            editor.KeyDown += OnEditorKeyDown;
            editor.KeyUp += (s, e) => RaiseKeyUp(e);
            // CellValueChanging reports what the user types; a value the code puts into the editor raises none.
            editor.EditValueChanged += (s, e) => { if (editor.IsModified) CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(editorRow, editorColumn, editor.EditValue)); };
            editor.Leave += (s, e) => CloseEditor();
            editor.DoubleClick += (s, e) => RaiseDoubleClick();
            activeEditor = editor;
            editorRow = row;
            editorColumn = column;
            GridControl.Controls.Add(editor);
            editor.BringToFront();
            editor.Focus();
            editor.SelectAll();
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Check-box columns never count as editable here, so no editor ever opens on them and a
        /// click does not change their value through one, unlike DevExpress, where clicking a check
        /// cell toggles its value.
        /// </summary>
        private bool CanEdit(GridColumn column)
        {
            return column != null && OptionsBehavior.Editable && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly
                && !(column.ColumnEdit is RepositoryItemCheckEdit);
        }

        /// <summary>Shows the cell's value in the editor again; what the user is typing stays there.</summary>
        public void RefreshEditor(bool updateEditorValue)
        {
            if (activeEditor != null && updateEditorValue && !activeEditor.IsModified) activeEditor.EditValue = GetRowCellValue(editorRow, editorColumn);
        }

        /// <summary>Validates the editor's value, writes it into the row and closes the editor.</summary>
        internal void CloseEditor()
        {
            TextEdit editor = activeEditor;
            if (editor == null || Posting || closingEditor) return;
            // A message box shown by a handler takes the focus away; that Leave must not close twice.
            closingEditor = true;
            try
            {
                var cancel = new CancelEventArgs();
                editor.Properties.RaiseValidating(editor, cancel);
                var args = new BaseContainerValidateEditorEventArgs(editor.EditValue);
                if (!cancel.Cancel) ValidatingEditor?.Invoke(this, args);
                // An invalid value is dropped; the cell keeps its former value.
                if (!cancel.Cancel && args.Valid && !Equals(args.Value, GetRowCellValue(editorRow, editorColumn)))
                    SetRowCellValue(editorRow, editorColumn, args.Value);
            }
            finally
            {
                closingEditor = false;
            }
            // The editor closes and the value is dropped even when a handler marks it invalid;
            // DevExpress by default keeps the editor open and shows the error instead.
            HideEditor();
        }

        /// <summary>Closes the editor without writing its value.</summary>
        internal void HideEditor()
        {
            TextEdit editor = activeEditor;
            if (editor == null) return;
            activeEditor = null;
            bool focused = GridControl.ContainsFocus;
            Posting = true;
            GridControl.Controls.Remove(editor);
            Posting = false;
            editor.Dispose();
            if (attachedTable != null && editorRow < attachedTable.RowCount) attachedTable.InvalidateRow(editorRow);
            if (attachedTable != null && focused) attachedTable.Focus();
            HiddenEditor?.Invoke(this, EventArgs.Empty);
        }

        private void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            RaiseKeyDown(e);
            if (e.Handled || activeEditor == null) return;
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    CloseEditor();
                    break;
                case Keys.Escape:
                    HideEditor();
                    break;
                case Keys.Up:
                case Keys.Down:
                    int row = editorRow + (e.KeyCode == Keys.Up ? -1 : 1);
                    CloseEditor();
                    if (IsValidRowHandle(row)) FocusedRowHandle = row;
                    break;
                default:
                    return;
            }
            e.Handled = e.SuppressKeyPress = true;
        }

        #endregion

        #region table

        /// <summary>Builds the table's columns from the visible columns and shows the rows.</summary>
        internal void LayoutGrid()
        {
            GridControl grid = GridControl;
            if (Initializing || syncing || grid == null || grid.MainView != this) return;
            AttachTable(grid.Table);
            HideEditor();
            syncing = true;
            try
            {
                attachedTable.Columns.Clear();
                foreach (GridColumn c in VisibleColumns())
                {
                    DataGridViewColumn dc = c.ColumnEdit is RepositoryItemCheckEdit ? new DataGridViewCheckBoxColumn()
                        : IsButtonColumn(c) ? new DataGridViewButtonColumn()
                        : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    dc.Tag = c;
                    dc.HeaderText = c.Caption;
                    dc.MinimumWidth = Math.Max(2, c.MinWidth);
                    dc.Width = Math.Max(dc.MinimumWidth, c.Width);
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    dc.DefaultCellStyle.Alignment = ToAlignment(c.AppearanceCell.TextOptions.HAlignment);
                    dc.HeaderCell.Style.Alignment = ToAlignment(c.AppearanceHeader.TextOptions.HAlignment);
                    GridColumnSortInfo sort = SortInfo.FirstOrDefault(s => s.Column == c);
                    if (sort != null)
                        dc.HeaderCell.SortGlyphDirection = sort.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.Ascending;
                    attachedTable.Columns.Add(dc);
                }
                attachedTable.MultiSelect = OptionsSelection.MultiSelect;
                ApplyViewOptions(attachedTable);
                grid.FindPanel.Visible = IsFindPanelVisible;
            }
            finally
            {
                syncing = false;
            }
            RefreshData();
        }

        /// <summary>Takes over the view options of the derived view (headers, indicator, lines, footer).</summary>
        internal virtual void ApplyViewOptions(DataGridView table) { }

        protected override void OnGridControlChanged()
        {
            LayoutGrid();
        }

        private void AttachTable(GridDataView table)
        {
            if (attachedTable == table) return;
            attachedTable = table;
            table.CellValueNeeded += (s, e) =>
            {
                if (IsValidRowHandle(e.RowIndex))
                {
                    var c = (GridColumn)table.Columns[e.ColumnIndex].Tag;
                    object v = GetRowCellValue(e.RowIndex, c);
                    e.Value = c.ColumnEdit is RepositoryItemCheckEdit ? (object)(v is bool && (bool)v)
                        : IsButtonColumn(c) ? ((RepositoryItemButtonEdit)c.ColumnEdit).Buttons.Select(b => b.DisplayText).FirstOrDefault()
                        : c.GetDisplayText(v);
                }
            };
            table.CellFormatting += (s, e) => OnCellFormatting(e);
            table.CurrentCellChanged += (s, e) =>
            {
                if (syncing || table.CurrentCell == null) return;
                int row = table.CurrentCell.RowIndex;
                if (row != focusedRowHandle) ChangeFocusedRow(row);
            };
            TextEdit clickedEditor = null;
            table.CellMouseDown += (s, e) =>
            {
                // A press on a cell opens its editor and goes on to it: a press on one of its buttons
                // raises ButtonClick, and the click that follows raises the editor's Click.
                clickedEditor = null;
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.Button != MouseButtons.Left || Control.ModifierKeys != Keys.None) return;
                var column = (GridColumn)table.Columns[e.ColumnIndex].Tag;
                if (!CanEdit(column)) return;
                SetFocus(e.RowIndex, column);
                ShowEditor();
                clickedEditor = activeEditor;
                if (activeEditor == null) return;
                Point p = activeEditor.PointToClient(Control.MousePosition);
                var button = activeEditor.GetChildAtPoint(p) as Button;
                if (button != null) ((ButtonEdit)activeEditor).PerformClick((EditorButton)button.Tag);
            };
            table.CellClick += (s, e) =>
            {
                if (clickedEditor != null && clickedEditor == activeEditor) clickedEditor.Properties.RaiseClick(clickedEditor);
                clickedEditor = null;
            };
            table.ColumnHeaderMouseClick += (s, e) => SortBy((GridColumn)table.Columns[e.ColumnIndex].Tag);
            table.ColumnWidthChanged += (s, e) =>
            {
                var c = (GridColumn)e.Column.Tag;
                if (!syncing && c != null) { syncing = true; c.Width = e.Column.Width; syncing = false; }
                GridControl?.Footer.Invalidate();
            };
            table.Scroll += (s, e) => GridControl?.Footer.Invalidate();
            table.DoubleClick += (s, e) => RaiseDoubleClick();
            table.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.F && e.Control) ShowFindPanel();
                RaiseKeyDown(e);
                if (!e.Handled && e.KeyCode == Keys.F2) ShowEditor();
            };
            table.KeyUp += (s, e) => RaiseKeyUp(e);
            table.EnterPressed += (s, e) =>
            {
                RaiseKeyDown(e);
                if (!e.Handled) ShowEditor();
            };
            table.KeyPress += (s, e) =>
            {
                // Typing into a cell opens its editor with the typed character.
                if (char.IsControl(e.KeyChar)) return;
                ShowEditor();
                if (activeEditor != null && !activeEditor.ReadOnly)
                {
                    activeEditor.Text = e.KeyChar.ToString();
                    activeEditor.SelectionStart = 1;
                    e.Handled = true;
                }
            };
            GridControl.FindPanel.FindEdit.KeyDown += (s, e) =>
            {
                // Down or Enter in the find box goes on to the found rows.
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter) { table.Focus(); e.Handled = e.SuppressKeyPress = true; }
            };
            GridControl.FindPanel.FindEdit.TextChanged += (s, e) =>
            {
                if (GridControl?.MainView != this) return;
                findText = GridControl.FindPanel.FindEdit.Text.Trim();
                RefreshData();
            };
        }

        private void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (!IsValidRowHandle(e.RowIndex)) return;
            var column = (GridColumn)attachedTable.Columns[e.ColumnIndex].Tag;
            var appearance = new AppearanceObject
            {
                BackColor = e.CellStyle.BackColor,
                ForeColor = e.CellStyle.ForeColor,
                Font = e.CellStyle.Font ?? attachedTable.Font
            };
            object row = rows[e.RowIndex];
            foreach (StyleFormatCondition fc in FormatConditions)
            {
                GridColumn target = fc.Column ?? column;
                if ((fc.ApplyToRow || fc.Column == null || fc.Column == column) && fc.Matches(GetValue(row, target.FieldName)))
                {
                    if (fc.Appearance.Options.UseForeColor) appearance.ForeColor = fc.Appearance.ForeColor;
                    if (fc.Appearance.Options.UseBackColor) appearance.BackColor = fc.Appearance.BackColor;
                    if (fc.Appearance.Options.UseFont) appearance.Font = fc.Appearance.Font;
                }
            }
            OnRowCellStyle(e.RowIndex, column, GetValue(row, column.FieldName), appearance);
            e.CellStyle.BackColor = appearance.BackColor;
            e.CellStyle.ForeColor = appearance.ForeColor;
            e.CellStyle.Font = appearance.Font;
        }

        /// <summary>Lets the derived view restyle a cell before it is painted.</summary>
        internal virtual void OnRowCellStyle(int rowHandle, GridColumn column, object value, AppearanceObject appearance) { }

        /// <summary>Draws the summaries of the columns under them.</summary>
        internal void PaintFooter(Graphics g)
        {
            if (attachedTable == null) return;
            foreach (DataGridViewColumn dc in attachedTable.Columns)
            {
                var c = (GridColumn)dc.Tag;
                if (c.Summary.Count == 0) continue;
                Rectangle r = attachedTable.GetColumnDisplayRectangle(dc.Index, false);
                if (r.Width == 0) continue;
                string text = string.Join(" ", c.Summary.Select(i =>
                    i.GetDisplayText(rows.Select(row => GetValue(row, string.IsNullOrEmpty(i.FieldName) ? c.FieldName : i.FieldName)).ToList(), c)));
                var bounds = new Rectangle(r.X + attachedTable.Left, 2, r.Width - 4, GridControl.Footer.Height - 4);
                TextFormatFlags align = c.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right
                    : c.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
                TextRenderer.DrawText(g, text, attachedTable.Font, bounds, SystemColors.ControlText, align | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }

        private void ShowRows()
        {
            if (attachedTable == null) return;
            syncing = true;
            try
            {
                attachedTable.RowCount = attachedTable.ColumnCount == 0 ? 0 : rows.Count;
                // The table keeps its old first row when the rows shrink; when all rows fit, moving to the first row shows them all.
                int height = attachedTable.ClientSize.Height - (attachedTable.ColumnHeadersVisible ? attachedTable.ColumnHeadersHeight : 0);
                if (activeEditor == null && attachedTable.DisplayedRowCount(false) < attachedTable.RowCount && attachedTable.Rows.GetRowsHeight(DataGridViewElementStates.Visible) <= height)
                    attachedTable.CurrentCell = attachedTable[attachedTable.CurrentCell?.ColumnIndex ?? 0, 0];
                attachedTable.Invalidate();
            }
            finally
            {
                syncing = false;
            }
            GridControl.Footer.Invalidate();
        }

        private void SetFocus(int handle, GridColumn column)
        {
            // An open editor stays open while its cell keeps the focus, e.g. when the rows are read again.
            if (activeEditor != null && (handle != editorRow || column != editorColumn)) CloseEditor();
            if (activeEditor == null && attachedTable != null && attachedTable.ColumnCount > 0 && handle >= 0 && handle < attachedTable.RowCount)
            {
                int colIndex = attachedTable.Columns.Cast<DataGridViewColumn>().Where(c => c.Tag == column).Select(c => c.Index).DefaultIfEmpty(0).First();
                syncing = true;
                try
                {
                    attachedTable.CurrentCell = attachedTable[colIndex, handle];
                    if (!OptionsSelection.MultiSelect) { attachedTable.ClearSelection(); attachedTable.Rows[handle].Selected = true; }
                }
                finally
                {
                    syncing = false;
                }
            }
            if (handle != focusedRowHandle) ChangeFocusedRow(handle);
        }

        private void ChangeFocusedRow(int handle)
        {
            focusedRowHandle = handle;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(handle));
        }

        /// <summary>A click on a header sorts by that column, ascending first, then the other way.</summary>
        private void SortBy(GridColumn column)
        {
            // Each header click replaces all sorting with this one column, unlike DevExpress,
            // where Shift+click adds the column to the existing sort and Ctrl+click clears it.
            GridColumnSortInfo current = SortInfo.FirstOrDefault(s => s.Column == column);
            ColumnSortOrder order = current != null && current.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            SortInfo.Set(new GridColumnSortInfo(column, order));
            StartSorting?.Invoke(this, EventArgs.Empty);
            LayoutGrid();
        }

        private void SortRows()
        {
            if (SortInfo.Count == 0) return;
            var keyed = rows.Select((r, i) => new { r, i }).ToList();
            keyed.Sort((a, b) =>
            {
                foreach (GridColumnSortInfo s in SortInfo)
                {
                    if (s.SortOrder == ColumnSortOrder.None || s.Column == null) continue;
                    object x = GetValue(a.r, s.Column.FieldName), y = GetValue(b.r, s.Column.FieldName);
                    int c = GridFilter.CompareValues(x, y);
                    if (c != 0) return s.SortOrder == ColumnSortOrder.Descending ? -c : c;
                }
                return a.i.CompareTo(b.i);
            });
            rows.Clear();
            rows.AddRange(keyed.Select(k => k.r));
        }

        #endregion

        #region helpers

        private IEnumerable<GridColumn> VisibleColumns()
        {
            return Columns.Where(c => c.Visible)
                .Select((c, i) => new { c, key = c.VisibleIndex >= 0 ? c.VisibleIndex : 100000 + i })
                .OrderBy(x => x.key).Select(x => x.c);
        }

        /// <summary>A column without field whose editor is only buttons shows its first button in every row.</summary>
        private static bool IsButtonColumn(GridColumn c)
        {
            var item = c.ColumnEdit as RepositoryItemButtonEdit;
            return item != null && item.TextEditStyle == TextEditStyles.DisableTextEditor && string.IsNullOrEmpty(c.FieldName);
        }

        private bool IsValidRowHandle(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < rows.Count;
        }

        private static IList ReadSource(object dataSource)
        {
            if (dataSource is IListSource) return ((IListSource)dataSource).GetList();
            if (dataSource is IList) return (IList)dataSource;
            if (dataSource is IEnumerable) return ((IEnumerable)dataSource).Cast<object>().ToList();
            return null;
        }

        /// <summary>The row's value of the field; a path such as "SollAccount.AccountNum" reads on through the properties.</summary>
        internal static object GetValue(object row, string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName)) return null;
            foreach (string name in fieldName.Split('.'))
                row = row == null ? null : TypeDescriptor.GetProperties(row).Find(name, true)?.GetValue(row);
            return row;
        }

        private static object ConvertTo(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value == DBNull.Value || (value is string && ((string)value).Length == 0 && target != typeof(string)))
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (target.IsInstanceOfType(value)) return value;
            if (target.IsEnum) return Enum.Parse(target, value.ToString());
            return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
        }

        private static DataGridViewContentAlignment ToAlignment(HorzAlignment a)
        {
            return a == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight
                : a == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
        }

        #endregion
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public enum GroupFooterShowMode { Hidden }

    public class GridOptionsView
    {
        internal Action Changed;
        private bool showColumnHeaders = true, showIndicator = true, showFooter, showVertLines = true, showHorzLines = true;
        private DefaultBoolean showHorizontalLines = DefaultBoolean.Default;

        public bool ShowColumnHeaders { get { return showColumnHeaders; } set { showColumnHeaders = value; Changed?.Invoke(); } }
        public bool ShowIndicator { get { return showIndicator; } set { showIndicator = value; Changed?.Invoke(); } }
        public bool ShowFooter { get { return showFooter; } set { showFooter = value; Changed?.Invoke(); } }
        public bool ShowVertLines { get { return showVertLines; } set { showVertLines = value; Changed?.Invoke(); } }
        public bool ShowHorzLines { get { return showHorzLines; } set { showHorzLines = value; Changed?.Invoke(); } }
        public DefaultBoolean ShowHorizontalLines { get { return showHorizontalLines; } set { showHorizontalLines = value; Changed?.Invoke(); } }
        public bool ShowDetailButtons { get; set; } = true;
        /// <summary>
        /// ShowGroupPanel, ShowAutoFilterRow and ShowFilterPanelMode are only stored, and
        /// ApplyViewOptions reads none of them, so neither a group panel, an auto filter row nor a
        /// filter panel ever appears. DevExpress shows the group panel while ShowGroupPanel is
        /// true, and in Default mode it shows the filter panel whenever a filter is active.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    public class GridOptionsCustomization
    {
        /// <summary>
        /// Only stored in this stub and read nowhere in it, while DevExpress lets the user drag
        /// headers to reorder columns as long as this is true.
        /// </summary>
        public bool AllowColumnMoving { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public bool ShowDetailTabs { get; set; } = true;
        public bool SmartDetailExpand { get; set; } = true;
    }

    /// <summary>The appearances of the grid's parts; they hold their values.</summary>
    public class GridViewAppearances
    {
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButtonActive { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FilterCloseButton { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, object cellValue, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            CellValue = cellValue;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    /// <summary>The grid view: a column view shown as a table with headers, lines, indicator and footer.</summary>
    public class GridView : ColumnView
    {
        public GridView() : this(null) { }

        public GridView(GridControl grid)
        {
            OptionsView.Changed = () => LayoutGrid();
            GridControl = grid;
        }

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        /// <summary>
        /// The view reads none of these appearances in this stub, so setting them changes nothing
        /// on screen; only format conditions and the RowCellStyle handler recolour cells here.
        /// DevExpress paints rows, headers, footer and lines with them.
        /// </summary>
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }

        public event RowCellStyleEventHandler RowCellStyle;

        /// <summary>What lies under the point (in the grid control's coordinates).</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo();
            DataGridView table = GridControl?.Table;
            if (table == null) return info;
            DataGridView.HitTestInfo hit = table.HitTest(point.X - table.Left, point.Y - table.Top);
            info.RowHandle = hit.RowIndex >= 0 ? hit.RowIndex : GridControl.InvalidRowHandle;
            // Only cells and row indicators are told apart here; headers, the footer and empty
            // space all give None. DevExpress hit info also reports column headers, the footer and
            // other parts of the view.
            info.HitTest = hit.Type == DataGridViewHitTestType.Cell ? GridHitTest.RowCell
                : hit.Type == DataGridViewHitTestType.RowHeader ? GridHitTest.Row : GridHitTest.None;
            return info;
        }

        internal override void ApplyViewOptions(DataGridView table)
        {
            table.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            table.RowHeadersVisible = OptionsView.ShowIndicator;
            bool horz = OptionsView.ShowHorzLines && OptionsView.ShowHorizontalLines != DefaultBoolean.False;
            table.CellBorderStyle = horz && OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single
                : horz ? DataGridViewCellBorderStyle.SingleHorizontal
                : OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            GridControl.Footer.Visible = OptionsView.ShowFooter;
        }

        internal override void OnRowCellStyle(int rowHandle, GridColumn column, object value, AppearanceObject appearance)
        {
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(rowHandle, value, appearance));
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Row, RowCell }

    public class GridHitInfo
    {
        public GridHitTest HitTest { get; set; }
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;
    }

    public class GridViewRects
    {
        public Rectangle Rows { get; set; }
        public Rectangle FixedLeft { get; set; }
        public Rectangle FixedRight { get; set; }
        public int DataRectRight { get; set; }
    }

    public class GridRowInfo
    {
        public int RowHandle { get; set; }
        public int RowLineHeight { get; set; }
    }

    /// <summary>The layout of a painted grid view.</summary>
    public class GridViewInfo
    {
        public GridViewRects ViewRects { get; } = new GridViewRects();
        public List<DevExpress.XtraGrid.Drawing.GridColumnInfoArgs> ColumnsInfo { get; } = new List<DevExpress.XtraGrid.Drawing.GridColumnInfoArgs>();
        public List<GridRowInfo> RowsInfo { get; } = new List<GridRowInfo>();
        public int MinRowHeight { get; set; }
    }
}

namespace DevExpress.XtraGrid.Drawing
{
    public class GridColumnInfoArgs : ObjectInfoArgs
    {
        public GridColumn Column { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.Drawing
{
    public class GridViewDrawArgs
    {
        public GridViewDrawArgs(Graphics graphics, GridViewInfo viewInfo)
        {
            Graphics = graphics;
            ViewInfo = viewInfo;
        }

        public Graphics Graphics { get; }
        public GridViewInfo ViewInfo { get; }
    }

    /// <summary>Paints a grid view; the rows themselves are drawn by the grid's table.</summary>
    public class GridPainter
    {
        public GridPainter(GridView view) { View = view; }

        public GridView View { get; }

        /// <summary>
        /// Empty in this stub, since the rows come from the grid's table. The DevExpress painter
        /// draws the data rows in this method.
        /// </summary>
        protected virtual void DrawRows(GridViewDrawArgs e) { }
    }
}

namespace DevExpress.XtraGrid
{
    /// <summary>Parses the filter strings the project builds: [Field] compared (=, &lt;&gt;, &lt;, &gt;, &lt;=, &gt;=)
    /// with a number, 'text', #date#, true, false or null, joined by and/or/not and parentheses.</summary>
    internal static class GridFilter
    {
        internal static Func<object, bool> Parse(string filter, Func<object, string, object> getValue)
        {
            if (string.IsNullOrWhiteSpace(filter)) return r => true;
            var p = new Parser(filter, getValue);
            Func<object, bool> f = p.ParseOr();
            if (p.Pos < p.Tokens.Count) throw new FormatException("Filter: " + filter);
            return f;
        }

        /// <summary>Compares two values, numbers as numbers and text without case; null sorts first.</summary>
        internal static int CompareValues(object a, object b)
        {
            if (a == DBNull.Value) a = null;
            if (b == DBNull.Value) b = null;
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
            if (a is bool || b is bool)
            {
                bool x, y;
                if (bool.TryParse(a.ToString(), out x) && bool.TryParse(b.ToString(), out y)) return x.CompareTo(y);
            }
            if (a is DateTime && b is DateTime) return ((DateTime)a).CompareTo((DateTime)b);
            if (a is string || b is string) return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
            if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        private static bool IsNumber(object o)
        {
            return o is int || o is long || o is short || o is byte || o is decimal || o is double || o is float;
        }

        private class Parser
        {
            internal readonly List<string> Tokens = new List<string>();
            internal int Pos;
            private readonly Func<object, string, object> getValue;

            internal Parser(string text, Func<object, string, object> getValue)
            {
                this.getValue = getValue;
                int i = 0;
                while (i < text.Length)
                {
                    char c = text[i];
                    int start = i;
                    if (char.IsWhiteSpace(c)) { i++; continue; }
                    if (c == '[') i = text.IndexOf(']', i) + 1;
                    else if (c == '\'' || c == '#') i = text.IndexOf(c, i + 1) + 1;
                    else if ("<>!=".IndexOf(c) >= 0) { i++; if (i < text.Length && "<>=".IndexOf(text[i]) >= 0) i++; }
                    else if (c == '(' || c == ')') i++;
                    else while (i < text.Length && !char.IsWhiteSpace(text[i]) && "()[]<>=!'#".IndexOf(text[i]) < 0) i++;
                    if (i <= start) throw new FormatException("Filter: " + text);
                    Tokens.Add(text.Substring(start, i - start));
                }
            }

            private string Peek { get { return Pos < Tokens.Count ? Tokens[Pos] : null; } }

            private bool Accept(string token)
            {
                if (!string.Equals(Peek, token, StringComparison.OrdinalIgnoreCase)) return false;
                Pos++;
                return true;
            }

            internal Func<object, bool> ParseOr()
            {
                Func<object, bool> left = ParseAnd();
                while (Accept("or")) { var l = left; var r = ParseAnd(); left = x => l(x) || r(x); }
                return left;
            }

            private Func<object, bool> ParseAnd()
            {
                Func<object, bool> left = ParseNot();
                while (Accept("and")) { var l = left; var r = ParseNot(); left = x => l(x) && r(x); }
                return left;
            }

            private Func<object, bool> ParseNot()
            {
                if (Accept("not")) { var f = ParseNot(); return x => !f(x); }
                if (Accept("("))
                {
                    var f = ParseOr();
                    if (!Accept(")")) throw new FormatException("Filter: ')' fehlt");
                    return f;
                }
                string field = Tokens[Pos++];
                if (!field.StartsWith("[")) throw new FormatException("Filter: Feld erwartet bei " + field);
                field = field.Substring(1, field.Length - 2);
                string op = Tokens[Pos++];
                object value = Literal(Tokens[Pos++]);
                Func<int, bool> test;
                switch (op)
                {
                    case "=": test = c => c == 0; break;
                    case "<>": case "!=": test = c => c != 0; break;
                    case "<": test = c => c < 0; break;
                    case ">": test = c => c > 0; break;
                    case "<=": test = c => c <= 0; break;
                    case ">=": test = c => c >= 0; break;
                    default: throw new FormatException("Filter: Operator " + op);
                }
                return row =>
                {
                    object v = getValue(row, field);
                    if (value == null || v == null) return op == "=" ? v == value : (op == "<>" || op == "!=") && v != value;
                    return test(CompareValues(v, value));
                };
            }

            private static object Literal(string token)
            {
                if (token.StartsWith("'")) return token.Substring(1, token.Length - 2);
                if (token.StartsWith("#")) return DateTime.Parse(token.Substring(1, token.Length - 2), CultureInfo.InvariantCulture);
                if (token.Equals("true", StringComparison.OrdinalIgnoreCase)) return true;
                if (token.Equals("false", StringComparison.OrdinalIgnoreCase)) return false;
                if (token.Equals("null", StringComparison.OrdinalIgnoreCase)) return null;
                return decimal.Parse(token, CultureInfo.InvariantCulture);
            }
        }
    }
}
