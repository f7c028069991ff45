/*
 * Shows the account stamp for a voucher: the account's short name (or full name), its current
 * balance and the voucher date, plus a pin that makes the account the default. When the pin is
 * toggled by a click, the control raises SetupDefaultStamp with the stored account number or
 * UnsetDefaultStamp. After SetDetailsForClosedVoucher, the control is read-only and OnPaint draws
 * a rotated stamp with account, voucher number and closing date. Read-only state blocks later date
 * updates, so ToReadOnly or SetDetailsForClosedVoucher should come after the last SetStampText.
 */
namespace Alviro.Buchhaltung.Controls
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using Alviro.Buchhaltung.Interfaces;
  using Alviro.Buchhaltung.Vouchers.ExtentionMethods;
  using Alviro.Common.Utils;
  using DataAccess;

  public partial class StampControl : UserControl, IStampControl
  {
    #region publicProperties
    public DateTime VoucherDate
    {
      get
      {
        return _VoucherDate;
      }

      set
      {
        // Once read-only, assignments are silently ignored, so both the stored date and the label
        // keep their last value.
        if (!isReadOnly)
        {
          _VoucherDate = value;
          this.lblDate.Text = value.ToShortDateString();
        }
      }
    }
    #endregion

    #region events

    public event Action<string> SetupDefaultStamp;
    public event Action UnsetDefaultStamp;

    #endregion

    #region publicMethods

    public StampControl()
    {
      InitializeComponent();
    }

    public void ToReadOnly()
    {
      this.stampPin.Enabled = false;
      this.lbSaldo.Text = "";
      isReadOnly = true;
    }

    public void SetUpNewStamp(string accountNumber, DateTime date)
    {
      // ResetPin does not raise OnUnPinned, so listeners are told directly that no default is set.
      this.SetStampText(accountNumber, date);
      this.stampPin.ResetPin();
      stampPin_OnUnPinned();
    }

    public void SetStampText(string accountNumber, DateTime date)
    {
      _account account = KontoplanSrv.GetAccountByNum(accountNumber);

      // An unknown account leaves the previous account number, name and balance in place, but the
      // date below is still applied.
      if (account != null)
      {
        this.stampAccountNumber = accountNumber;
        this.lblStamp.Text = string.IsNullOrEmpty(account.ShortName) ? account.AccountName : account.ShortName;
        this.lbSaldo.Text = "Saldo Aktuell: " + Common.Utils.FormatProvider.DecimalToString(account.ActualSaldo) + " CHF";
      }

      this.VoucherDate = date;
    }

    public void SetDefaultStamp(string accountNumber, DateTime date)
    {
      this.SetStampText(accountNumber, date);
      // SetPinned raises no event, so SetupDefaultStamp is not fired when the default is restored
      // from code.
      this.stampPin.SetPinned();
    }

    public void SetCaption(string text)
    {
      this.lblText.Text = text;
    }

    #endregion

    #region privateMethods

    private void stampPin_OnPinned()
    {
      if (SetupDefaultStamp != null)
      {
        this.SetupDefaultStamp(stampAccountNumber);
      }
    }

    private void stampPin_OnUnPinned()
    {
      if (UnsetDefaultStamp != null)
      {
        this.UnsetDefaultStamp();
      }
    }

    public void SetDetailsForClosedVoucher(int _belegeNr, string stampAccountNumber, DateTime _closedDate)
    {
      this.belegeNr = _belegeNr;
      this.closedDate = _closedDate.ToShortDateString();
      _account account = KontoplanSrv.GetAccountByNum(stampAccountNumber);
      // Without a short name, the full account name is passed through the 20-symbol cut so it fits
      // the stamp.
      closedOnStampAccount = !string.IsNullOrEmpty(account.ShortName) ? account.ShortName : StampTextHelper.CutTextLengthDownTo20Symbols(account.AccountName);
      drawStamp = true;
      this.lbSaldo.Text = "";
      isReadOnly = true;
      this.Cursor = Cursors.Hand;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      if (this.drawStamp)
      {
        Graphics g;

        g = e.Graphics;

        // Everything below is drawn rotated by 6 degrees, giving the stamp its slanted look.
        g.RotateTransform(6f);

        int sw, sh, offset;
        int x, y;
        double Fg = 0.9945;       // font gain 
        double Fh = 0.1045;       // font height (proportion to whole label)
        string stamp1;

        stamp1 = closedOnStampAccount + " Blg.Nr." + belegeNr.ToString();

        // rectangle
        sw = 160;
        sh = 50;
        offset = 2;
        // The rectangle sits against the right edge; at the default width of 307, x is 307 - 160 -
        // 2 = 145.
        x = this.Width - sw - offset;
        y = 16;
        // 160 / 0.9945 is about 160.88, times 0.1045 gives about 16.81, which rounds to 17, so the
        // rectangle is 50 - 17 = 33 pixels high.
        int sh3 = Convert.ToInt32(Fh * (sw / Fg));  // for "hang" under rectangle

        g.DrawRectangle(new Pen(Color.SteelBlue, 1.6f), new Rectangle(x, y, sw, sh - sh3));

        // 1. string: account and voucher number
        SizeF size = g.MeasureString(stamp1, this.lblDate.Font);
        // Horizontal position centres the text in the rectangle; it uses lblDate's font, which is
        // the stamp font after Load.
        g.DrawString(
          stamp1,
          this.lblDate.Font,
          new SolidBrush(Color.SteelBlue),
          x + (sw - size.Width) / 2f,
          y - 2 * offset + size.Height / 2f);

        // date 2. string
        string stamp2 = "am " + closedDate;
        // lbSaldo keeps its designer font, so the date line is drawn smaller than the first line.
        SizeF size2 = g.MeasureString(stamp2, this.lbSaldo.Font);
        g.DrawString(
          stamp2,
          this.lbSaldo.Font,
          new SolidBrush(Color.SteelBlue),
          x + (sw - size2.Width) / 2f,
          y + 2 * offset + (size.Height + size2.Height) / 2f);
      }
    }

    #endregion

    #region events

    private void stamp_Click(object sender, EventArgs e)
    {
      if (drawStamp)
      {
        // Every label and the layout panel are wired to this handler, so a click anywhere on a
        // closed stamp sends F3 to the focused window.
        System.Windows.Forms.SendKeys.Send("{F3}");
      }
    }
    #endregion

    #region privateFields

    private bool isReadOnly;
    private DateTime _VoucherDate;
    private bool drawStamp;

    private string stampAccountNumber = "";
    private int belegeNr = 121;
    private string closedOnStampAccount = "Postenkonto bla-bla";
    private string closedDate = "11.11.2011";

    #endregion

    private void StampControl_Load(object sender, EventArgs e)
    {
      // The designer fonts are replaced at load time; lbSaldo is left out and keeps its small
      // font.
      FontLoader loader = new FontLoader();
      this.label3.Font = loader.StampFont;
      this.lblDate.Font = loader.StampFont;
      this.lblStamp.Font = loader.StampFont;
      this.lblText.Font = loader.StampFont;

    }
  }
}
