/*
 * Hosts three entry screens in one panel and lets the user switch between them with tagged
 * buttons; the shared toolbar's actions forward to whichever screen is shown. The constructor
 * disables the whole control if the current year is not the start year. If it is the start year,
 * CheckEnabled disables it when the year is closed or, for taxed company types, when the last
 * period is closed. On load, the balance-sheet screen is shown first.
 */
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Utils;
using Alviro.Common.Enums;
using Alviro.Common.Utils;
namespace Alviro.Buchhaltung.Buchen
{
    public partial class Anfangswerte : System.Windows.Forms.UserControl
    {
        #region Variables
        /// <summary>
        /// Holds the screen currently placed in pAnswangswerteCont. Every toolbar handler casts it
        /// to IForm, so each hosted screen must implement that interface.
        /// </summary>
        public System.Windows.Forms.UserControl _currentControl;
        #endregion
        public Anfangswerte()
        {
            InitializeComponent();
            if (!DataAccess.YearsSrv.IsStartYear())
            {
                this.Enabled = false;
                MsgBox.WarningBox("Anfangswerte können nur im ersten Geschäftsjahr erfasst werden. Diese Funktion ist deshalb inaktiv.");
            }
            else
                CheckEnabled();
        }

        private void CheckEnabled()
        {
            // NOTAX companies skip the period check. NETTO checks IsLastPeriodClosed(5) and SALDO
            // checks IsLastPeriodClosed(3).
            if (!DataAccess.YearsSrv.IsYearClosed())
            {
                if (DataAccess.global.CurrentCompany.CompanyType != COMPANY_TYPE.NOTAX)
                {
                    if ((DataAccess.global.CurrentCompany.CompanyType.Equals(COMPANY_TYPE.NETTO) && DataAccess.YearsSrv.IsLastPeriodClosed(5)) ||
                        (DataAccess.global.CurrentCompany.CompanyType.Equals(COMPANY_TYPE.SALDO) && DataAccess.YearsSrv.IsLastPeriodClosed(3)))
                    {
                        MsgBox.InfoBox("Die MWST ist definitiv für das ganze Jahr abgeschlossen. Sie können keine Buchungen mehr machen.");
                        this.Enabled = false;
                    }
                }
            }
            else
            {
                MsgBox.InfoBox("Sie können keine Buchungen mehr machen, da das Jahr bereits abgeschlossen ist.");
                this.Enabled = false;
            }

        }
        #region Events

        private void btnOpenForm_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Control clickedBtn = sender as System.Windows.Forms.Control;
            // The Tag strings set in the designer pick which screen to create, so a Tag and its
            // switch case must match exactly.
            string form = clickedBtn.Tag as string;
            // The previous screen is disposed before a new one replaces it, so switching screens
            // never keeps two alive.
            if (_currentControl != null)
                _currentControl.Dispose();               

            switch (form)
            {
                case "AnfangswerteBilanz":
                    _currentControl = new AnfangswerteBilanz();
                    btnNewLine.Visible = false;
                    btnDeleteLine.Visible = false;
                    btnBuchenKreditkarte.Visible = false;
                    btnBuchen.Text = "Buchen";
                    // Line and credit-card buttons are hidden for this screen, and the panel
                    // shrinks from 372 to 159.
                    panelButtons.Height = 159;
                    break;
                default:
                    btnNewLine.Visible = true;
                    btnDeleteLine.Visible = true;
                    btnBuchenKreditkarte.Visible = true;
                    panelButtons.Height = 372;
                    // Default caption for the supplier screen; the customer case overwrites it
                    // with the Debitor text.
                    btnBuchen.Text = "Buchen Kreditor";
                    switch (form)
                    {
                        case "AnfangswerteKunden":
                            _currentControl = new AnfangswerteKunden();
                            btnBuchen.Text = "Buchen Debitor";
                            break;
                        case "AnfangswerteLiefer":
                            _currentControl = new AnfangswerteLiefer();
                            break;
                    }    
                    break;
            }

            ContentToHolderLoader.PlaceContentIntoHolder(pAnswangswerteCont, _currentControl);
            _currentControl.Focus();
        }
        #endregion

        private void Anfangswerte_Load(object sender, System.EventArgs e)
        {
            // Reuses the click handler with btnBilanzkonten as sender; its Tag
            // "AnfangswerteBilanz" selects the first case.
            btnOpenForm_Click(btnBilanzkonten, new System.EventArgs()); 
        }

        /// <summary>
        /// Booking is delegated to the hosted screen; the same pattern applies to new line, delete
        /// line, print and credit-card booking below.
        /// </summary>
        private void btnBuchen_Click(object sender, System.EventArgs e)
        {
            ((IForm)_currentControl).BookVoucher();
        }

        private void btnNewLine_Click(object sender, System.EventArgs e)
        {
            ((IForm)_currentControl).NewLine();
        }

        private void btnDeleteLine_Click(object sender, System.EventArgs e)
        {
            ((IForm)_currentControl).DeleteLine();
        }

        private void btnDrucke_Click(object sender, System.EventArgs e)
        {
            ((IForm)_currentControl).PrintVoucher();
        }

        private void btnBuchenKreditkarte_Click(object sender, System.EventArgs e)
        {
            ((IForm)_currentControl).BookKreditkarte();
        }
    }
}
