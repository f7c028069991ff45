namespace Alviro.Buchhaltung.Controls
{
    partial class StampsShelf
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
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.kasse = new Alviro.Buchhaltung.Controls.StampButton();
            this.bank = new Alviro.Buchhaltung.Controls.StampButton();
            this.auf_rechnung = new Alviro.Buchhaltung.Controls.StampButton();
            this.post = new Alviro.Buchhaltung.Controls.StampButton();
            this.andere = new Alviro.Buchhaltung.Controls.StampButton();
            this.kreditkarte = new Alviro.Buchhaltung.Controls.StampButton();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackgroundImage = global::Alviro.Buchhaltung.Properties.Resources.stamp_holder_bg;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.kasse, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.bank, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.auf_rechnung, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.post, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.andere, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.kreditkarte, 2, 1);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(328, 141);
            this.tableLayoutPanel3.TabIndex = 7;
            // 
            // kasse
            // 
            this.kasse.BackColor = System.Drawing.Color.Transparent;
            this.kasse.BackgroundPadding = new System.Windows.Forms.Padding(1, 5, 0, 0);
            this.kasse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kasse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kasse.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.kasse.FlatAppearance.BorderSize = 0;
            this.kasse.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.kasse.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.kasse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kasse.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.kasse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.kasse.Location = new System.Drawing.Point(3, 3);
            this.kasse.Name = "kasse";
            this.kasse.Size = new System.Drawing.Size(109, 64);
            this.kasse.TabIndex = 0;
            this.kasse.Text = "Kasse";
            this.kasse.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.kasse.UseVisualStyleBackColor = false;
            this.kasse.Click += new System.EventHandler(this.StampButton_Click);
            // 
            // bank
            // 
            this.bank.BackColor = System.Drawing.Color.Transparent;
            this.bank.BackgroundPadding = new System.Windows.Forms.Padding(1, 5, 0, 0);
            this.bank.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bank.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.bank.FlatAppearance.BorderSize = 0;
            this.bank.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bank.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bank.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bank.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.bank.ImageIndex = 0;
            this.bank.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bank.Location = new System.Drawing.Point(118, 3);
            this.bank.Name = "bank";
            this.bank.Size = new System.Drawing.Size(83, 64);
            this.bank.TabIndex = 1;
            this.bank.Text = "&Bank";
            this.bank.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bank.UseVisualStyleBackColor = false;
            this.bank.Click += new System.EventHandler(this.StampButton_Click);
            // 
            // auf_rechnung
            // 
            this.auf_rechnung.BackColor = System.Drawing.Color.Transparent;
            this.auf_rechnung.BackgroundPadding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.auf_rechnung.Cursor = System.Windows.Forms.Cursors.Hand;
            this.auf_rechnung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.auf_rechnung.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.auf_rechnung.FlatAppearance.BorderSize = 0;
            this.auf_rechnung.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.auf_rechnung.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.auf_rechnung.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.auf_rechnung.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.auf_rechnung.ImageIndex = 0;
            this.auf_rechnung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.auf_rechnung.Location = new System.Drawing.Point(207, 3);
            this.auf_rechnung.Name = "auf_rechnung";
            this.auf_rechnung.Size = new System.Drawing.Size(118, 64);
            this.auf_rechnung.TabIndex = 2;
            this.auf_rechnung.Text = "Auf Rechnung";
            this.auf_rechnung.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.auf_rechnung.UseVisualStyleBackColor = false;
            this.auf_rechnung.Click += new System.EventHandler(this.StampButton_Click);
            // 
            // post
            // 
            this.post.BackColor = System.Drawing.Color.Transparent;
            this.post.BackgroundPadding = new System.Windows.Forms.Padding(1, 9, 0, 0);
            this.post.Cursor = System.Windows.Forms.Cursors.Hand;
            this.post.Dock = System.Windows.Forms.DockStyle.Fill;
            this.post.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.post.FlatAppearance.BorderSize = 0;
            this.post.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.post.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.post.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.post.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.post.ImageIndex = 0;
            this.post.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.post.Location = new System.Drawing.Point(3, 73);
            this.post.Name = "post";
            this.post.Size = new System.Drawing.Size(109, 65);
            this.post.TabIndex = 3;
            this.post.Text = "Pos&t";
            this.post.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.post.UseVisualStyleBackColor = false;
            this.post.Click += new System.EventHandler(this.StampButton_Click);
            // 
            // andere
            // 
            this.andere.BackColor = System.Drawing.Color.Transparent;
            this.andere.BackgroundPadding = new System.Windows.Forms.Padding(1, 9, 0, 0);
            this.andere.Cursor = System.Windows.Forms.Cursors.Hand;
            this.andere.Dock = System.Windows.Forms.DockStyle.Fill;
            this.andere.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.andere.FlatAppearance.BorderSize = 0;
            this.andere.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.andere.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.andere.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.andere.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.andere.ImageIndex = 0;
            this.andere.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.andere.Location = new System.Drawing.Point(118, 73);
            this.andere.Name = "andere";
            this.andere.Size = new System.Drawing.Size(83, 65);
            this.andere.TabIndex = 4;
            this.andere.Text = "Andere";
            this.andere.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.andere.UseVisualStyleBackColor = false;
            this.andere.Click += new System.EventHandler(this.andere_Click);
            // 
            // kreditkarte
            // 
            this.kreditkarte.BackColor = System.Drawing.Color.Transparent;
            this.kreditkarte.BackgroundPadding = new System.Windows.Forms.Padding(0, 9, 0, 0);
            this.kreditkarte.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kreditkarte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kreditkarte.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.kreditkarte.FlatAppearance.BorderSize = 0;
            this.kreditkarte.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.kreditkarte.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.kreditkarte.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kreditkarte.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.kreditkarte.ImageIndex = 0;
            this.kreditkarte.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.kreditkarte.Location = new System.Drawing.Point(207, 73);
            this.kreditkarte.Name = "kreditkarte";
            this.kreditkarte.Size = new System.Drawing.Size(118, 65);
            this.kreditkarte.TabIndex = 5;
            this.kreditkarte.Text = "Kreditkarte";
            this.kreditkarte.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.kreditkarte.UseVisualStyleBackColor = false;
            this.kreditkarte.Click += new System.EventHandler(this.StampButton_Click);
            // 
            // StampsShelf
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel3);
            this.MaximumSize = new System.Drawing.Size(331, 144);
            this.Name = "StampsShelf";
            this.Size = new System.Drawing.Size(331, 144);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private StampButton kreditkarte;
        private StampButton andere;
        private StampButton post;
        private System.Windows.Forms.ToolTip toolTip1;
        private StampButton kasse;
        private StampButton auf_rechnung;
        private StampButton bank;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    }
}
