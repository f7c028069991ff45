/*
 * A panel of six stamp buttons. LoadStampsByVoucherTypeName fills each button's Enabled state,
 * text, tooltip and Tag from the stamp map of a voucher type. A click, or a Ctrl hotkey routed
 * through ApplicationKeyboardListener, passes the Stamp held in the button's Tag to stampChecked.
 * The "andere" button instead opens an account list dialog and builds a new Stamp from the chosen
 * account. Initialize subscribes the hotkey handler and Destruct removes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alviro.Buchhaltung.Vouchers.Classes;
using Alviro.Common.Utils;
using Alviro.Buchhaltung.Vouchers;
using StructureMap;
using Alviro.Buchhaltung.Properties;
using Alviro.Common.Controls;

namespace Alviro.Buchhaltung.Controls
{
    public partial class StampsShelf : UserControl
    {
        
        #region fields

        /// <summary>
        /// Resolved from ObjectFactory in the constructor; if that throws, the exception is only
        /// logged and the field stays null.
        /// </summary>
        private StampShortNameProvider stampShortNameProvider;
        /// <summary>
        /// Makes Destruct act once, so the handler is unsubscribed a single time even if Destruct
        /// is called again.
        /// </summary>
        private bool Destructed = false;
        /// <summary>
        /// Keys must equal the StampName values of loaded stamps, because
        /// LoadStampsByVoucherTypeName looks each one up with the indexer, which throws
        /// KeyNotFoundException for an unknown name.
        /// </summary>
        private Dictionary<string, Control> stampsDictionary = new Dictionary<string,Control>();
        /// <summary>
        /// Starts as an empty delegate and is replaced with HotKeyPressed in the constructor; the
        /// same instance is later passed to both Subscribe and UnSubscribe.
        /// </summary>
        private PressedKeyChangedEventHandler hotKeysHandler = delegate { };
        /// <summary>
        /// Remembered from the last LoadStampsByVoucherTypeName call; andere_Click uses it to
        /// choose the account group.
        /// </summary>
        private string voucher_name = "";
        #endregion
        #region constructor
        public StampsShelf()
        {            
            InitializeComponent();
            // Must run after InitializeComponent, since the dictionary stores the button fields
            // that method creates.
            InitStampsDictionary();
            try
            {
                hotKeysHandler = new PressedKeyChangedEventHandler(HotKeyPressed);
                stampShortNameProvider = ObjectFactory.GetInstance<StampShortNameProvider>();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        #endregion
        #region public methods
        public void Initialize()
        {
            // Until this is called, hotkeys do nothing; pair each call with Destruct.
            ApplicationKeyboardListener.Subscribe(hotKeysHandler);
        }

        public void Destruct()
        {
            if (!Destructed)
            {
                ApplicationKeyboardListener.UnSubscribe(hotKeysHandler);
                hotKeysHandler = null;
                Destructed = true;
            }
        }
        public void SetInactive()
        {
            // A disabled parent makes its child buttons report Enabled as false, so IsStampEnabled
            // then blocks both clicks and hotkeys.
            this.Enabled = false;
        }
        #endregion
        #region private methods
        private void InitStampsDictionary()
        {
            lock (stampsDictionary)
            {
                stampsDictionary.Add("bank", bank);
                stampsDictionary.Add("kasse", kasse);
                stampsDictionary.Add("auf_rechnung", auf_rechnung);
                stampsDictionary.Add("post", post);
                stampsDictionary.Add("andere", andere);
                stampsDictionary.Add("kreditkarte", kreditkarte);
            }
        }

        /// <summary>
        /// Hotkeys reuse the click handlers, so they pass the same enabled check; Ctrl+S is matched
        /// but does nothing.
        /// </summary>
        private void HotKeyPressed(Keys key)
        {
            switch (key)
            {
                case (Keys.Control | Keys.B):
                    StampButton_Click(bank, new EventArgs());
                    break;
                case (Keys.Control | Keys.K):
                    StampButton_Click(kasse, new EventArgs());
                    break;
                case (Keys.Control | Keys.E):
                    StampButton_Click(kreditkarte, new EventArgs());
                    break;
                case (Keys.Control | Keys.T):
                    StampButton_Click(post, new EventArgs());
                    break;
                case (Keys.Control | Keys.X):
                    andere_Click(andere, new EventArgs());
                    break;
                case (Keys.Control | Keys.R):
                    StampButton_Click(auf_rechnung, new EventArgs());
                    break;
                case (Keys.Control | Keys.S):
                    break;
            }
        }

        void StampButton_Click(object sender, EventArgs e)
        {
            Control stampButton = sender as Control;
            
            if (stampButton != null)
            {
                if (IsStampEnabled(stampButton))
                {
                    // Tag holds the Stamp set by SetStamp; before any load it is null.
                    stampChecked((Stamp)stampButton.Tag);
                }
            }
        }

        private void andere_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Control stampButton = sender as Control;


            if (stampButton != null)
            {
                if (IsStampEnabled(stampButton))
                {
                    kontenplanKontoList lstForm = new kontenplanKontoList();
                    lstForm.StartPosition = FormStartPosition.CenterParent;
                    // Chooses the group set on kontenplanKontoList before ShowDialog:
                    // "KreditkartenKunden" gives "Kreditkarten", "WirZahlen" gives "WirZahlen",
                    // and any other name gives "Andere".
                    switch ((voucher_name))
                    {
                        case ("KreditkartenFirma"):
                        case ("KreditkartenKunden"):
                            kontenplanKontoList._groupType = "Kreditkarten";
                            break;
                        case ("Eigenverbrauch"):
                        case ("WirZahlen"):
                            kontenplanKontoList._groupType = voucher_name;
                            break;
                        default:
                            kontenplanKontoList._groupType = "Andere";
                            break;
                    }
                    kontenplanKontoList._winText = "Andere konten";
                    kontenplanKontoList._isForStatistik = false;
                    // Only an OK result produces a stamp; the new Stamp is not stored in the
                    // button's Tag or in the dictionary.
                    if (lstForm.ShowDialog(this) == DialogResult.OK)
                    {
                        Stamp AndereStamp = new Stamp();
                        AndereStamp.StampName = "Andere";
                        AndereStamp.AccountNumber = kontenplanKontoList._selectedAccount.AccountNum.ToString();
                        AndereStamp.IsActive = true;
                        
                        stampChecked(AndereStamp);
                    }
                }
            }
            Cursor.Current = Cursors.Arrow;

        }
        private Boolean IsStampEnabled(Control stampControl)
        {
            return stampControl.Enabled;
        }
        #endregion
        #region event
        internal event StampChecked stampChecked;
        #endregion
        #region API
        public void LoadStampsByVoucherTypeName(object voucherName)
        {
            lock (stampsDictionary)
            {
                this.voucher_name = voucherName.ToString();
                List<Stamp> stampSet = VoucherTypeElementManager.GetStampMapByVoucherTypeElementName(voucher_name);
                foreach (Stamp stamp in stampSet)
                {
                    // Buttons whose stamp is absent from this set keep whatever state an earlier
                    // load gave them.
                    SetStamp(stamp, stampsDictionary[stamp.StampName]);
                }
            }
        }

        private void SetStamp(Stamp stamp, Control stampCtrl)
        {
            // The short name replaces the designer text such as "Kasse" and also becomes the
            // tooltip.
            string stampShortName = stampShortNameProvider.GetShortNameByNumber(stamp.AccountNumber);
            stampCtrl.Enabled = stamp.IsActive;
            stampCtrl.Text = stampShortName;
            stampCtrl.Tag = stamp;
            toolTip1.SetToolTip(stampCtrl, stampShortName);
        }
        #endregion
    }
}
