using Alviro.Common.Controls;
namespace Alviro.Buchhaltung.Auswertungen
{
    partial class journal
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(journal));
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.colIsStorno = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStorniert = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tableJournal = new Alviro.Common.Controls.DBLayoutPanel();
            this.gridJournal = new DevExpress.XtraGrid.GridControl();
            this.gridViewJournal = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colVoucherID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBookingID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVoucherNumHid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVoucherNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoll = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHaben = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBuchungstext = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAdresse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBetrag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShowPayments = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonShowPayments = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colShowOpenVouchers = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonShowOpenVoucher = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colIsClosed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.checkIsClosed = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colOpenAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOpenVoucherID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlDateFilter = new System.Windows.Forms.Panel();
            this.rdbAlle = new System.Windows.Forms.RadioButton();
            this.rdbQuartal4 = new System.Windows.Forms.RadioButton();
            this.rdbQuartal3 = new System.Windows.Forms.RadioButton();
            this.rdbQuartal2 = new System.Windows.Forms.RadioButton();
            this.rdbQuartal1 = new System.Windows.Forms.RadioButton();
            this.rdbMonth12 = new System.Windows.Forms.RadioButton();
            this.rdbMonth11 = new System.Windows.Forms.RadioButton();
            this.rdbMonth10 = new System.Windows.Forms.RadioButton();
            this.rdbMonth9 = new System.Windows.Forms.RadioButton();
            this.rdbMonth8 = new System.Windows.Forms.RadioButton();
            this.rdbMonth7 = new System.Windows.Forms.RadioButton();
            this.rdbMonth6 = new System.Windows.Forms.RadioButton();
            this.rdbMonth5 = new System.Windows.Forms.RadioButton();
            this.rdbMonth4 = new System.Windows.Forms.RadioButton();
            this.rdbMonth3 = new System.Windows.Forms.RadioButton();
            this.rdbMonth2 = new System.Windows.Forms.RadioButton();
            this.rdbMonth1 = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel2 = new Alviro.Common.Controls.DBLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnShowStorno = new System.Windows.Forms.Button();
            this.btnDrucke = new System.Windows.Forms.Button();
            this.btnVouchersList = new System.Windows.Forms.Button();
            this.btnComplete = new System.Windows.Forms.Button();
            this.btnDetailList = new System.Windows.Forms.Button();
            this.btnViewVoucher = new System.Windows.Forms.Button();
            this.btnLoschen = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelAdmin = new System.Windows.Forms.Panel();
            this.btnBadPayments = new System.Windows.Forms.Button();
            this.btnDeleteOpen = new System.Windows.Forms.Button();
            this.btnOverpayed = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDeleteWithStatistik = new System.Windows.Forms.Button();
            this.btnShowAllPayments = new System.Windows.Forms.Button();
            this.btnShowVouchersWithPayments = new System.Windows.Forms.Button();
            this.btnDeleteDatabase = new System.Windows.Forms.Button();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tableJournal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridJournal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewJournal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonShowPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonShowOpenVoucher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsClosed)).BeginInit();
            this.pnlDateFilter.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelAdmin.SuspendLayout();
            this.SuspendLayout();
            // 
            // colIsStorno
            // 
            resources.ApplyResources(this.colIsStorno, "colIsStorno");
            this.colIsStorno.FieldName = "IsStorno";
            this.colIsStorno.Name = "colIsStorno";
            this.colIsStorno.OptionsColumn.AllowEdit = false;
            // 
            // colStorniert
            // 
            resources.ApplyResources(this.colStorniert, "colStorniert");
            this.colStorniert.FieldName = "IsStorniert";
            this.colStorniert.Name = "colStorniert";
            this.colStorniert.OptionsColumn.AllowEdit = false;
            // 
            // tableJournal
            // 
            resources.ApplyResources(this.tableJournal, "tableJournal");
            this.tableJournal.Controls.Add(this.gridJournal, 3, 1);
            this.tableJournal.Controls.Add(this.pnlDateFilter, 1, 1);
            this.tableJournal.Controls.Add(this.tableLayoutPanel2, 4, 1);
            this.tableJournal.Controls.Add(this.panelAdmin, 2, 1);
            this.tableJournal.Name = "tableJournal";
            // 
            // gridJournal
            // 
            resources.ApplyResources(this.gridJournal, "gridJournal");
            this.gridJournal.EmbeddedNavigator.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("gridJournal.EmbeddedNavigator.Margin")));
            this.gridJournal.MainView = this.gridViewJournal;
            this.gridJournal.Name = "gridJournal";
            this.gridJournal.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.buttonShowPayments,
            this.checkIsClosed,
            this.buttonShowOpenVoucher});
            this.gridJournal.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewJournal});
            // 
            // gridViewJournal
            // 
            this.gridViewJournal.Appearance.ColumnFilterButton.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.ColumnFilterButton.BackColor")));
            this.gridViewJournal.Appearance.ColumnFilterButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.ColumnFilterButton.BorderColor")));
            this.gridViewJournal.Appearance.ColumnFilterButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.ColumnFilterButton.ForeColor")));
            this.gridViewJournal.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridViewJournal.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridViewJournal.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridViewJournal.Appearance.ColumnFilterButtonActive.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.ColumnFilterButtonActive.BackColor")));
            this.gridViewJournal.Appearance.ColumnFilterButtonActive.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.ColumnFilterButtonActive.BorderColor")));
            this.gridViewJournal.Appearance.ColumnFilterButtonActive.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.ColumnFilterButtonActive.ForeColor")));
            this.gridViewJournal.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridViewJournal.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridViewJournal.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gridViewJournal.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.Empty.BackColor")));
            this.gridViewJournal.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.Empty.BackColor2")));
            this.gridViewJournal.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewJournal.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.EvenRow.BackColor")));
            this.gridViewJournal.Appearance.EvenRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.EvenRow.BorderColor")));
            this.gridViewJournal.Appearance.EvenRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.EvenRow.ForeColor")));
            this.gridViewJournal.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewJournal.Appearance.EvenRow.Options.UseBorderColor = true;
            this.gridViewJournal.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridViewJournal.Appearance.FilterCloseButton.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.FilterCloseButton.BackColor")));
            this.gridViewJournal.Appearance.FilterCloseButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.FilterCloseButton.BorderColor")));
            this.gridViewJournal.Appearance.FilterCloseButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.FilterCloseButton.ForeColor")));
            this.gridViewJournal.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridViewJournal.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridViewJournal.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridViewJournal.Appearance.FilterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.FilterPanel.BackColor")));
            this.gridViewJournal.Appearance.FilterPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.FilterPanel.BackColor2")));
            this.gridViewJournal.Appearance.FilterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.FilterPanel.ForeColor")));
            this.gridViewJournal.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridViewJournal.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridViewJournal.Appearance.FixedLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.FixedLine.BackColor")));
            this.gridViewJournal.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridViewJournal.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.FocusedCell.BackColor")));
            this.gridViewJournal.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.FocusedCell.ForeColor")));
            this.gridViewJournal.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewJournal.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridViewJournal.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.FocusedRow.BackColor")));
            this.gridViewJournal.Appearance.FocusedRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.FocusedRow.BorderColor")));
            this.gridViewJournal.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.FocusedRow.ForeColor")));
            this.gridViewJournal.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewJournal.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.gridViewJournal.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewJournal.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.FooterPanel.BackColor")));
            this.gridViewJournal.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.FooterPanel.BorderColor")));
            this.gridViewJournal.Appearance.FooterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.FooterPanel.ForeColor")));
            this.gridViewJournal.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridViewJournal.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridViewJournal.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridViewJournal.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.GroupButton.BackColor")));
            this.gridViewJournal.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.GroupButton.BorderColor")));
            this.gridViewJournal.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridViewJournal.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridViewJournal.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.GroupFooter.BackColor")));
            this.gridViewJournal.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.GroupFooter.BorderColor")));
            this.gridViewJournal.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.GroupFooter.ForeColor")));
            this.gridViewJournal.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridViewJournal.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridViewJournal.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridViewJournal.Appearance.GroupPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.GroupPanel.BackColor")));
            this.gridViewJournal.Appearance.GroupPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.GroupPanel.BackColor2")));
            this.gridViewJournal.Appearance.GroupPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.GroupPanel.ForeColor")));
            this.gridViewJournal.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridViewJournal.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridViewJournal.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.GroupRow.BackColor")));
            this.gridViewJournal.Appearance.GroupRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.GroupRow.BorderColor")));
            this.gridViewJournal.Appearance.GroupRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.GroupRow.ForeColor")));
            this.gridViewJournal.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridViewJournal.Appearance.GroupRow.Options.UseBorderColor = true;
            this.gridViewJournal.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridViewJournal.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.HeaderPanel.BackColor")));
            this.gridViewJournal.Appearance.HeaderPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.HeaderPanel.BackColor2")));
            this.gridViewJournal.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.HeaderPanel.ForeColor")));
            this.gridViewJournal.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewJournal.Appearance.HeaderPanel.GradientMode")));
            this.gridViewJournal.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridViewJournal.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridViewJournal.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.HideSelectionRow.BackColor")));
            this.gridViewJournal.Appearance.HideSelectionRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.HideSelectionRow.BorderColor")));
            this.gridViewJournal.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.HideSelectionRow.ForeColor")));
            this.gridViewJournal.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewJournal.Appearance.HideSelectionRow.Options.UseBorderColor = true;
            this.gridViewJournal.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewJournal.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.HorzLine.BackColor")));
            this.gridViewJournal.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewJournal.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.OddRow.BackColor")));
            this.gridViewJournal.Appearance.OddRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.OddRow.BorderColor")));
            this.gridViewJournal.Appearance.OddRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.OddRow.ForeColor")));
            this.gridViewJournal.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewJournal.Appearance.OddRow.Options.UseBorderColor = true;
            this.gridViewJournal.Appearance.OddRow.Options.UseForeColor = true;
            this.gridViewJournal.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.Preview.BackColor")));
            this.gridViewJournal.Appearance.Preview.Font = ((System.Drawing.Font)(resources.GetObject("gridViewJournal.Appearance.Preview.Font")));
            this.gridViewJournal.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.Preview.ForeColor")));
            this.gridViewJournal.Appearance.Preview.Options.UseBackColor = true;
            this.gridViewJournal.Appearance.Preview.Options.UseFont = true;
            this.gridViewJournal.Appearance.Preview.Options.UseForeColor = true;
            this.gridViewJournal.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.Row.BackColor")));
            this.gridViewJournal.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.Row.ForeColor")));
            this.gridViewJournal.Appearance.Row.Options.UseBackColor = true;
            this.gridViewJournal.Appearance.Row.Options.UseForeColor = true;
            this.gridViewJournal.Appearance.RowSeparator.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.RowSeparator.BackColor")));
            this.gridViewJournal.Appearance.RowSeparator.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.RowSeparator.BackColor2")));
            this.gridViewJournal.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridViewJournal.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.SelectedRow.BackColor")));
            this.gridViewJournal.Appearance.SelectedRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.SelectedRow.BorderColor")));
            this.gridViewJournal.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.SelectedRow.ForeColor")));
            this.gridViewJournal.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewJournal.Appearance.SelectedRow.Options.UseBorderColor = true;
            this.gridViewJournal.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewJournal.Appearance.TopNewRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.TopNewRow.BackColor")));
            this.gridViewJournal.Appearance.TopNewRow.Options.UseBackColor = true;
            this.gridViewJournal.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewJournal.Appearance.VertLine.BackColor")));
            this.gridViewJournal.Appearance.VertLine.Options.UseBackColor = true;
            this.gridViewJournal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.gridViewJournal.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colVoucherID,
            this.colBookingID,
            this.colDatum,
            this.colVoucherNumHid,
            this.colVoucherNum,
            this.colSoll,
            this.colHaben,
            this.colBuchungstext,
            this.colAdresse,
            this.colPercent,
            this.colBetrag,
            this.colIsStorno,
            this.colStorniert,
            this.colShowPayments,
            this.colShowOpenVouchers,
            this.colIsClosed,
            this.colOpenAmount,
            this.colOpenVoucherID});
            this.gridViewJournal.CustomizationFormBounds = new System.Drawing.Rectangle(873, 539, 208, 170);
            styleFormatCondition1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor")));
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colIsStorno;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = true;
            styleFormatCondition2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor1")));
            styleFormatCondition2.Appearance.Options.UseForeColor = true;
            styleFormatCondition2.ApplyToRow = true;
            styleFormatCondition2.Column = this.colStorniert;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Value1 = true;
            this.gridViewJournal.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1,
            styleFormatCondition2});
            this.gridViewJournal.GridControl = this.gridJournal;
            this.gridViewJournal.Name = "gridViewJournal";
            this.gridViewJournal.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewJournal.OptionsFind.AlwaysVisible = true;
            this.gridViewJournal.OptionsSelection.MultiSelect = true;
            this.gridViewJournal.OptionsView.ShowAutoFilterRow = true;
            this.gridViewJournal.OptionsView.ShowDetailButtons = false;
            this.gridViewJournal.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridViewJournal.OptionsView.ShowFooter = true;
            this.gridViewJournal.OptionsView.ShowGroupPanel = false;
            this.gridViewJournal.OptionsView.ShowIndicator = false;
            this.gridViewJournal.PaintStyleName = "Flat";
            this.gridViewJournal.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colVoucherNum, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewJournal.StartSorting += new System.EventHandler(this.gridViewJournal_StartSorting);
            this.gridViewJournal.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewJournal_CellValueChanged);
            this.gridViewJournal.DoubleClick += new System.EventHandler(this.gridViewJournal_DoubleClick);
            // 
            // colVoucherID
            // 
            resources.ApplyResources(this.colVoucherID, "colVoucherID");
            this.colVoucherID.FieldName = "VoucherID";
            this.colVoucherID.Name = "colVoucherID";
            this.colVoucherID.OptionsColumn.AllowEdit = false;
            this.colVoucherID.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colVoucherID.Summary"))), resources.GetString("colVoucherID.Summary1"), resources.GetString("colVoucherID.Summary2"), ((object)(resources.GetObject("colVoucherID.Summary3"))))});
            // 
            // colBookingID
            // 
            resources.ApplyResources(this.colBookingID, "colBookingID");
            this.colBookingID.FieldName = "BookingID";
            this.colBookingID.Name = "colBookingID";
            this.colBookingID.OptionsColumn.AllowEdit = false;
            // 
            // colDatum
            // 
            resources.ApplyResources(this.colDatum, "colDatum");
            this.colDatum.FieldName = "CreatedDate";
            this.colDatum.Name = "colDatum";
            this.colDatum.OptionsColumn.AllowEdit = false;
            // 
            // colVoucherNumHid
            // 
            resources.ApplyResources(this.colVoucherNumHid, "colVoucherNumHid");
            this.colVoucherNumHid.FieldName = "VoucherNumHid";
            this.colVoucherNumHid.Name = "colVoucherNumHid";
            this.colVoucherNumHid.OptionsColumn.AllowEdit = false;
            // 
            // colVoucherNum
            // 
            this.colVoucherNum.AppearanceCell.Options.UseTextOptions = true;
            this.colVoucherNum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colVoucherNum, "colVoucherNum");
            this.colVoucherNum.FieldName = "VoucherNum";
            this.colVoucherNum.Name = "colVoucherNum";
            this.colVoucherNum.OptionsColumn.AllowEdit = false;
            this.colVoucherNum.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // colSoll
            // 
            resources.ApplyResources(this.colSoll, "colSoll");
            this.colSoll.FieldName = "SollAccountStr";
            this.colSoll.Name = "colSoll";
            this.colSoll.OptionsColumn.AllowEdit = false;
            // 
            // colHaben
            // 
            resources.ApplyResources(this.colHaben, "colHaben");
            this.colHaben.FieldName = "HabenAccountStr";
            this.colHaben.Name = "colHaben";
            this.colHaben.OptionsColumn.AllowEdit = false;
            // 
            // colBuchungstext
            // 
            resources.ApplyResources(this.colBuchungstext, "colBuchungstext");
            this.colBuchungstext.FieldName = "Text";
            this.colBuchungstext.Name = "colBuchungstext";
            // 
            // colAdresse
            // 
            resources.ApplyResources(this.colAdresse, "colAdresse");
            this.colAdresse.FieldName = "CustomerAddressStr";
            this.colAdresse.Name = "colAdresse";
            this.colAdresse.OptionsColumn.AllowEdit = false;
            this.colAdresse.UnboundExpression = "[TotalAmount]+[CreatedDate]";

            // 
            // colPercent
            // 
            this.colPercent.AppearanceCell.Options.UseTextOptions = true;
            this.colPercent.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colPercent.AppearanceHeader.Options.UseTextOptions = true;
            this.colPercent.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colPercent, "colPercent");
            this.colPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPercent.FieldName = "VatPercentStr";
            this.colPercent.Name = "colPercent";
            this.colPercent.OptionsColumn.AllowEdit = false;
            // 
            // colBetrag
            // 
            this.colBetrag.AppearanceCell.Options.UseTextOptions = true;
            this.colBetrag.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colBetrag.AppearanceHeader.Options.UseTextOptions = true;
            this.colBetrag.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colBetrag, "colBetrag");
            this.colBetrag.DisplayFormat.FormatString = "c2";
            this.colBetrag.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBetrag.FieldName = "TotalAmount";
            this.colBetrag.Name = "colBetrag";
            this.colBetrag.OptionsColumn.AllowEdit = false;
            this.colBetrag.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colBetrag.Summary"))))});
            // 
            // colShowPayments
            // 
            this.colShowPayments.AppearanceHeader.Options.UseTextOptions = true;
            this.colShowPayments.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colShowPayments, "colShowPayments");
            this.colShowPayments.ColumnEdit = this.buttonShowPayments;
            this.colShowPayments.Name = "colShowPayments";
            // 
            // buttonShowPayments
            // 
            resources.ApplyResources(this.buttonShowPayments, "buttonShowPayments");
            serializableAppearanceObject1.Options.UseTextOptions = true;
            serializableAppearanceObject1.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.buttonShowPayments.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonShowPayments.Buttons"))), resources.GetString("buttonShowPayments.Buttons1"), ((int)(resources.GetObject("buttonShowPayments.Buttons2"))), ((bool)(resources.GetObject("buttonShowPayments.Buttons3"))), ((bool)(resources.GetObject("buttonShowPayments.Buttons4"))), ((bool)(resources.GetObject("buttonShowPayments.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("buttonShowPayments.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("buttonShowPayments.Buttons7"))), new DevExpress.Utils.KeyShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Shift) 
                        | System.Windows.Forms.Keys.Control)))), serializableAppearanceObject1, resources.GetString("buttonShowPayments.Buttons8"), resources.GetString("buttonShowPayments.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("buttonShowPayments.Buttons10"))), ((bool)(resources.GetObject("buttonShowPayments.Buttons11"))))});
            this.buttonShowPayments.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.buttonShowPayments.Name = "buttonShowPayments";
            this.buttonShowPayments.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonShowPayments.ValidateOnEnterKey = true;
            this.buttonShowPayments.Click += new System.EventHandler(this.buttonShowPayments_Click);
            // 
            // colShowOpenVouchers
            // 
            this.colShowOpenVouchers.AppearanceHeader.Options.UseTextOptions = true;
            this.colShowOpenVouchers.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colShowOpenVouchers, "colShowOpenVouchers");
            this.colShowOpenVouchers.ColumnEdit = this.buttonShowOpenVoucher;
            this.colShowOpenVouchers.Name = "colShowOpenVouchers";
            // 
            // buttonShowOpenVoucher
            // 
            resources.ApplyResources(this.buttonShowOpenVoucher, "buttonShowOpenVoucher");
            this.buttonShowOpenVoucher.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonShowOpenVoucher.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.buttonShowOpenVoucher.Name = "buttonShowOpenVoucher";
            this.buttonShowOpenVoucher.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonShowOpenVoucher.ValidateOnEnterKey = true;
            this.buttonShowOpenVoucher.Click += new System.EventHandler(this.buttonShowOpenVoucher_Click);
            // 
            // colIsClosed
            // 
            this.colIsClosed.AppearanceHeader.Options.UseTextOptions = true;
            this.colIsClosed.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colIsClosed, "colIsClosed");
            this.colIsClosed.ColumnEdit = this.checkIsClosed;
            this.colIsClosed.FieldName = "IsClosed";
            this.colIsClosed.Name = "colIsClosed";
            this.colIsClosed.OptionsColumn.AllowEdit = false;
            this.colIsClosed.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colIsClosed.Summary"))), resources.GetString("colIsClosed.Summary1"), resources.GetString("colIsClosed.Summary2"), ((object)(resources.GetObject("colIsClosed.Summary3"))))});
            // 
            // checkIsClosed
            // 
            resources.ApplyResources(this.checkIsClosed, "checkIsClosed");
            this.checkIsClosed.Name = "checkIsClosed";
            // 
            // colOpenAmount
            // 
            resources.ApplyResources(this.colOpenAmount, "colOpenAmount");
            this.colOpenAmount.FieldName = "OpenAmount";
            this.colOpenAmount.Name = "colOpenAmount";
            // 
            // colOpenVoucherID
            // 
            resources.ApplyResources(this.colOpenVoucherID, "colOpenVoucherID");
            this.colOpenVoucherID.FieldName = "OpenVoucherID";
            this.colOpenVoucherID.Name = "colOpenVoucherID";
            // 
            // pnlDateFilter
            // 
            this.pnlDateFilter.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pnlDateFilter, "pnlDateFilter");
            this.pnlDateFilter.Controls.Add(this.rdbAlle);
            this.pnlDateFilter.Controls.Add(this.rdbQuartal4);
            this.pnlDateFilter.Controls.Add(this.rdbQuartal3);
            this.pnlDateFilter.Controls.Add(this.rdbQuartal2);
            this.pnlDateFilter.Controls.Add(this.rdbQuartal1);
            this.pnlDateFilter.Controls.Add(this.rdbMonth12);
            this.pnlDateFilter.Controls.Add(this.rdbMonth11);
            this.pnlDateFilter.Controls.Add(this.rdbMonth10);
            this.pnlDateFilter.Controls.Add(this.rdbMonth9);
            this.pnlDateFilter.Controls.Add(this.rdbMonth8);
            this.pnlDateFilter.Controls.Add(this.rdbMonth7);
            this.pnlDateFilter.Controls.Add(this.rdbMonth6);
            this.pnlDateFilter.Controls.Add(this.rdbMonth5);
            this.pnlDateFilter.Controls.Add(this.rdbMonth4);
            this.pnlDateFilter.Controls.Add(this.rdbMonth3);
            this.pnlDateFilter.Controls.Add(this.rdbMonth2);
            this.pnlDateFilter.Controls.Add(this.rdbMonth1);
            this.pnlDateFilter.Name = "pnlDateFilter";
            // 
            // rdbAlle
            // 
            resources.ApplyResources(this.rdbAlle, "rdbAlle");
            this.rdbAlle.BackColor = System.Drawing.Color.Transparent;
            this.rdbAlle.Name = "rdbAlle";
            this.rdbAlle.UseVisualStyleBackColor = false;
            // 
            // rdbQuartal4
            // 
            resources.ApplyResources(this.rdbQuartal4, "rdbQuartal4");
            this.rdbQuartal4.BackColor = System.Drawing.Color.Transparent;
            this.rdbQuartal4.Name = "rdbQuartal4";
            this.rdbQuartal4.Tag = "10,3";
            this.rdbQuartal4.UseVisualStyleBackColor = false;
            // 
            // rdbQuartal3
            // 
            resources.ApplyResources(this.rdbQuartal3, "rdbQuartal3");
            this.rdbQuartal3.BackColor = System.Drawing.Color.Transparent;
            this.rdbQuartal3.Name = "rdbQuartal3";
            this.rdbQuartal3.Tag = "7,3";
            this.rdbQuartal3.UseVisualStyleBackColor = false;
            // 
            // rdbQuartal2
            // 
            resources.ApplyResources(this.rdbQuartal2, "rdbQuartal2");
            this.rdbQuartal2.BackColor = System.Drawing.Color.Transparent;
            this.rdbQuartal2.Name = "rdbQuartal2";
            this.rdbQuartal2.Tag = "4,3";
            this.rdbQuartal2.UseVisualStyleBackColor = false;
            // 
            // rdbQuartal1
            // 
            resources.ApplyResources(this.rdbQuartal1, "rdbQuartal1");
            this.rdbQuartal1.BackColor = System.Drawing.Color.Transparent;
            this.rdbQuartal1.Name = "rdbQuartal1";
            this.rdbQuartal1.Tag = "1,3";
            this.rdbQuartal1.UseVisualStyleBackColor = false;
            // 
            // rdbMonth12
            // 
            resources.ApplyResources(this.rdbMonth12, "rdbMonth12");
            this.rdbMonth12.BackColor = System.Drawing.Color.Transparent;
            this.rdbMonth12.Name = "rdbMonth12";
            this.rdbMonth12.Tag = "12,1";
            this.rdbMonth12.UseVisualStyleBackColor = false;
            // 
            // rdbMonth11
            // 
            resources.ApplyResources(this.rdbMonth11, "rdbMonth11");
            this.rdbMonth11.BackColor = System.Drawing.Color.Transparent;
            this.rdbMonth11.Name = "rdbMonth11";
            this.rdbMonth11.Tag = "11,1";
            this.rdbMonth11.UseVisualStyleBackColor = false;
            // 
            // rdbMonth10
            // 
            resources.ApplyResources(this.rdbMonth10, "rdbMonth10");
            this.rdbMonth10.BackColor = System.Drawing.Color.Transparent;
            this.rdbMonth10.Name = "rdbMonth10";
            this.rdbMonth10.Tag = "10,1";
            this.rdbMonth10.UseVisualStyleBackColor = false;
            // 
            // rdbMonth9
            // 
            resources.ApplyResources(this.rdbMonth9, "rdbMonth9");
            this.rdbMonth9.BackColor = System.Drawing.Color.Transparent;
            this.rdbMonth9.Name = "rdbMonth9";
            this.rdbMonth9.Tag = "9,1";
            this.rdbMonth9.UseVisualStyleBackColor = false;
            // 
            // rdbMonth8
            // 
            resources.ApplyResources(this.rdbMonth8, "rdbMonth8");
            this.rdbMonth8.BackColor = System.Drawing.Color.Transparent;
            this.rdbMonth8.Name = "rdbMonth8";
            this.rdbMonth8.Tag = "8,1";
            this.rdbMonth8.UseVisualStyleBackColor = false;
            // 
            // rdbMonth7
            // 
            resources.ApplyResources(this.rdbMonth7, "rdbMonth7");
            this.rdbMonth7.BackColor = System.Drawing.Color.Transparent;
            this.rdbMonth7.Name = "rdbMonth7";
            this.rdbMonth7.Tag = "7,1";
            this.rdbMonth7.UseVisualStyleBackColor = false;
            // 
            // rdbMonth6
            // 
            resources.ApplyResources(this.rdbMonth6, "rdbMonth6");
            this.rdbMonth6.BackColor = System.Drawing.Color.Transparent;
            this.rdbMonth6.Name = "rdbMonth6";
            this.rdbMonth6.Tag = "6,1";
            this.rdbMonth6.UseVisualStyleBackColor = false;
            // 
            // rdbMonth5
            // 
            resources.ApplyResources(this.rdbMonth5, "rdbMonth5");
            this.rdbMonth5.BackColor = System.Drawing.Color.Transparent;
            this.rdbMonth5.Name = "rdbMonth5";
            this.rdbMonth5.Tag = "5,1";
            this.rdbMonth5.UseVisualStyleBackColor = false;
            // 
            // rdbMonth4
            // 
            resources.ApplyResources(this.rdbMonth4, "rdbMonth4");
            this.rdbMonth4.BackColor = System.Drawing.Color.Transparent;
            this.rdbMonth4.Name = "rdbMonth4";
            this.rdbMonth4.Tag = "4,1";
            this.rdbMonth4.UseVisualStyleBackColor = false;
            // 
            // rdbMonth3
            // 
            resources.ApplyResources(this.rdbMonth3, "rdbMonth3");
            this.rdbMonth3.BackColor = System.Drawing.Color.Transparent;
            this.rdbMonth3.Name = "rdbMonth3";
            this.rdbMonth3.Tag = "3,1";
            this.rdbMonth3.UseVisualStyleBackColor = false;
            // 
            // rdbMonth2
            // 
            resources.ApplyResources(this.rdbMonth2, "rdbMonth2");
            this.rdbMonth2.BackColor = System.Drawing.Color.Transparent;
            this.rdbMonth2.Checked = true;
            this.rdbMonth2.Name = "rdbMonth2";
            this.rdbMonth2.TabStop = true;
            this.rdbMonth2.Tag = "2,1";
            this.rdbMonth2.UseVisualStyleBackColor = false;
            // 
            // rdbMonth1
            // 
            resources.ApplyResources(this.rdbMonth1, "rdbMonth1");
            this.rdbMonth1.BackColor = System.Drawing.Color.Transparent;
            this.rdbMonth1.Name = "rdbMonth1";
            this.rdbMonth1.Tag = "1,1";
            this.rdbMonth1.UseVisualStyleBackColor = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnShowStorno);
            this.panel1.Controls.Add(this.btnDrucke);
            this.panel1.Controls.Add(this.btnVouchersList);
            this.panel1.Controls.Add(this.btnComplete);
            this.panel1.Controls.Add(this.btnDetailList);
            this.panel1.Controls.Add(this.btnViewVoucher);
            this.panel1.Controls.Add(this.btnLoschen);
            this.panel1.Name = "panel1";
            // 
            // btnShowStorno
            // 
            this.btnShowStorno.BackColor = System.Drawing.Color.Transparent;
            this.btnShowStorno.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnShowStorno, "btnShowStorno");
            this.btnShowStorno.Name = "btnShowStorno";
            this.btnShowStorno.UseVisualStyleBackColor = false;
            this.btnShowStorno.Click += new System.EventHandler(this.btnShowStorno_Click);
            // 
            // btnDrucke
            // 
            this.btnDrucke.BackColor = System.Drawing.Color.Transparent;
            this.btnDrucke.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnDrucke, "btnDrucke");
            this.btnDrucke.Name = "btnDrucke";
            this.btnDrucke.Tag = "Journal.rdlc";
            this.btnDrucke.UseVisualStyleBackColor = false;
            this.btnDrucke.Click += new System.EventHandler(this.btnDrucke_Click);
            // 
            // btnVouchersList
            // 
            this.btnVouchersList.BackColor = System.Drawing.Color.Transparent;
            this.btnVouchersList.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnVouchersList, "btnVouchersList");
            this.btnVouchersList.Name = "btnVouchersList";
            this.btnVouchersList.UseVisualStyleBackColor = false;
            this.btnVouchersList.Click += new System.EventHandler(this.btnVouchersList_Click);
            // 
            // btnComplete
            // 
            this.btnComplete.BackColor = System.Drawing.Color.Transparent;
            this.btnComplete.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnComplete, "btnComplete");
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.UseVisualStyleBackColor = false;
            this.btnComplete.Click += new System.EventHandler(this.btnComplete_Click);
            // 
            // btnDetailList
            // 
            this.btnDetailList.BackColor = System.Drawing.Color.Transparent;
            this.btnDetailList.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnDetailList, "btnDetailList");
            this.btnDetailList.Name = "btnDetailList";
            this.btnDetailList.UseVisualStyleBackColor = false;
            this.btnDetailList.Click += new System.EventHandler(this.btnDetailList_Click);
            // 
            // btnViewVoucher
            // 
            this.btnViewVoucher.BackColor = System.Drawing.Color.Transparent;
            this.btnViewVoucher.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnViewVoucher, "btnViewVoucher");
            this.btnViewVoucher.Name = "btnViewVoucher";
            this.btnViewVoucher.UseVisualStyleBackColor = false;
            this.btnViewVoucher.Click += new System.EventHandler(this.btnViewVoucher_Click);
            // 
            // btnLoschen
            // 
            this.btnLoschen.BackColor = System.Drawing.Color.Transparent;
            this.btnLoschen.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnLoschen, "btnLoschen");
            this.btnLoschen.Name = "btnLoschen";
            this.btnLoschen.UseVisualStyleBackColor = false;
            this.btnLoschen.Click += new System.EventHandler(this.btnLoschen_Click);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panelAdmin
            // 
            this.panelAdmin.BackColor = System.Drawing.Color.White;
            this.panelAdmin.BackgroundImage = global::Alviro.Buchhaltung.Properties.Resources.buttons_bg_left;
            resources.ApplyResources(this.panelAdmin, "panelAdmin");
            this.panelAdmin.Controls.Add(this.btnBadPayments);
            this.panelAdmin.Controls.Add(this.btnDeleteOpen);
            this.panelAdmin.Controls.Add(this.btnOverpayed);
            this.panelAdmin.Controls.Add(this.label1);
            this.panelAdmin.Controls.Add(this.btnDeleteWithStatistik);
            this.panelAdmin.Controls.Add(this.btnShowAllPayments);
            this.panelAdmin.Controls.Add(this.btnShowVouchersWithPayments);
            this.panelAdmin.Controls.Add(this.btnDeleteDatabase);
            this.panelAdmin.Name = "panelAdmin";
            // 
            // btnBadPayments
            // 
            this.btnBadPayments.BackColor = System.Drawing.Color.Transparent;
            this.btnBadPayments.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnBadPayments, "btnBadPayments");
            this.btnBadPayments.Image = global::Alviro.Buchhaltung.Properties.Resources.geldtransfer1;
            this.btnBadPayments.Name = "btnBadPayments";
            this.btnBadPayments.UseVisualStyleBackColor = false;
            this.btnBadPayments.Click += new System.EventHandler(this.btnBadPayments_Click);
            // 
            // btnDeleteOpen
            // 
            this.btnDeleteOpen.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteOpen.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnDeleteOpen, "btnDeleteOpen");
            this.btnDeleteOpen.Name = "btnDeleteOpen";
            this.btnDeleteOpen.UseVisualStyleBackColor = false;
            this.btnDeleteOpen.Click += new System.EventHandler(this.btnDeleteOpen_Click);
            // 
            // btnOverpayed
            // 
            this.btnOverpayed.BackColor = System.Drawing.Color.Transparent;
            this.btnOverpayed.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnOverpayed, "btnOverpayed");
            this.btnOverpayed.Image = global::Alviro.Buchhaltung.Properties.Resources.geldtransfer1;
            this.btnOverpayed.Name = "btnOverpayed";
            this.btnOverpayed.UseVisualStyleBackColor = false;
            this.btnOverpayed.Click += new System.EventHandler(this.btnOverpayed_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label1.Name = "label1";
            // 
            // btnDeleteWithStatistik
            // 
            this.btnDeleteWithStatistik.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteWithStatistik.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnDeleteWithStatistik, "btnDeleteWithStatistik");
            this.btnDeleteWithStatistik.Name = "btnDeleteWithStatistik";
            this.btnDeleteWithStatistik.UseVisualStyleBackColor = false;
            this.btnDeleteWithStatistik.Click += new System.EventHandler(this.btnDeleteWithStatistik_Click);
            // 
            // btnShowAllPayments
            // 
            this.btnShowAllPayments.BackColor = System.Drawing.Color.Transparent;
            this.btnShowAllPayments.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnShowAllPayments, "btnShowAllPayments");
            this.btnShowAllPayments.Name = "btnShowAllPayments";
            this.btnShowAllPayments.UseVisualStyleBackColor = false;
            this.btnShowAllPayments.Click += new System.EventHandler(this.btnShowAllPayments_Click);
            // 
            // btnShowVouchersWithPayments
            // 
            this.btnShowVouchersWithPayments.BackColor = System.Drawing.Color.Transparent;
            this.btnShowVouchersWithPayments.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnShowVouchersWithPayments, "btnShowVouchersWithPayments");
            this.btnShowVouchersWithPayments.Name = "btnShowVouchersWithPayments";
            this.btnShowVouchersWithPayments.UseVisualStyleBackColor = false;
            this.btnShowVouchersWithPayments.Click += new System.EventHandler(this.btnShowVouchersWithPayments_Click);
            // 
            // btnDeleteDatabase
            // 
            this.btnDeleteDatabase.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteDatabase.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnDeleteDatabase, "btnDeleteDatabase");
            this.btnDeleteDatabase.Name = "btnDeleteDatabase";
            this.btnDeleteDatabase.UseVisualStyleBackColor = false;
            this.btnDeleteDatabase.Click += new System.EventHandler(this.btnDeleteDatabase_Click);
            // 
            // gridColumn8
            // 
            resources.ApplyResources(this.gridColumn8, "gridColumn8");
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            resources.ApplyResources(this.gridColumn9, "gridColumn9");
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn10
            // 
            this.gridColumn10.Name = "gridColumn10";
            // 
            // journal
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.Controls.Add(this.tableJournal);
            this.DoubleBuffered = true;
            this.Name = "journal";
            this.tableJournal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridJournal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewJournal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonShowPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonShowOpenVoucher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsClosed)).EndInit();
            this.pnlDateFilter.ResumeLayout(false);
            this.pnlDateFilter.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelAdmin.ResumeLayout(false);
            this.panelAdmin.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Alviro.Common.Controls.DBLayoutPanel tableJournal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.GridControl gridJournal;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewJournal;
        private DevExpress.XtraGrid.Columns.GridColumn colDatum;
        private DevExpress.XtraGrid.Columns.GridColumn colBuchungstext;
        private DevExpress.XtraGrid.Columns.GridColumn colSoll;
        private DevExpress.XtraGrid.Columns.GridColumn colHaben;
        private DevExpress.XtraGrid.Columns.GridColumn colBetrag;
        private DevExpress.XtraGrid.Columns.GridColumn colAdresse;
        private DevExpress.XtraGrid.Columns.GridColumn colVoucherNum;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnViewVoucher;
        private System.Windows.Forms.Button btnLoschen;
        private System.Windows.Forms.Button btnDetailList;
        private DevExpress.XtraGrid.Columns.GridColumn colPercent;
        private System.Windows.Forms.Panel pnlDateFilter;
        private System.Windows.Forms.RadioButton rdbAlle;
        private System.Windows.Forms.RadioButton rdbQuartal4;
        private System.Windows.Forms.RadioButton rdbQuartal3;
        private System.Windows.Forms.RadioButton rdbQuartal2;
        private System.Windows.Forms.RadioButton rdbQuartal1;
        private System.Windows.Forms.RadioButton rdbMonth12;
        private System.Windows.Forms.RadioButton rdbMonth11;
        private System.Windows.Forms.RadioButton rdbMonth10;
        private System.Windows.Forms.RadioButton rdbMonth9;
        private System.Windows.Forms.RadioButton rdbMonth8;
        private System.Windows.Forms.RadioButton rdbMonth7;
        private System.Windows.Forms.RadioButton rdbMonth6;
        private System.Windows.Forms.RadioButton rdbMonth5;
        private System.Windows.Forms.RadioButton rdbMonth4;
        private System.Windows.Forms.RadioButton rdbMonth3;
        private System.Windows.Forms.RadioButton rdbMonth2;
        private System.Windows.Forms.RadioButton rdbMonth1;
        private System.Windows.Forms.Button btnComplete;
        private DevExpress.XtraGrid.Columns.GridColumn colVoucherNumHid;
        private System.Windows.Forms.Button btnVouchersList;
        private DevExpress.XtraGrid.Columns.GridColumn colVoucherID;
        private DBLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnDrucke;
        private System.Windows.Forms.Button btnShowStorno;
        private DevExpress.XtraGrid.Columns.GridColumn colIsStorno;
        private DevExpress.XtraGrid.Columns.GridColumn colStorniert;
        private DevExpress.XtraGrid.Columns.GridColumn colShowPayments;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit buttonShowPayments;
        private DevExpress.XtraGrid.Columns.GridColumn colIsClosed;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkIsClosed;
        private System.Windows.Forms.Panel panelAdmin;
        private System.Windows.Forms.Button btnDeleteWithStatistik;
        private System.Windows.Forms.Button btnShowAllPayments;
        private System.Windows.Forms.Button btnShowVouchersWithPayments;
        private System.Windows.Forms.Button btnDeleteDatabase;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit buttonShowOpenVoucher;
        private DevExpress.XtraGrid.Columns.GridColumn colShowOpenVouchers;
        private System.Windows.Forms.Button btnOverpayed;
        private DevExpress.XtraGrid.Columns.GridColumn colOpenAmount;
        private System.Windows.Forms.Button btnDeleteOpen;
        private System.Windows.Forms.Button btnBadPayments;
        private DevExpress.XtraGrid.Columns.GridColumn colOpenVoucherID;
        private DevExpress.XtraGrid.Columns.GridColumn colBookingID;
    }
}
