#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace Alviro.Buchhaltung.Auswertungen
{
	public partial class DruckeBalance : System.Windows.Forms.Form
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
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbFiscalYear = new System.Windows.Forms.RadioButton();
            this.rdbDatum = new System.Windows.Forms.RadioButton();
            this.dtDatumTo = new System.Windows.Forms.DateTimePicker();
            this.chbInsertPageBreak = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbFiscalYear);
            this.groupBox1.Controls.Add(this.rdbDatum);
            this.groupBox1.Controls.Add(this.dtDatumTo);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(231, 70);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Stichtag";
            // 
            // rdbFiscalYear
            // 
            this.rdbFiscalYear.AutoSize = true;
            this.rdbFiscalYear.Checked = true;
            this.rdbFiscalYear.Location = new System.Drawing.Point(6, 19);
            this.rdbFiscalYear.Name = "rdbFiscalYear";
            this.rdbFiscalYear.Size = new System.Drawing.Size(150, 17);
            this.rdbFiscalYear.TabIndex = 1;
            this.rdbFiscalYear.TabStop = true;
            this.rdbFiscalYear.Text = "Ende Geschäftsjahr";
            this.rdbFiscalYear.UseVisualStyleBackColor = true;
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
            this.dtDatumTo.Location = new System.Drawing.Point(105, 40);
            this.dtDatumTo.Name = "dtDatumTo";
            this.dtDatumTo.Size = new System.Drawing.Size(93, 20);
            this.dtDatumTo.TabIndex = 3;
            // 
            // chbInsertPageBreak
            // 
            this.chbInsertPageBreak.AutoSize = true;
            this.chbInsertPageBreak.Location = new System.Drawing.Point(19, 90);
            this.chbInsertPageBreak.Name = "chbInsertPageBreak";
            this.chbInsertPageBreak.Size = new System.Drawing.Size(139, 17);
            this.chbInsertPageBreak.TabIndex = 2;
            this.chbInsertPageBreak.Text = "Neue Seite für Passiven";
            this.chbInsertPageBreak.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Image = global::Alviro.Buchhaltung.Properties.Resources.buchen2;
            this.btnOK.Location = new System.Drawing.Point(70, 115);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(61, 54);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "&OK";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Image = global::Alviro.Buchhaltung.Properties.Resources.button_cancel;
            this.btnCancel.Location = new System.Drawing.Point(137, 115);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 54);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "S&chliessen";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // DruckeBalance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(253, 178);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chbInsertPageBreak);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "DruckeBalance";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bilanz : Filter";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbFiscalYear;
        private System.Windows.Forms.RadioButton rdbDatum;
        private System.Windows.Forms.DateTimePicker dtDatumTo;
        private System.Windows.Forms.CheckBox chbInsertPageBreak;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
	}
}
