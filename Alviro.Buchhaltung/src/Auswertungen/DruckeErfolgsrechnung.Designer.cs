#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace Alviro.Buchhaltung.Auswertungen
{
	public partial class DruckeErfolgsrechnung : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtDatumFrom = new System.Windows.Forms.DateTimePicker();
            this.rdbFiscalYear = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.rdbDatum = new System.Windows.Forms.RadioButton();
            this.dtDatumTo = new System.Windows.Forms.DateTimePicker();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gbReportType = new System.Windows.Forms.GroupBox();
            this.rdbNurAktivesJahr = new System.Windows.Forms.RadioButton();
            this.rdbPrintWithDiff = new System.Windows.Forms.RadioButton();
            this.rdbPrintWithoutDiff = new System.Windows.Forms.RadioButton();
            this.chbInsertPageBreak = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.gbReportType.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtDatumFrom);
            this.groupBox1.Controls.Add(this.rdbFiscalYear);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.rdbDatum);
            this.groupBox1.Controls.Add(this.dtDatumTo);
            this.groupBox1.Location = new System.Drawing.Point(12, 116);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(231, 91);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Period";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(71, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "bis";
            // 
            // dtDatumFrom
            // 
            this.dtDatumFrom.Enabled = false;
            this.dtDatumFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDatumFrom.Location = new System.Drawing.Point(105, 39);
            this.dtDatumFrom.Name = "dtDatumFrom";
            this.dtDatumFrom.Size = new System.Drawing.Size(93, 20);
            this.dtDatumFrom.TabIndex = 7;
            // 
            // rdbFiscalYear
            // 
            this.rdbFiscalYear.AutoSize = true;
            this.rdbFiscalYear.Checked = true;
            this.rdbFiscalYear.Location = new System.Drawing.Point(6, 19);
            this.rdbFiscalYear.Name = "rdbFiscalYear";
            this.rdbFiscalYear.Size = new System.Drawing.Size(90, 17);
            this.rdbFiscalYear.TabIndex = 1;
            this.rdbFiscalYear.TabStop = true;
            this.rdbFiscalYear.Text = "Geschäftsjahr";
            this.rdbFiscalYear.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(71, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "von";
            // 
            // rdbDatum
            // 
            this.rdbDatum.AutoSize = true;
            this.rdbDatum.Location = new System.Drawing.Point(6, 42);
            this.rdbDatum.Name = "rdbDatum";
            this.rdbDatum.Size = new System.Drawing.Size(56, 17);
            this.rdbDatum.TabIndex = 2;
            this.rdbDatum.Text = "Datum";
            this.rdbDatum.UseVisualStyleBackColor = true;
            this.rdbDatum.CheckedChanged += new System.EventHandler(this.rdbDatum_CheckedChanged);
            // 
            // dtDatumTo
            // 
            this.dtDatumTo.Enabled = false;
            this.dtDatumTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDatumTo.Location = new System.Drawing.Point(105, 65);
            this.dtDatumTo.Name = "dtDatumTo";
            this.dtDatumTo.Size = new System.Drawing.Size(93, 20);
            this.dtDatumTo.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Image = global::Alviro.Buchhaltung.Properties.Resources.button_cancel;
            this.btnCancel.Location = new System.Drawing.Point(137, 236);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 54);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "S&chliessen";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Image = global::Alviro.Buchhaltung.Properties.Resources.buchen2;
            this.btnOK.Location = new System.Drawing.Point(70, 236);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(61, 54);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "&OK";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gbReportType
            // 
            this.gbReportType.Controls.Add(this.rdbNurAktivesJahr);
            this.gbReportType.Controls.Add(this.rdbPrintWithDiff);
            this.gbReportType.Controls.Add(this.rdbPrintWithoutDiff);
            this.gbReportType.Location = new System.Drawing.Point(13, 12);
            this.gbReportType.Name = "gbReportType";
            this.gbReportType.Size = new System.Drawing.Size(230, 98);
            this.gbReportType.TabIndex = 1;
            this.gbReportType.TabStop = false;
            this.gbReportType.Text = "Auswertung";
            // 
            // rdbNurAktivesJahr
            // 
            this.rdbNurAktivesJahr.AutoSize = true;
            this.rdbNurAktivesJahr.Location = new System.Drawing.Point(6, 65);
            this.rdbNurAktivesJahr.Name = "rdbNurAktivesJahr";
            this.rdbNurAktivesJahr.Size = new System.Drawing.Size(180, 17);
            this.rdbNurAktivesJahr.TabIndex = 3;
            this.rdbNurAktivesJahr.Text = "Erfolgsrechnung nur aktives Jahr";
            this.rdbNurAktivesJahr.UseVisualStyleBackColor = true;
            // 
            // rdbPrintWithDiff
            // 
            this.rdbPrintWithDiff.AutoSize = true;
            this.rdbPrintWithDiff.Checked = true;
            this.rdbPrintWithDiff.Location = new System.Drawing.Point(6, 19);
            this.rdbPrintWithDiff.Name = "rdbPrintWithDiff";
            this.rdbPrintWithDiff.Size = new System.Drawing.Size(205, 17);
            this.rdbPrintWithDiff.TabIndex = 1;
            this.rdbPrintWithDiff.TabStop = true;
            this.rdbPrintWithDiff.Text = "Erfolgsrechnung mit Vorjahresdifferenz";
            this.rdbPrintWithDiff.UseVisualStyleBackColor = true;
            // 
            // rdbPrintWithoutDiff
            // 
            this.rdbPrintWithoutDiff.AutoSize = true;
            this.rdbPrintWithoutDiff.Location = new System.Drawing.Point(6, 42);
            this.rdbPrintWithoutDiff.Name = "rdbPrintWithoutDiff";
            this.rdbPrintWithoutDiff.Size = new System.Drawing.Size(216, 17);
            this.rdbPrintWithoutDiff.TabIndex = 2;
            this.rdbPrintWithoutDiff.Text = "Erfolgsrechnung ohne Vorjahresdifferenz";
            this.rdbPrintWithoutDiff.UseVisualStyleBackColor = true;
            // 
            // chbInsertPageBreak
            // 
            this.chbInsertPageBreak.AutoSize = true;
            this.chbInsertPageBreak.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chbInsertPageBreak.Location = new System.Drawing.Point(19, 213);
            this.chbInsertPageBreak.Name = "chbInsertPageBreak";
            this.chbInsertPageBreak.Size = new System.Drawing.Size(139, 17);
            this.chbInsertPageBreak.TabIndex = 5;
            this.chbInsertPageBreak.Text = "Neue Seite für Aufwand";
            this.chbInsertPageBreak.UseVisualStyleBackColor = true;
            // 
            // DruckeErfolgsrechnung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(253, 300);
            this.Controls.Add(this.chbInsertPageBreak);
            this.Controls.Add(this.gbReportType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.Name = "DruckeErfolgsrechnung";
            this.ShowIcon = false;
            this.Text = "Filter";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbReportType.ResumeLayout(false);
            this.gbReportType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DateTimePicker dtDatumTo;
        private System.Windows.Forms.RadioButton rdbFiscalYear;
        private System.Windows.Forms.RadioButton rdbDatum;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox gbReportType;
        private System.Windows.Forms.RadioButton rdbPrintWithDiff;
        private System.Windows.Forms.RadioButton rdbPrintWithoutDiff;
        private System.Windows.Forms.RadioButton rdbNurAktivesJahr;
        private System.Windows.Forms.CheckBox chbInsertPageBreak;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtDatumFrom;
        private System.Windows.Forms.Label label1;
	}
}
