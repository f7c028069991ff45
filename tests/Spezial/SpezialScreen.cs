/*
 * Base class for tests that drive the real booking screen. The constructor creates a company
 * database in a temporary folder, opens and loads it, and configures the IoC container. It then
 * reroutes MsgBox.Show to record each text and answer Yes, and opens the screen only after that,
 * so no dialog of it blocks. The helpers click controls by name and pump the message loop, reach
 * private fields by reflection, and read results back from the database through fresh data
 * contexts. Dispose undoes the setup in reverse order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alviro.Buchhaltung;
using Alviro.Buchhaltung.Buchen;
using Alviro.Buchhaltung.Interfaces;
using Alviro.Common.DbConnection;
using Alviro.Common.Utils;
using DataAccess;
using DataAccess.BackupManager.DbBackCompatibility;
using DataAccess.Buchhaltung.Buchen;
using DataAccess.Persistence;
using Xunit;

namespace Alviro.Tests.Spezial
{
    /// <summary>
    /// The booking screen (spezial) on a new company, opened from the main window, driven through its
    /// shelves, stamps and buttons; the message boxes are caught in Messages and answered Yes.
    /// </summary>
    public abstract class SpezialScreen : IDisposable
    {
        protected static readonly int Y = DateTime.Today.Year;
        private readonly TempFolder folder = new TempFolder();
        /// <summary>
        /// Captured when the field is initialised, before the constructor replaces MsgBox.Show, so
        /// that Dispose can restore the original.
        /// </summary>
        private readonly Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> previousShow = MsgBox.Show;
        protected readonly List<string> Messages = new List<string>();
        protected readonly MainWindow Host = new MainWindow();
        protected readonly spezial Screen;

        protected SpezialScreen()
        {
            string path = folder.File("firma.sdf");
            FinanzDbStructure.CreateCompanyDb(path, null);
            Assert.True(CompanyDBConnectionManagement.TryOpenConnectionTo(path));
            global.CurrentCompany.Load(ConnectionPool.GetConnection(ConnectionNames.Finanz));
            new IoCConfigurator().ConfigureIoC(new IntegrityCenter());
            // Every message box answers Yes and its text goes into Messages, which tests join into
            // their failure texts.
            MsgBox.Show = (text, caption, buttons, icon) => { Messages.Add(text); return DialogResult.Yes; };
            Screen = Host.Open<spezial>("spezial");
        }

        public void Dispose()
        {
            Host.Dispose();
            MsgBox.Show = previousShow;
            CompanyDBConnectionManagement.CloseCurrentCompanyDBConnection();
            folder.Dispose();
        }

        #region Driving the screen

        protected static object Field(object owner, string name)
        {
            // Walks up the base types because GetField with Instance does not return private
            // fields declared on a base class. An unknown name throws MissingFieldException.
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null)
                    return f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants; Single throws when the name is missing or occurs more than
            // once.
            return (T)parent.Controls.Find(name, true).Single();
        }

        protected static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
            // DoEvents lets the work queued by the click, such as swapping the voucher form,
            // finish before the test reads any state.
            Application.DoEvents();
        }

        protected UserControl Form
        {
            get { return (UserControl)Field(Screen, "current_voucher_form"); }
        }

        protected IVoucherItem Voucher
        {
            get { return (IVoucherItem)Field(Form, "voucher"); }
        }

        /// <summary>
        /// Opens the voucher type from its group's shelf, as the user clicks it.
        /// </summary>
        protected void Open(string group, string voucherType)
        {
            // The group button sits on shelf1 and the type button on voucherTypesCollection1. The
            // check on the form's type name confirms that the requested voucher was loaded.
            Click(Find<Control>(Screen, "shelf1"), group);
            Click(Find<Control>(Screen, "voucherTypesCollection1"), voucherType);
            Assert.Equal(voucherType, Form.GetType().Name);
        }

        protected void HotKey(Keys key)
        {
            // HotKeyPressed is non-public, so it is invoked by reflection with the key, as the
            // screen would call it on a key press.
            typeof(spezial).GetMethod("HotKeyPressed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Screen, new object[] { key });
            Application.DoEvents();
        }

        protected void Type(string text)
        {
            Find<TextBox>(Form, "tbText").Text = text;
        }

        /// <summary>
        /// Types the amount into the line of the account (as the grid writes a typed cell).
        /// </summary>
        protected void Amount(int accountNum, decimal amount)
        {
            // Maps the account number to its ID and sets the amount on the first non-stamp line of
            // that account. First throws if the voucher has no such line.
            int accountID = KontoplanSrv.GetAccountByNum(accountNum.ToString()).AccountID;
            Voucher.BookingsList.First(b => b.AccountID == accountID && !b.IsStampAccount).BookAmount = amount;
        }

        /// <summary>
        /// Clicks a stamp; "andere" picks the account in the chart-of-accounts dialog.
        /// </summary>
        protected void Stamp(string stampName, int andereAccount = 0)
        {
            // The picker is modal, so its handler is armed before the stamp click, which blocks
            // until the dialog closes.
            if (stampName == "andere")
                WhenOpen<Alviro.Common.Controls.kontenplanKontoList>(picker =>
                {
                    Find<ListView>(picker, "lvAccounts").Items.Cast<ListViewItem>().First(i => i.Text == andereAccount.ToString()).Selected = true;
                    Click(picker, "btnSelect");
                });
            Click(Find<Control>(Screen, "stampsShelf"), stampName);
        }

        protected bool Book()
        {
            // The booking counts as done only if the number of non-template vouchers grows; a
            // refused voucher leaves the count unchanged.
            int before = Vouchers().Count;
            Click(Screen, "btnBuchen1");
            return Vouchers().Count > before;
        }

        /// <summary>
        /// Runs the action on the dialog of type T as soon as it is shown (modal dialogs block the
        /// test until they close).
        /// </summary>
        protected static void WhenOpen<T>(Action<T> act) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, also inside a modal dialog's message
            // loop, so it can reach the dialog that blocks the click. It polls every 50 ms for a
            // visible form of type T, then stops and disposes itself before acting, so the action
            // runs once.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                timer.Dispose();
                act(dialog);
            };
            timer.Start();
        }

        #endregion

        #region The data

        protected static AlviroDataContext Data()
        {
            return new AlviroDataContext(ConnectionPool.GetConnection(ConnectionNames.Finanz));
        }

        protected static List<_voucher> Vouchers()
        {
            // Templates are left out, so saving a template is not counted as a booked voucher.
            using (var dc = Data())
                return dc._vouchers.Where(v => !v.IsTemplate).ToList();
        }

        protected static decimal Saldo(int accountNum)
        {
            // Single throws unless the account number occurs exactly once in the chart.
            using (var dc = Data())
                return dc._accounts.Single(a => a.AccountNum == accountNum).ActualSaldo;
        }

        #endregion
    }
}
