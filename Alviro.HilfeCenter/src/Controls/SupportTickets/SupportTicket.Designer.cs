namespace Alviro.HilfeCenter.Controls.SupportTickets
{
	partial class SupportTicket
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
			this.pQuestion = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.lblSubject = new System.Windows.Forms.Label();
			this.txtSubject = new System.Windows.Forms.TextBox();
			this.lblModule = new System.Windows.Forms.Label();
			this.cbModule = new System.Windows.Forms.ComboBox();
			this.lblQuestion = new System.Windows.Forms.Label();
			this.txtQuestion = new System.Windows.Forms.TextBox();
			this.chkAttachDB = new System.Windows.Forms.CheckBox();
			this.btnSend = new System.Windows.Forms.Button();
			this.listOfQuestions = new Alviro.HilfeCenter.Controls.SupportTickets.ListOfQuestions();
			this.pQuestion.SuspendLayout();
			this.SuspendLayout();
			// 
			// pQuestion
			// 
			this.pQuestion.Controls.Add(this.lblCaption);
			this.pQuestion.Controls.Add(this.lblSubject);
			this.pQuestion.Controls.Add(this.txtSubject);
			this.pQuestion.Controls.Add(this.lblModule);
			this.pQuestion.Controls.Add(this.cbModule);
			this.pQuestion.Controls.Add(this.lblQuestion);
			this.pQuestion.Controls.Add(this.txtQuestion);
			this.pQuestion.Controls.Add(this.chkAttachDB);
			this.pQuestion.Controls.Add(this.btnSend);
			this.pQuestion.Dock = System.Windows.Forms.DockStyle.Top;
			this.pQuestion.Location = new System.Drawing.Point(0, 0);
			this.pQuestion.Name = "pQuestion";
			this.pQuestion.Size = new System.Drawing.Size(702, 200);
			this.pQuestion.TabIndex = 0;
			// 
			// lblCaption
			// 
			this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
			this.lblCaption.Location = new System.Drawing.Point(3, 3);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(200, 22);
			this.lblCaption.TabIndex = 0;
			this.lblCaption.Text = "Neue Frage";
			this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSubject
			// 
			this.lblSubject.Location = new System.Drawing.Point(3, 32);
			this.lblSubject.Name = "lblSubject";
			this.lblSubject.Size = new System.Drawing.Size(60, 20);
			this.lblSubject.TabIndex = 1;
			this.lblSubject.Text = "Thema:";
			// 
			// txtSubject
			// 
			this.txtSubject.Location = new System.Drawing.Point(70, 30);
			this.txtSubject.Name = "txtSubject";
			this.txtSubject.Size = new System.Drawing.Size(360, 20);
			this.txtSubject.TabIndex = 2;
			// 
			// lblModule
			// 
			this.lblModule.Location = new System.Drawing.Point(445, 32);
			this.lblModule.Name = "lblModule";
			this.lblModule.Size = new System.Drawing.Size(55, 20);
			this.lblModule.TabIndex = 3;
			this.lblModule.Text = "Bereich:";
			// 
			// cbModule
			// 
			this.cbModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbModule.Items.AddRange(new object[] {
            "Buchhaltung",
            "Hilfe-Center"});
			this.cbModule.Location = new System.Drawing.Point(505, 30);
			this.cbModule.Name = "cbModule";
			this.cbModule.Size = new System.Drawing.Size(140, 21);
			this.cbModule.TabIndex = 4;
			// 
			// lblQuestion
			// 
			this.lblQuestion.Location = new System.Drawing.Point(3, 60);
			this.lblQuestion.Name = "lblQuestion";
			this.lblQuestion.Size = new System.Drawing.Size(60, 20);
			this.lblQuestion.TabIndex = 5;
			this.lblQuestion.Text = "Frage:";
			// 
			// txtQuestion
			// 
			this.txtQuestion.Location = new System.Drawing.Point(70, 58);
			this.txtQuestion.Multiline = true;
			this.txtQuestion.Name = "txtQuestion";
			this.txtQuestion.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtQuestion.Size = new System.Drawing.Size(575, 100);
			this.txtQuestion.TabIndex = 6;
			// 
			// chkAttachDB
			// 
			this.chkAttachDB.Location = new System.Drawing.Point(70, 166);
			this.chkAttachDB.Name = "chkAttachDB";
			this.chkAttachDB.Size = new System.Drawing.Size(330, 24);
			this.chkAttachDB.TabIndex = 7;
			this.chkAttachDB.Text = "Datensicherung der aktuellen Firma anhängen";
			// 
			// btnSend
			// 
			this.btnSend.Location = new System.Drawing.Point(525, 165);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(120, 26);
			this.btnSend.TabIndex = 8;
			this.btnSend.Text = "Frage senden";
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			// 
			// listOfQuestions
			// 
			this.listOfQuestions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listOfQuestions.Location = new System.Drawing.Point(0, 200);
			this.listOfQuestions.Name = "listOfQuestions";
			this.listOfQuestions.Size = new System.Drawing.Size(702, 344);
			this.listOfQuestions.TabIndex = 1;
			// 
			// SupportTicket
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.listOfQuestions);
			this.Controls.Add(this.pQuestion);
			this.Name = "SupportTicket";
			this.Size = new System.Drawing.Size(702, 544);
			this.Load += new System.EventHandler(this.SupportTicket_Load);
			this.pQuestion.ResumeLayout(false);
			this.pQuestion.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pQuestion;
		private System.Windows.Forms.Label lblCaption;
		private System.Windows.Forms.Label lblSubject;
		private System.Windows.Forms.TextBox txtSubject;
		private System.Windows.Forms.Label lblModule;
		private System.Windows.Forms.ComboBox cbModule;
		private System.Windows.Forms.Label lblQuestion;
		private System.Windows.Forms.TextBox txtQuestion;
		private System.Windows.Forms.CheckBox chkAttachDB;
		private System.Windows.Forms.Button btnSend;
		private ListOfQuestions listOfQuestions;
	}
}
