using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Alviro.Common;

namespace Alviro.Buchhaltung.Vouchers
{
    [DesignTimeVisible(false)]
    public class NullVoucherForm : System.Windows.Forms.UserControl, Alviro.Interfaces.IVoucherForm
    {
        private Alviro.Buchhaltung.Interfaces.IVoucherItem voucher = new Alviro.Buchhaltung.Vouchers.VoucherItems.NullVoucherItem();
        
        
        #region constructor and variable
        public NullVoucherForm(Alviro.Buchhaltung.Interfaces.IVoucherItem item = null)
        {
            InitializeComponent();
            lblTitle.Text = "NullVoucher";
        }
        public NullVoucherForm(string error)
        {
            InitializeComponent();
            lblTitle.Text = error;
        }
        public NullVoucherForm()
        {
            InitializeComponent();
            lblTitle.Text = "This is Unexisting voucher form. ";
        }
        #endregion

        #region Interface Methods
        public bool CanBeBooked
        {
            get
            {return true;}
            set
            {}
        }

        public void ShowVoucher(StateVoucherDelegate stateVoucherDelegate) { }
        public void PrintVoucher() { }

        public bool SaveVoucher() { return false; }

        public Alviro.Buchhaltung.Interfaces.IVoucherItem NewVoucher()
        {
            return voucher;
        }
        public Alviro.Buchhaltung.Interfaces.IVoucherItem FindVoucher(string voucherNumber)
        {
            return voucher;
        }
        public Alviro.Buchhaltung.Interfaces.IVoucherItem GetNextVoucher()
        {
            return voucher;
        }
        public Alviro.Buchhaltung.Interfaces.IVoucherItem GetPrevVoucher()
        {
            return voucher;
        }
        public void UnloadVoucher(StateVoucherDelegate unloadVoucherDelegate) { }
        public bool BookVoucher() { return false; }

        public void ChangeStamp(string accountNumber) { }
        public Alviro.Buchhaltung.Interfaces.IVoucherItem DeleteCurrentVoucher()
        {
            return voucher;
        }
        public Alviro.Buchhaltung.Interfaces.IVoucherItem GetVoucherToView()
        {
            return null;
        }
        public string GetCurrentVoucherTypeName()
        {
            return "NullVoucherForm";
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblTitle = new System.Windows.Forms.Label();
            tableLayoutPanel1 = new Alviro.Common.Controls.DBLayoutPanel();
            panel1 = new System.Windows.Forms.Panel();
            tableLayoutPanel2 = new Alviro.Common.Controls.DBLayoutPanel();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Dock = DockStyle.Fill;
            lblTitle.Font = new System.Drawing.Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            lblTitle.Location = new System.Drawing.Point(76, 3);
            lblTitle.Margin = new Padding(3);
            lblTitle.MinimumSize = new Size(250, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(299, 211);
            lblTitle.TabIndex = 3;
            lblTitle.Text = "Rechnung für Umsatz / Verkauf";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 21.79250F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 56.41501F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 21.79250F));
            tableLayoutPanel1.Controls.Add(panel1, 1, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.87097F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 32.25806F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.87097F));
            tableLayoutPanel1.Size = new Size(685, 699);
            tableLayoutPanel1.TabIndex = 4;
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(tableLayoutPanel2);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(152, 239);
            panel1.Name = "panel1";
            panel1.Size = new Size(380, 219);
            panel1.TabIndex = 5;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(this.lblTitle, 1, 0);
            tableLayoutPanel2.Controls.Add(this.pictureBox1, 0, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new Size(378, 217);
            tableLayoutPanel2.TabIndex = 4;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Alviro.Buchhaltung.Properties.Resources.stop1;
            pictureBox1.Location = new System.Drawing.Point(3, 3);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(67, 69);
            pictureBox1.TabIndex = 4;
            pictureBox1.TabStop = false;
            // 
            // NullVoucherForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(tableLayoutPanel1);
            this.Name = "NullVoucherForm";
            this.Size = new System.Drawing.Size(685, 699);
            tableLayoutPanel1.ResumeLayout(false);           
            panel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ResumeLayout(false);
        }
        #region for designer only
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
        private Alviro.Common.Controls.DBLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private Alviro.Common.Controls.DBLayoutPanel tableLayoutPanel2;

        #endregion
    }
}
