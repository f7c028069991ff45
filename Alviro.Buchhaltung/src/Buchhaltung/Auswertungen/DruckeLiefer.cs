/*
 * Modal filter dialog that collects a month index and one supplier address for supplier invoice
 * output. The caller passes a person type, shows the dialog and, on DialogResult.OK, reads Month,
 * AdressID, ShowAll and IsClosed, which only Open fills from the controls. The shared label
 * txtKunde is relabelled for suppliers, and the clear button resets AdressID to 0.
 */
using System;
using System.Windows.Forms;
using Alviro.Common.Controls.Adresses;
using Alviro.Common.Utils;
using StructureMap;

namespace Alviro.Buchhaltung.Buchhaltung.Auswertungen {
	public partial class DruckeLiefer : Form {
		public int Month {
			get {
				return month;
			}
			private set {
				month = value;
			}
		}

		public int AdressID {
			get {
				return adressID;
			}
			private set {
				adressID = value;
			}
		}

		public bool ShowAll {
			get {
			  return showAll;
			}
			private set {
				showAll = value;
			}
		}

		public bool IsClosed {
			get {
				return isClosed;
			}
			private set {
				isClosed = value;
			}
		}


		int		month;
		int		adressID;
		bool	showAll;
		bool	isClosed;
		PersonType	adressType;

		public DruckeLiefer(PersonType _adressType) {
			InitializeComponent();
			ClearFields();

			// ClearFields sets adressType to Client, so this assignment must come after it for the
			// supplier type passed in to be used by the popup.
			adressType		= _adressType;

			txtKunde.Text		= "Lieferanten";
			this.Text			= "Lieferanten Rechnungen : Filter";
		}

		void ClearFields() {
		  adressType = PersonType.Client;

			cmbMonatDrucke.SelectedIndex	= 0;
			txtAdress.Text					 = "Bitte wählen Sie Lieferanten.";

			AdressID					= 0;
			ShowAll						= true;

			IsClosed					= false;
		}

		/// <summary>
		/// Resolves the address storage from the StructureMap container; the ID and text change
		/// only when the popup returns OK.
		/// </summary>
		private void btnAdresses_Click(object sender, EventArgs e) {
			// Create store and popup
			IAdressesStorage storage	= ObjectFactory.GetInstance<IAdressesStorage>();
			AdressListPopup adressPopup = new AdressListPopup(adressType, storage);

			if (adressPopup.ShowDialog(this) == DialogResult.OK) {
				// Update display
				txtAdress.Text = adressPopup.CurrentAddress.GetFormatedAddressString();
				AdressID = adressPopup.CurrentAddress.AddressID;
			}
		}

		private void btnCancel_Click(object sender, EventArgs e) {
			this.DialogResult  = DialogResult.Cancel;
			this.Close();
		}

		private void btnOK_Click(object sender, EventArgs e) {
			Open();
		}

		void Open() {
		  // An AdressID of 0 means no supplier is picked, so a warning is shown and the dialog
		  // stays open with no result.
		  if (AdressID == 0) {
		    MsgBox.WarningBox("Bitte wählen Sie Lieferanten.");
		    return;
		  }

			// Index 0 is the Alle entry, meaning every month, and 1 to 12 follow Januar to
			// Dezember, so Mai gives 5.
			Month			= cmbMonatDrucke.SelectedIndex;

			if (rdbAlle.Checked ) {
				ShowAll	= true;
			}
			else {
				ShowAll	= false;
			}

			// The radio buttons are hidden and rdbAlle starts checked, so untouched controls give
			// ShowAll true and IsClosed true.
			if (rdbAlleOffenen.Checked) {
				IsClosed = false;
			}
			else {
				IsClosed = true;
			}

			DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnRemoveAddress_Click(object sender, EventArgs e) {
			AdressID = 0;
			txtAdress.Text = "Bitte wählen Sie Lieferanten.";
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
		  // 0x100 and 0x104 are WM_KEYDOWN and WM_SYSKEYDOWN; Escape cancels, Enter runs the OK
		  // check, and the base handler still runs.
		  if (msg.Msg == 0x100 || msg.Msg == 0x104) {
				switch (keyData) {
					case Keys.Escape:
						DialogResult = DialogResult.Cancel;
						Close();
						break;

					case Keys.Return:
					  Open();
					  break;
				}
		  }
		  return base.ProcessCmdKey(ref msg, keyData);
		}

    private void chbAlle_CheckedChanged(object sender, EventArgs e) {
			ShowAll = true;
    }
	}
}
