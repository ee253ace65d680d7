// Stand-in for DevExpress.XtraEditors.CheckEdit (DevExpress WinForms, not served here): a Windows Forms
// CheckBox docked in the editor, its text the Caption. EditValue is a bool kept in step with the box;
// Checked is the same value, and CheckedChanged follows EditValueChanged when it flips.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox box;
        private bool settingCheck;
        private bool lastChecked;

        public CheckEdit()
            : base(new RepositoryItemCheckEdit())
        {
            box = new CheckBox { Dock = DockStyle.Fill };
            box.CheckedChanged += (sender, e) =>
            {
                if (!settingCheck)
                {
                    SetEditValue(box.Checked, false);
                }
            };
            box.Click += (sender, e) => OnClick(e);
            Controls.Add(box);
            InnerControl = box;
            SetEditValue(false, true);
        }

        public new RepositoryItemCheckEdit Properties
        {
            get { return (RepositoryItemCheckEdit)base.Properties; }
        }

        public bool Checked
        {
            get { return EditValue is bool value && value; }
            set { EditValue = value; }
        }

        public event EventHandler CheckedChanged;

        protected override Size DefaultSize
        {
            get { return new Size(75, 19); }
        }

        /// <summary>The width of the caption beside its check box.</summary>
        internal override int ContentWidth
        {
            get { return TextRenderer.MeasureText(box.Text, box.Font, Size.Empty, TextFormatFlags.NoPadding).Width + 24; }
        }

        internal override bool FixedContentWidth
        {
            get { return true; }
        }

        /// <summary>Any value is taken as a bool: null (and what does not convert) as false.</summary>
        internal override object NormalizeValue(object value)
        {
            value = base.NormalizeValue(value);
            if (value == null || value is bool)
            {
                return value ?? false;
            }
            try
            {
                return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return false;
            }
            catch (InvalidCastException)
            {
                return false;
            }
        }

        internal override void ApplyProperties()
        {
            box.Text = Properties.Caption;
            box.AutoCheck = !Properties.ReadOnly;
            box.TabStop = Properties.TabStop;
            RefreshDisplay();
        }

        internal override void RefreshDisplay()
        {
            settingCheck = true;
            try
            {
                box.Checked = Checked;
            }
            finally
            {
                settingCheck = false;
            }
        }

        internal override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (Checked != lastChecked)
            {
                lastChecked = Checked;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
