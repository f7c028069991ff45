/*
 * Drives the address picker against a freshly created company database. One customer and one
 * supplier are stored, and the picker is shown for each role to check which rows it offers and how
 * its find box filters them. The new-address button opens a modal editor, so a Windows Forms timer
 * ticking inside that modal loop fills in the editor and saves it. The test then selects the new
 * row and checks the address returned and the one stored. Message boxes go into a list for the
 * whole test, and the previous handler is restored in finally.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Alviro.Common.Controls.Adresses;
using Alviro.Common.Utils;
using DataAccess;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Alviro.Tests.Adressen
{
    /// <summary>
    /// The address picker (AdressListPopup with NewAddress) on the real storage.
    /// </summary>
    public class AdressPickerTests : TempCompany
    {
        /// <summary>
        /// Searches the whole control tree under parent; Single makes the lookup fail when the name
        /// matches no control or more than one.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Company names of the rows the view currently shows, so after a find-box filter only
        /// matching rows appear.
        /// </summary>
        private static string[] Shown(GridView view)
        {
            return Enumerable.Range(0, view.RowCount).Select(i => ((_address)view.GetRow(i)).CompanyName).ToArray();
        }

        [Fact]
        public void ThePickerListsFindsAddsAndReturnsACustomer()
        {
            Add(a => { a.IsCompany = a.IsCustomer = true; a.CompanyName = "Muster AG"; a.Strasse = "Bahnhofstrasse"; a.Num = "5"; a.PLZ = "8001"; a.Ort = "Zürich"; });
            Add(a => { a.IsCompany = a.IsSupplier = true; a.CompanyName = "Holz GmbH"; a.PLZ = "3000"; a.Ort = "Bern"; });
            var messages = new System.Collections.Generic.List<string>();
            Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> previousShow = MsgBox.Show;
            // Records each message text and answers OK instead of showing a blocking box; an empty
            // list at the end means no warning came up.
            MsgBox.Show = (text, caption, buttons, icon) => { messages.Add(text); return DialogResult.OK; };
            try
            {
                using (var suppliers = new AdressListPopup(PersonType.SUPPLIER, storage))
                {
                    suppliers.Show();
                    Application.DoEvents();
                    Assert.Equal(new[] { "Holz GmbH" }, Shown((GridView)Find<GridControl>(suppliers, "gridAdresses").MainView));
                }

                var popup = new AdressListPopup(PersonType.CUSTOMER, storage);
                popup.Show();
                Application.DoEvents();
                var view = (GridView)Find<GridControl>(popup, "gridAdresses").MainView;
                Assert.Equal(new[] { "Muster AG" }, Shown(view));

                TextBox findBox = Find<FindControl>(popup, "FindControl").FindEdit;
                // Lower-case town text still finds the customer, so the filter searches the town
                // and ignores case; the supplier's name finds nothing in a customer-only list.
                findBox.Text = "zürich";
                Assert.Equal(new[] { "Muster AG" }, Shown(view));
                findBox.Text = "Holz";
                Assert.Empty(Shown(view));
                // Clearing the box brings the full list back, which the later two-row check relies
                // on.
                findBox.Text = "";

                // "Neu" shows NewAddress modally; the timer fills it in and saves.
                bool saved = false;
                // Deadline after which the editor is closed, so the blocking click below returns
                // instead of hanging.
                DateTime until = DateTime.Now.AddSeconds(20);
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var newAddress = Application.OpenForms.OfType<NewAddress>().FirstOrDefault();
                    if (newAddress == null || !newAddress.Visible)
                        return;
                    // The flag makes the fields be filled and saved once, even if the editor stays
                    // open for further ticks.
                    if (!saved)
                    {
                        saved = true;
                        Find<TextBox>(newAddress, "txtFirmaName").Text = "Neu Kunde AG";
                        Find<TextBox>(newAddress, "txtStreet").Text = "Marktgasse";
                        Find<TextBox>(newAddress, "txtNum").Text = "9";
                        Find<TextBox>(newAddress, "txtPLZ").Text = "3011";
                        Find<TextBox>(newAddress, "txtOrt").Text = "Bern";
                        Find<RadioButton>(newAddress, "rdFirma").Checked = true;
                        Find<CheckBox>(newAddress, "chbCustomer").Checked = true;
                        Find<Button>(newAddress, "btnSave").PerformClick();
                    }
                    if (DateTime.Now > until)
                        newAddress.Close();
                };
                int added = 0;
                popup.NewAddressAdded += () => added++;
                timer.Start();
                // Blocks until the modal editor closes; the timer's ticks run inside that modal
                // loop.
                Find<Button>(popup, "btnNew").PerformClick();
                timer.Dispose();

                Assert.True(saved);
                Assert.Equal(1, added);
                Assert.Empty(messages);
                Assert.Equal(new[] { "Muster AG", "Neu Kunde AG" }, Shown(view).OrderBy(n => n).ToArray());
                // The new address is not a supplier, so the supplier list still has a single
                // entry.
                Assert.Single(storage.GetSuppliers());

                // The position in Shown is used as the row handle that focuses the new customer.
                view.FocusedRowHandle = Array.IndexOf(Shown(view), "Neu Kunde AG");
                Find<Button>(popup, "btnSelect").PerformClick();

                Assert.Equal(DialogResult.OK, popup.DialogResult);
                var picked = (_address)popup.CurrentAddress;
                Assert.True(picked.IsCustomer && picked.IsCompany && !picked.IsSupplier);
                Assert.Equal("Neu Kunde AG, Marktgasse 9, 3011 Bern", picked.GetFormatedAddressString());
                // Reading back by the picked ID shows the address was stored, not only held by the
                // picker.
                Assert.Equal("Neu Kunde AG", ((_address)storage.GetAdressByID(picked.AddressID)).CompanyName);
            }
            finally
            {
                MsgBox.Show = previousShow;
            }
        }
    }
}
