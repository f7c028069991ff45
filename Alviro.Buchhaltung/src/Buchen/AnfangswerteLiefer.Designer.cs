using Alviro.Common.Controls;

namespace Alviro.Buchhaltung.Buchen
{
    partial class AnfangswerteLiefer
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new Alviro.Common.Controls.DBLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.gridLieferanten = new Alviro.Controls.VoucherGridControl();
            this.gvLiefenranten = new Alviro.Controls.VoucherGridView();
            this.colVoucherNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colAdress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryButtonAdress = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKonto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryButtonKonto = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colMWST = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryBetragEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colBetrag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tblHeaders = new Alviro.Common.Controls.DBLayoutPanel();
            this.lblNum = new System.Windows.Forms.Label();
            this.tlpMWST = new System.Windows.Forms.TableLayoutPanel();
            this.btnF6 = new System.Windows.Forms.Button();
            this.lblMWST = new System.Windows.Forms.Label();
            this.lblKonto = new System.Windows.Forms.Label();
            this.lblBuchungstext = new System.Windows.Forms.Label();
            this.lblDatum = new System.Windows.Forms.Label();
            this.lblAdresse = new System.Windows.Forms.Label();
            this.tblBrutto = new System.Windows.Forms.TableLayoutPanel();
            this.lblBrutto = new System.Windows.Forms.Label();
            this.btnF9 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtTotalMWST = new Alviro.Common.Controls.amountBox();
            this.txtTotalAmount = new Alviro.Common.Controls.amountBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLieferanten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLiefenranten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryDate.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryButtonAdress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryButtonKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryBetragEdit)).BeginInit();
            this.tblHeaders.SuspendLayout();
            this.tlpMWST.SuspendLayout();
            this.tblBrutto.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 202F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gridLieferanten, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tblHeaders, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(15);
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(690, 523);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(18, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(452, 51);
            this.label1.TabIndex = 1;
            this.label1.Text = "Anfangswerte Lieferanten";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gridLieferanten
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gridLieferanten, 2);
            this.gridLieferanten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLieferanten.Location = new System.Drawing.Point(18, 91);
            this.gridLieferanten.MainView = this.gvLiefenranten;
            this.gridLieferanten.Name = "gridLieferanten";
            this.gridLieferanten.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryDate,
            this.repositoryButtonAdress,
            this.repositoryButtonKonto,
            this.repositoryBetragEdit});
            this.gridLieferanten.Size = new System.Drawing.Size(654, 348);
            this.gridLieferanten.TabIndex = 3;
            this.gridLieferanten.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLiefenranten});
            // 
            // gvLiefenranten
            // 
            this.gvLiefenranten.Appearance.Empty.BorderColor = System.Drawing.Color.Gray;
            this.gvLiefenranten.Appearance.Empty.Options.UseBorderColor = true;
            this.gvLiefenranten.Appearance.Row.BorderColor = System.Drawing.Color.Gray;
            this.gvLiefenranten.Appearance.Row.Options.UseBorderColor = true;
            this.gvLiefenranten.Appearance.SelectedRow.BackColor = System.Drawing.Color.Black;
            this.gvLiefenranten.Appearance.SelectedRow.BorderColor = System.Drawing.Color.Black;
            this.gvLiefenranten.Appearance.SelectedRow.Options.UseBorderColor = true;
            this.gvLiefenranten.Appearance.VertLine.BackColor = System.Drawing.Color.DarkGray;
            this.gvLiefenranten.Appearance.VertLine.BorderColor = System.Drawing.Color.Black;
            this.gvLiefenranten.Appearance.VertLine.Options.UseBackColor = true;
            this.gvLiefenranten.Appearance.VertLine.Options.UseBorderColor = true;
            this.gvLiefenranten.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvLiefenranten.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colVoucherNum,
            this.colDate,
            this.colAdress,
            this.colText,
            this.colKonto,
            this.colMWST,
            this.colBetrag});
            this.gvLiefenranten.GridControl = this.gridLieferanten;
            this.gvLiefenranten.Name = "gvLiefenranten";
            this.gvLiefenranten.OptionsView.ShowColumnHeaders = false;
            this.gvLiefenranten.OptionsView.ShowDetailButtons = false;
            this.gvLiefenranten.OptionsView.ShowGroupPanel = false;
            this.gvLiefenranten.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvLiefenranten.OptionsView.ShowIndicator = false;
            this.gvLiefenranten.HiddenEditor += new System.EventHandler(this.gvLiefenranten_HiddenEditor);
            this.gvLiefenranten.ShownEditor += new System.EventHandler(this.gvLiefenranten_ShownEditor);
            this.gvLiefenranten.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvKunden_FocusedRowChanged);
            this.gvLiefenranten.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvKunden_CellValueChanged);
            this.gvLiefenranten.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvLiefenranten_KeyDown);
            this.gvLiefenranten.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gvLiefenranten_KeyUp);
            // 
            // colVoucherNum
            // 
            this.colVoucherNum.AppearanceCell.Options.UseTextOptions = true;
            this.colVoucherNum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colVoucherNum.Caption = "Nr.";
            this.colVoucherNum.FieldName = "VoucherNum";
            this.colVoucherNum.Name = "colVoucherNum";
            this.colVoucherNum.OptionsColumn.AllowEdit = false;
            this.colVoucherNum.Visible = true;
            this.colVoucherNum.VisibleIndex = 0;
            // 
            // colDate
            // 
            this.colDate.Caption = "Datum";
            this.colDate.ColumnEdit = this.repositoryDate;
            this.colDate.DisplayFormat.FormatString = "d";
            this.colDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDate.FieldName = "VoucherDate";
            this.colDate.Name = "colDate";
            this.colDate.OptionsColumn.AllowEdit = false;
            this.colDate.Visible = true;
            this.colDate.VisibleIndex = 1;
            this.colDate.Width = 79;
            // 
            // repositoryDate
            // 
            this.repositoryDate.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryDate.AutoHeight = false;
            this.repositoryDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryDate.HideSelection = false;
            this.repositoryDate.Name = "repositoryDate";
            this.repositoryDate.NullDate = new System.DateTime(2010, 6, 15, 4, 55, 14, 0);
            this.repositoryDate.NullText = "15.06.2010";
            this.repositoryDate.NullValuePrompt = "15.06.2010";
            this.repositoryDate.NullValuePromptShowForEmptyValue = true;
            this.repositoryDate.ValidateOnEnterKey = true;
            // 
            // repositoryDate.VistaTimeProperties
            // 
            this.repositoryDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryDate.DateTimeChanged += new System.EventHandler(this.repositoryDate_DateTimeChanged);
            // 
            // colAdress
            // 
            this.colAdress.Caption = "Adresse";
            this.colAdress.ColumnEdit = this.repositoryButtonAdress;
            this.colAdress.FieldName = "Address";
            this.colAdress.Name = "colAdress";
            this.colAdress.OptionsColumn.ShowInExpressionEditor = false;
            this.colAdress.Visible = true;
            this.colAdress.VisibleIndex = 2;
            this.colAdress.Width = 153;
            // 
            // repositoryButtonAdress
            // 
            this.repositoryButtonAdress.AutoHeight = false;
            this.repositoryButtonAdress.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryButtonAdress.Name = "repositoryButtonAdress";
            this.repositoryButtonAdress.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryButtonAdress.Click += new System.EventHandler(this.repositoryButtonAdress_Click);
            // 
            // colText
            // 
            this.colText.Caption = "Buchungtext";
            this.colText.FieldName = "VoucherText";
            this.colText.Name = "colText";
            this.colText.Visible = true;
            this.colText.VisibleIndex = 3;
            this.colText.Width = 146;
            // 
            // colKonto
            // 
            this.colKonto.Caption = "Konto";
            this.colKonto.ColumnEdit = this.repositoryButtonKonto;
            this.colKonto.FieldName = "InitialAccount";
            this.colKonto.Name = "colKonto";
            this.colKonto.Visible = true;
            this.colKonto.VisibleIndex = 4;
            this.colKonto.Width = 137;
            // 
            // repositoryButtonKonto
            // 
            this.repositoryButtonKonto.AutoHeight = false;
            this.repositoryButtonKonto.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryButtonKonto.Name = "repositoryButtonKonto";
            this.repositoryButtonKonto.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryButtonKonto_ButtonClick);
            this.repositoryButtonKonto.Click += new System.EventHandler(this.repositoryButtonKonto_Click);
            // 
            // colMWST
            // 
            this.colMWST.AppearanceCell.Options.UseTextOptions = true;
            this.colMWST.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMWST.Caption = "MWSTPercent";
            this.colMWST.ColumnEdit = this.repositoryBetragEdit;
            this.colMWST.DisplayFormat.FormatString = "n";
            this.colMWST.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMWST.FieldName = "MWSTPercent";
            this.colMWST.Name = "colMWST";
            this.colMWST.OptionsColumn.AllowEdit = false;
            this.colMWST.Visible = true;
            this.colMWST.VisibleIndex = 5;
            this.colMWST.Width = 69;
            // 
            // repositoryBetragEdit
            // 
            this.repositoryBetragEdit.AutoHeight = false;
            this.repositoryBetragEdit.DisplayFormat.FormatString = "N2";
            this.repositoryBetragEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryBetragEdit.EditFormat.FormatString = "N2";
            this.repositoryBetragEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryBetragEdit.Mask.EditMask = "n2";
            this.repositoryBetragEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryBetragEdit.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryBetragEdit.Name = "repositoryBetragEdit";
            this.repositoryBetragEdit.NullText = "0.00";
            this.repositoryBetragEdit.NullValuePrompt = "0.00";
            this.repositoryBetragEdit.NullValuePromptShowForEmptyValue = true;
            this.repositoryBetragEdit.Validating += new System.ComponentModel.CancelEventHandler(this.repositoryBetragEdit_Validating);
            // 
            // colBetrag
            // 
            this.colBetrag.AppearanceCell.Options.UseTextOptions = true;
            this.colBetrag.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colBetrag.Caption = "TotalAmount";
            this.colBetrag.ColumnEdit = this.repositoryBetragEdit;
            this.colBetrag.DisplayFormat.FormatString = "N2";
            this.colBetrag.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBetrag.FieldName = "TotalAmount";
            this.colBetrag.Name = "colBetrag";
            this.colBetrag.Visible = true;
            this.colBetrag.VisibleIndex = 6;
            this.colBetrag.Width = 87;
            // 
            // tblHeaders
            // 
            this.tblHeaders.ColumnCount = 7;
            this.tableLayoutPanel1.SetColumnSpan(this.tblHeaders, 2);
            this.tblHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.05362F));
            this.tblHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.58981F));
            this.tblHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.50938F));
            this.tblHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.57104F));
            this.tblHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.36461F));
            this.tblHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.24933F));
            this.tblHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.6622F));
            this.tblHeaders.Controls.Add(this.lblNum, 0, 0);
            this.tblHeaders.Controls.Add(this.tlpMWST, 5, 0);
            this.tblHeaders.Controls.Add(this.lblKonto, 4, 0);
            this.tblHeaders.Controls.Add(this.lblBuchungstext, 3, 0);
            this.tblHeaders.Controls.Add(this.lblDatum, 1, 0);
            this.tblHeaders.Controls.Add(this.lblAdresse, 2, 0);
            this.tblHeaders.Controls.Add(this.tblBrutto, 6, 0);
            this.tblHeaders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblHeaders.Location = new System.Drawing.Point(15, 66);
            this.tblHeaders.Margin = new System.Windows.Forms.Padding(0);
            this.tblHeaders.Name = "tblHeaders";
            this.tblHeaders.RowCount = 1;
            this.tblHeaders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblHeaders.Size = new System.Drawing.Size(660, 21);
            this.tblHeaders.TabIndex = 4;
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.BackColor = System.Drawing.Color.Transparent;
            this.lblNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNum.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblNum.Location = new System.Drawing.Point(3, 0);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(60, 21);
            this.lblNum.TabIndex = 9;
            this.lblNum.Text = "Nr.";
            this.lblNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpMWST
            // 
            this.tlpMWST.ColumnCount = 2;
            this.tlpMWST.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMWST.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpMWST.Controls.Add(this.btnF6, 1, 0);
            this.tlpMWST.Controls.Add(this.lblMWST, 0, 0);
            this.tlpMWST.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMWST.Location = new System.Drawing.Point(520, 0);
            this.tlpMWST.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMWST.Name = "tlpMWST";
            this.tlpMWST.RowCount = 1;
            this.tlpMWST.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMWST.Size = new System.Drawing.Size(61, 21);
            this.tlpMWST.TabIndex = 6;
            // 
            // btnF6
            // 
            this.btnF6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnF6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnF6.Location = new System.Drawing.Point(39, 0);
            this.btnF6.Margin = new System.Windows.Forms.Padding(0);
            this.btnF6.Name = "btnF6";
            this.btnF6.Size = new System.Drawing.Size(22, 21);
            this.btnF6.TabIndex = 1;
            this.btnF6.Text = "F6";
            this.btnF6.UseVisualStyleBackColor = true;
            this.btnF6.Click += new System.EventHandler(this.HotKeyClick);
            // 
            // lblMWST
            // 
            this.lblMWST.AutoSize = true;
            this.lblMWST.BackColor = System.Drawing.Color.Transparent;
            this.lblMWST.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMWST.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblMWST.Location = new System.Drawing.Point(0, 0);
            this.lblMWST.Margin = new System.Windows.Forms.Padding(0);
            this.lblMWST.Name = "lblMWST";
            this.lblMWST.Size = new System.Drawing.Size(39, 21);
            this.lblMWST.TabIndex = 2;
            this.lblMWST.Text = "MWST";
            this.lblMWST.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKonto
            // 
            this.lblKonto.AutoSize = true;
            this.lblKonto.BackColor = System.Drawing.Color.Transparent;
            this.lblKonto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblKonto.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblKonto.Location = new System.Drawing.Point(402, 0);
            this.lblKonto.Name = "lblKonto";
            this.lblKonto.Size = new System.Drawing.Size(115, 21);
            this.lblKonto.TabIndex = 7;
            this.lblKonto.Text = "Konto";
            this.lblKonto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBuchungstext
            // 
            this.lblBuchungstext.AutoSize = true;
            this.lblBuchungstext.BackColor = System.Drawing.Color.Transparent;
            this.lblBuchungstext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBuchungstext.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblBuchungstext.Location = new System.Drawing.Point(273, 0);
            this.lblBuchungstext.Name = "lblBuchungstext";
            this.lblBuchungstext.Size = new System.Drawing.Size(123, 21);
            this.lblBuchungstext.TabIndex = 8;
            this.lblBuchungstext.Text = "Buchungstext";
            this.lblBuchungstext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDatum
            // 
            this.lblDatum.AutoSize = true;
            this.lblDatum.BackColor = System.Drawing.Color.Transparent;
            this.lblDatum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDatum.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblDatum.Location = new System.Drawing.Point(69, 0);
            this.lblDatum.Name = "lblDatum";
            this.lblDatum.Size = new System.Drawing.Size(63, 21);
            this.lblDatum.TabIndex = 6;
            this.lblDatum.Text = "Datum";
            this.lblDatum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAdresse
            // 
            this.lblAdresse.AutoSize = true;
            this.lblAdresse.BackColor = System.Drawing.Color.Transparent;
            this.lblAdresse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAdresse.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblAdresse.Location = new System.Drawing.Point(138, 0);
            this.lblAdresse.Name = "lblAdresse";
            this.lblAdresse.Size = new System.Drawing.Size(129, 21);
            this.lblAdresse.TabIndex = 5;
            this.lblAdresse.Text = "Adresse";
            this.lblAdresse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tblBrutto
            // 
            this.tblBrutto.ColumnCount = 2;
            this.tblBrutto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBrutto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tblBrutto.Controls.Add(this.lblBrutto, 0, 0);
            this.tblBrutto.Controls.Add(this.btnF9, 1, 0);
            this.tblBrutto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBrutto.Location = new System.Drawing.Point(581, 0);
            this.tblBrutto.Margin = new System.Windows.Forms.Padding(0);
            this.tblBrutto.Name = "tblBrutto";
            this.tblBrutto.RowCount = 1;
            this.tblBrutto.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBrutto.Size = new System.Drawing.Size(79, 21);
            this.tblBrutto.TabIndex = 7;
            // 
            // lblBrutto
            // 
            this.lblBrutto.AutoSize = true;
            this.lblBrutto.BackColor = System.Drawing.Color.Transparent;
            this.lblBrutto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBrutto.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblBrutto.Location = new System.Drawing.Point(3, 0);
            this.lblBrutto.Name = "lblBrutto";
            this.lblBrutto.Size = new System.Drawing.Size(51, 21);
            this.lblBrutto.TabIndex = 9;
            this.lblBrutto.Tag = "Current";
            this.lblBrutto.Text = "Brutto";
            this.lblBrutto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnF9
            // 
            this.btnF9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnF9.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnF9.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnF9.Location = new System.Drawing.Point(57, 0);
            this.btnF9.Margin = new System.Windows.Forms.Padding(0);
            this.btnF9.Name = "btnF9";
            this.btnF9.Size = new System.Drawing.Size(22, 21);
            this.btnF9.TabIndex = 1;
            this.btnF9.Text = "F9";
            this.btnF9.UseVisualStyleBackColor = true;
            this.btnF9.Click += new System.EventHandler(this.BruttoKeyClick);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.tableLayoutPanel1.SetColumnSpan(this.panel2, 2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(18, 445);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(654, 1);
            this.panel2.TabIndex = 5;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtTotalMWST);
            this.panel3.Controls.Add(this.txtTotalAmount);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Location = new System.Drawing.Point(476, 446);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(196, 59);
            this.panel3.TabIndex = 6;
            // 
            // txtTotalMWST
            // 
            this.txtTotalMWST.Amount = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txtTotalMWST.IsReadOnly = true;
            this.txtTotalMWST.Location = new System.Drawing.Point(84, 31);
            this.txtTotalMWST.Name = "txtTotalMWST";
            this.txtTotalMWST.Size = new System.Drawing.Size(107, 22);
            this.txtTotalMWST.TabIndex = 5;
            // 
            // txtTotalAmount
            // 
            this.txtTotalAmount.Amount = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txtTotalAmount.IsReadOnly = true;
            this.txtTotalAmount.Location = new System.Drawing.Point(84, 6);
            this.txtTotalAmount.Name = "txtTotalAmount";
            this.txtTotalAmount.Size = new System.Drawing.Size(107, 22);
            this.txtTotalAmount.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label8.Location = new System.Drawing.Point(5, 34);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Steueranteil";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label7.Location = new System.Drawing.Point(5, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Gesamtbetrag";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Black;
            this.tableLayoutPanel1.SetColumnSpan(this.panel4, 2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(18, 90);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(654, 1);
            this.panel4.TabIndex = 7;
            // 
            // AnfangswerteLiefer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AnfangswerteLiefer";
            this.Size = new System.Drawing.Size(690, 523);
            this.Load += new System.EventHandler(this.AnfangswerteLiefer_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLieferanten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLiefenranten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryButtonAdress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryButtonKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryBetragEdit)).EndInit();
            this.tblHeaders.ResumeLayout(false);
            this.tblHeaders.PerformLayout();
            this.tlpMWST.ResumeLayout(false);
            this.tlpMWST.PerformLayout();
            this.tblBrutto.ResumeLayout(false);
            this.tblBrutto.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private DBLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private Alviro.Controls.VoucherGridControl gridLieferanten;
        private Alviro.Controls.VoucherGridView gvLiefenranten;
        private DevExpress.XtraGrid.Columns.GridColumn colDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryDate;
        private DevExpress.XtraGrid.Columns.GridColumn colAdress;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryButtonAdress;
        private DevExpress.XtraGrid.Columns.GridColumn colText;
        private DevExpress.XtraGrid.Columns.GridColumn colKonto;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryButtonKonto;
        private DevExpress.XtraGrid.Columns.GridColumn colMWST;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryBetragEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colBetrag;
        private DBLayoutPanel tblHeaders;
        private System.Windows.Forms.Label lblBrutto;
        private System.Windows.Forms.Button btnF9;
        private System.Windows.Forms.Label lblKonto;
        private System.Windows.Forms.Label lblBuchungstext;
        private System.Windows.Forms.Label lblDatum;
        private System.Windows.Forms.Label lblAdresse;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private amountBox txtTotalMWST;
        private amountBox txtTotalAmount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TableLayoutPanel tblBrutto;
        private DevExpress.XtraGrid.Columns.GridColumn colVoucherNum;
        private System.Windows.Forms.Label lblNum;
        private System.Windows.Forms.TableLayoutPanel tlpMWST;
        private System.Windows.Forms.Button btnF6;
        private System.Windows.Forms.Label lblMWST;
    }
}
