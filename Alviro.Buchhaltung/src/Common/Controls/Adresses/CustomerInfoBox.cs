/*
 * Shows one voucher address in a bordered label under a bold role caption, with buttons to pick
 * another address or clear it. AddressID holds the state: the clear button, the picking popup and
 * outside bindings all set it. Each effective change reloads the text from the address storage and
 * raises AddressIDChanged. The personType setter sets both the caption and the person type the
 * popup offers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using StructureMap;

namespace Alviro.Common.Controls.Adresses
{
    /// <summary>
    /// The address box of a voucher: shows the chosen address and lets the user pick another from
    /// the address list. AddressID is bound to the voucher.
    /// </summary>
    public class CustomerInfoBox : UserControl
    {
        readonly Label lbRole = new Label();
        readonly Label lbAddress = new Label();
        readonly Button btnChoose = new Button();
        readonly Button btnClear = new Button();
        PersonType type = PersonType.ANY;
        int addressID;

        public event EventHandler AddressIDChanged;

        public CustomerInfoBox()
        {
            lbRole.Dock = DockStyle.Top;
            lbRole.Height = 18;
            lbRole.Font = new Font(Font, FontStyle.Bold);
            lbAddress.Dock = DockStyle.Fill;
            lbAddress.BorderStyle = BorderStyle.FixedSingle;
            lbAddress.BackColor = Color.White;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 34, FlowDirection = FlowDirection.TopDown };
            btnChoose.Text = "...";
            btnChoose.Size = new Size(28, 24);
            btnChoose.Click += btnChoose_Click;
            btnClear.Text = "X";
            btnClear.Size = new Size(28, 24);
            // Clearing goes through the AddressID setter, so the label empties and
            // AddressIDChanged fires just as after a pick.
            btnClear.Click += (s, e) => AddressID = VouchersEmptyAddressID;
            buttons.Controls.Add(btnChoose);
            buttons.Controls.Add(btnClear);
            // Docking lays out controls in reverse order of adding: the role label takes the top,
            // the button column the right edge, and the Fill label added first gets the rest.
            Controls.Add(lbAddress);
            Controls.Add(buttons);
            Controls.Add(lbRole);
            // Runs the setter so a new box shows the caption "Lieferant / Adresse", although type
            // already starts as ANY.
            personType = PersonType.ANY;
        }

        const int VouchersEmptyAddressID = Alviro.Common.Constants.VouchersConstants.EmptyAddressID;

        /// <summary>
        /// The role of the address; it picks the list offered and the caption.
        /// </summary>
        public PersonType personType
        {
            set
            {
                type = value;
                lbRole.Text = value == PersonType.Empfaenger ? "Empfänger" : value == PersonType.CUSTOMER ? "Kunde" : "Lieferant / Adresse";
            }
        }

        public bool ReadOnlyMode
        {
            set
            {
                btnChoose.Visible = !value;
                btnClear.Visible = !value;
            }
        }

        public int AddressID
        {
            get { return addressID; }
            set
            {
                // Skips only an unchanged ID whose text is already shown. An empty or unknown
                // address leaves the label empty, so setting the same ID again reloads it and
                // raises the event again.
                if (addressID == value && lbAddress.Text.Length > 0)
                    return;
                addressID = value;
                ShowAddress();
                if (AddressIDChanged != null)
                    AddressIDChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Stops following the voucher, so the disposed form writes nothing back.
        /// </summary>
        public void UnSetListener()
        {
            DataBindings.Clear();
        }

        void ShowAddress()
        {
            string text = string.Empty;
            // The empty ID is never looked up. It and an ID the storage does not find both leave
            // the label empty.
            if (addressID != VouchersEmptyAddressID)
            {
                // The storage is the program's one instance (IoC), so it is not disposed here.
                IAdress adress = ObjectFactory.GetInstance<IAdressesStorage>().GetAdressByID(addressID);
                if (adress != null)
                    text = adress.GetFormatedAddressString();
            }
            lbAddress.Text = text;
        }

        void btnChoose_Click(object sender, EventArgs e)
        {
            var storage = ObjectFactory.GetInstance<IAdressesStorage>();
            // Empfaenger opens the unfiltered list. A cancelled popup, or one with no current
            // address, leaves the ID unchanged.
            using (var popup = new AdressListPopup(type == PersonType.Empfaenger ? PersonType.ANY : type, storage))
            {
                if (popup.ShowDialog(this) == DialogResult.OK && popup.CurrentAddress != null)
                    AddressID = popup.CurrentAddress.AddressID;
            }
        }
    }
}
