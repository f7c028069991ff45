namespace Alviro.HilfeCenter.Controls.SupportTickets
{
	partial class LegendItem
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
			this.pColor = new System.Windows.Forms.Panel();
			this.lblText = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// pColor
			// 
			this.pColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pColor.Location = new System.Drawing.Point(3, 4);
			this.pColor.Name = "pColor";
			this.pColor.Size = new System.Drawing.Size(14, 14);
			this.pColor.TabIndex = 0;
			// 
			// lblText
			// 
			this.lblText.Location = new System.Drawing.Point(20, 0);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(78, 22);
			this.lblText.TabIndex = 1;
			this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LegendItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.pColor);
			this.Name = "LegendItem";
			this.Size = new System.Drawing.Size(99, 22);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pColor;
		private System.Windows.Forms.Label lblText;
	}
}
