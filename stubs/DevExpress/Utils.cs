// Stand-in for DevExpress.Utils and DevExpress.Data, written from the project's callers: formats,
// appearances (they hold their values; the grid applies colours, fonts and alignment), the tooltip
// controller and the enums.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

    public enum SummaryItemType { Sum, Count, None }
}

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }

    public enum DefaultBoolean { True, False, Default }

    public enum HorzAlignment { Default, Near, Center, Far }

    /// <summary>How a value is turned into text: a .NET format string and an optional provider.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = string.Empty;
        public IFormatProvider Format { get; set; }

        internal string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return string.Empty;
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString) || !(value is IFormattable))
                return Convert.ToString(value, Format);
            // Numbers and dates take the format string directly; "{0:..}" patterns are allowed too.
            return FormatString.Contains("{")
                ? string.Format(Format, FormatString, value)
                : ((IFormattable)value).ToString(FormatString, Format);
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AppearanceObject
    {
        private Font font;

        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public Font Font { get { return font ?? Control.DefaultFont; } set { font = value; } }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public void BeginUpdate() { }
        public void EndUpdate() { }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { }
    }

    public class SuperToolTip { }

    #region ToolTipController

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object @object, string text)
        {
            Object = @object;
            Text = text;
        }

        internal object Object { get; }
        internal string Text { get; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        internal ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position)
        {
            SelectedControl = control;
            ControlMousePosition = position;
        }

        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>
    /// Asks its handler what to show for the mouse position of a control that uses it, and shows that
    /// text in a WinForms tooltip while the handler's key stays the same.
    /// </summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip();
        private object shownKey;

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        /// <summary>Shows tips for the mouse over source; the handler sees owner and positions in it.</summary>
        internal void Attach(Control owner, Control source)
        {
            source.MouseMove += (s, e) => OnMouseMove(owner, source, e.Location);
            source.MouseLeave += (s, e) => { toolTip.Hide(source); shownKey = null; };
        }

        private void OnMouseMove(Control owner, Control source, Point location)
        {
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(owner, owner.PointToClient(source.PointToScreen(location)));
            GetActiveObjectInfo?.Invoke(this, args);
            if (args.Info == null)
            {
                if (shownKey != null) toolTip.Hide(source);
                shownKey = null;
            }
            else if (!Equals(args.Info.Object, shownKey))
            {
                shownKey = args.Info.Object;
                toolTip.Show(args.Info.Text, source, location.X + 12, location.Y + 18);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    #endregion
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Base of the paint information: the bounds of a painted element.</summary>
    public class ObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }
    }
}
