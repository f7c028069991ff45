namespace Alviro.HilfeCenter.Controls.SupportTickets
{
	partial class ListOfQuestions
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
			this.tblRoot = new System.Windows.Forms.TableLayoutPanel();
			this.customizablePanel1 = new Alviro.Common.Controls.CustomizablePanel();
			this.btnShowDetails = new System.Windows.Forms.Button();
			this.btnOnlyClosed = new System.Windows.Forms.Button();
			this.pbIndicator = new System.Windows.Forms.PictureBox();
			this.button1 = new System.Windows.Forms.Button();
			this.lvPrevQuestions = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.pCaption = new Alviro.Common.Controls.CustomizablePanel();
			this.pbIndicator2 = new System.Windows.Forms.PictureBox();
			this.label5 = new System.Windows.Forms.Label();
			this.legendItem3 = new Alviro.HilfeCenter.Controls.SupportTickets.LegendItem();
			this.legendItem2 = new Alviro.HilfeCenter.Controls.SupportTickets.LegendItem();
			this.legendItem1 = new Alviro.HilfeCenter.Controls.SupportTickets.LegendItem();
			this.tblRoot.SuspendLayout();
			this.customizablePanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbIndicator)).BeginInit();
			this.pCaption.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbIndicator2)).BeginInit();
			this.SuspendLayout();
			// 
			// tblRoot
			// 
			this.tblRoot.BackColor = System.Drawing.Color.Transparent;
			this.tblRoot.ColumnCount = 2;
			this.tblRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
			this.tblRoot.Controls.Add(this.customizablePanel1, 1, 1);
			this.tblRoot.Controls.Add(this.lvPrevQuestions, 0, 1);
			this.tblRoot.Controls.Add(this.pCaption, 0, 0);
			this.tblRoot.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblRoot.Location = new System.Drawing.Point(0, 0);
			this.tblRoot.Name = "tblRoot";
			this.tblRoot.RowCount = 2;
			this.tblRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tblRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblRoot.Size = new System.Drawing.Size(702, 344);
			this.tblRoot.TabIndex = 0;
			// 
			// customizablePanel1
			// 
			this.customizablePanel1.BackColor = System.Drawing.Color.Transparent;
			this.customizablePanel1.BackgroundDrawStyle = Alviro.Common.Controls.FillStyle.BackgroundImage;
			this.customizablePanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
			this.customizablePanel1.BorderHeight = new System.Windows.Forms.Padding(0, 1, 1, 1);
			this.customizablePanel1.Caption = "";
			this.customizablePanel1.CaptionHorisontalPadding = 4;
			this.customizablePanel1.CaptionVerticalPadding = 8;
			this.customizablePanel1.Controls.Add(this.btnShowDetails);
			this.customizablePanel1.Controls.Add(this.btnOnlyClosed);
			this.customizablePanel1.Controls.Add(this.pbIndicator);
			this.customizablePanel1.Controls.Add(this.button1);
			this.customizablePanel1.CornersRadius = new System.Windows.Forms.Padding(0, 0, 16, 0);
			this.customizablePanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.customizablePanel1.EndGradient = System.Drawing.Color.WhiteSmoke;
			this.customizablePanel1.GradientAngle = 67F;
			this.customizablePanel1.Location = new System.Drawing.Point(606, 53);
			this.customizablePanel1.Margin = new System.Windows.Forms.Padding(0, 28, 0, 0);
			this.customizablePanel1.Name = "customizablePanel1";
			this.customizablePanel1.PanelHeight = 267;
			this.customizablePanel1.PanelWidth = 96;
			this.customizablePanel1.Size = new System.Drawing.Size(96, 267);
			this.customizablePanel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.customizablePanel1.StartGradient = System.Drawing.Color.White;
			this.customizablePanel1.TabIndex = 9;
			// 
			// btnShowDetails
			// 
			this.btnShowDetails.BackColor = System.Drawing.Color.Transparent;
			this.btnShowDetails.FlatAppearance.BorderSize = 0;
			this.btnShowDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnShowDetails.Image = global::Alviro.HilfeCenter.Properties.Resources.details_addressen;
			this.btnShowDetails.Location = new System.Drawing.Point(8, 14);
			this.btnShowDetails.Name = "btnShowDetails";
			this.btnShowDetails.Size = new System.Drawing.Size(82, 70);
			this.btnShowDetails.TabIndex = 9;
			this.btnShowDetails.Text = "Details";
			this.btnShowDetails.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnShowDetails.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnShowDetails.UseVisualStyleBackColor = false;
			this.btnShowDetails.Click += new System.EventHandler(this.lvPrevQuestions_DoubleClick);
			// 
			// btnOnlyClosed
			// 
			this.btnOnlyClosed.BackColor = System.Drawing.Color.Transparent;
			this.btnOnlyClosed.FlatAppearance.BorderSize = 0;
			this.btnOnlyClosed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOnlyClosed.Image = global::Alviro.HilfeCenter.Properties.Resources.answer32;
			this.btnOnlyClosed.Location = new System.Drawing.Point(8, 90);
			this.btnOnlyClosed.Name = "btnOnlyClosed";
			this.btnOnlyClosed.Size = new System.Drawing.Size(82, 70);
			this.btnOnlyClosed.TabIndex = 4;
			this.btnOnlyClosed.Text = "Mit Antworten";
			this.btnOnlyClosed.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnOnlyClosed.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnOnlyClosed.UseVisualStyleBackColor = false;
			this.btnOnlyClosed.Click += new System.EventHandler(this.btnOnlyClosed_Click);
			// 
			// pbIndicator
			// 
			this.pbIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pbIndicator.BackColor = System.Drawing.Color.Transparent;
			this.pbIndicator.Image = global::Alviro.HilfeCenter.Properties.Resources.ajax_loader;
			this.pbIndicator.Location = new System.Drawing.Point(41, 242);
			this.pbIndicator.Name = "pbIndicator";
			this.pbIndicator.Size = new System.Drawing.Size(33, 19);
			this.pbIndicator.TabIndex = 7;
			this.pbIndicator.TabStop = false;
			this.pbIndicator.Visible = false;
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.Transparent;
			this.button1.FlatAppearance.BorderSize = 0;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Image = global::Alviro.HilfeCenter.Properties.Resources.list32;
			this.button1.Location = new System.Drawing.Point(8, 166);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(82, 70);
			this.button1.TabIndex = 8;
			this.button1.Text = "Alle";
			this.button1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// lvPrevQuestions
			// 
			this.lvPrevQuestions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
			this.lvPrevQuestions.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lvPrevQuestions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvPrevQuestions.FullRowSelect = true;
			this.lvPrevQuestions.GridLines = true;
			this.lvPrevQuestions.Location = new System.Drawing.Point(0, 28);
			this.lvPrevQuestions.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.lvPrevQuestions.MultiSelect = false;
			this.lvPrevQuestions.Name = "lvPrevQuestions";
			this.lvPrevQuestions.Size = new System.Drawing.Size(606, 313);
			this.lvPrevQuestions.TabIndex = 14;
			this.lvPrevQuestions.UseCompatibleStateImageBehavior = false;
			this.lvPrevQuestions.View = System.Windows.Forms.View.Details;
			this.lvPrevQuestions.DoubleClick += new System.EventHandler(this.lvPrevQuestions_DoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Thema";
			this.columnHeader1.Width = 427;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Datum";
			this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader2.Width = 100;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Status";
			this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// pCaption
			// 
			this.pCaption.BackColor = System.Drawing.Color.Transparent;
			this.pCaption.BackgroundDrawStyle = Alviro.Common.Controls.FillStyle.LinearGradient;
			this.pCaption.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.pCaption.BorderHeight = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.pCaption.Caption = "";
			this.pCaption.CaptionHorisontalPadding = 4;
			this.pCaption.CaptionVerticalPadding = 8;
			this.pCaption.Controls.Add(this.legendItem3);
			this.pCaption.Controls.Add(this.legendItem2);
			this.pCaption.Controls.Add(this.legendItem1);
			this.pCaption.Controls.Add(this.pbIndicator2);
			this.pCaption.Controls.Add(this.label5);
			this.pCaption.CornersRadius = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.pCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pCaption.EndGradient = System.Drawing.Color.WhiteSmoke;
			this.pCaption.GradientAngle = 67F;
			this.pCaption.Location = new System.Drawing.Point(0, 0);
			this.pCaption.Margin = new System.Windows.Forms.Padding(0);
			this.pCaption.Name = "pCaption";
			this.pCaption.PanelHeight = 25;
			this.pCaption.PanelWidth = 606;
			this.pCaption.Size = new System.Drawing.Size(606, 25);
			this.pCaption.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pCaption.StartGradient = System.Drawing.Color.White;
			this.pCaption.TabIndex = 12;
			// 
			// pbIndicator2
			// 
			this.pbIndicator2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pbIndicator2.BackColor = System.Drawing.Color.Transparent;
			this.pbIndicator2.Image = global::Alviro.HilfeCenter.Properties.Resources.ajax_loader;
			this.pbIndicator2.Location = new System.Drawing.Point(100, 3);
			this.pbIndicator2.Name = "pbIndicator2";
			this.pbIndicator2.Size = new System.Drawing.Size(19, 19);
			this.pbIndicator2.TabIndex = 8;
			this.pbIndicator2.TabStop = false;
			this.pbIndicator2.Visible = false;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Dock = System.Windows.Forms.DockStyle.Left;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label5.Location = new System.Drawing.Point(0, 0);
			this.label5.Margin = new System.Windows.Forms.Padding(3);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(94, 25);
			this.label5.TabIndex = 0;
			this.label5.Text = "Alte Fragen";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// legendItem3
			// 
			this.legendItem3.ItemColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
			this.legendItem3.ItemText = "Geschlossen";
			this.legendItem3.Location = new System.Drawing.Point(504, 3);
			this.legendItem3.Name = "legendItem3";
			this.legendItem3.Size = new System.Drawing.Size(99, 22);
			this.legendItem3.TabIndex = 11;
			// 
			// legendItem2
			// 
			this.legendItem2.ItemColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(211)))), ((int)(((byte)(41)))));
			this.legendItem2.ItemText = "Beantwortet";
			this.legendItem2.Location = new System.Drawing.Point(401, 3);
			this.legendItem2.Name = "legendItem2";
			this.legendItem2.Size = new System.Drawing.Size(97, 22);
			this.legendItem2.TabIndex = 10;
			// 
			// legendItem1
			// 
			this.legendItem1.ItemColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(196)))), ((int)(((byte)(206)))));
			this.legendItem1.ItemText = "Offen";
			this.legendItem1.Location = new System.Drawing.Point(314, 3);
			this.legendItem1.Name = "legendItem1";
			this.legendItem1.Size = new System.Drawing.Size(81, 22);
			this.legendItem1.TabIndex = 9;
			// 
			// ListOfQuestions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.tblRoot);
			this.Name = "ListOfQuestions";
			this.Size = new System.Drawing.Size(702, 344);
			this.tblRoot.ResumeLayout(false);
			this.customizablePanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbIndicator)).EndInit();
			this.pCaption.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbIndicator2)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tblRoot;
		private Common.Controls.CustomizablePanel pCaption;
		private System.Windows.Forms.PictureBox pbIndicator2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ListView lvPrevQuestions;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.PictureBox pbIndicator;
		private System.Windows.Forms.Button btnOnlyClosed;
		private System.Windows.Forms.Button button1;
		private Common.Controls.CustomizablePanel customizablePanel1;
		private System.Windows.Forms.Button btnShowDetails;
		private LegendItem legendItem1;
		private LegendItem legendItem2;
		private LegendItem legendItem3;
	}
}
