using System;
using System.Windows.Forms;
using Alviro.Common.Utils;

namespace Alviro.HilfeCenter.Controls.RegistrationOrRestore
{
    /// <summary>
    /// The wizard that gets the customer a help-desk ID: the choice, then registration or
    /// recovery, then the help-centre settings, where the mailed ID is entered.
    /// </summary>
    public partial class RegistrateOrRestoreMaster : UserControl
    {
        public RegistrateOrRestoreMaster()
        {
            InitializeComponent();
            ShowStep(RegistrateOrRestoreMasterSteps.RegistrateOrRestoreQuestion.ToString());
        }

        private void ShowStep(string stepName)
        {
            Control step;
            switch ((RegistrateOrRestoreMasterSteps)Enum.Parse(typeof(RegistrateOrRestoreMasterSteps), stepName))
            {
                case RegistrateOrRestoreMasterSteps.RegistrateNewID:
                    step = new RegistrateNewID(); break;
                case RegistrateOrRestoreMasterSteps.RestoreID:
                    step = new RestoreID(); break;
                case RegistrateOrRestoreMasterSteps.HilfeEinstellungen:
                    step = new HilfeEinstellungen(); break;
                default:
                    step = new RegistrateOrRestoreQuestion(); break;
            }
            if (step is IStep)
                ((IStep)step).NextStep += ShowStep;
            ContentToHolderLoader.PlaceContentIntoHolder(pStep, step);
        }
    }
}
