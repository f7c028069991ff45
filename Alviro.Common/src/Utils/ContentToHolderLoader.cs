using System;
using System.Windows.Forms;

namespace Alviro.Common.Utils
{
    /// <summary>
    /// Places screens into their holders: ActivateView into the main window's content area (the
    /// holder the main window registers in MainHolder), PlaceContentIntoHolder into a given panel.
    /// </summary>
    public static class ContentToHolderLoader
    {
        public static Control MainHolder { get; set; }

        public static event Action<Control> ViewActivated;

        public static void ActivateView(Control content)
        {
            if (MainHolder != null)
                PlaceContentIntoHolder(MainHolder, content);
            if (ViewActivated != null)
                ViewActivated(content);
        }

        public static void PlaceContentIntoHolder(Control holder, Control content)
        {
            holder.SuspendLayout();
            foreach (Control old in holder.Controls)
            {
                if (old != content)
                    old.Dispose();
            }
            holder.Controls.Clear();
            content.Dock = DockStyle.Fill;
            holder.Controls.Add(content);
            holder.ResumeLayout();
            content.Focus();
        }
    }
}
