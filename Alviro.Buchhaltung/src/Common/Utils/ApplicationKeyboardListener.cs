using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Alviro.Common.Utils
{
    /// <summary>
    /// Receives a pressed key together with the modifier keys held (e.g. Keys.Control | Keys.H).
    /// </summary>
    public delegate void PressedKeyChangedEventHandler(Keys key);

    /// <summary>
    /// Application-wide hotkeys: every key pressed in any window of the program is handed to all
    /// subscribers, whichever control has the focus.
    /// </summary>
    public static class ApplicationKeyboardListener
    {
        const int WM_KEYDOWN = 0x100;
        const int WM_SYSKEYDOWN = 0x104;

        static readonly List<PressedKeyChangedEventHandler> subscribers = new List<PressedKeyChangedEventHandler>();
        static KeyMessageFilter filter;

        public static void Subscribe(PressedKeyChangedEventHandler handler)
        {
            if (handler == null)
                return;
            lock (subscribers)
            {
                subscribers.Add(handler);
                if (filter == null)
                {
                    filter = new KeyMessageFilter();
                    Application.AddMessageFilter(filter);
                }
            }
        }

        public static void UnSubscribe(PressedKeyChangedEventHandler handler)
        {
            lock (subscribers)
            {
                subscribers.Remove(handler);
            }
        }

        /// <summary>
        /// Hands the key to the subscribers; a subscriber that unsubscribes while handling it does
        /// not disturb the others.
        /// </summary>
        static void KeyPressed(Keys key)
        {
            PressedKeyChangedEventHandler[] current;
            lock (subscribers)
            {
                current = subscribers.ToArray();
            }
            foreach (var handler in current)
            {
                handler(key);
            }
        }

        class KeyMessageFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
                {
                    Keys key = ((Keys)(int)m.WParam.ToInt64() & Keys.KeyCode) | Control.ModifierKeys;
                    KeyPressed(key);
                }
                // The key still goes on to the control that has the focus.
                return false;
            }
        }
    }
}
