namespace Alviro.Buchhaltung.Buchen
{
    partial class freieBuchung
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblBeleg = new System.Windows.Forms.Label();
            this.lblBelegNum = new System.Windows.Forms.Label();
            this.lblDatum = new System.Windows.Forms.Label();
            this.dtDatum = new System.Windows.Forms.DateTimePicker();
            this.lblSoll = new System.Windows.Forms.Label();
            this.cmbSoll = new System.Windows.Forms.ComboBox();
            this.lblHaben = new System.Windows.Forms.Label();
            this.cmbHaben = new System.Windows.Forms.ComboBox();
            this.lblBetrag = new System.Windows.Forms.Label();
            this.txtBetrag = new Alviro.Common.Controls.amountBox();
            this.lblMwst = new System.Windows.Forms.Label();
            this.cmbMwst = new System.Windows.Forms.ComboBox();
            this.lblText = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.btnBuchen = new System.Windows.Forms.Button();
            this.btnNeu = new System.Windows.Forms.Button();
            this.btnVorlage = new System.Windows.Forms.Button();
            this.btnVorlageSpeichern = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(20, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Freie Buchung";
            // 
            // lblBeleg
            // 
            this.lblBeleg.AutoSize = true;
            this.lblBeleg.Location = new System.Drawing.Point(20, 60);
            this.lblBeleg.Name = "lblBeleg";
            this.lblBeleg.Text = "Beleg Nr.:";
            // 
            // lblBelegNum
            // 
            this.lblBelegNum.AutoSize = true;
            this.lblBelegNum.Location = new System.Drawing.Point(100, 60);
            this.lblBelegNum.Name = "lblBelegNum";
            this.lblBelegNum.Text = "neu";
            // 
            // lblDatum
            // 
            this.lblDatum.AutoSize = true;
            this.lblDatum.Location = new System.Drawing.Point(20, 93);
            this.lblDatum.Name = "lblDatum";
            this.lblDatum.Text = "Datum:";
            // 
            // dtDatum
            // 
            this.dtDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDatum.ValueChanged += new System.EventHandler(this.dtDatum_ValueChanged);
            this.dtDatum.Location = new System.Drawing.Point(100, 90);
            this.dtDatum.Name = "dtDatum";
            this.dtDatum.Size = new System.Drawing.Size(120, 21);
            this.dtDatum.TabIndex = 0;
            // 
            // lblSoll
            // 
            this.lblSoll.AutoSize = true;
            this.lblSoll.Location = new System.Drawing.Point(20, 125);
            this.lblSoll.Name = "lblSoll";
            this.lblSoll.Text = "Soll:";
            // 
            // cmbSoll
            // 
            this.cmbSoll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSoll.Location = new System.Drawing.Point(100, 122);
            this.cmbSoll.Name = "cmbSoll";
            this.cmbSoll.Size = new System.Drawing.Size(360, 21);
            this.cmbSoll.TabIndex = 1;
            // 
            // lblHaben
            // 
            this.lblHaben.AutoSize = true;
            this.lblHaben.Location = new System.Drawing.Point(20, 157);
            this.lblHaben.Name = "lblHaben";
            this.lblHaben.Text = "Haben:";
            // 
            // cmbHaben
            // 
            this.cmbHaben.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHaben.Location = new System.Drawing.Point(100, 154);
            this.cmbHaben.Name = "cmbHaben";
            this.cmbHaben.Size = new System.Drawing.Size(360, 21);
            this.cmbHaben.TabIndex = 2;
            // 
            // lblBetrag
            // 
            this.lblBetrag.AutoSize = true;
            this.lblBetrag.Location = new System.Drawing.Point(20, 189);
            this.lblBetrag.Name = "lblBetrag";
            this.lblBetrag.Text = "Betrag:";
            // 
            // txtBetrag
            // 
            this.txtBetrag.Location = new System.Drawing.Point(100, 186);
            this.txtBetrag.Name = "txtBetrag";
            this.txtBetrag.Size = new System.Drawing.Size(120, 21);
            this.txtBetrag.TabIndex = 3;
            // 
            // lblMwst
            // 
            this.lblMwst.AutoSize = true;
            this.lblMwst.Location = new System.Drawing.Point(20, 221);
            this.lblMwst.Name = "lblMwst";
            this.lblMwst.Text = "MWST:";
            // 
            // cmbMwst
            // 
            this.cmbMwst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMwst.Location = new System.Drawing.Point(100, 218);
            this.cmbMwst.Name = "cmbMwst";
            this.cmbMwst.Size = new System.Drawing.Size(360, 21);
            this.cmbMwst.TabIndex = 4;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(20, 253);
            this.lblText.Name = "lblText";
            this.lblText.Text = "Text:";
            // 
            // txtText
            // 
            this.txtText.Location = new System.Drawing.Point(100, 250);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(360, 21);
            this.txtText.TabIndex = 5;
            // 
            // btnBuchen
            // 
            this.btnBuchen.Location = new System.Drawing.Point(100, 290);
            this.btnBuchen.Name = "btnBuchen";
            this.btnBuchen.Size = new System.Drawing.Size(80, 28);
            this.btnBuchen.TabIndex = 6;
            this.btnBuchen.Text = "Buchen";
            this.btnBuchen.Click += new System.EventHandler(this.btnBuchen_Click);
            // 
            // btnNeu
            // 
            this.btnNeu.Location = new System.Drawing.Point(186, 290);
            this.btnNeu.Name = "btnNeu";
            this.btnNeu.Size = new System.Drawing.Size(80, 28);
            this.btnNeu.TabIndex = 7;
            this.btnNeu.Text = "Neu";
            this.btnNeu.Click += new System.EventHandler(this.btnNeu_Click);
            // 
            // btnVorlage
            // 
            this.btnVorlage.Location = new System.Drawing.Point(272, 290);
            this.btnVorlage.Name = "btnVorlage";
            this.btnVorlage.Size = new System.Drawing.Size(80, 28);
            this.btnVorlage.TabIndex = 8;
            this.btnVorlage.Text = "Vorlage";
            this.btnVorlage.Click += new System.EventHandler(this.btnVorlage_Click);
            // 
            // btnVorlageSpeichern
            // 
            this.btnVorlageSpeichern.Location = new System.Drawing.Point(358, 290);
            this.btnVorlageSpeichern.Name = "btnVorlageSpeichern";
            this.btnVorlageSpeichern.Size = new System.Drawing.Size(140, 28);
            this.btnVorlageSpeichern.TabIndex = 9;
            this.btnVorlageSpeichern.Text = "Als Vorlage speichern";
            this.btnVorlageSpeichern.Click += new System.EventHandler(this.btnVorlageSpeichern_Click);
            // 
            // freieBuchung
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblBeleg);
            this.Controls.Add(this.lblBelegNum);
            this.Controls.Add(this.lblDatum);
            this.Controls.Add(this.dtDatum);
            this.Controls.Add(this.lblSoll);
            this.Controls.Add(this.cmbSoll);
            this.Controls.Add(this.lblHaben);
            this.Controls.Add(this.cmbHaben);
            this.Controls.Add(this.lblBetrag);
            this.Controls.Add(this.txtBetrag);
            this.Controls.Add(this.lblMwst);
            this.Controls.Add(this.cmbMwst);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.btnBuchen);
            this.Controls.Add(this.btnNeu);
            this.Controls.Add(this.btnVorlage);
            this.Controls.Add(this.btnVorlageSpeichern);
            this.Name = "freieBuchung";
            this.Size = new System.Drawing.Size(800, 400);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblBeleg;
        private System.Windows.Forms.Label lblBelegNum;
        private System.Windows.Forms.Label lblDatum;
        private System.Windows.Forms.DateTimePicker dtDatum;
        private System.Windows.Forms.Label lblSoll;
        private System.Windows.Forms.ComboBox cmbSoll;
        private System.Windows.Forms.Label lblHaben;
        private System.Windows.Forms.ComboBox cmbHaben;
        private System.Windows.Forms.Label lblBetrag;
        private Alviro.Common.Controls.amountBox txtBetrag;
        private System.Windows.Forms.Label lblMwst;
        private System.Windows.Forms.ComboBox cmbMwst;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.Button btnBuchen;
        private System.Windows.Forms.Button btnNeu;
        private System.Windows.Forms.Button btnVorlage;
        private System.Windows.Forms.Button btnVorlageSpeichern;
    }
}
