/*
 * Hosts the voucher entry screen: a folder shelf of voucher groups, a list of the voucher types in
 * the checked group, a shelf of stamps, and a panel that holds one voucher form at a time.
 * Hotkeys, the previous and next buttons, quick search, the search dialog, templates, and group or
 * type clicks all end by replacing current_voucher_form. The old form is unloaded and disposed, a
 * new one comes from VoucherFormLoader, it is placed in pVoucherFormContainer, and the action
 * buttons follow whether it can still be booked. A read-only condition chosen by company type is
 * checked once in the constructor and blocks booking and editing for the life of the control.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Alviro.Buchhaltung.Controls;
using Alviro.Buchhaltung.Interfaces;

using Alviro.Buchhaltung.Vouchers.Classes;
using Alviro.Buchhaltung.Vouchers.ExtentionMethods;
using Alviro.Common.Utils;
using Alviro.Common.Controls;
using System.Drawing.Drawing2D;
using DataAccess.Buchhaltung.Buchen.VoucherReadOnlyCondition;

namespace Alviro.Buchhaltung.Buchen
{
    [System.ComponentModel.DesignTimeVisible(false)]
    public class spezial : UserControl
    {
        /// <summary>
        /// Element ref of the voucher type shown when the control loads; it is passed both to the
        /// form loader and to the stamp shelf.
        /// </summary>
        const string UmsatzVerkaufRef = "UmsatzVerkauf";

        /// <summary>
        /// Set once in the constructor to the negation of the read-only condition. When false,
        /// ApplyRestrictions disables the editing controls, SetButtonEnabled forces every button it
        /// handles to stay disabled, and btnBuchen_Click does nothing.
        /// </summary>
        bool CanCreateNewVoucherOrCloseOpen = true;

        /// <summary>
        /// The single voucher form currently shown. It is null only between
        /// UnloadCurrentVoucherForm and the next LoadVoucherForm, and the click and hotkey handlers
        /// expect a form to have been loaded by spezial_Load.
        /// </summary>
        Alviro.Interfaces.IVoucherForm current_voucher_form;
        /// <summary>
        /// Kept in a field so that the same delegate instance can be handed to UnSubscribe in
        /// Dispose.
        /// </summary>
        PressedKeyChangedEventHandler hotKeysHandler;
        /// <summary>
        /// Shared by every show and unload step: its filters are applied whenever a form is shown
        /// or unloaded, and it is cleared after a successful booking and when a new voucher is
        /// opened.
        /// </summary>
        RecentOutgoingVouchersDataCollector recentOutgoingVouchersDataCollector;
        /// <summary>
        /// Kept so that Dispose can remove exactly this handler from stampsShelf.stampChecked.
        /// </summary>
        Controls.StampChecked stampCheckedEventHandler;
        IReadOnlyVoucherCondition readonlyCondition;

        /// <summary>
        /// Outlines of the two sheets drawn behind the form. They are built on the first paint,
        /// reused on later paints and disposed in Dispose.
        /// </summary>
        GraphicsPath frontDocumentPath;
        GraphicsPath backDocumentPath;

        /// <summary>
        /// Brush and pen are created once and reused on every paint rather than allocated per Paint
        /// event.
        /// </summary>
        SolidBrush whiteBackgroundBrush = new SolidBrush(Color.White);
        Pen grayPen = new Pen(Color.FromArgb(189,189,189), 1);

        public spezial()
        {
            Cursor.Current = Cursors.WaitCursor;
            // The named instance key is the current company type's ToString, so each company type
            // can register its own read-only condition.
            readonlyCondition = StructureMap.ObjectFactory.GetNamedInstance<IReadOnlyVoucherCondition>(DataAccess.global.CurrentCompany.CompanyType.ToString());
            // Pass() returning true means the vouchers are read-only, so the flag is its negation.
            CanCreateNewVoucherOrCloseOpen = !readonlyCondition.Pass();

            InitializeComponent();

            recentOutgoingVouchersDataCollector = new RecentOutgoingVouchersDataCollector();

            hotKeysHandler = new PressedKeyChangedEventHandler(HotKeyPressed);
            ApplicationKeyboardListener.Subscribe(hotKeysHandler);

            stampCheckedEventHandler = new Controls.StampChecked(stampsShelf_stampChecked);
            stampsShelf.stampChecked += stampCheckedEventHandler;

            // Raised by the type list after a silent reload; the handler marks the current form's
            // type as checked.
            voucherTypesCollection1.onSilentItemsReloadingFinished += new Action(voucherTypesCollection1_onSilentItemsReloadingFinished);

            // Must run after InitializeComponent because it disables controls created there.
            ApplyRestrictions();

            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// When read-only, disables the shelves, the type list and the editing buttons, then shows
        /// the condition's message once. Print, previous and next, and quick search stay usable.
        /// </summary>
        private void ApplyRestrictions()
        {
            if (!CanCreateNewVoucherOrCloseOpen)
            {
                shelf1.Enabled = false;
                btnBuchen1.Enabled = false;
                btnNeuerBeleg.Enabled = false;
                btnBelegVorlagen.Enabled = false;
                btnDeleteVoucher.Enabled = false;
                btnVorlageSpeichern.Enabled = false;
                stampsShelf.SetInactive();
                voucherTypesCollection1.Enabled = false;   

                MsgBox.InfoBox(readonlyCondition.Message);
            }
        }

        /// <summary>
        /// Die Hotkeys im der Buchhaltung.
        /// </summary>
        /// <param name="key">die gedrückte Taste</param>
        private void HotKeyPressed(Keys key)
        {
            // PageDown goes to the previous voucher and PageUp to the next one, through the same
            // path as the buttons, so the shelves follow the shown voucher. The group cases
            // compare against combined Keys flag values as the listener delivers them. Each of
            // them reloads the type list with showFirstVoucherFormFromTheGroup set to true and
            // marks the folder as checked.
            switch (key)
            {
                case Keys.PageDown:
                    ShowPrevNextVoucher(current_voucher_form.GetPrevVoucher());
                    break;
                case Keys.PageUp:
                    ShowPrevNextVoucher(current_voucher_form.GetNextVoucher());
                    break;
                case Keys.F3:
                    // GetVoucherToView may return null; ShowVoucher then shows its error box and
                    // leaves the current form in place.
                    ShowVoucher(current_voucher_form.GetVoucherToView());
                    break;
                // Runs the button handler directly, so the read-only and closed-year checks still
                // apply to the hotkey.
                case Keys.Control | Keys.H:
                    //buchen mit Btn annäherung
                    btnBuchen_Click(this, new EventArgs());
                    break;
                case Keys.Control | Keys.U:
                    //Beleg suchen
                    btnBelegSuchen_Click(this, new EventArgs());
                    break;
                case Keys.LButton | Keys.ShiftKey | Keys.Space | Keys.Control:
                    //Einnahmen
                    LoadGroupTypesVouchers("einnahmen", true);
                    shelf1.ShowFolderAsChecked("einnahmen");
                    break;
                case Keys.RButton | Keys.ShiftKey | Keys.Space | Keys.Control:
                    //Ausgaben
                    LoadGroupTypesVouchers("ausgaben", true);
                    shelf1.ShowFolderAsChecked("ausgaben");
                    break;
                case Keys.LButton | Keys.RButton | Keys.ShiftKey | Keys.Space | Keys.Control:
                    //Mitarbeiter
                    LoadGroupTypesVouchers("mitarbeiter", true);
                    shelf1.ShowFolderAsChecked("mitarbeiter");
                    break;
                case Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Control:
                    //Abschluss
                    LoadGroupTypesVouchers("abschluss", true);
                    shelf1.ShowFolderAsChecked("abschluss");
                    break;
                case Keys.LButton | Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Control:
                    //--active vouchertype
                    voucherTypesCollection1.Focus();
                    voucherTypesCollection1.FocusFirstItem();
                    break;
            }
        }

        /// <summary>
        /// Die Ordner auf dem obersten Regal mit den Belegen ändert sich.
        /// Der neue Gruppe wird geladen und die Belege, die in der gruppe sind, angezeigt
        /// </summary>
        /// <param name="folderName"></param>
        void VoucherGroup_CheckedFolderChanged(string folderName)
        {
            // A null folder name leaves the type list unchanged.
            if (folderName != null)
            {
                LoadGroupTypesVouchers(folderName, true);
            }
        }

        /// <summary>
        /// ein Belegtyp aus dem zweiten Regal wurde angeklickt.
        /// Der angezeigte Beleg ändert sich
        /// </summary>
        /// <param name="voucherTypeName">letzte Teil des Belegstypnamens. 
        /// Aus diesem Teil kann der komplette Belegstypname gefunden werden und dann ist es 
        /// möglich, das Formular vom Belegstyp zu bekommen.</param>
        void voucherTypesCollection1_ItemClick(string voucherTypeName)
        {
            // Stamps are loaded first. The old form is then unloaded through the collector before
            // an empty form for the clicked type is created and shown. The folder shelf is not
            // touched on this path.
            LoadStamps(voucherTypeName);
            UnloadCurrentVoucherForm();
            LoadVoucherForm(voucherTypeName);
            ShowCurrentVoucherForm();
        }

        /// <summary>
        /// Lädt die Stempel zum Belegstyp.
        /// </summary>
        /// <param name="voucherTypeElementRef">der Belegstyp</param>
        private void LoadStamps(string voucherTypeElementRef)
        {
            stampsShelf.LoadStampsByVoucherTypeName(voucherTypeElementRef);
        }

        /// <summary>
        /// Der vorherige Beleg.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            IVoucherItem prevVoucher = current_voucher_form.GetPrevVoucher();
            ShowPrevNextVoucher(prevVoucher);
        }

        /// <summary>
        /// Der nächste Beleg.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            IVoucherItem nextVoucher = current_voucher_form.GetNextVoucher();
            ShowPrevNextVoucher(nextVoucher);
        }

        /// <summary>
        /// Beleg anzeigen. Falls der Beleg eine andere Gruppe hat, als die aktuelle, wird die neue Gruppe auch angezeigt.
        /// </summary>
        /// <param name="voucher"></param>
        private void ShowPrevNextVoucher(IVoucherItem voucher)
        {
            // ShowVoucher runs first so that current_voucher_form is already the new form when
            // RenewVoucherShelf marks its type in the list.
            ShowVoucher(voucher);
            RenewVoucherShelf(voucher);
        }

        /// <summary>
        /// Aktualisiert den Wert von CheckedFolder vom ShelfWithFolders 
        /// und lädt den Belegstypen, die zu diesem Ordner gehören.
        /// </summary>
        /// <param name="voucher"></param>
        private void RenewVoucherShelf(IVoucherItem voucher)
        {
            if (voucher == null)
            {
                // Nothing to sync; for a null voucher ShowVoucher has already shown its error box.
                return;
            }
            //neue Beleggruppe
            string newgroup = VoucherTypeElementManager.GetVoucherGroupByVoucherTypeID(voucher.voucherTypeSchema.ID);
            //die aktuelle Belegegruppe
            if (shelf1.CheckedFolder.Name != newgroup)
            {
                shelf1.ShowFolderAsChecked(newgroup);
                LoadGroupTypesVouchers(newgroup, false);
            }
            else
            {
                voucherTypesCollection1_onSilentItemsReloadingFinished();
            }
        }

        private void btnDrucke_Click(object sender, EventArgs e)
        {
            current_voucher_form.PrintVoucher();
        }

        /// <summary>
        /// Beleg buchen.
        /// Falls die Buchung erfolgreich ist, wird das leere Formular
        /// des aktuellen Belegstypen gezeigt.
        /// Die zuletzt geöffneten Belege werden dabei zurückgesetzt.
        /// </summary>
        private void btnBuchen_Click(object sender, EventArgs e)
        {
            // Booking happens only when the vouchers are not read-only and the current year is not
            // closed; in either blocked case nothing is shown to the user.
            if (CanCreateNewVoucherOrCloseOpen)
            {
                if (!DataAccess.YearsSrv.IsYearClosed())
                {
                    if (current_voucher_form.BookVoucher())
                    {
                        // Cleared before ShowVoucher, so both the unload filter and the show
                        // filter inside ShowVoucher receive the emptied collector.
                        recentOutgoingVouchersDataCollector.Clear();

                        // The result of NewVoucher goes through ShowVoucher, so a null result
                        // shows the error box instead of a form.
                        ShowVoucher(current_voucher_form.NewVoucher());
                    }
                }
            }
        }

        void stampsShelf_stampChecked(Alviro.Buchhaltung.Vouchers.Classes.Stamp checkedStamp)
        {
            // Only a voucher that can still be booked accepts a stamp, which is applied as the
            // stamp's account number. Otherwise an info box says that the counter account is
            // fixed.
            if (current_voucher_form.CanBeBooked)
            {
                if (current_voucher_form != null)
                {
                    current_voucher_form.ChangeStamp(checkedStamp.AccountNumber);
                }
            }
            else
            {
                MsgBox.InfoBox("Das Gegenkonto kann nicht mehr geändert werden. Der Beleg ist definitiv gebucht. Wenn das Konto falsch ist, stornieren Sie und buchen Sie erneut.");
            }
        }

        private void btnNeuerBeleg_Click(object sender, EventArgs e)
        {
            // NewVoucher is asked of the old form before that form is unloaded. Unlike
            // ShowVoucher, the old form is unloaded with null instead of the collector's filter,
            // and then disposed. A null result keeps the current form and shows an error.
            IVoucherItem new_voucher = current_voucher_form.NewVoucher();
            if (new_voucher != null)
            {
                current_voucher_form.UnloadVoucher(null);
                var oldVoucherControl = current_voucher_form as UserControl;
                if (oldVoucherControl != null)
                {
                    oldVoucherControl.Dispose();
                }
                recentOutgoingVouchersDataCollector.Clear();
                LoadVoucherForm(new_voucher.voucherTypeSchema.Ref, new_voucher);
                ShowCurrentVoucherForm();
            }
            else
            {
                MsgBox.ErrorBox("Beleg existiert nicht.");
            }
        }

        private void btnBelegSuchen_Click(object sender, EventArgs e)
        {
            SearchVoucherDialog svd = new SearchVoucherDialog();
            if (svd.ShowDialog(this) == DialogResult.OK)
            {
                // The selected number is read from a static property of the dialog class, not from
                // the instance svd.
                SearchVoucher(SearchVoucherDialog.SelectedVoucherNumber);
            }
        }

        private void SearchVoucher(string voucherNumber)
        {
            // The lookup is delegated to the current form; both the search dialog and the
            // quick-search box use this method.
            IVoucherItem voucher = current_voucher_form.FindVoucher(voucherNumber);
            ShowVoucher(voucher);
            RenewVoucherShelf(voucher);
        }

        /// <summary>
        /// Stellt den aktuellen Beleg auf der Regal ein.
        /// </summary>
        void voucherTypesCollection1_onSilentItemsReloadingFinished()
        {
            // Marks in the type list the type name reported by the current form.
            voucherTypesCollection1.SetItemChecked(current_voucher_form.GetCurrentVoucherTypeName());
        }

        /// <summary>
        /// Belegvorlage auswählen.
        /// </summary>
        private void btnShowBelegTemplates_Click(object sender, EventArgs e)
        {
            VoucherTemplates frm = new VoucherTemplates(VoucherTmplFormType.VOUCHERFORM);
            // Proceeds only on OK with a template selected. The template is turned into a new
            // voucher item and shown; the folder shelf is not updated here.
            if (frm.ShowDialog(this) == DialogResult.OK && frm.SelectedTemplate != null)
            {
                DataAccess._Voucher destVoucher = frm.SelectedTemplate;

                IVoucherItem voucher = VoucherItemProvider.CreateNewVoucherItem(destVoucher);

                ShowVoucher(voucher);
            }
        }

        /// <summary>
        /// Der aktuelle Beleg wird als Vorlage gespeichert.
        /// </summary>
        private void btnVorlageSpeichern_Click(object sender, EventArgs e)
        {
            // After a successful save, the new-voucher handler replaces the form with a fresh
            // voucher.
            if (current_voucher_form.SaveVoucher())
            {
                MsgBox.InfoBox("Der Belege wurde als Vorlage gespeichert");
                btnNeuerBeleg_Click(sender, e);
            }
        }

        public void ShowVoucher(IVoucherItem voucher)
        {
            // Public entry point. The old form is unloaded through the collector, the form for the
            // voucher's type ref is loaded and placed, and the buttons are updated; stamps for
            // that type are loaded last. A null voucher changes nothing and shows an error listing
            // possible reasons.
            if (voucher != null)
            {
                Cursor.Current = Cursors.WaitCursor;

                UnloadCurrentVoucherForm();

                LoadVoucherForm(voucher.voucherTypeSchema.Ref, voucher);
                ShowCurrentVoucherForm();
                LoadStamps(voucher.voucherTypeSchema.Ref);

                Cursor.Current = Cursors.Arrow;
            }
            else
            {
                MsgBox.ErrorBox("Der Beleg kann nicht angezeigt werden, dies kann verschiedene Gründe haben:\r\n        "+
                                "- Die Belegnummer existiert nicht oder wurde storniert\r\n        "+
                                "- Der Beleg wurde als Anfangswert gebucht\r\n        - Der Beleg wurde als Freie Buchung gebucht (Bei Freie Buchung anzeigen lassen)");
            }
        }

        /// <summary>
        /// Zeigt das Belegformular.
        /// </summary>
        private void ShowCurrentVoucherForm()
        {
            // The form displays whatever the collector's loading filter returns for it before it
            // is placed. A bookable voucher enables booking and template saving and disables
            // delete and print; a booked voucher is the reverse. Print is set directly and so
            // ignores the read-only flag.
            current_voucher_form.ShowVoucher(recentOutgoingVouchersDataCollector.FilterLoadingForm(current_voucher_form));
            
            PutVoucherOntoForm(pVoucherFormContainer);

            bool canBeBooked = current_voucher_form.CanBeBooked;

            SetButtonEnabled(btnBuchen1, canBeBooked);
            SetButtonEnabled(btnDeleteVoucher, !canBeBooked);
            btnDrucke.Enabled = !canBeBooked;
            SetButtonEnabled(btnVorlageSpeichern, canBeBooked);
        }

        /// <summary>
        /// Belegformular wird im Formular platziert
        /// </summary>
        /// <param name="pVoucherFormContainer">Panel, in das, das Belegformular platziert wird.</param>
        private void PutVoucherOntoForm(Panel pVoucherFormContainer)
        {
            // Re-enters itself on the panel's thread when called from another thread. Clearing the
            // panel does not dispose anything; the callers' unload step has already disposed the
            // previous form.
            if (pVoucherFormContainer.InvokeRequired)
            {
                pVoucherFormContainer.Invoke(new Action<Panel>(PutVoucherOntoForm), pVoucherFormContainer);
            }
            else
            {
                pVoucherFormContainer.Controls.Clear();
                pVoucherFormContainer.Controls.Add(current_voucher_form.ToUserControl());
                // Gives keyboard focus to the newly added form so that typing goes to it right
                // away.
                if (pVoucherFormContainer.Controls.Count > 0)
                {
                    pVoucherFormContainer.Controls[0].Select();
                    pVoucherFormContainer.Controls[0].Focus();
                }
            }
        }

        /// <summary>
        /// Setzt den Zustand eines Buttons. Sind die Belege schreibgeschützt, bleibt der Button deaktiviert.
        /// </summary>
        /// <param name="button">operable button</param>
        /// <param name="enabled">set this button enable?</param>
        private void SetButtonEnabled(Button button, bool enabled)
        {
            // The read-only rule is applied before marshalling. For example, with read-only set
            // and enabled passed as true, the button is set to false; the re-entered call applies
            // the rule again to the already-forced value.
            enabled = !CanCreateNewVoucherOrCloseOpen ? false : enabled;

            if (button.InvokeRequired)
            {
                button.Invoke(new Action<Button, bool>(SetButtonEnabled), button, enabled);
            }
            else
            {
                button.Enabled = enabled;
            }
        }

        private void LoadGroupTypesVouchers(string groupName, bool showFirstVoucherFormFromTheGroup)
        {
            // Gets the type items for the group name and passes the show-first flag through to the
            // list unchanged.
            List<IVoucherListViewItem> voucherTypes = VoucherTypeElementManager.GetVoucherTypeElementsByGroupName(groupName);
            voucherTypesCollection1.ReloadItems(voucherTypes, showFirstVoucherFormFromTheGroup);
        }

        /// <summary>
        /// Lädt leeres Formular
        /// </summary>
        /// <param name="typeName">Belegstyp</param>
        private void LoadVoucherForm(string typeName)
        {
            // Passing a null voucher asks the loader for an empty form of the type.
            current_voucher_form = VoucherFormLoader.LoadVoucherForm(typeName, null);
        }

        /// <summary>
        /// Lädt das Formular vom Beleg.
        /// </summary>
        /// <param name="typeName">Beleg Typen element ref, bsp: Umsatz</param>
        /// <param name="voucher">wenn Beleg von der Datenbank gewählt wird</param>
        private void LoadVoucherForm(string typeName, IVoucherItem voucher)
        {
            current_voucher_form = VoucherFormLoader.LoadVoucherForm(typeName, voucher);
        }

        /// <summary>
        /// Schliesst das Formular vom Beleg.
        /// </summary>
        private void UnloadCurrentVoucherForm()
        {
            // Hands the collector's unloading filter to the form, disposes the form if it is a
            // UserControl, and clears the field so that a second call does nothing.
            if (current_voucher_form != null)
            {
                current_voucher_form.UnloadVoucher(recentOutgoingVouchersDataCollector.FilterUnloadingForm(current_voucher_form));
                var usercntrl = current_voucher_form as UserControl;
                if (usercntrl != null)
                {
                    usercntrl.Dispose();
                }
                current_voucher_form = null;
            }
        }

        /// <summary>
        /// Das Unterfenster ist geladen. Daten werden geholt.
        /// </summary>
        private void spezial_Load(object sender, EventArgs e)
        {
            // The initial sales form is shown before the stamp shelf is initialized and loaded for
            // the same type. The "einnahmen" list is loaded with false so that the sales form
            // stays; the folder shelf is not marked checked here.
            Cursor.Current = Cursors.WaitCursor;

            LoadVoucherForm(UmsatzVerkaufRef);
            ShowCurrentVoucherForm();

            stampsShelf.Initialize();
            LoadStamps(UmsatzVerkaufRef);
            
            LoadGroupTypesVouchers("einnahmen", false);

            // Shelf and type-click handlers are attached only after the initial loads are done.
            shelf1.CheckedFolderChanged += new Action<string>(VoucherGroup_CheckedFolderChanged);
            voucherTypesCollection1.ItemClick += new Action<string>(voucherTypesCollection1_ItemClick);

            Cursor.Current = Cursors.Arrow;
        }

        private void btnDeleteVoucher_Click(object sender, EventArgs e)
        {
            // After confirmation, the form deletes its voucher and returns the one to show next; a
            // null return shows the error box.
            if (MsgBox.WarningBox("Wollen Sie den ausgewählten Beleg definitiv löschen?", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                ShowVoucher(current_voucher_form.DeleteCurrentVoucher());
            }
        }

        private void tbFastSearch_KeyDown(object sender, KeyEventArgs e)
        {
            int num = 0;
            // Acts only on Enter with text that parses as an int; the box allows at most five
            // characters. The text itself, not the parsed number, is searched. Text that does not
            // parse is ignored and left in the box.
            if (e.KeyCode == Keys.Enter && int.TryParse(tbFastSearch.Text, out num))
            {
                SearchVoucher(tbFastSearch.Text);
                tbFastSearch.Text = string.Empty;
            }
        }

        #region Paint the voucher

        /// <summary>
        /// Draws two white sheets with gray outlines behind the form. The back path covers only a
        /// 5-pixel strip above the front sheet (y 6 to 11) and a 3-pixel strip to its right (x 706
        /// to 709), so drawing it after the front sheet does not hide it. All coordinates are
        /// constants, so the cached paths never change with resizing.
        /// </summary>
        private void tbVoucherBody_Paint(object sender, PaintEventArgs e)
        {
            #region Coordinaten

            int backRight = 709;
            int frontBottom = 725;
            int frontTop = 11;
            int backLeft = 11;
            int backTop = 6;
            int backBottom = 714;
            int frontRight = 706;

            #endregion

            Graphics gfx = e.Graphics;

            // Favors drawing speed over quality; the shapes are axis-aligned lines.
            gfx.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
            gfx.SmoothingMode = SmoothingMode.HighSpeed;

            #region front page

            if (frontDocumentPath == null)
            {
                frontDocumentPath = new GraphicsPath();
                frontDocumentPath.AddLine(0, frontTop, frontRight, frontTop);
                frontDocumentPath.AddLine(frontRight, frontTop, frontRight, frontBottom);
                frontDocumentPath.AddLine(frontRight, frontBottom, 0, frontBottom);
                frontDocumentPath.AddLine(0, frontBottom, 0, frontTop);
            }

            gfx.FillPath(whiteBackgroundBrush, frontDocumentPath);
            gfx.DrawPath(grayPen, frontDocumentPath);

            #endregion

            #region back page

            if (backDocumentPath == null)
            {
                backDocumentPath = new GraphicsPath();
                backDocumentPath.AddLine(backLeft, backTop, backRight, backTop);
                backDocumentPath.AddLine(backRight, backTop, backRight, backBottom);
                backDocumentPath.AddLine(backRight, backBottom, frontRight, backBottom);
                backDocumentPath.AddLine(frontRight, backBottom, frontRight, frontTop);
                backDocumentPath.AddLine(frontRight, frontTop, backLeft, frontTop);
                backDocumentPath.AddLine(backLeft, frontTop, backLeft, backTop);
            }
            
            gfx.FillPath(whiteBackgroundBrush, backDocumentPath);
            gfx.DrawPath(grayPen, backDocumentPath);

            #endregion
        }

        #endregion

        /// <summary>
        /// Besides the designer components, this releases shelves, cached paths, the brush and the
        /// pen. The stamp handler is detached before the shelf is destructed and disposed. The
        /// current form is unloaded with null but is not disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            
            if (stampCheckedEventHandler != null && stampsShelf != null)
            {
                stampsShelf.stampChecked -= stampCheckedEventHandler;
                stampsShelf.Destruct();
            }

            if (shelf1 != null && !(shelf1.IsDisposed))
            {
                shelf1.Dispose();
            }

            if (frontDocumentPath != null)
            {
                frontDocumentPath.Dispose();
            }
            if (backDocumentPath != null)
            {
                backDocumentPath.Dispose();
            }
            if (whiteBackgroundBrush != null)
            {
                whiteBackgroundBrush.Dispose();
            }
            if (grayPen != null)
            {
                grayPen.Dispose();
            }
            if (stampsShelf != null)
            {
                stampsShelf.Dispose();
            }
            if (current_voucher_form != null)
            {
                current_voucher_form.UnloadVoucher(null);
            }

            // Without this the application-wide listener would keep the delegate and could still
            // call HotKeyPressed on the disposed control.
            ApplicationKeyboardListener.UnSubscribe(hotKeysHandler);

            hotKeysHandler = null;

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imgVouchersImgs;
        private Button btnDrucke;
        private System.Windows.Forms.Button btnBuchen;
        private System.Windows.Forms.Button btnVorlageSpeichern;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
        DBLayoutPanel tbVoucherBody;
        DBLayoutPanel tableLayoutPanel1;
        Panel panel13;
        Panel pVoucherFormContainer;
        CustomizablePanel pButtons;
        ShelfWithFolders shelf1;
        DBLayoutPanel tableLayoutPanel2;
        Button btnBuchen1;
        Button btnNeuerBeleg;
        /// <summary>
        /// Hidden in InitializeComponent; the search dialog is still reachable with Ctrl+U, which
        /// calls its click handler directly.
        /// </summary>
        Button btnBelegSuchen;
        Button btnBelegVorlagen;
        VoucherTypesCollection voucherTypesCollection1;
        private Button btnDeleteVoucher;
        private DBLayoutPanel dbLayoutPanel1;
        private TextBox tbFastSearch;
        private StampsShelf stampsShelf;
        
        /// <summary>
        /// Builds two columns: a fixed 346-pixel left column holding the folder shelf, type list
        /// and stamp shelf, and a right column with the voucher body. The voucher body holds the
        /// form container, the navigation row with quick search, and the action button panel, and
        /// its Paint event draws the sheets.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(spezial));
            this.imgVouchersImgs = new System.Windows.Forms.ImageList(this.components);
            this.btnBuchen = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new Alviro.Common.Controls.DBLayoutPanel();
            this.tbVoucherBody = new Alviro.Common.Controls.DBLayoutPanel();
            this.pButtons = new Alviro.Common.Controls.CustomizablePanel();
            this.tableLayoutPanel2 = new Alviro.Common.Controls.DBLayoutPanel();
            this.btnDrucke = new System.Windows.Forms.Button();
            this.btnBuchen1 = new System.Windows.Forms.Button();
            this.btnBelegVorlagen = new System.Windows.Forms.Button();
            this.btnDeleteVoucher = new System.Windows.Forms.Button();
            this.btnVorlageSpeichern = new System.Windows.Forms.Button();
            this.btnNeuerBeleg = new System.Windows.Forms.Button();
            this.btnBelegSuchen = new System.Windows.Forms.Button();
            this.panel13 = new System.Windows.Forms.Panel();
            this.tbFastSearch = new System.Windows.Forms.TextBox();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.pVoucherFormContainer = new System.Windows.Forms.Panel();
            this.dbLayoutPanel1 = new Alviro.Common.Controls.DBLayoutPanel();
            this.shelf1 = new Alviro.Buchhaltung.Controls.ShelfWithFolders();
            this.voucherTypesCollection1 = new Alviro.Buchhaltung.Controls.VoucherTypesCollection();
            this.stampsShelf = new Alviro.Buchhaltung.Controls.StampsShelf();
            this.tableLayoutPanel1.SuspendLayout();
            this.tbVoucherBody.SuspendLayout();
            this.pButtons.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel13.SuspendLayout();
            this.dbLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgVouchersImgs
            // 
            this.imgVouchersImgs.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgVouchersImgs.ImageSize = new System.Drawing.Size(32, 32);
            this.imgVouchersImgs.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnBuchen
            // 
            this.btnBuchen.FlatAppearance.BorderSize = 0;
            this.btnBuchen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuchen.Image = global::Alviro.Buchhaltung.Properties.Resources.new32;
            this.btnBuchen.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnBuchen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBuchen.Location = new System.Drawing.Point(5, 131);
            this.btnBuchen.Name = "btnBuchen";
            this.btnBuchen.Size = new System.Drawing.Size(66, 70);
            this.btnBuchen.TabIndex = 40;
            this.btnBuchen.Text = "Beleg suchen";
            this.btnBuchen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnBuchen.UseVisualStyleBackColor = true;
            this.btnBuchen.Click += new System.EventHandler(this.btnBuchen_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 346F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tbVoucherBody, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.dbLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1154, 746);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // tbVoucherBody
            // 
            this.tbVoucherBody.ColumnCount = 4;
            this.tbVoucherBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tbVoucherBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 690F));
            this.tbVoucherBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tbVoucherBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbVoucherBody.Controls.Add(this.pButtons, 3, 1);
            this.tbVoucherBody.Controls.Add(this.panel13, 1, 4);
            this.tbVoucherBody.Controls.Add(this.pVoucherFormContainer, 1, 1);
            this.tbVoucherBody.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbVoucherBody.Location = new System.Drawing.Point(346, 0);
            this.tbVoucherBody.Margin = new System.Windows.Forms.Padding(0);
            this.tbVoucherBody.Name = "tbVoucherBody";
            this.tbVoucherBody.RowCount = 6;
            this.tbVoucherBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tbVoucherBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 62.00051F));
            this.tbVoucherBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tbVoucherBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 37.99949F));
            this.tbVoucherBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tbVoucherBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tbVoucherBody.Size = new System.Drawing.Size(808, 726);
            this.tbVoucherBody.TabIndex = 1;
            this.tbVoucherBody.Paint += new System.Windows.Forms.PaintEventHandler(this.tbVoucherBody_Paint);
            // 
            // pButtons
            // 
            this.pButtons.BackColor = System.Drawing.Color.White;
            this.pButtons.BackgroundDrawStyle = Alviro.Common.Controls.FillStyle.GradientMode;
            this.pButtons.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.pButtons.BorderHeight = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.pButtons.Caption = "";
            this.pButtons.CaptionHorisontalPadding = 4;
            this.pButtons.CaptionVerticalPadding = 8;
            this.pButtons.Controls.Add(this.tableLayoutPanel2);
            this.pButtons.CornersRadius = new System.Windows.Forms.Padding(0, 0, 12, 12);
            this.pButtons.EndGradient = System.Drawing.Color.White;
            this.pButtons.GradientAngle = 67F;
            this.pButtons.Location = new System.Drawing.Point(710, 52);
            this.pButtons.Margin = new System.Windows.Forms.Padding(0, 40, 3, 3);
            this.pButtons.MinimumSize = new System.Drawing.Size(71, 4);
            this.pButtons.Name = "pButtons";
            this.pButtons.Padding = new System.Windows.Forms.Padding(0, 5, 4, 0);
            this.pButtons.PanelHeight = 430;
            this.pButtons.PanelWidth = 95;
            this.tbVoucherBody.SetRowSpan(this.pButtons, 5);
            this.pButtons.Size = new System.Drawing.Size(95, 430);
            this.pButtons.StartGradient = System.Drawing.Color.White;
            this.pButtons.TabIndex = 4;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.btnDrucke, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnBuchen1, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.btnBelegVorlagen, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.btnDeleteVoucher, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.btnVorlageSpeichern, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnNeuerBeleg, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.btnBelegSuchen, 0, 6);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(1, 6);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 7;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(89, 482);
            this.tableLayoutPanel2.TabIndex = 7;
            // 
            // btnDrucke
            // 
            this.btnDrucke.BackColor = System.Drawing.Color.Transparent;
            this.btnDrucke.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDrucke.FlatAppearance.BorderSize = 0;
            this.btnDrucke.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDrucke.Image = global::Alviro.Buchhaltung.Properties.Resources.drucke;
            this.btnDrucke.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDrucke.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDrucke.Location = new System.Drawing.Point(3, 3);
            this.btnDrucke.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnDrucke.Name = "btnDrucke";
            this.btnDrucke.Size = new System.Drawing.Size(83, 57);
            this.btnDrucke.TabIndex = 1;
            this.btnDrucke.Text = "&Drucke";
            this.btnDrucke.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDrucke.UseVisualStyleBackColor = false;
            this.btnDrucke.Click += new System.EventHandler(this.btnDrucke_Click);
            // 
            // btnBuchen1
            // 
            this.btnBuchen1.BackColor = System.Drawing.Color.Transparent;
            this.btnBuchen1.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnBuchen1.FlatAppearance.BorderSize = 0;
            this.btnBuchen1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuchen1.Image = global::Alviro.Buchhaltung.Properties.Resources.buchen21;
            this.btnBuchen1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnBuchen1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBuchen1.Location = new System.Drawing.Point(3, 343);
            this.btnBuchen1.Name = "btnBuchen1";
            this.btnBuchen1.Size = new System.Drawing.Size(83, 64);
            this.btnBuchen1.TabIndex = 6;
            this.btnBuchen1.Text = "Buchen";
            this.btnBuchen1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnBuchen1.UseVisualStyleBackColor = false;
            this.btnBuchen1.Click += new System.EventHandler(this.btnBuchen_Click);
            // 
            // btnBelegVorlagen
            // 
            this.btnBelegVorlagen.BackColor = System.Drawing.Color.Transparent;
            this.btnBelegVorlagen.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnBelegVorlagen.FlatAppearance.BorderSize = 0;
            this.btnBelegVorlagen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBelegVorlagen.Image = global::Alviro.Buchhaltung.Properties.Resources.neue_beleg_from_templ;
            this.btnBelegVorlagen.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnBelegVorlagen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBelegVorlagen.Location = new System.Drawing.Point(3, 269);
            this.btnBelegVorlagen.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnBelegVorlagen.Name = "btnBelegVorlagen";
            this.btnBelegVorlagen.Size = new System.Drawing.Size(83, 71);
            this.btnBelegVorlagen.TabIndex = 5;
            this.btnBelegVorlagen.Text = "Belegv&orlagen";
            this.btnBelegVorlagen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnBelegVorlagen.UseVisualStyleBackColor = false;
            this.btnBelegVorlagen.Click += new System.EventHandler(this.btnShowBelegTemplates_Click);
            // 
            // btnDeleteVoucher
            // 
            this.btnDeleteVoucher.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteVoucher.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDeleteVoucher.Enabled = false;
            this.btnDeleteVoucher.FlatAppearance.BorderSize = 0;
            this.btnDeleteVoucher.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteVoucher.Image = global::Alviro.Buchhaltung.Properties.Resources.loschen;
            this.btnDeleteVoucher.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDeleteVoucher.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDeleteVoucher.Location = new System.Drawing.Point(3, 136);
            this.btnDeleteVoucher.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnDeleteVoucher.Name = "btnDeleteVoucher";
            this.btnDeleteVoucher.Size = new System.Drawing.Size(83, 70);
            this.btnDeleteVoucher.TabIndex = 3;
            this.btnDeleteVoucher.Text = "Beleg &Löschen";
            this.btnDeleteVoucher.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDeleteVoucher.UseVisualStyleBackColor = false;
            this.btnDeleteVoucher.Click += new System.EventHandler(this.btnDeleteVoucher_Click);
            // 
            // btnVorlageSpeichern
            // 
            this.btnVorlageSpeichern.BackColor = System.Drawing.Color.Transparent;
            this.btnVorlageSpeichern.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVorlageSpeichern.FlatAppearance.BorderSize = 0;
            this.btnVorlageSpeichern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVorlageSpeichern.Image = global::Alviro.Buchhaltung.Properties.Resources.vorlage_speichern1;
            this.btnVorlageSpeichern.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnVorlageSpeichern.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnVorlageSpeichern.Location = new System.Drawing.Point(3, 63);
            this.btnVorlageSpeichern.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnVorlageSpeichern.Name = "btnVorlageSpeichern";
            this.btnVorlageSpeichern.Size = new System.Drawing.Size(83, 70);
            this.btnVorlageSpeichern.TabIndex = 2;
            this.btnVorlageSpeichern.Text = "Vorlage &Speichern";
            this.btnVorlageSpeichern.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnVorlageSpeichern.UseVisualStyleBackColor = false;
            this.btnVorlageSpeichern.Click += new System.EventHandler(this.btnVorlageSpeichern_Click);
            // 
            // btnNeuerBeleg
            // 
            this.btnNeuerBeleg.BackColor = System.Drawing.Color.Transparent;
            this.btnNeuerBeleg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNeuerBeleg.FlatAppearance.BorderSize = 0;
            this.btnNeuerBeleg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNeuerBeleg.Image = global::Alviro.Buchhaltung.Properties.Resources.new1;
            this.btnNeuerBeleg.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNeuerBeleg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNeuerBeleg.Location = new System.Drawing.Point(3, 209);
            this.btnNeuerBeleg.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnNeuerBeleg.Name = "btnNeuerBeleg";
            this.btnNeuerBeleg.Size = new System.Drawing.Size(83, 57);
            this.btnNeuerBeleg.TabIndex = 4;
            this.btnNeuerBeleg.Text = "&Neuer Beleg";
            this.btnNeuerBeleg.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNeuerBeleg.UseVisualStyleBackColor = false;
            this.btnNeuerBeleg.Click += new System.EventHandler(this.btnNeuerBeleg_Click);
            // 
            // btnBelegSuchen
            // 
            this.btnBelegSuchen.BackColor = System.Drawing.Color.Transparent;
            this.btnBelegSuchen.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnBelegSuchen.FlatAppearance.BorderSize = 0;
            this.btnBelegSuchen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBelegSuchen.Image = global::Alviro.Buchhaltung.Properties.Resources.beleg_suchen;
            this.btnBelegSuchen.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnBelegSuchen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBelegSuchen.Location = new System.Drawing.Point(3, 413);
            this.btnBelegSuchen.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnBelegSuchen.Name = "btnBelegSuchen";
            this.btnBelegSuchen.Size = new System.Drawing.Size(83, 63);
            this.btnBelegSuchen.TabIndex = 7;
            this.btnBelegSuchen.Text = "Beleg s&uchen";
            this.btnBelegSuchen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnBelegSuchen.UseVisualStyleBackColor = false;
            this.btnBelegSuchen.Visible = false;
            this.btnBelegSuchen.Click += new System.EventHandler(this.btnBelegSuchen_Click);
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.Transparent;
            this.panel13.Controls.Add(this.tbFastSearch);
            this.panel13.Controls.Add(this.btnPrev);
            this.panel13.Controls.Add(this.btnNext);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(11, 682);
            this.panel13.Margin = new System.Windows.Forms.Padding(0);
            this.panel13.MaximumSize = new System.Drawing.Size(700, 0);
            this.panel13.Name = "panel13";
            this.panel13.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.panel13.Size = new System.Drawing.Size(690, 32);
            this.panel13.TabIndex = 42;
            // 
            // tbFastSearch
            // 
            this.tbFastSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbFastSearch.Location = new System.Drawing.Point(322, 3);
            this.tbFastSearch.MaxLength = 5;
            this.tbFastSearch.Name = "tbFastSearch";
            this.tbFastSearch.Size = new System.Drawing.Size(80, 26);
            this.tbFastSearch.TabIndex = 43;
            this.tbFastSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbFastSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbFastSearch_KeyDown);
            // 
            // btnPrev
            // 
            this.btnPrev.FlatAppearance.BorderSize = 0;
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrev.Image = global::Alviro.Buchhaltung.Properties.Resources.prev1;
            this.btnPrev.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPrev.Location = new System.Drawing.Point(290, 0);
            this.btnPrev.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(29, 32);
            this.btnPrev.TabIndex = 41;
            this.btnPrev.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Image = global::Alviro.Buchhaltung.Properties.Resources.next;
            this.btnNext.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNext.Location = new System.Drawing.Point(405, 0);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(28, 32);
            this.btnNext.TabIndex = 42;
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pVoucherFormContainer
            // 
            this.pVoucherFormContainer.BackColor = System.Drawing.Color.Transparent;
            this.pVoucherFormContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pVoucherFormContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pVoucherFormContainer.Location = new System.Drawing.Point(11, 12);
            this.pVoucherFormContainer.Margin = new System.Windows.Forms.Padding(0);
            this.pVoucherFormContainer.MaximumSize = new System.Drawing.Size(700, 0);
            this.pVoucherFormContainer.Name = "pVoucherFormContainer";
            this.tbVoucherBody.SetRowSpan(this.pVoucherFormContainer, 3);
            this.pVoucherFormContainer.Size = new System.Drawing.Size(690, 670);
            this.pVoucherFormContainer.TabIndex = 3;
            // 
            // dbLayoutPanel1
            // 
            this.dbLayoutPanel1.ColumnCount = 1;
            this.dbLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.dbLayoutPanel1.Controls.Add(this.shelf1, 0, 0);
            this.dbLayoutPanel1.Controls.Add(this.voucherTypesCollection1, 0, 1);
            this.dbLayoutPanel1.Controls.Add(this.stampsShelf, 0, 2);
            this.dbLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.dbLayoutPanel1.MaximumSize = new System.Drawing.Size(340, 0);
            this.dbLayoutPanel1.MinimumSize = new System.Drawing.Size(340, 720);
            this.dbLayoutPanel1.Name = "dbLayoutPanel1";
            this.dbLayoutPanel1.RowCount = 4;
            this.dbLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 36F));
            this.dbLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 42F));
            this.dbLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.dbLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.dbLayoutPanel1.Size = new System.Drawing.Size(340, 720);
            this.dbLayoutPanel1.TabIndex = 2;
            // 
            // shelf1
            // 
            this.shelf1.BackColor = System.Drawing.Color.Transparent;
            this.shelf1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shelf1.Location = new System.Drawing.Point(0, 0);
            this.shelf1.Margin = new System.Windows.Forms.Padding(0);
            this.shelf1.MinimumSize = new System.Drawing.Size(271, 188);
            this.shelf1.Name = "shelf1";
            this.shelf1.Size = new System.Drawing.Size(340, 195);
            this.shelf1.TabIndex = 0;
            // 
            // voucherTypesCollection1
            // 
            this.voucherTypesCollection1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("voucherTypesCollection1.BackgroundImage")));
            this.voucherTypesCollection1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.voucherTypesCollection1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.voucherTypesCollection1.Location = new System.Drawing.Point(7, 198);
            this.voucherTypesCollection1.Margin = new System.Windows.Forms.Padding(7, 3, 3, 3);
            this.voucherTypesCollection1.MaximumSize = new System.Drawing.Size(332, 222);
            this.voucherTypesCollection1.MinimumSize = new System.Drawing.Size(332, 222);
            this.voucherTypesCollection1.Name = "voucherTypesCollection1";
            this.voucherTypesCollection1.Size = new System.Drawing.Size(332, 222);
            this.voucherTypesCollection1.TabIndex = 1;
            // 
            // stampsShelf
            // 
            this.stampsShelf.BackColor = System.Drawing.Color.Transparent;
            this.stampsShelf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stampsShelf.Location = new System.Drawing.Point(7, 427);
            this.stampsShelf.Margin = new System.Windows.Forms.Padding(7, 4, 0, 4);
            this.stampsShelf.MaximumSize = new System.Drawing.Size(331, 144);
            this.stampsShelf.Name = "stampsShelf";
            this.stampsShelf.Size = new System.Drawing.Size(331, 144);
            this.stampsShelf.TabIndex = 2;
            // 
            // spezial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "spezial";
            this.Size = new System.Drawing.Size(1154, 746);
            this.Load += new System.EventHandler(this.spezial_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tbVoucherBody.ResumeLayout(false);
            this.pButtons.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.dbLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
