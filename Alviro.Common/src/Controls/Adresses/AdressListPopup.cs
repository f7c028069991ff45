/*
 * Shows addresses from an IAdressesStorage in a DevExpress grid as a pick-list dialog and hands
 * the chosen row back through CurrentAddress and DialogResult. The constructor fixes the storage
 * and a PersonType, and the Load handler uses that type in LoadCustomersList to decide which
 * storage query fills the grid, then moves keyboard focus to the find panel. The select button,
 * Enter and double-click all read the focused row, set CurrentAddress and close with OK or Cancel,
 * while FocusedRowChanged keeps CurrentAddress in step as the user moves. The new button opens a
 * NewAddress dialog on the same storage, reloads the grid and raises NewAddressAdded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Alviro.Common.App_Context;
using Alviro.Common.Privilege;
using DevExpress.XtraGrid.Controls;

namespace Alviro.Common.Controls.Adresses
{
    using DevExpress.XtraGrid.Views.Grid;

    using Properties;

    public class AdressListPopup : Form
    {
        /// <summary>
        /// Holds the chosen address for the caller after the dialog closes; null when no data row
        /// was focused.
        /// </summary>
        public IAdress CurrentAddress;

        /// <summary>
        /// Maps column positions 0 to 7 to the field names of colFirma through colTelefon, in the
        /// order the columns are added to gridViewAdresses; SetDictionaryColumns fills it during
        /// Load.
        /// </summary>
        private readonly Dictionary<int, string> columns = new Dictionary<int, string>();
        /// <summary>
        /// Set only in the constructors and read by LoadCustomersList to choose which storage query
        /// binds the grid.
        /// </summary>
        private PersonType _personType;

        /// <summary>
        /// Non-null after either constructor; LoadCustomersList reads from it and btnNew_Click
        /// passes it to the NewAddress dialog.
        /// </summary>
        private IAdressesStorage adressesStorage;

        private IContainer components;
        private DBLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraGrid.Columns.GridColumn colFirma;
        private DevExpress.XtraGrid.Columns.GridColumn colVorname;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colStrasse;
        private DevExpress.XtraGrid.Columns.GridColumn colNum;
        private DevExpress.XtraGrid.Columns.GridColumn colPLZ;
        private DevExpress.XtraGrid.Columns.GridColumn colOrt;
        private DevExpress.XtraGrid.Columns.GridColumn colTelefon;
        private CustomizablePanel customizablePanel1;
        private Button btnNew;
        private Button btnClose;
        private Button btnSelect;
        /// <summary>
        /// A second view registered in the grid's ViewCollection with its own four columns; the
        /// grid's MainView is gridViewAdresses.
        /// </summary>
        private GridView gvContactHistories;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        /// <summary>
        /// Main view of gridAdresses; InitializeComponent wires its FocusedRowChanged, KeyDown and
        /// DoubleClick handlers.
        /// </summary>
        protected GridView gridViewAdresses;
        private DevExpress.XtraGrid.GridControl gridAdresses;

        /// <summary>
        /// Lists every kind of address, because the person type defaults to ANY.
        /// </summary>
        public AdressListPopup(IAdressesStorage _adressesSource = null)
        {
            InitializeComponent();
            // With no storage supplied, an EmptyAdressesStorage is used so the later Get calls
            // never run against a null field.
            adressesStorage = _adressesSource ?? new EmptyAdressesStorage();
            _personType = PersonType.ANY;
        }

        /// <summary>
        /// Restricts the list to one person type, e.g. PersonType.SUPPLIER makes LoadCustomersList
        /// bind GetSuppliers().
        /// </summary>
        public AdressListPopup(PersonType personType, IAdressesStorage _adressesSource = null)
        {
            InitializeComponent();
            adressesStorage = _adressesSource ?? new EmptyAdressesStorage();

            _personType = personType;
        }

        /// <summary>
        /// Raised with no arguments and only after the NewAddress dialog returns OK.
        /// </summary>
        [Browsable(true)]
        [Category("Action")]
        [Description("Invoked when user Add or Edit Address")]
        public event Action NewAddressAdded;

        /// <summary>
        /// Runs before OnShown, so the grid is already bound when the find panel is rebuilt there.
        /// </summary>
        private void adressListPopup_Load(object sender, EventArgs e)
        {
            LoadCustomersList();
            // Selection is cleared after binding so no row is marked before the user chooses one.
            gridViewAdresses.ClearSelection();
            // Adds fixed keys 0 to 7 to the dictionary; a second call on the same instance would
            // throw on the duplicate keys, so this runs once per load.
            SetDictionaryColumns();
            // Forces the grid to finish initialising before focus and find-panel calls run against
            // its view.
            gridAdresses.ForceInitialize();
            gridAdresses.Focus();
            if (gridViewAdresses.IsFindPanelVisible)
            {
                // The find panel is a child control named "FindControl" inside the grid; the
                // search is recursive, and indexing [0] throws if the panel was never created.
                var fc = (FindControl)gridViewAdresses.GridControl.Controls.Find("FindControl", true)[0];
                fc.FindEdit.Focus();
            }
            else
                gridViewAdresses.ShowFindPanel();
        }

        /// <summary>
        /// Form.OnShown fires after the Load event, so this runs once the grid has data and the
        /// form is visible.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            //Important for XtraGrid performance.
            //See DevExpress.XtraGrid.Views.Base.ColumnViewOptionsFind.AlwaysVisible description
            base.OnShown(e);
            // Toggling AlwaysVisible off and back on around ShowFindPanel forces the find panel to
            // be created once the form is visible; with AlwaysVisible already true the call alone
            // would not rebuild it.
            gridViewAdresses.OptionsFind.AlwaysVisible = false;
            gridViewAdresses.ShowFindPanel();
            gridViewAdresses.OptionsFind.AlwaysVisible = true;
        }


 


        private void SetDictionaryColumns()
        {
            columns.Add(0, "CompanyName");
            columns.Add(1, "Vorname");
            columns.Add(2, "Name");
            columns.Add(3, "Strasse");
            columns.Add(4, "Num");
            columns.Add(5, "PLZ");
            columns.Add(6, "Ort");
            columns.Add(7, "Telefon");
        }

        /// <summary>
        /// Also used to refresh the list after a new address is saved; each call binds the grid to
        /// a fresh result from storage.
        /// </summary>
        private void LoadCustomersList()
        {
            // Only the five listed types bind a source; any other value leaves DataSource as it
            // was.
            switch (_personType)
            {
                case PersonType.ANY:
                    gridAdresses.DataSource = adressesStorage.GetAdresses();
                    break;
                case PersonType.CUSTOMER:
                    gridAdresses.DataSource = adressesStorage.GetCustomers();
                    break;
                case PersonType.EMPLOYEE:
                    gridAdresses.DataSource = adressesStorage.GetEmployees();
                    break;
                case PersonType.SUPPLIER:
                    gridAdresses.DataSource = adressesStorage.GetSuppliers();
                    break;
                case PersonType.MARKED:
                    gridAdresses.DataSource = adressesStorage.GetMarkedAddress();
                    break;
                default:
                    break;
            }
        }

        #region Button_Click

        /// <summary>
        /// The designer also gives btnClose DialogResult.Cancel and makes it the form's
        /// CancelButton, so the dialog result is Cancel.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Keyboard focus must be on the grid before SendKeys.Send runs, because the keys go to
        /// whichever control has focus.
        /// </summary>
        private void btnSearchNext_Click(object sender, EventArgs e)
        {
            gridViewAdresses.Focus();
            // Sends Ctrl+Down to the focused grid to jump to the next find match; this depends on
            // the grid holding keyboard focus when the keys arrive.
            SendKeys.Send("^{DOWN}");
        }

        /// <summary>
        /// Rebinds the grid from storage using the current person type.
        /// </summary>
        private void btnFilterClear_Click(object sender, EventArgs e)
        {
            LoadCustomersList();
        }


        #endregion

        #region Events

        /// <summary>
        /// The explicit cast throws InvalidCastException if the bound rows are not IAdress objects.
        /// </summary>
        private void gridViewAdresses_FocusedRowChanged(object sender,
            DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            var view = sender as GridView;
            // Negative handles are not data rows, so the current address is cleared for them
            // instead of being read from the grid.
            if (e.FocusedRowHandle >= 0)
            {
                CurrentAddress = (IAdress) view.GetRow(e.FocusedRowHandle);
            }
            else
                CurrentAddress = null;
        }

        /// <summary>
        /// The designer gives btnSelect DialogResult.OK, but this handler overwrites it with Cancel
        /// when no row is focused.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            {
                // The focused row is read again here rather than trusting CurrentAddress, since
                // focus may have moved without a data row being focused.
                CurrentAddress = (IAdress) gridViewAdresses.GetFocusedRow();
                if (CurrentAddress != null)
                {
                    // OK is returned only when a row is focused; otherwise the dialog closes with
                    // Cancel and a null address.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }
                Close();
            }
        }

        /// <summary>
        /// KeyPreview is set on the form. Escape closes the form without setting a dialog result
        /// here.
        /// </summary>
        private void gridViewAdresses_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    {
                        // Enter behaves exactly like the select button, including the Cancel
                        // result when no row is focused.
                        btnSelect_Click(btnSelect, new EventArgs());
                        break;
                    }
                case Keys.Escape:
                    Close();
                    break;
            }
            // Alt+E is checked separately from the switch and only moves focus back to the grid
            // view.
            if (e.Alt && e.KeyCode == Keys.E)
            {
                gridViewAdresses.Focus();
            }
        }

        private void gridViewAdresses_DoubleClick(object sender, EventArgs e)
        {
            // Like the select button, a double-click returns OK only when a row is focused;
            // otherwise it returns Cancel with a null address.
            CurrentAddress = (IAdress) gridViewAdresses.GetFocusedRow();
            DialogResult = CurrentAddress != null ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        #endregion

        /// <summary>
        /// The new-address dialog gets the same storage, so the saved entry shows up when
        /// LoadCustomersList queries it again.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            var newAddress = new NewAddress(adressesStorage);
            if (newAddress.ShowDialog(this) == DialogResult.OK)
            {
                // The list is reloaded from storage before subscribers are told, so the new entry
                // is already visible when they react.
                LoadCustomersList();
                if (NewAddressAdded != null) NewAddressAdded();
            }
        }

        /// <summary>
        /// Runs the component cleanup and clears NewAddressAdded only when disposing is true and
        /// components is not null; base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                // Subscribers are dropped on dispose so this form keeps no references to other
                // screens' handlers.
                NewAddressAdded = null;
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer

        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof (AdressListPopup));
            gvContactHistories = new GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            gridAdresses = new DevExpress.XtraGrid.GridControl();
            gridViewAdresses = new GridView();
            colFirma = new DevExpress.XtraGrid.Columns.GridColumn();
            colVorname = new DevExpress.XtraGrid.Columns.GridColumn();
            colName = new DevExpress.XtraGrid.Columns.GridColumn();
            colStrasse = new DevExpress.XtraGrid.Columns.GridColumn();
            colNum = new DevExpress.XtraGrid.Columns.GridColumn();
            colPLZ = new DevExpress.XtraGrid.Columns.GridColumn();
            colOrt = new DevExpress.XtraGrid.Columns.GridColumn();
            colTelefon = new DevExpress.XtraGrid.Columns.GridColumn();
            tableLayoutPanel1 = new DBLayoutPanel();
            customizablePanel1 = new CustomizablePanel();
            btnNew = new Button();
            btnClose = new Button();
            btnSelect = new Button();
            ((ISupportInitialize) (gvContactHistories)).BeginInit();
            ((ISupportInitialize) (repositoryItemComboBox1)).BeginInit();
            ((ISupportInitialize) (gridAdresses)).BeginInit();
            ((ISupportInitialize) (gridViewAdresses)).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            customizablePanel1.SuspendLayout();
            SuspendLayout();
            // gvContactHistories
            gvContactHistories.Columns.AddRange(new[] {gridColumn1, gridColumn2, gridColumn3, gridColumn4});
            gvContactHistories.GridControl = gridAdresses;
            gvContactHistories.Name = "gvContactHistories";
            gvContactHistories.OptionsFilter.AllowFilterEditor = false;
            gvContactHistories.OptionsFind.AllowFindPanel = false;
            gvContactHistories.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvContactHistories.OptionsView.ShowGroupPanel = false;
            // gridColumn1
            resources.ApplyResources(gridColumn1, "gridColumn1");
            gridColumn1.DisplayFormat.FormatString = "d";
            gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn1.FieldName = "ContactDate";
            gridColumn1.Name = "gridColumn1";
            // gridColumn2
            resources.ApplyResources(gridColumn2, "gridColumn2");
            gridColumn2.FieldName = "Description";
            gridColumn2.Name = "gridColumn2";
            // gridColumn3
            resources.ApplyResources(gridColumn3, "gridColumn3");
            gridColumn3.FieldName = "ContactPerson";
            gridColumn3.Name = "gridColumn3";
            // gridColumn4
            resources.ApplyResources(gridColumn4, "gridColumn4");
            gridColumn4.ColumnEdit = repositoryItemComboBox1;
            gridColumn4.FieldName = "ContactType";
            gridColumn4.Name = "gridColumn4";
            // repositoryItemComboBox1
            resources.ApplyResources(repositoryItemComboBox1, "repositoryItemComboBox1");
            repositoryItemComboBox1.Buttons.AddRange(new[]
                                                     {new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons"))))});
            repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // gridAdresses
            resources.ApplyResources(gridAdresses, "gridAdresses");
            gridAdresses.MainView = gridViewAdresses;
            gridAdresses.Name = "gridAdresses";
            gridAdresses.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
                                                  {repositoryItemComboBox1});
            gridAdresses.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
                                                 {gridViewAdresses, gvContactHistories});
            // gridViewAdresses
            gridViewAdresses.Appearance.ColumnFilterButton.BackColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.ColumnFilterButton.BackColor")));
            gridViewAdresses.Appearance.ColumnFilterButton.BorderColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.ColumnFilterButton.BorderColor")));
            gridViewAdresses.Appearance.ColumnFilterButton.ForeColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.ColumnFilterButton.ForeColor")));
            gridViewAdresses.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            gridViewAdresses.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            gridViewAdresses.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            gridViewAdresses.Appearance.ColumnFilterButtonActive.BackColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.ColumnFilterButtonActive.BackColor")));
            gridViewAdresses.Appearance.ColumnFilterButtonActive.BorderColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.ColumnFilterButtonActive.BorderColor")));
            gridViewAdresses.Appearance.ColumnFilterButtonActive.ForeColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.ColumnFilterButtonActive.ForeColor")));
            gridViewAdresses.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            gridViewAdresses.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            gridViewAdresses.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            gridViewAdresses.Appearance.Empty.BackColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.Empty.BackColor")));
            gridViewAdresses.Appearance.Empty.BackColor2 =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.Empty.BackColor2")));
            gridViewAdresses.Appearance.Empty.Options.UseBackColor = true;
            gridViewAdresses.Appearance.EvenRow.BackColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.EvenRow.BackColor")));
            gridViewAdresses.Appearance.EvenRow.BorderColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.EvenRow.BorderColor")));
            gridViewAdresses.Appearance.EvenRow.ForeColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.EvenRow.ForeColor")));
            gridViewAdresses.Appearance.EvenRow.Options.UseBackColor = true;
            gridViewAdresses.Appearance.EvenRow.Options.UseBorderColor = true;
            gridViewAdresses.Appearance.EvenRow.Options.UseForeColor = true;
            gridViewAdresses.Appearance.FilterCloseButton.BackColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.FilterCloseButton.BackColor")));
            gridViewAdresses.Appearance.FilterCloseButton.BorderColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.FilterCloseButton.BorderColor")));
            gridViewAdresses.Appearance.FilterCloseButton.ForeColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.FilterCloseButton.ForeColor")));
            gridViewAdresses.Appearance.FilterCloseButton.Options.UseBackColor = true;
            gridViewAdresses.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            gridViewAdresses.Appearance.FilterCloseButton.Options.UseForeColor = true;
            gridViewAdresses.Appearance.FilterPanel.BackColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.FilterPanel.BackColor")));
            gridViewAdresses.Appearance.FilterPanel.BackColor2 =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.FilterPanel.BackColor2")));
            gridViewAdresses.Appearance.FilterPanel.ForeColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.FilterPanel.ForeColor")));
            gridViewAdresses.Appearance.FilterPanel.Options.UseBackColor = true;
            gridViewAdresses.Appearance.FilterPanel.Options.UseForeColor = true;
            gridViewAdresses.Appearance.FixedLine.BackColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.FixedLine.BackColor")));
            gridViewAdresses.Appearance.FixedLine.Options.UseBackColor = true;
            gridViewAdresses.Appearance.FocusedCell.BackColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.FocusedCell.BackColor")));
            gridViewAdresses.Appearance.FocusedCell.ForeColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.FocusedCell.ForeColor")));
            gridViewAdresses.Appearance.FocusedCell.Options.UseBackColor = true;
            gridViewAdresses.Appearance.FocusedCell.Options.UseForeColor = true;
            gridViewAdresses.Appearance.FocusedRow.BackColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.FocusedRow.BackColor")));
            gridViewAdresses.Appearance.FocusedRow.BorderColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.FocusedRow.BorderColor")));
            gridViewAdresses.Appearance.FocusedRow.ForeColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.FocusedRow.ForeColor")));
            gridViewAdresses.Appearance.FocusedRow.Options.UseBackColor = true;
            gridViewAdresses.Appearance.FocusedRow.Options.UseBorderColor = true;
            gridViewAdresses.Appearance.FocusedRow.Options.UseForeColor = true;
            gridViewAdresses.Appearance.FooterPanel.BackColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.FooterPanel.BackColor")));
            gridViewAdresses.Appearance.FooterPanel.BorderColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.FooterPanel.BorderColor")));
            gridViewAdresses.Appearance.FooterPanel.ForeColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.FooterPanel.ForeColor")));
            gridViewAdresses.Appearance.FooterPanel.Options.UseBackColor = true;
            gridViewAdresses.Appearance.FooterPanel.Options.UseBorderColor = true;
            gridViewAdresses.Appearance.FooterPanel.Options.UseForeColor = true;
            gridViewAdresses.Appearance.GroupButton.BackColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.GroupButton.BackColor")));
            gridViewAdresses.Appearance.GroupButton.BorderColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.GroupButton.BorderColor")));
            gridViewAdresses.Appearance.GroupButton.Options.UseBackColor = true;
            gridViewAdresses.Appearance.GroupButton.Options.UseBorderColor = true;
            gridViewAdresses.Appearance.GroupFooter.BackColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.GroupFooter.BackColor")));
            gridViewAdresses.Appearance.GroupFooter.BorderColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.GroupFooter.BorderColor")));
            gridViewAdresses.Appearance.GroupFooter.ForeColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.GroupFooter.ForeColor")));
            gridViewAdresses.Appearance.GroupFooter.Options.UseBackColor = true;
            gridViewAdresses.Appearance.GroupFooter.Options.UseBorderColor = true;
            gridViewAdresses.Appearance.GroupFooter.Options.UseForeColor = true;
            gridViewAdresses.Appearance.GroupPanel.BackColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.GroupPanel.BackColor")));
            gridViewAdresses.Appearance.GroupPanel.BackColor2 =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.GroupPanel.BackColor2")));
            gridViewAdresses.Appearance.GroupPanel.ForeColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.GroupPanel.ForeColor")));
            gridViewAdresses.Appearance.GroupPanel.Options.UseBackColor = true;
            gridViewAdresses.Appearance.GroupPanel.Options.UseForeColor = true;
            gridViewAdresses.Appearance.GroupRow.BackColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.GroupRow.BackColor")));
            gridViewAdresses.Appearance.GroupRow.BorderColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.GroupRow.BorderColor")));
            gridViewAdresses.Appearance.GroupRow.ForeColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.GroupRow.ForeColor")));
            gridViewAdresses.Appearance.GroupRow.Options.UseBackColor = true;
            gridViewAdresses.Appearance.GroupRow.Options.UseBorderColor = true;
            gridViewAdresses.Appearance.GroupRow.Options.UseForeColor = true;
            gridViewAdresses.Appearance.HeaderPanel.BackColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.HeaderPanel.BackColor")));
            gridViewAdresses.Appearance.HeaderPanel.BackColor2 =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.HeaderPanel.BackColor2")));
            gridViewAdresses.Appearance.HeaderPanel.ForeColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.HeaderPanel.ForeColor")));
            gridViewAdresses.Appearance.HeaderPanel.GradientMode =
                ((System.Drawing.Drawing2D.LinearGradientMode)
                 (resources.GetObject("gridViewAdresses.Appearance.HeaderPanel.GradientMode")));
            gridViewAdresses.Appearance.HeaderPanel.Options.UseBackColor = true;
            gridViewAdresses.Appearance.HeaderPanel.Options.UseForeColor = true;
            gridViewAdresses.Appearance.HideSelectionRow.BackColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.HideSelectionRow.BackColor")));
            gridViewAdresses.Appearance.HideSelectionRow.BorderColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.HideSelectionRow.BorderColor")));
            gridViewAdresses.Appearance.HideSelectionRow.ForeColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.HideSelectionRow.ForeColor")));
            gridViewAdresses.Appearance.HideSelectionRow.Options.UseBackColor = true;
            gridViewAdresses.Appearance.HideSelectionRow.Options.UseBorderColor = true;
            gridViewAdresses.Appearance.HideSelectionRow.Options.UseForeColor = true;
            gridViewAdresses.Appearance.HorzLine.BackColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.HorzLine.BackColor")));
            gridViewAdresses.Appearance.HorzLine.Options.UseBackColor = true;
            gridViewAdresses.Appearance.OddRow.BackColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.OddRow.BackColor")));
            gridViewAdresses.Appearance.OddRow.BorderColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.OddRow.BorderColor")));
            gridViewAdresses.Appearance.OddRow.ForeColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.OddRow.ForeColor")));
            gridViewAdresses.Appearance.OddRow.Options.UseBackColor = true;
            gridViewAdresses.Appearance.OddRow.Options.UseBorderColor = true;
            gridViewAdresses.Appearance.OddRow.Options.UseForeColor = true;
            gridViewAdresses.Appearance.Preview.BackColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.Preview.BackColor")));
            gridViewAdresses.Appearance.Preview.Font = ((System.Drawing.Font) (resources.GetObject("gridViewAdresses.Appearance.Preview.Font")));
            gridViewAdresses.Appearance.Preview.ForeColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.Preview.ForeColor")));
            gridViewAdresses.Appearance.Preview.Options.UseBackColor = true;
            gridViewAdresses.Appearance.Preview.Options.UseFont = true;
            gridViewAdresses.Appearance.Preview.Options.UseForeColor = true;
            gridViewAdresses.Appearance.Row.BackColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.Row.BackColor")));
            gridViewAdresses.Appearance.Row.ForeColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.Row.ForeColor")));
            gridViewAdresses.Appearance.Row.Options.UseBackColor = true;
            gridViewAdresses.Appearance.Row.Options.UseForeColor = true;
            gridViewAdresses.Appearance.RowSeparator.BackColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.RowSeparator.BackColor")));
            gridViewAdresses.Appearance.RowSeparator.BackColor2 =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.RowSeparator.BackColor2")));
            gridViewAdresses.Appearance.RowSeparator.Options.UseBackColor = true;
            gridViewAdresses.Appearance.SelectedRow.BackColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.SelectedRow.BackColor")));
            gridViewAdresses.Appearance.SelectedRow.BorderColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.SelectedRow.BorderColor")));
            gridViewAdresses.Appearance.SelectedRow.ForeColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.SelectedRow.ForeColor")));
            gridViewAdresses.Appearance.SelectedRow.Options.UseBackColor = true;
            gridViewAdresses.Appearance.SelectedRow.Options.UseBorderColor = true;
            gridViewAdresses.Appearance.SelectedRow.Options.UseForeColor = true;
            gridViewAdresses.Appearance.TopNewRow.BackColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.TopNewRow.BackColor")));
            gridViewAdresses.Appearance.TopNewRow.Options.UseBackColor = true;
            gridViewAdresses.Appearance.VertLine.BackColor =
                ((System.Drawing.Color) (resources.GetObject("gridViewAdresses.Appearance.VertLine.BackColor")));
            gridViewAdresses.Appearance.VertLine.Options.UseBackColor = true;
            gridViewAdresses.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            gridViewAdresses.Columns.AddRange(new[]
                                              {colFirma, colVorname, colName, colStrasse, colNum, colPLZ, colOrt, colTelefon});
            gridViewAdresses.GridControl = gridAdresses;
            gridViewAdresses.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            gridViewAdresses.Name = "gridViewAdresses";
            gridViewAdresses.OptionsBehavior.AllowIncrementalSearch = true;
            gridViewAdresses.OptionsBehavior.Editable = false;
            gridViewAdresses.OptionsCustomization.AllowColumnMoving = false;
            gridViewAdresses.OptionsDetail.ShowDetailTabs = false;
            gridViewAdresses.OptionsDetail.SmartDetailExpand = false;
            gridViewAdresses.OptionsFind.AlwaysVisible = true;
            gridViewAdresses.OptionsView.ShowDetailButtons = false;
            gridViewAdresses.OptionsView.ShowGroupPanel = false;
            gridViewAdresses.OptionsView.ShowIndicator = false;
            gridViewAdresses.PaintStyleName = "Flat";
            gridViewAdresses.FocusedRowChanged += gridViewAdresses_FocusedRowChanged;
            gridViewAdresses.KeyDown += gridViewAdresses_KeyDown;
            gridViewAdresses.DoubleClick += gridViewAdresses_DoubleClick;
            // colFirma
            resources.ApplyResources(colFirma, "colFirma");
            colFirma.FieldName = "CompanyName";
            colFirma.Name = "colFirma";
            // colVorname
            resources.ApplyResources(colVorname, "colVorname");
            colVorname.FieldName = "Vorname";
            colVorname.Name = "colVorname";
            // colName
            resources.ApplyResources(colName, "colName");
            colName.FieldName = "Name";
            colName.Name = "colName";
            // colStrasse
            resources.ApplyResources(colStrasse, "colStrasse");
            colStrasse.FieldName = "Strasse";
            colStrasse.Name = "colStrasse";
            // colNum
            resources.ApplyResources(colNum, "colNum");
            colNum.FieldName = "Num";
            colNum.Name = "colNum";
            // colPLZ
            resources.ApplyResources(colPLZ, "colPLZ");
            colPLZ.FieldName = "PLZ";
            colPLZ.Name = "colPLZ";
            // colOrt
            resources.ApplyResources(colOrt, "colOrt");
            colOrt.FieldName = "Ort";
            colOrt.Name = "colOrt";
            // colTelefon
            resources.ApplyResources(colTelefon, "colTelefon");
            colTelefon.FieldName = "Telefon";
            colTelefon.Name = "colTelefon";
            // tableLayoutPanel1
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(gridAdresses, 1, 1);
            tableLayoutPanel1.Controls.Add(customizablePanel1, 2, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // customizablePanel1
            customizablePanel1.BackColor = System.Drawing.Color.White;
            customizablePanel1.BackgroundDrawStyle = FillStyle.Solid;
            customizablePanel1.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (189)))), ((int) (((byte) (189)))), ((int) (((byte) (189)))));
            customizablePanel1.BorderHeight = new Padding(1);
            customizablePanel1.Caption = "";
            customizablePanel1.CaptionHorisontalPadding = 4;
            customizablePanel1.CaptionVerticalPadding = 8;
            customizablePanel1.Controls.Add(btnNew);
            customizablePanel1.Controls.Add(btnClose);
            customizablePanel1.Controls.Add(btnSelect);
            customizablePanel1.CornersRadius = new Padding(0, 0, 12, 12);
            resources.ApplyResources(customizablePanel1, "customizablePanel1");
            customizablePanel1.EndGradient = System.Drawing.Color.WhiteSmoke;
            customizablePanel1.GradientAngle = 67F;
            customizablePanel1.Name = "customizablePanel1";
            customizablePanel1.PanelHeight = 220;
            customizablePanel1.PanelWidth = 114;
            tableLayoutPanel1.SetRowSpan(customizablePanel1, 2);
            customizablePanel1.StartGradient = System.Drawing.Color.White;
            // btnNew
            btnNew.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnNew.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(btnNew, "btnNew");
            btnNew.Image = Resources._new;
            btnNew.Name = "btnNew";
            btnNew.UseVisualStyleBackColor = true;
            btnNew.Click += btnNew_Click;
            // btnClose
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(btnClose, "btnClose");
            btnClose.Image = Resources.button_cancel;
            btnClose.Name = "btnClose";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            // btnSelect
            btnSelect.DialogResult = DialogResult.OK;
            btnSelect.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnSelect.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(btnSelect, "btnSelect");
            btnSelect.Image = Resources.schreiben32;
            btnSelect.Name = "btnSelect";
            btnSelect.UseVisualStyleBackColor = true;
            btnSelect.Click += btnSelect_Click;
            // AdressListPopup
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            CancelButton = btnClose;
            Controls.Add(tableLayoutPanel1);
            KeyPreview = true;
            Name = "AdressListPopup";
            ShowIcon = false;
            Load += adressListPopup_Load;
            ((ISupportInitialize) (gvContactHistories)).EndInit();
            ((ISupportInitialize) (repositoryItemComboBox1)).EndInit();
            ((ISupportInitialize) (gridAdresses)).EndInit();
            ((ISupportInitialize) (gridViewAdresses)).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            customizablePanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
