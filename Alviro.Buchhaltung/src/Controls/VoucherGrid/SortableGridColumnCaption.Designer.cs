namespace Alviro.Buchhaltung.Controls.VoucherGrid
{
    partial class SortableGridColumnCaption
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel labelsContainer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelsContainer = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // labelsContainer
            // 
            this.labelsContainer.ColumnCount = 1;
            this.labelsContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.labelsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelsContainer.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
            this.labelsContainer.Location = new System.Drawing.Point(0, 0);
            this.labelsContainer.Margin = new System.Windows.Forms.Padding(0);
            this.labelsContainer.Name = "labelsContainer";
            this.labelsContainer.RowCount = 1;
            this.labelsContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.labelsContainer.Size = new System.Drawing.Size(397, 23);
            this.labelsContainer.TabIndex = 0;
            // 
            // SortableGridColumnCaption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.labelsContainer);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SortableGridColumnCaption";
            this.Size = new System.Drawing.Size(397, 23);
            this.ResumeLayout(false);
        }
    }
}
