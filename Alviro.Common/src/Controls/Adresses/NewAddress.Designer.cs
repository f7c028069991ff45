using Alviro.Common.Utils;

namespace Alviro.Common.Controls.Adresses
{
    partial class NewAddress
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
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();

                    storage = null;
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dbLayoutPanel1 = new Alviro.Common.Controls.DBLayoutPanel();
            this.customizablePanel1 = new Alviro.Common.Controls.CustomizablePanel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.customizablePanel2 = new Alviro.Common.Controls.CustomizablePanel();
            this.chbSupplier = new System.Windows.Forms.CheckBox();
            this.chbCustomer = new System.Windows.Forms.CheckBox();
            this.chbEmployee = new System.Windows.Forms.CheckBox();
            this.chbPostfach = new System.Windows.Forms.CheckBox();
            this.rdPrivat = new System.Windows.Forms.RadioButton();
            this.rdFirma = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtAnrede = new System.Windows.Forms.TextBox();
            this.txtPLZPost = new System.Windows.Forms.TextBox();
            this.txtOrtPost = new System.Windows.Forms.TextBox();
            this.txtPLZ = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtVorname = new System.Windows.Forms.TextBox();
            this.txtLand = new System.Windows.Forms.TextBox();
            this.txtNum = new System.Windows.Forms.TextBox();
            this.txtPostfach = new System.Windows.Forms.TextBox();
            this.txtOrt = new System.Windows.Forms.TextBox();
            this.txtStreet = new System.Windows.Forms.TextBox();
            this.txtFirmaName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.dbLayoutPanel1.SuspendLayout();
            this.customizablePanel1.SuspendLayout();
            this.customizablePanel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // dbLayoutPanel1
            // 
            this.dbLayoutPanel1.ColumnCount = 2;
            this.dbLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.dbLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.dbLayoutPanel1.Controls.Add(this.customizablePanel1, 1, 0);
            this.dbLayoutPanel1.Controls.Add(this.customizablePanel2, 0, 0);
            this.dbLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.dbLayoutPanel1.Margin = new System.Windows.Forms.Padding(8);
            this.dbLayoutPanel1.Name = "dbLayoutPanel1";
            this.dbLayoutPanel1.RowCount = 1;
            this.dbLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.dbLayoutPanel1.Size = new System.Drawing.Size(607, 276);
            this.dbLayoutPanel1.TabIndex = 0;
            // 
            // customizablePanel1
            // 
            this.customizablePanel1.BackColor = System.Drawing.Color.White;
            this.customizablePanel1.BackgroundDrawStyle = Alviro.Common.Controls.FillStyle.Solid;
            this.customizablePanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.customizablePanel1.BorderHeight = new System.Windows.Forms.Padding(1);
            this.customizablePanel1.Caption = "";
            this.customizablePanel1.CaptionHorisontalPadding = 4;
            this.customizablePanel1.CaptionVerticalPadding = 8;
            this.customizablePanel1.Controls.Add(this.btnSave);
            this.customizablePanel1.Controls.Add(this.btnClose);
            this.customizablePanel1.CornersRadius = new System.Windows.Forms.Padding(0, 0, 12, 12);
            this.customizablePanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.customizablePanel1.EndGradient = System.Drawing.Color.WhiteSmoke;
            this.customizablePanel1.GradientAngle = 67F;
            this.customizablePanel1.Location = new System.Drawing.Point(497, 16);
            this.customizablePanel1.Margin = new System.Windows.Forms.Padding(0, 16, 3, 3);
            this.customizablePanel1.Name = "customizablePanel1";
            this.customizablePanel1.PanelHeight = 182;
            this.customizablePanel1.PanelWidth = 107;
            this.customizablePanel1.Size = new System.Drawing.Size(107, 182);
            this.customizablePanel1.StartGradient = System.Drawing.Color.White;
            this.customizablePanel1.TabIndex = 24;
            // 
            // btnSave
            // 
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = global::Alviro.Common.Properties.Resources.Save;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSave.Location = new System.Drawing.Point(9, 14);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(91, 60);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "&Speichern";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = global::Alviro.Common.Properties.Resources.button_cancel;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(9, 92);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(91, 59);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Schliessen";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // customizablePanel2
            // 
            this.customizablePanel2.BackColor = System.Drawing.Color.White;
            this.customizablePanel2.BackgroundDrawStyle = Alviro.Common.Controls.FillStyle.Solid;
            this.customizablePanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.customizablePanel2.BorderHeight = new System.Windows.Forms.Padding(1);
            this.customizablePanel2.Caption = "";
            this.customizablePanel2.CaptionHorisontalPadding = 4;
            this.customizablePanel2.CaptionVerticalPadding = 8;
            this.customizablePanel2.Controls.Add(this.chbSupplier);
            this.customizablePanel2.Controls.Add(this.chbCustomer);
            this.customizablePanel2.Controls.Add(this.chbEmployee);
            this.customizablePanel2.Controls.Add(this.chbPostfach);
            this.customizablePanel2.Controls.Add(this.rdPrivat);
            this.customizablePanel2.Controls.Add(this.rdFirma);
            this.customizablePanel2.Controls.Add(this.label10);
            this.customizablePanel2.Controls.Add(this.panel3);
            this.customizablePanel2.Controls.Add(this.label12);
            this.customizablePanel2.Controls.Add(this.label13);
            this.customizablePanel2.Controls.Add(this.label15);
            this.customizablePanel2.Controls.Add(this.label14);
            this.customizablePanel2.CornersRadius = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.customizablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customizablePanel2.EndGradient = System.Drawing.Color.WhiteSmoke;
            this.customizablePanel2.GradientAngle = 67F;
            this.customizablePanel2.Location = new System.Drawing.Point(3, 3);
            this.customizablePanel2.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.customizablePanel2.Name = "customizablePanel2";
            this.customizablePanel2.PanelHeight = 270;
            this.customizablePanel2.PanelWidth = 494;
            this.customizablePanel2.Size = new System.Drawing.Size(494, 270);
            this.customizablePanel2.StartGradient = System.Drawing.Color.White;
            this.customizablePanel2.TabIndex = 23;
            // 
            // chbSupplier
            // 
            this.chbSupplier.AutoSize = true;
            this.chbSupplier.BackColor = System.Drawing.Color.Transparent;
            this.chbSupplier.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chbSupplier.Location = new System.Drawing.Point(246, 233);
            this.chbSupplier.Name = "chbSupplier";
            this.chbSupplier.Size = new System.Drawing.Size(67, 17);
            this.chbSupplier.TabIndex = 36;
            this.chbSupplier.Tag = "IsSupplier";
            this.chbSupplier.Text = "Lieferant";
            this.chbSupplier.UseVisualStyleBackColor = false;
            // 
            // chbCustomer
            // 
            this.chbCustomer.AutoSize = true;
            this.chbCustomer.BackColor = System.Drawing.Color.Transparent;
            this.chbCustomer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chbCustomer.Location = new System.Drawing.Point(184, 233);
            this.chbCustomer.Name = "chbCustomer";
            this.chbCustomer.Size = new System.Drawing.Size(57, 17);
            this.chbCustomer.TabIndex = 35;
            this.chbCustomer.Tag = "IsCustomer";
            this.chbCustomer.Text = "Kunde";
            this.chbCustomer.UseVisualStyleBackColor = false;
            // 
            // chbEmployee
            // 
            this.chbEmployee.AutoSize = true;
            this.chbEmployee.BackColor = System.Drawing.Color.Transparent;
            this.chbEmployee.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chbEmployee.Location = new System.Drawing.Point(319, 233);
            this.chbEmployee.Name = "chbEmployee";
            this.chbEmployee.Size = new System.Drawing.Size(75, 17);
            this.chbEmployee.TabIndex = 37;
            this.chbEmployee.Tag = "IsEmployee";
            this.chbEmployee.Text = "Mitarbeiter";
            this.chbEmployee.UseVisualStyleBackColor = false;
            // 
            // chbPostfach
            // 
            this.chbPostfach.AutoSize = true;
            this.chbPostfach.BackColor = System.Drawing.Color.Transparent;
            this.chbPostfach.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chbPostfach.Location = new System.Drawing.Point(184, 210);
            this.chbPostfach.Name = "chbPostfach";
            this.chbPostfach.Size = new System.Drawing.Size(161, 17);
            this.chbPostfach.TabIndex = 29;
            this.chbPostfach.Tag = "IsPostfactMain";
            this.chbPostfach.Text = "Postfachadresse verwenden";
            this.chbPostfach.UseVisualStyleBackColor = false;
            // 
            // rdPrivat
            // 
            this.rdPrivat.AutoSize = true;
            this.rdPrivat.BackColor = System.Drawing.Color.Transparent;
            this.rdPrivat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdPrivat.Location = new System.Drawing.Point(246, 18);
            this.rdPrivat.Name = "rdPrivat";
            this.rdPrivat.Size = new System.Drawing.Size(52, 17);
            this.rdPrivat.TabIndex = 27;
            this.rdPrivat.Text = "Privat";
            this.rdPrivat.UseVisualStyleBackColor = false;
            // 
            // rdFirma
            // 
            this.rdFirma.AutoSize = true;
            this.rdFirma.BackColor = System.Drawing.Color.Transparent;
            this.rdFirma.Checked = true;
            this.rdFirma.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdFirma.Location = new System.Drawing.Point(190, 18);
            this.rdFirma.Name = "rdFirma";
            this.rdFirma.Size = new System.Drawing.Size(50, 17);
            this.rdFirma.TabIndex = 26;
            this.rdFirma.TabStop = true;
            this.rdFirma.Tag = "IsCompany";
            this.rdFirma.Text = "Firma";
            this.rdFirma.UseVisualStyleBackColor = false;
            this.rdFirma.CheckedChanged += new System.EventHandler(this.rdFirma_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(17, 166);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(105, 13);
            this.label10.TabIndex = 34;
            this.label10.Text = "Postfach / PLZ / Ort";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Controls.Add(this.txtAnrede);
            this.panel3.Controls.Add(this.txtPLZPost);
            this.panel3.Controls.Add(this.txtOrtPost);
            this.panel3.Controls.Add(this.txtPLZ);
            this.panel3.Controls.Add(this.txtName);
            this.panel3.Controls.Add(this.txtVorname);
            this.panel3.Controls.Add(this.txtLand);
            this.panel3.Controls.Add(this.txtNum);
            this.panel3.Controls.Add(this.txtPostfach);
            this.panel3.Controls.Add(this.txtOrt);
            this.panel3.Controls.Add(this.txtStreet);
            this.panel3.Controls.Add(this.txtFirmaName);
            this.panel3.Location = new System.Drawing.Point(171, 41);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(303, 154);
            this.panel3.TabIndex = 28;
            // 
            // txtAnrede
            // 
            this.txtAnrede.Location = new System.Drawing.Point(14, 46);
            this.txtAnrede.Name = "txtAnrede";
            this.txtAnrede.Size = new System.Drawing.Size(44, 20);
            this.txtAnrede.TabIndex = 4;
            this.txtAnrede.Tag = "Anrede";
            // 
            // txtPLZPost
            // 
            this.txtPLZPost.Location = new System.Drawing.Point(64, 120);
            this.txtPLZPost.MaxLength = 8;
            this.txtPLZPost.Name = "txtPLZPost";
            this.txtPLZPost.Size = new System.Drawing.Size(59, 20);
            this.txtPLZPost.TabIndex = 13;
            this.txtPLZPost.Tag = "PostPLZ";
            // 
            // txtOrtPost
            // 
            this.txtOrtPost.Location = new System.Drawing.Point(129, 120);
            this.txtOrtPost.Name = "txtOrtPost";
            this.txtOrtPost.Size = new System.Drawing.Size(160, 20);
            this.txtOrtPost.TabIndex = 14;
            this.txtOrtPost.Tag = "PostOrt";
            // 
            // txtPLZ
            // 
            this.txtPLZ.Location = new System.Drawing.Point(64, 94);
            this.txtPLZ.MaxLength = 8;
            this.txtPLZ.Name = "txtPLZ";
            this.txtPLZ.Size = new System.Drawing.Size(59, 20);
            this.txtPLZ.TabIndex = 10;
            this.txtPLZ.Tag = "PLZ";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(179, 46);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(110, 20);
            this.txtName.TabIndex = 6;
            this.txtName.Tag = "Name";
            // 
            // txtVorname
            // 
            this.txtVorname.Location = new System.Drawing.Point(64, 46);
            this.txtVorname.Name = "txtVorname";
            this.txtVorname.Size = new System.Drawing.Size(110, 20);
            this.txtVorname.TabIndex = 5;
            this.txtVorname.Tag = "Vorname";
            // 
            // txtLand
            // 
            this.txtLand.Location = new System.Drawing.Point(14, 94);
            this.txtLand.MaxLength = 3;
            this.txtLand.Name = "txtLand";
            this.txtLand.Size = new System.Drawing.Size(44, 20);
            this.txtLand.TabIndex = 9;
            this.txtLand.Tag = "Land";
            // 
            // txtNum
            // 
            this.txtNum.Location = new System.Drawing.Point(235, 70);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(54, 20);
            this.txtNum.TabIndex = 8;
            this.txtNum.Tag = "Num";
            // 
            // txtPostfach
            // 
            this.txtPostfach.Location = new System.Drawing.Point(13, 120);
            this.txtPostfach.MaxLength = 6;
            this.txtPostfach.Name = "txtPostfach";
            this.txtPostfach.Size = new System.Drawing.Size(45, 20);
            this.txtPostfach.TabIndex = 12;
            this.txtPostfach.Tag = "Postfach";
            // 
            // txtOrt
            // 
            this.txtOrt.Location = new System.Drawing.Point(129, 95);
            this.txtOrt.Name = "txtOrt";
            this.txtOrt.Size = new System.Drawing.Size(160, 20);
            this.txtOrt.TabIndex = 11;
            this.txtOrt.Tag = "Ort";
            // 
            // txtStreet
            // 
            this.txtStreet.Location = new System.Drawing.Point(14, 70);
            this.txtStreet.Name = "txtStreet";
            this.txtStreet.Size = new System.Drawing.Size(215, 20);
            this.txtStreet.TabIndex = 7;
            this.txtStreet.Tag = "Strasse";
            // 
            // txtFirmaName
            // 
            this.txtFirmaName.Location = new System.Drawing.Point(14, 20);
            this.txtFirmaName.Name = "txtFirmaName";
            this.txtFirmaName.Size = new System.Drawing.Size(275, 20);
            this.txtFirmaName.TabIndex = 3;
            this.txtFirmaName.Tag = "CompanyName";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label12.Location = new System.Drawing.Point(17, 140);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(87, 13);
            this.label12.TabIndex = 33;
            this.label12.Text = "Land / PLZ / Ort";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label13.Location = new System.Drawing.Point(17, 116);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(67, 13);
            this.label13.TabIndex = 32;
            this.label13.Text = "Strasse / Nr.";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label15.Location = new System.Drawing.Point(17, 66);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(64, 13);
            this.label15.TabIndex = 30;
            this.label15.Text = "Firmenname";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label14.Location = new System.Drawing.Point(17, 92);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(133, 13);
            this.label14.TabIndex = 31;
            this.label14.Text = "Anrede / Vorname / Name";
            // 
            // NewAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(607, 276);
            this.Controls.Add(this.dbLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "NewAddress";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Neu Addressen";
            this.dbLayoutPanel1.ResumeLayout(false);
            this.customizablePanel1.ResumeLayout(false);
            this.customizablePanel2.ResumeLayout(false);
            this.customizablePanel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DBLayoutPanel dbLayoutPanel1;
        private CustomizablePanel customizablePanel2;
        private CustomizablePanel customizablePanel1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.CheckBox chbPostfach;
        private System.Windows.Forms.RadioButton rdPrivat;
        private System.Windows.Forms.RadioButton rdFirma;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txtAnrede;
        private System.Windows.Forms.TextBox txtPLZPost;
        private System.Windows.Forms.TextBox txtOrtPost;
        private System.Windows.Forms.TextBox txtPLZ;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtVorname;
        private System.Windows.Forms.TextBox txtLand;
        private System.Windows.Forms.TextBox txtNum;
        private System.Windows.Forms.TextBox txtPostfach;
        private System.Windows.Forms.TextBox txtOrt;
        private System.Windows.Forms.TextBox txtStreet;
        private System.Windows.Forms.TextBox txtFirmaName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox chbSupplier;
        private System.Windows.Forms.CheckBox chbCustomer;
        private System.Windows.Forms.CheckBox chbEmployee;
    }
}
