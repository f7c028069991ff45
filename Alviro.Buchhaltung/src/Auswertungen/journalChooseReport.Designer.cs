namespace Alviro.Buchhaltung.Auswertungen
{
    partial class journalChooseReport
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.rdbJournal = new System.Windows.Forms.RadioButton();
            this.rdbMitMwst = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rdbJournal
            // 
            this.rdbJournal.AutoSize = true;
            this.rdbJournal.Checked = true;
            this.rdbJournal.Location = new System.Drawing.Point(16, 14);
            this.rdbJournal.Name = "rdbJournal";
            this.rdbJournal.TabIndex = 0;
            this.rdbJournal.TabStop = true;
            this.rdbJournal.Text = "Journal";
            // 
            // rdbMitMwst
            // 
            this.rdbMitMwst.AutoSize = true;
            this.rdbMitMwst.Location = new System.Drawing.Point(16, 40);
            this.rdbMitMwst.Name = "rdbMitMwst";
            this.rdbMitMwst.TabIndex = 1;
            this.rdbMitMwst.Text = "Journal mit MWST";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(24, 74);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Drucken";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(105, 74);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Abbrechen";
            // 
            // journalChooseReport
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(194, 109);
            this.Controls.Add(this.rdbJournal);
            this.Controls.Add(this.rdbMitMwst);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "journalChooseReport";
            this.ShowInTaskbar = false;
            this.Text = "Journal drucken";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton rdbJournal;
        private System.Windows.Forms.RadioButton rdbMitMwst;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
