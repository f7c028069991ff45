namespace Alviro.HilfeCenter.Controls.RegistrationOrRestore
{
    partial class RegistrateOrRestoreMaster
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
            this.pStep = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblCaption.Size = new System.Drawing.Size(600, 30);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "Hilfe-Center-ID";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pStep
            // 
            this.pStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pStep.Location = new System.Drawing.Point(0, 30);
            this.pStep.Name = "pStep";
            this.pStep.Size = new System.Drawing.Size(600, 270);
            this.pStep.TabIndex = 1;
            // 
            // RegistrateOrRestoreMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pStep);
            this.Controls.Add(this.lblCaption);
            this.Name = "RegistrateOrRestoreMaster";
            this.Size = new System.Drawing.Size(600, 300);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Panel pStep;
    }
}
