/*
 * Shows a modal grid of stored voucher templates, from which the user picks or deletes one. On
 * Load, LoadTemplates binds the grid to the template list for the form type given to the
 * constructor. The select button, a double-click and Enter all run SelectTemplate, which records
 * the focused row, sets DialogResult to OK and closes the form. Callers read SelectedTemplate and
 * SelectedTemplateID afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataAccess;
using DataAccess.Buchhaltung.Buchen;

namespace Alviro.Buchhaltung.Buchen
{
	public class VoucherTemplates : Form
	{
		private VoucherTmplFormType _formType;

		/// <summary>
		/// Overwritten with the focused row on selection or deletion, so it is null if no row had
		/// focus.
		/// </summary>
		public _Voucher SelectedTemplate = new _Voucher();
		
		/// <summary>
		/// Set to the chosen template's VoucherID, or -1 when no row had focus.
		/// </summary>
		public int SelectedTemplateID;

		private System.ComponentModel.IContainer components = null;
		private Alviro.Common.Controls.DBLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraGrid.GridControl gridVouchers;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewVouchers;
		private DevExpress.XtraGrid.Columns.GridColumn colText;
		private DevExpress.XtraGrid.Columns.GridColumn colSoll;
		private DevExpress.XtraGrid.Columns.GridColumn colHaben;
		private DevExpress.XtraGrid.Columns.GridColumn colAdress;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnSelect;
		private DevExpress.XtraGrid.Columns.GridColumn colAdressStr;
		private System.Windows.Forms.Button btnLoschen;

		/// <summary>
		/// _formType keeps the enum's default value here, so LoadTemplates binds data only if that
		/// value is one of its cases.
		/// </summary>
		public VoucherTemplates()		 : base()
		{
			InitializeComponent();
		}

		public VoucherTemplates(VoucherTmplFormType formType)
			: base()
		{
			InitializeComponent();

			this._formType = formType;
		}

		private void freieBuchungTemplates_Load(object sender, EventArgs e)
		{
			LoadTemplates();
		}

		/// <summary>
		/// Any other _formType leaves the grid without a data source, so it shows no rows.
		/// </summary>
		private void LoadTemplates()
		{
			switch (_formType)
			{
				case VoucherTmplFormType.FREIEBUCHUNG:
					gridVouchers.DataSource = TemplatesLoader.GetFreiBuchungTemplates();
					break;
				case VoucherTmplFormType.VOUCHERFORM:
					gridVouchers.DataSource = TemplatesLoader.GetVoucherTemplates();
					break;
				default:
					break;
			}
		}

		private void btnSelect_Click(object sender, EventArgs e)
		{
			SelectTemplate();
		}

		private void SelectTemplate()
		{
			SelectedTemplate = (_Voucher) gridViewVouchers.GetFocusedRow();
			SelectedTemplateID = (SelectedTemplate == null ? -1 : SelectedTemplate.VoucherID);
			DialogResult = DialogResult.OK;
			Close();
		}

		private void gridViewVouchers_DoubleClick(object sender, EventArgs e)
		{
			SelectTemplate();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void btnLoschen_Click(object sender, EventArgs e)
		{
			SelectedTemplate = (_Voucher) gridViewVouchers.GetFocusedRow();
			if (SelectedTemplate != null)
			{
				// The stored template is deleted first; the grid row is then removed without
				// reloading the list.
				DataAccess.CommonVouchersManagement.DeleteTemplateVoucher(SelectedTemplate.VoucherID);
			}
			gridViewVouchers.DeleteRow(gridViewVouchers.FocusedRowHandle);
		}

		protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (msg.Msg == 0x100 || msg.Msg == 0x104) // WM_KEYDOWN oder WM_SYSKEYDOWN
			{
				switch (keyData)
				{
					// Enter and Escape act like the select and close buttons; base processing
					// still runs afterwards.
					case Keys.Return:
						SelectTemplate();
						break;

					case Keys.Escape:
						DialogResult = DialogResult.Cancel;
						Close();
						break;

				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// colSoll and colHaben bind nested AccountNum paths; colAdress is never made visible.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new Alviro.Common.Controls.DBLayoutPanel();
			this.gridVouchers = new DevExpress.XtraGrid.GridControl();
			this.gridViewVouchers = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colText = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSoll = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colHaben = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colAdressStr = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colAdress = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnLoschen = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnSelect = new System.Windows.Forms.Button();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridVouchers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewVouchers)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.44898F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 97.55102F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
			this.tableLayoutPanel1.Controls.Add(this.gridVouchers, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.960784F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 98.03922F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(793, 564);
			this.tableLayoutPanel1.TabIndex = 2;
			// 
			// gridVouchers
			// 
			this.gridVouchers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridVouchers.Location = new System.Drawing.Point(19, 13);
			this.gridVouchers.MainView = this.gridViewVouchers;
			this.gridVouchers.Name = "gridVouchers";
			this.gridVouchers.Size = new System.Drawing.Size(665, 533);
			this.gridVouchers.TabIndex = 0;
			this.gridVouchers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridViewVouchers});
			// 
			// gridViewVouchers
			// 
			this.gridViewVouchers.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(236, 232, 201);
			this.gridViewVouchers.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(236, 232, 201);
			this.gridViewVouchers.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Black;
			this.gridViewVouchers.Appearance.ColumnFilterButton.Options.UseBackColor = true;
			this.gridViewVouchers.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
			this.gridViewVouchers.Appearance.ColumnFilterButton.Options.UseForeColor = true;
			this.gridViewVouchers.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(221, 231, 234);
			this.gridViewVouchers.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(221, 231, 234);
			this.gridViewVouchers.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Black;
			this.gridViewVouchers.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
			this.gridViewVouchers.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
			this.gridViewVouchers.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
			this.gridViewVouchers.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(236, 232, 201);
			this.gridViewVouchers.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
			this.gridViewVouchers.Appearance.Empty.Options.UseBackColor = true;
			this.gridViewVouchers.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(230, 240, 241);
			this.gridViewVouchers.Appearance.EvenRow.BorderColor = System.Drawing.Color.FromArgb(230, 240, 241);
			this.gridViewVouchers.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewVouchers.Appearance.EvenRow.Options.UseBackColor = true;
			this.gridViewVouchers.Appearance.EvenRow.Options.UseBorderColor = true;
			this.gridViewVouchers.Appearance.EvenRow.Options.UseForeColor = true;
			this.gridViewVouchers.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(216, 209, 179);
			this.gridViewVouchers.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(216, 209, 179);
			this.gridViewVouchers.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
			this.gridViewVouchers.Appearance.FilterCloseButton.Options.UseBackColor = true;
			this.gridViewVouchers.Appearance.FilterCloseButton.Options.UseBorderColor = true;
			this.gridViewVouchers.Appearance.FilterCloseButton.Options.UseForeColor = true;
			this.gridViewVouchers.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(236, 232, 201);
			this.gridViewVouchers.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.White;
			this.gridViewVouchers.Appearance.FilterPanel.ForeColor = System.Drawing.Color.Black;
			this.gridViewVouchers.Appearance.FilterPanel.Options.UseBackColor = true;
			this.gridViewVouchers.Appearance.FilterPanel.Options.UseForeColor = true;
			this.gridViewVouchers.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(122, 114, 113);
			this.gridViewVouchers.Appearance.FixedLine.Options.UseBackColor = true;
			this.gridViewVouchers.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
			this.gridViewVouchers.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
			this.gridViewVouchers.Appearance.FocusedCell.Options.UseBackColor = true;
			this.gridViewVouchers.Appearance.FocusedCell.Options.UseForeColor = true;
			this.gridViewVouchers.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(200, 192, 157);
			this.gridViewVouchers.Appearance.FocusedRow.BorderColor = System.Drawing.Color.FromArgb(226, 219, 188);
			this.gridViewVouchers.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewVouchers.Appearance.FocusedRow.Options.UseBackColor = true;
			this.gridViewVouchers.Appearance.FocusedRow.Options.UseBorderColor = true;
			this.gridViewVouchers.Appearance.FocusedRow.Options.UseForeColor = true;
			this.gridViewVouchers.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(216, 209, 170);
			this.gridViewVouchers.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(216, 209, 170);
			this.gridViewVouchers.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
			this.gridViewVouchers.Appearance.FooterPanel.Options.UseBackColor = true;
			this.gridViewVouchers.Appearance.FooterPanel.Options.UseBorderColor = true;
			this.gridViewVouchers.Appearance.FooterPanel.Options.UseForeColor = true;
			this.gridViewVouchers.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(216, 209, 179);
			this.gridViewVouchers.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(216, 209, 179);
			this.gridViewVouchers.Appearance.GroupButton.Options.UseBackColor = true;
			this.gridViewVouchers.Appearance.GroupButton.Options.UseBorderColor = true;
			this.gridViewVouchers.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(236, 232, 201);
			this.gridViewVouchers.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(236, 232, 201);
			this.gridViewVouchers.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
			this.gridViewVouchers.Appearance.GroupFooter.Options.UseBackColor = true;
			this.gridViewVouchers.Appearance.GroupFooter.Options.UseBorderColor = true;
			this.gridViewVouchers.Appearance.GroupFooter.Options.UseForeColor = true;
			this.gridViewVouchers.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(246, 242, 213);
			this.gridViewVouchers.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
			this.gridViewVouchers.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
			this.gridViewVouchers.Appearance.GroupPanel.Options.UseBackColor = true;
			this.gridViewVouchers.Appearance.GroupPanel.Options.UseForeColor = true;
			this.gridViewVouchers.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(201, 206, 213);
			this.gridViewVouchers.Appearance.GroupRow.BorderColor = System.Drawing.Color.FromArgb(201, 206, 213);
			this.gridViewVouchers.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewVouchers.Appearance.GroupRow.Options.UseBackColor = true;
			this.gridViewVouchers.Appearance.GroupRow.Options.UseBorderColor = true;
			this.gridViewVouchers.Appearance.GroupRow.Options.UseForeColor = true;
			this.gridViewVouchers.Appearance.HeaderPanel.BackColor = System.Drawing.Color.White;
			this.gridViewVouchers.Appearance.HeaderPanel.BackColor2 = System.Drawing.Color.FromArgb(215, 218, 223);
			this.gridViewVouchers.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
			this.gridViewVouchers.Appearance.HeaderPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.gridViewVouchers.Appearance.HeaderPanel.Options.UseBackColor = true;
			this.gridViewVouchers.Appearance.HeaderPanel.Options.UseForeColor = true;
			this.gridViewVouchers.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(237, 230, 203);
			this.gridViewVouchers.Appearance.HideSelectionRow.BorderColor = System.Drawing.Color.FromArgb(237, 230, 203);
			this.gridViewVouchers.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewVouchers.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.gridViewVouchers.Appearance.HideSelectionRow.Options.UseBorderColor = true;
			this.gridViewVouchers.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.gridViewVouchers.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.gridViewVouchers.Appearance.HorzLine.Options.UseBackColor = true;
			this.gridViewVouchers.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
			this.gridViewVouchers.Appearance.OddRow.BorderColor = System.Drawing.Color.FromArgb(242, 244, 236);
			this.gridViewVouchers.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewVouchers.Appearance.OddRow.Options.UseBackColor = true;
			this.gridViewVouchers.Appearance.OddRow.Options.UseBorderColor = true;
			this.gridViewVouchers.Appearance.OddRow.Options.UseForeColor = true;
			this.gridViewVouchers.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(251, 252, 247);
			this.gridViewVouchers.Appearance.Preview.Font = new System.Drawing.Font("Verdana", 7.5F);
			this.gridViewVouchers.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.gridViewVouchers.Appearance.Preview.Options.UseBackColor = true;
			this.gridViewVouchers.Appearance.Preview.Options.UseFont = true;
			this.gridViewVouchers.Appearance.Preview.Options.UseForeColor = true;
			this.gridViewVouchers.Appearance.Row.BackColor = System.Drawing.Color.White;
			this.gridViewVouchers.Appearance.Row.ForeColor = System.Drawing.Color.Black;
			this.gridViewVouchers.Appearance.Row.Options.UseBackColor = true;
			this.gridViewVouchers.Appearance.Row.Options.UseForeColor = true;
			this.gridViewVouchers.Appearance.RowSeparator.BackColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.gridViewVouchers.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.White;
			this.gridViewVouchers.Appearance.RowSeparator.Options.UseBackColor = true;
			this.gridViewVouchers.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(232, 252, 210);
			this.gridViewVouchers.Appearance.SelectedRow.BorderColor = System.Drawing.Color.FromArgb(232, 252, 210);
			this.gridViewVouchers.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewVouchers.Appearance.SelectedRow.Options.UseBackColor = true;
			this.gridViewVouchers.Appearance.SelectedRow.Options.UseBorderColor = true;
			this.gridViewVouchers.Appearance.SelectedRow.Options.UseForeColor = true;
			this.gridViewVouchers.Appearance.TopNewRow.BackColor = System.Drawing.Color.White;
			this.gridViewVouchers.Appearance.TopNewRow.Options.UseBackColor = true;
			this.gridViewVouchers.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(185, 185, 185);
			this.gridViewVouchers.Appearance.VertLine.Options.UseBackColor = true;
			this.gridViewVouchers.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.gridViewVouchers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colText,
			this.colSoll,
			this.colHaben,
			this.colAdressStr,
			this.colAdress});
			this.gridViewVouchers.GridControl = this.gridVouchers;
			this.gridViewVouchers.Name = "gridViewVouchers";
			this.gridViewVouchers.OptionsBehavior.Editable = false;
			this.gridViewVouchers.OptionsCustomization.AllowColumnMoving = false;
			this.gridViewVouchers.OptionsView.ShowDetailButtons = false;
			this.gridViewVouchers.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridViewVouchers.OptionsView.ShowGroupPanel = false;
			this.gridViewVouchers.OptionsView.ShowIndicator = false;
			this.gridViewVouchers.PaintStyleName = "Flat";
			this.gridViewVouchers.DoubleClick += new System.EventHandler(this.gridViewVouchers_DoubleClick);
			// 
			// colText
			// 
			this.colText.Caption = "Buchungtext";
			this.colText.FieldName = "Text";
			this.colText.Name = "colText";
			this.colText.Visible = true;
			this.colText.VisibleIndex = 0;
			this.colText.Width = 160;
			// 
			// colSoll
			// 
			this.colSoll.AppearanceCell.Options.UseTextOptions = true;
			this.colSoll.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.colSoll.Caption = "Sollkonto";
			this.colSoll.FieldName = "SollAccount.AccountNum";
			this.colSoll.Name = "colSoll";
			this.colSoll.Visible = true;
			this.colSoll.VisibleIndex = 1;
			this.colSoll.Width = 82;
			// 
			// colHaben
			// 
			this.colHaben.AppearanceCell.Options.UseTextOptions = true;
			this.colHaben.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.colHaben.Caption = "Habenkonto";
			this.colHaben.FieldName = "HabenAccount.AccountNum";
			this.colHaben.Name = "colHaben";
			this.colHaben.Visible = true;
			this.colHaben.VisibleIndex = 2;
			this.colHaben.Width = 69;
			// 
			// colAdressStr
			// 
			this.colAdressStr.Caption = "Adresse";
			this.colAdressStr.FieldName = "CustomerAddressStr";
			this.colAdressStr.Name = "colAdressStr";
			this.colAdressStr.Visible = true;
			this.colAdressStr.VisibleIndex = 3;
			// 
			// colAdress
			// 
			this.colAdress.Caption = "Adresse";
			this.colAdress.FieldName = "CustomerAddress";
			this.colAdress.Name = "colAdress";
			this.colAdress.Width = 144;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnLoschen);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Controls.Add(this.btnSelect);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(690, 13);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(87, 533);
			this.panel1.TabIndex = 1;
			// 
			// btnLoschen
			// 
			this.btnLoschen.BackColor = System.Drawing.Color.Transparent;
			this.btnLoschen.FlatAppearance.BorderSize = 0;
			this.btnLoschen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnLoschen.Image = global::Alviro.Buchhaltung.Properties.Resources.loschen;
			this.btnLoschen.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnLoschen.Location = new System.Drawing.Point(3, 67);
			this.btnLoschen.Name = "btnLoschen";
			this.btnLoschen.Size = new System.Drawing.Size(81, 56);
			this.btnLoschen.TabIndex = 2;
			this.btnLoschen.Text = "&Löschen";
			this.btnLoschen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnLoschen.UseVisualStyleBackColor = false;
			this.btnLoschen.Click += new System.EventHandler(this.btnLoschen_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatAppearance.BorderSize = 0;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Image = global::Alviro.Buchhaltung.Properties.Resources.button_cancel;
			this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnClose.Location = new System.Drawing.Point(0, 472);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(81, 58);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "S&chliessen";
			this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnSelect
			// 
			this.btnSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSelect.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.btnSelect.FlatAppearance.BorderSize = 0;
			this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSelect.Image = global::Alviro.Buchhaltung.Properties.Resources.schreiben32;
			this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnSelect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnSelect.Location = new System.Drawing.Point(3, 3);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(81, 58);
			this.btnSelect.TabIndex = 1;
			this.btnSelect.Text = "&Wählen";
			this.btnSelect.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnSelect.UseVisualStyleBackColor = true;
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// VoucherTemplates
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(793, 564);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "VoucherTemplates";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Buchungsvorlagen";
			this.Load += new System.EventHandler(this.freieBuchungTemplates_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridVouchers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewVouchers)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
