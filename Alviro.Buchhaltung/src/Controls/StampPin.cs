/*
 * Pin toggle button for the stamp. A click flips the pinned state, swaps the button image and
 * tooltip, then raises OnPinned or OnUnPinned. SetPinned and ResetPin change only the state and
 * look, without raising either event.
 */
namespace Alviro.Buchhaltung.Controls
{
  using System;
  using System.Windows.Forms;

  public partial class StampPin : UserControl
  {
    #region events

    public event Action OnPinned;
    public event Action OnUnPinned;

    #endregion

    #region publicMethods

    public StampPin()
    {
      InitializeComponent();
    }

    public void SetPinned()
    {
      IsPinned = true;
      this.btnPin.ImageKey = PINNED_IMG_KEY;
      this.ttPinText.SetToolTip(this.btnPin, "Klicken Sie auf diesen Pin um kein Standardkonto für diesen Beleg zu verwenden.");
    }

    public void ResetPin()
    {
      IsPinned = false;
      this.btnPin.ImageKey = UNPINNED_IMG_KEY;
      this.ttPinText.SetToolTip(this.btnPin, "Klicken Sie auf den Pin um das gewählte Konto zum Standard für diesen Beleg zu machen.");
    }

    #endregion

    #region privateFiels

    private bool IsPinned = false;
    /// <summary>
    /// These keys must match the image names registered in the image list.
    /// </summary>
    private const string PINNED_IMG_KEY = "pin_vertical";
    private const string UNPINNED_IMG_KEY = "pin_horisontal";

    #endregion

    #region events

    private void btnPin_Click(object sender, EventArgs e)
    {
      // The state is updated before the event fires, so handlers see the new pin state.
      if (IsPinned)
      {
        ResetPin();
        this.OnUnPinned?.Invoke();
      }
      else
      {
        SetPinned();
        this.OnPinned?.Invoke();
      }
    }

    #endregion
  }
}
