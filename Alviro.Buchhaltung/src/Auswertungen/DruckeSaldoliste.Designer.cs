#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace Alviro.Buchhaltung.Auswertungen
{
	public partial class DruckeSaldoliste : System.Windows.Forms.Form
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
            this.gbReportType = new System.Windows.Forms.GroupBox();
            this.rdbAlleMitAnfangssaldo = new System.Windows.Forms.RadioButton();
            this.rdbAlleOhneAnfangssaldo = new System.Windows.Forms.RadioButton();
            this.rdbSaldoMitAnfangssaldo = new System.Windows.Forms.RadioButton();
            this.rdbSaldoOhneAnfangssaldo = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbReportType.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbReportType
            // 
            this.gbReportType.Controls.Add(this.rdbAlleMitAnfangssaldo);
            this.gbReportType.Controls.Add(this.rdbAlleOhneAnfangssaldo);
            this.gbReportType.Controls.Add(this.rdbSaldoMitAnfangssaldo);
            this.gbReportType.Controls.Add(this.rdbSaldoOhneAnfangssaldo);
            this.gbReportType.Location = new System.Drawing.Point(12, 12);
            this.gbReportType.Name = "gbReportType";
            this.gbReportType.Size = new System.Drawing.Size(231, 116);
            this.gbReportType.TabIndex = 1;
            this.gbReportType.TabStop = false;
            this.gbReportType.Text = "Saldoliste";
            // 
            // rdbAlleMitAnfangssaldo
            // 
            this.rdbAlleMitAnfangssaldo.AutoSize = true;
            this.rdbAlleMitAnfangssaldo.Location = new System.Drawing.Point(6, 19);
            this.rdbAlleMitAnfangssaldo.Name = "rdbAlleMitAnfangssaldo";
            this.rdbAlleMitAnfangssaldo.Size = new System.Drawing.Size(210, 17);
            this.rdbAlleMitAnfangssaldo.TabIndex = 1;
            this.rdbAlleMitAnfangssaldo.Text = "Alle Konten mit Anfangssaldo";
            this.rdbAlleMitAnfangssaldo.UseVisualStyleBackColor = true;
            // 
            // rdbAlleOhneAnfangssaldo
            // 
            this.rdbAlleOhneAnfangssaldo.AutoSize = true;
            this.rdbAlleOhneAnfangssaldo.Location = new System.Drawing.Point(6, 42);
            this.rdbAlleOhneAnfangssaldo.Name = "rdbAlleOhneAnfangssaldo";
            this.rdbAlleOhneAnfangssaldo.Size = new System.Drawing.Size(210, 17);
            this.rdbAlleOhneAnfangssaldo.TabIndex = 2;
            this.rdbAlleOhneAnfangssaldo.Text = "Alle Konten ohne Anfangssaldo";
            this.rdbAlleOhneAnfangssaldo.UseVisualStyleBackColor = true;
            // 
            // rdbSaldoMitAnfangssaldo
            // 
            this.rdbSaldoMitAnfangssaldo.AutoSize = true;
            this.rdbSaldoMitAnfangssaldo.Location = new System.Drawing.Point(6, 65);
            this.rdbSaldoMitAnfangssaldo.Name = "rdbSaldoMitAnfangssaldo";
            this.rdbSaldoMitAnfangssaldo.Size = new System.Drawing.Size(210, 17);
            this.rdbSaldoMitAnfangssaldo.TabIndex = 3;
            this.rdbSaldoMitAnfangssaldo.Text = "Nur Konten mit Saldo und Anfangssaldo";
            this.rdbSaldoMitAnfangssaldo.UseVisualStyleBackColor = true;
            // 
            // rdbSaldoOhneAnfangssaldo
            // 
            this.rdbSaldoOhneAnfangssaldo.AutoSize = true;
            this.rdbSaldoOhneAnfangssaldo.Location = new System.Drawing.Point(6, 88);
            this.rdbSaldoOhneAnfangssaldo.Name = "rdbSaldoOhneAnfangssaldo";
            this.rdbSaldoOhneAnfangssaldo.Size = new System.Drawing.Size(210, 17);
            this.rdbSaldoOhneAnfangssaldo.TabIndex = 4;
            this.rdbSaldoOhneAnfangssaldo.Text = "Nur Konten mit Saldo ohne Anfangssaldo";
            this.rdbSaldoOhneAnfangssaldo.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Image = global::Alviro.Buchhaltung.Properties.Resources.buchen2;
            this.btnOK.Location = new System.Drawing.Point(70, 136);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(61, 54);
            this.btnOK.TabIndex = 2;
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
            this.btnCancel.Location = new System.Drawing.Point(137, 136);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 54);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "S&chliessen";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // DruckeSaldoliste
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(253, 200);
            this.Controls.Add(this.gbReportType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "DruckeSaldoliste";
            this.ShowIcon = false;
            this.Text = "Saldoliste : Filter";
            this.gbReportType.ResumeLayout(false);
            this.gbReportType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private System.Windows.Forms.GroupBox gbReportType;
        private System.Windows.Forms.RadioButton rdbAlleMitAnfangssaldo;
        private System.Windows.Forms.RadioButton rdbAlleOhneAnfangssaldo;
        private System.Windows.Forms.RadioButton rdbSaldoMitAnfangssaldo;
        private System.Windows.Forms.RadioButton rdbSaldoOhneAnfangssaldo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
	}
}
