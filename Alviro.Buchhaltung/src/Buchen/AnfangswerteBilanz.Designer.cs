namespace Alviro.Buchhaltung.Buchen
{
    partial class AnfangswerteBilanz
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
            this.gridAccounts = new System.Windows.Forms.DataGridView();
            this.colKonto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSaldo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelTotals = new System.Windows.Forms.Panel();
            this.lblAktiven = new System.Windows.Forms.Label();
            this.txtAktiven = new Alviro.Common.Controls.amountBox();
            this.lblPassiven = new System.Windows.Forms.Label();
            this.txtPassiven = new Alviro.Common.Controls.amountBox();
            this.lblDifferenz = new System.Windows.Forms.Label();
            this.txtDifferenz = new Alviro.Common.Controls.amountBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridAccounts)).BeginInit();
            this.panelTotals.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridAccounts
            // 
            this.gridAccounts.AllowUserToAddRows = false;
            this.gridAccounts.AllowUserToDeleteRows = false;
            this.gridAccounts.BackgroundColor = System.Drawing.Color.White;
            this.gridAccounts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridAccounts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colKonto,
            this.colName,
            this.colSaldo});
            this.gridAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAccounts.Name = "gridAccounts";
            this.gridAccounts.RowHeadersVisible = false;
            this.gridAccounts.TabIndex = 0;
            this.gridAccounts.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridAccounts_CellEndEdit);
            // 
            // colKonto
            // 
            this.colKonto.HeaderText = "Konto";
            this.colKonto.Name = "colKonto";
            this.colKonto.ReadOnly = true;
            this.colKonto.Width = 80;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.HeaderText = "Bezeichnung";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colSaldo
            // 
            this.colSaldo.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colSaldo.DefaultCellStyle.Format = "N2";
            this.colSaldo.HeaderText = "Anfangssaldo";
            this.colSaldo.Name = "colSaldo";
            this.colSaldo.Width = 140;
            // 
            // panelTotals
            // 
            this.panelTotals.Controls.Add(this.lblAktiven);
            this.panelTotals.Controls.Add(this.txtAktiven);
            this.panelTotals.Controls.Add(this.lblPassiven);
            this.panelTotals.Controls.Add(this.txtPassiven);
            this.panelTotals.Controls.Add(this.lblDifferenz);
            this.panelTotals.Controls.Add(this.txtDifferenz);
            this.panelTotals.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelTotals.Name = "panelTotals";
            this.panelTotals.Size = new System.Drawing.Size(600, 36);
            // 
            // lblAktiven
            // 
            this.lblAktiven.AutoSize = true;
            this.lblAktiven.Location = new System.Drawing.Point(8, 11);
            this.lblAktiven.Name = "lblAktiven";
            this.lblAktiven.Text = "Aktiven";
            // 
            // txtAktiven
            // 
            this.txtAktiven.Location = new System.Drawing.Point(60, 8);
            this.txtAktiven.Name = "txtAktiven";
            this.txtAktiven.ReadOnly = true;
            this.txtAktiven.Size = new System.Drawing.Size(110, 20);
            // 
            // lblPassiven
            // 
            this.lblPassiven.AutoSize = true;
            this.lblPassiven.Location = new System.Drawing.Point(190, 11);
            this.lblPassiven.Name = "lblPassiven";
            this.lblPassiven.Text = "Passiven";
            // 
            // txtPassiven
            // 
            this.txtPassiven.Location = new System.Drawing.Point(250, 8);
            this.txtPassiven.Name = "txtPassiven";
            this.txtPassiven.ReadOnly = true;
            this.txtPassiven.Size = new System.Drawing.Size(110, 20);
            // 
            // lblDifferenz
            // 
            this.lblDifferenz.AutoSize = true;
            this.lblDifferenz.Location = new System.Drawing.Point(380, 11);
            this.lblDifferenz.Name = "lblDifferenz";
            this.lblDifferenz.Text = "Differenz (2990)";
            // 
            // txtDifferenz
            // 
            this.txtDifferenz.Location = new System.Drawing.Point(480, 8);
            this.txtDifferenz.Name = "txtDifferenz";
            this.txtDifferenz.ReadOnly = true;
            this.txtDifferenz.Size = new System.Drawing.Size(110, 20);
            // 
            // AnfangswerteBilanz
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gridAccounts);
            this.Controls.Add(this.panelTotals);
            this.Name = "AnfangswerteBilanz";
            this.Size = new System.Drawing.Size(600, 500);
            ((System.ComponentModel.ISupportInitialize)(this.gridAccounts)).EndInit();
            this.panelTotals.ResumeLayout(false);
            this.panelTotals.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gridAccounts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKonto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSaldo;
        private System.Windows.Forms.Panel panelTotals;
        private System.Windows.Forms.Label lblAktiven;
        private Alviro.Common.Controls.amountBox txtAktiven;
        private System.Windows.Forms.Label lblPassiven;
        private Alviro.Common.Controls.amountBox txtPassiven;
        private System.Windows.Forms.Label lblDifferenz;
        private Alviro.Common.Controls.amountBox txtDifferenz;
    }
}
