// Stand-in for DevExpress XtraGrid, written from the project's callers: the GridControl (a WinForms
// control hosting a DataGridView that shows the rows of its main view, a find box and a footer with
// the column summaries), the columns, their sort infos and summaries, and the format conditions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value }

    /// <summary>
    /// Only Equal is known here; DevExpress also has conditions such as Between, Greater, Less and
    /// Expression.
    /// </summary>
    public enum FormatConditionEnum { None, Equal }

    /// <summary>Gives the rows (or the cells of its column) whose value meets the condition its appearance.</summary>
    public class StyleFormatCondition
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public GridColumn Column { get; set; }
        public FormatConditionEnum Condition { get; set; }
        public object Value1 { get; set; }
        public bool ApplyToRow { get; set; }

        internal bool Matches(object value)
        {
            return Condition == FormatConditionEnum.Equal && GridFilter.CompareValues(value, Value1) == 0;
        }
    }

    public class StyleFormatConditionCollection : Collection<StyleFormatCondition>
    {
        public void AddRange(StyleFormatCondition[] conditions)
        {
            foreach (StyleFormatCondition c in conditions) Add(c);
        }
    }

    public class GridSummaryItem
    {
        internal SummaryItemType SummaryType { get; set; }
        internal string FieldName { get; set; }
        internal string DisplayFormat { get; set; }

        /// <summary>Computes the summary over the values and formats it for the footer.</summary>
        internal string GetDisplayText(IList<object> values, GridColumn column)
        {
            object result;
            if (SummaryType == SummaryItemType.None) return string.Empty;
            if (SummaryType == SummaryItemType.Count) result = values.Count;
            else result = values.Where(v => v != null && v != DBNull.Value).Sum(v => Convert.ToDecimal(v));
            if (!string.IsNullOrEmpty(DisplayFormat)) return string.Format(column.DisplayFormat.Format, DisplayFormat, result);
            return result is int ? result.ToString() : column.DisplayFormat.GetDisplayText(result);
        }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem(SummaryItemType summaryType) { SummaryType = summaryType; }

        /// <summary>
        /// The tag argument is ignored in this stub; DevExpress keeps it in the item's Tag.
        /// </summary>
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, object tag)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }
    }

    public class GridSummaryItemCollection : Collection<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items)
        {
            foreach (GridSummaryItem i in items) Add(i);
        }
    }

    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (BaseView v in views) Add(v);
        }
    }

    /// <summary>Holds the navigator's margin; no navigator is shown.</summary>
    public class ControlNavigator
    {
        public Padding Margin { get; set; }
    }

    /// <summary>
    /// The grid control: shows its main view's rows in a DataGridView, with the find panel above and
    /// the footer summaries below. Cell editors are placed over the cells as child controls.
    /// </summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        /// <summary>The handle of no row.</summary>
        public const int InvalidRowHandle = int.MinValue;

        private object dataSource;
        private ColumnView mainView;
        private ToolTipController toolTipController;

        internal readonly GridDataView Table;
        internal readonly FindControl FindPanel;
        internal readonly Panel Footer;

        public GridControl()
        {
            Table = new GridDataView { Dock = DockStyle.Fill };
            FindPanel = new FindControl { Dock = DockStyle.Top, Visible = false };
            Footer = new Panel { Dock = DockStyle.Bottom, Height = 20, Visible = false, BackColor = SystemColors.Control };
            Footer.Paint += (s, e) => mainView?.PaintFooter(e.Graphics);
            Controls.Add(Table);
            Controls.Add(Footer);
            Controls.Add(FindPanel);
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                mainView?.CloseEditor();
                if (dataSource is IBindingList) ((IBindingList)dataSource).ListChanged -= OnListChanged;
                dataSource = value;
                if (dataSource is IBindingList) ((IBindingList)dataSource).ListChanged += OnListChanged;
                mainView?.RefreshData();
            }
        }

        [Browsable(false)]
        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = (ColumnView)value;
                if (mainView != null)
                {
                    mainView.GridControl = this;
                    mainView.LayoutGrid();
                }
            }
        }

        [Browsable(false)]
        public BaseView DefaultView { get { return mainView; } }

        [Browsable(false)]
        public BaseView FocusedView { get { return mainView; } }

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();

        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();

        public ToolTipController ToolTipController
        {
            get { return toolTipController; }
            set
            {
                toolTipController = value;
                value?.Attach(this, Table);
            }
        }

        /// <summary>The view under the point (in this control's coordinates).</summary>
        public BaseView GetViewAt(Point point)
        {
            return ClientRectangle.Contains(point) ? mainView : null;
        }

        public void RefreshDataSource()
        {
            mainView?.RefreshData();
        }

        public void ForceInitialize()
        {
            mainView?.LayoutGrid();
        }

        public void BeginInit() { }

        public void EndInit()
        {
            mainView?.LayoutGrid();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Table.Focus();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (mainView != null && !mainView.Posting) mainView.RefreshData();
        }
    }

    /// <summary>The DataGridView inside the grid; Enter goes to the view's KeyDown instead of moving the row.</summary>
    internal class GridDataView : DataGridView
    {
        internal event KeyEventHandler EnterPressed;

        public GridDataView()
        {
            VirtualMode = true;
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AllowUserToOrderColumns = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            RowHeadersWidth = 24;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.None;
            StandardTab = true;
            DoubleBuffered = true;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter && EnterPressed != null)
            {
                var e = new KeyEventArgs(keyData);
                EnterPressed(this, e);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}

namespace DevExpress.XtraGrid.Controls
{
    /// <summary>The find panel: a text box whose words filter the rows to those containing them all.</summary>
    public class FindControl : Panel
    {
        public FindControl()
        {
            Name = "FindControl";
            Height = 28;
            Padding = new Padding(4);
            FindEdit = new TextBox { Dock = DockStyle.Fill };
            Controls.Add(FindEdit);
            Controls.Add(new Label { Text = "Suchen:", Dock = DockStyle.Left, Width = 56, TextAlign = ContentAlignment.MiddleLeft });
        }

        public TextBox FindEdit { get; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// Only None exists here; in DevExpress, Left and Right pin a column to a side of the view
    /// while it scrolls.
    /// </summary>
    public enum FixedStyle { None }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool TabStop { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
    }

    /// <summary>A column of a view, bound to the property FieldName of the row objects; it is shown once Visible or VisibleIndex is set.</summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class GridColumn : Component
    {
        private string caption;
        private bool visible;
        private int visibleIndex = -1;
        private int width = 75;
        // VoucherGridView clears this field by reflection so that the column can be narrower.
        private int minWidth = 20;
        private string fieldName = string.Empty;

        public string Name { get; set; }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? string.Empty; Changed(); }
        }

        public string Caption
        {
            get { return caption ?? FieldName; }
            set { caption = value; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        /// <summary>Display position; a negative value hides the column.</summary>
        public int VisibleIndex
        {
            get { return visible ? visibleIndex : -1; }
            set
            {
                visibleIndex = value;
                visible = value >= 0;
                Changed();
            }
        }

        public int Width
        {
            get { return width; }
            set
            {
                width = Math.Max(value, minWidth);
                if (MaxWidth > 0) width = Math.Min(width, MaxWidth);
                Changed();
            }
        }

        public int MinWidth
        {
            get { return minWidth; }
            set { minWidth = value; Width = width; }
        }

        public int MaxWidth { get; set; }

        public FixedStyle Fixed { get; set; }

        public RepositoryItem ColumnEdit { get; set; }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public XtraGrid.GridSummaryItemCollection Summary { get; } = new XtraGrid.GridSummaryItemCollection();

        public XtraGrid.ColumnSortMode SortMode { get; set; }

        public string UnboundExpression { get; set; }

        internal ColumnView View { get; set; }

        /// <summary>The text a cell of this column shows for the value.</summary>
        internal string GetDisplayText(object value)
        {
            string text = ColumnEdit?.GetDisplayText(value);
            if (text != null && DisplayFormat.FormatType == FormatType.None) return text;
            if (value is DateTime && string.IsNullOrEmpty(DisplayFormat.FormatString)) return ((DateTime)value).ToString("d");
            return DisplayFormat.GetDisplayText(value);
        }

        private void Changed()
        {
            View?.LayoutGrid();
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView view;

        internal GridColumnCollection(ColumnView view) { this.view = view; }

        /// <summary>The column bound to the field (or, failing that, named so); null if there is none.</summary>
        public GridColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => c.FieldName == fieldName) ?? ColumnByName(fieldName); }
        }

        public GridColumn ColumnByName(string name)
        {
            return this.FirstOrDefault(c => c.Name == name);
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn c in columns) Add(c);
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = view;
            view.LayoutGrid();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.LayoutGrid();
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        internal GridColumn Column { get; }
        internal ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        private readonly ColumnView view;

        internal GridColumnSortInfoCollection(ColumnView view) { this.view = view; }

        public void AddRange(GridColumnSortInfo[] infos)
        {
            foreach (GridColumnSortInfo i in infos) Items.Add(i);
            view.RefreshData();
        }

        internal void Set(GridColumnSortInfo info)
        {
            Items.Clear();
            Items.Add(info);
        }
    }
}
