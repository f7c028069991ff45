using System;
using System.Configuration;
using System.Windows.Forms;
using Alviro.Common.Utils;

namespace Alviro.Common.Controls
{
    /// <summary>
    /// The admin gate of the journal and the VAT screen: closes with OK only for the admin password,
    /// the setting AdminPassword of the program's configuration. Without that setting no password
    /// passes.
    /// </summary>
    public partial class adminLogin : Form
    {
        public adminLogin()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string password = ConfigurationManager.AppSettings["AdminPassword"];
            if (String.IsNullOrEmpty(password) || txtPassword.Text != password)
            {
                MsgBox.ErrorBox("Das Passwort ist falsch.");
                txtPassword.Clear();
                txtPassword.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
