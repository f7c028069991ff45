#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace Alviro.Buchhaltung.Buchhaltung.Auswertungen
{
	public partial class DruckeOpenLiefer : System.Windows.Forms.Form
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
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbBezahlten = new System.Windows.Forms.RadioButton();
            this.rdbAlleOffenen = new System.Windows.Forms.RadioButton();
            this.rdbAlle = new System.Windows.Forms.RadioButton();
            this.txtKunde = new System.Windows.Forms.Label();
            this.txtMonat = new System.Windows.Forms.Label();
            this.btnRemoveAddress = new System.Windows.Forms.Button();
            this.txtAdress = new System.Windows.Forms.TextBox();
            this.btnAdresses = new System.Windows.Forms.Button();
            this.cmbMonatDrucke = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Image = global::Alviro.Buchhaltung.Properties.Resources.button_cancel;
            this.btnCancel.Location = new System.Drawing.Point(300, 117);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 54);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "S&chliessen";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Image = global::Alviro.Buchhaltung.Properties.Resources.buchen2;
            this.btnOK.Location = new System.Drawing.Point(233, 117);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(61, 54);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbBezahlten);
            this.groupBox1.Controls.Add(this.rdbAlleOffenen);
            this.groupBox1.Controls.Add(this.rdbAlle);
            this.groupBox1.Controls.Add(this.txtKunde);
            this.groupBox1.Controls.Add(this.txtMonat);
            this.groupBox1.Controls.Add(this.btnRemoveAddress);
            this.groupBox1.Controls.Add(this.txtAdress);
            this.groupBox1.Controls.Add(this.btnAdresses);
            this.groupBox1.Controls.Add(this.cmbMonatDrucke);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(367, 99);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Monat auswählen";
            // 
            // rdbBezahlten
            // 
            this.rdbBezahlten.AutoSize = true;
            this.rdbBezahlten.Location = new System.Drawing.Point(228, 72);
            this.rdbBezahlten.Name = "rdbBezahlten";
            this.rdbBezahlten.Size = new System.Drawing.Size(92, 17);
            this.rdbBezahlten.TabIndex = 7;
            this.rdbBezahlten.Text = "Alle Bezahlten";
            this.rdbBezahlten.UseVisualStyleBackColor = true;
            // 
            // rdbAlleOffenen
            // 
            this.rdbAlleOffenen.AutoSize = true;
            this.rdbAlleOffenen.Location = new System.Drawing.Point(139, 72);
            this.rdbAlleOffenen.Name = "rdbAlleOffenen";
            this.rdbAlleOffenen.Size = new System.Drawing.Size(83, 17);
            this.rdbAlleOffenen.TabIndex = 6;
            this.rdbAlleOffenen.Text = "Alle Offenen";
            this.rdbAlleOffenen.UseVisualStyleBackColor = true;
            // 
            // rdbAlle
            // 
            this.rdbAlle.AutoSize = true;
            this.rdbAlle.Checked = true;
            this.rdbAlle.Location = new System.Drawing.Point(91, 72);
            this.rdbAlle.Name = "rdbAlle";
            this.rdbAlle.Size = new System.Drawing.Size(42, 17);
            this.rdbAlle.TabIndex = 5;
            this.rdbAlle.TabStop = true;
            this.rdbAlle.Text = "Alle";
            this.rdbAlle.UseVisualStyleBackColor = true;
            // 
            // txtKunde
            // 
            this.txtKunde.AutoSize = true;
            this.txtKunde.Location = new System.Drawing.Point(7, 49);
            this.txtKunde.Name = "txtKunde";
            this.txtKunde.Size = new System.Drawing.Size(38, 13);
            this.txtKunde.TabIndex = 24;
            this.txtKunde.Text = "Kunde";
            // 
            // txtMonat
            // 
            this.txtMonat.AutoSize = true;
            this.txtMonat.Location = new System.Drawing.Point(7, 22);
            this.txtMonat.Name = "txtMonat";
            this.txtMonat.Size = new System.Drawing.Size(37, 13);
            this.txtMonat.TabIndex = 23;
            this.txtMonat.Text = "Monat";
            // 
            // btnRemoveAddress
            // 
            this.btnRemoveAddress.FlatAppearance.BorderSize = 0;
            this.btnRemoveAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveAddress.Image = global::Alviro.Buchhaltung.Properties.Resources.filenew;
            this.btnRemoveAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRemoveAddress.Location = new System.Drawing.Point(338, 42);
            this.btnRemoveAddress.Name = "btnRemoveAddress";
            this.btnRemoveAddress.Size = new System.Drawing.Size(23, 25);
            this.btnRemoveAddress.TabIndex = 4;
            this.btnRemoveAddress.Text = "c";
            this.btnRemoveAddress.UseVisualStyleBackColor = true;
            this.btnRemoveAddress.Click += new System.EventHandler(this.btnRemoveAddress_Click);
            // 
            // txtAdress
            // 
            this.txtAdress.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtAdress.BackColor = System.Drawing.Color.White;
            this.txtAdress.Enabled = false;
            this.txtAdress.Location = new System.Drawing.Point(91, 46);
            this.txtAdress.Name = "txtAdress";
            this.txtAdress.ReadOnly = true;
            this.txtAdress.Size = new System.Drawing.Size(225, 20);
            this.txtAdress.TabIndex = 2;
            this.txtAdress.TabStop = false;
            // 
            // btnAdresses
            // 
            this.btnAdresses.FlatAppearance.BorderSize = 0;
            this.btnAdresses.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdresses.Image = global::Alviro.Buchhaltung.Properties.Resources.enumList;
            this.btnAdresses.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAdresses.Location = new System.Drawing.Point(316, 44);
            this.btnAdresses.Name = "btnAdresses";
            this.btnAdresses.Size = new System.Drawing.Size(23, 23);
            this.btnAdresses.TabIndex = 3;
            this.btnAdresses.Text = "...";
            this.btnAdresses.UseVisualStyleBackColor = true;
            this.btnAdresses.Click += new System.EventHandler(this.btnAdresses_Click);
            // 
            // cmbMonatDrucke
            // 
            this.cmbMonatDrucke.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonatDrucke.FormattingEnabled = true;
            this.cmbMonatDrucke.Items.AddRange(new object[] {
            "Alle",
            "Januar",
            "Februar",
            "März",
            "April",
            "Mai",
            "Juni",
            "Juli",
            "August",
            "September",
            "Oktober",
            "November",
            "Dezember"});
            this.cmbMonatDrucke.Location = new System.Drawing.Point(91, 19);
            this.cmbMonatDrucke.Name = "cmbMonatDrucke";
            this.cmbMonatDrucke.Size = new System.Drawing.Size(98, 21);
            this.cmbMonatDrucke.TabIndex = 1;
            // 
            // DruckeOpenLiefer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.ClientSize = new System.Drawing.Size(390, 183);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.Name = "DruckeOpenLiefer";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Filter";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
		}
		#endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbMonatDrucke;
        private System.Windows.Forms.TextBox txtAdress;
        private System.Windows.Forms.Button btnAdresses;
        private System.Windows.Forms.Button btnRemoveAddress;
        private System.Windows.Forms.Label txtKunde;
        private System.Windows.Forms.Label txtMonat;
        private System.Windows.Forms.RadioButton rdbBezahlten;
        private System.Windows.Forms.RadioButton rdbAlleOffenen;
        private System.Windows.Forms.RadioButton rdbAlle;
	}
}
