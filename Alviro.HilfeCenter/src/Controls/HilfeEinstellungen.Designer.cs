namespace Alviro.HilfeCenter.Controls
{
    partial class HilfeEinstellungen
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
            this.lblCaption = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblUserID = new System.Windows.Forms.Label();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.lblServer = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.chkCheckUpdates = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRegistrate = new System.Windows.Forms.Button();
            this.btnCheckUpdates = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblCaption.Location = new System.Drawing.Point(10, 10);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(300, 22);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "Hilfe-Einstellungen";
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(10, 45);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(130, 20);
            this.lblEmail.TabIndex = 1;
            this.lblEmail.Text = "E-Mail:";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(145, 42);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(280, 20);
            this.txtEmail.TabIndex = 2;
            // 
            // lblUserID
            // 
            this.lblUserID.Location = new System.Drawing.Point(10, 75);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(130, 20);
            this.lblUserID.TabIndex = 3;
            this.lblUserID.Text = "Hilfe-Center-ID:";
            // 
            // txtUserID
            // 
            this.txtUserID.Location = new System.Drawing.Point(145, 72);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(280, 20);
            this.txtUserID.TabIndex = 4;
            // 
            // lblServer
            // 
            this.lblServer.Location = new System.Drawing.Point(10, 105);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(130, 20);
            this.lblServer.TabIndex = 5;
            this.lblServer.Text = "Hilfe-Center-Server:";
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(145, 102);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(280, 20);
            this.txtServer.TabIndex = 6;
            // 
            // chkCheckUpdates
            // 
            this.chkCheckUpdates.Location = new System.Drawing.Point(145, 130);
            this.chkCheckUpdates.Name = "chkCheckUpdates";
            this.chkCheckUpdates.Size = new System.Drawing.Size(280, 24);
            this.chkCheckUpdates.TabIndex = 7;
            this.chkCheckUpdates.Text = "Beim Start nach Updates suchen";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(145, 165);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 26);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Speichern";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRegistrate
            // 
            this.btnRegistrate.Location = new System.Drawing.Point(145, 210);
            this.btnRegistrate.Name = "btnRegistrate";
            this.btnRegistrate.Size = new System.Drawing.Size(280, 26);
            this.btnRegistrate.TabIndex = 9;
            this.btnRegistrate.Text = "ID anfordern oder wiederherstellen";
            this.btnRegistrate.Click += new System.EventHandler(this.btnRegistrate_Click);
            // 
            // btnCheckUpdates
            // 
            this.btnCheckUpdates.Location = new System.Drawing.Point(145, 242);
            this.btnCheckUpdates.Name = "btnCheckUpdates";
            this.btnCheckUpdates.Size = new System.Drawing.Size(280, 26);
            this.btnCheckUpdates.TabIndex = 10;
            this.btnCheckUpdates.Text = "Nach Updates suchen";
            this.btnCheckUpdates.Click += new System.EventHandler(this.btnCheckUpdates_Click);
            // 
            // HilfeEinstellungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblUserID);
            this.Controls.Add(this.txtUserID);
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.chkCheckUpdates);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnRegistrate);
            this.Controls.Add(this.btnCheckUpdates);
            this.Name = "HilfeEinstellungen";
            this.Size = new System.Drawing.Size(600, 300);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblUserID;
        private System.Windows.Forms.TextBox txtUserID;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.CheckBox chkCheckUpdates;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRegistrate;
        private System.Windows.Forms.Button btnCheckUpdates;
    }
}
