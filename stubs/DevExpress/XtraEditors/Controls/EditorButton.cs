// Stand-in for DevExpress.XtraEditors.Controls (DevExpress WinForms, not served here): the buttons of
// a ButtonEdit, the drop-down items and columns of ComboBoxEdit/LookUpEdit, and the editor enums and
// event types. Collections tell their editor when they change, so it can redraw its buttons or list.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Combo, Delete, Glyph, Minus, OK, Plus, Undo }

    /// <summary>Standard: the text can be typed; DisableTextEditor: the value can only be picked.</summary>
    public enum TextEditStyles { Standard, DisableTextEditor }

    /// <summary>Default: EditValueChanged is raised as soon as the value changes.</summary>
    public enum EditValueChangedFiringMode { Default }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }

    /// <summary>One button beside a ButtonEdit's text; shown as a small Windows Forms button.</summary>
    public class EditorButton
    {
        private ButtonPredefines kind;
        private string caption = "";
        private bool enabled = true;

        public EditorButton()
            : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            this.kind = kind;
            Visible = true;
            Width = -1;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, SuperToolTip superTip, bool enableImageTransparency)
            : this(kind)
        {
            this.caption = caption ?? "";
            this.enabled = enabled;
            Width = width;
            Visible = visible;
            IsLeft = isLeft;
            Image = image;
            Shortcut = shortcut;
            Appearance = appearance;
            ToolTip = toolTip;
        }

        public ButtonPredefines Kind
        {
            get { return kind; }
            set { kind = value; OnChanged(); }
        }

        /// <summary>Text on the button; a Glyph button shows it instead of a sign.</summary>
        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; OnChanged(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; OnChanged(); }
        }

        internal int Width { get; }
        internal bool Visible { get; }
        internal bool IsLeft { get; }
        internal Image Image { get; }
        internal KeyShortcut Shortcut { get; }
        internal AppearanceObject Appearance { get; }
        internal string ToolTip { get; }

        internal event EventHandler Changed;

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        internal event EventHandler Changed;

        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons)
            {
                Add(button);
            }
        }

        protected override void InsertItem(int index, EditorButton item)
        {
            base.InsertItem(index, item);
            item.Changed += OnItemChanged;
            OnItemChanged(this, EventArgs.Empty);
        }

        protected override void SetItem(int index, EditorButton item)
        {
            this[index].Changed -= OnItemChanged;
            base.SetItem(index, item);
            item.Changed += OnItemChanged;
            OnItemChanged(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Changed -= OnItemChanged;
            base.RemoveItem(index);
            OnItemChanged(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            foreach (EditorButton button in this)
            {
                button.Changed -= OnItemChanged;
            }
            base.ClearItems();
            OnItemChanged(this, EventArgs.Empty);
        }

        private void OnItemChanged(object sender, EventArgs e)
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>The items a ComboBoxEdit offers; the value picked is the item itself.</summary>
    public class ComboBoxItemCollection : NotifyingCollection<object>
    {
        internal ComboBoxItemCollection(Action changed)
            : base(changed)
        {
        }
    }

    /// <summary>A column of a LookUpEdit's drop-down list: a row property, its header and width.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption)
            : this(fieldName, caption, 20, FormatType.None, "", true, HorzAlignment.Default)
        {
        }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
            bool visible, HorzAlignment alignment)
        {
            FieldName = fieldName ?? "";
            Caption = caption ?? "";
            Width = width;
            Format = new FormatInfo { FormatType = formatType, FormatString = formatString ?? "" };
            Visible = visible;
            Alignment = alignment;
        }

        internal string FieldName { get; }
        internal string Caption { get; }
        internal int Width { get; }
        internal FormatInfo Format { get; }
        internal bool Visible { get; }
        internal HorzAlignment Alignment { get; }
    }

    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns)
        {
            foreach (LookUpColumnInfo column in columns)
            {
                Add(column);
            }
        }
    }
}
