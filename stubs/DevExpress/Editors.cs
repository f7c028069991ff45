// Stand-in for DevExpress XtraEditors, written from the project's callers: the text, button and
// date editors (plain WinForms text boxes with buttons), their repository items (the settings a
// grid column edits with) and the editor enums and event arguments.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>
    /// Holds only two of the DevExpress mask types; the real enum also has DateTime, RegEx, Simple
    /// and others.
    /// </summary>
    public enum MaskType { None, Numeric }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = string.Empty;
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Ellipsis, Combo }

    public enum BorderStyles { Default, NoBorder, Flat, HotFlat }

    public enum TextEditStyles { Standard, DisableTextEditor }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        /// <summary>
        /// This stub keeps only kind, caption, width, enabled, visible and image; isLeft,
        /// imageLocation, shortcut, appearance, toolTip, tag, superTip and enableImageTransparency
        /// are ignored, while DevExpress stores them on the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
            : this(kind)
        {
            Caption = caption;
            Width = width;
            Enabled = enabled;
            Visible = visible;
            Image = image;
        }

        internal ButtonPredefines Kind { get; }
        internal string Caption { get; } = string.Empty;
        internal int Width { get; } = -1;
        internal bool Enabled { get; } = true;
        internal bool Visible { get; } = true;
        internal Image Image { get; }

        /// <summary>Text shown on the button: its caption, or the sign of its kind.</summary>
        internal string DisplayText
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                return Kind == ButtonPredefines.Combo ? "▾" : Kind == ButtonPredefines.Ellipsis ? "…" : string.Empty;
            }
        }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton b in buttons) Add(b);
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class SpinEventArgs : EventArgs
    {
        public SpinEventArgs(bool isSpinUp) { IsSpinUp = isSpinUp; }
        public bool IsSpinUp { get; }
        public bool Handled { get; set; }
    }

    public delegate void SpinEventHandler(object sender, SpinEventArgs e);

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, MiddleCenter, MiddleLeft, MiddleRight }

    /// <summary>
    /// A text box whose value (EditValue) is shown and parsed through its repository item's mask and
    /// formats. The mouse wheel raises Spin.
    /// </summary>
    public class TextEdit : TextBox
    {
        private object editValue;
        private bool textChangedByUser;
        private bool settingText;

        internal TextEdit() : this(new RepositoryItemTextEdit()) { }

        internal TextEdit(RepositoryItemTextEdit properties)
        {
            Properties = properties;
            BorderStyle = BorderStyle.FixedSingle;
            HideSelection = properties.HideSelection;
        }

        internal RepositoryItemTextEdit Properties { get; }

        public event SpinEventHandler Spin;

        /// <summary>Raised when the value changes, by typing or by code.</summary>
        internal event EventHandler EditValueChanged;

        /// <summary>True while the text is what the user typed since the value was last set.</summary>
        internal bool IsModified { get { return textChangedByUser; } }

        [Browsable(false)]
        public object EditValue
        {
            get { return textChangedByUser ? ParseText(Text) : editValue; }
            set
            {
                editValue = value;
                textChangedByUser = false;
                settingText = true;
                Text = Properties.GetEditText(value);
                settingText = false;
                OnEditValueChanged();
            }
        }

        protected virtual object ParseText(string text)
        {
            if (Properties.Mask.MaskType == MaskType.Numeric)
            {
                decimal d;
                if (text.Trim().Length == 0) return null;
                return decimal.TryParse(text, NumberStyles.Number, Properties.Mask.Culture, out d) ? (object)d : text;
            }
            return text;
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (settingText) return;
            textChangedByUser = true;
            OnEditValueChanged();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // A numeric mask lets through digits, signs and the culture's separators only.
            if (Properties.Mask.MaskType == MaskType.Numeric && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                NumberFormatInfo nf = Properties.Mask.Culture.NumberFormat;
                string c = e.KeyChar.ToString();
                if (c != nf.NumberDecimalSeparator && c != nf.NumberGroupSeparator && c != nf.NegativeSign && c != "." && c != "'")
                    e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Here only the mouse wheel raises Spin; in DevExpress the Up and Down arrow keys raise it
        /// as well.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            var args = new SpinEventArgs(e.Delta > 0);
            Spin?.Invoke(this, args);
            if (!args.Handled) base.OnMouseWheel(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Properties.RaiseClick(this);
        }

    }

    /// <summary>A text edit with the item's buttons on its right; a click on one raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        internal ButtonEdit(RepositoryItemButtonEdit properties) : base(properties)
        {
            ReadOnly = properties.TextEditStyle == TextEditStyles.DisableTextEditor;
            foreach (EditorButton b in properties.Buttons)
            {
                if (!b.Visible) continue;
                EditorButton button = b;
                var btn = new Button
                {
                    Text = b.DisplayText,
                    Image = b.Image,
                    Enabled = b.Enabled,
                    Dock = DockStyle.Right,
                    Width = b.Width > 0 ? b.Width : 18,
                    FlatStyle = FlatStyle.Flat,
                    Cursor = Cursors.Default,
                    TabStop = false
                };
                btn.Tag = button;
                // As in the grid: the press raises ButtonClick, the whole click the editor's Click.
                btn.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) PerformClick(button); };
                btn.Click += (s, e) => Properties.RaiseClick(this);
                Controls.Add(btn);
            }
        }

        internal new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        internal virtual void PerformClick(EditorButton button)
        {
            Properties.RaiseButtonClick(this, new ButtonPressedEventArgs(button));
        }
    }

    /// <summary>A button edit holding a date; its combo button drops down a calendar.</summary>
    public class DateEdit : ButtonEdit
    {
        private DateTime? lastDate;
        private bool started;

        internal DateEdit(RepositoryItemDateEdit properties) : base(properties) { }

        internal new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        protected override object ParseText(string text)
        {
            DateTime d;
            return DateTime.TryParse(text, out d) ? (object)d : null;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            // The first value is the one the editor opens with; only later changes are reported.
            DateTime? now = EditValue as DateTime?;
            if (now != lastDate && started) Properties.RaiseDateTimeChanged(this);
            lastDate = now;
            started = true;
        }

        internal override void PerformClick(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo)
            {
                var calendar = new MonthCalendar { MaxSelectionCount = 1 };
                if (EditValue is DateTime) calendar.SetDate((DateTime)EditValue);
                var drop = new ToolStripDropDown { Padding = Padding.Empty };
                drop.Items.Add(new ToolStripControlHost(calendar) { Padding = Padding.Empty });
                calendar.DateSelected += (s, e) =>
                {
                    EditValue = e.Start.Date;
                    drop.Close();
                };
                drop.Show(this, new Point(0, Height));
            }
            base.PerformClick(button);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an editor kind; a grid column creates its cell editor from it.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;

        public event EventHandler Click;
        public event CancelEventHandler Validating;

        /// <summary>
        /// Both are empty in this stub; in DevExpress they suspend and resume the item's change
        /// notifications during initialization.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Creates the editor control that shows and edits one value.</summary>
        internal virtual TextEdit CreateEditor() { return null; }

        /// <summary>The text a cell shows for the value; null leaves it to the column.</summary>
        internal virtual string GetDisplayText(object value) { return null; }

        internal void RaiseClick(object editor) { Click?.Invoke(editor, EventArgs.Empty); }
        internal void RaiseValidating(object editor, CancelEventArgs e) { Validating?.Invoke(editor, e); }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem i in items) Add(i);
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public MaskProperties Mask { get; } = new MaskProperties();
        public string NullText { get; set; } = string.Empty;
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public bool HideSelection { get; set; } = true;
        public bool ValidateOnEnterKey { get; set; }

        internal override TextEdit CreateEditor() { return new TextEdit(this); }

        internal override string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return NullText;
            if (Mask.UseMaskAsDisplayFormat && Mask.MaskType == MaskType.Numeric && value is IFormattable)
                return ((IFormattable)value).ToString(Mask.EditMask, Mask.Culture);
            return DisplayFormat.FormatType == FormatType.None ? null : DisplayFormat.GetDisplayText(value);
        }

        /// <summary>The text an editor starts with for the value: edit format, else the mask's format.</summary>
        internal virtual string GetEditText(object value)
        {
            if (value == null || value == DBNull.Value) return string.Empty;
            if (EditFormat.FormatType != FormatType.None) return EditFormat.GetDisplayText(value);
            if (Mask.MaskType == MaskType.Numeric && value is IFormattable)
                return ((IFormattable)value).ToString(Mask.EditMask, Mask.Culture);
            return value is DateTime ? ((DateTime)value).ToString("d") : value.ToString();
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public BorderStyles ButtonsStyle { get; set; }
        public TextEditStyles TextEditStyle { get; set; }

        public event ButtonPressedEventHandler ButtonClick;

        internal override TextEdit CreateEditor() { return new ButtonEdit(this); }

        internal void RaiseButtonClick(object editor, ButtonPressedEventArgs e) { ButtonClick?.Invoke(editor, e); }
    }

    /// <summary>
    /// Adds nothing to the button edit in this stub; the DevExpress combo box item also holds the
    /// Items list its editor drops down.
    /// </summary>
    public class RepositoryItemComboBox : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public DateTime NullDate { get; set; } = DateTime.MinValue;
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public RepositoryItemButtonEdit VistaTimeProperties { get; } = new RepositoryItemButtonEdit();

        public event EventHandler DateTimeChanged;

        internal override TextEdit CreateEditor() { return new DateEdit(this); }

        internal override string GetDisplayText(object value)
        {
            return value is DateTime && DisplayFormat.FormatType == FormatType.None ? ((DateTime)value).ToString("d") : base.GetDisplayText(value);
        }

        internal void RaiseDateTimeChanged(object editor) { DateTimeChanged?.Invoke(editor, EventArgs.Empty); }
    }

    /// <summary>Shown as a check box in the cell.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem { }
}
