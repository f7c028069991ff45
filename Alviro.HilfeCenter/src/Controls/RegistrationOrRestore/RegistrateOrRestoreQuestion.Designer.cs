namespace Alviro.HilfeCenter.Controls.RegistrationOrRestore
{
    partial class RegistrateOrRestoreQuestion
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
            this.rbRegistrate = new System.Windows.Forms.RadioButton();
            this.rbRestore = new System.Windows.Forms.RadioButton();
            this.btnNext = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbRegistrate
            // 
            this.rbRegistrate.Checked = true;
            this.rbRegistrate.Location = new System.Drawing.Point(20, 15);
            this.rbRegistrate.Name = "rbRegistrate";
            this.rbRegistrate.Size = new System.Drawing.Size(400, 24);
            this.rbRegistrate.TabIndex = 0;
            this.rbRegistrate.TabStop = true;
            this.rbRegistrate.Text = "Ich möchte eine neue Hilfe-Center-ID anfordern";
            // 
            // rbRestore
            // 
            this.rbRestore.Location = new System.Drawing.Point(20, 45);
            this.rbRestore.Name = "rbRestore";
            this.rbRestore.Size = new System.Drawing.Size(400, 24);
            this.rbRestore.TabIndex = 1;
            this.rbRestore.Text = "Ich habe meine Hilfe-Center-ID vergessen";
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(20, 85);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(120, 26);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "Weiter";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // RegistrateOrRestoreQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rbRegistrate);
            this.Controls.Add(this.rbRestore);
            this.Controls.Add(this.btnNext);
            this.Name = "RegistrateOrRestoreQuestion";
            this.Size = new System.Drawing.Size(600, 270);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton rbRegistrate;
        private System.Windows.Forms.RadioButton rbRestore;
        private System.Windows.Forms.Button btnNext;
    }
}
