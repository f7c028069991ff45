/*
 * Paints the whole button itself as a stamp. The face is inset from the edges by BackgroundPadding
 * plus a fixed margin and gets a solid frame, with a dotted frame 3 pixels inside it. The text is
 * centred in that inner area. Colours follow Enabled, the outer frame is thicker while the button
 * has focus, and setting BackgroundPadding repaints at once.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Alviro.Buchhaltung.Controls
{
    /// <summary>
    /// A stamp on the stamp holder: a framed stamp face with the account's short name; a disabled
    /// stamp is drawn grey.
    /// </summary>
    public class StampButton : Button
    {
        Padding backgroundPadding;

        /// <summary>
        /// Space between the button's edge and the stamp face.
        /// </summary>
        public Padding BackgroundPadding
        {
            get { return backgroundPadding; }
            set
            {
                backgroundPadding = value;
                Invalidate();
            }
        }

        public StampButton()
        {
            // Double buffering stops the face, frames and text, drawn in separate steps, from
            // flickering on repaint.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Example: a 100x60 button with padding 5 on every side gives a face at (9, 9) that is
            // 100 - 10 - 9 = 81 wide and 60 - 10 - 9 = 41 high.
            Rectangle face = new Rectangle(BackgroundPadding.Left + 4, BackgroundPadding.Top + 4,
                Width - BackgroundPadding.Horizontal - 9, Height - BackgroundPadding.Vertical - 9);
            // If the padding is as large as the button, the size drops to zero or below and
            // nothing is drawn, not even the text.
            if (face.Width <= 0 || face.Height <= 0)
                return;

            Color ink = Enabled ? Color.SteelBlue : Color.Silver;
            using (var faceBrush = new SolidBrush(Enabled ? Color.FromArgb(250, 250, 245) : Color.FromArgb(238, 238, 238)))
            using (var pen = new Pen(ink, Focused ? 2.5f : 1.5f))
            {
                g.FillRectangle(faceBrush, face);
                g.DrawRectangle(pen, face);
                // Shrinking by 3 on each side puts the dotted frame inside the solid one; the text
                // is then laid out in this smaller rectangle.
                face.Inflate(-3, -3);
                pen.Width = 1f;
                pen.DashStyle = DashStyle.Dot;
                g.DrawRectangle(pen, face);
            }
            // Every ampersand is removed, so "&Kasse" shows as "Kasse" and a literal "&&" vanishes
            // entirely. WordBreak lets a long short name wrap inside the inner frame.
            TextRenderer.DrawText(g, Text.Replace("&", ""), Font, face, Enabled ? Color.FromArgb(40, 60, 90) : Color.Gray,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
