/*
 * Flat button with a help image above its text; clicking it shows the context help popup for
 * HelpTextKey.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alviro.Common.Controls.HelpForm {
    public class HelpButton : Button {
        private IContainer components;
        public IHelpTextSource HelpTextSource { get; set; }
        public string HelpTextKey {
            get {
                return helpTextKey;
            }
            set {
                helpTextKey = value;
            }
        }
        private ControlWithContextHelp contextHelp = new ControlWithContextHelp();
        private string helpTextKey = "index";

        public HelpButton() {
            InitializeComponent();
            Text = "&Hilfe";
        }

        /// <summary>
        /// The source is handed over on every click, so HelpTextSource and HelpTextKey can be set
        /// or changed at any time after construction; the key defaults to "index".
        /// </summary>
        private void btnHilfe_Click(object sender, System.EventArgs e) {
            contextHelp.SetHelpTextSource(HelpTextSource);
            contextHelp.ShowHelp(HelpTextKey);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new Container();
            FlatAppearance.BorderSize = 0;
            FlatStyle = FlatStyle.Flat;
            Font = new Font("Microsoft Sans Serif", 8.25f);
            Image = Alviro.Common.Properties.Resources.agt_support1;
            Name = "btnHilfe";
            Size = new Size(81, 56);
            TabIndex = 11;
            Text = "&Hilfe";
            TextImageRelation = TextImageRelation.ImageAboveText;
            UseVisualStyleBackColor = true;
            Click += btnHilfe_Click;
        }
    }
}
