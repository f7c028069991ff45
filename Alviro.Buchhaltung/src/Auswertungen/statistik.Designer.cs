#pragma warning disable 1591

namespace Alviro.Buchhaltung.Auswertungen {
    partial class statistik {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            tableLayoutPanel1 = new Common.Controls.DBLayoutPanel();
            panel2 = new System.Windows.Forms.Panel();
            panelErtragAufwand = new Common.Controls.DBLayoutPanel();
            btnAllErtrag = new System.Windows.Forms.Button();
            lblNettoErtrag = new System.Windows.Forms.Label();
            lblErtrag = new System.Windows.Forms.Label();
            lblErtragsmin = new System.Windows.Forms.Label();
            lblTotalErtrag = new System.Windows.Forms.Label();
            lblWareneinkauf = new System.Windows.Forms.Label();
            lblLohn = new System.Windows.Forms.Label();
            lblMiete = new System.Windows.Forms.Label();
            lblUnterhalt = new System.Windows.Forms.Label();
            lblBuero = new System.Windows.Forms.Label();
            lblWerbung = new System.Windows.Forms.Label();
            lblBetrieb = new System.Windows.Forms.Label();
            lblAbschreibungen = new System.Windows.Forms.Label();
            lblTotalAufwand = new System.Windows.Forms.Label();
            panel4 = new System.Windows.Forms.Panel();
            panel5 = new System.Windows.Forms.Panel();
            lblDiffRight = new System.Windows.Forms.Label();
            lblNebenerfolge = new System.Windows.Forms.Label();
            btnNettoErtrag = new System.Windows.Forms.Button();
            btnErtrag = new System.Windows.Forms.Button();
            btnErtragsmin = new System.Windows.Forms.Button();
            btnWareneinkauf = new System.Windows.Forms.Button();
            btnLohn = new System.Windows.Forms.Button();
            btnMiete = new System.Windows.Forms.Button();
            btnUnterhalt = new System.Windows.Forms.Button();
            btnBuero = new System.Windows.Forms.Button();
            btnWerbung = new System.Windows.Forms.Button();
            btnBetrieb = new System.Windows.Forms.Button();
            btnAbschreibungen = new System.Windows.Forms.Button();
            btnNebenerfolge = new System.Windows.Forms.Button();
            btnAllAufwand = new System.Windows.Forms.Button();
            lblFinanzaufwand = new System.Windows.Forms.Label();
            btnFinanzaufwand = new System.Windows.Forms.Button();
            panel3 = new System.Windows.Forms.Panel();
            tableLayoutPanel2 = new Common.Controls.DBLayoutPanel();
            lblDiffLeft = new System.Windows.Forms.Label();
            lblTotalSchulden = new System.Windows.Forms.Label();
            lblTotalVermoegen = new System.Windows.Forms.Label();
            panelVermogen = new Common.Controls.DBLayoutPanel();
            lblBargeld = new System.Windows.Forms.Label();
            btnAllVermoegen = new System.Windows.Forms.Button();
            lblKunden = new System.Windows.Forms.Label();
            lblAmLager = new System.Windows.Forms.Label();
            lblVermoegen = new System.Windows.Forms.Label();
            lblAnlagen = new System.Windows.Forms.Label();
            btnBargeld = new System.Windows.Forms.Button();
            btnKunden = new System.Windows.Forms.Button();
            btnAmLager = new System.Windows.Forms.Button();
            btnVermoegen = new System.Windows.Forms.Button();
            btnAnlagen = new System.Windows.Forms.Button();
            panelSchulden = new Common.Controls.DBLayoutPanel();
            lblLieferanten = new System.Windows.Forms.Label();
            lblMehrwertsteuer = new System.Windows.Forms.Label();
            lblSozialBeitraege = new System.Windows.Forms.Label();
            lblKapital = new System.Windows.Forms.Label();
            lblSchulden = new System.Windows.Forms.Label();
            lblErfolg = new System.Windows.Forms.Label();
            btnLieferanten = new System.Windows.Forms.Button();
            btnMehrwertsteuer = new System.Windows.Forms.Button();
            btnSozial = new System.Windows.Forms.Button();
            btnSchulden = new System.Windows.Forms.Button();
            btnKapital = new System.Windows.Forms.Button();
            btnErfolg = new System.Windows.Forms.Button();
            btnAllSchulden = new System.Windows.Forms.Button();
            tableLayoutPanel6 = new Common.Controls.DBLayoutPanel();
            panel6 = new System.Windows.Forms.Panel();
            btnDruck = new System.Windows.Forms.Button();
            panel7 = new System.Windows.Forms.Panel();
            panel8 = new System.Windows.Forms.Panel();
            tableLayoutPanel1.SuspendLayout();
            panel2.SuspendLayout();
            panelErtragAufwand.SuspendLayout();
            panel3.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            panelVermogen.SuspendLayout();
            panelSchulden.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            panel6.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 6;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 605F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(panel2, 3, 1);
            tableLayoutPanel1.Controls.Add(panel3, 1, 1);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel6, 4, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 550F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(1020, 570);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.White;
            panel2.Controls.Add(panelErtragAufwand);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(654, 23);
            panel2.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(247, 544);
            panel2.TabIndex = 7;
            // 
            // panelErtragAufwand
            // 
            panelErtragAufwand.BackColor = System.Drawing.Color.Transparent;
            panelErtragAufwand.BackgroundImage = Alviro.Buchhaltung.Properties.Resources.statistikBG;
            panelErtragAufwand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panelErtragAufwand.ColumnCount = 4;
            panelErtragAufwand.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            panelErtragAufwand.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            panelErtragAufwand.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            panelErtragAufwand.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            panelErtragAufwand.Controls.Add(btnAllErtrag, 1, 1);
            panelErtragAufwand.Controls.Add(lblNettoErtrag, 2, 2);
            panelErtragAufwand.Controls.Add(lblErtrag, 2, 3);
            panelErtragAufwand.Controls.Add(lblErtragsmin, 2, 4);
            panelErtragAufwand.Controls.Add(lblTotalErtrag, 2, 6);
            panelErtragAufwand.Controls.Add(lblWareneinkauf, 2, 10);
            panelErtragAufwand.Controls.Add(lblLohn, 2, 11);
            panelErtragAufwand.Controls.Add(lblMiete, 2, 12);
            panelErtragAufwand.Controls.Add(lblUnterhalt, 2, 13);
            panelErtragAufwand.Controls.Add(lblBuero, 2, 14);
            panelErtragAufwand.Controls.Add(lblWerbung, 2, 15);
            panelErtragAufwand.Controls.Add(lblBetrieb, 2, 16);
            panelErtragAufwand.Controls.Add(lblAbschreibungen, 2, 17);
            panelErtragAufwand.Controls.Add(lblTotalAufwand, 2, 21);
            panelErtragAufwand.Controls.Add(panel4, 1, 5);
            panelErtragAufwand.Controls.Add(panel5, 1, 20);
            panelErtragAufwand.Controls.Add(lblDiffRight, 1, 22);
            panelErtragAufwand.Controls.Add(lblNebenerfolge, 2, 19);
            panelErtragAufwand.Controls.Add(btnNettoErtrag, 1, 2);
            panelErtragAufwand.Controls.Add(btnErtrag, 1, 3);
            panelErtragAufwand.Controls.Add(btnErtragsmin, 1, 4);
            panelErtragAufwand.Controls.Add(btnWareneinkauf, 1, 10);
            panelErtragAufwand.Controls.Add(btnLohn, 1, 11);
            panelErtragAufwand.Controls.Add(btnMiete, 1, 12);
            panelErtragAufwand.Controls.Add(btnUnterhalt, 1, 13);
            panelErtragAufwand.Controls.Add(btnBuero, 1, 14);
            panelErtragAufwand.Controls.Add(btnWerbung, 1, 15);
            panelErtragAufwand.Controls.Add(btnBetrieb, 1, 16);
            panelErtragAufwand.Controls.Add(btnAbschreibungen, 1, 17);
            panelErtragAufwand.Controls.Add(btnNebenerfolge, 1, 19);
            panelErtragAufwand.Controls.Add(btnAllAufwand, 1, 9);
            panelErtragAufwand.Controls.Add(lblFinanzaufwand, 2, 18);
            panelErtragAufwand.Controls.Add(btnFinanzaufwand, 1, 18);
            panelErtragAufwand.Dock = System.Windows.Forms.DockStyle.Fill;
            panelErtragAufwand.Location = new System.Drawing.Point(0, 0);
            panelErtragAufwand.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            panelErtragAufwand.Name = "panelErtragAufwand";
            panelErtragAufwand.RowCount = 24;
            panelErtragAufwand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            panelErtragAufwand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            panelErtragAufwand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelErtragAufwand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelErtragAufwand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelErtragAufwand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            panelErtragAufwand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelErtragAufwand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            panelErtragAufwand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            panelErtragAufwand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            panelErtragAufwand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelErtragAufwand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelErtragAufwand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelErtragAufwand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelErtragAufwand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelErtragAufwand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelErtragAufwand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelErtragAufwand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelErtragAufwand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelErtragAufwand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelErtragAufwand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            panelErtragAufwand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            panelErtragAufwand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            panelErtragAufwand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            panelErtragAufwand.Size = new System.Drawing.Size(247, 544);
            panelErtragAufwand.TabIndex = 0;
            // 
            // btnAllErtrag
            // 
            btnAllErtrag.Dock = System.Windows.Forms.DockStyle.Fill;
            btnAllErtrag.FlatAppearance.BorderSize = 0;
            btnAllErtrag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAllErtrag.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            btnAllErtrag.Location = new System.Drawing.Point(6, 23);
            btnAllErtrag.Name = "btnAllErtrag";
            btnAllErtrag.Size = new System.Drawing.Size(134, 24);
            btnAllErtrag.TabIndex = 35;
            btnAllErtrag.Tag = "AllErtrag";
            btnAllErtrag.Text = "Ertrag";
            btnAllErtrag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnAllErtrag.UseVisualStyleBackColor = true;
            // 
            // lblNettoErtrag
            // 
            lblNettoErtrag.AutoSize = true;
            lblNettoErtrag.Dock = System.Windows.Forms.DockStyle.Fill;
            lblNettoErtrag.Location = new System.Drawing.Point(146, 50);
            lblNettoErtrag.Name = "lblNettoErtrag";
            lblNettoErtrag.Size = new System.Drawing.Size(95, 27);
            lblNettoErtrag.TabIndex = 11;
            lblNettoErtrag.Tag = "NettoErtrag";
            lblNettoErtrag.Text = "0.00";
            lblNettoErtrag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblErtrag
            // 
            lblErtrag.AutoSize = true;
            lblErtrag.Dock = System.Windows.Forms.DockStyle.Fill;
            lblErtrag.Location = new System.Drawing.Point(146, 77);
            lblErtrag.Name = "lblErtrag";
            lblErtrag.Size = new System.Drawing.Size(95, 27);
            lblErtrag.TabIndex = 12;
            lblErtrag.Tag = "Ertrag";
            lblErtrag.Text = "0.00";
            lblErtrag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblErtragsmin
            // 
            lblErtragsmin.AutoSize = true;
            lblErtragsmin.Dock = System.Windows.Forms.DockStyle.Fill;
            lblErtragsmin.Location = new System.Drawing.Point(146, 104);
            lblErtragsmin.Name = "lblErtragsmin";
            lblErtragsmin.Size = new System.Drawing.Size(95, 27);
            lblErtragsmin.TabIndex = 13;
            lblErtragsmin.Tag = "Ertragsminderungen";
            lblErtragsmin.Text = "0.00";
            lblErtragsmin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalErtrag
            // 
            lblTotalErtrag.AutoSize = true;
            lblTotalErtrag.Dock = System.Windows.Forms.DockStyle.Fill;
            lblTotalErtrag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblTotalErtrag.Location = new System.Drawing.Point(146, 136);
            lblTotalErtrag.Name = "lblTotalErtrag";
            lblTotalErtrag.Size = new System.Drawing.Size(95, 27);
            lblTotalErtrag.TabIndex = 14;
            lblTotalErtrag.Text = "0.00";
            lblTotalErtrag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWareneinkauf
            // 
            lblWareneinkauf.AutoSize = true;
            lblWareneinkauf.Dock = System.Windows.Forms.DockStyle.Fill;
            lblWareneinkauf.Location = new System.Drawing.Point(146, 209);
            lblWareneinkauf.Name = "lblWareneinkauf";
            lblWareneinkauf.Size = new System.Drawing.Size(95, 27);
            lblWareneinkauf.TabIndex = 24;
            lblWareneinkauf.Tag = "Wareneinkauf";
            lblWareneinkauf.Text = "0.00";
            lblWareneinkauf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLohn
            // 
            lblLohn.AutoSize = true;
            lblLohn.Dock = System.Windows.Forms.DockStyle.Fill;
            lblLohn.Location = new System.Drawing.Point(146, 236);
            lblLohn.Name = "lblLohn";
            lblLohn.Size = new System.Drawing.Size(95, 27);
            lblLohn.TabIndex = 25;
            lblLohn.Tag = "Lohn";
            lblLohn.Text = "0.00";
            lblLohn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMiete
            // 
            lblMiete.AutoSize = true;
            lblMiete.Dock = System.Windows.Forms.DockStyle.Fill;
            lblMiete.Location = new System.Drawing.Point(146, 263);
            lblMiete.Name = "lblMiete";
            lblMiete.Size = new System.Drawing.Size(95, 27);
            lblMiete.TabIndex = 26;
            lblMiete.Tag = "Miete";
            lblMiete.Text = "0.00";
            lblMiete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUnterhalt
            // 
            lblUnterhalt.AutoSize = true;
            lblUnterhalt.Dock = System.Windows.Forms.DockStyle.Fill;
            lblUnterhalt.Location = new System.Drawing.Point(146, 290);
            lblUnterhalt.Name = "lblUnterhalt";
            lblUnterhalt.Size = new System.Drawing.Size(95, 27);
            lblUnterhalt.TabIndex = 27;
            lblUnterhalt.Tag = "Unterhalt";
            lblUnterhalt.Text = "0.00";
            lblUnterhalt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBuero
            // 
            lblBuero.AutoSize = true;
            lblBuero.Dock = System.Windows.Forms.DockStyle.Fill;
            lblBuero.Location = new System.Drawing.Point(146, 317);
            lblBuero.Name = "lblBuero";
            lblBuero.Size = new System.Drawing.Size(95, 27);
            lblBuero.TabIndex = 28;
            lblBuero.Tag = "Buero";
            lblBuero.Text = "0.00";
            lblBuero.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWerbung
            // 
            lblWerbung.AutoSize = true;
            lblWerbung.Dock = System.Windows.Forms.DockStyle.Fill;
            lblWerbung.Location = new System.Drawing.Point(146, 344);
            lblWerbung.Name = "lblWerbung";
            lblWerbung.Size = new System.Drawing.Size(95, 27);
            lblWerbung.TabIndex = 29;
            lblWerbung.Tag = "Werbung";
            lblWerbung.Text = "0.00";
            lblWerbung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBetrieb
            // 
            lblBetrieb.AutoSize = true;
            lblBetrieb.Dock = System.Windows.Forms.DockStyle.Fill;
            lblBetrieb.Location = new System.Drawing.Point(146, 371);
            lblBetrieb.Name = "lblBetrieb";
            lblBetrieb.Size = new System.Drawing.Size(95, 27);
            lblBetrieb.TabIndex = 30;
            lblBetrieb.Tag = "Betriebsaufwand";
            lblBetrieb.Text = "0.00";
            lblBetrieb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAbschreibungen
            // 
            lblAbschreibungen.AutoSize = true;
            lblAbschreibungen.Dock = System.Windows.Forms.DockStyle.Fill;
            lblAbschreibungen.Location = new System.Drawing.Point(146, 398);
            lblAbschreibungen.Name = "lblAbschreibungen";
            lblAbschreibungen.Size = new System.Drawing.Size(95, 27);
            lblAbschreibungen.TabIndex = 31;
            lblAbschreibungen.Tag = "Abschreibungen";
            lblAbschreibungen.Text = "0.00";
            lblAbschreibungen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalAufwand
            // 
            lblTotalAufwand.AutoSize = true;
            lblTotalAufwand.Dock = System.Windows.Forms.DockStyle.Fill;
            lblTotalAufwand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblTotalAufwand.Location = new System.Drawing.Point(146, 484);
            lblTotalAufwand.Name = "lblTotalAufwand";
            lblTotalAufwand.Size = new System.Drawing.Size(95, 30);
            lblTotalAufwand.TabIndex = 32;
            lblTotalAufwand.Text = "0.00";
            lblTotalAufwand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel4
            // 
            panel4.BackColor = System.Drawing.Color.LightGray;
            panelErtragAufwand.SetColumnSpan(panel4, 2);
            panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            panel4.Location = new System.Drawing.Point(6, 134);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(235, 1);
            panel4.TabIndex = 33;
            // 
            // panel5
            // 
            panel5.BackColor = System.Drawing.Color.LightGray;
            panelErtragAufwand.SetColumnSpan(panel5, 2);
            panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            panel5.Location = new System.Drawing.Point(6, 482);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(235, 1);
            panel5.TabIndex = 34;
            // 
            // lblDiffRight
            // 
            lblDiffRight.AutoSize = true;
            panelErtragAufwand.SetColumnSpan(lblDiffRight, 2);
            lblDiffRight.Dock = System.Windows.Forms.DockStyle.Fill;
            lblDiffRight.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblDiffRight.Location = new System.Drawing.Point(6, 514);
            lblDiffRight.Name = "lblDiffRight";
            lblDiffRight.Size = new System.Drawing.Size(235, 34);
            lblDiffRight.TabIndex = 35;
            lblDiffRight.Text = "0.00";
            lblDiffRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNebenerfolge
            // 
            lblNebenerfolge.AutoSize = true;
            lblNebenerfolge.Dock = System.Windows.Forms.DockStyle.Fill;
            lblNebenerfolge.Location = new System.Drawing.Point(146, 452);
            lblNebenerfolge.Name = "lblNebenerfolge";
            lblNebenerfolge.Size = new System.Drawing.Size(95, 27);
            lblNebenerfolge.TabIndex = 37;
            lblNebenerfolge.Tag = "Nebenerfolge";
            lblNebenerfolge.Text = "0.00";
            lblNebenerfolge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnNettoErtrag
            // 
            btnNettoErtrag.Dock = System.Windows.Forms.DockStyle.Fill;
            btnNettoErtrag.FlatAppearance.BorderSize = 0;
            btnNettoErtrag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnNettoErtrag.Location = new System.Drawing.Point(6, 53);
            btnNettoErtrag.Name = "btnNettoErtrag";
            btnNettoErtrag.Size = new System.Drawing.Size(134, 21);
            btnNettoErtrag.TabIndex = 38;
            btnNettoErtrag.Tag = "NettoErtrag";
            btnNettoErtrag.Text = "Netto Ertrag";
            btnNettoErtrag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnNettoErtrag.UseVisualStyleBackColor = true;
            // 
            // btnErtrag
            // 
            btnErtrag.Dock = System.Windows.Forms.DockStyle.Fill;
            btnErtrag.FlatAppearance.BorderSize = 0;
            btnErtrag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnErtrag.Location = new System.Drawing.Point(6, 80);
            btnErtrag.Name = "btnErtrag";
            btnErtrag.Size = new System.Drawing.Size(134, 21);
            btnErtrag.TabIndex = 39;
            btnErtrag.Tag = "Ertrag";
            btnErtrag.Text = "übriger Ertrag";
            btnErtrag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnErtrag.UseVisualStyleBackColor = true;
            // 
            // btnErtragsmin
            // 
            btnErtragsmin.Dock = System.Windows.Forms.DockStyle.Fill;
            btnErtragsmin.FlatAppearance.BorderSize = 0;
            btnErtragsmin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnErtragsmin.Location = new System.Drawing.Point(6, 107);
            btnErtragsmin.Name = "btnErtragsmin";
            btnErtragsmin.Size = new System.Drawing.Size(134, 21);
            btnErtragsmin.TabIndex = 40;
            btnErtragsmin.Tag = "Ertragsminderungen";
            btnErtragsmin.Text = "Ertragsminderungen";
            btnErtragsmin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnErtragsmin.UseVisualStyleBackColor = true;
            // 
            // btnWareneinkauf
            // 
            btnWareneinkauf.Dock = System.Windows.Forms.DockStyle.Fill;
            btnWareneinkauf.FlatAppearance.BorderSize = 0;
            btnWareneinkauf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnWareneinkauf.Location = new System.Drawing.Point(6, 212);
            btnWareneinkauf.Name = "btnWareneinkauf";
            btnWareneinkauf.Size = new System.Drawing.Size(134, 21);
            btnWareneinkauf.TabIndex = 41;
            btnWareneinkauf.Tag = "Wareneinkauf";
            btnWareneinkauf.Text = "Wareneinkauf";
            btnWareneinkauf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnWareneinkauf.UseVisualStyleBackColor = true;
            // 
            // btnLohn
            // 
            btnLohn.Dock = System.Windows.Forms.DockStyle.Fill;
            btnLohn.FlatAppearance.BorderSize = 0;
            btnLohn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnLohn.Location = new System.Drawing.Point(6, 239);
            btnLohn.Name = "btnLohn";
            btnLohn.Size = new System.Drawing.Size(134, 21);
            btnLohn.TabIndex = 42;
            btnLohn.Tag = "Lohn";
            btnLohn.Text = "Lohn";
            btnLohn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnLohn.UseVisualStyleBackColor = true;
            // 
            // btnMiete
            // 
            btnMiete.Dock = System.Windows.Forms.DockStyle.Fill;
            btnMiete.FlatAppearance.BorderSize = 0;
            btnMiete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnMiete.Location = new System.Drawing.Point(6, 266);
            btnMiete.Name = "btnMiete";
            btnMiete.Size = new System.Drawing.Size(134, 21);
            btnMiete.TabIndex = 43;
            btnMiete.Tag = "Miete";
            btnMiete.Text = "Miete";
            btnMiete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnMiete.UseVisualStyleBackColor = true;
            // 
            // btnUnterhalt
            // 
            btnUnterhalt.Dock = System.Windows.Forms.DockStyle.Fill;
            btnUnterhalt.FlatAppearance.BorderSize = 0;
            btnUnterhalt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnUnterhalt.Location = new System.Drawing.Point(6, 293);
            btnUnterhalt.Name = "btnUnterhalt";
            btnUnterhalt.Size = new System.Drawing.Size(134, 21);
            btnUnterhalt.TabIndex = 44;
            btnUnterhalt.Tag = "Unterhalt";
            btnUnterhalt.Text = "Unterhalt";
            btnUnterhalt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnUnterhalt.UseVisualStyleBackColor = true;
            // 
            // btnBuero
            // 
            btnBuero.Dock = System.Windows.Forms.DockStyle.Fill;
            btnBuero.FlatAppearance.BorderSize = 0;
            btnBuero.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnBuero.Location = new System.Drawing.Point(6, 320);
            btnBuero.Name = "btnBuero";
            btnBuero.Size = new System.Drawing.Size(134, 21);
            btnBuero.TabIndex = 45;
            btnBuero.Tag = "Buero";
            btnBuero.Text = "Büro";
            btnBuero.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnBuero.UseVisualStyleBackColor = true;
            // 
            // btnWerbung
            // 
            btnWerbung.Dock = System.Windows.Forms.DockStyle.Fill;
            btnWerbung.FlatAppearance.BorderSize = 0;
            btnWerbung.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnWerbung.Location = new System.Drawing.Point(6, 347);
            btnWerbung.Name = "btnWerbung";
            btnWerbung.Size = new System.Drawing.Size(134, 21);
            btnWerbung.TabIndex = 46;
            btnWerbung.Tag = "Werbung";
            btnWerbung.Text = "Werbung";
            btnWerbung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnWerbung.UseVisualStyleBackColor = true;
            // 
            // btnBetrieb
            // 
            btnBetrieb.Dock = System.Windows.Forms.DockStyle.Fill;
            btnBetrieb.FlatAppearance.BorderSize = 0;
            btnBetrieb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnBetrieb.Location = new System.Drawing.Point(6, 374);
            btnBetrieb.Name = "btnBetrieb";
            btnBetrieb.Size = new System.Drawing.Size(134, 21);
            btnBetrieb.TabIndex = 47;
            btnBetrieb.Tag = "Betriebsaufwand";
            btnBetrieb.Text = "übriger Aufwand";
            btnBetrieb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnBetrieb.UseVisualStyleBackColor = true;
            // 
            // btnAbschreibungen
            // 
            btnAbschreibungen.Dock = System.Windows.Forms.DockStyle.Fill;
            btnAbschreibungen.FlatAppearance.BorderSize = 0;
            btnAbschreibungen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAbschreibungen.Location = new System.Drawing.Point(6, 401);
            btnAbschreibungen.Name = "btnAbschreibungen";
            btnAbschreibungen.Size = new System.Drawing.Size(134, 21);
            btnAbschreibungen.TabIndex = 48;
            btnAbschreibungen.Tag = "Abschreibungen";
            btnAbschreibungen.Text = "Abschreibungen";
            btnAbschreibungen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnAbschreibungen.UseVisualStyleBackColor = true;
            // 
            // btnNebenerfolge
            // 
            btnNebenerfolge.Dock = System.Windows.Forms.DockStyle.Fill;
            btnNebenerfolge.FlatAppearance.BorderSize = 0;
            btnNebenerfolge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnNebenerfolge.Location = new System.Drawing.Point(6, 455);
            btnNebenerfolge.Name = "btnNebenerfolge";
            btnNebenerfolge.Size = new System.Drawing.Size(134, 21);
            btnNebenerfolge.TabIndex = 49;
            btnNebenerfolge.Tag = "Nebenerfolge";
            btnNebenerfolge.Text = "Nebenerfolge";
            btnNebenerfolge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnNebenerfolge.UseVisualStyleBackColor = true;
            // 
            // btnAllAufwand
            // 
            btnAllAufwand.Dock = System.Windows.Forms.DockStyle.Fill;
            btnAllAufwand.FlatAppearance.BorderSize = 0;
            btnAllAufwand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAllAufwand.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            btnAllAufwand.Location = new System.Drawing.Point(6, 182);
            btnAllAufwand.Name = "btnAllAufwand";
            btnAllAufwand.Size = new System.Drawing.Size(134, 24);
            btnAllAufwand.TabIndex = 50;
            btnAllAufwand.Tag = "AllAufwand";
            btnAllAufwand.Text = "Aufwand";
            btnAllAufwand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnAllAufwand.UseVisualStyleBackColor = true;
            // 
            // lblFinanzaufwand
            // 
            lblFinanzaufwand.AutoSize = true;
            lblFinanzaufwand.Dock = System.Windows.Forms.DockStyle.Fill;
            lblFinanzaufwand.Location = new System.Drawing.Point(146, 425);
            lblFinanzaufwand.Name = "lblFinanzaufwand";
            lblFinanzaufwand.Size = new System.Drawing.Size(95, 27);
            lblFinanzaufwand.TabIndex = 52;
            lblFinanzaufwand.Tag = "Finanzaufwand";
            lblFinanzaufwand.Text = "0.00";
            lblFinanzaufwand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnFinanzaufwand
            // 
            btnFinanzaufwand.Dock = System.Windows.Forms.DockStyle.Fill;
            btnFinanzaufwand.FlatAppearance.BorderSize = 0;
            btnFinanzaufwand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnFinanzaufwand.Location = new System.Drawing.Point(6, 428);
            btnFinanzaufwand.Name = "btnFinanzaufwand";
            btnFinanzaufwand.Size = new System.Drawing.Size(134, 21);
            btnFinanzaufwand.TabIndex = 53;
            btnFinanzaufwand.Tag = "Finanzaufwand";
            btnFinanzaufwand.Text = "Finanzaufwand";
            btnFinanzaufwand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnFinanzaufwand.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            panel3.BackgroundImage = Alviro.Buchhaltung.Properties.Resources.Vesy;
            panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panel3.Controls.Add(tableLayoutPanel2);
            panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3.Location = new System.Drawing.Point(29, 23);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(599, 544);
            panel3.TabIndex = 8;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.33062F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.66938F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 233F));
            tableLayoutPanel2.Controls.Add(lblDiffLeft, 1, 4);
            tableLayoutPanel2.Controls.Add(lblTotalSchulden, 2, 2);
            tableLayoutPanel2.Controls.Add(lblTotalVermoegen, 0, 2);
            tableLayoutPanel2.Controls.Add(panelVermogen, 0, 1);
            tableLayoutPanel2.Controls.Add(panelSchulden, 2, 1);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 6;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 36.60934F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 63.39066F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            tableLayoutPanel2.Size = new System.Drawing.Size(599, 544);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // lblDiffLeft
            // 
            lblDiffLeft.AutoSize = true;
            lblDiffLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            lblDiffLeft.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblDiffLeft.Location = new System.Drawing.Point(231, 480);
            lblDiffLeft.Name = "lblDiffLeft";
            lblDiffLeft.Size = new System.Drawing.Size(131, 30);
            lblDiffLeft.TabIndex = 0;
            lblDiffLeft.Text = "0.00";
            lblDiffLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTotalSchulden
            // 
            lblTotalSchulden.AutoSize = true;
            lblTotalSchulden.Dock = System.Windows.Forms.DockStyle.Fill;
            lblTotalSchulden.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblTotalSchulden.ForeColor = System.Drawing.Color.White;
            lblTotalSchulden.Location = new System.Drawing.Point(368, 427);
            lblTotalSchulden.Name = "lblTotalSchulden";
            lblTotalSchulden.Size = new System.Drawing.Size(228, 23);
            lblTotalSchulden.TabIndex = 1;
            lblTotalSchulden.Text = "0.00";
            lblTotalSchulden.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTotalVermoegen
            // 
            lblTotalVermoegen.AutoSize = true;
            lblTotalVermoegen.Dock = System.Windows.Forms.DockStyle.Fill;
            lblTotalVermoegen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblTotalVermoegen.ForeColor = System.Drawing.Color.White;
            lblTotalVermoegen.Location = new System.Drawing.Point(3, 427);
            lblTotalVermoegen.Name = "lblTotalVermoegen";
            lblTotalVermoegen.Size = new System.Drawing.Size(222, 23);
            lblTotalVermoegen.TabIndex = 2;
            lblTotalVermoegen.Text = "0.00";
            lblTotalVermoegen.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelVermogen
            // 
            panelVermogen.ColumnCount = 3;
            panelVermogen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.181818F));
            panelVermogen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 91.81818F));
            panelVermogen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            panelVermogen.Controls.Add(lblBargeld, 2, 1);
            panelVermogen.Controls.Add(btnAllVermoegen, 1, 0);
            panelVermogen.Controls.Add(lblKunden, 2, 2);
            panelVermogen.Controls.Add(lblAmLager, 2, 3);
            panelVermogen.Controls.Add(lblVermoegen, 2, 4);
            panelVermogen.Controls.Add(lblAnlagen, 2, 5);
            panelVermogen.Controls.Add(btnBargeld, 1, 1);
            panelVermogen.Controls.Add(btnKunden, 1, 2);
            panelVermogen.Controls.Add(btnAmLager, 1, 3);
            panelVermogen.Controls.Add(btnVermoegen, 1, 4);
            panelVermogen.Controls.Add(btnAnlagen, 1, 5);
            panelVermogen.Dock = System.Windows.Forms.DockStyle.Fill;
            panelVermogen.Location = new System.Drawing.Point(3, 159);
            panelVermogen.Name = "panelVermogen";
            panelVermogen.RowCount = 7;
            panelVermogen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            panelVermogen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelVermogen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelVermogen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelVermogen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelVermogen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelVermogen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            panelVermogen.Size = new System.Drawing.Size(222, 265);
            panelVermogen.TabIndex = 3;
            // 
            // lblBargeld
            // 
            lblBargeld.AutoSize = true;
            lblBargeld.Dock = System.Windows.Forms.DockStyle.Fill;
            lblBargeld.Location = new System.Drawing.Point(110, 50);
            lblBargeld.Name = "lblBargeld";
            lblBargeld.Size = new System.Drawing.Size(109, 27);
            lblBargeld.TabIndex = 17;
            lblBargeld.Tag = "Bargeld";
            lblBargeld.Text = "0.00";
            lblBargeld.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnAllVermoegen
            // 
            panelVermogen.SetColumnSpan(btnAllVermoegen, 2);
            btnAllVermoegen.Dock = System.Windows.Forms.DockStyle.Fill;
            btnAllVermoegen.FlatAppearance.BorderSize = 0;
            btnAllVermoegen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAllVermoegen.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            btnAllVermoegen.Location = new System.Drawing.Point(11, 3);
            btnAllVermoegen.Name = "btnAllVermoegen";
            btnAllVermoegen.Size = new System.Drawing.Size(208, 44);
            btnAllVermoegen.TabIndex = 23;
            btnAllVermoegen.Tag = "AllVermoegen";
            btnAllVermoegen.Text = "Vermögen";
            btnAllVermoegen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnAllVermoegen.UseVisualStyleBackColor = true;
            // 
            // lblKunden
            // 
            lblKunden.AutoSize = true;
            lblKunden.Dock = System.Windows.Forms.DockStyle.Fill;
            lblKunden.Location = new System.Drawing.Point(110, 77);
            lblKunden.Name = "lblKunden";
            lblKunden.Size = new System.Drawing.Size(109, 27);
            lblKunden.TabIndex = 18;
            lblKunden.Tag = "Kunden";
            lblKunden.Text = "0.00";
            lblKunden.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAmLager
            // 
            lblAmLager.AutoSize = true;
            lblAmLager.Dock = System.Windows.Forms.DockStyle.Fill;
            lblAmLager.Location = new System.Drawing.Point(110, 104);
            lblAmLager.Name = "lblAmLager";
            lblAmLager.Size = new System.Drawing.Size(109, 27);
            lblAmLager.TabIndex = 19;
            lblAmLager.Tag = "AmLager";
            lblAmLager.Text = "0.00";
            lblAmLager.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVermoegen
            // 
            lblVermoegen.AutoSize = true;
            lblVermoegen.Dock = System.Windows.Forms.DockStyle.Fill;
            lblVermoegen.Location = new System.Drawing.Point(110, 131);
            lblVermoegen.Name = "lblVermoegen";
            lblVermoegen.Size = new System.Drawing.Size(109, 27);
            lblVermoegen.TabIndex = 20;
            lblVermoegen.Tag = "Vermoegen";
            lblVermoegen.Text = "0.00";
            lblVermoegen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAnlagen
            // 
            lblAnlagen.AutoSize = true;
            lblAnlagen.Dock = System.Windows.Forms.DockStyle.Fill;
            lblAnlagen.Location = new System.Drawing.Point(110, 158);
            lblAnlagen.Name = "lblAnlagen";
            lblAnlagen.Size = new System.Drawing.Size(109, 27);
            lblAnlagen.TabIndex = 21;
            lblAnlagen.Tag = "Anlagen";
            lblAnlagen.Text = "0.00";
            lblAnlagen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnBargeld
            // 
            btnBargeld.Dock = System.Windows.Forms.DockStyle.Fill;
            btnBargeld.FlatAppearance.BorderSize = 0;
            btnBargeld.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnBargeld.Location = new System.Drawing.Point(11, 53);
            btnBargeld.Name = "btnBargeld";
            btnBargeld.Size = new System.Drawing.Size(93, 21);
            btnBargeld.TabIndex = 22;
            btnBargeld.Tag = "Bargeld";
            btnBargeld.Text = "Bargeld";
            btnBargeld.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnBargeld.UseVisualStyleBackColor = true;
            // 
            // btnKunden
            // 
            btnKunden.Dock = System.Windows.Forms.DockStyle.Fill;
            btnKunden.FlatAppearance.BorderSize = 0;
            btnKunden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnKunden.Location = new System.Drawing.Point(11, 80);
            btnKunden.Name = "btnKunden";
            btnKunden.Size = new System.Drawing.Size(93, 21);
            btnKunden.TabIndex = 23;
            btnKunden.Tag = "Kunden";
            btnKunden.Text = "Kunden";
            btnKunden.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnKunden.UseVisualStyleBackColor = true;
            // 
            // btnAmLager
            // 
            btnAmLager.Dock = System.Windows.Forms.DockStyle.Fill;
            btnAmLager.FlatAppearance.BorderSize = 0;
            btnAmLager.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAmLager.Location = new System.Drawing.Point(11, 107);
            btnAmLager.Name = "btnAmLager";
            btnAmLager.Size = new System.Drawing.Size(93, 21);
            btnAmLager.TabIndex = 24;
            btnAmLager.Tag = "AmLager";
            btnAmLager.Text = "Am Lager";
            btnAmLager.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnAmLager.UseVisualStyleBackColor = true;
            // 
            // btnVermoegen
            // 
            btnVermoegen.Dock = System.Windows.Forms.DockStyle.Fill;
            btnVermoegen.FlatAppearance.BorderSize = 0;
            btnVermoegen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnVermoegen.Location = new System.Drawing.Point(11, 134);
            btnVermoegen.Name = "btnVermoegen";
            btnVermoegen.Size = new System.Drawing.Size(93, 21);
            btnVermoegen.TabIndex = 25;
            btnVermoegen.Tag = "Vermoegen";
            btnVermoegen.Text = "übrig. Vermögen";
            btnVermoegen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnVermoegen.UseVisualStyleBackColor = true;
            // 
            // btnAnlagen
            // 
            btnAnlagen.Dock = System.Windows.Forms.DockStyle.Fill;
            btnAnlagen.FlatAppearance.BorderSize = 0;
            btnAnlagen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAnlagen.Location = new System.Drawing.Point(11, 161);
            btnAnlagen.Name = "btnAnlagen";
            btnAnlagen.Size = new System.Drawing.Size(93, 21);
            btnAnlagen.TabIndex = 26;
            btnAnlagen.Tag = "Anlagen";
            btnAnlagen.Text = "Anlagen";
            btnAnlagen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnAnlagen.UseVisualStyleBackColor = true;
            // 
            // panelSchulden
            // 
            panelSchulden.ColumnCount = 3;
            panelSchulden.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52.58216F));
            panelSchulden.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.41784F));
            panelSchulden.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            panelSchulden.Controls.Add(lblLieferanten, 0, 1);
            panelSchulden.Controls.Add(lblMehrwertsteuer, 0, 2);
            panelSchulden.Controls.Add(lblSozialBeitraege, 0, 3);
            panelSchulden.Controls.Add(lblKapital, 0, 5);
            panelSchulden.Controls.Add(lblSchulden, 0, 4);
            panelSchulden.Controls.Add(lblErfolg, 0, 6);
            panelSchulden.Controls.Add(btnLieferanten, 1, 1);
            panelSchulden.Controls.Add(btnMehrwertsteuer, 1, 2);
            panelSchulden.Controls.Add(btnSozial, 1, 3);
            panelSchulden.Controls.Add(btnSchulden, 1, 4);
            panelSchulden.Controls.Add(btnKapital, 1, 5);
            panelSchulden.Controls.Add(btnErfolg, 1, 6);
            panelSchulden.Controls.Add(btnAllSchulden, 0, 0);
            panelSchulden.Dock = System.Windows.Forms.DockStyle.Fill;
            panelSchulden.Location = new System.Drawing.Point(368, 159);
            panelSchulden.Name = "panelSchulden";
            panelSchulden.RowCount = 8;
            panelSchulden.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            panelSchulden.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelSchulden.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelSchulden.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelSchulden.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelSchulden.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelSchulden.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            panelSchulden.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            panelSchulden.Size = new System.Drawing.Size(228, 265);
            panelSchulden.TabIndex = 4;
            // 
            // lblLieferanten
            // 
            lblLieferanten.AutoSize = true;
            lblLieferanten.Dock = System.Windows.Forms.DockStyle.Fill;
            lblLieferanten.Location = new System.Drawing.Point(3, 50);
            lblLieferanten.Name = "lblLieferanten";
            lblLieferanten.Size = new System.Drawing.Size(106, 27);
            lblLieferanten.TabIndex = 22;
            lblLieferanten.Tag = "Lieferanten";
            lblLieferanten.Text = "0.00";
            lblLieferanten.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMehrwertsteuer
            // 
            lblMehrwertsteuer.AutoSize = true;
            lblMehrwertsteuer.Dock = System.Windows.Forms.DockStyle.Fill;
            lblMehrwertsteuer.Location = new System.Drawing.Point(3, 77);
            lblMehrwertsteuer.Name = "lblMehrwertsteuer";
            lblMehrwertsteuer.Size = new System.Drawing.Size(106, 27);
            lblMehrwertsteuer.TabIndex = 23;
            lblMehrwertsteuer.Tag = "Mehrwertsteuer";
            lblMehrwertsteuer.Text = "0.00";
            lblMehrwertsteuer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSozialBeitraege
            // 
            lblSozialBeitraege.AutoSize = true;
            lblSozialBeitraege.Dock = System.Windows.Forms.DockStyle.Fill;
            lblSozialBeitraege.Location = new System.Drawing.Point(3, 104);
            lblSozialBeitraege.Name = "lblSozialBeitraege";
            lblSozialBeitraege.Size = new System.Drawing.Size(106, 27);
            lblSozialBeitraege.TabIndex = 24;
            lblSozialBeitraege.Tag = "Sozialbeitraege";
            lblSozialBeitraege.Text = "0.00";
            lblSozialBeitraege.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKapital
            // 
            lblKapital.AutoSize = true;
            lblKapital.Dock = System.Windows.Forms.DockStyle.Fill;
            lblKapital.Location = new System.Drawing.Point(3, 158);
            lblKapital.Name = "lblKapital";
            lblKapital.Size = new System.Drawing.Size(106, 27);
            lblKapital.TabIndex = 26;
            lblKapital.Tag = "Kapital";
            lblKapital.Text = "0.00";
            lblKapital.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSchulden
            // 
            lblSchulden.AutoSize = true;
            lblSchulden.Dock = System.Windows.Forms.DockStyle.Fill;
            lblSchulden.Location = new System.Drawing.Point(3, 131);
            lblSchulden.Name = "lblSchulden";
            lblSchulden.Size = new System.Drawing.Size(106, 27);
            lblSchulden.TabIndex = 25;
            lblSchulden.Tag = "Schulden";
            lblSchulden.Text = "0.00";
            lblSchulden.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblErfolg
            // 
            lblErfolg.AutoSize = true;
            lblErfolg.Dock = System.Windows.Forms.DockStyle.Fill;
            lblErfolg.Location = new System.Drawing.Point(3, 185);
            lblErfolg.Name = "lblErfolg";
            lblErfolg.Size = new System.Drawing.Size(106, 27);
            lblErfolg.TabIndex = 28;
            lblErfolg.Tag = "Erfolg";
            lblErfolg.Text = "0.00";
            lblErfolg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnLieferanten
            // 
            btnLieferanten.Dock = System.Windows.Forms.DockStyle.Fill;
            btnLieferanten.FlatAppearance.BorderSize = 0;
            btnLieferanten.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnLieferanten.Location = new System.Drawing.Point(115, 53);
            btnLieferanten.Name = "btnLieferanten";
            btnLieferanten.Size = new System.Drawing.Size(95, 21);
            btnLieferanten.TabIndex = 29;
            btnLieferanten.Tag = "Lieferanten";
            btnLieferanten.Text = "Lieferanten";
            btnLieferanten.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnLieferanten.UseVisualStyleBackColor = true;
            // 
            // btnMehrwertsteuer
            // 
            btnMehrwertsteuer.Dock = System.Windows.Forms.DockStyle.Fill;
            btnMehrwertsteuer.FlatAppearance.BorderSize = 0;
            btnMehrwertsteuer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnMehrwertsteuer.Location = new System.Drawing.Point(115, 80);
            btnMehrwertsteuer.Name = "btnMehrwertsteuer";
            btnMehrwertsteuer.Size = new System.Drawing.Size(95, 21);
            btnMehrwertsteuer.TabIndex = 30;
            btnMehrwertsteuer.Tag = "Mehrwertsteuer";
            btnMehrwertsteuer.Text = "Mehrwertsteuer";
            btnMehrwertsteuer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnMehrwertsteuer.UseVisualStyleBackColor = true;
            // 
            // btnSozial
            // 
            btnSozial.Dock = System.Windows.Forms.DockStyle.Fill;
            btnSozial.FlatAppearance.BorderSize = 0;
            btnSozial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSozial.Location = new System.Drawing.Point(115, 107);
            btnSozial.Name = "btnSozial";
            btnSozial.Size = new System.Drawing.Size(95, 21);
            btnSozial.TabIndex = 31;
            btnSozial.Tag = "Sozialbeitraege";
            btnSozial.Text = "Sozialbeiträge";
            btnSozial.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSozial.UseVisualStyleBackColor = true;
            // 
            // btnSchulden
            // 
            btnSchulden.Dock = System.Windows.Forms.DockStyle.Fill;
            btnSchulden.FlatAppearance.BorderSize = 0;
            btnSchulden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSchulden.Location = new System.Drawing.Point(115, 134);
            btnSchulden.Name = "btnSchulden";
            btnSchulden.Size = new System.Drawing.Size(95, 21);
            btnSchulden.TabIndex = 32;
            btnSchulden.Tag = "Schulden";
            btnSchulden.Text = "übrige Schulden";
            btnSchulden.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSchulden.UseVisualStyleBackColor = true;
            // 
            // btnKapital
            // 
            btnKapital.Dock = System.Windows.Forms.DockStyle.Fill;
            btnKapital.FlatAppearance.BorderSize = 0;
            btnKapital.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnKapital.Location = new System.Drawing.Point(115, 161);
            btnKapital.Name = "btnKapital";
            btnKapital.Size = new System.Drawing.Size(95, 21);
            btnKapital.TabIndex = 33;
            btnKapital.Tag = "Kapital";
            btnKapital.Text = "Kapital";
            btnKapital.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnKapital.UseVisualStyleBackColor = true;
            // 
            // btnErfolg
            // 
            btnErfolg.Dock = System.Windows.Forms.DockStyle.Fill;
            btnErfolg.FlatAppearance.BorderSize = 0;
            btnErfolg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnErfolg.Location = new System.Drawing.Point(115, 188);
            btnErfolg.Name = "btnErfolg";
            btnErfolg.Size = new System.Drawing.Size(95, 21);
            btnErfolg.TabIndex = 34;
            btnErfolg.Tag = "Erfolg";
            btnErfolg.Text = "Erfolg";
            btnErfolg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnErfolg.UseVisualStyleBackColor = true;
            // 
            // btnAllSchulden
            // 
            panelSchulden.SetColumnSpan(btnAllSchulden, 2);
            btnAllSchulden.Dock = System.Windows.Forms.DockStyle.Fill;
            btnAllSchulden.FlatAppearance.BorderSize = 0;
            btnAllSchulden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAllSchulden.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            btnAllSchulden.Location = new System.Drawing.Point(3, 3);
            btnAllSchulden.Name = "btnAllSchulden";
            btnAllSchulden.Size = new System.Drawing.Size(207, 44);
            btnAllSchulden.TabIndex = 25;
            btnAllSchulden.Tag = "AllSchulden";
            btnAllSchulden.Text = "Schulden";
            btnAllSchulden.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnAllSchulden.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.ColumnCount = 1;
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel6.Controls.Add(panel6, 0, 1);
            tableLayoutPanel6.Controls.Add(panel7, 0, 0);
            tableLayoutPanel6.Controls.Add(panel8, 0, 2);
            tableLayoutPanel6.Location = new System.Drawing.Point(901, 40);
            tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0, 20, 0, 3);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 4;
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel6.Size = new System.Drawing.Size(89, 493);
            tableLayoutPanel6.TabIndex = 9;
            // 
            // panel6
            // 
            panel6.BackgroundImage = Alviro.Buchhaltung.Properties.Resources.btnPanelMain2;
            panel6.Controls.Add(btnDruck);
            panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            panel6.Location = new System.Drawing.Point(0, 14);
            panel6.Margin = new System.Windows.Forms.Padding(0);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(89, 70);
            panel6.TabIndex = 6;
            // 
            // btnDruck
            // 
            btnDruck.BackColor = System.Drawing.Color.Transparent;
            btnDruck.FlatAppearance.BorderSize = 0;
            btnDruck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnDruck.Image = Alviro.Buchhaltung.Properties.Resources.drucke;
            btnDruck.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnDruck.Location = new System.Drawing.Point(8, 4);
            btnDruck.Name = "btnDruck";
            btnDruck.Size = new System.Drawing.Size(70, 58);
            btnDruck.TabIndex = 6;
            btnDruck.Tag = "Statistik.rdlc";
            btnDruck.Text = "Druck";
            btnDruck.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnDruck.UseVisualStyleBackColor = false;
            btnDruck.Click += btnDruck_Click;
            // 
            // panel7
            // 
            panel7.BackgroundImage = Alviro.Buchhaltung.Properties.Resources.btnPanelTop2;
            panel7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            panel7.Location = new System.Drawing.Point(0, 0);
            panel7.Margin = new System.Windows.Forms.Padding(0);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(89, 14);
            panel7.TabIndex = 7;
            // 
            // panel8
            // 
            panel8.BackgroundImage = Alviro.Buchhaltung.Properties.Resources.btnPanelBottom2;
            panel8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            panel8.Location = new System.Drawing.Point(0, 84);
            panel8.Margin = new System.Windows.Forms.Padding(0);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(89, 14);
            panel8.TabIndex = 8;
            // 
            // statistik
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "statistik";
            Size = new System.Drawing.Size(1020, 570);
            Load += statistik_Load;
            tableLayoutPanel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panelErtragAufwand.ResumeLayout(false);
            panelErtragAufwand.PerformLayout();
            panel3.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            panelVermogen.ResumeLayout(false);
            panelVermogen.PerformLayout();
            panelSchulden.ResumeLayout(false);
            panelSchulden.PerformLayout();
            tableLayoutPanel6.ResumeLayout(false);
            panel6.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private Common.Controls.DBLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnDruck;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private Common.Controls.DBLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblDiffLeft;
        private System.Windows.Forms.Label lblTotalSchulden;
        private System.Windows.Forms.Label lblTotalVermoegen;
        private Common.Controls.DBLayoutPanel panelVermogen;
        private Common.Controls.DBLayoutPanel panelSchulden;
        private System.Windows.Forms.Label lblBargeld;
        private System.Windows.Forms.Label lblKunden;
        private System.Windows.Forms.Label lblAmLager;
        private System.Windows.Forms.Label lblVermoegen;
        private System.Windows.Forms.Label lblAnlagen;
        private System.Windows.Forms.Label lblLieferanten;
        private System.Windows.Forms.Label lblMehrwertsteuer;
        private System.Windows.Forms.Label lblSozialBeitraege;
        private System.Windows.Forms.Label lblKapital;
        private System.Windows.Forms.Label lblSchulden;
        private Common.Controls.DBLayoutPanel panelErtragAufwand;
        private System.Windows.Forms.Label lblNettoErtrag;
        private System.Windows.Forms.Label lblErtrag;
        private System.Windows.Forms.Label lblErtragsmin;
        private System.Windows.Forms.Label lblTotalErtrag;
        private System.Windows.Forms.Label lblWareneinkauf;
        private System.Windows.Forms.Label lblLohn;
        private System.Windows.Forms.Label lblMiete;
        private System.Windows.Forms.Label lblUnterhalt;
        private System.Windows.Forms.Label lblBuero;
        private System.Windows.Forms.Label lblWerbung;
        private System.Windows.Forms.Label lblAbschreibungen;
        private System.Windows.Forms.Label lblTotalAufwand;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblDiffRight;
        private System.Windows.Forms.Label lblErfolg;
        private System.Windows.Forms.Label lblNebenerfolge;
        private System.Windows.Forms.Button btnBargeld;
        private System.Windows.Forms.Button btnKunden;
        private System.Windows.Forms.Button btnAmLager;
        private System.Windows.Forms.Button btnVermoegen;
        private System.Windows.Forms.Button btnAnlagen;
        private System.Windows.Forms.Button btnMehrwertsteuer;
        private System.Windows.Forms.Button btnLieferanten;
        private System.Windows.Forms.Button btnSchulden;
        private System.Windows.Forms.Button btnSozial;
        private System.Windows.Forms.Button btnErtrag;
        private System.Windows.Forms.Button btnNettoErtrag;
        private System.Windows.Forms.Button btnKapital;
        private System.Windows.Forms.Button btnErfolg;
        private System.Windows.Forms.Button btnErtragsmin;
        private System.Windows.Forms.Button btnWareneinkauf;
        private System.Windows.Forms.Button btnLohn;
        private System.Windows.Forms.Button btnMiete;
        private System.Windows.Forms.Button btnUnterhalt;
        private System.Windows.Forms.Button btnBuero;
        private System.Windows.Forms.Button btnWerbung;
        private System.Windows.Forms.Button btnAbschreibungen;
        private System.Windows.Forms.Button btnNebenerfolge;
        private Common.Controls.DBLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button btnAllVermoegen;
        private System.Windows.Forms.Button btnAllErtrag;
        private System.Windows.Forms.Button btnAllAufwand;
        private System.Windows.Forms.Button btnAllSchulden;
        private System.Windows.Forms.Label lblBetrieb;
        private System.Windows.Forms.Button btnBetrieb;
        private System.Windows.Forms.Label lblFinanzaufwand;
        private System.Windows.Forms.Button btnFinanzaufwand;
    }
}
#pragma warning restore 1591
