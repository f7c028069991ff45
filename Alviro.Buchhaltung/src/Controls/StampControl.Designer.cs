namespace Alviro.Buchhaltung.Controls
{
  partial class StampControl
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.tbpStampData = new Common.Controls.DBLayoutPanel();
      this.lblText = new System.Windows.Forms.Label();
      this.lblStamp = new System.Windows.Forms.Label();
      this.lblDate = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.lbSaldo = new System.Windows.Forms.Label();
      this.stampPin = new StampPin();
      this.tbpStampData.SuspendLayout();
      this.SuspendLayout();
      // 
      // tbpStampData
      // 
      this.tbpStampData.BackColor = System.Drawing.Color.Transparent;
      this.tbpStampData.ColumnCount = 3;
      this.tbpStampData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tbpStampData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tbpStampData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 41F));
      this.tbpStampData.Controls.Add(this.lblText, 0, 0);
      this.tbpStampData.Controls.Add(this.lblStamp, 0, 1);
      this.tbpStampData.Controls.Add(this.lblDate, 1, 4);
      this.tbpStampData.Controls.Add(this.label3, 0, 4);
      this.tbpStampData.Controls.Add(this.lbSaldo, 0, 3);
      this.tbpStampData.Controls.Add(this.stampPin, 2, 0);
      this.tbpStampData.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tbpStampData.Location = new System.Drawing.Point(0, 0);
      this.tbpStampData.Margin = new System.Windows.Forms.Padding(4);
      this.tbpStampData.Name = "tbpStampData";
      this.tbpStampData.RowCount = 6;
      this.tbpStampData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
      this.tbpStampData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
      this.tbpStampData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tbpStampData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
      this.tbpStampData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
      this.tbpStampData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tbpStampData.Size = new System.Drawing.Size(307, 112);
      this.tbpStampData.TabIndex = 0;
      this.tbpStampData.Click += new System.EventHandler(this.stamp_Click);
      // 
      // lblText
      // 
      this.lblText.AutoSize = true;
      this.tbpStampData.SetColumnSpan(this.lblText, 2);
      this.lblText.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblText.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lblText.Location = new System.Drawing.Point(4, 0);
      this.lblText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblText.Name = "lblText";
      this.lblText.Size = new System.Drawing.Size(258, 18);
      this.lblText.TabIndex = 1;
      this.lblText.Text = "Eingegangen auf:";
      this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblText.Click += new System.EventHandler(this.stamp_Click);
      // 
      // lblStamp
      // 
      this.lblStamp.AutoSize = true;
      this.lblStamp.BackColor = System.Drawing.Color.Transparent;
      this.tbpStampData.SetColumnSpan(this.lblStamp, 2);
      this.lblStamp.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblStamp.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lblStamp.Location = new System.Drawing.Point(4, 18);
      this.lblStamp.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
      this.lblStamp.Name = "lblStamp";
      this.tbpStampData.SetRowSpan(this.lblStamp, 2);
      this.lblStamp.Size = new System.Drawing.Size(262, 22);
      this.lblStamp.TabIndex = 2;
      this.lblStamp.Tag = "StampShortName";
      this.lblStamp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblStamp.Click += new System.EventHandler(this.stamp_Click);
      // 
      // lblDate
      // 
      this.lblDate.AutoSize = true;
      this.lblDate.BackColor = System.Drawing.Color.Transparent;
      this.tbpStampData.SetColumnSpan(this.lblDate, 2);
      this.lblDate.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lblDate.Location = new System.Drawing.Point(39, 55);
      this.lblDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblDate.Name = "lblDate";
      this.lblDate.Size = new System.Drawing.Size(264, 24);
      this.lblDate.TabIndex = 5;
      this.lblDate.Tag = "VoucherDate";
      this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblDate.Click += new System.EventHandler(this.stamp_Click);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label3.Location = new System.Drawing.Point(4, 55);
      this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(27, 24);
      this.label3.TabIndex = 4;
      this.label3.Text = "am:";
      this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.label3.Click += new System.EventHandler(this.stamp_Click);
      // 
      // lbSaldo
      // 
      this.lbSaldo.AutoSize = true;
      this.lbSaldo.BackColor = System.Drawing.Color.Transparent;
      this.tbpStampData.SetColumnSpan(this.lbSaldo, 3);
      this.lbSaldo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbSaldo.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lbSaldo.ForeColor = System.Drawing.Color.SlateGray;
      this.lbSaldo.Location = new System.Drawing.Point(4, 40);
      this.lbSaldo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lbSaldo.Name = "lbSaldo";
      this.lbSaldo.Size = new System.Drawing.Size(299, 15);
      this.lbSaldo.TabIndex = 6;
      this.lbSaldo.Text = "Saldo Aktuell: 0.00 CHF";
      this.lbSaldo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lbSaldo.Click += new System.EventHandler(this.stamp_Click);
      // 
      // stampPin
      // 
      this.stampPin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.stampPin.Location = new System.Drawing.Point(266, 0);
      this.stampPin.Margin = new System.Windows.Forms.Padding(0, 0, 11, 0);
      this.stampPin.Name = "stampPin";
      this.tbpStampData.SetRowSpan(this.stampPin, 2);
      this.stampPin.Size = new System.Drawing.Size(30, 30);
      this.stampPin.TabIndex = 7;
      this.stampPin.OnPinned += new System.Action(this.stampPin_OnPinned);
      this.stampPin.OnUnPinned += new System.Action(this.stampPin_OnUnPinned);
      // 
      // StampControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.tbpStampData);
      this.Margin = new System.Windows.Forms.Padding(4);
      this.MinimumSize = new System.Drawing.Size(307, 0);
      this.Name = "StampControl";
      this.Size = new System.Drawing.Size(307, 112);
      this.Tag = "Value";
      this.Load += new System.EventHandler(this.StampControl_Load);
      this.Click += new System.EventHandler(this.stamp_Click);
      this.tbpStampData.ResumeLayout(false);
      this.tbpStampData.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private Common.Controls.DBLayoutPanel tbpStampData;
    private System.Windows.Forms.Label lblText;
    private System.Windows.Forms.Label lblStamp;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label lblDate;
    private System.Windows.Forms.Label lbSaldo;
    private StampPin stampPin;
  }
}
