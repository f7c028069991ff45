/*
 * Shows a help popup for a key next to the mouse cursor. A caller either attaches
 * mouseEventHandler to a control's mouse events or calls ShowHelp. Both reach ShowPopup, which
 * looks up the topic in the help text source and positions one popup window shared by all
 * instances.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace  Alviro.Common.Controls.HelpForm {
    internal class ControlWithContextHelp {
        private IHelpTextSource helpTextSource;
        private MouseEventHandler _mouseEventHandler;
        public string helpKey;
        /// <summary>
        /// Static, so every instance reuses one popup; it is created again when it is missing or
        /// disposed.
        /// </summary>
        private static HelpPopup helpPopup;

        [DllImport("user32.dll")]
        static extern bool GetCursorPos(ref Point lpPoint);

        public ControlWithContextHelp() {
            mouseEventHandler = new MouseEventHandler(MouseClick);
            helpKey = "index";
        }

        public ControlWithContextHelp(string _helpKey, IHelpTextSource helpTextSource) {
            helpKey = _helpKey;
            mouseEventHandler = new MouseEventHandler(MouseClick);
            this.helpTextSource = helpTextSource;
        }

        public void SetHelpTextSource(IHelpTextSource helpTextSource) {
            this.helpTextSource = helpTextSource;
        }

        public MouseEventHandler mouseEventHandler {
            get { return _mouseEventHandler; }
            private set { _mouseEventHandler = value; }
        }

        private void MouseClick(object sender, MouseEventArgs e) {
            ShowPopup();
        }

        private void ShowPopup() {
            Point position = new Point();
            position = Cursor.Position;
            if (helpPopup == null || helpPopup.IsDisposed)
            {
              helpPopup = new HelpPopup();
            }
            // Without a source, a new default HelpTopic is shown instead of failing.
            HelpTopic _helpTopic = helpTextSource == null ? new HelpTopic() : helpTextSource.GetHelpTopicByKey(helpKey);
            helpPopup.SetHelpTopic(_helpTopic);
            Point popupPosition = CalculatePopupPosition(position, helpPopup.Width, helpPopup.Height);
            helpPopup.Location = popupPosition;
            helpPopup.Show();
        }

        /// <summary>
        /// Stores the key, so later clicks through mouseEventHandler also show this key.
        /// </summary>
        public void ShowHelp(string _helpKey) {
            helpKey = _helpKey;
            ShowPopup();
        }

        /// <summary>
        /// Keeps the popup on the primary monitor by opening it left of or above the cursor when it
        /// would reach the screen edge. For example, cursor x 1800 and width 300 on a 1920-wide
        /// screen give 2100, which is not below 1920, so x becomes 1500.
        /// </summary>
        Point CalculatePopupPosition(Point cursorPosition, int windowWidth, int windowHeight) {
            var screenSize = SystemInformation.PrimaryMonitorSize;
            var x = cursorPosition.X + windowWidth < screenSize.Width
                        ? cursorPosition.X
                        : cursorPosition.X - windowWidth;
            var y = cursorPosition.Y + windowHeight < screenSize.Height
                        ? cursorPosition.Y
                        : cursorPosition.Y - windowHeight;
            return new Point(x, y);
        }
    }
}
