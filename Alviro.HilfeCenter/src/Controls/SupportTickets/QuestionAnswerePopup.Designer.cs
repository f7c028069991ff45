namespace Alviro.HilfeCenter.Controls.SupportTickets
{
	partial class QuestionAnswerePopup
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.rtbChat = new System.Windows.Forms.RichTextBox();
			this.pReply = new System.Windows.Forms.Panel();
			this.txtReply = new System.Windows.Forms.TextBox();
			this.btnReply = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.pReply.SuspendLayout();
			this.SuspendLayout();
			// 
			// rtbChat
			// 
			this.rtbChat.BackColor = System.Drawing.Color.White;
			this.rtbChat.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbChat.Location = new System.Drawing.Point(0, 0);
			this.rtbChat.Name = "rtbChat";
			this.rtbChat.ReadOnly = true;
			this.rtbChat.Size = new System.Drawing.Size(584, 281);
			this.rtbChat.TabIndex = 0;
			this.rtbChat.Text = "";
			// 
			// pReply
			// 
			this.pReply.Controls.Add(this.txtReply);
			this.pReply.Controls.Add(this.btnReply);
			this.pReply.Controls.Add(this.btnClose);
			this.pReply.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pReply.Location = new System.Drawing.Point(0, 281);
			this.pReply.Name = "pReply";
			this.pReply.Size = new System.Drawing.Size(584, 120);
			this.pReply.TabIndex = 1;
			// 
			// txtReply
			// 
			this.txtReply.Location = new System.Drawing.Point(6, 6);
			this.txtReply.Multiline = true;
			this.txtReply.Name = "txtReply";
			this.txtReply.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtReply.Size = new System.Drawing.Size(572, 74);
			this.txtReply.TabIndex = 0;
			// 
			// btnReply
			// 
			this.btnReply.Location = new System.Drawing.Point(352, 86);
			this.btnReply.Name = "btnReply";
			this.btnReply.Size = new System.Drawing.Size(110, 26);
			this.btnReply.TabIndex = 1;
			this.btnReply.Text = "Antworten";
			this.btnReply.Click += new System.EventHandler(this.btnReply_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(468, 86);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(110, 26);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Schliessen";
			// 
			// QuestionAnswerePopup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(584, 401);
			this.Controls.Add(this.rtbChat);
			this.Controls.Add(this.pReply);
			this.MinimizeBox = false;
			this.Name = "QuestionAnswerePopup";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.QuestionAnswerePopup_Load);
			this.pReply.ResumeLayout(false);
			this.pReply.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.RichTextBox rtbChat;
		private System.Windows.Forms.Panel pReply;
		private System.Windows.Forms.TextBox txtReply;
		private System.Windows.Forms.Button btnReply;
		private System.Windows.Forms.Button btnClose;
	}
}
