/*
 * Shows a modal dialog that edits one address object obtained from the storage and hands the same
 * object back to the storage on save. The constructor order matters: the storage must be set and
 * the empty address fetched before the controls are bound, because binding needs that object.
 */
using Alviro.Common.Utils;
using System;
using System.Windows.Forms;

namespace Alviro.Common.Controls.Adresses
{
    public partial class NewAddress : Form
    {
        private IAdress address;
        private IAdressesStorage storage;

        public NewAddress(IAdressesStorage _storage)
        {
            this.InitializeComponent();

            this.storage = _storage;
            this.address = this.storage.GetEmptyAdress();
            this.BindObjectsToControls();
        }

        private void BindObjectsToControls()
        {
            // Each control's Tag string is passed as the key linking the control to a member of
            // the address object.
            DataToControlBinder.BindFields("Text",this.address, "Tag", this.txtFirmaName, this.txtAnrede, this.txtLand, this.txtName, this.txtNum, this.txtOrt, this.txtOrtPost, this.txtPLZ, this.txtPLZPost, this.txtPostfach, this.txtStreet, this.txtVorname);
            DataToControlBinder.BindFields("Checked", this.address, "Tag", this.rdFirma, this.chbCustomer, this.chbEmployee, this.chbSupplier, this.chbPostfach);
        }

        private void rdFirma_CheckedChanged(object sender, EventArgs e)
        {
            // Only rdFirma is bound to the address, so rdPrivat just mirrors its inverse.
            this.rdPrivat.Checked = !this.rdFirma.Checked;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A failed save keeps the dialog open after the error box.
            if (!this.storage.AddAdress(this.address))
            {
                MsgBox.ErrorBox("Unbekannter Fehler");
                return;
            }

            // Reached only when AddAdress returns true, so the caller sees OK only after a
            // successful save.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
