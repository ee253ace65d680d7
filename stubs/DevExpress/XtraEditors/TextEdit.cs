// Stand-in for DevExpress.XtraEditors.TextEdit, MemoEdit, ButtonEdit, SpinEdit and CalcEdit (DevExpress
// WinForms, not served here): a Windows Forms TextBox docked in the editor. Each change of the text that
// passes the mask becomes EditValue at once; on leaving, a text that does not pass is put back to the
// value's text. ButtonEdit adds small Windows Forms buttons (the EditorButtons) that raise ButtonClick;
// its Combo button opens the drop-down of the editors that have one.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : BaseEdit
    {
        private readonly TextBox box;
        private bool settingText;
        private bool showingNullText;
        private bool hasFocus;

        public TextEdit()
            : this(new RepositoryItemTextEdit())
        {
        }

        private protected TextEdit(RepositoryItemTextEdit properties)
            : base(properties)
        {
            box = new TextBox { Dock = DockStyle.Fill };
            box.TextChanged += OnBoxTextChanged;
            box.Enter += OnBoxEnter;
            box.Leave += OnBoxLeave;
            box.KeyDown += OnBoxKeyDown;
            Controls.Add(box);
            InnerControl = box;
        }

        public new RepositoryItemTextEdit Properties
        {
            get { return (RepositoryItemTextEdit)base.Properties; }
        }

        /// <summary>The text shown (empty while the grey NullText stands in for an empty value).</summary>
        public override string Text
        {
            get { return showingNullText ? "" : box.Text; }
            set { SetText(value ?? ""); }
        }

        public int SelectionStart
        {
            get { return box.SelectionStart; }
            set { box.SelectionStart = value; }
        }

        public void ScrollToCaret()
        {
            box.ScrollToCaret();
        }

        internal TextBox Box
        {
            get { return box; }
        }

        internal override int ContentWidth
        {
            get { return box.Multiline ? -1 : WidthFor(box.Text); }
        }

        /// <summary>The editor's width that shows the text whole: the text, the box's border and margins, the buttons.</summary>
        internal int WidthFor(string text)
        {
            return TextRenderer.MeasureText(text, box.Font, Size.Empty, TextFormatFlags.NoPadding).Width
                + box.Width - box.ClientSize.Width + 2 + ButtonsWidth;
        }

        internal virtual int ButtonsWidth
        {
            get { return 0; }
        }

        internal virtual bool TextReadOnly
        {
            get { return Properties.ReadOnly; }
        }

        /// <summary>Text set by code is taken as if typed, then committed.</summary>
        internal virtual void SetText(string text)
        {
            box.Text = text;
            CommitText();
        }

        internal override void ApplyProperties()
        {
            box.CharacterCasing = Properties.CharacterCasing;
            box.ReadOnly = TextReadOnly;
            box.TabStop = Properties.TabStop;
            RefreshDisplay();
        }

        internal override void RefreshDisplay()
        {
            // Only a null EditValue brings up NullText here, while DevExpress also shows NullText
            // for DBNull.Value; this stub instead shows whatever text GetDisplayText makes of
            // DBNull.
            if (EditValue == null && !hasFocus && Properties.NullText.Length > 0)
            {
                SetBoxText(Properties.NullText, true);
            }
            else
            {
                SetBoxText(GetDisplayText(EditValue), false);
            }
        }

        /// <summary>The text that shows a value.</summary>
        internal virtual string GetDisplayText(object value)
        {
            if (value == null)
            {
                return "";
            }
            if (value is DateTime date)
            {
                return date.ToString(Properties.Mask.DateFormat, CultureInfo.CurrentCulture);
            }
            if (Properties.EditFormat.FormatType != FormatType.None)
            {
                return Properties.EditFormat.GetDisplayText(value);
            }
            if (IsNumber(value))
            {
                return Properties.Mask.FormatNumber((IFormattable)value);
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Turns the text into a value, or says it does not make one. While typing (final false) a
        /// date must be complete; on leaving (final true) looser forms are accepted too.
        /// </summary>
        internal virtual bool TryParseText(string text, bool final, out object value)
        {
            switch (Properties.Mask.MaskType)
            {
                case MaskType.Numeric:
                    return TryParseNumber(text, out value);
                case MaskType.DateTimeAdvancingCaret:
                    return TryParseDate(text, final, out value);
            }
            if (text.Length == 0)
            {
                // An emptied text is "", or null where null is allowed or the value already was null.
                value = Properties.AllowNullInput == DefaultBoolean.True || EditValue == null ? null : "";
                return true;
            }
            value = text;
            return Properties.Mask.IsTextValid(text);
        }

        internal bool TryParseNumber(string text, out object value)
        {
            value = null;
            if (text.Trim().Length == 0)
            {
                return Properties.AllowNullInput != DefaultBoolean.False;
            }
            if (!MaskProperties.TryParseNumber(text, out decimal number) || !IsNumberAllowed(ref number))
            {
                return false;
            }
            value = number;
            // The number takes the type of the bound property (Mono's Binding turns no decimal into
            // an int?), else a value that came as another number type (int, double ...) keeps its type.
            Type type = BoundType == null ? null : Nullable.GetUnderlyingType(BoundType) ?? BoundType;
            object current = EditValue;
            if (type == null || Type.GetTypeCode(type) < TypeCode.SByte || Type.GetTypeCode(type) > TypeCode.Decimal)
            {
                type = current != null && IsNumber(current) ? current.GetType() : typeof(decimal);
            }
            if (type != typeof(decimal))
            {
                try
                {
                    value = Convert.ChangeType(number, type, CultureInfo.InvariantCulture);
                }
                catch (OverflowException)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>Checks (and may round) a parsed number; SpinEdit and CalcEdit add their limits.</summary>
        internal virtual bool IsNumberAllowed(ref decimal number)
        {
            return true;
        }

        internal bool TryParseDate(string text, bool final, out object value)
        {
            value = null;
            if (text.Trim().Length == 0)
            {
                return Properties.AllowNullInput != DefaultBoolean.False;
            }
            if (!Properties.Mask.TryParseDate(text, !final, out DateTime date) || date < MinDate)
            {
                return false;
            }
            value = date;
            return true;
        }

        internal virtual DateTime MinDate
        {
            get { return DateTime.MinValue; }
        }

        internal static bool IsNumber(object value)
        {
            return value is decimal || value is int || value is long || value is short || value is byte
                || value is double || value is float || value is uint || value is ulong || value is ushort
                || value is sbyte;
        }

        /// <summary>Takes the text as the value, or puts the value's text back if it makes none.</summary>
        internal void CommitText()
        {
            if (showingNullText)
            {
                return;
            }
            if (TryParseText(box.Text, true, out object value))
            {
                SetEditValue(value, true);
            }
            else
            {
                RefreshDisplay();
            }
        }

        /// <summary>Keys the editor handles itself (Enter commits the text).</summary>
        internal virtual bool ProcessEditorKey(Keys keyData)
        {
            if (keyData == Keys.Enter && !box.Multiline)
            {
                CommitText();
            }
            return false;
        }

        private void SetBoxText(string text, bool nullText)
        {
            settingText = true;
            try
            {
                showingNullText = nullText;
                box.Text = text;
                UpdateBoxForeColor();
            }
            finally
            {
                settingText = false;
            }
            OnTextChanged(EventArgs.Empty);
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            UpdateBoxForeColor();
        }

        private void UpdateBoxForeColor()
        {
            box.ForeColor = showingNullText ? SystemColors.GrayText : ForeColor;
        }

        private void OnBoxTextChanged(object sender, EventArgs e)
        {
            if (settingText)
            {
                return;
            }
            if (showingNullText)
            {
                showingNullText = false;
                UpdateBoxForeColor();
            }
            if (TryParseText(box.Text, false, out object value))
            {
                SetEditValue(value, false);
            }
            OnTextChanged(EventArgs.Empty);
        }

        private void OnBoxEnter(object sender, EventArgs e)
        {
            hasFocus = true;
            if (showingNullText)
            {
                SetBoxText("", false);
            }
        }

        private void OnBoxLeave(object sender, EventArgs e)
        {
            hasFocus = false;
            CommitText();
        }

        private void OnBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (ProcessEditorKey(e.KeyData))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Box.Multiline = true;
            Box.AcceptsReturn = true;
            Box.ScrollBars = ScrollBars.Vertical;
        }

        protected override Size DefaultSize
        {
            get { return new Size(100, 96); }
        }
    }

    public class ButtonEdit : TextEdit
    {
        private readonly Panel leftPanel;
        private readonly Panel rightPanel;
        private readonly List<KeyValuePair<EditorButton, EditorButtonControl>> shownButtons
            = new List<KeyValuePair<EditorButton, EditorButtonControl>>();
        private ToolTip toolTip;
        private Form popup;

        public ButtonEdit()
            : this(new RepositoryItemButtonEdit())
        {
        }

        private protected ButtonEdit(RepositoryItemButtonEdit properties)
            : base(properties)
        {
            rightPanel = new Panel { Dock = DockStyle.Right, Width = 0 };
            leftPanel = new Panel { Dock = DockStyle.Left, Width = 0 };
            Controls.Add(rightPanel);
            Controls.Add(leftPanel);
            Box.MouseDown += OnBoxMouseDown;
        }

        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)base.Properties; }
        }

        public event ButtonPressedEventHandler ButtonClick;

        internal override bool TextReadOnly
        {
            get { return base.TextReadOnly || Properties.TextEditStyle == TextEditStyles.DisableTextEditor; }
        }

        internal override int ButtonsWidth
        {
            get { return leftPanel.Width + rightPanel.Width; }
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            UpdateButtons();
        }

        internal override bool ProcessEditorKey(Keys keyData)
        {
            foreach (EditorButton button in Properties.Buttons)
            {
                if (button.Shortcut != null && button.Shortcut.Key != Keys.None && button.Shortcut.Key == keyData)
                {
                    PerformButtonClick(button);
                    return true;
                }
            }
            if ((keyData == (Keys.Alt | Keys.Down) || keyData == Keys.F4) && OpenPopup())
            {
                return true;
            }
            if ((keyData == Keys.Up || keyData == Keys.Down) && !Properties.ReadOnly)
            {
                return Step(keyData == Keys.Up ? -1 : 1);
            }
            return base.ProcessEditorKey(keyData);
        }

        /// <summary>Up (-1) and Down (+1) keys: the previous or next item or row; false if not handled.</summary>
        internal virtual bool Step(int delta)
        {
            return false;
        }

        /// <summary>The control shown by the Combo button, or null for an editor without a drop-down.</summary>
        internal virtual Control CreatePopupControl()
        {
            return null;
        }

        /// <summary>
        /// Shows the drop-down in a borderless window under the editor (a window of its own takes the
        /// keyboard under Mono too); it closes on a pick, on Escape, or when another window is used.
        /// False when there is nothing to drop down.
        /// </summary>
        internal bool OpenPopup()
        {
            if (Properties.ReadOnly && Properties.AllowDropDownWhenReadOnly != DefaultBoolean.True)
            {
                return false;
            }
            Control content = CreatePopupControl();
            if (content == null)
            {
                return false;
            }
            CommitText();
            ClosePopup();
            var window = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                KeyPreview = true,
                ClientSize = content.Size
            };
            content.Dock = DockStyle.Fill;
            window.Controls.Add(content);
            Rectangle screen = Screen.FromControl(this).WorkingArea;
            Point below = PointToScreen(new Point(0, Height));
            window.Location = below.Y + window.Height <= screen.Bottom
                ? below
                : PointToScreen(new Point(0, -window.Height));
            window.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                {
                    ClosePopup();
                }
            };
            window.Deactivate += (sender, e) =>
            {
                if (popup == window)
                {
                    ClosePopup();
                }
            };
            popup = window;
            window.Show(FindForm());
            content.Focus();
            return true;
        }

        /// <summary>A value picked in the drop-down (ignored while read-only); closes it.</summary>
        internal void PickValue(object value)
        {
            if (!Properties.ReadOnly)
            {
                SetEditValue(value, true);
            }
            ClosePopup();
        }

        internal void ClosePopup()
        {
            Form window = popup;
            if (window == null)
            {
                return;
            }
            popup = null;
            window.Close();
            if (Box.CanFocus)
            {
                Box.Focus();
            }
        }

        private void PerformButtonClick(EditorButton button)
        {
            ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button));
            if (button.Kind == ButtonPredefines.Combo)
            {
                OpenPopup();
            }
        }

        private void OnBoxMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && Properties.TextEditStyle == TextEditStyles.DisableTextEditor)
            {
                OpenPopup();
            }
        }

        private void UpdateButtons()
        {
            var wanted = new List<EditorButton>();
            foreach (EditorButton button in Properties.Buttons)
            {
                if (button.Visible)
                {
                    wanted.Add(button);
                }
            }
            bool same = wanted.Count == shownButtons.Count;
            for (int i = 0; same && i < wanted.Count; i++)
            {
                same = wanted[i] == shownButtons[i].Key;
            }
            if (!same)
            {
                RebuildButtons(wanted);
            }
            foreach (KeyValuePair<EditorButton, EditorButtonControl> pair in shownButtons)
            {
                pair.Value.Sign = ButtonText(pair.Key);
                pair.Value.Invalidate();
                pair.Value.Enabled = pair.Key.Enabled && (!Properties.ReadOnly
                    || (pair.Key.Kind == ButtonPredefines.Combo && Properties.AllowDropDownWhenReadOnly == DefaultBoolean.True));
            }
        }

        private void RebuildButtons(List<EditorButton> wanted)
        {
            foreach (KeyValuePair<EditorButton, EditorButtonControl> pair in shownButtons)
            {
                pair.Value.Dispose();
            }
            shownButtons.Clear();
            leftPanel.Width = 0;
            rightPanel.Width = 0;
            foreach (EditorButton editorButton in wanted)
            {
                var button = new EditorButtonControl
                {
                    Image = editorButton.Image,
                    Dock = editorButton.IsLeft ? DockStyle.Left : DockStyle.Right
                };
                // A button without a caption shows its sign as narrow as the editors' own (17 pixels).
                button.Width = editorButton.Width > 0 ? editorButton.Width
                    : editorButton.Caption.Length == 0 ? 17 : TextRenderer.MeasureText(editorButton.Caption, button.Font).Width + 6;
                editorButton.Appearance?.ApplyTo(button);
                EditorButton clicked = editorButton;
                // A click puts the focus into the editor, so that leaving it writes what the button set.
                button.Click += (sender, e) =>
                {
                    Box.Focus();
                    PerformButtonClick(clicked);
                };
                if (!string.IsNullOrEmpty(editorButton.ToolTip))
                {
                    toolTip = toolTip ?? new ToolTip();
                    toolTip.SetToolTip(button, editorButton.ToolTip);
                }
                Panel panel = editorButton.IsLeft ? leftPanel : rightPanel;
                // Docked controls are laid out from the last one added, so adding in order keeps it.
                panel.Controls.Add(button);
                panel.Width += button.Width;
                shownButtons.Add(new KeyValuePair<EditorButton, EditorButtonControl>(editorButton, button));
            }
        }

        private static string ButtonText(EditorButton button)
        {
            if (button.Caption.Length > 0)
            {
                return button.Caption;
            }
            switch (button.Kind)
            {
                case ButtonPredefines.Combo: return "\u25bc";
                case ButtonPredefines.Delete: return "\u00d7";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "-";
                case ButtonPredefines.OK: return "OK";
                case ButtonPredefines.Undo: return "\u21b6";
                case ButtonPredefines.Ellipsis: return "...";
                default: return "";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                popup?.Dispose();
                toolTip?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// An editor button: does not take the focus from the text, and draws its sign itself (a
        /// Windows Forms Button as low as an editor leaves no room for its own text under Mono).
        /// </summary>
        private sealed class EditorButtonControl : Button
        {
            public EditorButtonControl()
            {
                SetStyle(ControlStyles.Selectable, false);
                TabStop = false;
                Margin = Padding.Empty;
                Padding = Padding.Empty;
            }

            public string Sign { get; set; } = "";

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                if (Image == null)
                {
                    TextRenderer.DrawText(e.Graphics, Sign, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding
                        | TextFormatFlags.NoClipping | TextFormatFlags.SingleLine);
                }
            }
        }
    }

    public class SpinEdit : ButtonEdit
    {
        public SpinEdit()
            : base(new RepositoryItemSpinEdit())
        {
            Box.MouseWheel += (sender, e) =>
            {
                if (!Properties.ReadOnly && Box.Focused)
                {
                    Step(e.Delta > 0 ? -1 : 1);
                }
            };
        }

        public new RepositoryItemSpinEdit Properties
        {
            get { return (RepositoryItemSpinEdit)base.Properties; }
        }

        internal override bool TryParseText(string text, bool final, out object value)
        {
            return TryParseNumber(text, out value);
        }

        internal override bool IsNumberAllowed(ref decimal number)
        {
            // Only an upper limit is kept here, and a MaxValue of 0 means there is none.
            // DevExpress's SpinEdit also keeps the value at or above Properties.MinValue.
            return Properties.MaxValue == 0 || number <= Properties.MaxValue;
        }

        /// <summary>Up (key or wheel, delta -1) adds 1, Down takes 1.</summary>
        internal override bool Step(int delta)
        {
            // Each step here always adds or takes exactly 1. DevExpress's SpinEdit steps by
            // Properties.Increment instead.
            decimal number = EditValue != null && IsNumber(EditValue) ? Convert.ToDecimal(EditValue) : 0;
            number -= delta;
            if (Properties.MaxValue != 0 && number > Properties.MaxValue)
            {
                number = Properties.MaxValue;
            }
            if (TryParseNumber(number.ToString(CultureInfo.CurrentCulture), out object value))
            {
                SetEditValue(value, true);
            }
            return true;
        }
    }

    public class CalcEdit : ButtonEdit
    {
        public CalcEdit()
            : base(new RepositoryItemCalcEdit())
        {
        }

        public new RepositoryItemCalcEdit Properties
        {
            get { return (RepositoryItemCalcEdit)base.Properties; }
        }

        internal override bool TryParseText(string text, bool final, out object value)
        {
            return TryParseNumber(text, out value);
        }

        internal override bool IsNumberAllowed(ref decimal number)
        {
            if (Properties.Precision >= 0)
            {
                number = Math.Round(number, Properties.Precision, MidpointRounding.AwayFromZero);
            }
            return true;
        }
    }
}
