namespace Alviro.Buchhaltung.Auswertungen
{
    partial class MWST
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MWST));
            this.mainTable = new Alviro.Common.Controls.DBLayoutPanel();
            this.contentHolder = new System.Windows.Forms.Panel();
            this.tblReports = new System.Windows.Forms.TableLayoutPanel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panelAdmin = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnSaveCodes = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.listCodes = new System.Windows.Forms.CheckedListBox();
            this.cmbZiffers = new System.Windows.Forms.ComboBox();
            this.btnOpenPeriod = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOpenYear = new System.Windows.Forms.Button();
            this.tblButtons = new Alviro.Common.Controls.CustomizablePanel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new Alviro.Common.Controls.DBLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbForms = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtYearPeriod = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pnlYearPeriods = new System.Windows.Forms.Panel();
            this.rdbSemestr3 = new System.Windows.Forms.RadioButton();
            this.rdbQuartal5 = new System.Windows.Forms.RadioButton();
            this.rdbKalendarYear = new System.Windows.Forms.RadioButton();
            this.rdbSemestr2 = new System.Windows.Forms.RadioButton();
            this.rdbFiscalYear = new System.Windows.Forms.RadioButton();
            this.rdbQuartal1 = new System.Windows.Forms.RadioButton();
            this.rdbSemestr1 = new System.Windows.Forms.RadioButton();
            this.rdbQuartal3 = new System.Windows.Forms.RadioButton();
            this.rdbQuartal4 = new System.Windows.Forms.RadioButton();
            this.rdbQuartal2 = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel3 = new Alviro.Common.Controls.DBLayoutPanel();
            this.btnKontrolliste = new System.Windows.Forms.Button();
            this.tableLayoutPanel4 = new Alviro.Common.Controls.DBLayoutPanel();
            this.gbPrintSettings = new System.Windows.Forms.GroupBox();
            this.rdbDefinitiv = new System.Windows.Forms.RadioButton();
            this.rdbProvisorish = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rdbNetto = new System.Windows.Forms.RadioButton();
            this.rdbBrutto = new System.Windows.Forms.RadioButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.mainTable.SuspendLayout();
            this.contentHolder.SuspendLayout();
            this.tblReports.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelAdmin.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlYearPeriods.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.gbPrintSettings.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTable
            // 
            this.mainTable.ColumnCount = 4;
            this.mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 452F));
            this.mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 452F));
            this.mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTable.Controls.Add(this.contentHolder, 1, 0);
            this.mainTable.Controls.Add(this.panelAdmin, 0, 0);
            this.mainTable.Controls.Add(this.tblButtons, 2, 0);
            this.mainTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTable.Location = new System.Drawing.Point(0, 0);
            this.mainTable.Margin = new System.Windows.Forms.Padding(6);
            this.mainTable.MinimumSize = new System.Drawing.Size(2040, 1096);
            this.mainTable.Name = "mainTable";
            this.mainTable.RowCount = 2;
            this.mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.mainTable.Size = new System.Drawing.Size(2040, 1413);
            this.mainTable.TabIndex = 3;
            // 
            // contentHolder
            // 
            this.contentHolder.Controls.Add(this.tblReports);
            this.contentHolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentHolder.Location = new System.Drawing.Point(472, 6);
            this.contentHolder.Margin = new System.Windows.Forms.Padding(20, 6, 0, 6);
            this.contentHolder.Name = "contentHolder";
            this.contentHolder.Size = new System.Drawing.Size(1076, 1363);
            this.contentHolder.TabIndex = 2;
            // 
            // tblReports
            // 
            this.tblReports.BackColor = System.Drawing.Color.Transparent;
            this.tblReports.ColumnCount = 3;
            this.tblReports.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblReports.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblReports.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblReports.Controls.Add(this.panel9, 2, 0);
            this.tblReports.Controls.Add(this.reportViewer, 1, 1);
            this.tblReports.Controls.Add(this.panel2, 0, 0);
            this.tblReports.Controls.Add(this.panel3, 1, 0);
            this.tblReports.Controls.Add(this.panel4, 1, 2);
            this.tblReports.Controls.Add(this.panel5, 2, 1);
            this.tblReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblReports.Location = new System.Drawing.Point(0, 0);
            this.tblReports.Margin = new System.Windows.Forms.Padding(6);
            this.tblReports.Name = "tblReports";
            this.tblReports.RowCount = 3;
            this.tblReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tblReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblReports.Size = new System.Drawing.Size(1076, 1363);
            this.tblReports.TabIndex = 1;
            // 
            // panel9
            // 
            this.panel9.BackgroundImage = global::Alviro.Buchhaltung.Properties.Resources.mwstTopRight;
            this.panel9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel9.Location = new System.Drawing.Point(1036, 2);
            this.panel9.Margin = new System.Windows.Forms.Padding(0, 2, 4, 0);
            this.panel9.Name = "panel9";
            this.panel9.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panel9.Size = new System.Drawing.Size(36, 60);
            this.panel9.TabIndex = 7;
            // 
            // reportViewer
            // 
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer.DocumentMapWidth = 18;
            this.reportViewer.Location = new System.Drawing.Point(80, 62);
            this.reportViewer.Margin = new System.Windows.Forms.Padding(0);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(956, 1263);
            this.reportViewer.TabIndex = 2;
            this.reportViewer.Print += new Microsoft.Reporting.WinForms.ReportPrintEventHandler(this.reportViewer_Print);
            this.reportViewer.PrintingBegin += new Microsoft.Reporting.WinForms.ReportPrintEventHandler(this.reportViewer_PrintingBegin);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::Alviro.Buchhaltung.Properties.Resources.mwstZip;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.tblReports.SetRowSpan(this.panel2, 3);
            this.panel2.Size = new System.Drawing.Size(80, 1363);
            this.panel2.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::Alviro.Buchhaltung.Properties.Resources.mwstTop;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Controls.Add(this.label4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(80, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(956, 62);
            this.panel3.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(18, 12);
            this.label4.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(235, 37);
            this.label4.TabIndex = 1;
            this.label4.Text = "MWST Normal";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = global::Alviro.Buchhaltung.Properties.Resources.mwstBottom;
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(80, 1325);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(956, 38);
            this.panel4.TabIndex = 5;
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = global::Alviro.Buchhaltung.Properties.Resources.mwstRight;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(1036, 62);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.tblReports.SetRowSpan(this.panel5, 2);
            this.panel5.Size = new System.Drawing.Size(40, 1301);
            this.panel5.TabIndex = 6;
            // 
            // panelAdmin
            // 
            this.panelAdmin.BackColor = System.Drawing.Color.White;
            this.panelAdmin.BackgroundImage = global::Alviro.Buchhaltung.Properties.Resources.buttons_bg_left;
            this.panelAdmin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelAdmin.Controls.Add(this.button1);
            this.panelAdmin.Controls.Add(this.btnSaveCodes);
            this.panelAdmin.Controls.Add(this.label5);
            this.panelAdmin.Controls.Add(this.label3);
            this.panelAdmin.Controls.Add(this.listCodes);
            this.panelAdmin.Controls.Add(this.cmbZiffers);
            this.panelAdmin.Controls.Add(this.btnOpenPeriod);
            this.panelAdmin.Controls.Add(this.label2);
            this.panelAdmin.Controls.Add(this.btnOpenYear);
            this.panelAdmin.Location = new System.Drawing.Point(20, 38);
            this.panelAdmin.Margin = new System.Windows.Forms.Padding(20, 38, 0, 0);
            this.panelAdmin.Name = "panelAdmin";
            this.panelAdmin.Size = new System.Drawing.Size(430, 885);
            this.panelAdmin.TabIndex = 21;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = global::Alviro.Buchhaltung.Properties.Resources.kontrolliste;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button1.Location = new System.Drawing.Point(136, 748);
            this.button1.Margin = new System.Windows.Forms.Padding(6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(142, 108);
            this.button1.TabIndex = 17;
            this.button1.Tag = "Kontrolliste.rdlc";
            this.button1.Text = "&Kontrolliste";
            this.button1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnSaveCodes
            // 
            this.btnSaveCodes.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveCodes.FlatAppearance.BorderSize = 0;
            this.btnSaveCodes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveCodes.Image = global::Alviro.Buchhaltung.Properties.Resources.Save;
            this.btnSaveCodes.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSaveCodes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSaveCodes.Location = new System.Drawing.Point(14, 596);
            this.btnSaveCodes.Margin = new System.Windows.Forms.Padding(6);
            this.btnSaveCodes.Name = "btnSaveCodes";
            this.btnSaveCodes.Size = new System.Drawing.Size(128, 140);
            this.btnSaveCodes.TabIndex = 16;
            this.btnSaveCodes.Text = "Codes Speichern";
            this.btnSaveCodes.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSaveCodes.UseVisualStyleBackColor = false;
            this.btnSaveCodes.Click += new System.EventHandler(this.btnSaveCodes_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(8, 142);
            this.label5.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 25);
            this.label5.TabIndex = 15;
            this.label5.Text = "Codes";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(10, 60);
            this.label3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 25);
            this.label3.TabIndex = 14;
            this.label3.Text = "Ziffers";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listCodes
            // 
            this.listCodes.FormattingEnabled = true;
            this.listCodes.Location = new System.Drawing.Point(12, 173);
            this.listCodes.Margin = new System.Windows.Forms.Padding(6);
            this.listCodes.Name = "listCodes";
            this.listCodes.Size = new System.Drawing.Size(404, 394);
            this.listCodes.TabIndex = 13;
            this.listCodes.SelectedIndexChanged += new System.EventHandler(this.listCodes_SelectedIndexChanged_1);
            // 
            // cmbZiffers
            // 
            this.cmbZiffers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZiffers.FormattingEnabled = true;
            this.cmbZiffers.Location = new System.Drawing.Point(12, 90);
            this.cmbZiffers.Margin = new System.Windows.Forms.Padding(6);
            this.cmbZiffers.Name = "cmbZiffers";
            this.cmbZiffers.Size = new System.Drawing.Size(124, 33);
            this.cmbZiffers.TabIndex = 12;
            this.cmbZiffers.SelectedIndexChanged += new System.EventHandler(this.cmbZiffers_SelectedIndexChanged_1);
            // 
            // btnOpenPeriod
            // 
            this.btnOpenPeriod.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenPeriod.FlatAppearance.BorderSize = 0;
            this.btnOpenPeriod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenPeriod.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenPeriod.Image")));
            this.btnOpenPeriod.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOpenPeriod.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOpenPeriod.Location = new System.Drawing.Point(290, 596);
            this.btnOpenPeriod.Margin = new System.Windows.Forms.Padding(6);
            this.btnOpenPeriod.Name = "btnOpenPeriod";
            this.btnOpenPeriod.Size = new System.Drawing.Size(130, 140);
            this.btnOpenPeriod.TabIndex = 11;
            this.btnOpenPeriod.Text = "Open Period";
            this.btnOpenPeriod.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOpenPeriod.UseVisualStyleBackColor = false;
            this.btnOpenPeriod.Click += new System.EventHandler(this.btnOpenPeriod_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label2.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(148, 13);
            this.label2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(134, 26);
            this.label2.TabIndex = 10;
            this.label2.Text = "Admin panel";
            // 
            // btnOpenYear
            // 
            this.btnOpenYear.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenYear.FlatAppearance.BorderSize = 0;
            this.btnOpenYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenYear.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenYear.Image")));
            this.btnOpenYear.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOpenYear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOpenYear.Location = new System.Drawing.Point(154, 596);
            this.btnOpenYear.Margin = new System.Windows.Forms.Padding(6);
            this.btnOpenYear.Name = "btnOpenYear";
            this.btnOpenYear.Size = new System.Drawing.Size(124, 140);
            this.btnOpenYear.TabIndex = 3;
            this.btnOpenYear.Text = "Open Year";
            this.btnOpenYear.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOpenYear.UseVisualStyleBackColor = false;
            this.btnOpenYear.Click += new System.EventHandler(this.btnOpenYear_Click);
            // 
            // tblButtons
            // 
            this.tblButtons.BackColor = System.Drawing.Color.White;
            this.tblButtons.BackgroundDrawStyle = Alviro.Common.Controls.FillStyle.None;
            this.tblButtons.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.tblButtons.BorderHeight = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.tblButtons.Caption = "";
            this.tblButtons.CaptionHorisontalPadding = 4;
            this.tblButtons.CaptionVerticalPadding = 8;
            this.tblButtons.Controls.Add(this.groupBox3);
            this.tblButtons.CornersRadius = new System.Windows.Forms.Padding(0, 0, 12, 12);
            this.tblButtons.EndGradient = System.Drawing.Color.WhiteSmoke;
            this.tblButtons.GradientAngle = 67F;
            this.tblButtons.Location = new System.Drawing.Point(1548, 40);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0, 40, 0, 6);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.PanelHeight = 1299;
            this.tblButtons.PanelWidth = 452;
            this.tblButtons.Size = new System.Drawing.Size(452, 1299);
            this.tblButtons.StartGradient = System.Drawing.Color.White;
            this.tblButtons.TabIndex = 20;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.White;
            this.groupBox3.Controls.Add(this.tableLayoutPanel1);
            this.groupBox3.Location = new System.Drawing.Point(6, 11);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(6);
            this.groupBox3.Size = new System.Drawing.Size(432, 1205);
            this.groupBox3.TabIndex = 19;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "MWST Abrechnung";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbForms, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 30);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 404F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 137F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 204F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(420, 1169);
            this.tableLayoutPanel1.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(6, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(408, 44);
            this.label1.TabIndex = 1;
            this.label1.Text = "Formulare";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbForms
            // 
            this.cmbForms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbForms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbForms.FormattingEnabled = true;
            this.cmbForms.Location = new System.Drawing.Point(6, 50);
            this.cmbForms.Margin = new System.Windows.Forms.Padding(6);
            this.cmbForms.Name = "cmbForms";
            this.cmbForms.Size = new System.Drawing.Size(408, 33);
            this.cmbForms.TabIndex = 1;
            this.cmbForms.SelectedIndexChanged += new System.EventHandler(this.cmbForms_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.pnlYearPeriods);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(6, 102);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(6);
            this.groupBox1.Size = new System.Drawing.Size(408, 392);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Periode des Geschäftsjahres";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtYearPeriod);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Location = new System.Drawing.Point(8, 281);
            this.panel1.Margin = new System.Windows.Forms.Padding(6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 94);
            this.panel1.TabIndex = 2;
            // 
            // txtYearPeriod
            // 
            this.txtYearPeriod.BackColor = System.Drawing.Color.White;
            this.txtYearPeriod.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtYearPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.txtYearPeriod.ForeColor = System.Drawing.Color.Chocolate;
            this.txtYearPeriod.Location = new System.Drawing.Point(2, 8);
            this.txtYearPeriod.Margin = new System.Windows.Forms.Padding(6);
            this.txtYearPeriod.Name = "txtYearPeriod";
            this.txtYearPeriod.Size = new System.Drawing.Size(404, 25);
            this.txtYearPeriod.TabIndex = 22;
            this.txtYearPeriod.Text = "Year Period";
            this.txtYearPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(30, 37);
            this.textBox1.Margin = new System.Windows.Forms.Padding(6);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(350, 58);
            this.textBox1.TabIndex = 21;
            this.textBox1.Text = "Zeitraum enthält auch alle älteren, noch nicht abgerechneten Belege.";
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlYearPeriods
            // 
            this.pnlYearPeriods.Controls.Add(this.rdbSemestr3);
            this.pnlYearPeriods.Controls.Add(this.rdbQuartal5);
            this.pnlYearPeriods.Controls.Add(this.rdbKalendarYear);
            this.pnlYearPeriods.Controls.Add(this.rdbSemestr2);
            this.pnlYearPeriods.Controls.Add(this.rdbFiscalYear);
            this.pnlYearPeriods.Controls.Add(this.rdbQuartal1);
            this.pnlYearPeriods.Controls.Add(this.rdbSemestr1);
            this.pnlYearPeriods.Controls.Add(this.rdbQuartal3);
            this.pnlYearPeriods.Controls.Add(this.rdbQuartal4);
            this.pnlYearPeriods.Controls.Add(this.rdbQuartal2);
            this.pnlYearPeriods.Location = new System.Drawing.Point(14, 33);
            this.pnlYearPeriods.Margin = new System.Windows.Forms.Padding(6);
            this.pnlYearPeriods.Name = "pnlYearPeriods";
            this.pnlYearPeriods.Size = new System.Drawing.Size(394, 229);
            this.pnlYearPeriods.TabIndex = 1;
            // 
            // rdbSemestr3
            // 
            this.rdbSemestr3.AutoSize = true;
            this.rdbSemestr3.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdbSemestr3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbSemestr3.Location = new System.Drawing.Point(208, 94);
            this.rdbSemestr3.Margin = new System.Windows.Forms.Padding(6);
            this.rdbSemestr3.Name = "rdbSemestr3";
            this.rdbSemestr3.Size = new System.Drawing.Size(180, 29);
            this.rdbSemestr3.TabIndex = 8;
            this.rdbSemestr3.Tag = "12,1";
            this.rdbSemestr3.Text = "3. Jahresende";
            this.rdbSemestr3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdbSemestr3.UseVisualStyleBackColor = true;
            // 
            // rdbQuartal5
            // 
            this.rdbQuartal5.AutoSize = true;
            this.rdbQuartal5.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdbQuartal5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbQuartal5.Location = new System.Drawing.Point(6, 183);
            this.rdbQuartal5.Margin = new System.Windows.Forms.Padding(6);
            this.rdbQuartal5.Name = "rdbQuartal5";
            this.rdbQuartal5.Size = new System.Drawing.Size(180, 29);
            this.rdbQuartal5.TabIndex = 5;
            this.rdbQuartal5.Tag = "12,1";
            this.rdbQuartal5.Text = "5. Jahresende";
            this.rdbQuartal5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdbQuartal5.UseVisualStyleBackColor = true;
            // 
            // rdbKalendarYear
            // 
            this.rdbKalendarYear.AutoSize = true;
            this.rdbKalendarYear.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdbKalendarYear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbKalendarYear.Location = new System.Drawing.Point(208, 183);
            this.rdbKalendarYear.Margin = new System.Windows.Forms.Padding(6);
            this.rdbKalendarYear.Name = "rdbKalendarYear";
            this.rdbKalendarYear.Size = new System.Drawing.Size(165, 29);
            this.rdbKalendarYear.TabIndex = 10;
            this.rdbKalendarYear.Tag = "";
            this.rdbKalendarYear.Text = "Kalenderjahr";
            this.rdbKalendarYear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdbKalendarYear.UseVisualStyleBackColor = true;
            // 
            // rdbSemestr2
            // 
            this.rdbSemestr2.AutoSize = true;
            this.rdbSemestr2.Enabled = false;
            this.rdbSemestr2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdbSemestr2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbSemestr2.Location = new System.Drawing.Point(208, 50);
            this.rdbSemestr2.Margin = new System.Windows.Forms.Padding(6);
            this.rdbSemestr2.Name = "rdbSemestr2";
            this.rdbSemestr2.Size = new System.Drawing.Size(158, 29);
            this.rdbSemestr2.TabIndex = 7;
            this.rdbSemestr2.Tag = "7,6";
            this.rdbSemestr2.Text = "2. Semester";
            this.rdbSemestr2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdbSemestr2.UseVisualStyleBackColor = true;
            // 
            // rdbFiscalYear
            // 
            this.rdbFiscalYear.AutoSize = true;
            this.rdbFiscalYear.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdbFiscalYear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbFiscalYear.Location = new System.Drawing.Point(208, 138);
            this.rdbFiscalYear.Margin = new System.Windows.Forms.Padding(6);
            this.rdbFiscalYear.Name = "rdbFiscalYear";
            this.rdbFiscalYear.Size = new System.Drawing.Size(176, 29);
            this.rdbFiscalYear.TabIndex = 9;
            this.rdbFiscalYear.Tag = "1,12";
            this.rdbFiscalYear.Text = "Geschäftsjahr";
            this.rdbFiscalYear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdbFiscalYear.UseVisualStyleBackColor = true;
            this.rdbFiscalYear.Visible = false;
            // 
            // rdbQuartal1
            // 
            this.rdbQuartal1.AutoSize = true;
            this.rdbQuartal1.Checked = true;
            this.rdbQuartal1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdbQuartal1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbQuartal1.Location = new System.Drawing.Point(6, 6);
            this.rdbQuartal1.Margin = new System.Windows.Forms.Padding(6);
            this.rdbQuartal1.Name = "rdbQuartal1";
            this.rdbQuartal1.Size = new System.Drawing.Size(137, 29);
            this.rdbQuartal1.TabIndex = 1;
            this.rdbQuartal1.TabStop = true;
            this.rdbQuartal1.Tag = "1,3";
            this.rdbQuartal1.Text = "1. Quartal";
            this.rdbQuartal1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdbQuartal1.UseVisualStyleBackColor = true;
            // 
            // rdbSemestr1
            // 
            this.rdbSemestr1.AutoSize = true;
            this.rdbSemestr1.Enabled = false;
            this.rdbSemestr1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdbSemestr1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbSemestr1.Location = new System.Drawing.Point(208, 6);
            this.rdbSemestr1.Margin = new System.Windows.Forms.Padding(6);
            this.rdbSemestr1.Name = "rdbSemestr1";
            this.rdbSemestr1.Size = new System.Drawing.Size(158, 29);
            this.rdbSemestr1.TabIndex = 6;
            this.rdbSemestr1.Tag = "1,6";
            this.rdbSemestr1.Text = "1. Semester";
            this.rdbSemestr1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdbSemestr1.UseVisualStyleBackColor = true;
            // 
            // rdbQuartal3
            // 
            this.rdbQuartal3.AutoSize = true;
            this.rdbQuartal3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdbQuartal3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbQuartal3.Location = new System.Drawing.Point(6, 94);
            this.rdbQuartal3.Margin = new System.Windows.Forms.Padding(6);
            this.rdbQuartal3.Name = "rdbQuartal3";
            this.rdbQuartal3.Size = new System.Drawing.Size(137, 29);
            this.rdbQuartal3.TabIndex = 3;
            this.rdbQuartal3.Tag = "7,3";
            this.rdbQuartal3.Text = "3. Quartal";
            this.rdbQuartal3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdbQuartal3.UseVisualStyleBackColor = true;
            // 
            // rdbQuartal4
            // 
            this.rdbQuartal4.AutoSize = true;
            this.rdbQuartal4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdbQuartal4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbQuartal4.Location = new System.Drawing.Point(6, 138);
            this.rdbQuartal4.Margin = new System.Windows.Forms.Padding(6);
            this.rdbQuartal4.Name = "rdbQuartal4";
            this.rdbQuartal4.Size = new System.Drawing.Size(137, 29);
            this.rdbQuartal4.TabIndex = 4;
            this.rdbQuartal4.Tag = "10,3";
            this.rdbQuartal4.Text = "4. Quartal";
            this.rdbQuartal4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdbQuartal4.UseVisualStyleBackColor = true;
            // 
            // rdbQuartal2
            // 
            this.rdbQuartal2.AutoSize = true;
            this.rdbQuartal2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdbQuartal2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbQuartal2.Location = new System.Drawing.Point(6, 50);
            this.rdbQuartal2.Margin = new System.Windows.Forms.Padding(6);
            this.rdbQuartal2.Name = "rdbQuartal2";
            this.rdbQuartal2.Size = new System.Drawing.Size(137, 29);
            this.rdbQuartal2.TabIndex = 2;
            this.rdbQuartal2.Tag = "4,3";
            this.rdbQuartal2.Text = "2. Quartal";
            this.rdbQuartal2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdbQuartal2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 83.83839F));
            this.tableLayoutPanel3.Controls.Add(this.btnKontrolliste, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(6, 643);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(408, 192);
            this.tableLayoutPanel3.TabIndex = 19;
            // 
            // btnKontrolliste
            // 
            this.btnKontrolliste.BackColor = System.Drawing.Color.Transparent;
            this.btnKontrolliste.FlatAppearance.BorderSize = 0;
            this.btnKontrolliste.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKontrolliste.Image = global::Alviro.Buchhaltung.Properties.Resources.kontrolliste;
            this.btnKontrolliste.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnKontrolliste.Location = new System.Drawing.Point(6, 6);
            this.btnKontrolliste.Margin = new System.Windows.Forms.Padding(6);
            this.btnKontrolliste.Name = "btnKontrolliste";
            this.btnKontrolliste.Size = new System.Drawing.Size(142, 108);
            this.btnKontrolliste.TabIndex = 7;
            this.btnKontrolliste.Tag = "Kontrolliste.rdlc";
            this.btnKontrolliste.Text = "&Kontrolliste";
            this.btnKontrolliste.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnKontrolliste.UseVisualStyleBackColor = false;
            this.btnKontrolliste.Click += new System.EventHandler(this.btnKontrolliste_Click);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.29578F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.70422F));
            this.tableLayoutPanel4.Controls.Add(this.gbPrintSettings, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.groupBox4, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 500);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(420, 137);
            this.tableLayoutPanel4.TabIndex = 20;
            // 
            // gbPrintSettings
            // 
            this.gbPrintSettings.Controls.Add(this.rdbDefinitiv);
            this.gbPrintSettings.Controls.Add(this.rdbProvisorish);
            this.gbPrintSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPrintSettings.Location = new System.Drawing.Point(6, 6);
            this.gbPrintSettings.Margin = new System.Windows.Forms.Padding(6);
            this.gbPrintSettings.Name = "gbPrintSettings";
            this.gbPrintSettings.Padding = new System.Windows.Forms.Padding(6);
            this.gbPrintSettings.Size = new System.Drawing.Size(195, 125);
            this.gbPrintSettings.TabIndex = 5;
            this.gbPrintSettings.TabStop = false;
            this.gbPrintSettings.Text = "Ausdrucken";
            this.gbPrintSettings.EnabledChanged += new System.EventHandler(this.gbPrintSettings_EnabledChanged);
            // 
            // rdbDefinitiv
            // 
            this.rdbDefinitiv.AutoSize = true;
            this.rdbDefinitiv.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdbDefinitiv.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbDefinitiv.Location = new System.Drawing.Point(12, 81);
            this.rdbDefinitiv.Margin = new System.Windows.Forms.Padding(6);
            this.rdbDefinitiv.Name = "rdbDefinitiv";
            this.rdbDefinitiv.Size = new System.Drawing.Size(117, 29);
            this.rdbDefinitiv.TabIndex = 2;
            this.rdbDefinitiv.Tag = "3,3";
            this.rdbDefinitiv.Text = "definitiv";
            this.rdbDefinitiv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdbDefinitiv.UseVisualStyleBackColor = true;
            this.rdbDefinitiv.CheckedChanged += new System.EventHandler(this.rdbDefinitiv_CheckedChanged);
            // 
            // rdbProvisorish
            // 
            this.rdbProvisorish.AutoSize = true;
            this.rdbProvisorish.Checked = true;
            this.rdbProvisorish.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdbProvisorish.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbProvisorish.Location = new System.Drawing.Point(12, 37);
            this.rdbProvisorish.Margin = new System.Windows.Forms.Padding(6);
            this.rdbProvisorish.Name = "rdbProvisorish";
            this.rdbProvisorish.Size = new System.Drawing.Size(159, 29);
            this.rdbProvisorish.TabIndex = 1;
            this.rdbProvisorish.TabStop = true;
            this.rdbProvisorish.Tag = "0,3";
            this.rdbProvisorish.Text = "provisorisch";
            this.rdbProvisorish.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdbProvisorish.UseVisualStyleBackColor = true;
            this.rdbProvisorish.CheckedChanged += new System.EventHandler(this.rdbProvisorish_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rdbNetto);
            this.groupBox4.Controls.Add(this.rdbBrutto);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(213, 6);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(6);
            this.groupBox4.Size = new System.Drawing.Size(201, 125);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Berechnungsart";
            // 
            // rdbNetto
            // 
            this.rdbNetto.AutoSize = true;
            this.rdbNetto.Location = new System.Drawing.Point(12, 81);
            this.rdbNetto.Margin = new System.Windows.Forms.Padding(6);
            this.rdbNetto.Name = "rdbNetto";
            this.rdbNetto.Size = new System.Drawing.Size(94, 29);
            this.rdbNetto.TabIndex = 2;
            this.rdbNetto.Text = "Netto";
            this.rdbNetto.UseVisualStyleBackColor = true;
            // 
            // rdbBrutto
            // 
            this.rdbBrutto.AutoSize = true;
            this.rdbBrutto.Checked = true;
            this.rdbBrutto.Location = new System.Drawing.Point(14, 37);
            this.rdbBrutto.Margin = new System.Windows.Forms.Padding(6);
            this.rdbBrutto.Name = "rdbBrutto";
            this.rdbBrutto.Size = new System.Drawing.Size(100, 29);
            this.rdbBrutto.TabIndex = 1;
            this.rdbBrutto.TabStop = true;
            this.rdbBrutto.Text = "Brutto";
            this.rdbBrutto.UseVisualStyleBackColor = true;
            this.rdbBrutto.CheckedChanged += new System.EventHandler(this.rdbBrutto_CheckedChanged);
            // 
            // panel6
            // 
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(200, 100);
            this.panel6.TabIndex = 0;
            // 
            // MWST
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainTable);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "MWST";
            this.Size = new System.Drawing.Size(2032, 1413);
            this.mainTable.ResumeLayout(false);
            this.contentHolder.ResumeLayout(false);
            this.tblReports.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelAdmin.ResumeLayout(false);
            this.panelAdmin.PerformLayout();
            this.tblButtons.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlYearPeriods.ResumeLayout(false);
            this.pnlYearPeriods.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.gbPrintSettings.ResumeLayout(false);
            this.gbPrintSettings.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel contentHolder;
        private Alviro.Common.Controls.DBLayoutPanel mainTable;
        private System.Windows.Forms.TableLayoutPanel tblReports;
        private System.Windows.Forms.GroupBox groupBox3;
        private Alviro.Common.Controls.DBLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbPrintSettings;
        private System.Windows.Forms.RadioButton rdbDefinitiv;
        private System.Windows.Forms.RadioButton rdbProvisorish;
        private System.Windows.Forms.ComboBox cmbForms;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel pnlYearPeriods;
        private System.Windows.Forms.RadioButton rdbSemestr3;
        private System.Windows.Forms.RadioButton rdbQuartal5;
        private System.Windows.Forms.RadioButton rdbFiscalYear;
        private System.Windows.Forms.RadioButton rdbKalendarYear;
        private System.Windows.Forms.RadioButton rdbSemestr2;
        private System.Windows.Forms.RadioButton rdbSemestr1;
        private System.Windows.Forms.RadioButton rdbQuartal4;
        private System.Windows.Forms.RadioButton rdbQuartal3;
        private System.Windows.Forms.RadioButton rdbQuartal2;
        private System.Windows.Forms.RadioButton rdbQuartal1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rdbNetto;
        private System.Windows.Forms.RadioButton rdbBrutto;
        private System.Windows.Forms.Button btnKontrolliste;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private Alviro.Common.Controls.CustomizablePanel tblButtons;
        private Alviro.Common.Controls.DBLayoutPanel tableLayoutPanel3;
        private Alviro.Common.Controls.DBLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtYearPeriod;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel9;
        private Alviro.Buchhaltung.Buchhaltung.Auswertungen.MwstReportFormsManager formsManager = new Alviro.Buchhaltung.Buchhaltung.Auswertungen.MwstReportFormsManager();
        private System.Windows.Forms.RadioButton[] filterButtons;
        private DataAccess._viewYear aktiveYear;
        private System.DateTime dateFrom;
        private System.DateTime reportDateFrom;
        private System.DateTime dateTo;
        private string definitivPrintingSign = string.Empty;
        private System.Windows.Forms.Panel panelAdmin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnOpenYear;
        private System.Windows.Forms.Button btnOpenPeriod;
        private System.Windows.Forms.Button btnSaveCodes;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckedListBox listCodes;
        private System.Windows.Forms.ComboBox cmbZiffers;
        private System.Windows.Forms.Button button1;
    }
}
