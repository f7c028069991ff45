using System.Windows.Forms;

namespace Alviro.Common.Controls.HelpForm
{
    /// <summary>
    /// Small window that shows the caption and text of a help topic; the user closes it.
    /// </summary>
    public partial class HelpPopup : Form
    {
        public HelpPopup()
        {
            InitializeComponent();
        }

        public void SetHelpTopic(HelpTopic helpTopic)
        {
            lblCaption.Text = helpTopic.Caption;
            tbBody.Text = helpTopic.Body;
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
