namespace Alviro.Start
{
    partial class MainForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tvNavigation = new System.Windows.Forms.TreeView();
            this.pContent = new System.Windows.Forms.Panel();
            this.splitter = new System.Windows.Forms.Splitter();
            this.SuspendLayout();
            // 
            // tvNavigation
            // 
            this.tvNavigation.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvNavigation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.tvNavigation.HideSelection = false;
            this.tvNavigation.Name = "tvNavigation";
            this.tvNavigation.ShowLines = false;
            this.tvNavigation.Size = new System.Drawing.Size(200, 700);
            this.tvNavigation.TabIndex = 0;
            this.tvNavigation.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvNavigation_NodeMouseClick);
            this.tvNavigation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvNavigation_KeyDown);
            // 
            // splitter
            // 
            this.splitter.Dock = System.Windows.Forms.DockStyle.Left;
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(3, 700);
            // 
            // pContent
            // 
            this.pContent.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            this.pContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pContent.Name = "pContent";
            this.pContent.TabIndex = 1;
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.pContent);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.tvNavigation);
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Alviro Finanz";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TreeView tvNavigation;
        private System.Windows.Forms.Panel pContent;
        private System.Windows.Forms.Splitter splitter;
    }
}
