#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace Alviro.Buchhaltung.Auswertungen
{
	public partial class DruckeJournal : System.Windows.Forms.Form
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtVon = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBis = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtDatumFrom = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dtDatumTo = new System.Windows.Forms.DateTimePicker();
            this.chbMwstDetails = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtVon);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtBis);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(231, 50);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Belege";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "von";
            // 
            // txtVon
            // 
            this.txtVon.Location = new System.Drawing.Point(35, 19);
            this.txtVon.Name = "txtVon";
            this.txtVon.Size = new System.Drawing.Size(70, 20);
            this.txtVon.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(115, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "bis";
            // 
            // txtBis
            // 
            this.txtBis.Location = new System.Drawing.Point(145, 19);
            this.txtBis.Name = "txtBis";
            this.txtBis.Size = new System.Drawing.Size(70, 20);
            this.txtBis.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.dtDatumFrom);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.dtDatumTo);
            this.groupBox2.Location = new System.Drawing.Point(12, 68);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(231, 50);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Periode";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "von";
            // 
            // dtDatumFrom
            // 
            this.dtDatumFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDatumFrom.Location = new System.Drawing.Point(35, 19);
            this.dtDatumFrom.Name = "dtDatumFrom";
            this.dtDatumFrom.Size = new System.Drawing.Size(80, 20);
            this.dtDatumFrom.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(115, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "bis";
            // 
            // dtDatumTo
            // 
            this.dtDatumTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDatumTo.Location = new System.Drawing.Point(145, 19);
            this.dtDatumTo.Name = "dtDatumTo";
            this.dtDatumTo.Size = new System.Drawing.Size(80, 20);
            this.dtDatumTo.TabIndex = 4;
            // 
            // chbMwstDetails
            // 
            this.chbMwstDetails.AutoSize = true;
            this.chbMwstDetails.Location = new System.Drawing.Point(19, 126);
            this.chbMwstDetails.Name = "chbMwstDetails";
            this.chbMwstDetails.Size = new System.Drawing.Size(180, 17);
            this.chbMwstDetails.TabIndex = 3;
            this.chbMwstDetails.Text = "Mit MWST-Details (Buchungen)";
            this.chbMwstDetails.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Image = global::Alviro.Buchhaltung.Properties.Resources.buchen2;
            this.btnOK.Location = new System.Drawing.Point(70, 150);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(61, 54);
            this.btnOK.TabIndex = 5;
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
            this.btnCancel.Location = new System.Drawing.Point(137, 150);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 54);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "S&chliessen";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // DruckeJournal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(253, 214);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.chbMwstDetails);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "DruckeJournal";
            this.ShowIcon = false;
            this.Text = "Journal : Filter";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtVon;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBis;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtDatumFrom;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtDatumTo;
        private System.Windows.Forms.CheckBox chbMwstDetails;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
	}
}
