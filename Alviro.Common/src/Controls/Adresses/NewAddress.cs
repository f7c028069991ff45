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
            // The empty record comes from the store, so the dialog always edits an object the
            // store can accept in AddAdress.
            this.address = this.storage.GetEmptyAdress();
            this.BindObjectsToControls();
        }

        private void BindObjectsToControls()
        {
            // Each control's Tag names the record property its Text is bound to; renaming a Tag
            // breaks that field's binding.
            DataToControlBinder.BindFields("Text",this.address, "Tag", (Control)this.txtFirmaName, (Control)this.txtAnrede, (Control)this.txtLand, (Control)this.txtName, (Control)this.txtNum, (Control)this.txtOrt, (Control)this.txtOrtPost, (Control)this.txtPLZ, (Control)this.txtPLZPost, (Control)this.txtPostfach, (Control)this.txtStreet, (Control)this.txtVorname);
            DataToControlBinder.BindFields("Checked", (object)this.address, "Tag", (Control)this.rdFirma, (Control)this.chbCustomer, (Control)this.chbEmployee, (Control)this.chbSupplier, (Control)this.chbPostfach);
        }

        private void rdFirma_CheckedChanged(object sender, EventArgs e)
        {
            // Only rdFirma is bound, so rdPrivat mirrors its inverse to stay in step.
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

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
