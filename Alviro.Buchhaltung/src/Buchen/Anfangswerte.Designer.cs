namespace Alviro.Buchhaltung.Buchen
{
    partial class Anfangswerte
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Anfangswerte));
            this.tableLayoutPanel1 = new Alviro.Common.Controls.DBLayoutPanel();
            this.pAnswangswerteCont = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnLieferantenRechungen = new System.Windows.Forms.Button();
            this.btnKundenRechnungen = new System.Windows.Forms.Button();
            this.btnBilanzkonten = new System.Windows.Forms.Button();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnBuchenKreditkarte = new System.Windows.Forms.Button();
            this.btnDeleteLine = new System.Windows.Forms.Button();
            this.btnNewLine = new System.Windows.Forms.Button();
            this.btnBuchen = new System.Windows.Forms.Button();
            this.btnDrucke = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.pAnswangswerteCont, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelButtons, 3, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // pAnswangswerteCont
            // 
            this.pAnswangswerteCont.BackColor = System.Drawing.Color.White;
            this.pAnswangswerteCont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pAnswangswerteCont, "pAnswangswerteCont");
            this.pAnswangswerteCont.Name = "pAnswangswerteCont";
            this.tableLayoutPanel1.SetRowSpan(this.pAnswangswerteCont, 3);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::Alviro.Buchhaltung.Properties.Resources.buttons_bg_left;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.btnLieferantenRechungen);
            this.panel2.Controls.Add(this.btnKundenRechnungen);
            this.panel2.Controls.Add(this.btnBilanzkonten);
            this.panel2.Name = "panel2";
            this.tableLayoutPanel1.SetRowSpan(this.panel2, 2);
            // 
            // btnLieferantenRechungen
            // 
            this.btnLieferantenRechungen.BackColor = System.Drawing.Color.Transparent;
            this.btnLieferantenRechungen.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnLieferantenRechungen, "btnLieferantenRechungen");
            this.btnLieferantenRechungen.Image = global::Alviro.Buchhaltung.Properties.Resources.new32;
            this.btnLieferantenRechungen.Name = "btnLieferantenRechungen";
            this.btnLieferantenRechungen.Tag = "AnfangswerteLiefer";
            this.btnLieferantenRechungen.UseVisualStyleBackColor = false;
            this.btnLieferantenRechungen.Click += new System.EventHandler(this.btnOpenForm_Click);
            // 
            // btnKundenRechnungen
            // 
            this.btnKundenRechnungen.BackColor = System.Drawing.Color.Transparent;
            this.btnKundenRechnungen.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnKundenRechnungen, "btnKundenRechnungen");
            this.btnKundenRechnungen.Image = global::Alviro.Buchhaltung.Properties.Resources.new32;
            this.btnKundenRechnungen.Name = "btnKundenRechnungen";
            this.btnKundenRechnungen.Tag = "AnfangswerteKunden";
            this.btnKundenRechnungen.UseVisualStyleBackColor = false;
            this.btnKundenRechnungen.Click += new System.EventHandler(this.btnOpenForm_Click);
            // 
            // btnBilanzkonten
            // 
            this.btnBilanzkonten.BackColor = System.Drawing.Color.Transparent;
            this.btnBilanzkonten.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnBilanzkonten, "btnBilanzkonten");
            this.btnBilanzkonten.Image = global::Alviro.Buchhaltung.Properties.Resources.new32;
            this.btnBilanzkonten.Name = "btnBilanzkonten";
            this.btnBilanzkonten.Tag = "AnfangswerteBilanz";
            this.btnBilanzkonten.UseVisualStyleBackColor = false;
            this.btnBilanzkonten.Click += new System.EventHandler(this.btnOpenForm_Click);
            // 
            // panelButtons
            // 
            this.panelButtons.BackgroundImage = global::Alviro.Buchhaltung.Properties.Resources.buttons_bg;
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Controls.Add(this.btnBuchenKreditkarte);
            this.panelButtons.Controls.Add(this.btnDeleteLine);
            this.panelButtons.Controls.Add(this.btnNewLine);
            this.panelButtons.Controls.Add(this.btnBuchen);
            this.panelButtons.Controls.Add(this.btnDrucke);
            this.panelButtons.Name = "panelButtons";
            this.tableLayoutPanel1.SetRowSpan(this.panelButtons, 2);
            // 
            // btnBuchenKreditkarte
            // 
            this.btnBuchenKreditkarte.BackColor = System.Drawing.Color.Transparent;
            this.btnBuchenKreditkarte.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnBuchenKreditkarte, "btnBuchenKreditkarte");
            this.btnBuchenKreditkarte.Image = global::Alviro.Buchhaltung.Properties.Resources.provesti32_new3;
            this.btnBuchenKreditkarte.Name = "btnBuchenKreditkarte";
            this.btnBuchenKreditkarte.Tag = "AnfangswerteLiefer";
            this.btnBuchenKreditkarte.UseVisualStyleBackColor = false;
            this.btnBuchenKreditkarte.Click += new System.EventHandler(this.btnBuchenKreditkarte_Click);
            // 
            // btnDeleteLine
            // 
            this.btnDeleteLine.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteLine.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnDeleteLine, "btnDeleteLine");
            this.btnDeleteLine.Image = global::Alviro.Buchhaltung.Properties.Resources.loschen;
            this.btnDeleteLine.Name = "btnDeleteLine";
            this.btnDeleteLine.Tag = "AnfangswerteKunden";
            this.btnDeleteLine.UseVisualStyleBackColor = false;
            this.btnDeleteLine.Click += new System.EventHandler(this.btnDeleteLine_Click);
            // 
            // btnNewLine
            // 
            this.btnNewLine.BackColor = System.Drawing.Color.Transparent;
            this.btnNewLine.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnNewLine, "btnNewLine");
            this.btnNewLine.Image = global::Alviro.Buchhaltung.Properties.Resources.new1;
            this.btnNewLine.Name = "btnNewLine";
            this.btnNewLine.Tag = "AnfangswerteKunden";
            this.btnNewLine.UseVisualStyleBackColor = false;
            this.btnNewLine.Click += new System.EventHandler(this.btnNewLine_Click);
            // 
            // btnBuchen
            // 
            this.btnBuchen.BackColor = System.Drawing.Color.Transparent;
            this.btnBuchen.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnBuchen, "btnBuchen");
            this.btnBuchen.Image = global::Alviro.Buchhaltung.Properties.Resources.buchen21;
            this.btnBuchen.Name = "btnBuchen";
            this.btnBuchen.Tag = "AnfangswerteLiefer";
            this.btnBuchen.UseVisualStyleBackColor = false;
            this.btnBuchen.Click += new System.EventHandler(this.btnBuchen_Click);
            // 
            // btnDrucke
            // 
            this.btnDrucke.BackColor = System.Drawing.Color.Transparent;
            this.btnDrucke.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnDrucke, "btnDrucke");
            this.btnDrucke.Image = global::Alviro.Buchhaltung.Properties.Resources.drucke;
            this.btnDrucke.Name = "btnDrucke";
            this.btnDrucke.Tag = "AnfangswerteKunden";
            this.btnDrucke.UseVisualStyleBackColor = false;
            this.btnDrucke.Click += new System.EventHandler(this.btnDrucke_Click);
            // 
            // Anfangswerte
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Anfangswerte";
            this.Load += new System.EventHandler(this.Anfangswerte_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Alviro.Common.Controls.DBLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnBilanzkonten;
        private System.Windows.Forms.Button btnKundenRechnungen;
        private System.Windows.Forms.Button btnLieferantenRechungen;
        private System.Windows.Forms.Panel pAnswangswerteCont;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button btnBuchen;
        private System.Windows.Forms.Button btnDrucke;
        private System.Windows.Forms.Button btnNewLine;
        private System.Windows.Forms.Button btnDeleteLine;
        private System.Windows.Forms.Button btnBuchenKreditkarte;
    }
}
