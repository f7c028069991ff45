using System;
using System.Windows.Forms;

namespace Alviro.Common.Utils
{
    /// <summary>
    /// The hotkeys of one form: passes the application's pressed keys to keyPress until disposed.
    /// </summary>
    public class HotKeys : IDisposable
    {
        PressedKeyChangedEventHandler handler;

        public event PressedKeyChangedEventHandler keyPress;

        public HotKeys()
        {
            handler = new PressedKeyChangedEventHandler(OnKeyPressed);
            ApplicationKeyboardListener.Subscribe(handler);
        }

        void OnKeyPressed(Keys key)
        {
            if (keyPress != null)
                keyPress(key);
        }

        public void Dispose()
        {
            // Safe to call more than once.
            if (handler != null)
            {
                ApplicationKeyboardListener.UnSubscribe(handler);
                handler = null;
            }
            keyPress = null;
        }
    }
}
