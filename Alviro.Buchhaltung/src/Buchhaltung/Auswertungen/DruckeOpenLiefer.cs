/*
 * Filter dialog for open supplier items. The user picks a month, optionally one address from a
 * popup, and a paid or open choice. The caller reads Month, AdressID, ShowAll and IsClosed after
 * the dialog returns OK. ClearFields sets the defaults, the address buttons change AdressID, and
 * Open copies the remaining control state into the properties before closing.
 */
using System;
using System.Windows.Forms;
using Alviro.Common;
using Alviro.Common.Controls.Adresses;
using StructureMap;

namespace Alviro.Buchhaltung.Buchhaltung.Auswertungen
{
    public partial class DruckeOpenLiefer : Form
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        private int adressID;

        public int Month { get; private set; }
        public int AdressID
        {
            get { return adressID; }
            private set { adressID = value; }
        }
        public bool ShowAll { get; private set; }
        public bool IsClosed { get; private set; }

        private PersonType addressType;

        /// <summary>
        /// ClearFields resets addressType to None, so the parameter must be assigned after that
        /// call.
        /// </summary>
        public DruckeOpenLiefer(PersonType personType = PersonType.Lieferant)
        {
            InitializeComponent();
            ClearFields();
            this.addressType = personType;
            txtKunde.Text = "Lieferanten";
            this.Text = "Offene Lieferanten : Filter";
        }

        private void ClearFields()
        {
            this.addressType = PersonType.None;
            // Index 0 is the combo entry Alle; Open passes the index on as Month, so Month 0
            // stands for Alle and 1 to 12 for Januar to Dezember.
            cmbMonatDrucke.SelectedIndex = 0;
            txtAdress.Text = "Alle";
            adressID = 0;
            ShowAll = true;
            IsClosed = false;
        }

        private void btnAdresses_Click(object sender, EventArgs e)
        {
            // The storage is resolved from the StructureMap container; if the popup is cancelled,
            // the previous address text and ID stay as they were.
            IAdressesStorage storage = ObjectFactory.GetInstance<IAdressesStorage>();
            AdressListPopup adresse = new AdressListPopup(addressType, storage);
            if (adresse.ShowDialog(this) == DialogResult.OK)
            {
                txtAdress.Text = adresse.CurrentAddress.GetFormatedAddressString();
                adressID = adresse.CurrentAddress.AddressID;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Open();
        }

        private void Open()
        {
            Month = cmbMonatDrucke.SelectedIndex;
            ShowAll = rdbAlle.Checked;            
            // Alle gives ShowAll true and IsClosed true, Alle Offenen gives false and false, and
            // Alle Bezahlten gives false and true.
            IsClosed = !rdbAlleOffenen.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnRemoveAddress_Click(object sender, EventArgs e)
        {
            // ID 0 with the text Alle is the same state that ClearFields sets at start.
            adressID = 0;
            txtAdress.Text = "Alle";
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
            {
                switch (keyData)
                {
                    case Keys.Escape:
                        DialogResult = DialogResult.Cancel; Close();
                        break;
                    case Keys.Return:
                        Open();
                        break;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void chbAlle_CheckedChanged(object sender, EventArgs e)
        {
            ShowAll = true;
        }
    }
}
