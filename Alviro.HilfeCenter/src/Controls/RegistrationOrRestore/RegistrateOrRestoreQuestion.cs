using System;
using System.Windows.Forms;

namespace Alviro.HilfeCenter.Controls.RegistrationOrRestore
{
    /// <summary>
    /// First step: a new help-desk ID or the recovery of a forgotten one.
    /// </summary>
    public partial class RegistrateOrRestoreQuestion : UserControl, IStep
    {
        public event Action<string> NextStep = s => { };

        public RegistrateOrRestoreQuestion()
        {
            InitializeComponent();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            NextStep((rbRegistrate.Checked ? RegistrateOrRestoreMasterSteps.RegistrateNewID : RegistrateOrRestoreMasterSteps.RestoreID).ToString());
        }
    }
}
