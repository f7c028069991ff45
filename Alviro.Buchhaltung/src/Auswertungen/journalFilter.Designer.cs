namespace Alviro.Buchhaltung.Auswertungen
{
    partial class journalFilter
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
            this.label1 = new System.Windows.Forms.Label();
            this.dtDatumFrom = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtDatumTo = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Text = "Datum von:";
            // 
            // dtDatumFrom
            // 
            this.dtDatumFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDatumFrom.Location = new System.Drawing.Point(90, 14);
            this.dtDatumFrom.Name = "dtDatumFrom";
            this.dtDatumFrom.Size = new System.Drawing.Size(110, 20);
            this.dtDatumFrom.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Text = "Datum bis:";
            // 
            // dtDatumTo
            // 
            this.dtDatumTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDatumTo.Location = new System.Drawing.Point(90, 44);
            this.dtDatumTo.Name = "dtDatumTo";
            this.dtDatumTo.Size = new System.Drawing.Size(110, 20);
            this.dtDatumTo.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(44, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(125, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Abbrechen";
            // 
            // journalFilter
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(214, 115);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtDatumFrom);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtDatumTo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "journalFilter";
            this.ShowInTaskbar = false;
            this.Text = "Journal filtern";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtDatumFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtDatumTo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
